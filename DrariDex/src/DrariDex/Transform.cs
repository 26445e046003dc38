/*
 * Abstract base for coordinate transforms over a native transform pointer. Subclasses provide the
 * type, the validity flag and conversions in both directions. Each conversion comes in two forms:
 * in place through two double pointers with a boolean result, or from one Point to a returned
 * Point. Disposal releases the native object through Smite.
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
	public abstract class Transform : System.IDisposable
	{
		private protected unsafe IxbeVo.np* m_Inner;
		public abstract TransformType Type
		{
			get;
		}
		public abstract bool Valid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract unsafe bool ConvertSourceToTarget(double* x, double* y);
		public abstract Point ConvertSourceToTarget(Point inputPoint);
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract unsafe bool ConvertTargetToSource(double* x, double* y);
		public abstract Point ConvertTargetToSource(Point inputPoint);
		internal unsafe Transform(IxbeVo.BTransform* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
		{
			// The pointer is cast to this wrapper's native type and stored as is.
			m_Inner = (IxbeVo.np*)inner;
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

			IxbeVo.np* value = m_Inner;
			if(value != null)
			{
				IxbeVo.np* pointer = value;
				Module1.iob(pointer);
				Module1.delete(pointer, 24);
				// Here the field is cleared inside the null check. A null pointer stays null
				// either way, so repeated disposal never frees the same object twice.
				m_Inner = null;
			}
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
