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
