/*
 * Holds a native text line pointer that Smite releases once, through Dispose or the finalizer.
 * Clone and the static ValueEquals throw through NativeEngine.Missing, and the instance
 * ValueEquals forwards to the static one, so it throws too.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	public partial class TextLine : IByteStreamable, ITransformable, ICloneable, IDisposable
	{
		private protected unsafe NativeTextLine* m_Inner;

		private void DisposeInner()
		{
			Smite();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ValueEquals(TextLine other)
		{
			return ValueEquals(this, other);
		}

		private void FinalizeInner()
		{
			Smite();
		}

		protected virtual unsafe void Smite()
		{
			if (m_Inner != null)
			{
				NativeTextLine* inner = m_Inner;
				Module1.ljz(inner);
				Module1.delete(inner, 24ul);
			}
			// The field is nulled and GC.KeepAlive holds the object until the native calls return,
			// so repeated disposal does nothing and the finalizer cannot overlap the release.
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

		~TextLine()
		{
			Dispose(false);
		}

		// A text line is a native object; copying or comparing one is the engine's work.
		public virtual object Clone()
		{
			throw NativeEngine.Missing("Copying a text line");
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool ValueEquals(TextLine leftSide, TextLine rightSide)
		{
			throw NativeEngine.Missing("Comparing text lines");
		}
	}
}
