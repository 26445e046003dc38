/*
 * Reads a MapInfo .mif header and data section together with the .mid rows beside it, and writes a
 * single layer back in the same form. The reader first scans the file as code page 1252 to pick
 * the encoding, then parses the header up to the "Data" line for the delimiter, coordinate system
 * and columns. A Cursor then walks the objects, adding one geometry entry per object, null for
 * those it does not read. These entries are paired by index with the .mid rows. The writer emits a
 * comma-delimited, code page 1252 header and one object plus one .mid row per feature. MIFFormat
 * holds the shared encoding, type tables, word splitting and the Cursor.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DrariDex
{
    /// <summary>
    /// MapInfo Interchange Format: the .mif file holds the columns and the objects, the .mid file
    /// beside it the rows of values. One layer a file. Points, lines, polylines (one or several
    /// sections) and multipoints are read; other objects are rows without geometry. MIF is
    /// two-dimensional, so elevations are not kept. "CoordSys Earth Projection 1, 104" is WGS 84;
    /// a file in any other system is read without a coordinate system.
    /// </summary>
    internal sealed class MIFReader : DataReader
    {
        internal unsafe MIFReader() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override IEnumerable<VectorLayer> ReadLayers(string dataSourceName, ParameterList parameters)
        {
            // The file is first read as code page 1252 only to look for a UTF-8 Charset line; a
            // match on any line counts. The file is then read again in the chosen encoding.
            string[] header = File.ReadAllLines(dataSourceName, MIFFormat.Latin1);
            // The same encoding is used later for the .mid file.
            Encoding encoding = header.Any(l => Regex.IsMatch(l, "^\\s*Charset\\s+\"UTF-8\"", RegexOptions.IgnoreCase)) ? Encoding.UTF8 : MIFFormat.Latin1;
            List<string> lines = File.ReadAllLines(dataSourceName, encoding).ToList();
            char delimiter = '\t';
            CoordinateSystem coordinateSystem = null;
            List<AttributeDefinition> schema = new List<AttributeDefinition>();
            int at = 0;
            // The header ends at a line holding only "Data". Without one, at ends at lines.Count
            // and the cursor finds no objects.
            for (; at < lines.Count && !Regex.IsMatch(lines[at], "^\\s*Data\\s*$", RegexOptions.IgnoreCase); at++)
            {
                string[] words = MIFFormat.Words(lines[at]);
                string keyword = words.Length > 0 ? words[0].ToUpperInvariant() : "";
                if (keyword == "DELIMITER")
                {
                    // The delimiter is the first character between the first pair of quotes, so
                    // Delimiter ";" gives ';'. The default is a tab.
                    delimiter = lines[at].Split('"')[1][0];
                }
                else if (keyword == "COORDSYS" && Regex.IsMatch(lines[at], "^\\s*CoordSys\\s+Earth\\s+Projection\\s+1\\s*,\\s*104\\s*$", RegexOptions.IgnoreCase))
                {
                    // Only this exact form, with nothing after 104, is recognised. A CoordSys with
                    // Bounds or any other system leaves the layer without a coordinate system.
                    coordinateSystem = FormatUtil.Wgs84();
                }
                else if (keyword == "COLUMNS")
                {
                    // "Columns 2" consumes the next two lines by advancing at, each line holding
                    // "name type". "Name Char(30)" becomes a text column, and its width is not
                    // kept.
                    int count = int.Parse(words[1]);
                    for (int i = 0; i < count; i++)
                    {
                        string[] column = MIFFormat.Words(lines[++at]);
                        schema.Add(new AttributeDefinition(column[0], MIFFormat.Type(column[1])));
                    }
                }
            }
            // Objects start on the line after "Data".
            MIFFormat.Cursor cursor = new MIFFormat.Cursor(lines, at + 1);
            List<Geometry> geometries = new List<Geometry>();
            // Each call adds exactly one entry, null included, so geometry i stays aligned with
            // .mid row i.
            while (cursor.NextObject(geometries))
            {
            }
            string mid = Path.ChangeExtension(dataSourceName, ".mid");
            // Without a .mid file there are no rows, and every attribute is null.
            List<List<string>> rows = File.Exists(mid) ? CSVFormat.ReadRows(File.ReadAllText(mid, encoding), delimiter) : new List<List<string>>();
            List<Feature> features = new List<Feature>();
            for (int i = 0; i < geometries.Count; i++)
            {
                // Objects beyond the last row get an empty row, so all their attributes are null.
                // Rows beyond the last object are ignored.
                List<string> row = i < rows.Count ? rows[i] : new List<string>();
                // A missing cell, or an empty cell in a column that is not text, gives null. A
                // Logical cell is true only when it is exactly "T", so "F" and "t" are both false.
                // Other cells go through FormatUtil.Parse.
                features.Add(FormatUtil.MakeFeature(geometries[i], schema.Select((a, j) => new KeyValuePair<string, Variant>(a.Name,
                    j >= row.Count || (row[j] == "" && a.Type != VariantType.VariantType_CharArray) ? null :
                    a.Type == VariantType.VariantType_Boolean ? new Variant(row[j] == "T") : FormatUtil.Parse(row[j], a.Type)))));
            }
            return new[] { FormatUtil.MakeLayer(Path.GetFileNameWithoutExtension(dataSourceName), schema, features, coordinateSystem) };
        }
    }

    internal sealed class MIFWriter : DataWriter
    {
        internal unsafe MIFWriter() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_WRITE_TO_FILE | CAP_SUPPORT_VECTOR; }
        }

        /// <summary>
        /// Only layers[0] is written; any further layers are ignored.
        /// </summary>
        protected override void WriteLayers(string dataSourceName, ParameterList parameters, List<VectorLayer> layers)
        {
            VectorLayer layer = layers[0];
            List<AttributeDefinition> schema = FormatUtil.Schema(layer);
            StringBuilder mif = new StringBuilder();
            StringBuilder mid = new StringBuilder();
            // The header declares the comma delimiter and the WindowsLatin1 charset. Both files
            // are then written in code page 1252, which is what the reader chooses when no UTF-8
            // charset is declared.
            mif.Append("Version 300\r\nCharset \"WindowsLatin1\"\r\nDelimiter \",\"\r\n");
            Identifier code = layer.CoordinateSystem == null ? null : layer.CoordinateSystem.GetIdentifier("GC");
            // Only a coordinate system with this GC identifier writes the WGS 84 CoordSys line.
            // Any other system writes none, so it reads back as no coordinate system.
            if (code != null && code.Code == "WGS84_coordinate_system")
            {
                mif.Append("CoordSys Earth Projection 1, 104\r\n");
            }
            mif.Append("Columns " + schema.Count + "\r\n");
            foreach (AttributeDefinition column in schema)
            {
                // The reader splits column lines on spaces and tabs, so whitespace in a name
                // becomes '_'. For example, "Road name" is written as Road_name.
                mif.Append("  " + Regex.Replace(column.Name, "\\s", "_") + " " + MIFFormat.TypeName(column) + "\r\n");
            }
            // The blank line after Data is skipped by the cursor when it reads objects back.
            mif.Append("Data\r\n\r\n");
            for (uint i = 0; i < layer.Features.Count; i++)
            {
                Feature feature = layer.Features[i];
                List<List<Point>> parts = FormatUtil.Parts(feature.Geometry);
                if (parts.Count == 0)
                {
                    // The reader's Cursor finds no entry for "NONE" in its number table, consumes
                    // no numbers and records a null geometry.
                    mif.Append("none\r\n");
                }
                else if (feature.Geometry is PointGeometry)
                {
                    mif.Append("Point " + Coordinates(parts[0][0]) + "\r\n");
                }
                else if (feature.Geometry is AggregatePoint)
                {
                    // Each part of an AggregatePoint contributes its first point, one pair per
                    // line after the count.
                    mif.Append("Multipoint " + parts.Count + "\r\n" + string.Concat(parts.Select(p => Coordinates(p[0]) + "\r\n")));
                }
                else if (feature.Geometry is Polyline)
                {
                    // A Polyline writes only its first part, as "Pline n" followed by n pairs.
                    mif.Append("Pline " + parts[0].Count + "\r\n" + string.Concat(parts[0].Select(p => Coordinates(p) + "\r\n")));
                }
                else
                {
                    // Everything else, including AggregateLinear, is written as "Pline Multiple
                    // k". Each section is an indented point count followed by its pairs.
                    mif.Append("Pline Multiple " + parts.Count + "\r\n" + string.Concat(parts.Select(part => "  " + part.Count + "\r\n" + string.Concat(part.Select(p => Coordinates(p) + "\r\n")))));
                }
                // The row lists the schema's columns in order and is always joined with ',',
                // matching the Delimiter declared above.
                mid.Append(string.Join(",", schema.Select(column => Value(FormatUtil.Value(feature, column.Name), column.Type))) + "\r\n");
            }
            File.WriteAllText(dataSourceName, mif.ToString(), MIFFormat.Latin1);
            File.WriteAllText(Path.ChangeExtension(dataSourceName, ".mid"), mid.ToString(), MIFFormat.Latin1);
        }

        /// <summary>
        /// Only X and Y are written; MIF keeps no elevation.
        /// </summary>
        private static string Coordinates(Point point)
        {
            return FormatUtil.Text(point.X) + " " + FormatUtil.Text(point.Y);
        }

        /// <summary>
        /// A value in a .mid row: text quoted, logicals as T or F, nothing for null, or for empty text in a column not of text.
        /// </summary>
        private static string Value(object value, VariantType type)
        {
            if (value == null)
            {
                return "";
            }
            // Columns with no MIF type are Char columns, so their values are quoted with inner
            // quotes doubled: He said "hi" becomes "He said ""hi""".
            if (MIFFormat.TypeName(type) == null)
            {
                return "\"" + FormatUtil.Text(value).Replace("\"", "\"\"") + "\"";
            }
            // For a Logical column, an empty-string value is written through FormatUtil.Text, and
            // any other value is converted to T or F.
            return type == VariantType.VariantType_Boolean && !"".Equals(value) ? (System.Convert.ToBoolean(value) ? "T" : "F") : FormatUtil.Text(value);
        }
    }

    internal static class MIFFormat
    {
        /// <summary>
        /// Code page 1252 is used both for the first scan of every file and for every file written.
        /// </summary>
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(1252);

        /// <summary>
        /// Several variant types share one MIF name, so reading back yields a different type. Byte,
        /// UnsignedByte and ShortInteger return as ShortInteger, UnsignedShortInteger as Integer,
        /// and UnsignedInteger as Double.
        /// </summary>
        private static readonly Dictionary<VariantType, string> s_TypeNames = new Dictionary<VariantType, string>
        {
            { VariantType.VariantType_Boolean, "Logical" }, { VariantType.VariantType_Byte, "SmallInt" }, { VariantType.VariantType_ShortInteger, "SmallInt" },
            { VariantType.VariantType_UnsignedByte, "SmallInt" }, { VariantType.VariantType_UnsignedShortInteger, "Integer" }, { VariantType.VariantType_Integer, "Integer" },
            { VariantType.VariantType_UnsignedInteger, "Float" }, { VariantType.VariantType_Float, "Float" }, { VariantType.VariantType_Double, "Float" }
        };

        /// <summary>
        /// The MIF type of a variant type, or null for one kept as text.
        /// </summary>
        internal static string TypeName(VariantType type)
        {
            string name;
            // A null result marks a text column; the overload below turns it into Char(n).
            return s_TypeNames.TryGetValue(type, out name) ? name : null;
        }

        internal static string TypeName(AttributeDefinition column)
        {
            // A text column without a length is written as Char(254).
            return TypeName(column.Type) ?? "Char(" + (column.Length > 0 ? column.Length : 254) + ")";
        }

        internal static VariantType Type(string name)
        {
            // The parenthesised part and case are dropped before the match: "Decimal(10,2)" gives
            // Double, while "Char(30)" and unlisted kinds such as Date give text.
            switch (name.Split('(')[0].ToUpperInvariant())
            {
                case "LOGICAL": return VariantType.VariantType_Boolean;
                case "SMALLINT": return VariantType.VariantType_ShortInteger;
                case "INTEGER": return VariantType.VariantType_Integer;
                case "FLOAT":
                case "DECIMAL": return VariantType.VariantType_Double;
                default: return VariantType.VariantType_CharArray;
            }
        }

        internal static string[] Words(string line)
        {
            return line.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Reads the objects of a MIF file's data section, one a row, taking their numbers from
        /// the lines that follow as needed and skipping the style clauses.
        /// </summary>
        internal sealed class Cursor
        {
            /// <summary>
            /// Clauses that begin with these words are skipped when looking for the start of the
            /// next object.
            /// </summary>
            private static readonly string[] s_Styles = { "PEN", "BRUSH", "SYMBOL", "SMOOTH", "CENTER", "FONT", "SPACING", "JUSTIFY", "ANGLE", "LABEL", "PARALLEL" };
            /// <summary>
            /// These are the numbers each unread object carries, consumed so that the cursor lands
            /// on the next object.
            /// </summary>
            private static readonly Dictionary<string, int> s_Numbers = new Dictionary<string, int> { { "RECT", 4 }, { "ROUNDRECT", 5 }, { "ELLIPSE", 4 }, { "ARC", 6 }, { "TEXT", 4 } };
            /// <summary>
            /// m_Line is the index of the next unread line. m_Words holds numbers taken from the
            /// current object's line or from the following lines.
            /// </summary>
            private readonly List<string> m_Lines;
            private int m_Line;
            private readonly Queue<string> m_Words = new Queue<string>();

            internal Cursor(List<string> lines, int line)
            {
                m_Lines = lines;
                m_Line = line;
            }

            /// <summary>
            /// When no words are queued, following lines are split and queued, blank ones adding
            /// nothing. Running past the end throws ArgumentOutOfRangeException, and values are
            /// parsed with invariant culture.
            /// </summary>
            private double Next()
            {
                while (m_Words.Count == 0)
                {
                    foreach (string word in Words(m_Lines[m_Line++]))
                    {
                        m_Words.Enqueue(word);
                    }
                }
                return double.Parse(m_Words.Dequeue(), FormatUtil.Invariant);
            }

            private List<Point> Next(int count)
            {
                List<Point> points = new List<Point>();
                for (int i = 0; i < count; i++)
                {
                    // X is read into a local first so that the pair is taken in file order, x
                    // before y.
                    double x = Next();
                    points.Add(new Point(x, Next()));
                }
                return points;
            }

            /// <summary>
            /// Adds the next object's geometry (null for one that is not read) and says whether
            /// there was one.
            /// </summary>
            internal bool NextObject(List<Geometry> geometries)
            {
                string[] words;
                // Blank lines and style clauses between objects are skipped. The method returns
                // false once the lines run out.
                do
                {
                    if (m_Line >= m_Lines.Count)
                    {
                        return false;
                    }
                    words = Words(m_Lines[m_Line++]);
                }
                while (words.Length == 0 || s_Styles.Contains(words[0].ToUpperInvariant()));
                // Leftover words from the previous object are discarded so they cannot be read as
                // this object's numbers.
                m_Words.Clear();
                string keyword = words[0].ToUpperInvariant();
                // For "Pline Multiple 2" the first two words are skipped, so "2" is the first
                // number queued.
                bool multiple = words.Length > 1 && words[1].ToUpperInvariant() == "MULTIPLE";
                if (keyword == "TEXT")
                {
                    // The text, in quotes, is on this line or the next; its numbers follow it.
                    string line = m_Lines[m_Line - 1].Contains("\"") ? m_Lines[m_Line - 1] : m_Lines[m_Line++];
                    words = new[] { "" }.Concat(Words(line.Substring(line.LastIndexOf('"') + 1))).ToArray();
                }
                foreach (string word in words.Skip(multiple ? 2 : 1))
                {
                    m_Words.Enqueue(word);
                }
                switch (keyword)
                {
                    case "POINT":
                        // Arguments are evaluated left to right, so x is read before y.
                        geometries.Add(FormatUtil.MakePoint(Next(), Next(), null));
                        break;
                    case "LINE":
                        geometries.Add(FormatUtil.MakeLine(Next(2), false));
                        break;
                    case "PLINE":
                        // "Pline 3" followed by three pairs gives one section of three points.
                        // With Multiple, each section reads its own point count before its pairs.
                        int sections = multiple ? (int)Next() : 1;
                        List<List<Point>> parts = new List<List<Point>>();
                        for (int i = 0; i < sections; i++)
                        {
                            parts.Add(Next((int)Next()));
                        }
                        geometries.Add(multiple ? MultipleLine(parts) : FormatUtil.MakeLine(parts[0], false));
                        break;
                    case "MULTIPOINT":
                        AggregatePoint points = new AggregatePoint();
                        Next((int)Next()).ForEach(p => points.AddGeometry(FormatUtil.MakePoint(p.X, p.Y, null)));
                        geometries.Add(points);
                        break;
                    case "REGION":
                        // A region's polygons are read only to move past their numbers; the object
                        // gets no geometry.
                        int polygons = (int)Next();
                        for (int i = 0; i < polygons; i++)
                        {
                            Next((int)Next());
                        }
                        geometries.Add(null);
                        break;
                    default:
                        int count;
                        // An unknown keyword, "NONE" included, consumes no numbers.
                        for (int i = s_Numbers.TryGetValue(keyword, out count) ? count : 0; i > 0; i--)
                        {
                            Next();
                        }
                        geometries.Add(null);
                        break;
                }
                return true;
            }

            private static AggregateLinear MultipleLine(List<List<Point>> parts)
            {
                AggregateLinear lines = new AggregateLinear();
                parts.ForEach(p => lines.AddGeometry(FormatUtil.MakeLine(p, false)));
                return lines;
            }
        }
    }
}
