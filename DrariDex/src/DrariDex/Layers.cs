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

		// The layers in order, kept in managed state.
		private readonly List<Layer> m_Layers = new List<Layer>();

		public Layers()
		{
		}

		public uint Count
		{
			get { return (uint)m_Layers.Count; }
		}

		// An index past the end throws IndexOutOfRangeException, which the enumerator catches.
		public Layer this[uint index]
		{
			get
			{
				if (index >= (uint)m_Layers.Count)
				{
					throw new IndexOutOfRangeException();
				}
				return m_Layers[(int)index];
			}
		}

		public void Add(Layer layer)
		{
			m_Layers.Add(layer);
		}

		public virtual object Clone()
		{
			Layers layers = new Layers();
			DeepCopy(layers, this);
			return layers;
		}

		// Replaces leftSide's layers with copies of rightSide's.
		public static void DeepCopy(Layers leftSide, Layers rightSide)
		{
			if ((object)leftSide != (object)rightSide)
			{
				leftSide.m_Layers.Clear();
				foreach (Layer layer in rightSide.m_Layers)
				{
					leftSide.m_Layers.Add(layer.CopyLayer());
				}
			}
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
