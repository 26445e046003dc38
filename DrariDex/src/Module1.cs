internal unsafe partial class Module1{
/// <summary>
/// Declares a native entry point whose body lies outside managed code, as the MethodImpl Unmanaged
/// flag marks. SuppressUnmanagedCodeSecurity skips the runtime's code-access security stack walk on
/// each call. DestroyExceptionPtr forwards here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern void __ExceptionPtrDestroy(void* p0);
/// <summary>
/// Native release that takes a pointer and a byte count. Every Delete*Holder method in this class
/// passes 24 as the count, after running the holder's own teardown routine. PreserveSig keeps the
/// native signature exactly as declared.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern void delete(void* p0, ulong p1);
/// <summary>
/// Native copy routine used by CopyExceptionPtr. The first argument is the destination and the
/// second is the source.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern void __ExceptionPtrCopy(void* p0, void* p1);
/// <summary>
/// Placement construction gets no memory: it returns the caller's address unchanged, so the object
/// is built in storage the caller already owns. The size argument is ignored, and the third
/// parameter only picks this overload by its tag type. Every other PlacementNew overload in this
/// class follows the same pattern.
/// </summary>
internal static void* PlacementNew(ulong __unnamed000, void* _Where, ag.__clr_placement_new_t __unnamed002){return _Where;}
internal static void* @new(ulong _Size, void* _Where){return _Where;}
/// <summary>
/// Releases what the exception_ptr holds through the native routine. The storage of the
/// exception_ptr itself is not freed here.
/// </summary>
internal static void DestroyExceptionPtr(NativeStorage.exception_ptr* a){
__ExceptionPtrDestroy(a);
}
/// <summary>
/// Copies _Rhs into a through the native routine and returns a, so the call can be chained like an
/// assignment operator.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
internal static NativeStorage.exception_ptr* CopyExceptionPtr(NativeStorage.exception_ptr* a, NativeStorage.exception_ptr* _Rhs){
__ExceptionPtrCopy(a, _Rhs);
return a;
}
/// <summary>
/// Returns long.MaxValue, which is 2^63 - 1.
/// </summary>
internal static long MaxLongValue(){
return 9223372036854775807L;
}
internal static void* AllocateBytes(ulong _Bytes){
{return @new(_Bytes);}
}
/// <summary>
/// The reset, swap and proxy-allocation hooks for the base container are empty, so calling them
/// costs nothing and leaves memory untouched.
/// </summary>
internal static void ResetContainer(NativeStorage._Container_base0* a){}
internal static void SwapContainer(NativeStorage._Container_base0* a, NativeStorage._Container_base0* A_0){}
internal static void AllocateContainerProxy(NativeStorage._Container_base0* a, NativeStorage._Fake_allocator* A_0){}
/// <summary>
/// Copies the first 8 bytes of _Right into a, which is all the iterator state this copy carries,
/// and returns a for chaining.
/// </summary>
internal static NativeStorage._Iterator_base12* AssignIterator(NativeStorage._Iterator_base12* a, NativeStorage._Iterator_base12* _Right){
*(long*)a = *(long*)_Right;
return a;
}
/// <summary>
/// Does nothing with the allocator or the container. It only returns a, so the call can sit in an
/// initialisation expression.
/// </summary>
internal static NativeStorage._Fake_proxy_ptr_impl* InitProxyPtr(NativeStorage._Fake_proxy_ptr_impl* a, NativeStorage._Fake_allocator* A_0, NativeStorage._Container_base0* A_1){
return a;
}
internal static void ResetProxyPtr(NativeStorage._Fake_proxy_ptr_impl* a){}
/// <summary>
/// Assignment for an empty struct has nothing to copy, so it only returns a.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
internal static NativeStorage.NativeEmptyStruct* AssignII(NativeStorage.NativeEmptyStruct* a, NativeStorage.NativeEmptyStruct* A_0){
return a;
}
/// <summary>
/// The destroy hooks for these pair and value types are empty, so destroying one leaves its memory
/// as it is.
/// </summary>
internal static void DestroyCharPair(NativeStorage.jm* a){}
internal static void DestroyBytePair(NativeStorage.jn* a){}
internal static void DestroyCharValue(NativeStorage.jq* a){}
internal static void DestroyByteValue(NativeStorage.jr* a){}
/// <summary>
/// Reinterprets the owner's address as the allocator's address, so the allocator is taken to sit at
/// offset zero of its owner. No memory is read. The other allocator getters in this class work the
/// same way.
/// </summary>
internal static NativeStorage.ju* GetCharAllocator(NativeStorage.ij* a){return (NativeStorage.ju*)a;}
internal static NativeStorage.ju* AccessCharAllocator(NativeStorage.ij* a){return (NativeStorage.ju*)a;}
internal static void DestroyCharBox(NativeStorage.jq._Bxty* a){}
/// <summary>
/// This allocator copy only returns the destination. Nothing is read from _Al.
/// </summary>
internal static NativeStorage.ju* CopyCharAllocator(NativeStorage.ju* a, NativeStorage.ju* _Al){
return a;
}
internal static NativeStorage.jw* GetByteAllocator(NativeStorage.hy* a){return (NativeStorage.jw*)a;}
internal static NativeStorage.jw* AccessByteAllocator(NativeStorage.hy* a){return (NativeStorage.jw*)a;}
internal static void DestroyByteBox(NativeStorage.jr._Bxty* a){}
internal static NativeStorage.jw* CopyByteAllocator(NativeStorage.jw* a, NativeStorage.jw* _Al){
return a;
}
/// <summary>
/// Returns the pointer whose target holds the larger value, and _Left on a tie because the test is
/// &gt;=. Example: 5 and 5 give _Left; 3 and 7 give _Right. Both pointers are dereferenced, so
/// neither may be null.
/// </summary>
internal static ulong* MaxOfPointers(ulong* _Left, ulong* _Right){
ulong* a;
if (*_Left >= *_Right){
a=_Left;
} else {
a=_Right;
}
return a;
}
internal static NativeStorage.ju* GetPairCharAllocator(NativeStorage.jm* a){return (NativeStorage.ju*)a;}
internal static NativeStorage.ju* AccessPairCharAllocator(NativeStorage.jm* a){return (NativeStorage.ju*)a;}
/// <summary>
/// Returns 2^63 - 2, which is one below the 2^63 - 1 that MaxCharCount reports for the char
/// allocator.
/// </summary>
internal static ulong MaxCharStringSize(NativeStorage.ij* a){
return 9223372036854775806UL;
}
internal static char* AllocateCharBuffer(NativeStorage.ju* a, ulong _Count){
if (_Count > 9223372036854775807UL){hwq();}
ulong b;
b=_Count*2;
void* c;
if (b >= 4096){
c=iap(b);
} else if (b!=0){
c=@new(b);
} else {
c=null;
}
return (char*)c;
}
internal static NativeStorage.jw* GetPairByteAllocator(NativeStorage.jn* a){return (NativeStorage.jw*)a;}
internal static NativeStorage.jw* AccessPairByteAllocator(NativeStorage.jn* a){return (NativeStorage.jw*)a;}
internal static void ExchangeByteProxy(NativeStorage.hy* a, NativeStorage.hy* _Right){}
/// <summary>
/// A byte string needs no scaling, so its largest size equals the largest count.
/// </summary>
internal static ulong MaxByteStringSize(NativeStorage.hy* a){
return 9223372036854775807UL;
}
internal static sbyte* AllocateByteBuffer(NativeStorage.jw* a, ulong _Count){
void* b;
if (_Count >= 4096){
b=iap(_Count);
} else if (_Count!=0){
b=@new(_Count);
} else {
b=null;
}
return (sbyte*)b;
}
internal static void CopyByte(sbyte* _Left, sbyte* _Right){*_Left=*_Right;}
internal static ulong MaxCharCount(NativeStorage.ju* A_0){
return 9223372036854775807UL;
}
/// <summary>
/// Returns ulong.MaxValue. A byte count is never multiplied, so the full range is allowed, while
/// MaxCharCount stops at 2^63 - 1 so that count * 2 cannot wrap.
/// </summary>
internal static ulong MaxByteCount(NativeStorage.jw* A_0){
return 18446744073709551615UL;
}
/// <summary>
/// Returns the pointer whose target holds the smaller value, and _Left on a tie, since _Left is
/// chosen whenever *_Right &gt;= *_Left. Example: 9 and 4 give _Right; 4 and 4 give _Left.
/// </summary>
internal static ulong* MaxULongPointer(ulong* _Left, ulong* _Right){
ulong* a;
if (*_Right >= *_Left){
a=_Left;
} else {
a=_Right;
}
return a;
}
/// <summary>
/// The Forward, Pass, Unfancy, AddressOf and Voidify helpers in this class return their argument
/// unchanged. Voidify only changes the pointer type. None of them reads or writes memory.
/// </summary>
internal static NativeStorage.jw* ForwardByteAllocator(NativeStorage.jw* _Arg){return _Arg;}
internal static char* UnfancyChars(char* _Ptr){return _Ptr;}
/// <summary>
/// Copies the stored char pointer into the slot at _Obj, not the chars it points to.
/// </summary>
internal static void ConstructCharPointer(char** _Obj, char** a){*_Obj=*a;}
internal static void DestroyBytePointer(sbyte** _Obj){}
internal static void ConstructBytePointer(sbyte** _Obj, sbyte** a){*_Obj=*a;}
internal static sbyte* UnfancyBytes(sbyte* _Ptr){return _Ptr;}
internal static void AssignBytePointer(sbyte** _Obj, sbyte** a){*_Obj=*a;}
/// <summary>
/// Returns the byte size of a char count, with the same limit as AllocateCharBuffer. Counts above
/// 2^63 - 1 call hwq; otherwise the result is count * 2, so 10 gives 20.
/// </summary>
internal static ulong ScaleCharCount(ulong _Count){
if (_Count > 9223372036854775807UL){hwq();}
return _Count*2;
}
internal static void* AllocateRawBytes(ulong _Bytes){
if (_Bytes >= 4096){return iap(_Bytes);}
if (_Bytes!=0){return @new(_Bytes);}
return null;
}
internal static NativeStorage.jr* AddressOfByteValue(NativeStorage.jr* _Val){return _Val;}
internal static NativeStorage.jr* AccessByteValue(NativeStorage.jr* _Val){return _Val;}
internal static ulong IdentityCount(ulong _Count){
return _Count;
}
/// <summary>
/// Zeroes the first 8 bytes of the box and returns it. ClearByteBox does the same for the byte
/// form.
/// </summary>
internal static NativeStorage.jq._Bxty* ClearCharBox(NativeStorage.jq._Bxty* a){
*(long*)a=0;
return a;
}
internal static NativeStorage.jr._Bxty* ClearByteBox(NativeStorage.jr._Bxty* a){
*(long*)a=0;
return a;
}
internal static NativeStorage.ju* ForwardCharAllocator(NativeStorage.ju* _Arg){return _Arg;}
internal static NativeStorage.jw* PassByteAllocator(NativeStorage.jw* _Arg){return _Arg;}
internal static char** AddressOfCharPointer(char** _Val){return _Val;}
internal static void* VoidifyCharPointer(char** _It){return (void*)_It;}
internal static char** ForwardCharPointer(char** _Arg){return _Arg;}
internal static sbyte** AddressOfBytePointer(sbyte** _Val){return _Val;}
internal static void* VoidifyBytePointer(sbyte** _It){return (void*)_It;}
internal static sbyte** ForwardBytePointer(sbyte** _Arg){return _Arg;}
internal static sbyte** PassBytePointer(sbyte** _Arg){return _Arg;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, eh.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Starts a shared count by zeroing its first 8 bytes and leaves every other field untouched.
/// </summary>
internal static IxbeVo.BSharedCount* InitSharedCount(IxbeVo.BSharedCount* a){
*(long*)a=0;
return a;
}
/// <summary>
/// Leaves the vector components as they are and only returns the address.
/// </summary>
internal static vec3* InitVec3(vec3* a){return a;}
internal static vec4* InitVec4(vec4* a){return a;}
/// <summary>
/// Reads the first pointer-sized word of the holder and returns it as the wrapped native object.
/// Because a is dereferenced, it must point to readable memory. The other Get/Access pairs in this
/// class read the same word.
/// </summary>
internal static IxbeVo.BAggregateArea* GetAggregateArea(IxbeVo.ns* a){return *(IxbeVo.BAggregateArea**)a;}
internal static IxbeVo.BAggregateArea* AccessAggregateArea(IxbeVo.ns* a){return *(IxbeVo.BAggregateArea**)a;}
internal static IxbeVo.BPoint* GetPoint(IxbeVo.nq* a){return *(IxbeVo.BPoint**)a;}
/// <summary>
/// Forwards to icb without a null check. ReleaseHandleBlock, by contrast, reads a stored pointer
/// and skips null.
/// </summary>
internal static void DestroyHandleBlock(NativeStorage.HandleBlock* a){
icb(a);
}
internal static void DestroyOptionBlock(NativeStorage.OptionBlock* a){
icg(a);
}
internal static void DestroyOrderBlock(NativeStorage.OrderBlock* a){
icr(a);
}
internal static IxbeVo.BPoints* GetPoints(IxbeVo.ov* a){return *(IxbeVo.BPoints**)a;}
/// <summary>
/// Reads the OrderBlock pointer stored in the holder's first word and passes it to icr only when it
/// is non-null, so an empty holder makes no call. The holder's word is not cleared afterwards.
/// </summary>
internal static void ReleaseOrderBlock(NativeStorage.oy* a){
NativeStorage.OrderBlock* b;
b=*(NativeStorage.OrderBlock**)a;
if (b!=null){
icr(b);
}
}
internal static IxbeVo.BPointGeo* GetPointGeo(IxbeVo.pc* a){return *(IxbeVo.BPointGeo**)a;}
internal static void ReleaseHandleBlock(NativeStorage.pe* a){
NativeStorage.HandleBlock* b;
b=*(NativeStorage.HandleBlock**)a;
if (b!=null){
icb(b);
}
}
/// <summary>
/// The text-line allocator shares its owner's address, as GetCharAllocator does.
/// </summary>
internal static NativeStorage.pf* GetTextLineAllocator(NativeStorage.HandleBlock* a){return (NativeStorage.pf*)a;}
internal static NativeStorage.pf* AccessTextLineAllocator(NativeStorage.HandleBlock* a){return (NativeStorage.pf*)a;}
internal static NativeStorage.pf* CopyTextLineAllocator(NativeStorage.pf* a, NativeStorage.pf* _Al){
return a;
}
/// <summary>
/// Returns the address of element _Pos. The array's base pointer sits in the block's first word,
/// and each element is 24 bytes, so _Pos 3 gives base + 72. There is no bounds check, and the base
/// must be non-null.
/// </summary>
internal static IxbeVo.pc* PointAt(NativeStorage.OptionBlock* a, ulong _Pos){
return (IxbeVo.pc*)(*(byte**)a+_Pos*24);
}
/// <summary>
/// Appends by forwarding to ick, which does any growth.
/// </summary>
internal static void PushPoint(NativeStorage.OptionBlock* a, IxbeVo.pc* _Val){
ick(a, _Val);
}
internal static NativeStorage.IntIterator2* GetIntAllocator(NativeStorage.OrderBlock* a){return (NativeStorage.IntIterator2*)a;}
internal static NativeStorage.IntIterator2* AccessIntAllocator(NativeStorage.OrderBlock* a){return (NativeStorage.IntIterator2*)a;}
/// <summary>
/// Ints need no teardown, so destroying a range does nothing.
/// </summary>
internal static void DestroyIntRange(NativeStorage.OrderBlock* a, int* _First, int* _Last){}
internal static NativeStorage.IntIterator2* CopyIntAllocator(NativeStorage.IntIterator2* a, NativeStorage.IntIterator2* _Al){
return a;
}
internal static NativeStorage.pf* GetPairTextLineAllocator(NativeStorage.ps* a){return (NativeStorage.pf*)a;}
internal static NativeStorage.pf* AccessPairTextLineAllocator(NativeStorage.ps* a){return (NativeStorage.pf*)a;}
internal static IxbeVo.BTextLine* AllocateTextLines(NativeStorage.pf* a, ulong _Count){
if (_Count > 192153584101141162UL){hwq();}
ulong b;
b=_Count*96;
void* c;
if (b >= 4096){
c=iap(b);
} else if (b!=0){
c=@new(b);
} else {
c=null;
}
return (IxbeVo.BTextLine*)c;
}
internal static NativeStorage.pz* GetPointAllocator(NativeStorage.OptionBlock* a){return (NativeStorage.pz*)a;}
/// <summary>
/// Leaves the point range as it is; the body is empty.
/// </summary>
internal static void OrphanPointRange(NativeStorage.OptionBlock* a, IxbeVo.pc* A_0, IxbeVo.pc* A_1){}
internal static NativeStorage.IntIterator2* GetPairIntAllocator(NativeStorage.qe* a){return (NativeStorage.IntIterator2*)a;}
internal static NativeStorage.IntIterator2* AccessPairIntAllocator(NativeStorage.qe* a){return (NativeStorage.IntIterator2*)a;}
internal static int* AllocateInts(NativeStorage.IntIterator2* a, ulong _Count){
if (_Count > 4611686018427387903UL){hwq();}
ulong b;
b=_Count*4;
void* c;
if (b >= 4096){
c=iap(b);
} else if (b!=0){
c=@new(b);
} else {
c=null;
}
return (int*)c;
}
internal static NativeStorage.pz* GetPairPointAllocator(NativeStorage.qj* a){return (NativeStorage.pz*)a;}
internal static IxbeVo.BTextLine* UnfancyTextLine(IxbeVo.BTextLine* _Ptr){return _Ptr;}
/// <summary>
/// Moves the text lines in [_First, _Last) to _Dest through ieb, passing the block's allocator, and
/// returns ieb's result.
/// </summary>
internal static IxbeVo.BTextLine* MoveTextLines(NativeStorage.HandleBlock* a, IxbeVo.BTextLine* _First, IxbeVo.BTextLine* _Last, IxbeVo.BTextLine* _Dest){
return ieb(_First, _Last, _Dest, GetTextLineAllocator(a));
}
internal static int* UnfancyInts(int* _Ptr){return _Ptr;}
internal static IxbeVo.pc* ForwardPoint(IxbeVo.pc* _Arg){return _Arg;}
internal static IxbeVo.pc* UnfancyPoint(IxbeVo.pc* _Ptr){return _Ptr;}
/// <summary>
/// The allocator argument is unused, and building the point at _Ptr from a is delegated to ied.
/// ConstructPointCopy and ConstructPointMove make the same call, so copy and move share one path.
/// </summary>
internal static void ConstructPoint(NativeStorage.pz* __unnamed000, IxbeVo.pc* _Ptr, IxbeVo.pc* a){
ied(_Ptr, a);
}
internal static void DestroyInts(int* _First, int* _Last, NativeStorage.IntIterator2* _Al){}
/// <summary>
/// The Scale*Bytes helpers compute count times element size, using the same per-type limits as the
/// Allocate* methods. The sizes are 96 per text line, 24 per point, 4 per int, 160 per attribute
/// definition and 232 per block definition.
/// </summary>
internal static ulong ScaleTextLineBytes(ulong _Count){
if (_Count > 192153584101141162UL){hwq();}
return _Count*96;
}
/// <summary>
/// 768614336404564650 is the largest count whose product with 24 stays within 64 bits (2^64 / 24 ≈
/// 768614336404564650.7).
/// </summary>
internal static ulong ScalePointBytes(ulong _Count){
if (_Count > 768614336404564650UL){hwq();}
return _Count*24;
}
internal static ulong ScaleIntBytes(ulong _Count){
if (_Count > 4611686018427387903UL){hwq();}
return _Count*4;
}
internal static IxbeVo.BTextLine* DerefTextLine(IxbeVo.BTextLine** _It){return *_It;}
/// <summary>
/// Moves the points into destination storage through ifj. CopyPointsTagged makes the same ifj call,
/// so its tag argument changes nothing.
/// </summary>
internal static void UninitMovePoints(NativeStorage.OptionBlock* a, IxbeVo.pc* _First, IxbeVo.pc* _Last, IxbeVo.pc* _Dest){
ifj(_First, _Last, _Dest, GetPointAllocator(a));
}
/// <summary>
/// Unlike UninitMovePoints, this goes through ifh and returns its result.
/// </summary>
internal static IxbeVo.pc* MovePoints(NativeStorage.OptionBlock* a, IxbeVo.pc* _First, IxbeVo.pc* _Last, IxbeVo.pc* _Dest){
return ifh(_First, _Last, _Dest, GetPointAllocator(a));
}
/// <summary>
/// Uses the same ceiling as ScalePointBytes and AllocatePoints, so any count up to this value
/// converts to bytes without wrapping.
/// </summary>
internal static ulong MaxPointCount(NativeStorage.OptionBlock* a){
return 768614336404564650UL;
}
internal static IxbeVo.pc* AllocatePoints(NativeStorage.pz* a, ulong _Count){
if (_Count > 768614336404564650UL){hwq();}
ulong b;
b=_Count*24;
void* c;
if (b >= 4096){
c=iap(b);
} else if (b!=0){
c=@new(b);
} else {
c=null;
}
return (IxbeVo.pc*)c;
}
internal static NativeStorage.pz* PassPointAllocator(NativeStorage.pz* a){return a;}
internal static NativeStorage.pz* AccessPointAllocator(NativeStorage.OptionBlock* a){return (NativeStorage.pz*)a;}
internal static void CopyPointsTagged(NativeStorage.OptionBlock* a, IxbeVo.pc* _First, IxbeVo.pc* _Last, IxbeVo.pc* _Dest, NativeStorage.AllocTag __unnamed003){
ifj(_First, _Last, _Dest, GetPointAllocator(a));
}
internal static ulong MaxPointAllocCount(NativeStorage.pz* A_0){
return 768614336404564650UL;
}
internal static NativeStorage.pz* AccessPairPointAllocator(NativeStorage.qj* a){return (NativeStorage.pz*)a;}
internal static void* VoidifyTextLine(IxbeVo.BTextLine* _It){return (void*)_It;}
internal static NativeStorage.pf* ForwardTextLineAllocator(NativeStorage.pf* _Arg){return _Arg;}
internal static void* VoidifyInt(int* _It){return (void*)_It;}
internal static NativeStorage.IntIterator2* ForwardIntAllocator(NativeStorage.IntIterator2* _Arg){return _Arg;}
internal static int* DerefInt(int** _It){return *_It;}
internal static void* VoidifyPoint(IxbeVo.pc* _It){return (void*)_It;}
/// <summary>
/// Tears down the point at _Ptr through ibw without freeing its storage.
/// </summary>
internal static void DestroyPoint(NativeStorage.pz* __unnamed000, IxbeVo.pc* _Ptr){
ibw(_Ptr);
}
internal static IxbeVo.pc* DerefPoint(IxbeVo.pc** _It){return *_It;}
/// <summary>
/// Holder teardown always runs the type's destroy routine, here ibw. It then frees the 24-byte
/// block only if bit 0 of A_0 is set, so flag 0 destroys in place and flag 1 also deletes. The
/// pointer is returned either way, even after it was freed. The other Delete*Holder methods follow
/// these steps with their own routine.
/// </summary>
internal static void* DeletePointHolder(IxbeVo.pc* a, uint A_0){
ibw(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static void ReleaseTag(NativeStorage.rn* a){}
internal static int* ReadIntPointer(int** _Val){return *_Val;}
internal static IxbeVo.BTextLine* ForwardTextLine(IxbeVo.BTextLine* _Arg){return _Arg;}
internal static IxbeVo.pc* PassPoint(IxbeVo.pc* _Arg){return _Arg;}
internal static IxbeVo.pc* RelayPoint(IxbeVo.pc* _Arg){return _Arg;}
internal static void ConstructPointCopy(NativeStorage.pz* __unnamed000, IxbeVo.pc* _Ptr, IxbeVo.pc* a){
ied(_Ptr, a);
}
internal static IxbeVo.pc* HandOverPoint(IxbeVo.pc* _Arg){return _Arg;}
internal static void ConstructPointMove(NativeStorage.pz* __unnamed000, IxbeVo.pc* _Ptr, IxbeVo.pc* a){
ied(_Ptr, a);
}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, aj.__clr_placement_new_t __unnamed002){return _Where;}
internal static IxbeVo.BAggregateGeo* GetAggregateGeo(IxbeVo.sw* a){return *(IxbeVo.BAggregateGeo**)a;}
internal static IxbeVo.BAggregateGeo* AccessAggregateGeo(IxbeVo.sw* a){return *(IxbeVo.BAggregateGeo**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, bd.__clr_placement_new_t __unnamed002){return _Where;}
internal static IxbeVo.BAggregateLinear* GetAggregateLinear(IxbeVo.tf* a){return *(IxbeVo.BAggregateLinear**)a;}
internal static IxbeVo.BAggregateLinear* AccessAggregateLinear(IxbeVo.tf* a){return *(IxbeVo.BAggregateLinear**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, cr.__clr_placement_new_t __unnamed002){return _Where;}
internal static IxbeVo.BAggregatePoint* GetAggregatePoint(IxbeVo.tp* a){return *(IxbeVo.BAggregatePoint**)a;}
internal static IxbeVo.BAggregatePoint* AccessAggregatePoint(IxbeVo.tp* a){return *(IxbeVo.BAggregatePoint**)a;}
internal static IxbeVo.BPoints* AccessPoints(IxbeVo.ov* a){return *(IxbeVo.BPoints**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, cf.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Keeps no iterator registration; the body is empty.
/// </summary>
internal static void AdoptIterator(NativeStorage._Iterator_base0* a, void* A_0){}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsEqualIterator(NativeStorage.tz* a, NativeStorage.tz* _Right){
return *(IxbeVo.ty**)a != *(IxbeVo.ty**)_Right;
}
/// <summary>
/// Reads the element pointer held in the iterator's first word.
/// </summary>
internal static IxbeVo.ty* GetIteratorTarget(NativeStorage.tz* a){return *(IxbeVo.ty**)a;}
/// <summary>
/// Sets the stored element pointer to null and returns the iterator.
/// </summary>
internal static NativeStorage.tz* ClearIterator(NativeStorage.tz* a){
*(IxbeVo.ty**)a=null;
return a;
}
/// <summary>
/// Copies the container's first 8 bytes into the iterator b and returns b. The caller supplies the
/// storage for b.
/// </summary>
internal static NativeStorage.ub* GetAngularUnitsBegin(NativeStorage.ua* a, NativeStorage.ub* b){
*(long*)b=*(long*)a;
return b;
}
internal static void DestroyAngularUnits(NativeStorage.ua* a){
ihy(a);
}
internal static IxbeVo.BAngularUnit* GetAngularUnit(IxbeVo.ty* a){return *(IxbeVo.BAngularUnit**)a;}
internal static IxbeVo.BAngularUnit* AccessAngularUnit(IxbeVo.ty* a){return *(IxbeVo.BAngularUnit**)a;}
/// <summary>
/// Stores A_0 as the element pointer and ignores the container argument, so the iterator keeps no
/// link back to its container.
/// </summary>
internal static NativeStorage.ub* InitConstIterator(NativeStorage.ub* a, IxbeVo.ty* A_0, NativeStorage._Container_base0* A_1){
*(IxbeVo.ty**)a=A_0;
return a;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsNotEqualIterator(NativeStorage.tz* a, NativeStorage.tz* _Right){
return *(IxbeVo.ty**)a == *(IxbeVo.ty**)_Right;
}
/// <summary>
/// Steps forward by adding 24 bytes to the stored pointer, so consecutive elements are 24 bytes
/// apart; a pointer p becomes p + 24. There is no end check.
/// </summary>
internal static NativeStorage.tz* AdvanceIterator(NativeStorage.tz* a){
*(long*)a += 24;
return a;
}
/// <summary>
/// Works like InitConstIterator for the mutable iterator: only _Parg is stored.
/// </summary>
internal static NativeStorage.tz* InitIterator(NativeStorage.tz* a, IxbeVo.ty* _Parg, NativeStorage._Container_base0* _Pvector){
*(IxbeVo.ty**)a=_Parg;
return a;
}
/// <summary>
/// Performs no compatibility check; the body is empty.
/// </summary>
internal static void CheckIteratorCompat(NativeStorage.tz* a, NativeStorage.tz* _Right){}
internal static NativeStorage.ud* GetAngularUnitAllocator(NativeStorage.ua* a){return (NativeStorage.ud*)a;}
internal static NativeStorage.ud* GetPairAngularUnitAllocator(NativeStorage.ue* a){return (NativeStorage.ud*)a;}
internal static NativeStorage.uf* AddressOfAngularUnitValue(NativeStorage.uf* _Val){return _Val;}
internal static IxbeVo.ty* UnfancyAngularUnit(IxbeVo.ty* _Ptr){return _Ptr;}
internal static void DestroyAngularUnitHolder(NativeStorage.ud* __unnamed000, IxbeVo.ty* _Ptr){
ihu(_Ptr);
}
/// <summary>
/// Angular-unit holders follow the holder teardown pattern, with ihu as the destroy step.
/// </summary>
internal static void* DeleteAngularUnitHolder(IxbeVo.ty* a, uint A_0){
ihu(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, dn.__clr_placement_new_t __unnamed002){return _Where;}
internal static IxbeVo.Arc* GetArc(IxbeVo.uq* a){return *(IxbeVo.Arc**)a;}
internal static IxbeVo.Arc* AccessArc(IxbeVo.uq* a){return *(IxbeVo.Arc**)a;}
internal static IxbeVo.BRotation* GetRotation(IxbeVo.up* a){return *(IxbeVo.BRotation**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, an.__clr_placement_new_t __unnamed002){return _Where;}
internal static IxbeVo.BAreaGeo* GetAreaGeo(IxbeVo.AreaGeoHolder* a){return *(IxbeVo.BAreaGeo**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, bf.__clr_placement_new_t __unnamed002){return _Where;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, bw.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Attribute-definition holders use ijl as the destroy step. Bit 0 of A_0 again decides whether the
/// 24-byte block is freed.
/// </summary>
internal static void* DeleteAttributeDefHolder(IxbeVo.vo* a, uint A_0){
ijl(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static IxbeVo.BAttributeDef* GetAttributeDef(IxbeVo.vo* a){return *(IxbeVo.BAttributeDef**)a;}
internal static IxbeVo.BAttributeDef* AccessAttributeDef(IxbeVo.vo* a){return *(IxbeVo.BAttributeDef**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Attribute-definitions holders use iju as the destroy step, before the optional 24-byte free.
/// </summary>
internal static void* DeleteAttributeDefsHolder(IxbeVo.vw* a, uint A_0){
iju(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static IxbeVo.BAttributeDefs* GetAttributeDefs(IxbeVo.vw* a){return *(IxbeVo.BAttributeDefs**)a;}
internal static IxbeVo.BAttributeDefs* AccessAttributeDefs(IxbeVo.vw* a){return *(IxbeVo.BAttributeDefs**)a;}
/// <summary>
/// Destroy always calls ika. ReleaseAttributeDefVector first reads the vector pointer stored in the
/// holder and skips the call when it is null.
/// </summary>
internal static void DestroyAttributeDefVector(NativeStorage.vx* a){
ika(a);
}
internal static void ReleaseAttributeDefVector(NativeStorage.vy* a){
NativeStorage.vx* b;
b=*(NativeStorage.vx**)a;
if (b!=null){
ika(b);
}
}
internal static NativeStorage.vz* GetAttributeDefAllocator(NativeStorage.vx* a){return (NativeStorage.vz*)a;}
internal static NativeStorage.vz* AccessAttributeDefAllocator(NativeStorage.vx* a){return (NativeStorage.vz*)a;}
internal static NativeStorage.vz* CopyAttributeDefAllocator(NativeStorage.vz* a, NativeStorage.vz* _Al){
return a;
}
internal static NativeStorage.vz* GetPairAttributeDefAllocator(NativeStorage.wb* a){return (NativeStorage.vz*)a;}
internal static NativeStorage.vz* AccessPairAttributeDefAllocator(NativeStorage.wb* a){return (NativeStorage.vz*)a;}
internal static IxbeVo.BAttributeDef* AllocateAttributeDefs(NativeStorage.vz* a, ulong _Count){
if (_Count > 115292150460684697UL){hwq();}
ulong b;
b=_Count*160;
void* c;
if (b >= 4096){
c=iap(b);
} else if (b!=0){
c=@new(b);
} else {
c=null;
}
return (IxbeVo.BAttributeDef*)c;
}
internal static IxbeVo.BAttributeDef* UnfancyAttributeDef(IxbeVo.BAttributeDef* _Ptr){return _Ptr;}
/// <summary>
/// Moves the range through ikn with the vector's allocator, which sits at the vector's own address.
/// </summary>
internal static IxbeVo.BAttributeDef* MoveAttributeDefs(NativeStorage.vx* a, IxbeVo.BAttributeDef* _First, IxbeVo.BAttributeDef* _Last, IxbeVo.BAttributeDef* _Dest){
return ikn(_First, _Last, _Dest, GetAttributeDefAllocator(a));
}
internal static ulong ScaleAttributeDefBytes(ulong _Count){
if (_Count > 115292150460684697UL){hwq();}
return _Count*160;
}
internal static IxbeVo.BAttributeDef* DerefAttributeDef(IxbeVo.BAttributeDef** _It){return *_It;}
internal static void* VoidifyAttributeDef(IxbeVo.BAttributeDef* _It){return (void*)_It;}
internal static NativeStorage.vz* ForwardAttributeDefAllocator(NativeStorage.vz* _Arg){return _Arg;}
internal static IxbeVo.BAttributeDef* ForwardAttributeDef(IxbeVo.BAttributeDef* _Arg){return _Arg;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, am.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Block-definition holders run ile, then free the 24-byte block when bit 0 of A_0 is set.
/// </summary>
internal static void* DeleteBlockDefHolder(IxbeVo.BlockDefinitionNative* a, uint A_0){
ile(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static IxbeVo.BBlockDef* GetBlockDef(IxbeVo.BlockDefinitionNative* a){return *(IxbeVo.BBlockDef**)a;}
internal static IxbeVo.BBlockDef* AccessBlockDef(IxbeVo.BlockDefinitionNative* a){return *(IxbeVo.BBlockDef**)a;}
internal static IxbeVo.BFeatures* GetFeatures(IxbeVo.ww* a){return *(IxbeVo.BFeatures**)a;}
internal static IxbeVo.BFeatureCollection* GetFeatureCollection(IxbeVo.FeatureCollectionNative* a){return *(IxbeVo.BFeatureCollection**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, dt.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Follows the same holder pattern, with ilv as the destroy step.
/// </summary>
internal static void* DeleteBlockDefsHolder(IxbeVo.BlockDefinitionsNative* a, uint A_0){
ilv(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static IxbeVo.BBlockDefs* GetBlockDefs(IxbeVo.BlockDefinitionsNative* a){return *(IxbeVo.BBlockDefs**)a;}
internal static IxbeVo.BBlockDefs* AccessBlockDefs(IxbeVo.BlockDefinitionsNative* a){return *(IxbeVo.BBlockDefs**)a;}
/// <summary>
/// Mirrors the attribute-definition vector pair: destroy calls imb, and release calls imb only
/// after a null check.
/// </summary>
internal static void DestroyBlockDefVector(NativeStorage.zk* a){
imb(a);
}
internal static void ReleaseBlockDefVector(NativeStorage.zl* a){
NativeStorage.zk* b;
b=*(NativeStorage.zk**)a;
if (b!=null){
imb(b);
}
}
internal static NativeStorage.zm* GetBlockDefAllocator(NativeStorage.zk* a){return (NativeStorage.zm*)a;}
internal static NativeStorage.zm* AccessBlockDefAllocator(NativeStorage.zk* a){return (NativeStorage.zm*)a;}
internal static NativeStorage.zm* CopyBlockDefAllocator(NativeStorage.zm* a, NativeStorage.zm* _Al){
return a;
}
internal static NativeStorage.zm* GetPairBlockDefAllocator(NativeStorage.zo* a){return (NativeStorage.zm*)a;}
internal static NativeStorage.zm* AccessPairBlockDefAllocator(NativeStorage.zo* a){return (NativeStorage.zm*)a;}
internal static IxbeVo.BBlockDef* AllocateBlockDefs(NativeStorage.zm* a, ulong _Count){
if (_Count > 79511827903920481UL){hwq();}
ulong b;
b=_Count*232;
void* c;
if (b >= 4096){
c=iap(b);
} else if (b!=0){
c=@new(b);
} else {
c=null;
}
return (IxbeVo.BBlockDef*)c;
}
internal static IxbeVo.BBlockDef* UnfancyBlockDef(IxbeVo.BBlockDef* _Ptr){return _Ptr;}
/// <summary>
/// Moves the range through imo, passing the vector's allocator.
/// </summary>
internal static IxbeVo.BBlockDef* MoveBlockDefs(NativeStorage.zk* a, IxbeVo.BBlockDef* _First, IxbeVo.BBlockDef* _Last, IxbeVo.BBlockDef* _Dest){
return imo(_First, _Last, _Dest, GetBlockDefAllocator(a));
}
internal static ulong ScaleBlockDefBytes(ulong _Count){
if (_Count > 79511827903920481UL){hwq();}
return _Count*232;
}
internal static IxbeVo.BBlockDef* DerefBlockDef(IxbeVo.BBlockDef** _It){return *_It;}
internal static void* VoidifyBlockDef(IxbeVo.BBlockDef* _It){return (void*)_It;}
internal static NativeStorage.zm* ForwardBlockDefAllocator(NativeStorage.zm* _Arg){return _Arg;}
internal static IxbeVo.BBlockDef* ForwardBlockDef(IxbeVo.BBlockDef* _Arg){return _Arg;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, ak.__clr_placement_new_t __unnamed002){return _Where;}
internal static IxbeVo.BBlockRefFeature* GetBlockRefFeature(IxbeVo.zy* a){return *(IxbeVo.BBlockRefFeature**)a;}
internal static IxbeVo.BBlockRefFeature* AccessBlockRefFeature(IxbeVo.zy* a){return *(IxbeVo.BBlockRefFeature**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, bx.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Byte-array holders run inq before the optional 24-byte free.
/// </summary>
internal static void* DeleteByteArrayHolder(IxbeVo.NativeBlock2* a, uint A_0){
inq(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
/// <summary>
/// Get, Access and Peek all read the same first word, so they return the same pointer.
/// </summary>
internal static IxbeVo.BByteArray* GetByteArray(IxbeVo.NativeBlock2* a){return *(IxbeVo.BByteArray**)a;}
internal static IxbeVo.BByteArray* AccessByteArray(IxbeVo.NativeBlock2* a){return *(IxbeVo.BByteArray**)a;}
internal static IxbeVo.BByteArray* PeekByteArray(IxbeVo.NativeBlock2* a){return *(IxbeVo.BByteArray**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, ep.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Clip holders use inz as the destroy step.
/// </summary>
internal static void* DeleteClipHolder(IxbeVo.ClipNative* a, uint A_0){
inz(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static IxbeVo.BClip* GetClip(IxbeVo.ClipNative* a){return *(IxbeVo.BClip**)a;}
internal static IxbeVo.BClip* AccessClip(IxbeVo.ClipNative* a){return *(IxbeVo.BClip**)a;}
internal static IxbeVo.BTransform* GetTransform(IxbeVo.np* a){return *(IxbeVo.BTransform**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, al.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Clip-manager holders use iok as the destroy step.
/// </summary>
internal static void* DeleteClipManagerHolder(IxbeVo.ClipManagerNative* a, uint A_0){
iok(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static IxbeVo.BClipManager* GetClipManager(IxbeVo.ClipManagerNative* a){return *(IxbeVo.BClipManager**)a;}
internal static IxbeVo.BClipManager* AccessClipManager(IxbeVo.ClipManagerNative* a){return *(IxbeVo.BClipManager**)a;}
internal static void* PlacementNew(ulong __unnamed000, void* _Where, ej.__clr_placement_new_t __unnamed002){return _Where;}
/// <summary>
/// Color holders run ios, then free the 24-byte block when bit 0 of A_0 is set. The returned
/// pointer is the same either way.
/// </summary>
internal static void* DeleteColorHolder(IxbeVo.ColorNative* a, uint A_0){
ios(a);
if ((A_0 & 1)!=0){
delete(a, 24);
}
return (void*)a;
}
internal static IxbeVo.BColor* GetColor(IxbeVo.ColorNative* a){return *(IxbeVo.BColor**)a;}
internal static IxbeVo.BColor* AccessColor(IxbeVo.ColorNative* a){return *(IxbeVo.BColor**)a;}
}
