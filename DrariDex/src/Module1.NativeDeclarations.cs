/*
 * Declares, as static members of the partial Module1 class, fixed-address global fields and extern
 * methods whose bodies are native code rather than C#. None of the members has logic of its own:
 * each is a name and a signature that other code binds to. Every global carries
 * FixedAddressValueType, and every method carries the same two attributes. The methods come as a
 * short runtime group and a longer library group, and the library group is laid out roughly by
 * signature shape, from one untyped pointer up to four pointers with a typed result, then a mixed
 * tail.
 */
using System.Runtime.CompilerServices;
using System.Security;
using IxbeVo;

/// <summary>
/// The native functions and globals that the other Module1 files and the wrappers name, declared
/// here in Module1's style. None of them is ever reached: no native object is ever created (see
/// NativeTypes.cs), and the C++ module start-up code that uses the runtime ones is never run.
/// </summary>
internal partial class Module1
	{
		#region Globals

		/// <summary>
		/// FixedAddressValueType makes the runtime keep this static's value at one address for the
		/// field's whole lifetime, so an address taken of it stays valid; every global below
		/// carries the same attribute.
		/// </summary>
		[FixedAddressValueType]
		internal static bool hly;
		/// <summary>
		/// hma, hmd and hmg are plain bools like hly and hold false until something assigns them.
		/// </summary>
		[FixedAddressValueType]
		internal static bool hma;
		/// <summary>
		/// hmb is the only int among these globals; like the others it holds the default zero until
		/// assigned.
		/// </summary>
		[FixedAddressValueType]
		internal static int hmb;
		[FixedAddressValueType]
		internal static bool hmd;
		[FixedAddressValueType]
		internal static bool hmg;
		/// <summary>
		/// hoa holds the address of a slot that in turn holds a parameterless, void-returning
		/// function pointer; the pointer uses the managed calling convention, because no unmanaged
		/// keyword is given. It starts null, so it has to be set before anything dereferences it or
		/// calls through the slot.
		/// </summary>
		[FixedAddressValueType]
		internal static unsafe delegate*<void>* hoa;
		/// <summary>
		/// hob is a 64-bit unsigned value whatever the process bitness.
		/// </summary>
		[FixedAddressValueType]
		internal static ulong hob;
		/// <summary>
		/// hoe has the same pointer-to-function-pointer type as hoa; nothing in these declarations
		/// ties the two together, so any link between them lies in the code that sets them.
		/// </summary>
		[FixedAddressValueType]
		internal static unsafe delegate*<void>* hoe;
		/// <summary>
		/// Of all the globals, this is the only one whose type is neither a primitive nor a
		/// pointer.
		/// </summary>
		[FixedAddressValueType]
		internal static __scrt_native_startup_state __scrt_current_native_startup_state;
		/// <summary>
		/// An unsigned 32-bit value, so it cannot hold a negative number without a cast.
		/// </summary>
		[FixedAddressValueType]
		internal static uint __scrt_native_dllmain_reason;

		#endregion

		#region Runtime functions

		/// <summary>
		/// The verbatim prefix @ lets the C# keyword new serve as a method name. The method takes a
		/// 64-bit unsigned value and returns an untyped pointer, so callers must cast the result
		/// themselves. MethodImplOptions.Unmanaged marks the body as native code, and because there
		/// is no DllImport, nothing here names a library to load it from.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* @new(ulong p0);
		/// <summary>
		/// SuppressUnmanagedCodeSecurity appears on every method here and drops the unmanaged-code
		/// permission demand on each call where code access security is enforced; without it, such
		/// runtimes would walk the call stack on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* iap(ulong p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* AllocateAligned(ulong p0);
		/// <summary>
		/// hwq has no parameters and no result, so any effect it has falls on state outside its
		/// signature, such as the globals above.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void hwq();
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ThrowBadArrayLength();
		/// <summary>
		/// The last parameter is the only function-pointer parameter in the file: it accepts one
		/// untyped pointer and returns nothing. The other inputs are an untyped pointer and two
		/// 64-bit unsigned values.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void __ehvec_dtor(void* p0, ulong p1, ulong p2, delegate*<void*, void> p3);
		/// <summary>
		/// _app_exit_callback and _exit_callback share the parameterless, void shape of hwq.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void _app_exit_callback();
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void _exit_callback();
		/// <summary>
		/// lva and lvb take nothing and return a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe bool lva();
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe bool lvb();
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lve();
		/// <summary>
		/// Within the runtime group, lvs is the only method whose single parameter is an untyped
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lvs(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lvv();
		/// <summary>
		/// lwh and lwi are the only declarations in the file that carry a managed object: lwh as
		/// its parameter and lwi as its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lwh(object p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe object lwi();
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lwj();

		#endregion

		#region Library functions

		/// <summary>
		/// Every method from here to TidyProjectionMetricRange takes one untyped pointer and
		/// returns nothing. The caller must pass memory with whatever layout the native body
		/// expects, since void* lets the compiler check nothing, and any outcome has to appear in
		/// that memory or in other state.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ClearReferences(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ClearTileDefinitions(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyHashNodeList(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyProgressReporterHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyProjectionMetricHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyProjectionRecovery(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyProjectionRecoveryHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyRasterPointHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyRasterTileDefinition(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyRasterTileDefinitionHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyRectHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyRenditionHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyRotationHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroySplitLogicHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyTextLineHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyTextLinesHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyUnitHolder(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestroyVectorTileDefinition(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestructProjectionRecovery(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DestructSplitLogic(void* p0);
		/// <summary>
		/// ibi through mnp have the same one-pointer, no-result shape as the named methods above
		/// and differ only by name, so the compiler cannot catch one called in place of another.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ibi(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ibl(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ibq(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ibw(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void icb(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void icg(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void icr(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ihc(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ihu(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ihv(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ihy(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iiu(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ijl(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iju(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ika(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ile(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ili(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ilv(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void imb(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void inq(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void inz(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iob(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iok(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ios(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ipb(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ipf(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iph(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ipu(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ipw(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iqe(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void irz(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void isd(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void isk(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void isq(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iwv(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ixv(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iyf(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jbu(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jbw(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jcq(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jdx(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jdy(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jek(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jgs(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jha(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jot(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jpl(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jru(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jrw(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jsy(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jti(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void kbw(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void kcc(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void khi(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void khr(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void kih(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void kvl(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void kxe(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void kxh(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void kyu(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lfc(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ljz(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lsh(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ltp(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void mgf(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void mnp(void* p0);
		/// <summary>
		/// sw_besquare and TidyProjectionMetricRange close the one-pointer group with the same
		/// shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void sw_besquare(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void TidyProjectionMetricRange(void* p0);
		/// <summary>
		/// From here to MoveConstructSplitLogic each method takes two untyped pointers and returns
		/// nothing; the native body sets the meaning of each position, and because both are void* a
		/// call with the arguments swapped still compiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void AppendReference(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void AppendTileDefinition(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void CopyConstructSplitLogic(void* p0, void* p1);
		/// <summary>
		/// ick through mnm keep the same two-pointer, void shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ick(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ied(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void irh(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void irv(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iua(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iyr(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iys(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void iyt(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lom(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void loq(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lou(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void mni(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void mnk(void* p0, void* p1);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void mnm(void* p0, void* p1);
		/// <summary>
		/// MoveConstructSplitLogic has the same two-pointer signature as CopyConstructSplitLogic,
		/// so only the name tells the two calls apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void MoveConstructSplitLogic(void* p0, void* p1);
		/// <summary>
		/// ifj, lrg and the two UninitializedCopy methods after them take four untyped pointers and
		/// return nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ifj(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void lrg(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void UninitializedCopySplitLogics(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void UninitializedCopyTileDefinitions(void* p0, void* p1, void* p2, void* p3);
		/// <summary>
		/// From ieb to UninitializedCopyTileDefinitionsToEnd each method takes four untyped
		/// pointers and returns a typed pointer. The result type is the only thing that sets these
		/// apart from the void group above, and it lets a caller dereference the result without a
		/// cast, although the signature does not say whether the result can be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe BTextLine* ieb(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe pc* ifh(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe BAttributeDef* ikn(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe BBlockDef* imo(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe BCoordTransformInfo* iqw(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe NativeRecord* ity(void* p0, void* p1, void* p2, void* p3);
		/// <summary>
		/// iuv and ivd share both their parameters and their acb* result, so the compiler cannot
		/// tell one call from the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe acb* iuv(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe acb* ivd(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe BString* lqz(void* p0, void* p1, void* p2, void* p3);
		/// <summary>
		/// lrc and lrf return pointers to the primitives double and int rather than to structures.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe double* lrc(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int* lrf(void* p0, void* p1, void* p2, void* p3);
		/// <summary>
		/// UninitializedCopyReferences returns an EReferenceType pointer, and the next method
		/// returns a GeoTranslate.BSplitLogic pointer, qualified by its enclosing name.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe EReferenceType* UninitializedCopyReferences(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe GeoTranslate.BSplitLogic* UninitializedCopySplitLogicsToEnd(void* p0, void* p1, void* p2, void* p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe BRasterTileDefinition* UninitializedCopyTileDefinitionsToEnd(void* p0, void* p1, void* p2, void* p3);
		/// <summary>
		/// ivb and jgf take three untyped pointers, and their fourth argument is a
		/// NativeStorage.forward_iterator_tag passed by value, so the callee gets a copy of it.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ivb(void* p0, void* p1, void* p2, NativeStorage.forward_iterator_tag p3);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void jgf(void* p0, void* p1, void* p2, NativeStorage.forward_iterator_tag p3);
		/// <summary>
		/// izc, izd and ize each take one untyped pointer and return another untyped pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* izc(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* izd(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* ize(void* p0);
		/// <summary>
		/// mil returns an EFeatureType by value; no other method in the file returns an enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe EFeatureType mil(void* p0);
		/// <summary>
		/// mnh has the same pointer-in, pointer-out shape as izc.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* mnh(void* p0);
		/// <summary>
		/// mnj and mnl return a double pointer, which the caller dereferences to read or write the
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe double* mnj(void* p0);
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe double* mnl(void* p0);
		/// <summary>
		/// mnn takes one untyped pointer and returns a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe bool mnn(void* p0);
		/// <summary>
		/// mno takes a pointer and a bool and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void mno(void* p0, bool p1);
		/// <summary>
		/// The second argument is unsigned, so a C# int must be cast to pass it, and a negative one
		/// wraps: -1 cast to uint becomes 4294967295.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe bool mnq(void* p0, uint p1);
		/// <summary>
		/// mnr takes the same pointer and uint arguments as mnq but returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void mnr(void* p0, uint p1);
		/// <summary>
		/// StringEquals takes two untyped pointers and returns a bool; because both are void*, the
		/// compiler does not check that they point at the same kind of string.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
		internal static extern unsafe bool StringEquals(void* p0, void* p1);

		#endregion
	}
