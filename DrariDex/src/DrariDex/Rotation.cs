/*
 * Wraps a native rotation pointer that both Dispose and finalization release through Smite, which
 * frees it once and nulls the field. Clone always throws the exception returned by
 * NativeEngine.Missing, so a Rotation cannot be copied through ICloneable.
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
	public partial class Rotation : IByteStreamable, ICloneable, IDisposable
	{
		private protected unsafe IxbeVo.up* m_Inner;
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

			IxbeVo.up* value = m_Inner;
			if(value != null)
			{
				IxbeVo.up* pointer = value;
				Module1.iiu(pointer);
				Module1.delete(pointer, 24);
			}
			m_Inner = null;
			// KeepAlive holds this object reachable until the native release above has run.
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

		// A rotation is a native object; copying one is the engine's work.
		public virtual object Clone()
		{
			throw NativeEngine.Missing("Copying a rotation");
		}
	}
}
