/*
 * Describes one attribute column by its name, value type and length. Copying and comparing work
 * only on these managed fields, while a separate native object behind m_Inner is released on
 * disposal. The instance DeepCopy and ValueEquals forward to the static forms with this as the
 * left side. DeepCopy overwrites the target in place, and Clone builds a new object from the same
 * three values.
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
	public partial class AttributeDefinition : ICloneable, IDisposable
	{
		/// <summary>
		/// Native object that Smite frees and then sets to null.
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

			// The field is read once and nulled afterwards, so a second Dispose call finds null
			// and frees nothing.
			IxbeVo.vo* value = m_Inner;
			if(value != null)
			{
				IxbeVo.vo* pointer = value;
				Module1.ijl(pointer);
				Module1.delete(pointer, 24);
			}
			m_Inner = null;
			// Keeps this object reachable until the native release above has finished.
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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

		/// <summary>
		/// The column's name, value type and length (0 when none is given), kept in managed state.
		/// </summary>
		private string m_Name;
		private VariantType m_Type;
		private uint m_Length;
		public AttributeDefinition(string name, VariantType type) : this(name, type, 0)
		{
		}
		public AttributeDefinition(string name, VariantType type, uint length)
		{
			m_Name = name;
			m_Type = type;
			m_Length = length;
		}
		public string Name
		{
			get { return m_Name; }
		}
		public VariantType Type
		{
			get { return m_Type; }
		}
		public uint Length
		{
			get { return m_Length; }
		}
		public virtual object Clone()
		{
			return new AttributeDefinition(m_Name, m_Type, m_Length);
		}
		public static void DeepCopy(AttributeDefinition leftSide, AttributeDefinition rightSide)
		{
			leftSide.m_Name = rightSide.m_Name;
			leftSide.m_Type = rightSide.m_Type;
			leftSide.m_Length = rightSide.m_Length;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ValueEquals(AttributeDefinition leftSide, AttributeDefinition rightSide)
		{
			if (leftSide == null || rightSide == null)
			{
				// With a null side, only two nulls compare equal. Two non-null objects match when
				// all three fields are equal, with names compared ordinally by string ==.
				return (object)leftSide == (object)rightSide;
			}
			return leftSide.m_Name == rightSide.m_Name && leftSide.m_Type == rightSide.m_Type && leftSide.m_Length == rightSide.m_Length;
		}
	}
}
