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
	public partial class AttributeDefinition : ICloneable, IDisposable
	{
		/// <summary>
		/// Native attribute definition owned by this wrapper. It is null once released.
		/// </summary>
		private protected unsafe IxbeVo.vo* m_Inner;
		public virtual void DeepCopy(AttributeDefinition value)
		{
			DeepCopy(this, value);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ValueEquals(AttributeDefinition other)
		{
			return ValueEquals(this, other);
		}
		protected virtual unsafe void Smite()
		{

			IxbeVo.vo* value = m_Inner;
			// Only a live pointer is released, so repeated calls do nothing further.
			if(value != null)
			{
				IxbeVo.vo* pointer = value;
				// Cleanup runs on the pointer before delete frees its memory.
				Module1.ijl(pointer);
				Module1.delete(pointer, 24);
			}
			m_Inner = null;
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches call Smite directly, so explicit disposal and finalization release
			// identically.
			if (disposing)
			{
				Smite();
			}
			else
			{
				Smite();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
