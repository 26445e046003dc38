using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	public partial class Georeference: IByteStreamable, IDisposable {
		#region Constructors

		// Perform a deep copy of the underlying C++ object.
		public virtual void DeepCopy(Georeference value) {
			DeepCopy(this, value);
		}
		#endregion
		#region destructor/finalizer
		protected unsafe virtual void Smite() {
			IxbeVo.GeoReferenceHolder* __result__ = m_Inner;
			if (__result__ != null) {
				// Cleared before release, so a second call finds null and nothing is freed twice.
				m_Inner = null;
				IxbeVo.GeoReferenceHolder* target = __result__;
				{
					Module1.jot(target);
					Module1.delete(target, 24);
				}
			}
			GC.KeepAlive(this);
		}
		private protected unsafe IxbeVo.GeoReferenceHolder* m_Inner = null;

		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Both paths call Smite, and no managed resources are handled separately.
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
			// Smite has already cleared the pointer, so finalization would find nothing to
			// release.
			GC.SuppressFinalize(this);
		}
		#endregion

		// A georeference is a native object; copying one is the engine's work.
		public static void DeepCopy(Georeference leftSide, Georeference rightSide) {
			throw NativeEngine.Missing("Copying a georeference");
		}
	}
}
