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
	public partial class Point : IByteStreamable, ITransformable, ICloneable, IDisposable
	{
		/// <summary>
		/// Native point owned by this wrapper. It is null once released.
		/// </summary>
		private protected unsafe IxbeVo.nq* m_Inner;
		private void ReleaseOnDispose()
		{
			Smite();
		}
		public virtual void DeepCopy(Point value)
		{
			DeepCopy(this, value);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ValueEquals(Point other)
		{
			return ValueEquals(this, other);
		}

		/// <summary>
		/// Returns a new point, and the caller must dispose it. PlusEquals is applied to the object
		/// Clone returns, not to leftSide. A null leftSide throws before anything is added.
		/// </summary>
		public static Point Plus(Point leftSide, Point rightSide)
		{
			Point point = (Point)leftSide.Clone();
			point.PlusEquals(rightSide);
			return point;
		}
		/// <summary>
		/// Mirrors Plus, but applies MinusEquals to the clone of leftSide.
		/// </summary>
		public static Point Minus(Point leftSide, Point rightSide)
		{
			Point point = (Point)leftSide.Clone();
			point.MinusEquals(rightSide);
			return point;
		}
		private void ReleaseOnFinalize()
		{
			Smite();
		}
		protected virtual unsafe void Smite()
		{

			IxbeVo.nq* value = m_Inner;
			// m_Inner is cleared even when it was already null, so repeated calls are harmless.
			if(value != null)
			{
				IxbeVo.nq* pointer = value;
				// Native cleanup runs before delete frees the block, never after.
				Module1.ibi(pointer);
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
	}
}
