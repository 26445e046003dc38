/*
 * Exposes image parameters held behind a native pointer. Each getter returns 0.0 or false unless
 * the pointer is set and the native flag test for its parameter passes. The setter, Clear and
 * UnSet do nothing while the pointer is null. Disposal only clears the pointer, so a second
 * Dispose is harmless.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	public partial class ImageParameters: IByteStreamable, IDisposable {
		/// <summary>
		/// Stays null until something assigns it, and every member checks it before calling native
		/// code.
		/// </summary>
		internal unsafe IxbeVo.BImageParameters* m_inner = null;

		private void DisposableCastHack() {
			ous();
		}

		/// <summary>
		/// Releases the native parameters. None is ever made in this build (see NativeTypes.cs),
		/// so there is only the pointer to clear.
		/// </summary>
		private unsafe void ous() {
			m_inner = null;
			GC.KeepAlive(this);
		}

		#region destructor/finalizer
		/// <summary>
		/// Both branches end in ous, so the outcome does not depend on disposing.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				DisposableCastHack();
			}
			else {
				ous();
			}
		}
		// This code added to correctly implement the disposable pattern.
		public void Dispose() {
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		#region Properties

		public unsafe double Azimuth { get {
			IxbeVo.BImageParameters* __result__ = m_inner;
			double __ret = 0.0;
			// The value is read only when the flag 2 test passes; otherwise 0.0 comes back, so an
			// unset azimuth looks the same as 0.0 unless the caller asks IsSet.
			if (__result__ != null && Module1.mnq(__result__, 2U))
			{
				__ret = Module1.mnj(m_inner)[0];
			}
			GC.KeepAlive(this); return __ret;
		}
		}

		public unsafe double Altitude { get {
			IxbeVo.BImageParameters* __result__ = m_inner;
			double __ret = 0.0;
			// Same pattern as Azimuth, guarded by flag 4.
			if (__result__ != null && Module1.mnq(__result__, 4U))
			{
				__ret = Module1.mnl(m_inner)[0];
			}
			GC.KeepAlive(this); return __ret;
		}
		}

		public unsafe bool DontShade {
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			IxbeVo.BImageParameters* __result__ = m_inner;
			bool __ret = false;
			// Flag 8 guards the read, and an unset flag yields false.
			if (__result__ != null && Module1.mnq(__result__, 8U))
			{
				__ret = Module1.mnn(m_inner);
			}
			GC.KeepAlive(this); return __ret;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			IxbeVo.BImageParameters* __result__ = m_inner;
			// With no native object the assigned value is dropped without error.
			if (__result__ != null)
			{
				Module1.mno(__result__, value);
			}
			GC.KeepAlive(this);
		}
		}
		#endregion
		#region Methods
		public unsafe void Clear() {
			IxbeVo.BImageParameters* __result__ = m_inner;
			if (__result__ != null)
			{
				Module1.mnp(__result__);
			}
			GC.KeepAlive(this);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool IsSet(ImageParameter parm) {
			IxbeVo.BImageParameters* __result__ = m_inner;
			bool __ret = false;
			if (__result__ != null)
			{
				// The enum value is passed straight through as the mask to the same test the
				// properties use with 2, 4 and 8.
				__ret = Module1.mnq(__result__, (uint)(parm));
			}
			GC.KeepAlive(this); return __ret;
		}

		public unsafe void UnSet(ImageParameter parm) {
			IxbeVo.BImageParameters* __result__ = m_inner;
			if (__result__ != null)
			{
				Module1.mnr(__result__, (uint)(parm));
			}
			GC.KeepAlive(this);
		}
		#endregion
	}
}
