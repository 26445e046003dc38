/*
 * Static Module1 helpers that work on raw unmanaged pointers. Most of them read the first 8 bytes
 * of a small wrapper struct and return those bytes as a typed object pointer. Iterators are kept
 * as one 8-byte address that is compared, reset, copied or moved by a fixed element stride. The
 * allocation routines share one pattern: reject a count whose byte size would overflow a ulong,
 * then take 4096 bytes or more from iap, smaller nonzero sizes from @new, and return null for
 * zero. The Destroy...MaybeFree routines always run a teardown call first and free the block
 * afterwards only when bit 0 of their flags is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using IxbeVo;
using NativeStorage;

internal partial class Module1
	{
		/// <summary>
		/// Declared extern with no managed body, so the runtime binds it to unmanaged code.
		/// DestroyGeometryCountsMaybeFree calls it before it frees the same pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ReleaseGeometryCounts(BGeometryCounts* p0);

		/// <summary>
		/// Placement form of new: returns _Where unchanged and never reads size or tag, so
		/// construction happens in storage the caller already holds. The overloads differ only in
		/// the tag type, and that type picks the overload at each construction site.
		/// </summary>
		internal static unsafe void* PlacementNew(ulong size, void* _Where, be.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Runs ipb on self, then frees a 24-byte block only when bit 0 of flags is set: flags 1 or
		/// 3 free it, flags 0 or 2 do not. The same pointer is returned either way, so after a
		/// freeing call the result must not be dereferenced.
		/// </summary>
		internal static unsafe void* DestroyAbsMaybeFree(NativeRecord2* self, uint flags)
		{
			ipb(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 24UL);
			}

			return self;
		}

		/// <summary>
		/// Reads the first 8 bytes of the wrapper as the address of the native coordinate-system
		/// object. ReadCoordSysSlot and ReadCoordSysRef do the identical read, so all three return
		/// the same pointer.
		/// </summary>
		internal static unsafe BCoordSys* ReadCoordSysHandle(NativeRecord2* self)
		{
			return (BCoordSys*) (*(long*) self);
		}

		internal static unsafe BCoordSys* ReadCoordSysSlot(NativeRecord2* self)
		{
			return (BCoordSys*) (*(long*) self);
		}

		internal static unsafe BCoordSys* ReadCoordSysRef(NativeRecord2* self)
		{
			return (BCoordSys*) (*(long*) self);
		}

		/// <summary>
		/// No check is made on the stored value, so a wrapper whose first 8 bytes are zero yields a
		/// null BRect pointer.
		/// </summary>
		internal static unsafe BRect* ReadRectHandle(nr* self)
		{
			return (BRect*) (*(long*) self);
		}

		internal static unsafe BIdentifier* ReadIdentifierHandle(IdentifierHolder* self)
		{
			return (BIdentifier*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, dk.__clr_placement_new_t tag)
		{
			return _Where;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, bi.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Placement delete paired with the bi tag. Its body is empty, so no storage is released
		/// through this overload.
		/// </summary>
		internal static unsafe void delete(void* memory, void* where, bi.__clr_placement_new_t tag)
		{
		}

		internal static unsafe BCoordTransform* ReadCoordTransformHandle(acb* self)
		{
			return (BCoordTransform*) (*(long*) self);
		}

		internal static unsafe BCoordTransform* ReadCoordTransformSlot(acb* self)
		{
			return (BCoordTransform*) (*(long*) self);
		}

		internal static unsafe BCoordTransform* ReadCoordTransformCell(acb* self)
		{
			return (BCoordTransform*) (*(long*) self);
		}

		internal static unsafe BCoordTransformSettings* ReadCoordTransformSettingsHandle(aca* self)
		{
			return (BCoordTransformSettings*) (*(long*) self);
		}

		/// <summary>
		/// Hands the vector directly to iqe. FreeRawBufferIfSet reaches the same routine through a
		/// pointer stored in its holder instead.
		/// </summary>
		internal static unsafe void ReleaseCoordTransformInfoVector(acc* self)
		{
			iqe(self);
		}

		internal static unsafe BTransform* ReadTransformHandle(np* self)
		{
			return (BTransform*) (*(long*) self);
		}

		/// <summary>
		/// Reads the pointer held in the first 8 bytes of self and calls iqe only when that pointer
		/// is nonzero, so an empty holder is left as it is.
		/// </summary>
		internal static unsafe void FreeRawBufferIfSet(acp* self)
		{
			ulong ptr = (ulong) (*(long*) self);
			if (ptr != 0UL)
			{
				iqe((acc*) ptr);
			}
		}

		/// <summary>
		/// Reinterprets the vector as the acd view with no address adjustment, which requires both
		/// types to start at the same address.
		/// </summary>
		internal static unsafe acd* CastToInfoIterator(acc* self)
		{
			return (acd*) self;
		}

		/// <summary>
		/// Returns self and never reads _Al, so the allocator passed in has no effect.
		/// </summary>
		internal static unsafe acd* PassThroughAllocator(acd* self, acd* _Al)
		{
			return self;
		}

		internal static unsafe acd* CastToInfoPointer(ace* self)
		{
			return (acd*) self;
		}

		internal static unsafe acd* CastToInfoVectorBase(acc* self)
		{
			return (acd*) self;
		}

		/// <summary>
		/// Counts above 45212608023797920 go to hwq before the multiply. That limit is the largest
		/// count whose size at 408 bytes (0x198) per element still fits in a ulong:
		/// 45212608023797920 × 408 = 18446744073709551360.
		/// </summary>
		internal static unsafe BCoordTransformInfo* AllocateCoordTransformInfos(acd* self, ulong _Count)
		{
			if (_Count > 45212608023797920UL)
			{
				hwq();
			}

			ulong bytes = _Count * 0x198UL;
			void* result;
			// Worked example: 10 elements need 4080 bytes and come from @new, while 11 elements
			// need 4488 bytes, at or above 4096, and come from iap.
			if (bytes >= 0x1000UL)
			{
				result = iap(bytes);
			} else
			{
				if (bytes != 0UL)
				{
					result = @new(bytes);
				} else
				{
					// A zero count allocates nothing and returns null, so callers must accept a
					// null buffer for an empty range.
					result = (void*) 0L;
				}
			}

			return (BCoordTransformInfo*) result;
		}

		internal static unsafe acd* CastToInfoAllocatorBase(ace* self)
		{
			return (acd*) self;
		}

		/// <summary>
		/// Passes the range, the destination and the vector viewed as its allocator to iqw, and
		/// returns whatever iqw yields.
		/// </summary>
		internal static unsafe BCoordTransformInfo* CopyCoordTransformInfos(acc* self, BCoordTransformInfo* _First, BCoordTransformInfo* _Last, BCoordTransformInfo* _Dest)
		{
			return iqw(_First, _Last, _Dest, (acd*) self);
		}

		/// <summary>
		/// Uses the same overflow guard and 408-byte element size as AllocateCoordTransformInfos
		/// but returns only the byte count. If the element size changes, the two must be updated
		/// together.
		/// </summary>
		internal static ulong ComputeCoordTransformInfoBytes(ulong _Count)
		{
			if (_Count > 45212608023797920UL)
			{
				hwq();
			}

			return _Count * 0x198UL;
		}

		internal static unsafe acd* IdentityAllocator(acd* _Arg)
		{
			return _Arg;
		}

		/// <summary>
		/// Dereferences the iterator slot and returns the BCoordTransformInfo address stored there.
		/// </summary>
		internal static unsafe BCoordTransformInfo* ReadInfoIteratorTarget(BCoordTransformInfo** _It)
		{
			return (BCoordTransformInfo*) (*(long*) _It);
		}

		internal static unsafe BCoordTransformInfo* IdentityInfoPointer(BCoordTransformInfo* _Ptr)
		{
			return _Ptr;
		}

		internal static unsafe BCoordTransformInfo* IdentityInfoArg(BCoordTransformInfo* _Arg)
		{
			return _Arg;
		}

		internal static unsafe void* InfoPointerToVoid(BCoordTransformInfo* _It)
		{
			return _It;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, af.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// The U1 marshaling makes the bool cross to native code as a single byte. Two iterators
		/// are unequal when the addresses in their first 8 bytes differ; no container identity is
		/// compared.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool IsIteratorNotEqual(adi* self, adi* _Right)
		{
			return *(long*) self != *(long*) _Right;
		}

		internal static unsafe acb* ReadIteratorTarget(adi* self)
		{
			return (acb*) (*(long*) self);
		}

		/// <summary>
		/// Sets the stored address to zero, so the iterator then compares equal to any other
		/// iterator whose address is zero.
		/// </summary>
		internal static unsafe adi* ResetIteratorNull(adi* self)
		{
			*(long*) self = 0L;
			return self;
		}

		internal static unsafe BCoordinateTransformer* ReadCoordinateTransformerHandle(adg* self)
		{
			return (BCoordinateTransformer*) (*(long*) self);
		}

		internal static unsafe BCoordinateTransformer* ReadCoordinateTransformerSlot(adg* self)
		{
			return (BCoordinateTransformer*) (*(long*) self);
		}

		/// <summary>
		/// Copies only the 8-byte current address from self into target and returns target for
		/// chaining.
		/// </summary>
		internal static unsafe adj* CopyIteratorState(adh* self, adj* target)
		{
			*(long*) (target) = *(long*) self;
			return target;
		}

		/// <summary>
		/// Forwards the value to irv unchanged. ForwardEraseAll and ForwardDeallocate likewise pass
		/// self straight on to isk and isq.
		/// </summary>
		internal static unsafe void ForwardInsertValue(adh* self, acb* _Val)
		{
			irv(self, _Val);
		}

		internal static unsafe void ForwardEraseAll(adh* self)
		{
			isk(self);
		}

		internal static unsafe void ForwardDeallocate(AllocationBlock* self)
		{
			isq(self);
		}

		/// <summary>
		/// Stores value as the iterator's current address. The container argument is never read.
		/// </summary>
		internal static unsafe adj* InitIteratorFromValue(adj* self, acb* value, _Container_base0* container)
		{
			*(long*) self = (long) value;
			return self;
		}

		/// <summary>
		/// Calls isk on the pointer stored in self only when that pointer is nonzero.
		/// </summary>
		internal static unsafe void ReleaseAdmBuffer(adm* self)
		{
			ulong ptr = (ulong) (*(long*) self);
			if (ptr != 0UL)
			{
				isk((adh*) ptr);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool IsIteratorEqual(adi* self, adi* _Right)
		{
			return *(long*) self == *(long*) _Right;
		}

		/// <summary>
		/// Moves the stored address forward 24 bytes, which is one acb element; for example 0x1000
		/// becomes 0x1018. The stride is fixed, so this only walks arrays of 24-byte entries.
		/// </summary>
		internal static unsafe adi* AdvanceIteratorBy24(adi* self)
		{
			*(long*) self = *(long*) self + 24L;
			return self;
		}

		/// <summary>
		/// Same single store as InitIteratorFromValue; _Pvector is ignored.
		/// </summary>
		internal static unsafe adi* InitIteratorFromPointer(adi* self, acb* _Parg, _Container_base0* _Pvector)
		{
			*(long*) self = (long) _Parg;
			return self;
		}

		internal static unsafe adn* CastToAdnIterator(adh* self)
		{
			return (adn*) self;
		}

		internal static unsafe adn* CastToAdnIteratorAlt(adh* self)
		{
			return (adn*) self;
		}

		/// <summary>
		/// Empty body: the range from first to last is not read or changed.
		/// </summary>
		internal static unsafe void ClearRange(adh* self, acb* first, acb* last)
		{
		}

		internal static unsafe adn* PassThroughAdnAllocator(adn* self, adn* _Al)
		{
			return self;
		}

		/// <summary>
		/// 0x0AAAAAAAAAAAAAAA × 24 = 0xFFFFFFFFFFFFFFF0, the largest multiple of 24 that fits in a
		/// ulong. This matches the guard in AllocateCoordTransforms and AllocateAcyBuffer.
		/// </summary>
		internal static unsafe ulong MaxElementCount(AllocationBlock* self)
		{
			return 0x0AAAAAAAAAAAAAAAUL;
		}

		internal static unsafe void NoOpIteratorAssign(adi* self, adi* _Right)
		{
		}

		internal static unsafe adn* CastToAdnFromAdp(adp* self)
		{
			return (adn*) self;
		}

		internal static unsafe adn* CastToAdnFromAdpAlt(adp* self)
		{
			return (adn*) self;
		}

		internal static unsafe acb* AllocateCoordTransforms(adn* self, ulong _Count)
		{
			if (_Count > 0x0AAAAAAAAAAAAAAAUL)
			{
				hwq();
			}

			ulong bytes = _Count * 0x18UL;
			void* result;
			if (bytes >= 0x1000UL)
			{
				result = iap(bytes);
			} else
			{
				if (bytes != 0UL)
				{
					result = @new(bytes);
				} else
				{
					result = (void*) 0L;
				}
			}

			return (acb*) result;
		}

		internal static unsafe adq* CastToAdqFromAdl(AllocationBlock* self)
		{
			return (adq*) self;
		}

		internal static unsafe adq* CastToAdqFromAdlAlt(AllocationBlock* self)
		{
			return (adq*) self;
		}

		internal static unsafe ulong MaxCountAdq(adq* allocator)
		{
			return 0x0AAAAAAAAAAAAAAAUL;
		}

		/// <summary>
		/// Same size limit and thresholds as AllocateCoordTransforms; only the returned pointer
		/// type differs.
		/// </summary>
		internal static unsafe NativeRecord* AllocateAcyBuffer(adq* self, ulong _Count)
		{
			if (_Count > 0x0AAAAAAAAAAAAAAAUL)
			{
				hwq();
			}

			ulong bytes = _Count * 0x18UL;
			void* result;
			if (bytes >= 0x1000UL)
			{
				result = iap(bytes);
			} else
			{
				if (bytes != 0UL)
				{
					result = @new(bytes);
				} else
				{
					result = (void*) 0L;
				}
			}

			return (NativeRecord*) result;
		}

		internal static unsafe adq* CastToAdqFromAds(ads* self)
		{
			return (adq*) self;
		}

		internal static unsafe adq* CastToAdqFromAdsAlt(ads* self)
		{
			return (adq*) self;
		}

		internal static unsafe adt* IdentityAdtPointer(adt* _Val)
		{
			return _Val;
		}

		internal static unsafe acb* IdentityCoordTransform(acb* _Arg)
		{
			return _Arg;
		}

		internal static unsafe acb* IdentityCoordTransformArg(acb* _Arg)
		{
			return _Arg;
		}

		internal static unsafe acb* IdentityCoordTransformPointer(acb* _Ptr)
		{
			return _Ptr;
		}

		/// <summary>
		/// Calls iua with the destination first and the source second. The allocator argument is
		/// not used.
		/// </summary>
		internal static unsafe void ForwardRangeCopy(adn* allocator, acb* _Ptr, acb* source)
		{
			iua(_Ptr, source);
		}

		/// <summary>
		/// Views self as its adn allocator, passes the range and destination to iuv, and returns
		/// iuv's result. CopyRangeForward makes the same call but drops the result.
		/// </summary>
		internal static unsafe acb* MoveRangeForward(adh* self, acb* _First, acb* _Last, acb* _Dest)
		{
			return iuv(_First, _Last, _Dest, (adn*) self);
		}

		internal static unsafe AllocationBlock* IdentityAdl(AllocationBlock* _Val)
		{
			return _Val;
		}

		internal static ulong IdentityCount2(ulong _Len)
		{
			return _Len;
		}

		internal static unsafe void NoOpAdqSwap(adq* _Left, adq* _Right)
		{
		}

		/// <summary>
		/// A default forward_iterator_tag is passed so the forward-iterator overload of ivb is
		/// chosen. The tag carries no data.
		/// </summary>
		internal static unsafe void ConstructAcyRange(AllocationBlock* self, NativeRecord* _First, NativeRecord* _Last)
		{
			forward_iterator_tag obj = default(forward_iterator_tag);
			ivb(self, _First, _Last, obj);
		}

		/// <summary>
		/// Returns the NativeRecord address held in the iterator slot; ReadAcyIteratorTargetAlt
		/// performs the identical read.
		/// </summary>
		internal static unsafe NativeRecord* ReadAcyIteratorTarget(NativeRecord** _It)
		{
			return (NativeRecord*) (*(long*) _It);
		}

		internal static unsafe NativeRecord* ReadAcyIteratorTargetAlt(NativeRecord** _It)
		{
			return (NativeRecord*) (*(long*) _It);
		}

		internal static unsafe void CopyRangeForward(adh* self, acb* _First, acb* _Last, acb* _Dest)
		{
			iuv(_First, _Last, _Dest, (adn*) self);
		}

		/// <summary>
		/// Differs from MoveRangeForward only in calling ivd instead of iuv.
		/// </summary>
		internal static unsafe acb* CopyRangeForwardReturn(adh* self, acb* _First, acb* _Last, acb* _Dest)
		{
			return ivd(_First, _Last, _Dest, (adn*) self);
		}

		internal static unsafe ulong MaxCountAdh(adh* self)
		{
			return 0x0AAAAAAAAAAAAAAAUL;
		}

		internal static unsafe adn* IdentityAdn(adn* self)
		{
			return self;
		}

		internal static unsafe adq* IdentityAdq(adq* self)
		{
			return self;
		}

		/// <summary>
		/// The tag parameter is ignored, so this makes the same iuv call as CopyRangeForward.
		/// </summary>
		internal static unsafe void CopyRangeTagged(adh* self, acb* _First, acb* _Last, acb* _Dest, AllocTag tag)
		{
			iuv(_First, _Last, _Dest, (adn*) self);
		}

		internal static unsafe ulong MaxCountAdn(adn* allocator)
		{
			return 0x0AAAAAAAAAAAAAAAUL;
		}

		internal static unsafe void* AcbPointerToVoid(acb* _It)
		{
			return _It;
		}

		internal static unsafe adn* IdentityAdnArg(adn* _Arg)
		{
			return _Arg;
		}

		internal static unsafe acb* ReadAcbIteratorTarget(acb** _It)
		{
			return (acb*) (*(long*) _It);
		}

		/// <summary>
		/// Runs ipu on the element in place. The allocator is unused and no storage is freed here.
		/// </summary>
		internal static unsafe void DestroyAcbElement(adn* allocator, acb* _Ptr)
		{
			ipu(_Ptr);
		}

		internal static unsafe NativeRecord* IdentityAcyPointer(NativeRecord* _Ptr)
		{
			return _Ptr;
		}

		/// <summary>
		/// Runs isd on the record in place without freeing its storage.
		/// </summary>
		internal static unsafe void DestroyAcyElement(adq* allocator, NativeRecord* _Ptr)
		{
			isd(_Ptr);
		}

		internal static unsafe void NoOpAcyRange(NativeRecord** _First, NativeRecord** _Last)
		{
		}

		/// <summary>
		/// Follows the same order as DestroyAbsMaybeFree: teardown through ipu first, then a
		/// 24-byte delete only when bit 0 of flags is set.
		/// </summary>
		internal static unsafe void* DestroyAcbMaybeFree(acb* self, uint flags)
		{
			ipu(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 24UL);
			}

			return self;
		}

		/// <summary>
		/// isd teardown, then an optional 24-byte free; the pointer is returned whether or not it
		/// was freed.
		/// </summary>
		internal static unsafe void* DestroyAcyMaybeFree(NativeRecord* self, uint flags)
		{
			isd(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 24UL);
			}

			return self;
		}

		/// <summary>
		/// Views self as its adq allocator and returns ity's result for the move of the range into
		/// _Dest.
		/// </summary>
		internal static unsafe NativeRecord* MoveAcyRangeForward(AllocationBlock* self, NativeRecord* _First, NativeRecord* _Last, NativeRecord* _Dest)
		{
			return ity(_First, _Last, _Dest, (adq*) self);
		}

		internal static unsafe NativeRecord* IdentityAcyArg(NativeRecord* _Arg)
		{
			return _Arg;
		}

		/// <summary>
		/// Passes destination and source to irh in that order; the allocator is unused.
		/// </summary>
		internal static unsafe void ForwardAcyCopy(adq* allocator, NativeRecord* _Ptr, NativeRecord* source)
		{
			irh(_Ptr, source);
		}

		internal static unsafe acb* IdentityAcbArg(acb* _Arg)
		{
			return _Arg;
		}

		internal static unsafe void ForwardAcbCopy(adn* allocator, acb* _Ptr, acb* source)
		{
			iua(_Ptr, source);
		}

		/// <summary>
		/// Moves the stored address by _Off whole 24-byte records, computed in signed long so
		/// negative offsets step back. For example, an _Off of -2 moves back 48 bytes.
		/// </summary>
		internal static unsafe void AdvanceAcyIterator(NativeRecord** _Where, long _Off)
		{
			*(long*) _Where = *(long*) _Where + _Off * 24L;
		}

		internal static unsafe void* AcyPointerToVoid(NativeRecord* _It)
		{
			return _It;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, dz.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Teardown through ipw happens before the optional 24-byte free selected by bit 0 of
		/// flags.
		/// </summary>
		internal static unsafe void* DestroyAcaMaybeFree(aca* self, uint flags)
		{
			ipw(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 24UL);
			}

			return self;
		}

		/// <summary>
		/// Same first-8-byte read as ReadCoordTransformSettingsHandle and
		/// ReadCoordTransformSettingsB.
		/// </summary>
		internal static unsafe BCoordTransformSettings* ReadCoordTransformSettingsA(aca* self)
		{
			return (BCoordTransformSettings*) (*(long*) self);
		}

		internal static unsafe BCoordTransformSettings* ReadCoordTransformSettingsB(aca* self)
		{
			return (BCoordTransformSettings*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, ee.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// String iterators are unequal whenever their stored addresses differ; the result is
		/// marshaled as one byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool IsStringIteratorNotEqual(ade* self, ade* _Right)
		{
			return *(long*) self != *(long*) _Right;
		}

		internal static unsafe BString* ReadStringTarget(ade* self)
		{
			return (BString*) (*(long*) self);
		}

		/// <summary>
		/// Returns the BParamList address held in the first 8 bytes of the wrapper.
		/// </summary>
		internal static unsafe BParamList* ReadParamListHandle(adb* self)
		{
			return (BParamList*) (*(long*) self);
		}

		/// <summary>
		/// Copies the 8-byte current address from self into target and returns target.
		/// </summary>
		internal static unsafe aeo* CopyStringIteratorState(OffsetBlock* self, aeo* target)
		{
			*(long*) (target) = *(long*) self;
			return target;
		}

		/// <summary>
		/// Passes self straight to iwv.
		/// </summary>
		internal static unsafe void ForwardEraseStringState(OffsetBlock* self)
		{
			iwv(self);
		}

		/// <summary>
		/// Stores value as the current address; the container argument is not read.
		/// </summary>
		internal static unsafe aeo* InitStringIterator(aeo* self, BString* value, _Container_base0* container)
		{
			*(long*) self = (long) value;
			return self;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool IsStringIteratorEqual(ade* self, ade* _Right)
		{
			return *(long*) self == *(long*) _Right;
		}

		/// <summary>
		/// Advances by 56 bytes, so consecutive BString entries are taken to lie 56 bytes apart;
		/// for example 0x2000 becomes 0x2038.
		/// </summary>
		internal static unsafe ade* AdvanceStringIterator(ade* self)
		{
			*(long*) self = *(long*) self + 56L;
			return self;
		}

		internal static unsafe ade* InitStringIteratorFromPointer(ade* self, BString* _Parg, _Container_base0* _Pvector)
		{
			*(long*) self = (long) _Parg;
			return self;
		}

		/// <summary>
		/// Pointer reinterpretation with no offset; the two layouts must begin at the same address.
		/// </summary>
		internal static unsafe StringIterator* CastToPmFromOf(OffsetBlock* self)
		{
			return (StringIterator*) self;
		}

		internal static unsafe void NoOpStringIteratorAssign(ade* self, ade* _Right)
		{
		}

		internal static unsafe StringIterator* CastToPmFromPx(StringVectorBase* self)
		{
			return (StringIterator*) self;
		}

		internal static unsafe rb* IdentityRb(rb* _Val)
		{
			return _Val;
		}

		internal static unsafe StringIterator* IdentityPm(StringIterator* self)
		{
			return self;
		}

		internal static unsafe BString* IdentityStringPointer(BString* _Ptr)
		{
			return _Ptr;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, cb.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Passes the same address twice, once viewed as afi and once as afj, to iyt.
		/// DestroyAfdRange makes the identical call, DestroyAezRange and DestroyAfbRange share iyr,
		/// and DestroyAeyRange and DestroyAfcRange share iys.
		/// </summary>
		internal static unsafe void DestroyAexRange(aex* self)
		{
			iyt((afi*) self, (afj*) self);
		}

		internal static unsafe void DestroyAeyRange(aey* self)
		{
			iys((pi*) self, (pj*) self);
		}

		internal static unsafe void DestroyAezRange(aez* self)
		{
			iyr((aff*) self, (afg*) self);
		}

		internal static unsafe void DestroyAfbRange(afb* self)
		{
			iyr((aff*) self, (afg*) self);
		}

		internal static unsafe void DestroyAfcRange(afc* self)
		{
			iys((pi*) self, (pj*) self);
		}

		internal static unsafe void DestroyAfdRange(afd* self)
		{
			iyt((afi*) self, (afj*) self);
		}

		/// <summary>
		/// Passes self straight to iyf.
		/// </summary>
		internal static unsafe void DestroyAfe(afe* self)
		{
			iyf(self);
		}

		internal static unsafe aff* CastToAffFromAfb(afb* self)
		{
			return (aff*) self;
		}

		internal static unsafe afg* CastToAfgFromAfb(afb* self)
		{
			return (afg*) self;
		}

		internal static unsafe pi* CastToPiFromAfc(afc* self)
		{
			return (pi*) self;
		}

		internal static unsafe pj* CastToPjFromAfc(afc* self)
		{
			return (pj*) self;
		}

		internal static unsafe afi* CastToAfiFromAfd(afd* self)
		{
			return (afi*) self;
		}

		internal static unsafe afj* CastToAfjFromAfd(afd* self)
		{
			return (afj*) self;
		}

		internal static unsafe afg* CastToAfgFromAfk(afk* self)
		{
			return (afg*) self;
		}

		/// <summary>
		/// Overwrites the first 8 bytes of self with the pointer izc returns for the afg view of
		/// the same object.
		/// </summary>
		internal static unsafe void AssignAfbFromAfg(afb* self)
		{
			*(long*) self = (long) izc((afg*) self);
		}

		/// <summary>
		/// Same pattern as AssignAfbFromAfg, but the stored value comes from izd applied to the pj
		/// view.
		/// </summary>
		internal static unsafe void AssignAfcFromPj(afc* self)
		{
			*(long*) self = (long) izd((pj*) self);
		}

		internal static unsafe afj* CastToAfjFromAfl(afl* self)
		{
			return (afj*) self;
		}

		/// <summary>
		/// Stores the pointer returned by ize for the afj view into the first 8 bytes of self.
		/// </summary>
		internal static unsafe void AssignAfdFromAfj(afd* self)
		{
			*(long*) self = (long) ize((afj*) self);
		}

		internal static unsafe afm* CastToAfmFromAfe(afe* self)
		{
			return (afm*) self;
		}

		internal static unsafe pj* CastToPjFromPt(pt* self)
		{
			return (pj*) self;
		}

		internal static unsafe afm* CastToAfmFromAfn(afn* self)
		{
			return (afm*) self;
		}

		internal static unsafe aff* IdentityAff(aff* _Val)
		{
			return _Val;
		}

		internal static unsafe pi* IdentityPi(pi* _Val)
		{
			return _Val;
		}

		internal static unsafe afi* IdentityAfi(afi* _Val)
		{
			return _Val;
		}

		internal static unsafe afq* AllocateAfqBuffer(afg* self, ulong _Count)
		{
			if (_Count > 135637824071393761UL)
			{
				hwq();
			}

			ulong bytes = _Count * 0x88UL;
			void* result;
			if (bytes >= 0x1000UL)
			{
				result = iap(bytes);
			} else
			{
				if (bytes != 0UL)
				{
					result = @new(bytes);
				} else
				{
					result = (void*) 0L;
				}
			}

			return (afq*) result;
		}

		internal static unsafe afr* AllocateAfrBuffer(afj* self, ulong _Count)
		{
			if (_Count > 164703072086692425UL)
			{
				hwq();
			}

			ulong bytes = _Count * 0x70UL;
			void* result;
			if (bytes >= 0x1000UL)
			{
				result = iap(bytes);
			} else
			{
				if (bytes != 0UL)
				{
					result = @new(bytes);
				} else
				{
					result = (void*) 0L;
				}
			}

			return (afr*) result;
		}

		internal static unsafe afm* IdentityAfm(afm* self)
		{
			return self;
		}

		internal static unsafe ph* AllocatePhBuffer(pj* self, ulong _Count)
		{
			if (_Count > 164703072086692425UL)
			{
				hwq();
			}

			ulong bytes = _Count * 0x70UL;
			void* result;
			if (bytes >= 0x1000UL)
			{
				result = iap(bytes);
			} else
			{
				if (bytes != 0UL)
				{
					result = @new(bytes);
				} else
				{
					result = (void*) 0L;
				}
			}

			return (ph*) result;
		}

		/// <summary>
		/// Passes the 136-byte element size to delete; the allocator argument is unused. _Ptr must
		/// come from AllocateAfqBuffer.
		/// </summary>
		internal static unsafe void DeallocateAfqBuffer(afg* _Al, afq* _Ptr)
		{
			delete(_Ptr, 0x88UL);
		}

		/// <summary>
		/// Frees a ph buffer with the 112-byte size shared with AllocatePhBuffer.
		/// </summary>
		internal static unsafe void DeallocatePhBuffer(pj* _Al, ph* _Ptr)
		{
			delete(_Ptr, 0x70UL);
		}

		/// <summary>
		/// Frees an afr buffer with the 112-byte size shared with AllocateAfrBuffer.
		/// </summary>
		internal static unsafe void DeallocateAfrBuffer(afj* _Al, afr* _Ptr)
		{
			delete(_Ptr, 0x70UL);
		}

		/// <summary>
		/// Writes *_New_val into *_Val and returns the previous *_Val; _New_val itself is
		/// unchanged. For example, with *_Val = A and *_New_val = B, afterwards *_Val is B and A is
		/// returned.
		/// </summary>
		internal static unsafe ph* ExchangePhPointer(ph** _Val, ph** _New_val)
		{
			long val = *(long*) _Val;
			*(long*) _Val = *(long*) _New_val;
			return (ph*) val;
		}

		internal static unsafe afh* IdentityAfh(afh* _Arg)
		{
			return _Arg;
		}

		internal static unsafe _Zero_then_variadic_args_t* IdentityZeroArg(_Zero_then_variadic_args_t* _Arg)
		{
			return _Arg;
		}

		internal static unsafe pk* IdentityPk(pk* _Arg)
		{
			return _Arg;
		}

		/// <summary>
		/// Copies the 8-byte pointer from source into _Obj. Source keeps its value, so both slots
		/// then hold the same address.
		/// </summary>
		internal static unsafe void AssignAfqPointer(afq** _Obj, afq** source)
		{
			*(long*) _Obj = *(long*) source;
		}

		internal static unsafe void AssignPhPointer(ph** _Obj, ph** source)
		{
			*(long*) _Obj = *(long*) source;
		}

		internal static unsafe void AssignAfrPointer(afr** _Obj, afr** source)
		{
			*(long*) _Obj = *(long*) source;
		}

		internal static unsafe ok* IdentityOk(ok* _Ptr)
		{
			return _Ptr;
		}

		/// <summary>
		/// Runs ixv on the element in place. DestroyOkMaybeFree pairs the same call with an
		/// optional 24-byte free.
		/// </summary>
		internal static unsafe void DestroyOkElement(afm* allocator, ok* _Ptr)
		{
			ixv(_Ptr);
		}

		internal static unsafe rf* IdentityRf(rf* _Val)
		{
			return _Val;
		}

		/// <summary>
		/// Computes the byte size with the same limit and 136-byte element size as
		/// AllocateAfqBuffer.
		/// </summary>
		internal static ulong ComputeAfqBytes(ulong _Count)
		{
			if (_Count > 135637824071393761UL)
			{
				hwq();
			}

			return _Count * 0x88UL;
		}

		/// <summary>
		/// Computes the byte size with the same limit and 112-byte element size as
		/// AllocateAfrBuffer.
		/// </summary>
		internal static ulong ComputeAfrBytes(ulong _Count)
		{
			if (_Count > 164703072086692425UL)
			{
				hwq();
			}

			return _Count * 0x70UL;
		}

		/// <summary>
		/// ixv teardown, then a 24-byte delete when bit 0 of flags is set; self is returned in both
		/// cases.
		/// </summary>
		internal static unsafe void* DestroyOkMaybeFree(ok* self, uint flags)
		{
			ixv(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 24UL);
			}

			return self;
		}

		internal static unsafe afg* IdentityAfg(afg* self)
		{
			return self;
		}

		internal static unsafe afj* IdentityAfj(afj* self)
		{
			return self;
		}

		internal static unsafe pj* IdentityPj(pj* self)
		{
			return self;
		}

		/// <summary>
		/// Same exchange as ExchangePhPointer: the old value is returned and the new one stored.
		/// </summary>
		internal static unsafe afq* ExchangeAfqPointer(afq** _Val, afq** _New_val)
		{
			long val = *(long*) _Val;
			*(long*) _Val = *(long*) _New_val;
			return (afq*) val;
		}

		/// <summary>
		/// Empty body: the slot is neither read nor cleared.
		/// </summary>
		internal static unsafe void NoOpAfqRelease(afq** _Obj)
		{
		}

		internal static unsafe void NoOpPhRelease(ph** _Obj)
		{
		}

		/// <summary>
		/// Same exchange pattern for afr slots.
		/// </summary>
		internal static unsafe afr* ExchangeAfrPointer(afr** _Val, afr** _New_val)
		{
			long val = *(long*) _Val;
			*(long*) _Val = *(long*) _New_val;
			return (afr*) val;
		}

		internal static unsafe void NoOpAfrRelease(afr** _Obj)
		{
		}

		internal static unsafe afq** IdentityAfqPointerPointer(afq** _Val)
		{
			return _Val;
		}

		internal static unsafe void* AfqPointerToVoid(afq** _It)
		{
			return _It;
		}

		internal static unsafe afq** IdentityAfqArg(afq** _Arg)
		{
			return _Arg;
		}

		internal static unsafe ph** IdentityPhPointerPointer(ph** _Val)
		{
			return _Val;
		}

		internal static unsafe void* PhPointerToVoid(ph** _It)
		{
			return _It;
		}

		internal static unsafe ph** IdentityPhArg(ph** _Arg)
		{
			return _Arg;
		}

		internal static unsafe afr** IdentityAfrPointerPointer(afr** _Val)
		{
			return _Val;
		}

		internal static unsafe void* AfrPointerToVoid(afr** _It)
		{
			return _It;
		}

		internal static unsafe afr** IdentityAfrArg(afr** _Arg)
		{
			return _Arg;
		}

		internal static unsafe afw* IdentityAfw(afw* _Val)
		{
			return _Val;
		}

		internal static unsafe afx* IdentityAfx(afx* _Val)
		{
			return _Val;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, ci.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Returns the BProgressReporter address kept in the first 8 bytes of the wrapper.
		/// </summary>
		internal static unsafe BProgressReporter* ReadProgressReporterHandle(NativeProgressReporter* self)
		{
			return (BProgressReporter*) (*(long*) self);
		}

		/// <summary>
		/// Returns the BVariant address kept in the first 8 bytes of the handle.
		/// </summary>
		internal static unsafe BVariant* ReadVariantHandle(VariantHandle* self)
		{
			return (BVariant*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, bk.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Same read as ReadRenditionAlt; both return the stored BRendition address.
		/// </summary>
		internal static unsafe BRendition* ReadRenditionHandle(RenditionNative* self)
		{
			return (BRendition*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, ah.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Placement delete for the ah tag; the body is empty, so nothing is released.
		/// </summary>
		internal static unsafe void delete(void* memory, void* where, ah.__clr_placement_new_t tag)
		{
		}

		/// <summary>
		/// Returns the BLayers address held at the start of the wrapper.
		/// </summary>
		internal static unsafe BLayers* ReadLayersHandle(acz* self)
		{
			return (BLayers*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, db.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Teardown through jcq runs first, then a 24-byte delete only when bit 0 of flags is set.
		/// </summary>
		internal static unsafe void* DestroyDirectTransformerMaybeFree(NativeDirectTransformer* self, uint flags)
		{
			jcq(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 24UL);
			}

			return self;
		}

		/// <summary>
		/// ReadDirectTransformerHandle and ReadDirectTransformerSlot perform the same first-8-byte
		/// read.
		/// </summary>
		internal static unsafe BDirectTransformer* ReadDirectTransformerHandle(NativeDirectTransformer* self)
		{
			return (BDirectTransformer*) (*(long*) self);
		}

		internal static unsafe BDirectTransformer* ReadDirectTransformerSlot(NativeDirectTransformer* self)
		{
			return (BDirectTransformer*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, bj.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Both donut readers return the address held in the first 8 bytes of the wrapper.
		/// </summary>
		internal static unsafe BDonut* ReadDonutHandle(ahj* self)
		{
			return (BDonut*) (*(long*) self);
		}

		internal static unsafe BDonut* ReadDonutSlot(ahj* self)
		{
			return (BDonut*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, ek.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Both ellipse readers return the same stored address.
		/// </summary>
		internal static unsafe BEllipse* ReadEllipseHandle(ahs* self)
		{
			return (BEllipse*) (*(long*) self);
		}

		internal static unsafe BEllipse* ReadEllipseSlot(ahs* self)
		{
			return (BEllipse*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, q.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Returns the stored BExternalRefFeature address; ReadExternalRefFeatureSlot reads the
		/// same slot.
		/// </summary>
		internal static unsafe BExternalRefFeature* ReadExternalRefFeatureHandle(aia* self)
		{
			return (BExternalRefFeature*) (*(long*) self);
		}

		internal static unsafe BExternalRefFeature* ReadExternalRefFeatureSlot(aia* self)
		{
			return (BExternalRefFeature*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, cz.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// The three feature readers all read the same first 8 bytes of the block.
		/// </summary>
		internal static unsafe BFeature* ReadFeatureHandle(NativeBlock* self)
		{
			return (BFeature*) (*(long*) self);
		}

		internal static unsafe BFeature* ReadFeatureSlot(NativeBlock* self)
		{
			return (BFeature*) (*(long*) self);
		}

		internal static unsafe BFeature* ReadFeatureAltSlot(NativeBlock* self)
		{
			return (BFeature*) (*(long*) self);
		}

		internal static unsafe BRendition* ReadRenditionAlt(RenditionNative* self)
		{
			return (BRendition*) (*(long*) self);
		}

		/// <summary>
		/// Returns the BAttributes address held in the first 8 bytes of the wrapper.
		/// </summary>
		internal static unsafe BAttributes* ReadAttributesHandle(NamedAttributesNative* self)
		{
			return (BAttributes*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, bt.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Placement delete for the bt tag; its body is empty.
		/// </summary>
		internal static unsafe void delete(void* memory, void* where, bt.__clr_placement_new_t tag)
		{
		}

		/// <summary>
		/// ili teardown comes before the optional 24-byte free selected by flags.
		/// </summary>
		internal static unsafe void* DestroyFeatureCollectionMaybeFree(FeatureCollectionNative* self, uint flags)
		{
			ili(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 24UL);
			}

			return self;
		}

		internal static unsafe BFeatureCollection* ReadFeatureCollectionHandle(FeatureCollectionNative* self)
		{
			return (BFeatureCollection*) (*(long*) self);
		}

		internal static unsafe BFeatureCollection* ReadFeatureCollectionSlot(FeatureCollectionNative* self)
		{
			return (BFeatureCollection*) (*(long*) self);
		}

		/// <summary>
		/// Returns the BGeometryCounts address from the holder's first 8 bytes.
		/// </summary>
		internal static unsafe BGeometryCounts* ReadGeometryCountsHandle(GeometryCountsHolder* self)
		{
			return (BGeometryCounts*) (*(long*) self);
		}

		/// <summary>
		/// Runs the extern ReleaseGeometryCounts first. When bit 0 of flags is set it then frees a
		/// 32-byte block, whereas the other Destroy...MaybeFree routines free 24 bytes.
		/// </summary>
		internal static unsafe void* DestroyGeometryCountsMaybeFree(BGeometryCounts* self, uint flags)
		{
			ReleaseGeometryCounts(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 32UL);
			}

			return self;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, ae.__clr_placement_new_t tag)
		{
			return _Where;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, cp.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Returns the BFeatures address held at the start of the wrapper.
		/// </summary>
		internal static unsafe BFeatures* ReadFeaturesHandle(ww* self)
		{
			return (BFeatures*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, cv.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// Same first-8-byte read as ReadFeaturesOnDiskSlot.
		/// </summary>
		internal static unsafe BFeaturesOnDisk* ReadFeaturesOnDiskHandle(ajr* self)
		{
			return (BFeaturesOnDisk*) (*(long*) self);
		}

		internal static unsafe BFeaturesOnDisk* ReadFeaturesOnDiskSlot(ajr* self)
		{
			return (BFeaturesOnDisk*) (*(long*) self);
		}

		/// <summary>
		/// 0x3FFFFFFFFFFFFFFF × 4 = 0xFFFFFFFFFFFFFFFC, the largest count of 4-byte ints whose byte
		/// size fits in a ulong. MaxCountPo returns the same limit.
		/// </summary>
		internal static unsafe ulong MaxCountOd(OrderBlock* self)
		{
			return 0x3FFFFFFFFFFFFFFFUL;
		}

		internal static unsafe ulong MaxCountPo(IntIterator2* allocator)
		{
			return 0x3FFFFFFFFFFFFFFFUL;
		}

		internal static unsafe OrderBlock* IdentityOd(OrderBlock* _Val)
		{
			return _Val;
		}

		internal static unsafe void NoOpPoSwap(IntIterator2* _Left, IntIterator2* _Right)
		{
		}

		/// <summary>
		/// Passes the int range from _First to _Last, with a default forward_iterator_tag that
		/// selects the forward overload, to jgf.
		/// </summary>
		internal static unsafe void ConstructIntRange(OrderBlock* self, int* _First, int* _Last)
		{
			forward_iterator_tag obj = default(forward_iterator_tag);
			jgf(self, _First, _Last, obj);
		}

		internal static unsafe int* ReadIntIteratorTarget(int** _It)
		{
			return (int*) (*(long*) _It);
		}

		internal static unsafe IntIterator2* IdentityPo(IntIterator2* self)
		{
			return self;
		}

		internal static unsafe void NoOpIntRange(int** _First, int** _Last)
		{
		}

		internal static unsafe int* IdentityIntPointer(int* _Ptr)
		{
			return _Ptr;
		}

		/// <summary>
		/// Moves by _Off ints of 4 bytes each; for example, an _Off of 3 advances 12 bytes and -1
		/// steps back 4.
		/// </summary>
		internal static unsafe void AdvanceIntIterator(int** _Where, long _Off)
		{
			*(long*) _Where = *(long*) _Where + _Off * 4L;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, ar.__clr_placement_new_t tag)
		{
			return _Where;
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, cx.__clr_placement_new_t tag)
		{
			return _Where;
		}

		/// <summary>
		/// jgs teardown first, then a 24-byte delete only when bit 0 of flags is set.
		/// </summary>
		internal static unsafe void* DestroyFillStyleMaybeFree(FillStyleNative* self, uint flags)
		{
			jgs(self);
			if ((flags & 1) != 0u)
			{
				delete(self, 24UL);
			}

			return self;
		}

		/// <summary>
		/// The three fill-style readers all return the same stored BFillStyle address.
		/// </summary>
		internal static unsafe BFillStyle* ReadFillStyleHandle(FillStyleNative* self)
		{
			return (BFillStyle*) (*(long*) self);
		}

		internal static unsafe BFillStyle* ReadFillStyleSlot(FillStyleNative* self)
		{
			return (BFillStyle*) (*(long*) self);
		}

		internal static unsafe BFillStyle* ReadFillStyleAltSlot(FillStyleNative* self)
		{
			return (BFillStyle*) (*(long*) self);
		}

		internal static unsafe void* PlacementNew(ulong size, void* _Where, bv.__clr_placement_new_t tag)
		{
			return _Where;
		}
	}
