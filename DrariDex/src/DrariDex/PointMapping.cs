using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	public partial class PointMapping: ICloneable, IDisposable {
		private void DisposableCastHack() {
			Smite();
		}

		#region Constructors

		// Perform a deep copy of the underlying C++ object.
		public virtual void DeepCopy(PointMapping value) {
			DeepCopy(this, value);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public virtual bool ValueEquals(PointMapping other) {
			return ValueEquals(this, other);
		}
		#endregion
		#region destructor/finalizer
		private void DisposableCastHack2() {
			Smite();
		}
		protected unsafe virtual void Smite() {
			IxbeVo.NativePointMapping* __result__ = m_Inner;
			if (__result__ != null) {
				// Nulling m_Inner first means a repeated Smite call skips the release, so the
				// native mapping is freed once.
				m_Inner = null;
				IxbeVo.NativePointMapping* target = __result__;
				{
					Module1.kcc(target);
					Module1.delete(target, 24);
				}
			}
			// Holds this object alive until the release has finished.
			GC.KeepAlive(this);
		}
		private protected unsafe IxbeVo.NativePointMapping* m_Inner = null;

		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Either branch ends in Smite, so the native mapping is freed whether or not managed
			// cleanup is requested.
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

		// A point mapping is a native object; copying or comparing one is the engine's work.
		public virtual object Clone() {
			throw NativeEngine.Missing("Copying a point mapping");
		}

		public static void DeepCopy(PointMapping leftSide, PointMapping rightSide) {
			throw NativeEngine.Missing("Copying a point mapping");
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool ValueEquals(PointMapping leftSide, PointMapping rightSide) {
			throw NativeEngine.Missing("Comparing point mappings");
		}
	}
}
