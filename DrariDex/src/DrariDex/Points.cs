/*
 * An ordered list of Point objects kept in managed state, beside a native list pointer that
 * disposal releases. Add appends, the indexer reads by position and Clone copies each point into a
 * new list. The nested enumerator walks the list by calling Count and the indexer, so at each step
 * it sees the list as it is then.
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
	public partial class Points : IByteStreamable, ITransformable, IResolvable, ICloneable, IEnumerable<Point>, IDisposable
	{
		/// <summary>
		/// Native point list owned by this wrapper. Enumerators read it through Count and the indexer.
		/// </summary>
		private protected unsafe IxbeVo.ov* m_Inner;
		private void ReleaseOnDispose()
		{
			Smite();
		}

		public IEnumerator<Point> GetEnumerator()
		{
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
		private void ReleaseOnFinalize()
		{
			Smite();
		}
		protected virtual unsafe void Smite()
		{

			// The native list is freed once and the field nulled, so a second Dispose finds null
			// and does nothing.
			IxbeVo.ov* value = m_Inner;
			if(value != null)
			{
				IxbeVo.ov* pointer = value;
				Module1.ihc(pointer);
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
		/// <summary>
		/// The points in order, kept in managed state.
		/// </summary>
		private readonly List<Point> m_Points = new List<Point>();
		public Points()
		{
		}
		public uint Count
		{
			get { return (uint)m_Points.Count; }
		}
		/// <summary>
		/// An index past the end throws IndexOutOfRangeException, which the enumerator catches.
		/// </summary>
		public Point this[uint index]
		{
			get
			{
				// Any index from Count upward throws. That includes 4294967295, which the
				// enumerator passes before MoveNext has been called.
				if (index >= (uint)m_Points.Count)
				{
					throw new IndexOutOfRangeException();
				}
				return m_Points[(int)index];
			}
		}
		public void Add(Point point)
		{
			m_Points.Add(point);
		}
		public virtual object Clone()
		{
			Points points = new Points();
			foreach (Point point in m_Points)
			{
				// Cloning each point keeps the copy's coordinates independent of this list's
				// points.
				points.Add((Point)point.Clone());
			}
			return points;
		}
		public class enumerator : IEnumerator<Point>
		{
			public Points colInst;

			public int currentIndex;

			public enumerator(Points myArr)
			{
				colInst = myArr;
				currentIndex = -1;
			}
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool MoveNext()
			{
				// With Count 2, currentIndex goes -1, 0, 1 and the third call returns false.
				// Because Count is read each time, a point added mid-enumeration is still visited.
				int lastIndex = (int)colInst.Count - 1;
				int index = currentIndex;
				if (index < lastIndex)
				{
					currentIndex = index + 1;
					return true;
				}
				return false;
			}

			public virtual Point Current
			{
				get
				{
					Point result;
					try
					{
						// An out-of-range index makes the catch below write a message to the
						// console and return null instead of throwing.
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
					// Unlike the typed Current, this one lets any exception from the indexer
					// propagate.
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
