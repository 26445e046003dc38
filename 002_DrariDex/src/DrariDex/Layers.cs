using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	// Concrete layers constructors.
	public partial class Layers : MetadataContainer, ITransformable, ICloneable, IEnumerable<Layer>
	{
		// This constructor is useful for providing a wrapper around a layers object 
		// that is handed back to us from a function called within our wrapper class.
		internal unsafe Layers(BLayers* inner, Boolean manage) : base((BMetadataContainer*)inner, manage)
		{
		}

		private void ReleaseOnDispose()
		{
			Smite();
		}

		public virtual void DeepCopy(Layers value)
		{
			Layers.DeepCopy(this, value);
		}

		/// <summary>
		/// Every call returns a fresh enumerator positioned before the first layer. The non-generic
		/// path goes through GetEnumeratorBase, so an override of it changes foreach over
		/// IEnumerable too.
		/// </summary>
		public IEnumerator<Layer> GetEnumerator()
		{
			return new Layers.enumerator(this);
		}

		public virtual System.Collections.IEnumerator GetEnumeratorBase()
		{
			return GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumeratorBase();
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
		/// Same order as the other wrappers: Smite first, then base.Dispose, which the finally
		/// guarantees.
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
