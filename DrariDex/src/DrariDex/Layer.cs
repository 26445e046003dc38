using System;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	// Concrete layer constructors.
	public abstract class Layer : MetadataContainer
	{
		// This constructor is useful for providing a wrapper around a layer
		// that is handed back to us from a function called within our wrapper class.
		internal unsafe Layer(BLayer* inner, Boolean manage) : base((BMetadataContainer*)inner, manage)
		{
		}

		// The name and coordinate system (null when there is none) are kept in managed state.
		private string m_Name = "";
		private CoordinateSystem m_CoordinateSystem;

		protected Layer()
		{
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public CoordinateSystem CoordinateSystem
		{
			get { return m_CoordinateSystem; }
			set { m_CoordinateSystem = value; }
		}

		// A deep copy of the layer, for Layers.DeepCopy.
		internal abstract Layer CopyLayer();

		private void ReleaseOnDispose()
		{
			Smite();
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
		/// Smite runs before base.Dispose on both paths. The finally still runs base.Dispose if
		/// Smite throws.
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
