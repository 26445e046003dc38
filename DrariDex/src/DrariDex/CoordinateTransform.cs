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
		protected unsafe CoordinateTransform() : base(null, true)
		{
		}

		// A coordinate transform is a native object; what it does is the engine's work.
		public override TransformType Type
		{
			get { throw NativeEngine.Missing("Reading a coordinate transform"); }
		}

		public override bool Valid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { throw NativeEngine.Missing("Checking a coordinate transform"); }
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool ConvertSourceToTarget(double* x, double* y)
		{
			throw NativeEngine.Missing("Transforming coordinates");
		}

		public override Point ConvertSourceToTarget(Point inputPoint)
		{
			throw NativeEngine.Missing("Transforming coordinates");
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool ConvertTargetToSource(double* x, double* y)
		{
			throw NativeEngine.Missing("Transforming coordinates");
		}

		public override Point ConvertTargetToSource(Point inputPoint)
		{
			throw NativeEngine.Missing("Transforming coordinates");
		}

		public static void DeepCopy(CoordinateTransform leftSide, CoordinateTransform rightSide)
		{
			throw NativeEngine.Missing("Copying a coordinate transform");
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
