/*
 * Holds an ordered list of AttributeDefinition objects in managed state, beside a native list
 * pointer that disposal releases. Enumeration goes through the nested enumerator, which reads
 * Count and the indexer on each step instead of touching the list directly. Clone copies every
 * definition, and ValueEquals compares the two lists element by element in order. The generic and
 * the non-generic GetEnumerator both end at that same enumerator class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
namespace DrariDex
{
	public partial class AttributeDefinitions : ICloneable, IEnumerable<AttributeDefinition>, IDisposable
	{
		/// <summary>
		/// Native list of attribute definitions, read by enumerators through Count and the indexer.
		/// </summary>
		private protected unsafe IxbeVo.vw* m_Inner;
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ValueEquals(AttributeDefinitions other)
		{
			return ValueEquals(this, other);
		}

		public IEnumerator<AttributeDefinition> GetEnumerator()
		{
			// Each call returns a fresh enumerator that starts before the first item.
			return new enumerator(this);
		}
		
		public virtual IEnumerator GetEnumeratorBase()
		{
			return GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumeratorBase();
		}
		protected virtual unsafe void Smite()
		{

			// The native list is freed once, then the field is nulled, so repeated disposal is
			// harmless.
			IxbeVo.vw* value = m_Inner;
			if(value != null)
			{
				IxbeVo.vw* pointer = value;
				Module1.iju(pointer);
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
		/// The definitions in the order they were added.
		/// </summary>
		private readonly List<AttributeDefinition> m_Definitions = new List<AttributeDefinition>();
		public AttributeDefinitions()
		{
		}
		public uint Count
		{
			get { return (uint)m_Definitions.Count; }
		}
		/// <summary>
		/// An index past the end throws IndexOutOfRangeException, which the enumerator catches.
		/// </summary>
		public AttributeDefinition this[uint index]
		{
			get
			{
				// Valid indexes run from 0 to Count - 1. Because of this check, the cast back to
				// int at the return cannot overflow.
				if (index >= (uint)m_Definitions.Count)
				{
					throw new IndexOutOfRangeException();
				}
				return m_Definitions[(int)index];
			}
		}
		public void Add(AttributeDefinition definition)
		{
			m_Definitions.Add(definition);
		}
		public virtual object Clone()
		{
			AttributeDefinitions definitions = new AttributeDefinitions();
			foreach (AttributeDefinition definition in m_Definitions)
			{
				// Each element is cloned, so the copy shares no AttributeDefinition with this
				// list.
				definitions.Add((AttributeDefinition)definition.Clone());
			}
			return definitions;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ValueEquals(AttributeDefinitions leftSide, AttributeDefinitions rightSide)
		{
			if (leftSide == null || rightSide == null)
			{
				return (object)leftSide == (object)rightSide;
			}
			// Differing counts end the comparison before any element is looked at. Otherwise
			// elements are paired by position, so the same definitions in another order compare
			// unequal.
			if (leftSide.m_Definitions.Count != rightSide.m_Definitions.Count)
			{
				return false;
			}
			for (int i = 0; i < leftSide.m_Definitions.Count; i++)
			{
				if (!AttributeDefinition.ValueEquals(leftSide.m_Definitions[i], rightSide.m_Definitions[i]))
				{
					return false;
				}
			}
			return true;
		}
		public class enumerator : IEnumerator<AttributeDefinition>
		{
			public AttributeDefinitions colInst;

			public int currentIndex;

			public enumerator(AttributeDefinitions myArr)
			{
				colInst = myArr;
				// Starting at -1 makes the first MoveNext move to index 0.
				currentIndex = -1;
			}
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool MoveNext()
			{
				// Count is read on every call, so items added during enumeration are reached. With
				// Count 3, calls move currentIndex from -1 to 0, 1 and 2, and the fourth call sees
				// 2 < 2 fail and returns false. With Count 0, lastIndex is -1 and the first call
				// returns false.
				int lastIndex = (int)colInst.Count - 1;
				int index = currentIndex;
				if (index < lastIndex)
				{
					currentIndex = index + 1;
					return true;
				}
				return false;
			}

			public virtual AttributeDefinition Current
			{
				get
				{
					AttributeDefinition result;
					try
					{
						// Before the first MoveNext, currentIndex -1 casts to 4294967295, which is
						// past the end. The indexer throws, a message is written to the console
						// and null comes back.
						return colInst[(uint)currentIndex];
					}
					catch (IndexOutOfRangeException)
					{
						Console.WriteLine("The current item must be accessed within the range of available items");
						result = null;
					}
					return result;
				}
			}
			object IEnumerator.Current
			{
				get
				{
					// This untyped Current does not catch exceptions from the indexer.
					return colInst[(uint)currentIndex];
				}
			}
			public virtual void Reset()
			{
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
			}
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
	}
}
