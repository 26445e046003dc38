/*
 * Gathers input layers in a managed Layers list and owns a native processor-state pointer that is
 * freed on disposal. SetData replaces the list and AddData appends to it, with the DataReader
 * overloads forwarding the reader's Layers; Process throws because the processing needs the native
 * engine.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	public abstract partial class LayerProcessor : IDisposable
	{
		private protected unsafe NativeLayerProcessorState* m_Inner;

		// The layers set or added as the processor's input, kept in managed state.
		private Layers m_Data = new Layers();

		internal unsafe LayerProcessor(BLayerProcessor* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
		{
			m_Inner = (NativeLayerProcessorState*)inner;
		}

		public virtual void SetData(Layers layers)
		{
			// SetData empties the input by starting a new list, then copies each layer of the
			// argument into it.
			m_Data = new Layers();
			AddData(layers);
		}

		public virtual void AddData(Layers layers)
		{
			// Copies references layer by layer by index; a null layers argument throws on Count,
			// and an empty one adds nothing.
			for (uint i = 0; i < layers.Count; i++)
			{
				m_Data.Add(layers[i]);
			}
		}

		// The processing itself is the native engine's work.
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Process()
		{
			throw NativeEngine.Missing("Processing layers");
		}

		private void DisposeInner()
		{
			Smite();
		}

		public virtual void SetData(DataReader reader)
		{
			SetData(reader.Layers);
		}

		public virtual void AddData(DataReader reader)
		{
			AddData(reader.Layers);
		}

		private void FinalizeInner()
		{
			Smite();
		}

		protected virtual unsafe void Smite()
		{
			if (m_Inner != null)
			{
				NativeLayerProcessorState* inner = m_Inner;
				Module1.irz(inner);
				Module1.delete(inner, 24ul);
			}
			m_Inner = null;
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeInner();
			}
			else
			{
				FinalizeInner();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~LayerProcessor()
		{
			Dispose(false);
		}
	}
}
