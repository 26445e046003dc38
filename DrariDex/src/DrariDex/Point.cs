/*
 * A point with X and Y and an optional Z, kept in managed fields beside a native pointer released
 * on disposal. Plus and Minus clone the left operand and apply PlusEquals or MinusEquals to the
 * copy, so neither argument changes. Clone, DeepCopy and ValueEquals all deal in the same four
 * fields. Z counts in equality only for three-dimensional points.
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
	public partial class Point : IByteStreamable, ITransformable, ICloneable, IDisposable
	{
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
		/// The result keeps leftSide's three-dimensional flag even though Z is always added. For
		/// example, (1, 2) plus (3, 4, 5) gives X 4, Y 6, Z 5 with the flag false.
		/// </summary>
		public static Point Plus(Point leftSide, Point rightSide)
		{
			Point point = (Point)leftSide.Clone();
			point.PlusEquals(rightSide);
			return point;
		}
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
			if(value != null)
			{
				IxbeVo.nq* pointer = value;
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

		/// <summary>
		/// The coordinates, kept in managed state. Z counts only for a point made with one.
		/// </summary>
		private double m_X;
		private double m_Y;
		private double m_Z;
		private bool m_ThreeDimensional;
		public Point(double x, double y)
		{
			m_X = x;
			m_Y = y;
		}
		/// <summary>
		/// Only this constructor marks the point three-dimensional; setting Z later does not change
		/// the flag.
		/// </summary>
		public Point(double x, double y, double z) : this(x, y)
		{
			m_Z = z;
			m_ThreeDimensional = true;
		}
		public double X
		{
			get { return m_X; }
			set { m_X = value; }
		}
		public double Y
		{
			get { return m_Y; }
			set { m_Y = value; }
		}
		public double Z
		{
			get { return m_Z; }
			set { m_Z = value; }
		}
		public void PlusEquals(Point other)
		{
			m_X += other.m_X;
			m_Y += other.m_Y;
			m_Z += other.m_Z;
		}
		public void MinusEquals(Point other)
		{
			m_X -= other.m_X;
			m_Y -= other.m_Y;
			m_Z -= other.m_Z;
		}
		public virtual object Clone()
		{
			// DeepCopy overwrites these starting coordinates and also copies the flag.
			Point point = new Point(0, 0);
			DeepCopy(point, this);
			return point;
		}
		public static void DeepCopy(Point leftSide, Point rightSide)
		{
			leftSide.m_X = rightSide.m_X;
			leftSide.m_Y = rightSide.m_Y;
			leftSide.m_Z = rightSide.m_Z;
			leftSide.m_ThreeDimensional = rightSide.m_ThreeDimensional;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ValueEquals(Point leftSide, Point rightSide)
		{
			if (leftSide == null || rightSide == null)
			{
				return (object)leftSide == (object)rightSide;
			}
			// Z is compared only when both points are three-dimensional, so (1, 2, 7) and (1, 2,
			// 9) differ. Two 2D points with different stored Z values are still equal.
			return leftSide.m_X == rightSide.m_X && leftSide.m_Y == rightSide.m_Y && leftSide.m_ThreeDimensional == rightSide.m_ThreeDimensional && (!leftSide.m_ThreeDimensional || leftSide.m_Z == rightSide.m_Z);
		}
	}
}
