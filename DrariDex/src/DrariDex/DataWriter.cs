/*
 * Base class for format writers that mirrors DataReader. Create picks the concrete writer from a
 * format code, and Open records the target name and parameters. Write collects the VectorLayer
 * entries of the inherited Layers and hands them, with the stored name and parameters, to the
 * subclass's WriteLayers. Nothing is written until Write is called, and Close only clears the open
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public abstract class DataWriter : DataManager
    {
        /// <summary>
        /// Holds the target passed to Open. Close leaves it in place, so a later Write still uses
        /// it.
        /// </summary>
        private string m_DataSourceName;
        private ParameterList m_Parameters;
        private bool m_IsOpen;

        /// <summary>
        /// Returns the writer of a format named by DetermineFileType. The creation parameters are
        /// not used by any of the formats.
        /// </summary>
        public static DataWriter Create(string format, ParameterList parameters)
        {
            // Exact, case-sensitive match. KML and KMZ both get a KMLWriter, and an unknown or
            // null code throws NotSupportedException.
            switch (format)
            {
                case "CSV": return new CSVWriter();
                case "GPX": return new GPXWriter();
                case "KML":
                case "KMZ": return new KMLWriter();
                case "MIF": return new MIFWriter();
                case "SHP": return new SHPWriter();
                case "TAB": return new TABWriter();
                case "XLS": return new XLSWriter();
                default: throw new NotSupportedException("There is no writer for the format " + format + ".");
            }
        }

        /// <summary>
        /// Opens a file, or a folder for a format without CAP_WRITE_TO_FILE. The parameters are
        /// the format's options, such as GPX's field map and MAKE_ROUTES.
        /// </summary>
        public override void Open(string dataSourceName, ParameterList parameters)
        {
            m_DataSourceName = dataSourceName;
            m_Parameters = parameters;
            m_IsOpen = true;
        }

        public override void Close()
        {
            m_IsOpen = false;
        }

        public override bool IsOpen
        {
            get { return m_IsOpen; }
        }

        /// <summary>
        /// Writes the vector layers in Layers to the open datasource.
        /// </summary>
        public void Write()
        {
            // Only VectorLayer entries pass the type test, and any other layer in Layers is left
            // out without error. Example: Layers holding vector, other, vector gives WriteLayers a
            // two-item list in the same order. An empty Layers gives an empty list, and
            // WriteLayers is still called.
            List<VectorLayer> layers = new List<VectorLayer>();
            for (uint i = 0; i < Layers.Count; i++)
            {
                if (Layers[i] is VectorLayer layer)
                {
                    layers.Add(layer);
                }
            }
            WriteLayers(m_DataSourceName, m_Parameters, layers);
        }

        protected abstract void WriteLayers(string dataSourceName, ParameterList parameters, List<VectorLayer> layers);

        private void ReleaseOnDispose()
        {
            Smite();
        }

        /// <summary>
        /// The writer pointer is narrowed to the data-manager base type for DataManager's
        /// constructor.
        /// </summary>
        internal unsafe DataWriter(global::IxbeVo.BDataWriter* inner)
            : base((global::IxbeVo.BDataManager*)(inner))
        {
        }

        private void ReleaseOnFinalize()
        {
            Smite();
        }

        protected override void Smite()
        {
            base.Smite();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }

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
