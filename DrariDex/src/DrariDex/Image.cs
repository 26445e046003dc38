using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	/// <summary>
	/// This class is abstract, so only derived image types own an ImageHolder, and they reach it
	/// through the private protected m_Inner.
	/// </summary>
	public abstract class Image: IDisposable {

		#region destructor/finalizer
		protected unsafe virtual void Smite() {
			IxbeVo.ImageHolder* __result__ = m_Inner;
			if (__result__ != null) {
				// Nulled before release, so repeated disposal frees the holder once.
				m_Inner = null;
				IxbeVo.ImageHolder* target = __result__;
				{
					Module1.jru(target);
					Module1.delete(target, 24);
				}
			}
			GC.KeepAlive(this);
		}
		private protected unsafe IxbeVo.ImageHolder* m_Inner = null;

		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				Smite();
			}
			else {
				Smite();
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
