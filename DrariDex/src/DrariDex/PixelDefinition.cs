using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	public class PixelDefinition: IDisposable {
		private void DisposableCastHack() {
			Smite();
		}

		#region destructor/finalizer
		private void DisposableCastHack2() {
			Smite();
		}
		protected unsafe virtual void Smite() {
			IxbeVo.NativePixelDefinition* __result__ = m_Inner;
			if (__result__ != null) {
				// Nulled first, so Dispose followed by finalization releases the native definition
				// once.
				m_Inner = null;
				IxbeVo.NativePixelDefinition* target = __result__;
				{
					Module1.kvl(target);
					Module1.delete(target, 24);
				}
			}
			// Keeps this object reachable until kvl and delete have returned.
			GC.KeepAlive(this);
		}
		private protected unsafe IxbeVo.NativePixelDefinition* m_Inner = null;

		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Both branches reach Smite, so cleanup does not depend on disposing.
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
	}
}
