/*
 * Owns a native list of text lines; Smite runs Module1.khi on the pointer, frees it with
 * Module1.delete and nulls the field, so disposal and finalization release it at most once. Clone
 * throws through NativeEngine.Missing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	public partial class TextLines : IByteStreamable, ITransformable, ICloneable, IDisposable
	{
		private protected unsafe NativeTextLines* m_Inner;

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
				NativeTextLines* inner = m_Inner;
				Module1.khi(inner);
				Module1.delete(inner, 24ul);
			}
			m_Inner = null;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Both branches end in Smite; the disposing flag only chooses between DisposeInner and
		/// FinalizeInner, which do the same.
		/// </summary>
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

		~TextLines()
		{
			Dispose(false);
		}

		// A list of text lines is a native object; copying one is the engine's work.
		public virtual object Clone()
		{
			throw NativeEngine.Missing("Copying a list of text lines");
		}
	}
}
