using System;
using System.Collections.Generic;

namespace DrariDex
{
    /// <summary>
    /// MapInfo TAB is a binary format that no package here reads or writes: this reader and
    /// writer are a stand-in that says so when opened. MIF/MID carries the same tables.
    /// </summary>
    internal sealed class TABReader : DataReader
    {
        internal unsafe TABReader() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_SUPPORT_VECTOR; }
        }

        public override void Open(string dataSourceName, ParameterList parameters)
        {
            throw new NotSupportedException(TABFormat.Message);
        }

        protected override IEnumerable<VectorLayer> ReadLayers(string dataSourceName, ParameterList parameters)
        {
            throw new NotSupportedException(TABFormat.Message);
        }
    }

    internal sealed class TABWriter : DataWriter
    {
        internal unsafe TABWriter() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_WRITE_TO_FILE | CAP_SUPPORT_VECTOR; }
        }

        public override void Open(string dataSourceName, ParameterList parameters)
        {
            throw new NotSupportedException(TABFormat.Message);
        }

        protected override void WriteLayers(string dataSourceName, ParameterList parameters, List<VectorLayer> layers)
        {
            throw new NotSupportedException(TABFormat.Message);
        }
    }

    internal static class TABFormat
    {
        internal const string Message = "The MapInfo TAB format is not available here. Use MapInfo Interchange (.mif) instead.";
    }
}
