/*
 * Abstract base for units, holding a native unit pointer cast from the one given to its internal
 * constructor. Dispose and finalization both end in Smite, which releases the native object and
 * nulls the field so a later call does nothing.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
namespace DrariDex
{
	public abstract class Unit : IDisposable
	{
		private protected unsafe IxbeVo.tx* m_Inner;
		internal unsafe Unit(IxbeVo.BUnit* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
		{
			m_Inner = (IxbeVo.tx*)inner;
		}
		private void ReleaseOnDispose()
		{
			Smite();
		}
		private void ReleaseOnFinalize()
		{
			Smite();
		}
		protected virtual unsafe void Smite()
		{

			IxbeVo.tx* value = m_Inner;
			if(value != null)
			{
				IxbeVo.tx* pointer = value;
				Module1.ihv(pointer);
				Module1.delete(pointer, 24);
			}
			m_Inner = null;
			// Keeps this object alive until the release above completes.
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseOnDispose();
			}
			else
			{
				ReleaseOnFinalize();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
