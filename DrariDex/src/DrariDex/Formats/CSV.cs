using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DrariDex
{
    /// <summary>
    /// Comma separated values: an attribute table without geometry or coordinate system. Each
    /// feature is a row of its attribute values; a row of column names is a feature like any
    /// other. On reading, "FLCN" other than 0 takes the column names from the first row, else the
    /// columns are named Column1, Column2 and so on. Every value is read as text.
    /// </summary>
    internal sealed class CSVReader : DataReader
    {
        internal unsafe CSVReader() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override IEnumerable<VectorLayer> ReadLayers(string dataSourceName, ParameterList parameters)
        {
            List<List<object>> rows = CSVFormat.ReadRows(File.ReadAllText(dataSourceName)).Select(r => r.Cast<object>().ToList()).ToList();
            return new[] { CSVFormat.MakeTable(Path.GetFileNameWithoutExtension(dataSourceName), rows, parameters.GetInteger("FLCN", 0) != 0, null) };
        }
    }

    internal sealed class CSVWriter : DataWriter
    {
        internal unsafe CSVWriter() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_WRITE_TO_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override void WriteLayers(string dataSourceName, ParameterList parameters, List<VectorLayer> layers)
        {
            StringBuilder text = new StringBuilder();
            foreach (VectorLayer layer in layers)
            {
                for (uint i = 0; i < layer.Features.Count; i++)
                {
                    NamedAttributes attributes = layer.Features[i].Attributes;
                    List<string> cells = new List<string>();
                    for (uint j = 0; j < attributes.Count; j++)
                    {
                        cells.Add(CSVFormat.Quote(FormatUtil.Text(FormatUtil.ToObject(attributes[j].Value))));
                    }
                    text.Append(string.Join(",", cells)).Append("\r\n");
                }
            }
            File.WriteAllText(dataSourceName, text.ToString(), new UTF8Encoding(false));
        }
    }

    internal static class CSVFormat
    {
        internal static string Quote(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The rows of comma (or delimiter) separated text; quoted cells may hold delimiters,
        /// quotes and line breaks.
        /// </summary>
        internal static List<List<string>> ReadRows(string text, char delimiter = ',')
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"')
                    {
                        cell.Append(c);
                    }
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                    {
                        cell.Append(c);
                        i++;
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == delimiter)
                {
                    row.Add(cell.ToString());
                    cell.Clear();
                }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    row.Add(cell.ToString());
                    cell.Clear();
                    rows.Add(row);
                    row = new List<string>();
                }
                else
                {
                    cell.Append(c);
                }
            }
            if (cell.Length > 0 || row.Count > 0)
            {
                row.Add(cell.ToString());
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// A layer of rows of values (strings, or the typed values of a spreadsheet), one feature
        /// a row. With namesInFirstRow the first row names the columns. types gives each column's
        /// type, or null for text.
        /// </summary>
        internal static VectorLayer MakeTable(string name, List<List<object>> rows, bool namesInFirstRow, List<VariantType> types)
        {
            int columnCount = rows.Count == 0 ? 0 : rows.Max(r => r.Count);
            List<string> names = new List<string>();
            for (int i = 0; i < columnCount; i++)
            {
                string title = namesInFirstRow && i < rows[0].Count ? FormatUtil.Text(rows[0][i]) : "";
                names.Add(title != "" ? title : "Column" + (i + 1));
            }
            List<AttributeDefinition> schema = new List<AttributeDefinition>();
            for (int i = 0; i < columnCount; i++)
            {
                schema.Add(new AttributeDefinition(names[i], types == null ? VariantType.VariantType_CharArray : types[i]));
            }
            List<Feature> features = new List<Feature>();
            foreach (List<object> row in rows.Skip(namesInFirstRow ? 1 : 0))
            {
                features.Add(FormatUtil.MakeFeature(null, row.Select((value, i) => new KeyValuePair<string, Variant>(names[i], value == null ? null : FormatUtil.ToVariant(value)))));
            }
            return FormatUtil.MakeLayer(name, schema, features, null);
        }
    }
}
