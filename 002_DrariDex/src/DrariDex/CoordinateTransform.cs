using System;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	// Concrete coordinate transform constructors.
	public partial class CoordinateTransform : Transform
	{
		// This constructor is useful for providing a wrapper around a transform
		// that is handed back to us from a function called within our wrapper class.
		internal unsafe CoordinateTransform(BCoordTransform* inner, Boolean manage) : base((BTransform*)inner, manage)
		{
		}

		// This constructor is useful for creating a transform from scratch within our managed layer
		// and it is used by all of the managed wrapper classes that inherit from this class.
		protected unsafe CoordinateTransform() : base(0L, true)
		{
		}

		private void ReleaseOnDispose()
		{
			Smite();
		}

		public virtual void DeepCopy(CoordinateTransform value)
		{
			CoordinateTransform.DeepCopy(this, value);
		}

		private void ReleaseOnFinalize()
		{
			Smite();
		}

		protected override void Smite()
		{
			base.Smite();
		}

		/// <summary>
		/// Smite releases the wrapped object on both the dispose and finalize paths. The finally
		/// makes base.Dispose run even when Smite throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if( disposing )
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
