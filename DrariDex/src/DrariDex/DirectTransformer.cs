/*
 * Owns a native transformer pointer and frees it on Dispose or finalization; both paths run Smite.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	public class DirectTransformer : IDisposable
	{
		private protected unsafe NativeDirectTransformer* m_Inner;

		protected virtual unsafe void Smite()
		{
			if (m_Inner != null)
			{
				NativeDirectTransformer* inner = m_Inner;
				Module1.jcq(inner);
				Module1.delete(inner, 24ul);
			}
			// Cleared even when already null, so a later Dispose or finalizer call skips the
			// release.
			m_Inner = null;
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Smite();
				return;
			}
			Smite();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~DirectTransformer()
		{
			Dispose(false);
		}
	}
}
