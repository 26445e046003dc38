/*
 * Thin pointer-level helpers that the rest of Module1 uses to manage native records in unmanaged
 * memory: allocation with overflow-guarded counts, placement construction, copying and moving of
 * element ranges, hash-node pointer swaps, and teardown of holder objects. Most members only
 * reinterpret or pass a pointer through. The real contract is therefore the layout each caller
 * assumes, such as a pointer stored in the first eight bytes of a holder, tuple or iterator.
 * Allocation helpers choose between AllocateAligned and @new by byte size. The DeletingDestructor
 * family pairs a type-specific destroy call with a sized delete when the low flag bit is set. A
 * managed progress reporter crosses into native memory as a GCHandle, which must be stored, then
 * read, then freed in that order.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal sealed partial class Module1
{
	/// <summary>
	/// Copy-constructs one split logic at _Ptr from source through CopyConstructSplitLogic; the
	/// allocator argument is never read, so only the two element pointers matter.
	/// </summary>
	internal static unsafe void CopyElement(NativeStorage.SplitLogicAllocator* allocator, GeoTranslate.BSplitLogic* _Ptr, GeoTranslate.BSplitLogic* source) => CopyConstructSplitLogic(_Ptr, source);
	internal static unsafe IxbeVo.BString* Identity(IxbeVo.BString* _Arg) => _Arg;
	internal static unsafe NativeStorage.StringStorage* Identity(NativeStorage.StringStorage* _Val) => _Val;
	internal static unsafe NativeStorage.StringHashPair* Identity(NativeStorage.StringHashPair* _Val) => _Val;
	/// <summary>
	/// Copies the split logics in the half-open range from _First to _Last into uninitialized
	/// storage at _Dest, passing the block reinterpreted as a split-logic allocator at the same
	/// address. This overload discards any result, while CopyRangeReturningEnd forwards to the
	/// ToEnd variant and hands back its pointer.
	/// </summary>
	internal static unsafe void CopyRange(NativeStorage.BitmapBlock* block, GeoTranslate.BSplitLogic* _First, GeoTranslate.BSplitLogic* _Last, GeoTranslate.BSplitLogic* _Dest) => UninitializedCopySplitLogics(_First, _Last, _Dest, (NativeStorage.SplitLogicAllocator*)block);
	internal static unsafe GeoTranslate.BSplitLogic* CopyRangeReturningEnd(NativeStorage.BitmapBlock* block, GeoTranslate.BSplitLogic* _First, GeoTranslate.BSplitLogic* _Last, GeoTranslate.BSplitLogic* _Dest) => UninitializedCopySplitLogicsToEnd(_First, _Last, _Dest, (NativeStorage.SplitLogicAllocator*)block);
	/// <summary>
	/// Fixed element-count ceiling for split-logic storage; it is the same bound that
	/// AllocateSplitLogics and ByteSizeOfSplitLogics enforce before multiplying by 88.
	/// </summary>
	internal static unsafe ulong MaxSize(NativeStorage.BitmapBlock* block) => 209622091746699450ul;

	/// <summary>
	/// Returns raw, unconstructed storage for _Count split logics of 88 bytes each; the caller must
	/// construct each slot, for example with CopyElement or MoveElement, before reading it.
	/// </summary>
	internal static unsafe GeoTranslate.BSplitLogic* AllocateSplitLogics(NativeStorage.SplitLogicAllocator* allocator, ulong _Count)
	{
		// The bound guarantees that the multiplication below cannot wrap: 209622091746699450 × 88
		// = 18446744073709551600, just under ulong's maximum. Any larger count goes to
		// ThrowBadArrayLength instead of yielding a short buffer.
		if (_Count > 209622091746699450ul)
		{
			ThrowBadArrayLength();
		}
		ulong size = _Count * 88ul;
		// Blocks of 4096 bytes or more go through AllocateAligned and smaller ones through @new; a
		// zero count returns null without allocating. For example, 10 elements need 880 bytes and
		// use @new, while 50 elements need 4400 bytes and take the aligned path.
		void* memory = size >= 4096ul ? AllocateAligned(size) : size != 0ul ? @new(size) : null;
		return (GeoTranslate.BSplitLogic*)memory;
	}

	internal static unsafe NativeStorage.SplitLogicAllocator* Identity(NativeStorage.SplitLogicAllocator* allocator) => allocator;

	internal static unsafe NativeStorage.HashNode* AllocateElements(NativeStorage.NodeAllocator* allocator, ulong _Count)
	{
		if (_Count > 128102389400760775ul)
		{
			ThrowBadArrayLength();
		}
		ulong size = _Count * 144ul;
		void* memory = size >= 4096ul ? AllocateAligned(size) : size != 0ul ? @new(size) : null;
		return (NativeStorage.HashNode*)memory;
	}

	/// <summary>
	/// Equality predicate for the string hash table; it ignores its equality object and defers
	/// entirely to StringEquals. The U1 marshaling returns the result as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool AreEqual(NativeStorage.StringEquality* equality, IxbeVo.BString* _Left, IxbeVo.BString* _Right) => StringEquals(_Left, _Right);
	internal static unsafe void Destroy(NativeStorage.HashNodeList* list) => DestroyHashNodeList((NativeStorage.HashNodeListBase*)list);
	/// <summary>
	/// The Cast, Cast2 and Cast3 helpers reinterpret a container pointer as one of its parts at the
	/// same address, with no offset added. They read correctly only where that part starts the
	/// container's layout.
	/// </summary>
	internal static unsafe NativeStorage.SplitLogicAllocator* Cast(NativeStorage.BitmapBlock* block) => (NativeStorage.SplitLogicAllocator*)block;
	internal static unsafe void CopyRange(NativeStorage.BitmapBlock* block, GeoTranslate.BSplitLogic* _First, GeoTranslate.BSplitLogic* _Last, GeoTranslate.BSplitLogic* _Dest, NativeStorage.AllocTag tag) => UninitializedCopySplitLogics(_First, _Last, _Dest, (NativeStorage.SplitLogicAllocator*)block);
	internal static unsafe ulong MaxSize(NativeStorage.SplitLogicAllocator* allocator) => 209622091746699450ul;
	internal static unsafe ulong MaxSize(NativeStorage.StringHashTable* table) => 128102389400760775ul;
	internal static unsafe NativeStorage.SplitLogicAllocator* Cast(NativeStorage.SplitLogicVectorPair* pair) => (NativeStorage.SplitLogicAllocator*)pair;
	internal static unsafe NativeStorage.NodeAllocator* Cast3(NativeStorage.StringHashTable* table) => (NativeStorage.NodeAllocator*)table;
	internal static unsafe ulong MaxSize(NativeStorage.NodeAllocator* allocator) => 128102389400760775ul;
	internal static unsafe NativeStorage.NodeAllocator* Cast(NativeStorage.NodeAllocatorPair* pair) => (NativeStorage.NodeAllocator*)pair;
	internal static unsafe void* ToVoidPointer(GeoTranslate.BSplitLogic* _It) => _It;
	internal static unsafe IxbeVo.BString* Identity2(IxbeVo.BString* _Arg) => _Arg;

	/// <summary>
	/// Stores the string pointer in the tuple's first eight bytes and returns the tuple itself so
	/// construction can chain. Only the pointer is kept, so the string must stay valid as long as
	/// the tuple is used.
	/// </summary>
	internal static unsafe NativeStorage.StringKeyTuple* StoreString(NativeStorage.StringKeyTuple* tuple, IxbeVo.BString* value)
	{
		*(IxbeVo.BString**)tuple = value;
		return tuple;
	}

	internal static unsafe NativeStorage.NativeEmptyStruct* Identity(NativeStorage.NativeEmptyStruct* value) => value;
	/// <summary>
	/// Frees one node with a 144-byte sized delete, matching the per-element size used by
	/// AllocateElements; the allocator argument is not read.
	/// </summary>
	internal static unsafe void Deallocate(NativeStorage.NodeAllocator* _Al, NativeStorage.HashNode* _Ptr) => delete(_Ptr, 144ul);
	/// <summary>
	/// Copies the node pointer, not the node, so both slots refer to the same node afterwards.
	/// </summary>
	internal static unsafe void CopyPointer(NativeStorage.HashNode** _Obj, NativeStorage.HashNode** source) => *_Obj = *source;
	internal static unsafe void DestroyElement(NativeStorage.SplitLogicAllocator* allocator, GeoTranslate.BSplitLogic* _Ptr) => DestructSplitLogic(_Ptr);
	internal static unsafe void ResetPointer(NativeStorage.HashNode** _Obj) { }
	internal static unsafe NativeStorage.StringStorage* Identity2(NativeStorage.StringStorage* _Val) => _Val;

	/// <summary>
	/// Installs the pointer read from _New_val, reinterpreted as a hash node, and returns the node
	/// previously in the slot, so the caller receives the old value to dispose of or keep. The
	/// overload further down does the same with a typed source.
	/// </summary>
	internal static unsafe NativeStorage.HashNode* Exchange(NativeStorage.HashNode** _Val, void** _New_val)
	{
		NativeStorage.HashNode* old = *_Val;
		*_Val = (NativeStorage.HashNode*)*_New_val;
		return old;
	}

	internal static unsafe GeoTranslate.BSplitLogic* Dereference(GeoTranslate.BSplitLogic** _It) => *_It;

	/// <summary>
	/// Size check without allocation: counts above the split-logic ceiling go to
	/// ThrowBadArrayLength, and otherwise the byte count is returned, e.g. 3 elements give 264
	/// bytes.
	/// </summary>
	internal static ulong ByteSizeOfSplitLogics(ulong _Count)
	{
		if (_Count > 209622091746699450ul)
		{
			ThrowBadArrayLength();
		}
		return _Count * 88ul;
	}

	/// <summary>
	/// Hash-node counterpart of ByteSizeOfSplitLogics: 2 nodes give 288 bytes, and the
	/// 128102389400760775 ceiling keeps the product inside a ulong.
	/// </summary>
	internal static ulong ByteSizeOfElements(ulong _Count)
	{
		if (_Count > 128102389400760775ul)
		{
			ThrowBadArrayLength();
		}
		return _Count * 144ul;
	}

	internal static unsafe NativeStorage.StringHashPair* Cast2(NativeStorage.StringHashTable* table) => (NativeStorage.StringHashPair*)table;
	internal static unsafe NativeStorage.StringEquality* Cast(NativeStorage.StringHashTable* table) => (NativeStorage.StringEquality*)table;
	internal static unsafe NativeStorage.NodeAllocator* Identity(NativeStorage.NodeAllocator* allocator) => allocator;
	internal static unsafe NativeStorage.StringEquality* Cast(NativeStorage.StringHashTraits* traits) => (NativeStorage.StringEquality*)traits;
	/// <summary>
	/// Reinterprets string storage as a BString at the same address, so the storage has to begin
	/// with the string for the result to be usable.
	/// </summary>
	internal static unsafe IxbeVo.BString* Cast(NativeStorage.StringStorage* _Val) => (IxbeVo.BString*)_Val;
	internal static unsafe NativeStorage.HashNode** Identity(NativeStorage.HashNode** _Arg) => _Arg;
	internal static unsafe bool* Identity(bool* _Arg) => _Arg;

	internal static unsafe NativeStorage.StringKeyTuple* StoreString2(NativeStorage.StringKeyTuple* tuple, IxbeVo.BString* _This_arg)
	{
		*(IxbeVo.BString**)tuple = _This_arg;
		return tuple;
	}

	internal static unsafe NativeStorage.piecewise_construct_t* Identity(NativeStorage.piecewise_construct_t* _Arg) => _Arg;
	internal static unsafe NativeStorage.StringKeyTuple* Identity(NativeStorage.StringKeyTuple* _Arg) => _Arg;
	internal static unsafe NativeStorage.NativeEmptyStruct* Identity2(NativeStorage.NativeEmptyStruct* _Arg) => _Arg;
	internal static unsafe void CopyPointer2(NativeStorage.HashNode** _Obj, NativeStorage.HashNode** source) => *_Obj = *source;
	internal static unsafe NativeStorage.HashNode** Identity2(NativeStorage.HashNode** _Arg) => _Arg;

	internal static unsafe NativeStorage.HashNode* Exchange(NativeStorage.HashNode** _Val, NativeStorage.HashNode** _New_val)
	{
		NativeStorage.HashNode* old = *_Val;
		*_Val = *_New_val;
		return old;
	}

	internal static unsafe NativeStorage.HashNode** Identity3(NativeStorage.HashNode** _Val) => _Val;
	internal static unsafe void* ToVoidPointer(NativeStorage.HashNode** _It) => _It;
	internal static unsafe GeoTranslate.BSplitLogic* Identity(GeoTranslate.BSplitLogic* _Arg) => _Arg;
	internal static unsafe NativeStorage.StringHashPair* Identity2(NativeStorage.StringHashPair* _Val) => _Val;

	/// <summary>
	/// The _Exact_args_t tag only selects this overload; the body is the same first-slot pointer
	/// store as the other StoreString variants.
	/// </summary>
	internal static unsafe NativeStorage.StringKeyTuple* StoreString(NativeStorage.StringKeyTuple* tuple, NativeStorage._Exact_args_t tag, IxbeVo.BString* _This_arg)
	{
		*(IxbeVo.BString**)tuple = _This_arg;
		return tuple;
	}

	internal static unsafe void* ToVoidPointer(NativeStorage.StringStorage* _It) => _It;
	internal static unsafe NativeStorage.HashNode** Identity4(NativeStorage.HashNode** _Arg) => _Arg;
	internal static unsafe GeoTranslate.BSplitLogic* Identity2(GeoTranslate.BSplitLogic* _Arg) => _Arg;
	/// <summary>
	/// Move-constructs a split logic at _Ptr from source through MoveConstructSplitLogic, where
	/// CopyElement would call CopyConstructSplitLogic; the allocator is not used.
	/// </summary>
	internal static unsafe void MoveElement(NativeStorage.SplitLogicAllocator* allocator, GeoTranslate.BSplitLogic* _Ptr, GeoTranslate.BSplitLogic* source) => MoveConstructSplitLogic(_Ptr, source);
	internal static unsafe GeoTranslate.BSplitLogic* Identity3(GeoTranslate.BSplitLogic* _Arg) => _Arg;
	internal static unsafe void CopyElement2(NativeStorage.SplitLogicAllocator* allocator, GeoTranslate.BSplitLogic* _Ptr, GeoTranslate.BSplitLogic* source) => CopyConstructSplitLogic(_Ptr, source);
	internal static unsafe NativeStorage.NativeEmptyStruct* Identity(NativeStorage.NativeEmptyStruct* value, NativeStorage._Exact_args_t tag) => value;

	internal static unsafe NativeStorage.StringArgTuple* StoreString(NativeStorage.StringArgTuple* tuple, IxbeVo.BString* _Arg)
	{
		*(IxbeVo.BString**)tuple = _Arg;
		return tuple;
	}

	/// <summary>
	/// Reads back the string pointer that StoreString or StoreString2 placed in the tuple's first
	/// slot.
	/// </summary>
	internal static unsafe IxbeVo.BString* Dereference(NativeStorage.StringKeyTuple* _Tuple) => *(IxbeVo.BString**)_Tuple;
	internal static unsafe NativeStorage.StringKeyTuple* Identity2(NativeStorage.StringKeyTuple* _Arg) => _Arg;
	/// <summary>
	/// The placement-new overloads allocate nothing: they return _Where unchanged and ignore size,
	/// so the caller must supply storage that is already big enough. The scope tag type only picks
	/// the overload.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ProgressReporterScope.__clr_placement_new_t tag) => _Where;

	/// <summary>
	/// Runs DestroyProgressReporterHolder, then frees the 24-byte holder only if bit 0 of flags is
	/// set. With flags 0 the object is torn down but its memory stays with the caller. The holder
	/// pointer is returned in both cases, so after a freeing call it must not be dereferenced.
	/// </summary>
	internal static unsafe void* DeletingDestructor(IxbeVo.ProgressReporterHolder* holder, uint flags)
	{
		DestroyProgressReporterHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	/// <summary>
	/// Recovers the managed reporter from the GCHandle value that StoreProgressReporter put in the
	/// handle's first eight bytes. After FreeProgressReporter that slot is zero, which
	/// GCHandle.FromIntPtr rejects, so reading after freeing throws.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe DrariDex.ProgressReporter GetProgressReporter(ProgressReporterHandle* handle)
	{
		GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
		return (DrariDex.ProgressReporter)gcHandle.Target;
	}

	/// <summary>
	/// Releases the GCHandle so the reporter can be collected, then zeroes the slot. Because of the
	/// zero, a second call fails inside GCHandle.FromIntPtr instead of acting on a stale handle
	/// value.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal static unsafe void FreeProgressReporter(ProgressReporterHandle* handle)
	{
		GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// GCHandle.Alloc creates a normal, non-pinning handle that keeps the reporter reachable until
	/// FreeProgressReporter runs; its integer value is written into the handle's first eight bytes.
	/// Each call makes a new handle, so storing twice without freeing leaves the earlier one alive.
	/// </summary>
	internal static unsafe ProgressReporterHandle* StoreProgressReporter(ProgressReporterHandle* handle, DrariDex.ProgressReporter reporter)
	{
		IntPtr pointer = GCHandle.ToIntPtr(GCHandle.Alloc(reporter));
		*(void**)handle = pointer.ToPointer();
		return handle;
	}

	/// <summary>
	/// Holder accessors read the object pointer held in the holder's first eight bytes without a
	/// null check; numbered variants such as GetProjectionMetric2 and GetProjectionMetric3 perform
	/// exactly the same read.
	/// </summary>
	internal static unsafe IxbeVo.BProgressReporter* GetProgressReporter(IxbeVo.ProgressReporterHolder* holder) => *(IxbeVo.BProgressReporter**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ProjectionMetricScope.__clr_placement_new_t tag) => _Where;

	/// <summary>
	/// Same destroy-then-optionally-free pattern as the progress reporter holder. The holder
	/// overloads in this file free 24 bytes, while the BProjectionRecovery overload frees 312.
	/// </summary>
	internal static unsafe void* DeletingDestructor(IxbeVo.ProjectionMetricHolder* holder, uint flags)
	{
		DestroyProjectionMetricHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BProjectionMetric* GetProjectionMetric(IxbeVo.ProjectionMetricHolder* holder) => *(IxbeVo.BProjectionMetric**)holder;
	internal static unsafe IxbeVo.BProjectionMetric* GetProjectionMetric2(IxbeVo.ProjectionMetricHolder* holder) => *(IxbeVo.BProjectionMetric**)holder;
	internal static unsafe IxbeVo.BProjectionMetric* GetProjectionMetric3(IxbeVo.ProjectionMetricHolder* holder) => *(IxbeVo.BProjectionMetric**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ProjectionRecoveryScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.ProjectionRecoveryHolder* holder, uint flags)
	{
		DestroyProjectionRecoveryHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	/// <summary>
	/// An iterator here is a single raw pointer, so the comparisons and SetNull work on the 64-bit
	/// value in its first slot, and no container or bounds check takes place.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsNotEqual(NativeStorage.ProjectionMetricIterator* iterator, NativeStorage.ProjectionMetricIterator* _Right) => *(long*)iterator != *(long*)_Right;
	internal static unsafe IxbeVo.BProjectionMetric* GetProjectionMetric(NativeStorage.ProjectionMetricIterator* iterator) => *(IxbeVo.BProjectionMetric**)iterator;

	internal static unsafe NativeStorage.ProjectionMetricIterator* SetNull(NativeStorage.ProjectionMetricIterator* iterator)
	{
		*(long*)iterator = 0L;
		return iterator;
	}

	/// <summary>
	/// Seeds target with the range's first 64-bit word and returns target; nothing about the
	/// range's length is read, so an empty range is not detected here.
	/// </summary>
	internal static unsafe NativeStorage.ProjectionMetricConstIterator* CopyPointer(NativeStorage.ProjectionMetricRange* range, NativeStorage.ProjectionMetricConstIterator* target)
	{
		*(long*)target = *(long*)range;
		return target;
	}

	internal static unsafe void Destroy(NativeStorage.ProjectionMetricRange* range) => TidyProjectionMetricRange(range);
	internal static unsafe IxbeVo.BProjectionRecovery* GetProjectionRecovery(IxbeVo.ProjectionRecoveryHolder* holder) => *(IxbeVo.BProjectionRecovery**)holder;
	internal static unsafe IxbeVo.BProjectionRecovery* GetProjectionRecovery2(IxbeVo.ProjectionRecoveryHolder* holder) => *(IxbeVo.BProjectionRecovery**)holder;
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsNotEqual(NativeStorage.PointMappingIterator* iterator, NativeStorage.PointMappingIterator* _Right) => *(long*)iterator != *(long*)_Right;
	internal static unsafe IxbeVo.BPointMapping* GetPointMapping(NativeStorage.PointMappingIterator* iterator) => *(IxbeVo.BPointMapping**)iterator;

	internal static unsafe NativeStorage.PointMappingIterator* SetNull(NativeStorage.PointMappingIterator* iterator)
	{
		*(long*)iterator = 0L;
		return iterator;
	}

	internal static unsafe NativeStorage.PointMappingIterator* CopyPointer(NativeStorage.PointMappingRange* range, NativeStorage.PointMappingIterator* target)
	{
		*(long*)target = *(long*)range;
		return target;
	}

	/// <summary>
	/// Reports whether the holder's stored pointer is zero; the Get accessors do no such test, so
	/// callers can check with this first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsNull(IxbeVo.NativePointerHolder* holder) => *(long*)holder == 0L;

	/// <summary>
	/// The Initialize overloads store only the element pointer; the container argument is dropped,
	/// so the iterator keeps no link back to its vector.
	/// </summary>
	internal static unsafe NativeStorage.ProjectionMetricConstIterator* Initialize(NativeStorage.ProjectionMetricConstIterator* iterator, IxbeVo.BProjectionMetric* metric, NativeStorage._Container_base0* container)
	{
		*(IxbeVo.BProjectionMetric**)iterator = metric;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsEqual(NativeStorage.ProjectionMetricIterator* iterator, NativeStorage.ProjectionMetricIterator* _Right) => *(long*)iterator == *(long*)_Right;

	/// <summary>
	/// Steps to the next projection metric by adding 192 bytes to the stored address, e.g. from
	/// 4096 to 4288.
	/// </summary>
	internal static unsafe NativeStorage.ProjectionMetricIterator* AdvancePointer(NativeStorage.ProjectionMetricIterator* iterator)
	{
		*(long*)iterator += 192L;
		return iterator;
	}

	internal static unsafe NativeStorage.ProjectionMetricIterator* Initialize(NativeStorage.ProjectionMetricIterator* iterator, IxbeVo.BProjectionMetric* _Parg, NativeStorage._Container_base0* _Pvector)
	{
		*(IxbeVo.BProjectionMetric**)iterator = _Parg;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsEqual(NativeStorage.PointMappingIterator* iterator, NativeStorage.PointMappingIterator* _Right) => *(long*)iterator == *(long*)_Right;

	/// <summary>
	/// Point-mapping iterators step by 72 bytes, so three advances starting from address 1000 reach
	/// 1216.
	/// </summary>
	internal static unsafe NativeStorage.PointMappingIterator* AdvancePointer(NativeStorage.PointMappingIterator* iterator)
	{
		*(long*)iterator += 72L;
		return iterator;
	}

	internal static unsafe NativeStorage.PointMappingIterator* Initialize(NativeStorage.PointMappingIterator* iterator, IxbeVo.BPointMapping* _Parg, NativeStorage._Container_base0* _Pvector)
	{
		*(IxbeVo.BPointMapping**)iterator = _Parg;
		return iterator;
	}

	/// <summary>
	/// Destroys the recovery object and frees its 312 bytes only when bit 0 of flags is set; it
	/// returns the same pointer either way.
	/// </summary>
	internal static unsafe void* DeletingDestructor(IxbeVo.BProjectionRecovery* recovery, uint flags)
	{
		DestructProjectionRecovery(recovery);
		if ((flags & 1u) != 0u)
		{
			delete(recovery, 312ul);
		}
		return recovery;
	}

	internal static unsafe void Assign(NativeStorage.ProjectionMetricIterator* iterator, NativeStorage.ProjectionMetricIterator* _Right) { }
	internal static unsafe NativeStorage.ProjectionMetricAllocator* Cast(NativeStorage.ProjectionMetricRange* range) => (NativeStorage.ProjectionMetricAllocator*)range;
	internal static unsafe void Assign(NativeStorage.PointMappingIterator* iterator, NativeStorage.PointMappingIterator* _Right) { }
	internal static unsafe NativeStorage.ProjectionMetricAllocator* Cast(NativeStorage.ProjectionMetricVectorPair* pair) => (NativeStorage.ProjectionMetricAllocator*)pair;
	internal static unsafe NativeStorage.ProjectionMetricVectorValue* Identity(NativeStorage.ProjectionMetricVectorValue* _Val) => _Val;
	internal static unsafe NativeStorage.PointMappingVectorValue* Identity(NativeStorage.PointMappingVectorValue* _Val) => _Val;
	internal static unsafe NativeStorage.ProjectionMetricAllocator* Identity(NativeStorage.ProjectionMetricAllocator* allocator) => allocator;
	internal static unsafe IxbeVo.BProjectionMetric* Identity(IxbeVo.BProjectionMetric* _Ptr) => _Ptr;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ProjectionIteratorScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe void delete(void* pointer, void* place, ProjectionIteratorScope.__clr_placement_new_t tag) { }
	internal static unsafe IxbeVo.BRasterLayer* GetRasterLayer(IxbeVo.RasterLayerHolder* holder) => *(IxbeVo.BRasterLayer**)holder;
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsNull(IxbeVo.ImageHolder* holder) => *(long*)holder == 0L;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, RasterPointScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.RasterPointHolder* holder, uint flags)
	{
		DestroyRasterPointHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BRasterPoint* GetRasterPoint2(IxbeVo.RasterPointHolder* holder) => *(IxbeVo.BRasterPoint**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, RasterTileDefinitionScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.RasterTileDefinitionHolder* holder, uint flags)
	{
		DestroyRasterTileDefinitionHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BRasterTileDefinition* GetRasterTileDefinition(IxbeVo.RasterTileDefinitionHolder* holder) => *(IxbeVo.BRasterTileDefinition**)holder;
	internal static unsafe IxbeVo.BRasterTileDefinition* GetRasterTileDefinition2(IxbeVo.RasterTileDefinitionHolder* holder) => *(IxbeVo.BRasterTileDefinition**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, RasterTransformerScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe GeoTransform.BRasterTransformer* GetRasterTransformer(IxbeVo.RasterTransformerHolder* holder) => *(GeoTransform.BRasterTransformer**)holder;
	internal static unsafe GeoTransform.BRasterTransformer* GetRasterTransformer2(IxbeVo.RasterTransformerHolder* holder) => *(GeoTransform.BRasterTransformer**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, RectScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.RectHolder* holder, uint flags)
	{
		DestroyRectHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BRect* GetRect(IxbeVo.RectHolder* holder) => *(IxbeVo.BRect**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, RectangleScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe IxbeVo.BRectangle* GetRectangle(IxbeVo.RectangleHolder* holder) => *(IxbeVo.BRectangle**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, RenditionScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.RenditionHolder* holder, uint flags)
	{
		DestroyRenditionHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BRendition* GetRendition(IxbeVo.RenditionHolder* holder) => *(IxbeVo.BRendition**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, RotationScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.RotationHolder* holder, uint flags)
	{
		DestroyRotationHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BRotation* GetRotation(IxbeVo.RotationHolder* holder) => *(IxbeVo.BRotation**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, RoundRectangleScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe IxbeVo.BRoundRectangle* GetRoundRectangle(IxbeVo.RoundRectangleHolder* holder) => *(IxbeVo.BRoundRectangle**)holder;
	internal static unsafe IxbeVo.BRoundRectangle* GetRoundRectangle2(IxbeVo.RoundRectangleHolder* holder) => *(IxbeVo.BRoundRectangle**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, SplitScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, SplitLogicScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.SplitLogicHolder* holder, uint flags)
	{
		DestroySplitLogicHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe GeoTranslate.BSplitLogic* GetSplitLogic(IxbeVo.SplitLogicHolder* holder) => *(GeoTranslate.BSplitLogic**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, SymbolScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, SymbolFeatureScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe IxbeVo.BSymbolFeature* GetSymbolFeature(IxbeVo.SymbolFeatureHolder* holder) => *(IxbeVo.BSymbolFeature**)holder;
	internal static unsafe IxbeVo.BSymbolFeature* GetSymbolFeature2(IxbeVo.SymbolFeatureHolder* holder) => *(IxbeVo.BSymbolFeature**)holder;
	internal static unsafe IxbeVo.BSymbolFeature* GetSymbolFeature3(IxbeVo.SymbolFeatureHolder* holder) => *(IxbeVo.BSymbolFeature**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, TextFeatureScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe IxbeVo.BTextFeature* GetTextFeature(IxbeVo.TextFeatureHolder* holder) => *(IxbeVo.BTextFeature**)holder;
	internal static unsafe IxbeVo.BTextFeature* GetTextFeature2(IxbeVo.TextFeatureHolder* holder) => *(IxbeVo.BTextFeature**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, TextLineScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.TextLineHolder* holder, uint flags)
	{
		DestroyTextLineHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BTextLine* GetTextLine(IxbeVo.TextLineHolder* holder) => *(IxbeVo.BTextLine**)holder;
	internal static unsafe IxbeVo.BTextLine* GetTextLine2(IxbeVo.TextLineHolder* holder) => *(IxbeVo.BTextLine**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, TextLinesScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.TextLinesHolder* holder, uint flags)
	{
		DestroyTextLinesHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BTextLines* GetTextLines(IxbeVo.TextLinesHolder* holder) => *(IxbeVo.BTextLines**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, TilerScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe GeoTransform.BTiler* GetTiler(IxbeVo.TilerHolder* holder) => *(GeoTransform.BTiler**)holder;
	internal static unsafe GeoTransform.BTiler* GetTiler2(IxbeVo.TilerHolder* holder) => *(GeoTransform.BTiler**)holder;
	/// <summary>
	/// The reference is added through AppendReference instead of replacing existing entries; Clear
	/// below empties the block through ClearReferences.
	/// </summary>
	internal static unsafe void AssignReference(NativeStorage.ParameterBlock* block, IxbeVo.EReferenceType* _Val) => AppendReference(block, _Val);
	internal static unsafe void Clear(NativeStorage.ParameterBlock* block) => ClearReferences(block);
	/// <summary>
	/// Tile definitions are likewise appended through AppendTileDefinition, and ClearTileDefinition
	/// empties the vector through ClearTileDefinitions.
	/// </summary>
	internal static unsafe void AssignTileDefinition(NativeStorage.TileDefinitionVector* vector, IxbeVo.BRasterTileDefinition* _Val) => AppendTileDefinition(vector, _Val);
	internal static unsafe void ClearTileDefinition(NativeStorage.TileDefinitionVector* vector) => ClearTileDefinitions(vector);
	internal static unsafe NativeStorage.ReferenceAllocator* Cast(NativeStorage.ParameterBlock* block) => (NativeStorage.ReferenceAllocator*)block;
	internal static unsafe void Assign(NativeStorage.ParameterBlock* block, IxbeVo.EReferenceType* first, IxbeVo.EReferenceType* last) { }
	internal static unsafe NativeStorage.TileDefinitionAllocator* Cast(NativeStorage.TileDefinitionVector* vector) => (NativeStorage.TileDefinitionAllocator*)vector;
	internal static unsafe void Assign(NativeStorage.TileDefinitionVector* vector, IxbeVo.BRasterTileDefinition* first, IxbeVo.BRasterTileDefinition* last) { }
	internal static unsafe NativeStorage.ReferenceAllocator* Cast(NativeStorage.ReferenceVectorPair* pair) => (NativeStorage.ReferenceAllocator*)pair;
	internal static unsafe NativeStorage.ReferenceAllocator* Cast2(NativeStorage.ParameterBlock* block) => (NativeStorage.ReferenceAllocator*)block;
	internal static unsafe void Assign2(NativeStorage.ParameterBlock* block, IxbeVo.EReferenceType* _First, IxbeVo.EReferenceType* _Last) { }
	internal static unsafe NativeStorage.TileDefinitionAllocator* Cast(NativeStorage.TileDefinitionVectorPair* pair) => (NativeStorage.TileDefinitionAllocator*)pair;
	internal static unsafe NativeStorage.TileDefinitionAllocator* Cast2(NativeStorage.TileDefinitionVector* vector) => (NativeStorage.TileDefinitionAllocator*)vector;
	internal static unsafe NativeStorage.ReferenceAllocator* Cast2(NativeStorage.ReferenceVectorPair* pair) => (NativeStorage.ReferenceAllocator*)pair;
	internal static unsafe NativeStorage.TileDefinitionAllocator* Cast2(NativeStorage.TileDefinitionVectorPair* pair) => (NativeStorage.TileDefinitionAllocator*)pair;
	internal static unsafe IxbeVo.EReferenceType* Identity(IxbeVo.EReferenceType* _Arg) => _Arg;
	internal static unsafe IxbeVo.EReferenceType* Identity2(IxbeVo.EReferenceType* _Arg) => _Arg;
	internal static unsafe IxbeVo.EReferenceType* Identity3(IxbeVo.EReferenceType* _Ptr) => _Ptr;
	/// <summary>
	/// Copies one reference by plain assignment, since references occupy 4 bytes each in
	/// AllocateReferences and need no constructor.
	/// </summary>
	internal static unsafe void CopyReference(NativeStorage.ReferenceAllocator* allocator, IxbeVo.EReferenceType* _Ptr, IxbeVo.EReferenceType* source) => *_Ptr = *source;
	internal static unsafe IxbeVo.BRasterTileDefinition* Identity(IxbeVo.BRasterTileDefinition* _Arg) => _Arg;
	internal static unsafe IxbeVo.BRasterTileDefinition* Identity2(IxbeVo.BRasterTileDefinition* _Ptr) => _Ptr;
	internal static unsafe void Release(IxbeVo.EReferenceType* _First, IxbeVo.EReferenceType* _Last, NativeStorage.ReferenceAllocator* _Al) { }
	/// <summary>
	/// Both CopyRange and CopyRangeReturningEnd for references call UninitializedCopyReferences,
	/// with the block reinterpreted as its reference allocator at the same address.
	/// </summary>
	internal static unsafe void CopyRange(NativeStorage.ParameterBlock* block, IxbeVo.EReferenceType* _First, IxbeVo.EReferenceType* _Last, IxbeVo.EReferenceType* _Dest) => UninitializedCopyReferences(_First, _Last, _Dest, (NativeStorage.ReferenceAllocator*)block);
	internal static unsafe IxbeVo.EReferenceType* CopyRangeReturningEnd(NativeStorage.ParameterBlock* block, IxbeVo.EReferenceType* _First, IxbeVo.EReferenceType* _Last, IxbeVo.EReferenceType* _Dest) => UninitializedCopyReferences(_First, _Last, _Dest, (NativeStorage.ReferenceAllocator*)block);
	/// <summary>
	/// Count ceiling for reference storage, equal to the bound that AllocateReferences checks.
	/// </summary>
	internal static unsafe ulong MaxSize(NativeStorage.ParameterBlock* block) => 4611686018427387903ul;

	internal static unsafe IxbeVo.EReferenceType* AllocateReferences(NativeStorage.ReferenceAllocator* allocator, ulong _Count)
	{
		if (_Count > 4611686018427387903ul)
		{
			ThrowBadArrayLength();
		}
		ulong size = _Count * 4ul;
		void* memory = size >= 4096ul ? AllocateAligned(size) : size != 0ul ? @new(size) : null;
		return (IxbeVo.EReferenceType*)memory;
	}

	internal static unsafe NativeStorage.ReferenceAllocator* Identity(NativeStorage.ReferenceAllocator* allocator) => allocator;
	internal static unsafe void CopyRange(NativeStorage.TileDefinitionVector* vector, IxbeVo.BRasterTileDefinition* _First, IxbeVo.BRasterTileDefinition* _Last, IxbeVo.BRasterTileDefinition* _Dest) => UninitializedCopyTileDefinitions(_First, _Last, _Dest, (NativeStorage.TileDefinitionAllocator*)vector);
	internal static unsafe IxbeVo.BRasterTileDefinition* CopyRangeReturningEnd(NativeStorage.TileDefinitionVector* vector, IxbeVo.BRasterTileDefinition* _First, IxbeVo.BRasterTileDefinition* _Last, IxbeVo.BRasterTileDefinition* _Dest) => UninitializedCopyTileDefinitionsToEnd(_First, _Last, _Dest, (NativeStorage.TileDefinitionAllocator*)vector);
	internal static unsafe ulong MaxSize(NativeStorage.TileDefinitionVector* vector) => 209622091746699450ul;

	internal static unsafe IxbeVo.BRasterTileDefinition* AllocateTileDefinitions(NativeStorage.TileDefinitionAllocator* allocator, ulong _Count)
	{
		if (_Count > 209622091746699450ul)
		{
			ThrowBadArrayLength();
		}
		ulong size = _Count * 88ul;
		void* memory = size >= 4096ul ? AllocateAligned(size) : size != 0ul ? @new(size) : null;
		return (IxbeVo.BRasterTileDefinition*)memory;
	}

	internal static unsafe NativeStorage.TileDefinitionAllocator* Identity(NativeStorage.TileDefinitionAllocator* allocator) => allocator;
	/// <summary>
	/// The tag argument only distinguishes this overload; the copy matches the untagged CopyRange
	/// for references.
	/// </summary>
	internal static unsafe void CopyRange(NativeStorage.ParameterBlock* block, IxbeVo.EReferenceType* _First, IxbeVo.EReferenceType* _Last, IxbeVo.EReferenceType* _Dest, NativeStorage.ReferenceAllocTag tag) => UninitializedCopyReferences(_First, _Last, _Dest, (NativeStorage.ReferenceAllocator*)block);
	internal static unsafe ulong MaxSize(NativeStorage.ReferenceAllocator* allocator) => 4611686018427387903ul;
	internal static unsafe void CopyRange(NativeStorage.TileDefinitionVector* vector, IxbeVo.BRasterTileDefinition* _First, IxbeVo.BRasterTileDefinition* _Last, IxbeVo.BRasterTileDefinition* _Dest, NativeStorage.AllocTag tag) => UninitializedCopyTileDefinitions(_First, _Last, _Dest, (NativeStorage.TileDefinitionAllocator*)vector);
	internal static unsafe ulong MaxSize(NativeStorage.TileDefinitionAllocator* allocator) => 209622091746699450ul;
	internal static unsafe void* ToVoidPointer(IxbeVo.EReferenceType* _It) => _It;
	internal static unsafe void* ToVoidPointer(IxbeVo.BRasterTileDefinition* _It) => _It;
	/// <summary>
	/// The Dereference overloads return the pointer stored at the given address, and Dereference2
	/// does the same read.
	/// </summary>
	internal static unsafe IxbeVo.EReferenceType* Dereference(IxbeVo.EReferenceType** _It) => *_It;
	internal static unsafe IxbeVo.BRasterTileDefinition* Dereference(IxbeVo.BRasterTileDefinition** _It) => *_It;
	internal static unsafe void ReleaseStorage(NativeStorage.ReferenceStorageGuard* guard) { }
	internal static unsafe IxbeVo.EReferenceType* Dereference2(IxbeVo.EReferenceType** _Val) => *_Val;
	internal static unsafe IxbeVo.BRasterTileDefinition* Identity3(IxbeVo.BRasterTileDefinition* _Arg) => _Arg;
	internal static unsafe IxbeVo.BRasterTileDefinition* Identity4(IxbeVo.BRasterTileDefinition* _Arg) => _Arg;
	internal static unsafe IxbeVo.BRasterTileDefinition* Identity5(IxbeVo.BRasterTileDefinition* _Arg) => _Arg;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, TransformScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe IxbeVo.BTransform* GetTransform(IxbeVo.TransformHolder* holder) => *(IxbeVo.BTransform**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, UnitConversionScope.__clr_placement_new_t tag) => _Where;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, UnitScope.__clr_placement_new_t tag) => _Where;

	internal static unsafe void* DeletingDestructor(IxbeVo.UnitHolder* holder, uint flags)
	{
		DestroyUnitHolder(holder);
		if ((flags & 1u) != 0u)
		{
			delete(holder, 24ul);
		}
		return holder;
	}

	internal static unsafe IxbeVo.BUnit* GetUnit(IxbeVo.UnitHolder* holder) => *(IxbeVo.BUnit**)holder;
	internal static unsafe void* PlacementNew(ulong size, void* _Where, UnitValueScope.__clr_placement_new_t tag) => _Where;
	/// <summary>
	/// Null test on a unit holder's stored pointer, i.e. the same value that GetUnit and GetUnit2
	/// return unchecked.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsNull(IxbeVo.UnitHolder* holder) => *(long*)holder == 0L;
	internal static unsafe IxbeVo.BUnit* GetUnit2(IxbeVo.UnitHolder* holder) => *(IxbeVo.BUnit**)holder;
}
