/*
 * Declares two exception types built from either a native IxbeVo exception pointer or a managed
 * message, and two disposable classes using the Dispose(bool) pattern. ByteArray owns one native
 * block pointer and releases it through Smite on both dispose paths.
 */
using System;

namespace DrariDex
{
	public class GeoTransformException: IxbeVoException
	{
		/// <summary>
		/// Hands the native exception pointer to the base constructor, which builds the managed
		/// exception from it.
		/// </summary>
		public unsafe GeoTransformException(IxbeVo.BException* inner):base(inner){}
		public GeoTransformException(string message, Exception inner)
			: base(message, inner)
		{ }
		public GeoTransformException(string message)
			: base(message)
		{ }

	}
}





namespace DrariDex
{
	public class GeoTranslateException: IxbeVoException
	{
		public unsafe GeoTranslateException(IxbeVo.BException* inner):base(inner){}
		public GeoTranslateException(string message, Exception inner)
			: base(message, inner)
		{ }
		public GeoTranslateException(string message)
			: base(message)
		{ }
	}
}

namespace DrariDex
{
	using System;
	using System.Runtime.ConstrainedExecution;

	public class GeometryFactory : IDisposable
	{
		protected GeometryFactory()
		{
		}

		void DisposeManaged()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			    DisposeManaged();
		}

		/// <summary>
		///   The dispose method that implements IDisposable.</summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
	}

	public class ByteArray : IDisposable
	{
		/// <summary>
		/// Native block owned by this instance; it is set to null once released.
		/// </summary>
		private protected unsafe IxbeVo.NativeBlock2* m_Inner;

		void DisposeManaged()
		{
			Smite();
		}

		void DisposeUnmanaged()
		{
			Smite();
		}

		protected virtual unsafe void Smite()
		{
			{
				// Copies the pointer into a local so the null check and both native calls use the
				// same value.
				var local1 = m_Inner;
				if (local1 != null)
				{
					IxbeVo.NativeBlock2* local2 = local1;
					Module1.sw_besquare(local2);
					Module1.delete(local2, 24);
				}
			}
			// Clearing the field makes a repeated Smite call skip freeing, so the block is never
			// released twice.
			m_Inner = null;
			// Keeps this object reachable until the native release calls above have finished.
			GC.KeepAlive(this);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			    DisposeManaged();
			else
			{
			    DisposeUnmanaged();
			}
		}

		/// <summary>
		///   The dispose method that implements IDisposable.</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
