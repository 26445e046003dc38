/*
 * Abstract base for geometries, holding a native geometry pointer that disposal releases and a
 * managed flag for whether elevations are carried. Subclasses supply Type and Clone. Disposal from
 * code and release during finalization both end in Smite, which frees the native object and clears
 * the field so a second call does nothing.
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
	public abstract partial class Geometry : IByteStreamable, ITransformable, ICloneable, IDisposable
	{
		private protected unsafe IxbeVo.GeometryHolder* m_Inner;
		public abstract object Clone();
		private void ReleaseOnDispose()
		{
			Smite();
		}
		private void ReleaseOnFinalize()
		{
			Smite();
		}
		protected virtual unsafe void Smite()
		{

			IxbeVo.GeometryHolder* value = m_Inner;
			if(value != null)
			{
				IxbeVo.GeometryHolder* pointer = value;
				Module1.ibl(pointer);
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
		/// Whether the geometry carries elevations, kept in managed state.
		/// </summary>
		private protected bool m_ThreeDimensional;
		protected Geometry()
		{
		}
		internal unsafe Geometry(IxbeVo.BGeometry* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
		{
			// The incoming pointer is stored as the holder type by a plain pointer cast; the
			// native object itself is not converted here.
			m_Inner = (IxbeVo.GeometryHolder*)inner;
		}
		public abstract GeometryType Type
		{
			get;
		}
		public virtual bool ThreeDimensional
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_ThreeDimensional; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_ThreeDimensional = value; }
		}
	}
}
