/*
 * Reads KML and KMZ files into vector layers and writes vector layers back out in the same form.
 * The reader loads one XML document, either from the file itself or from the first ".kml" entry of
 * the zip. It maps each Schema id to its field types. Every Document or Folder with direct
 * Placemark children becomes one layer, whose features are built by ReadPlacemark and
 * ReadGeometry. The writer emits one Schema with id "schemaN" and one Folder for each layer. Each
 * Placemark points at its Schema through schemaUrl "#schemaN", so the reader's lookup recovers the
 * field types. KMLFormat holds the extension test and the type-name table that both sides share.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace DrariDex
{
    /// <summary>
    /// Keyhole Markup Language 2.2, always WGS 84, and KMZ (a .kmz file), the same zipped. Each layer is a Folder
    /// of Placemarks (points, line strings, or multi-geometries of either) whose attributes are
    /// typed by the layer's Schema. On reading, every Document or Folder that holds Placemarks is a
    /// layer; untyped Data values are read as text, and a Placemark's name is its "Name" attribute
    /// too unless its ExtendedData holds one.
    /// </summary>
    internal sealed class KMLReader : DataReader
    {
        internal unsafe KMLReader() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override IEnumerable<VectorLayer> ReadLayers(string dataSourceName, ParameterList parameters)
        {
            XDocument document;
            // A .kmz is opened through ZipFile, and the first entry whose name ends in ".kml" (any
            // case) is loaded. If there is no such entry, First throws InvalidOperationException.
            if (KMLFormat.Zipped(dataSourceName))
            {
                using (ZipArchive zip = ZipFile(dataSourceName, ZipArchiveMode.Read))
                using (Stream stream = zip.Entries.First(e => e.FullName.EndsWith(".kml", System.StringComparison.OrdinalIgnoreCase)).Open())
                {
                    document = XDocument.Load(stream);
                }
            }
            else
            {
                using (Stream stream = File.OpenRead(dataSourceName))
                {
                    document = XDocument.Load(stream);
                }
            }
            // The namespace is taken from the root element rather than from KMLFormat.Kml, so
            // documents in other KML namespaces or in none are still read. A Schema without an id
            // is keyed by "". Duplicate Schema ids or duplicate SimpleField names make
            // ToDictionary throw.
            XNamespace ns = document.Root.Name.Namespace;
            // The attribute types of each Schema, by its id.
            Dictionary<string, Dictionary<string, VariantType>> schemas = document.Descendants(ns + "Schema").ToDictionary(
                s => (string)s.Attribute("id") ?? "",
                s => s.Elements(ns + "SimpleField").ToDictionary(f => (string)f.Attribute("name"), f => KMLFormat.Type((string)f.Attribute("type"))));
            CoordinateSystem wgs84 = FormatUtil.Wgs84();
            List<VectorLayer> layers = new List<VectorLayer>();
            // Descendants visits nested containers too, but only direct Placemark children are
            // counted. A Folder inside a Document becomes its own layer, and each Placemark lands
            // in exactly one layer, in document order.
            foreach (XElement container in document.Descendants().Where(e => (e.Name == ns + "Document" || e.Name == ns + "Folder") && e.Elements(ns + "Placemark").Any()))
            {
                List<Feature> features = container.Elements(ns + "Placemark").Select(p => ReadPlacemark(p, schemas)).ToList();
                // The layer is named after the container's name element, or after the file when
                // that is missing. Its schema is inferred from the features read rather than taken
                // from the KML Schema.
                layers.Add(FormatUtil.MakeLayer((string)container.Element(ns + "name") ?? Path.GetFileNameWithoutExtension(dataSourceName), FormatUtil.Schema(features), features, wgs84));
            }
            return layers;
        }

        /// <summary>
        /// Attributes are gathered in this order: SchemaData values, then untyped Data values, then
        /// "Name" inserted at the front when no attribute already has that exact key.
        /// </summary>
        private static Feature ReadPlacemark(XElement placemark, Dictionary<string, Dictionary<string, VariantType>> schemas)
        {
            XNamespace ns = placemark.Name.Namespace;
            List<KeyValuePair<string, Variant>> attributes = new List<KeyValuePair<string, Variant>>();
            XElement data = placemark.Element(ns + "ExtendedData");
            if (data != null)
            {
                foreach (XElement schemaData in data.Elements(ns + "SchemaData"))
                {
                    Dictionary<string, VariantType> types;
                    // A schemaUrl of "#schema1" looks up "schema1". A missing or unknown schema
                    // leaves types null, so every SimpleData in it reads as text.
                    schemas.TryGetValue(((string)schemaData.Attribute("schemaUrl") ?? "").TrimStart('#'), out types);
                    foreach (XElement simple in schemaData.Elements(ns + "SimpleData"))
                    {
                        string name = (string)simple.Attribute("name");
                        // A field that its schema does not list, or any field when there is no
                        // schema, is read as text.
                        VariantType type = types != null && types.TryGetValue(name, out type) ? type : VariantType.VariantType_CharArray;
                        // An empty value of a typed field is no value.
                        attributes.Add(new KeyValuePair<string, Variant>(name, simple.Value == "" && type != VariantType.VariantType_CharArray ? null : FormatUtil.Parse(simple.Value, type)));
                    }
                }
                // Data values carry no type, so they become text, and a Data element without a
                // value element becomes "".
                foreach (XElement value in data.Elements(ns + "Data"))
                {
                    attributes.Add(new KeyValuePair<string, Variant>((string)value.Attribute("name"), new Variant((string)value.Element(ns + "value") ?? "")));
                }
            }
            XElement placemarkName = placemark.Element(ns + "name");
            // The key test is case-sensitive, so an attribute called "name" does not stop "Name"
            // from being added.
            if (placemarkName != null && !attributes.Any(a => a.Key == "Name"))
            {
                attributes.Insert(0, new KeyValuePair<string, Variant>("Name", new Variant(placemarkName.Value)));
            }
            // Only the first Point, LineString or MultiGeometry child is used. A Placemark with
            // none of them, such as one holding only a Polygon, gets a null geometry.
            Feature feature = FormatUtil.MakeFeature(ReadGeometry(placemark.Elements().FirstOrDefault(e => e.Name == ns + "Point" || e.Name == ns + "LineString" || e.Name == ns + "MultiGeometry")), attributes);
            // The feature name is the name element's text, or "" when the element is absent.
            feature.Name = (string)placemarkName ?? "";
            return feature;
        }

        private static Geometry ReadGeometry(XElement geometry)
        {
            if (geometry == null)
            {
                return null;
            }
            XNamespace ns = geometry.Name.Namespace;
            // Members are read recursively, and null results are dropped. A MultiGeometry made
            // only of points becomes an AggregatePoint. Otherwise only its Polyline members are
            // kept in an AggregateLinear, so points in a mixed one are lost and an empty one
            // yields an empty AggregateLinear.
            if (geometry.Name.LocalName == "MultiGeometry")
            {
                List<Geometry> members = geometry.Elements().Select(ReadGeometry).Where(g => g != null).ToList();
                if (members.Count > 0 && members.All(g => g is PointGeometry))
                {
                    AggregatePoint points = new AggregatePoint();
                    members.ForEach(g => points.AddGeometry((PointGeometry)g));
                    return points;
                }
                AggregateLinear lines = new AggregateLinear();
                members.OfType<Polyline>().ToList().ForEach(lines.AddGeometry);
                return lines;
            }
            // Tuples are separated by whitespace and their values by commas, parsed with invariant
            // culture. For example, "1,2,3 4,5" gives [[1,2,3],[4,5]], and a non-numeric value
            // throws FormatException.
            List<double[]> coordinates = ((string)geometry.Element(ns + "coordinates") ?? "").Split(new[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Split(',').Select(v => double.Parse(v, FormatUtil.Invariant)).ToArray()).ToList();
            // One tuple with an altitude marks the whole geometry as three-dimensional. In a mixed
            // line, the 2D tuples still become points without Z.
            bool threeDimensional = coordinates.Any(c => c.Length > 2);
            if (geometry.Name.LocalName == "Point")
            {
                // A Point without coordinates yields null; only the first tuple of a Point is
                // used.
                return coordinates.Count == 0 ? null : FormatUtil.MakePoint(coordinates[0][0], coordinates[0][1], threeDimensional ? coordinates[0][2] : (double?)null);
            }
            return FormatUtil.MakeLine(coordinates.Select(c => c.Length > 2 ? new Point(c[0], c[1], c[2]) : new Point(c[0], c[1])).ToList(), threeDimensional);
        }

        /// <summary>
        /// Read mode opens an existing file. Any other mode creates the file or overwrites it. The
        /// ZipArchive takes ownership of the stream and closes it when disposed.
        /// </summary>
        internal static ZipArchive ZipFile(string path, ZipArchiveMode mode)
        {
            return new ZipArchive(mode == ZipArchiveMode.Read ? File.OpenRead(path) : File.Create(path), mode);
        }
    }

    /// <summary>
    /// Writes all layers into a single KML Document, as one Schema and one Folder for each layer.
    /// </summary>
    internal sealed class KMLWriter : DataWriter
    {
        internal unsafe KMLWriter() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_WRITE_TO_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override void WriteLayers(string dataSourceName, ParameterList parameters, List<VectorLayer> layers)
        {
            XNamespace ns = KMLFormat.Kml;
            XElement document = new XElement(ns + "Document", new XElement(ns + "name", Path.GetFileNameWithoutExtension(dataSourceName)));
            for (int i = 0; i < layers.Count; i++)
            {
                VectorLayer layer = layers[i];
                // The ids run "schema1", "schema2" and so on, in layer order. Placemarks refer to
                // them with a leading '#', which the reader strips.
                string id = "schema" + (i + 1);
                List<AttributeDefinition> schema = FormatUtil.Schema(layer);
                document.Add(new XElement(ns + "Schema", new XAttribute("name", layer.Name), new XAttribute("id", id),
                    schema.Select(a => new XElement(ns + "SimpleField", new XAttribute("type", KMLFormat.TypeName(a.Type)), new XAttribute("name", a.Name)))));
                XElement folder = new XElement(ns + "Folder", new XElement(ns + "name", layer.Name));
                for (uint j = 0; j < layer.Features.Count; j++)
                {
                    Feature feature = layer.Features[j];
                    List<XElement> values = new List<XElement>();
                    // Null values are left out entirely, so on reading back such an attribute is
                    // simply absent from the Placemark.
                    for (uint k = 0; k < feature.Attributes.Count; k++)
                    {
                        object value = FormatUtil.ToObject(feature.Attributes[k].Value);
                        if (value != null)
                        {
                            values.Add(new XElement(ns + "SimpleData", new XAttribute("name", feature.Attributes[k].Name), FormatUtil.Text(value)));
                        }
                    }
                    // Null children are ignored by the XElement constructor, so an unnamed feature
                    // has no name element and a feature without geometry has no geometry element.
                    // ExtendedData is written even when it holds no values.
                    folder.Add(new XElement(ns + "Placemark",
                        string.IsNullOrEmpty(feature.Name) ? null : new XElement(ns + "name", feature.Name),
                        new XElement(ns + "ExtendedData", new XElement(ns + "SchemaData", new XAttribute("schemaUrl", "#" + id), values)),
                        feature.Geometry == null ? null : WriteGeometry(feature.Geometry)));
                }
                document.Add(folder);
            }
            XDocument kml = new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement(ns + "kml", document));
            // A KMZ holds a single entry, "doc.kml". It ends in ".kml", so the reader finds it
            // again.
            if (KMLFormat.Zipped(dataSourceName))
            {
                using (ZipArchive zip = KMLReader.ZipFile(dataSourceName, ZipArchiveMode.Create))
                using (Stream stream = zip.CreateEntry("doc.kml").Open())
                {
                    kml.Save(stream);
                }
            }
            else
            {
                kml.Save(dataSourceName);
            }
        }

        /// <summary>
        /// Each part from FormatUtil.Parts becomes a Point or a LineString. Aggregates wrap all of
        /// these in a MultiGeometry, while any other geometry uses the first element, which is null
        /// when there are no parts.
        /// </summary>
        private static XElement WriteGeometry(Geometry geometry)
        {
            XNamespace ns = KMLFormat.Kml;
            List<List<Point>> parts = FormatUtil.Parts(geometry);
            XElement[] elements = parts.Select(part => new XElement(ns + (FormatUtil.IsPoint(geometry) ? "Point" : "LineString"),
                geometry.ThreeDimensional ? new XElement(ns + "altitudeMode", "absolute") : null,
                new XElement(ns + "coordinates", string.Join(" ", part.Select(p => FormatUtil.Text(p.X) + "," + FormatUtil.Text(p.Y) + (geometry.ThreeDimensional ? "," + FormatUtil.Text(p.Z) : "")))))).ToArray();
            return geometry is AggregatePoint || geometry is AggregateLinear ? new XElement(ns + "MultiGeometry", elements) : elements.FirstOrDefault();
        }
    }

    internal static class KMLFormat
    {
        internal static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";

        /// <summary>
        /// A .kmz file is the KML document zipped.
        /// </summary>
        internal static bool Zipped(string path)
        {
            // The choice rests only on the extension, compared without case, so "a.KMZ" is zipped
            // and "a.kml" is not.
            return Path.GetExtension(path).Equals(".kmz", System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Types missing from this table, for example 64-bit integers, are written with type
        /// "string" and read back as text.
        /// </summary>
        private static readonly Dictionary<VariantType, string> s_TypeNames = new Dictionary<VariantType, string>
        {
            { VariantType.VariantType_Boolean, "bool" }, { VariantType.VariantType_ShortInteger, "short" }, { VariantType.VariantType_UnsignedShortInteger, "ushort" },
            { VariantType.VariantType_Integer, "int" }, { VariantType.VariantType_UnsignedInteger, "uint" }, { VariantType.VariantType_Float, "float" },
            { VariantType.VariantType_Double, "double" }
        };

        /// <summary>
        /// The KML type of a variant type; those KML has no type for are written as text.
        /// </summary>
        internal static string TypeName(VariantType type)
        {
            string name;
            return s_TypeNames.TryGetValue(type, out name) ? name : "string";
        }

        internal static VariantType Type(string name)
        {
            // This is a linear reverse search of the table, comparing names with case. A missing,
            // null or unknown type name such as "string" maps to text.
            return s_TypeNames.Where(t => t.Value == name).Select(t => t.Key).DefaultIfEmpty(VariantType.VariantType_CharArray).First();
        }
    }
}
