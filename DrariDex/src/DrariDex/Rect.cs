/*
 * Wraps a native rectangle whose pointer is released on disposal through Smite, which frees it and
 * clears the field. Clone, the static DeepCopy and the static ValueEquals each throw the exception
 * returned by NativeEngine.Missing, with a message naming the operation. The instance DeepCopy and
 * ValueEquals forward to those static forms, so they throw as well.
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
	public partial class Rect : IByteStreamable, ITransformable, ICloneable, IDisposable
	{
		private protected unsafe IxbeVo.nr* m_Inner;
		private void ReleaseOnDispose()
		{
			Smite();
		}
		public virtual void DeepCopy(Rect value)
		{
			DeepCopy(this, value);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ValueEquals(Rect other)
		{
			return ValueEquals(this, other);
		}



		private void ReleaseOnFinalize()
		{
			Smite();
		}
		protected virtual unsafe void Smite()
		{

			IxbeVo.nr* value = m_Inner;
			if(value != null)
			{
				IxbeVo.nr* pointer = value;
				// Module1.ipf is called on the pointer before it is deleted. The field is nulled
				// afterwards, so repeated disposal skips this block.
				Module1.ipf(pointer);
				Module1.delete(pointer, 24);
			}
			m_Inner = null;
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

		// A rectangle is a native object; copying or comparing one is the engine's work.
		public virtual object Clone()
		{
			throw NativeEngine.Missing("Copying a rectangle");
		}

		public static void DeepCopy(Rect leftSide, Rect rightSide)
		{
			throw NativeEngine.Missing("Copying a rectangle");
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool ValueEquals(Rect leftSide, Rect rightSide)
		{
			throw NativeEngine.Missing("Comparing rectangles");
		}
	}
}
