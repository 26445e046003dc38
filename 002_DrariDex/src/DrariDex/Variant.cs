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
	public sealed partial class Variant : IByteStreamable, ICloneable, IDisposable
	{
		/// <summary>
		/// Native variant owned by this sealed wrapper. Smite and Dispose are therefore not
		/// virtual.
		/// </summary>
		private protected unsafe IxbeVo.VariantHandle* m_Inner;
		private void ReleaseOnDispose()
		{
			Smite();
		}
		public void DeepCopy(Variant value)
		{
			DeepCopy(this, value);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ValueEquals(Variant other)
		{
			return ValueEquals(this, other);
		}
		/// <summary>
		/// Each parameterless getter forwards to its overload, passing that type's zero value, or
		/// false for Boolean. The overloads therefore decide the result in every case.
		/// </summary>
		public sbyte GetValueAsByte()
		{
			return GetValueAsByte(0);
		}
		public byte GetValueAsUnsignedByte()
		{
			return GetValueAsUnsignedByte(0);
		}
		public short GetValueAsShort()
		{
			return GetValueAsShort(0);
		}
		public ushort GetValueAsUnsignedShort()
		{
			return GetValueAsUnsignedShort(0);
		}
		public int GetValueAsInteger()
		{
			return GetValueAsInteger(0);
		}
		public uint GetValueAsUnsignedInteger()
		{
			return GetValueAsUnsignedInteger(0);
		}
		public float GetValueAsFloat()
		{
			return GetValueAsFloat(0f);
		}
		public double GetValueAsDouble()
		{
			return GetValueAsDouble(0.0);
		}
		/// <summary>
		/// The bool is marshalled as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetValueAsBoolean()
		{
			return GetValueAsBoolean(false);
		}
		public long GetValueAsInteger64()
		{
			return GetValueAsInteger64(0L);
		}
		public ulong GetValueAsUnsignedInteger64()
		{
			return GetValueAsUnsignedInteger64(0uL);
		}
		private void ReleaseOnFinalize()
		{
			Smite();
		}
		protected unsafe void Smite()
		{

			IxbeVo.VariantHandle* value = m_Inner;
			// Release is skipped when m_Inner is already null, so disposing more than once does no
			// harm.
			if(value != null)
			{
				IxbeVo.VariantHandle* pointer = value;
				// The native cleanup call precedes delete, which frees the handle's memory.
				Module1.jbw(pointer);
				Module1.delete(pointer, 24);
			}
			m_Inner = null;
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both paths release the native variant in the same way.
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
