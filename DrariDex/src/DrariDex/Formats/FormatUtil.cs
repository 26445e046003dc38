using System;
using System.Collections.Generic;
using System.Globalization;

namespace DrariDex
{
    /// <summary>
    /// What the format readers and writers share: geometry as lists of points, attribute values
    /// as CLR values, the schema of a layer and the WGS 84 system of the datasource.
    /// </summary>
    internal static class FormatUtil
    {
        internal static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        /// <summary>
        /// A text parameter, or "" when it is not given.
        /// </summary>
        internal static string Parameter(ParameterList parameters, string key)
        {
            Variant value = parameters.ValueAt(key);
            return value == null ? "" : value.GetValueAsString();
        }

        /// <summary>
        /// The geodetic WGS 84 system of the loaded datasource, or null when it is not loaded.
        /// </summary>
        internal static CoordinateSystem Wgs84()
        {
            return CoordinateSystemRepository.Instance.GetCoordSys(new Identifier("GC", "WGS84_coordinate_system"));
        }

        /// <summary>
        /// The parts of a point or linear geometry: one list of points for a point or a polyline,
        /// one per member for an aggregate. Other geometries have no parts.
        /// </summary>
        internal static List<List<Point>> Parts(Geometry geometry)
        {
            List<List<Point>> parts = new List<List<Point>>();
            if (geometry is PointGeometry point)
            {
                parts.Add(new List<Point> { new Point(point.X, point.Y, point.Z) });
            }
            else if (geometry is Polyline line)
            {
                List<Point> part = new List<Point>();
                Points points = line.GetPoints();
                for (uint i = 0; i < points.Count; i++)
                {
                    part.Add(points[i]);
                }
                parts.Add(part);
            }
            else if (geometry is AggregatePoint pointAggregate)
            {
                for (uint i = 0; i < pointAggregate.GeometryCount; i++)
                {
                    parts.AddRange(Parts(pointAggregate[i]));
                }
            }
            else if (geometry is AggregateLinear lineAggregate)
            {
                for (uint i = 0; i < lineAggregate.GeometryCount; i++)
                {
                    parts.AddRange(Parts(lineAggregate[i]));
                }
            }
            return parts;
        }

        internal static bool IsPoint(Geometry geometry)
        {
            return geometry is PointGeometry || geometry is AggregatePoint;
        }

        internal static PointGeometry MakePoint(double x, double y, double? z)
        {
            return z.HasValue ? new PointGeometry(x, y, z.Value) : new PointGeometry(x, y);
        }

        internal static Polyline MakeLine(List<Point> points, bool threeDimensional)
        {
            Polyline line = new Polyline();
            foreach (Point point in points)
            {
                line.AddPoint(point);
            }
            line.ThreeDimensional = threeDimensional;
            return line;
        }

        /// <summary>
        /// A polyline for one part, an aggregate of polylines for several.
        /// </summary>
        internal static Geometry MakeLinear(List<List<Point>> parts, bool threeDimensional)
        {
            if (parts.Count == 1)
            {
                return MakeLine(parts[0], threeDimensional);
            }
            AggregateLinear aggregate = new AggregateLinear();
            foreach (List<Point> part in parts)
            {
                aggregate.AddGeometry(MakeLine(part, threeDimensional));
            }
            aggregate.ThreeDimensional = threeDimensional;
            return aggregate;
        }

        /// <summary>
        /// The value of a variant as the CLR type of its variant type; null for a null value.
        /// </summary>
        internal static object ToObject(Variant value)
        {
            if (value == null || value.IsNull)
            {
                return null;
            }
            switch (value.Type)
            {
                case VariantType.VariantType_Boolean: return value.GetValueAsBoolean();
                case VariantType.VariantType_Byte:
                case VariantType.VariantType_ShortInteger: return value.GetValueAsShort();
                case VariantType.VariantType_UnsignedByte:
                case VariantType.VariantType_UnsignedShortInteger: return value.GetValueAsUnsignedShort();
                case VariantType.VariantType_Integer: return value.GetValueAsInteger();
                case VariantType.VariantType_UnsignedInteger: return value.GetValueAsUnsignedInteger();
                case VariantType.VariantType_Integer64: return value.GetValueAsInteger64();
                case VariantType.VariantType_UnsignedInteger64: return value.GetValueAsUnsignedInteger64();
                case VariantType.VariantType_Float: return value.GetValueAsFloat();
                case VariantType.VariantType_Double: return value.GetValueAsDouble();
                default: return value.GetValueAsString();
            }
        }

        /// <summary>
        /// A variant of a value read from a file; decimals become doubles and dates ISO text.
        /// </summary>
        internal static Variant ToVariant(object value)
        {
            switch (value)
            {
                case bool b: return new Variant(b);
                case short s: return new Variant(s);
                case ushort us: return new Variant(us);
                case int i: return new Variant(i);
                case uint ui: return new Variant(ui);
                case long l: return new Variant(l);
                case float f: return new Variant(f);
                case double d: return new Variant(d);
                case decimal m: return new Variant((double)m);
                default: return new Variant(Text(value));
            }
        }

        /// <summary>
        /// A value as text that parses back to the same value.
        /// </summary>
        internal static string Text(object value)
        {
            switch (value)
            {
                case null: return "";
                case double d: return d.ToString("R", Invariant);
                case float f: return f.ToString("R", Invariant);
                case DateTime t: return t.ToString("s", Invariant);
                default: return Convert.ToString(value, Invariant);
            }
        }

        /// <summary>
        /// A value of text as the given variant type; text that does not parse stays text.
        /// </summary>
        internal static Variant Parse(string text, VariantType type)
        {
            double d;
            bool b;
            switch (type)
            {
                case VariantType.VariantType_Boolean:
                    if (bool.TryParse(text, out b)) return new Variant(b);
                    break;
                case VariantType.VariantType_CharArray:
                    break;
                default:
                    if (double.TryParse(text, NumberStyles.Float, Invariant, out d))
                    {
                        switch (type)
                        {
                            case VariantType.VariantType_Byte:
                            case VariantType.VariantType_ShortInteger: return new Variant((short)d);
                            case VariantType.VariantType_UnsignedByte:
                            case VariantType.VariantType_UnsignedShortInteger: return new Variant((ushort)d);
                            case VariantType.VariantType_Integer: return new Variant((int)d);
                            case VariantType.VariantType_UnsignedInteger: return new Variant((uint)d);
                            case VariantType.VariantType_Integer64:
                            case VariantType.VariantType_UnsignedInteger64: return new Variant(long.Parse(text, Invariant));
                            case VariantType.VariantType_Float: return new Variant(float.Parse(text, NumberStyles.Float, Invariant));
                            default: return new Variant(d);
                        }
                    }
                    break;
            }
            return new Variant(text);
        }

        /// <summary>
        /// The layer's schema, or, when it has none, the names and types of its first feature's
        /// attributes.
        /// </summary>
        internal static List<AttributeDefinition> Schema(VectorLayer layer)
        {
            List<AttributeDefinition> schema = new List<AttributeDefinition>();
            if (layer.Schema != null && layer.Schema.Count > 0)
            {
                for (uint i = 0; i < layer.Schema.Count; i++)
                {
                    schema.Add(layer.Schema[i]);
                }
            }
            else if (layer.Features.Count > 0)
            {
                NamedAttributes attributes = layer.Features[0].Attributes;
                for (uint i = 0; i < attributes.Count; i++)
                {
                    VariantType type = attributes[i].Value == null ? VariantType.VariantType_CharArray : attributes[i].Value.Type;
                    schema.Add(new AttributeDefinition(attributes[i].Name, type));
                }
            }
            return schema;
        }

        /// <summary>
        /// The attribute names of the features in the order they first appear, each with the type
        /// of its first value.
        /// </summary>
        internal static List<AttributeDefinition> Schema(List<Feature> features)
        {
            List<AttributeDefinition> schema = new List<AttributeDefinition>();
            HashSet<string> names = new HashSet<string>();
            foreach (Feature feature in features)
            {
                for (uint i = 0; i < feature.Attributes.Count; i++)
                {
                    NamedAttribute attribute = feature.Attributes[i];
                    if (names.Add(attribute.Name))
                    {
                        schema.Add(new AttributeDefinition(attribute.Name, attribute.Value.Type));
                    }
                }
            }
            return schema;
        }

        /// <summary>
        /// The value of the feature's attribute of that name, or null.
        /// </summary>
        internal static object Value(Feature feature, string name)
        {
            NamedAttributes attributes = feature.Attributes;
            for (uint i = 0; i < attributes.Count; i++)
            {
                if (attributes[i].Name == name)
                {
                    return ToObject(attributes[i].Value);
                }
            }
            return null;
        }

        /// <summary>
        /// A new layer with the given schema and features.
        /// </summary>
        internal static VectorLayer MakeLayer(string name, List<AttributeDefinition> schema, List<Feature> features, CoordinateSystem coordinateSystem)
        {
            VectorLayer layer = new VectorLayer();
            layer.Name = name;
            AttributeDefinitions definitions = new AttributeDefinitions();
            foreach (AttributeDefinition definition in schema)
            {
                definitions.Add(definition);
            }
            layer.Schema = definitions;
            foreach (Feature feature in features)
            {
                layer.Features.Add(feature);
            }
            layer.CoordinateSystem = coordinateSystem;
            return layer;
        }

        /// <summary>
        /// A feature of a geometry (or none) and of attributes; null values are left out.
        /// </summary>
        internal static Feature MakeFeature(Geometry geometry, IEnumerable<KeyValuePair<string, Variant>> attributes)
        {
            Feature feature = new Feature();
            if (geometry != null)
            {
                feature.Geometry = geometry;
            }
            foreach (KeyValuePair<string, Variant> attribute in attributes)
            {
                if (attribute.Value != null)
                {
                    feature.Attributes.Add(new NamedAttribute(attribute.Key, attribute.Value));
                }
            }
            return feature;
        }
    }
}
