/*
 * Reads one shapefile into a single layer through NetTopologySuite's Esri shapefile reader, and
 * writes each layer as its own shapefile in a folder. The reader turns .dbf fields into the schema
 * and skips deleted records. It converts point, multipoint and line geometries, keeping Z when the
 * shape type has it. The writer builds .dbf fields with unique names of at most 10 characters. It
 * picks one shape type for the layer from its first feature with geometry, then for each feature
 * sets writer.Geometry and every field value before calling Write. SHPFormat holds the WGS 84
 * projection text and the type mappings used by both sides.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using Nts = NetTopologySuite.Geometries;

namespace DrariDex
{
    /// <summary>
    /// ESRI shapefiles (NetTopologySuite.IO.Esri.Shapefile): points, multipoints and polylines
    /// (with elevations as PointZ, PolyLineZ) and their .dbf attributes; a .prj of WGS 84 gives
    /// the layer WGS 84, any other or none no coordinate system. A polyline of one part reads
    /// as a polyline, of several as an aggregate. The writer is opened on a folder and writes each
    /// layer to the file named after it; .dbf names are cut to 10 characters.
    /// </summary>
    internal sealed class SHPReader : DataReader
    {
        internal unsafe SHPReader() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override IEnumerable<VectorLayer> ReadLayers(string dataSourceName, ParameterList parameters)
        {
            List<Feature> features = new List<Feature>();
            List<AttributeDefinition> schema = new List<AttributeDefinition>();
            CoordinateSystem coordinateSystem;
            using (ShapefileReader reader = Shapefile.OpenRead(dataSourceName))
            {
                // Z values are kept only when the file's shape type carries them.
                bool threeDimensional = reader.ShapeType.HasZ();
                coordinateSystem = SHPFormat.IsWgs84(reader.Projection) ? FormatUtil.Wgs84() : null;
                for (int i = 0; i < reader.Fields.Count; i++)
                {
                    DbfField field = reader.Fields[i];
                    // Character fields keep their width, so the writer can recreate a field of the
                    // same size.
                    schema.Add(field.FieldType == NetTopologySuite.IO.Esri.Dbf.DbfType.Character ?
                        new AttributeDefinition(field.Name, VariantType.VariantType_CharArray, (uint)field.Length) :
                        new AttributeDefinition(field.Name, SHPFormat.Type(field)));
                }
                bool deleted;
                // Records flagged as deleted are read but produce no feature.
                while (reader.Read(out deleted))
                {
                    if (!deleted)
                    {
                        // Field values are read from reader.Fields after each Read, in field
                        // order; a null value gives a null attribute.
                        features.Add(FormatUtil.MakeFeature(Geometry(reader.Geometry, threeDimensional),
                            Enumerable.Range(0, reader.Fields.Count).Select(i => new KeyValuePair<string, Variant>(reader.Fields[i].Name, reader.Fields[i].Value == null ? null : FormatUtil.ToVariant(reader.Fields[i].Value)))));
                    }
                }
            }
            return new[] { FormatUtil.MakeLayer(Path.GetFileNameWithoutExtension(dataSourceName), schema, features, coordinateSystem) };
        }

        private static Geometry Geometry(Nts.Geometry geometry, bool threeDimensional)
        {
            if (geometry == null || geometry.IsEmpty)
            {
                return null;
            }
            // Each sub-geometry gives one part; a single Point or LineString gives exactly one. A
            // Z that is NaN becomes 0 in a three-dimensional file.
            List<List<Point>> parts = Enumerable.Range(0, geometry.NumGeometries).Select(i => geometry.GetGeometryN(i).Coordinates
                .Select(c => threeDimensional ? new Point(c.X, c.Y, double.IsNaN(c.Z) ? 0 : c.Z) : new Point(c.X, c.Y)).ToList()).ToList();
            if (geometry is Nts.Point)
            {
                return FormatUtil.MakePoint(parts[0][0].X, parts[0][0].Y, threeDimensional ? parts[0][0].Z : (double?)null);
            }
            if (geometry is Nts.MultiPoint)
            {
                AggregatePoint points = new AggregatePoint();
                parts.ForEach(p => points.AddGeometry(FormatUtil.MakePoint(p[0].X, p[0].Y, threeDimensional ? p[0].Z : (double?)null)));
                return points;
            }
            // Lines of one or several parts go to FormatUtil.MakeLinear. Any other geometry, such
            // as a polygon, gives null.
            return geometry is Nts.MultiLineString || geometry is Nts.LineString ? FormatUtil.MakeLinear(parts, threeDimensional) : null;
        }
    }

    internal sealed class SHPWriter : DataWriter
    {
        internal unsafe SHPWriter() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_WRITE_TO_DIRECTORY | CAP_SUPPORT_VECTOR; }
        }

        /// <summary>
        /// dataSourceName is a folder, and each layer is written to "&lt;layer name&gt;.shp" inside
        /// it.
        /// </summary>
        protected override void WriteLayers(string dataSourceName, ParameterList parameters, List<VectorLayer> layers)
        {
            Nts.GeometryFactory factory = new Nts.GeometryFactory();
            foreach (VectorLayer layer in layers)
            {
                List<AttributeDefinition> schema = FormatUtil.Schema(layer);
                List<DbfField> fields = new List<DbfField>();
                foreach (AttributeDefinition column in schema)
                {
                    // A .dbf name has at most 10 characters; a cut name already taken ends in a number.
                    string name = column.Name.Length > 10 ? column.Name.Substring(0, 10) : column.Name;
                    // For example, "population_2020" and "population_2021" are both cut to
                    // "population". The second then tries n=1, giving "populatio1". If that were
                    // also taken, n=2 cuts the current name to nine characters, giving
                    // "populatio2". From n=10 only eight characters are kept.
                    for (int n = 1; fields.Any(f => f.Name == name); n++)
                    {
                        name = name.Substring(0, System.Math.Min(name.Length, 10 - n.ToString().Length)) + n;
                    }
                    if (column.Type == VariantType.VariantType_CharArray)
                    {
                        // A text column without a length gets a width of 254.
                        fields.Add(new DbfCharacterField(name, column.Length > 0 ? (int)column.Length : 254));
                    }
                    else
                    {
                        fields.Add(DbfField.Create(name, SHPFormat.ClrType(column.Type)));
                    }
                }
                // The first feature that has a geometry decides the shape type for the whole
                // layer.
                Feature first = Enumerable.Range(0, (int)layer.Features.Count).Select(i => layer.Features[(uint)i]).FirstOrDefault(f => f.HasGeometry);
                bool threeDimensional = layer.ThreeDimensional;
                // If no feature has a geometry, or the first one is a single point, the layer is
                // Point. An AggregatePoint gives MultiPoint, and anything else gives PolyLine.
                // Three-dimensional layers use the ZM variants.
                ShapeType shapeType = first == null || FormatUtil.IsPoint(first.Geometry) && !(first.Geometry is AggregatePoint) ? (threeDimensional ? ShapeType.PointZM : ShapeType.Point) :
                    first.Geometry is AggregatePoint ? (threeDimensional ? ShapeType.MultiPointZM : ShapeType.MultiPoint) : (threeDimensional ? ShapeType.PolyLineZM : ShapeType.PolyLine);
                ShapefileWriterOptions options = new ShapefileWriterOptions(shapeType, fields.ToArray());
                // A .prj is written only for a coordinate system with this GC identifier, which
                // the reader's IsWgs84 accepts on reading back.
                Identifier code = layer.CoordinateSystem == null ? null : layer.CoordinateSystem.GetIdentifier("GC");
                if (code != null && code.Code == "WGS84_coordinate_system")
                {
                    options.Projection = SHPFormat.Wgs84Projection;
                }
                using (ShapefileWriter writer = Shapefile.OpenWrite(Path.Combine(dataSourceName, layer.Name + ".shp"), options))
                {
                    for (uint i = 0; i < layer.Features.Count; i++)
                    {
                        Feature feature = layer.Features[i];
                        List<List<Point>> parts = FormatUtil.Parts(feature.Geometry);
                        // Z is included only when the layer is three-dimensional.
                        Nts.Coordinate[][] coordinates = parts.Select(p => p.Select(c => threeDimensional ? new Nts.CoordinateZ(c.X, c.Y, c.Z) : new Nts.Coordinate(c.X, c.Y)).ToArray()).ToArray();
                        // Each feature is built by the layer's shape type rather than its own. In
                        // a Point layer only the first coordinate of the first part is written,
                        // and every line is written as a MultiLineString, even one of a single
                        // part.
                        writer.Geometry = parts.Count == 0 ? null :
                            shapeType.IsPoint() ? factory.CreatePoint(coordinates[0][0]) :
                            shapeType.IsMultiPoint() ? (Nts.Geometry)factory.CreateMultiPointFromCoords(coordinates.Select(c => c[0]).ToArray()) :
                            factory.CreateMultiLineString(coordinates.Select(c => factory.CreateLineString(c)).ToArray());
                        // fields was built in schema order, so fields[j] belongs to schema[j].
                        for (int j = 0; j < schema.Count; j++)
                        {
                            // The Path Manager gives an empty cell as empty text, which a number field keeps as null.
                            object value = FormatUtil.Value(feature, schema[j].Name);
                            if (value != null && fields[j] is DbfCharacterField)
                            {
                                value = FormatUtil.Text(value);
                            }
                            else if (value != null)
                            {
                                // Other values are converted to the field's CLR type with
                                // invariant culture; "12" going into an int field becomes 12.
                                value = "".Equals(value) ? null : System.Convert.ChangeType(value, SHPFormat.ClrType(schema[j].Type), FormatUtil.Invariant);
                            }
                            // The field objects are shared across records, so every value is set
                            // again before each Write.
                            fields[j].Value = value;
                        }
                        writer.Write();
                    }
                }
            }
        }
    }

    internal static class SHPFormat
    {
        /// <summary>
        /// This is the projection text written to the .prj of a WGS 84 layer.
        /// </summary>
        internal const string Wgs84Projection = "GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]";

        internal static bool IsWgs84(string projection)
        {
            // Only geographic definitions qualify, and leading whitespace is ignored. A projected
            // definition beginning with PROJCS is rejected even when it is based on WGS 84.
            return projection != null && projection.TrimStart().StartsWith("GEOGCS") && (projection.Contains("WGS_1984") || projection.Contains("WGS 84"));
        }

        /// <summary>
        /// The CLR type of a .dbf field for a variant type.
        /// </summary>
        internal static System.Type ClrType(VariantType type)
        {
            // Small integers are widened to int, while unsigned 32-bit and all 64-bit integers go
            // to long. Unlisted types become string fields.
            switch (type)
            {
                case VariantType.VariantType_Boolean: return typeof(bool);
                case VariantType.VariantType_Byte:
                case VariantType.VariantType_UnsignedByte:
                case VariantType.VariantType_ShortInteger:
                case VariantType.VariantType_UnsignedShortInteger:
                case VariantType.VariantType_Integer: return typeof(int);
                case VariantType.VariantType_UnsignedInteger:
                case VariantType.VariantType_Integer64:
                case VariantType.VariantType_UnsignedInteger64: return typeof(long);
                case VariantType.VariantType_Float:
                case VariantType.VariantType_Double: return typeof(double);
                default: return typeof(string);
            }
        }

        internal static VariantType Type(DbfField field)
        {
            // The integer kinds are checked before the general numeric one. Any other numeric
            // field reads as Double, and every remaining kind reads as text.
            if (field is DbfLogicalField)
            {
                return VariantType.VariantType_Boolean;
            }
            if (field is DbfNumericInt32Field)
            {
                return VariantType.VariantType_Integer;
            }
            if (field is DbfNumericInt64Field)
            {
                return VariantType.VariantType_Integer64;
            }
            return field is DbfNumericField ? VariantType.VariantType_Double : VariantType.VariantType_CharArray;
        }
    }
}
