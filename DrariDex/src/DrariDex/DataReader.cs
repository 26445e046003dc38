/*
 * Base class for format readers. Create picks the concrete reader from a format code, and Open
 * stores the datasource name and parameters and marks the reader open. Read passes the stored
 * values to the subclass's ReadLayers and appends each returned layer to the inherited Layers
 * collection. Open and Close only change this stored state, and no datasource is touched until
 * Read runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public abstract class DataReader : DataManager
    {
        /// <summary>
        /// Set by Open and kept after Close; it is null until Open is first called.
        /// </summary>
        private string m_DataSourceName;
        private ParameterList m_Parameters;
        private bool m_IsOpen;

        /// <summary>
        /// Returns the reader of a format named by DetermineFileType. The creation parameters are
        /// not used by any of the formats.
        /// </summary>
        public static DataReader Create(string format, ParameterList parameters)
        {
            // Matching is exact and case-sensitive, so "kml" or a null format falls to the default
            // branch and throws NotSupportedException. KML and KMZ share one reader.
            switch (format)
            {
                case "CSV": return new CSVReader();
                case "GPX": return new GPXReader();
                case "KML":
                case "KMZ": return new KMLReader();
                case "MIF": return new MIFReader();
                case "SHP": return new SHPReader();
                case "TAB": return new TABReader();
                case "XLS": return new XLSReader();
                default: throw new NotSupportedException("There is no reader for the format " + format + ".");
            }
        }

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
        /// Reads every layer of the open datasource into Layers.
        /// </summary>
        public void Read()
        {
            // Call Open first, because the stored name and parameters are passed on as they are.
            // Layers are added as they come, so if enumeration throws part-way, the layers read so
            // far stay in Layers.
            foreach (VectorLayer layer in ReadLayers(m_DataSourceName, m_Parameters))
            {
                Layers.Add(layer);
            }
        }

        protected abstract IEnumerable<VectorLayer> ReadLayers(string dataSourceName, ParameterList parameters);

        private void ReleaseOnDispose()
        {
            Smite();
        }

        internal unsafe DataReader(global::IxbeVo.BDataReader* inner)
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
