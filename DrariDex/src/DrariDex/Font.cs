/*
 * Holds a native font pointer that Smite releases once, from Dispose or the finalizer; copying
 * throws, since it needs the native engine.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	public partial class Font : IByteStreamable, ICloneable, IDisposable
	{
		private protected unsafe FontHolder* m_Inner;

		private void DisposeInner()
		{
			Smite();
		}

		private void FinalizeInner()
		{
			Smite();
		}

		protected virtual unsafe void Smite()
		{
			if (m_Inner != null)
			{
				FontHolder* inner = m_Inner;
				Module1.jha(inner);
				Module1.delete(inner, 24ul);
			}
			// Nulling the field makes repeated disposal harmless, and GC.KeepAlive keeps the
			// object reachable until the native release has finished, so the finalizer cannot run
			// meanwhile.
			m_Inner = null;
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeInner();
				return;
			}
			FinalizeInner();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~Font()
		{
			Dispose(false);
		}

		// A font is a native object; copying one is the engine's work.
		public virtual object Clone()
		{
			throw NativeEngine.Missing("Copying a font");
		}
	}
}
