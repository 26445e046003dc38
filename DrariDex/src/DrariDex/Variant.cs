/*
 * A typed value, such as a number, boolean or string, stored in managed state as a type tag and a
 * boxed value, beside a native handle that disposal releases. The typed constructors funnel into
 * one private constructor that sets the tag and value together. Each GetValueAs method hands its
 * default to ConvertValue, which converts only when the value survives the conversion; the
 * overloads without an argument pass zero or false. Clone, DeepCopy and ValueEquals work on the
 * tag and the boxed value.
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
	public sealed partial class Variant : IByteStreamable, ICloneable, IDisposable
	{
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
		/// Returns 0 both for a stored 0 and for a value that cannot be converted. Use the overload
		/// that takes a default to tell the two apart.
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

			// The native handle is freed once and the field cleared, so a second Dispose skips the
			// release.
			IxbeVo.VariantHandle* value = m_Inner;
			if(value != null)
			{
				IxbeVo.VariantHandle* pointer = value;
				Module1.jbw(pointer);
				Module1.delete(pointer, 24);
			}
			m_Inner = null;
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

		/// <summary>
		/// The value is kept in managed state: its type and the boxed value, which is null for a
		/// null variant.
		/// </summary>
		private VariantType m_Type = VariantType.VariantType_Null;
		private object m_Value;
		public Variant()
		{
		}
		public Variant(string value) : this(VariantType.VariantType_CharArray, value)
		{
		}
		public Variant(double value) : this(VariantType.VariantType_Double, value)
		{
		}
		public Variant(int value) : this(VariantType.VariantType_Integer, value)
		{
		}
		public Variant(long value) : this(VariantType.VariantType_Integer64, value)
		{
		}
		public Variant([MarshalAs(UnmanagedType.U1)] bool value) : this(VariantType.VariantType_Boolean, value)
		{
		}
		public Variant(float value) : this(VariantType.VariantType_Float, value)
		{
		}
		public Variant(short value) : this(VariantType.VariantType_ShortInteger, value)
		{
		}
		public Variant(uint value) : this(VariantType.VariantType_UnsignedInteger, value)
		{
		}
		public Variant(ushort value) : this(VariantType.VariantType_UnsignedShortInteger, value)
		{
		}
		/// <summary>
		/// Sets type and value together or not at all, so a variant keeps VariantType_Null exactly
		/// when it holds no value.
		/// </summary>
		private Variant(VariantType type, object value)
		{
			// A null string makes a null variant.
			if (value != null)
			{
				m_Type = type;
				m_Value = value;
			}
		}
		public VariantType Type
		{
			get
			{
				return m_Type;
			}
		}
		public bool IsNull
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_Value == null;
			}
		}
		public sbyte GetValueAsByte(sbyte defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public byte GetValueAsUnsignedByte(byte defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public short GetValueAsShort(short defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public ushort GetValueAsUnsignedShort(ushort defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public int GetValueAsInteger(int defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public uint GetValueAsUnsignedInteger(uint defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public float GetValueAsFloat(float defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public double GetValueAsDouble(double defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetValueAsBoolean([MarshalAs(UnmanagedType.U1)] bool defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public long GetValueAsInteger64(long defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		public ulong GetValueAsUnsignedInteger64(ulong defaultValue)
		{
			return ConvertValue(defaultValue);
		}
		/// <summary>
		/// Numbers are written in the invariant culture, and doubles and floats so that they read
		/// back equal. A null variant gives "".
		/// </summary>
		public string GetValueAsString()
		{
			// Formats 0.1 as "0.1" with a dot under any culture. Other values go through
			// Convert.ToString, so true gives "True".
			if (m_Value is double || m_Value is float)
			{
				return ((IFormattable)m_Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
			}
			return Convert.ToString(m_Value, System.Globalization.CultureInfo.InvariantCulture) ?? "";
		}
		/// <summary>
		/// The value converted to T when that loses nothing (2.0 gives 2, but 2.5 gives no
		/// integer; true and false are 1 and 0); a string is read as a boolean or an invariant
		/// number first. Otherwise, and for a null variant, defaultValue comes back.
		/// </summary>
		private T ConvertValue<T>(T defaultValue)
		{
			object value = m_Value;
			string text = value as string;
			// A string is first read as a boolean, then as an invariant number, and text that is
			// neither is treated as no value. So "true" gives 1 as an integer and "2.0" gives 2,
			// while "abc" gives defaultValue.
			if (text != null)
			{
				bool flag;
				double number;
				if (bool.TryParse(text, out flag))
				{
					value = flag;
				}
				else if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
				{
					value = number;
				}
				else
				{
					value = null;
				}
			}
			if (value != null)
			{
				// Out-of-range values, such as 300 for sbyte or -1 for an unsigned type, make
				// ChangeType throw OverflowException. The catch below turns that into
				// defaultValue.
				try
				{
					// Converting both sides to double and comparing them rejects lossy results.
					// For example, 2.5 as int becomes 2, and 2 != 2.5, so defaultValue is
					// returned. Likewise 2.0 as a boolean becomes true, which is 1, and is
					// rejected, and double 0.1 as a float does not read back equal. NaN never
					// equals itself, so it gives defaultValue even when T is double.
					object result = Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
					if (Convert.ToDouble(result) == Convert.ToDouble(value))
					{
						return (T)result;
					}
				}
				catch (OverflowException)
				{
				}
			}
			return defaultValue;
		}
		public object Clone()
		{
			Variant variant = new Variant();
			DeepCopy(variant, this);
			return variant;
		}
		/// <summary>
		/// Copies rightSide's type and value into leftSide.
		/// </summary>
		public static void DeepCopy(Variant leftSide, Variant rightSide)
		{
			leftSide.m_Type = rightSide.m_Type;
			leftSide.m_Value = rightSide.m_Value;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ValueEquals(Variant leftSide, Variant rightSide)
		{
			if (leftSide == null || rightSide == null)
			{
				return (object)leftSide == (object)rightSide;
			}
			// The type tags must match, so 2 as an int and 2 as a long differ. Equals compares the
			// boxed values by value, and two null variants are equal.
			return leftSide.m_Type == rightSide.m_Type && Equals(leftSide.m_Value, rightSide.m_Value);
		}
	}
}
