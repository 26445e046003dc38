using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	public partial class PointPair: ICloneable, IDisposable {
		private void DisposableCastHack() {
			Smite();
		}

		#region Constructors

		// Perform a deep copy of the underlying C++ object.
		public virtual void DeepCopy(PointPair value) {
			DeepCopy(this, value);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public virtual bool ValueEquals(PointPair other) {
			return ValueEquals(this, other);
		}
		#endregion
		#region destructor/finalizer
		private void DisposableCastHack2() {
			Smite();
		}
		protected unsafe virtual void Smite() {
			IxbeVo.PointPairHolder* __result__ = m_Inner;
			if (__result__ != null) {
				// The field is cleared before the native release, so repeated calls from Dispose
				// and finalization free it once.
				m_Inner = null;
				IxbeVo.PointPairHolder* target = __result__;
				{
					Module1.jpl(target);
					Module1.delete(target, 24);
				}
			}
			// Prevents collection of this object while the native release is still running.
			GC.KeepAlive(this);
		}
		private protected unsafe IxbeVo.PointPairHolder* m_Inner = null;

		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Both branches release the native object, so disposing and finalizing clean up the
			// same way.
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

		// A point pair is a native object; copying or comparing one is the engine's work.
		public virtual object Clone() {
			throw NativeEngine.Missing("Copying a point pair");
		}

		public static void DeepCopy(PointPair leftSide, PointPair rightSide) {
			throw NativeEngine.Missing("Copying a point pair");
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool ValueEquals(PointPair leftSide, PointPair rightSide) {
			throw NativeEngine.Missing("Comparing point pairs");
		}
	}
}
