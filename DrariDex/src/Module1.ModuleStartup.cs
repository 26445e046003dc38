/*
 * Holds module-wide static state and helpers for a mixed native and managed module. These cover
 * startup and unload bookkeeping, a nested lock built on a shared state object, and exit-callback
 * lists. They also cover GCHandle slots that let native structs refer to managed objects, and
 * small helpers that allocate, move and swap elements of native string, double and int arrays.
 * LoadModule raises the shared count hmb and sets a stage message on the error handle before the
 * risky work, so a failure is rethrown as a load exception carrying the last message set. The
 * unload event lowers the same count once, guarded by ExitGuard, and runs the exit callback.
 * Native structs such as the colorizer bridge and the error handle keep a GCHandle in their first
 * pointer-sized field: Create, Set or Allocate must run before Get, and Free clears the slot.
 */
using System;

internal partial class Module1
{
	#region Global Variables

	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one fixed address for its lifetime.
	/// ExitGuard starts at 0, and the first unload event swaps it to 1, so later events skip the
	/// exit work.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int ExitGuard;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static h.Progress ProgressFirst;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static h.Progress ProgressSecond;
	/// <summary>
	/// OnAppDomainUnloadEvent does nothing while IsInitialized is 0, and ResetInitializedFlag puts
	/// it back to 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int IsInitialized;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool IsRegistered;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static h.Progress ProgressThird;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static h.Progress ProgressFourth;
	/// <summary>
	/// _initatexit_app_domain stores one encoded pointer to a 256-byte unmanaged block in both the
	/// begin and end fields, so the per-domain list starts empty, and it sets the size field to 32.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	/// <summary>
	/// GetStateValue turns a non-null StateHandle back into a boxed GCHandle, and SetStateValue
	/// clears it before calling lwh.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe void* StateHandle;
	/// <summary>
	/// LockDepth counts nested AcquireStateLock calls, and DecrementLockDepth calls lwj when it
	/// comes back to exactly 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int LockDepth;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	#endregion

	#region Static Functions

	/// <summary>
	/// EncodePointer is the Windows API that returns an encoded form of a pointer. The init
	/// functions store the exit-list block address only in this encoded form, so the stored value
	/// is not the raw address.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// _cexit runs the C runtime's exit-time cleanup without ending the process. OnAppDomainUnload
	/// calls it only while hmd is set.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("ucrtbase.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	#endregion

	#region Template Instantiations

	/// <summary>
	/// The PlacementNew overloads allocate nothing: they return _Where so an object can be built in
	/// memory the caller already owns, and size and tag are ignored.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, o.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Runs jbw on the handle, then frees its 24 bytes only when bit 0 of flags is set. For
	/// example, flags 1 destroys and frees, while flags 0 destroys and leaves the memory to the
	/// caller. The handle pointer is returned either way.
	/// </summary>
	internal static unsafe void* DisposeVariantHandle(IxbeVo.VariantHandle* handle, uint flags)
	{
		jbw(handle);
		if ((flags & 1) != 0)
		{
			delete(handle, 24);
		}
		return handle;
	}

	/// <summary>
	/// The handle's first pointer-sized field holds the BVariant pointer, so reading through it
	/// gives the value with no checks.
	/// </summary>
	internal static unsafe IxbeVo.BVariant* GetVariantValue(IxbeVo.VariantHandle* handle)
	{
		return *(IxbeVo.BVariant**)handle;
	}

	/// <summary>
	/// The AssignGrow helpers forward to lom, loq and lou for the string, double and int arrays.
	/// </summary>
	internal static unsafe void AssignGrowString(NativeStorage.OffsetBlock* vector, IxbeVo.BString* _Val)
	{
		lom(vector, _Val);
	}

	internal static unsafe void AssignGrowDouble(NativeStorage.EventBlock* vector, double* _Val)
	{
		loq(vector, _Val);
	}

	internal static unsafe void AssignGrowInt(NativeStorage.OrderBlock* vector, int* _Val)
	{
		lou(vector, _Val);
	}

	internal static unsafe void OrphanRangeString(NativeStorage.OffsetBlock* vector, IxbeVo.BString* first, IxbeVo.BString* last)
	{
	}

	internal static unsafe void OrphanRangeDouble(NativeStorage.EventBlock* vector, double* first, double* last)
	{
	}

	internal static unsafe void OrphanRangeInt(NativeStorage.OrderBlock* vector, int* first, int* last)
	{
	}

	internal static unsafe NativeStorage.StringIterator* PassStringAllocator(NativeStorage.StringIterator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the new pointer into *_Val and returns the previous one, so the caller takes over the
	/// old block. The Double and Int versions below do the same swap.
	/// </summary>
	internal static unsafe IxbeVo.BString* ExchangeString(IxbeVo.BString** _Val, void** _New_val)
	{
		IxbeVo.BString* _Old_val = *_Val;
		*_Val = (IxbeVo.BString*)*_New_val;
		return _Old_val;
	}

	internal static unsafe double* PassDoublePointer(double* _Arg)
	{
		return _Arg;
	}

	internal static unsafe double* UnfancyDouble(double* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies the value into the slot, and the allocator argument is unused; the ConstructInt and
	/// ...At variants do the same.
	/// </summary>
	internal static unsafe void ConstructDouble(NativeStorage.ContainerPlaceholder* allocator, double* _Ptr, double* value)
	{
		*_Ptr = *value;
	}

	internal static unsafe NativeStorage.ContainerPlaceholder* PassDoubleAllocator(NativeStorage.ContainerPlaceholder* _Arg)
	{
		return _Arg;
	}

	internal static unsafe double* ExchangeDouble(double** _Val, void** _New_val)
	{
		double* _Old_val = *_Val;
		*_Val = (double*)*_New_val;
		return _Old_val;
	}

	internal static unsafe int* PassIntPointer(int* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructInt(NativeStorage.IntIterator2* allocator, int* _Ptr, int* value)
	{
		*_Ptr = *value;
	}

	internal static unsafe NativeStorage.IntIterator2* PassIntAllocator(NativeStorage.IntIterator2* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int* ExchangeInt(int** _Val, void** _New_val)
	{
		int* _Old_val = *_Val;
		*_Val = (int*)*_New_val;
		return _Old_val;
	}

	/// <summary>
	/// Moves the strings from _First to _Last to _Dest via lrg, passing the vector's own address as
	/// the allocator, as GetStringAllocator does.
	/// </summary>
	internal static unsafe void MoveStrings(NativeStorage.OffsetBlock* vector, IxbeVo.BString* _First, IxbeVo.BString* _Last, IxbeVo.BString* _Dest)
	{
		lrg(_First, _Last, _Dest, (NativeStorage.StringIterator*)vector);
	}

	internal static unsafe IxbeVo.BString* MoveStringsReturn(NativeStorage.OffsetBlock* vector, IxbeVo.BString* _First, IxbeVo.BString* _Last, IxbeVo.BString* _Dest)
	{
		return lqz(_First, _Last, _Dest, (NativeStorage.StringIterator*)vector);
	}

	/// <summary>
	/// The largest element count for string arrays. AllocateStrings and StringByteCount check
	/// against the same constant before multiplying by the 56-byte element size.
	/// </summary>
	internal static unsafe ulong MaxStringCount(NativeStorage.OffsetBlock* vector)
	{
		return 329406144173384850;
	}

	internal static unsafe IxbeVo.BString* AllocateStrings(NativeStorage.StringIterator* allocator, ulong _Count)
	{
		if (_Count > 329406144173384850)
		{
			hwq();
		}
		ulong _Size = _Count * 56;
		void* _Block;
		if (_Size >= 4096)
		{
			_Block = iap(_Size);
		}
		else
		{
			if (_Size != 0)
			{
				_Block = @new(_Size);
			}
			else
			{
				_Block = null;
			}
		}
		return (IxbeVo.BString*)_Block;
	}

	internal static unsafe void MoveDoubles(NativeStorage.EventBlock* vector, double* _First, double* _Last, double* _Dest)
	{
		lrc(_First, _Last, _Dest, (NativeStorage.ContainerPlaceholder*)vector);
	}

	internal static unsafe double* MoveDoublesReturn(NativeStorage.EventBlock* vector, double* _First, double* _Last, double* _Dest)
	{
		return lrc(_First, _Last, _Dest, (NativeStorage.ContainerPlaceholder*)vector);
	}

	/// <summary>
	/// The same limit pattern for doubles, with 8-byte elements.
	/// </summary>
	internal static unsafe ulong MaxDoubleCount(NativeStorage.EventBlock* vector)
	{
		return 2305843009213693951;
	}

	internal static unsafe double* AllocateDoubles(NativeStorage.ContainerPlaceholder* allocator, ulong _Count)
	{
		if (_Count > 2305843009213693951)
		{
			hwq();
		}
		ulong _Size = _Count * 8;
		void* _Block;
		if (_Size >= 4096)
		{
			_Block = iap(_Size);
		}
		else
		{
			if (_Size != 0)
			{
				_Block = @new(_Size);
			}
			else
			{
				_Block = null;
			}
		}
		return (double*)_Block;
	}

	internal static unsafe void MoveInts(NativeStorage.OrderBlock* vector, int* _First, int* _Last, int* _Dest)
	{
		lrf(_First, _Last, _Dest, (NativeStorage.IntIterator2*)vector);
	}

	internal static unsafe int* MoveIntsReturn(NativeStorage.OrderBlock* vector, int* _First, int* _Last, int* _Dest)
	{
		return lrf(_First, _Last, _Dest, (NativeStorage.IntIterator2*)vector);
	}

	/// <summary>
	/// The allocator is taken to live at the start of the vector, so its address is just the vector
	/// pointer cast. The other Get...Allocator helpers rely on the same layout.
	/// </summary>
	internal static unsafe NativeStorage.StringIterator* GetStringAllocator(NativeStorage.OffsetBlock* vector)
	{
		return (NativeStorage.StringIterator*)vector;
	}

	internal static unsafe void MoveStringsWithTag(NativeStorage.OffsetBlock* vector, IxbeVo.BString* _First, IxbeVo.BString* _Last, IxbeVo.BString* _Dest, NativeStorage.AllocTag tag)
	{
		lrg(_First, _Last, _Dest, (NativeStorage.StringIterator*)vector);
	}

	internal static unsafe ulong MaxStringCountAllocator(NativeStorage.StringIterator* allocator)
	{
		return 329406144173384850;
	}

	internal static unsafe NativeStorage.ContainerPlaceholder* GetDoubleAllocator(NativeStorage.EventBlock* vector)
	{
		return (NativeStorage.ContainerPlaceholder*)vector;
	}

	internal static unsafe void MoveDoublesWithTag(NativeStorage.EventBlock* vector, double* _First, double* _Last, double* _Dest, NativeStorage.hd tag)
	{
		lrc(_First, _Last, _Dest, (NativeStorage.ContainerPlaceholder*)vector);
	}

	internal static unsafe ulong MaxDoubleCountAllocator(NativeStorage.ContainerPlaceholder* allocator)
	{
		return 2305843009213693951;
	}

	internal static unsafe void MoveIntsWithTag(NativeStorage.OrderBlock* vector, int* _First, int* _Last, int* _Dest, NativeStorage.hd tag)
	{
		lrf(_First, _Last, _Dest, (NativeStorage.IntIterator2*)vector);
	}

	internal static unsafe NativeStorage.StringIterator* GetStringVectorAllocator(NativeStorage.StringVectorBase* vector)
	{
		return (NativeStorage.StringIterator*)vector;
	}

	internal static unsafe NativeStorage.ContainerPlaceholder* GetDoubleVectorAllocator(NativeStorage.DoubleVectorBase* vector)
	{
		return (NativeStorage.ContainerPlaceholder*)vector;
	}

	internal static unsafe int* ForwardInt(int* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* ToVoidString(IxbeVo.BString* _It)
	{
		return (void*)_It;
	}

	internal static unsafe NativeStorage.StringIterator* ForwardStringAllocator(NativeStorage.StringIterator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe IxbeVo.BString** PassStringPointerPointer(IxbeVo.BString** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* ToVoidDouble(double* _It)
	{
		return (void*)_It;
	}

	internal static unsafe NativeStorage.ContainerPlaceholder* ForwardDoubleAllocator(NativeStorage.ContainerPlaceholder* _Arg)
	{
		return _Arg;
	}

	internal static unsafe double** PassDoublePointerPointer(double** _Arg)
	{
		return _Arg;
	}

	internal static unsafe int** PassIntPointerPointer(int** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IxbeVo.BString* DereferenceString(IxbeVo.BString** _It)
	{
		return *_It;
	}

	/// <summary>
	/// The byte size of _Count strings, with the same limit check as AllocateStrings; for example,
	/// 3 gives 168.
	/// </summary>
	internal static ulong StringByteCount(ulong _Count)
	{
		if (_Count > 329406144173384850)
		{
			hwq();
		}
		return _Count * 56;
	}

	internal static unsafe double* DereferenceDouble(double** _It)
	{
		return *_It;
	}

	/// <summary>
	/// The byte size of _Count doubles, with the same limit check; for example, 3 gives 24.
	/// </summary>
	internal static ulong DoubleByteCount(ulong _Count)
	{
		if (_Count > 2305843009213693951)
		{
			hwq();
		}
		return _Count * 8;
	}

	internal static unsafe void DestroyVector(NativeStorage.VectorBase* vector)
	{
	}

	internal static unsafe double* ForwardDouble(double* _Arg)
	{
		return _Arg;
	}

	internal static unsafe double* LoadDouble(double** _Val)
	{
		return *_Val;
	}

	internal static unsafe double* AddressOfDouble(double* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructDoubleAt(NativeStorage.ContainerPlaceholder* allocator, double* _Ptr, double* value)
	{
		*_Ptr = *value;
	}

	internal static unsafe int* AddressOfInt(int* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructIntAt(NativeStorage.IntIterator2* allocator, int* _Ptr, int* value)
	{
		*_Ptr = *value;
	}

	internal static unsafe IxbeVo.BString* AddressOfString(IxbeVo.BString* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, br.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// The bitset's first field points to its ulong word array, and the result is the address of
	/// word _Pos. For example, _Pos 2 is 16 bytes past the array start. The caller must keep _Pos
	/// inside the array, since it is not checked here.
	/// </summary>
	internal static unsafe ulong* GetWordPointer(NativeStorage.ZoneBlock* bitset, ulong _Pos)
	{
		return *(ulong**)bitset + _Pos;
	}

	internal static unsafe void TidyBitset(NativeStorage.ZoneBlock* bitset)
	{
		lsh(bitset);
	}

	/// <summary>
	/// Reads the layer pointer held in the definition's first field.
	/// </summary>
	internal static unsafe IxbeVo.BVectorLayer* GetVectorLayer(IxbeVo.asj* definition)
	{
		return *(IxbeVo.BVectorLayer**)definition;
	}

	internal static unsafe NativeStorage.UlongIterator* GetBitsetAllocator(NativeStorage.ZoneBlock* bitset)
	{
		return (NativeStorage.UlongIterator*)bitset;
	}

	internal static unsafe void CopyBitsetWords(NativeStorage.ZoneBlock* bitset, ulong* _First, ulong* _Last)
	{
	}

	internal static unsafe NativeStorage.UlongIterator* GetUlongAllocator(NativeStorage.UlongVectorBase* vector)
	{
		return (NativeStorage.UlongIterator*)vector;
	}

	internal static unsafe void CopyUlongRange(ulong* _First, ulong* _Last, NativeStorage.UlongIterator* _Al)
	{
	}

	internal static unsafe NativeStorage.UlongIterator* PassUlongAllocator(NativeStorage.UlongIterator* allocator)
	{
		return allocator;
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, cg.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// These three methods read the processor pointer from the first field of pointer in the same
	/// way.
	/// </summary>
	internal static unsafe GeoTranslate.BVectorLayerProcessor* GetLayerProcessor(IxbeVo.bls* pointer)
	{
		return *(GeoTranslate.BVectorLayerProcessor**)pointer;
	}

	internal static unsafe GeoTranslate.BVectorLayerProcessor* GetLayerProcessorUnchecked(IxbeVo.bls* pointer)
	{
		return *(GeoTranslate.BVectorLayerProcessor**)pointer;
	}

	internal static unsafe GeoTranslate.BVectorLayerProcessor* GetLayerProcessorRaw(IxbeVo.bls* pointer)
	{
		return *(GeoTranslate.BVectorLayerProcessor**)pointer;
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, bg.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Uses the same pattern as DisposeVariantHandle, with ltp as the destroy step and 24 bytes
	/// freed when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DisposeTileDefinitionHandle(IxbeVo.bmb* handle, uint flags)
	{
		ltp(handle);
		if ((flags & 1) != 0)
		{
			delete(handle, 24);
		}
		return handle;
	}

	internal static unsafe IxbeVo.BVectorTileDefinition* GetTileDefinition(IxbeVo.bmb* handle)
	{
		return *(IxbeVo.BVectorTileDefinition**)handle;
	}

	internal static unsafe IxbeVo.BVectorTileDefinition* GetTileDefinitionConst(IxbeVo.bmb* handle)
	{
		return *(IxbeVo.BVectorTileDefinition**)handle;
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, eq.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe GeoTranslate.BVectorTransformer* GetVectorTransformer(IxbeVo.bmj* pointer)
	{
		return *(GeoTranslate.BVectorTransformer**)pointer;
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, bm.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Allocates a normal GCHandle for the transformer and stores it in the bridge's first field.
	/// That keeps the transformer reachable until FreeColorizerHandle releases it, while native
	/// code carries only the bridge pointer.
	/// </summary>
	internal static unsafe DrariDex.ColorizerCallbackBridge* CreateColorizerBridge(DrariDex.ColorizerCallbackBridge* bridge, DrariDex.VerticalDEMTransformer transformer)
	{
		IntPtr member = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(transformer);
		*(void**)bridge = member.ToPointer();
		return bridge;
	}

	/// <summary>
	/// This is the native callback entry, and pData is the bridge. A null pData returns false
	/// without raising anything. Otherwise the transformer is fetched through the handle, and its
	/// RaiseCallbackEvent result, with min, max and image parameters passed through, is returned as
	/// a one-byte bool.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool InvokeColorizerCallback(void* pData, float* min, float* max, IxbeVo.BImageParameters* imgParms)
	{
		bool processingDone = false;
		if (pData != null)
		{
			processingDone = GetColorizerTransformer((ColorizerBridgeHandle*)pData).RaiseCallbackEvent(min, max, imgParms);
		}
		return processingDone;
	}

	/// <summary>
	/// Frees the GCHandle first, then frees the 8-byte bridge itself when bit 0 of flags is set, so
	/// the transformer becomes collectable in both cases.
	/// </summary>
	internal static unsafe void* DisposeColorizerBridge(DrariDex.ColorizerCallbackBridge* bridge, uint flags)
	{
		FreeColorizerHandle((ColorizerBridgeHandle*)bridge);
		if ((flags & 1) != 0)
		{
			delete(bridge, 8);
		}
		return bridge;
	}

	internal static unsafe void FreeColorizerBridge(DrariDex.ColorizerCallbackBridge* bridge)
	{
		FreeColorizerHandle((ColorizerBridgeHandle*)bridge);
	}

	/// <summary>
	/// Rebuilds the GCHandle from the first field and returns its target. It is valid only after
	/// CreateColorizerBridge or SetColorizerHandle and before FreeColorizerHandle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe DrariDex.VerticalDEMTransformer GetColorizerTransformer(ColorizerBridgeHandle* bridge)
	{
		IntPtr member = new IntPtr(*(void**)bridge);
		System.Runtime.InteropServices.GCHandle pinnedSelf = (System.Runtime.InteropServices.GCHandle)member;
		return (DrariDex.VerticalDEMTransformer)pinnedSelf.Target;
	}

	/// <summary>
	/// Frees the handle and then nulls the slot, so the slot no longer refers to the freed handle.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeColorizerHandle(ColorizerBridgeHandle* bridge)
	{
		IntPtr member = new IntPtr(*(void**)bridge);
		System.Runtime.InteropServices.GCHandle pinnedSelf = (System.Runtime.InteropServices.GCHandle)member;
		pinnedSelf.Free();
		*(void**)bridge = null;
	}

	/// <summary>
	/// Works as CreateColorizerBridge does, on the handle type. Any value already in the slot is
	/// overwritten, so free it first if one is held.
	/// </summary>
	internal static unsafe ColorizerBridgeHandle* SetColorizerHandle(ColorizerBridgeHandle* bridge, DrariDex.VerticalDEMTransformer t)
	{
		IntPtr member = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
		*(void**)bridge = member.ToPointer();
		return bridge;
	}

	internal static unsafe GeoTransform.BVerticalDEMTransformer* GetDemTransformer(IxbeVo.bmr* processor)
	{
		return *(GeoTransform.BVerticalDEMTransformer**)processor;
	}

	internal static unsafe GeoTransform.BVerticalDEMTransformer* GetDemTransformerConst(IxbeVo.bmr* processor)
	{
		return *(GeoTransform.BVerticalDEMTransformer**)processor;
	}

	/// <summary>
	/// Forwards to the overload that takes a ulong count, widening count from int.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	#endregion

	#region Helper Functions

	/// <summary>
	/// Wraps both the exception that failed the load and the one raised during cleanup, so neither
	/// is lost.
	/// </summary>
	internal static void ThrowNestedException(Exception innerException, Exception nestedException)
	{
		throw new h.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowLoadError(string errorMessage)
	{
		throw new h.ModuleLoadException(errorMessage);
	}

	internal static void ThrowLoadErrorWithInner(string errorMessage, Exception innerException)
	{
		throw new h.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		h.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Values 0 and 1 of __scrt_native_dllmain_reason report managed code as not safe to run, and
	/// any other value as safe.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint access = __scrt_native_dllmain_reason;
		switch (access)
		{
		case 0:
		case 1:
			return false;
		default:
			return true;
		}
	}

	/// <summary>
	/// Ignores cookie and always returns 0; the only work is a GC.KeepAlive call on a constant.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe int KeepCookieAlive(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Because &amp;&amp; binds tighter than ||, the result is true when lva() holds and hma is
	/// clear. It is also true when lvb() holds, hmg is clear and the native startup state is still
	/// uninitialized.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsStartupComplete()
	{
		bool result;
		if (lva() && !hma || lvb() && !hmg && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsReady()
	{
		return hly;
	}

	/// <summary>
	/// The Reset helpers return each flag or progress value to its starting value: 0, false or
	/// NotStarted.
	/// </summary>
	internal static void ResetInitializedFlag()
	{
		IsInitialized = 0;
	}

	internal static void ResetExitGuard()
	{
		ExitGuard = 0;
	}

	internal static void ResetRegisteredFlag()
	{
		IsRegistered = false;
	}

	internal static void ResetProgressThird()
	{
		ProgressThird = h.Progress.NotStarted;
	}

	internal static void ResetProgressFirst()
	{
		ProgressFirst = h.Progress.NotStarted;
	}

	internal static void ResetProgressFourth()
	{
		ProgressFourth = h.Progress.NotStarted;
	}

	internal static void ResetProgressSecond()
	{
		ProgressSecond = h.Progress.NotStarted;
	}

	/// <summary>
	/// The error handle keeps the last message set, and LoadModule builds its load error from it.
	/// Setting this text before lve lets a later failure name this stage.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe void InitializeDefaultAppDomain(h.LanguageSupport* nativeLanguageSupport)
	{
		SetErrorMessage((ErrorMessageHandle*)nativeLanguageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		lve();
	}

	/// <summary>
	/// Uses the same pattern: the stage message comes first, then OnAppDomainUnloadEvent is added
	/// to the module uninitializer's handlers.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(h.LanguageSupport* nativeLanguageSupport)
	{
		SetErrorMessage((ErrorMessageHandle*)nativeLanguageSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnAppDomainUnloadEvent));
	}

	[System.Security.SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears hma. When hmd is set, it also runs _cexit, resets the native
	/// startup state to uninitialized and clears hmd, so that cleanup runs once for each time hmd
	/// is set. hmg is cleared last, and the method always returns 0.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe int OnAppDomainUnload(void* cookie)
	{
		_exit_callback();
		hma = false;
		if (hmd)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			hmd = false;
		}
		hmg = false;
		return 0;
	}

	/// <summary>
	/// The body runs only if IsInitialized is non-zero and this call is the one that swaps
	/// ExitGuard from 0 to 1; later or racing events return at once. It then lowers hmb, runs the
	/// exit callback, and calls lvv only if this decrement brought hmb to 0.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Security.SecurityCritical]
	internal static void OnAppDomainUnloadEvent(object sender, EventArgs e)
	{
		if (IsInitialized != 0 && System.Threading.Interlocked.Exchange(ref ExitGuard, 1) == 0)
		{
			bool success = System.Threading.Interlocked.Decrement(ref hmb) == 0;
			RunAppExitCallback();
			if (success)
			{
				lvv();
			}
		}
	}

	/// <summary>
	/// Undoes LoadModule's increment of hmb in the same way as the unload event. Any exception from
	/// this cleanup is rethrown as a nested exception together with innerException, the error that
	/// started the cleanup.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	internal static unsafe void ReleaseLoadState(h.LanguageSupport* nativeLanguageSupport, Exception innerException)
	{
		try
		{
			bool result = System.Threading.Interlocked.Decrement(ref hmb) == 0;
			RunAppExitCallback();
			if (result)
			{
				lvv();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedException(innerException, ex);
		}
		catch
		{
			ThrowNestedException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle for the error message in the support object's first field. It must
	/// run before SetErrorMessage or GetErrorMessage, and FreeLanguageSupport releases it.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe h.LanguageSupport* AllocateLanguageSupport(h.LanguageSupport* nativeLanguageSupport)
	{
		AllocateErrorHandle((ErrorMessageHandle*)nativeLanguageSupport);
		return nativeLanguageSupport;
	}

	[System.Security.SecurityCritical]
	internal static unsafe void FreeLanguageSupport(h.LanguageSupport* nativeLanguageSupport)
	{
		FreeErrorHandle((ErrorMessageHandle*)nativeLanguageSupport);
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static unsafe void LoadModule(h.LanguageSupport* nativeLanguageSupport)
	{
		// Records whether hmb was raised, so the catch blocks undo the count only when it was.
		bool incrementedTheLock = false;
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetErrorMessage((ErrorMessageHandle*)nativeLanguageSupport, "The C++ module failed to load.\n");
			// The increment sits in the finally of an empty try, so it and the flag assignment run
			// together without being cut short by a thread abort. That lets the catch blocks trust
			// incrementedTheLock.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				System.Threading.Interlocked.Increment(ref hmb);
				incrementedTheLock = true;
			}
			lvs(nativeLanguageSupport);
		}
		catch (Exception ex)
		{
			// On failure, hmb is lowered first, then a load exception is thrown whose message is
			// the last stage text set on the handle. For example, the message is the generic
			// load-failure text if nothing later replaced it.
			if (incrementedTheLock)
			{
				ReleaseLoadState(nativeLanguageSupport, ex);
			}
			ThrowLoadErrorWithInner(GetErrorMessage((ErrorMessageHandle*)nativeLanguageSupport), ex);
		}
		catch
		{
			// Handles non-Exception throws the same way, with no inner exception to attach.
			if (incrementedTheLock)
			{
				ReleaseLoadState(nativeLanguageSupport, null);
			}
			ThrowLoadErrorWithInner(GetErrorMessage((ErrorMessageHandle*)nativeLanguageSupport), null);
		}
	}

	/// <summary>
	/// Returns the handle's target as a string. It is null if no message has been set since
	/// AllocateErrorHandle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe string GetErrorMessage(ErrorMessageHandle* errorHandle)
	{
		IntPtr member = new IntPtr(*(void**)errorHandle);
		System.Runtime.InteropServices.GCHandle pinnedSelf = (System.Runtime.InteropServices.GCHandle)member;
		return (string)pinnedSelf.Target;
	}

	/// <summary>
	/// Replaces the target of the existing handle, so the handle value stored in the struct stays
	/// the same.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ErrorMessageHandle* SetErrorMessage(ErrorMessageHandle* errorHandle, string t)
	{
		IntPtr member = new IntPtr(*(void**)errorHandle);
		System.Runtime.InteropServices.GCHandle pinnedSelf = (System.Runtime.InteropServices.GCHandle)member;
		pinnedSelf.Target = t;
		return errorHandle;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeErrorHandle(ErrorMessageHandle* errorHandle)
	{
		IntPtr member = new IntPtr(*(void**)errorHandle);
		System.Runtime.InteropServices.GCHandle pinnedSelf = (System.Runtime.InteropServices.GCHandle)member;
		pinnedSelf.Free();
		*(void**)errorHandle = null;
	}

	/// <summary>
	/// Allocates a handle with a null target and stores it in the first field.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe ErrorMessageHandle* AllocateErrorHandle(ErrorMessageHandle* errorHandle)
	{
		IntPtr member = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(void**)errorHandle = member.ToPointer();
		return errorHandle;
	}

	/// <summary>
	/// Returns null when StateHandle is null. Otherwise the pointer is read as a GCHandle, and the
	/// handle itself is returned boxed, not its target.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ValueType GetStateValue()
	{
		if (StateHandle != null)
		{
			IntPtr member = new IntPtr(StateHandle);
			return (ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(member);
		}
		else
		{
			return null;
		}
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void SetStateValue(object value)
	{
		StateHandle = null;
		lwh(value);
	}

	/// <summary>
	/// State exists when lwi() returns non-null, and the lock helpers below use that object as the
	/// monitor.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool HasState()
	{
		if (lwi() == null)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The first acquisition creates the state object and sets the depth to 0 before counting
	/// itself, so after one call LockDepth is 1.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void IncrementLockDepth()
	{
		if (!HasState())
		{
			SetStateValue(new object());
			LockDepth = 0;
		}
		LockDepth = LockDepth + 1;
	}

	/// <summary>
	/// Each call must pair with an earlier IncrementLockDepth, and lwj runs when the depth comes
	/// back to exactly 0.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void DecrementLockDepth()
	{
		LockDepth = LockDepth + -1;
		if (LockDepth == 0)
		{
			lwj();
		}
	}

	/// <summary>
	/// Enter and Exit lock the object returned by lwi(). Monitor requires them to be paired on the
	/// same thread, and they should be called only while state exists.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void EnterStateLock()
	{
		System.Threading.Monitor.Enter(lwi());
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void ExitStateLock()
	{
		System.Threading.Monitor.Exit(lwi());
	}

	/// <summary>
	/// Enters only when state exists and returns whether it did, so the caller knows whether a
	/// matching exit is needed.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryEnterStateLock()
	{
		bool locked = false;
		if (HasState())
		{
			EnterStateLock();
			locked = true;
		}
		return locked;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryExitStateLock()
	{
		bool unlocked = false;
		if (HasState())
		{
			ExitStateLock();
			unlocked = true;
		}
		return unlocked;
	}

	/// <summary>
	/// Raises the depth, which creates the state if it is missing, then reports whether state
	/// exists.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool AcquireStateLock()
	{
		IncrementLockDepth();
		return HasState();
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void ReleaseStateLock()
	{
		DecrementLockDepth();
	}

	/// <summary>
	/// When the state check passes, it allocates 256 bytes of unmanaged memory and stores the
	/// encoded address as both hoa and hoe, so the list starts empty. It then sets hob to 32 and
	/// returns 1; otherwise it returns 0.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		bool value = true;
		int result = 0;
		if (AcquireStateLock() == value)
		{
			IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			hoa = (delegate*<void>*)EncodePointer(ptr.ToPointer());
			hoe = hoa;
			hob = 32;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Works as _initatexit_m does for the per-domain list fields, but returns 1 even when the
	/// state check fails and nothing is allocated.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool value = true;
		if (AcquireStateLock() == value)
		{
			IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(ptr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32;
		}
		return 1;
	}

	/// <summary>
	/// Returns the handle of the module that declares h.ThisModule.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		Type type = typeof(h.ThisModule);
		return type.Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer value is never called. It is narrowed to an int metadata token and resolved
	/// against this module, and the method's entry address is returned.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		IntPtr funcPtr;
		RuntimeMethodHandle handle;
		ModuleHandle moduleHandle = GetThisModuleHandle();
		handle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		funcPtr = handle.GetFunctionPointer();
		return (delegate*<void*>)funcPtr.ToPointer();
	}

	#endregion
}
