using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	public partial class IntRect: ICloneable, IDisposable {
		private void DisposableCastHack() {
			Smite();
		}

		#region Constructors

		// Perform a deep copy of the underlying C++ object.
		public virtual void DeepCopy(IntRect value) {
			DeepCopy(this, value);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public virtual bool ValueEquals(IntRect other) {
			return ValueEquals(this, other);
		}
		#endregion
		#region destructor/finalizer
		private void DisposableCastHack2() {
			Smite();
		}
		protected unsafe virtual void Smite() {
			IxbeVo.IntRectHolder* __result__ = m_Inner;
			if (__result__ != null) {
				// Clearing the field before releasing means a second Dispose is harmless and
				// cannot free the rectangle twice.
				m_Inner = null;
				IxbeVo.IntRectHolder* target = __result__;
				{
					Module1.jrw(target);
					Module1.delete(target, 24);
				}
			}
			// Stops the collector from reclaiming this object before the native release completes.
			GC.KeepAlive(this);
		}
		private protected unsafe IxbeVo.IntRectHolder* m_Inner = null;

		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Disposing and finalizing take the same path, and both end in Smite.
			if (disposing) {
				DisposableCastHack();
			}
			else {
				DisposableCastHack2();
			}
		}
		// This code added to correctly implement the disposable pattern.
		public void Dispose() {
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		// An integer rectangle is a native object; copying or comparing one is the engine's work.
		public virtual object Clone() {
			throw NativeEngine.Missing("Copying an integer rectangle");
		}

		public static void DeepCopy(IntRect leftSide, IntRect rightSide) {
			throw NativeEngine.Missing("Copying an integer rectangle");
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool ValueEquals(IntRect leftSide, IntRect rightSide) {
			throw NativeEngine.Missing("Comparing integer rectangles");
		}
	}
}
