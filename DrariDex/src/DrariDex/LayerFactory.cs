using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	public class LayerFactory: IDisposable {
		protected LayerFactory() {
		}

		#region destructor/finalizer
		/// <summary>
		/// This method is empty, so disposing a base LayerFactory releases nothing and any cleanup
		/// belongs in a derived override.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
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
