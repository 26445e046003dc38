using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;

[assembly: InternalsVisibleTo("DrariDex.Formats.Tests")]

namespace DrariDex
{
	public abstract class DataManager : IDisposable
	{
		private protected unsafe BDataManager* m_Inner;

		public abstract void Open(string dataSourceName, ParameterList parameters);

		public abstract void Close();

		public abstract bool IsOpen { [return: MarshalAs(UnmanagedType.U1)] get; }

		/// <summary>
		/// The folder the format libraries were loaded from. The formats are built into this
		/// assembly, so the path is only kept.
		/// </summary>
		public static string FormatLibPath { get; set; }

		private static readonly string[] s_FileTypes = { "CSV", "GPX", "KML", "KMZ", "MIF", "SHP", "TAB", "XLS" };

		/// <summary>
		/// The format name of a file, taken from its extension, or "NONE".
		/// </summary>
		public static string DetermineFileType(string filename)
		{
			string type = Path.GetExtension(filename).TrimStart('.').ToUpperInvariant();
			return Array.IndexOf(s_FileTypes, type) >= 0 ? type : "NONE";
		}

		/// <summary>
		/// The CAP_* bits of the format.
		/// </summary>
		protected abstract uint Capabilities { get; }

		/// <summary>
		/// True when the format has every bit of capabilities.
		/// </summary>
		public bool HasCapabilities(uint capabilities)
		{
			return (Capabilities & capabilities) == capabilities;
		}

		private Layers m_Layers;

		/// <summary>
		/// The layers read, or to be written. They are managed objects of their own, so they stay
		/// usable after the reader or writer is closed and disposed.
		/// </summary>
		public Layers Layers
		{
			get { return m_Layers ?? (m_Layers = new Layers()); }
		}

		private void DisposeInner()
		{
			Smite();
		}

		private void FinalizeInner()
		{
			Smite();
		}

		/// <summary>
		/// Releases only through mgf, and the pointer is cleared, so repeated calls are harmless.
		/// </summary>
		protected virtual unsafe void Smite()
		{
			if (m_Inner != null)
			{
				Module1.mgf(m_Inner);
				m_Inner = null;
			}
			GC.KeepAlive(this);
		}

		internal unsafe DataManager(BDataManager* inner)
		{
			// The pointer is stored before the license check. If the check throws, the finalizer
			// still runs Smite on the half-built object and releases it.
			m_Inner = inner;
			// Construction fails only when neither the transform license nor the translate license
			// is held.
			if (!IxbeVoComponent.LicensedTransform && !IxbeVoComponent.LicensedTranslate)
			{
				throw new IxbeVoException(IxbeVoLicenseProvider.NoLicensedComponentMessage());
			}
		}

		internal unsafe BDataManager* InnerDataManager => m_Inner;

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

		~DataManager()
		{
			Dispose(false);
		}

		/// <summary>
		/// The capability values are bit flags and can be combined with bitwise OR.
		/// </summary>
		public static uint CAP_READ_FROM_FILE = 1u;

		public static uint CAP_READ_FROM_DIRECTORY = 2u;

		public static uint CAP_READ_FROM_FILE_LIST = 4u;

		public static uint CAP_WRITE_TO_FILE = 8u;

		public static uint CAP_WRITE_TO_DIRECTORY = 16u;

		public static uint CAP_TEXT_FEATURES = 32u;

		public static uint CAP_WRITE_TO_FILE_OPTIMIZED = 64u;

		public static uint CAP_DATABASE = 16777216u;

		/// <summary>
		/// 16777344 = 16777216 + 128, so this value also carries the CAP_DATABASE bit.
		/// </summary>
		public static uint CAP_READ_FROM_DATABASE = 16777344u;

		/// <summary>
		/// 16777472 = 16777216 + 256, so this value also carries the CAP_DATABASE bit.
		/// </summary>
		public static uint CAP_WRITE_TO_DATABASE = 16777472u;

		public static uint CAP_SUPPORT_VECTOR = 512u;

		public static uint CAP_SUPPORT_RASTER = 1024u;

		public static uint CAP_BLOCK_DEFS = 2048u;

		public static uint CAP_NATIVE_FEATURE_ACCESS = 4096u;

		public static uint CAP_SUPPORT_CLIPPING = 8192u;
	}
}
