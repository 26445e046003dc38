/*
 * Converts GPX files to vector layers and back. The reader parses the file with LINQ to XML, turns
 * each wpt, rte and trk element into a feature through ReadFeature, and makes up to three layers;
 * each layer's schema comes from its features' attributes, and its coordinate system comes from
 * FormatUtil.Wgs84(). The writer splits every feature's geometry into parts with FormatUtil.Parts
 * and builds waypoint, route and track elements, which it gathers in separate lists before writing
 * the root. Both directions share the field tables in GPXFormat, whose first column is the
 * attribute or parameter name and whose second is the GPX element name.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace DrariDex
{
    /// <summary>
    /// GPS Exchange Format 1.1, always WGS 84. Reading gives a layer of waypoints (points), one of
    /// routes (polylines) and one of tracks (an aggregate of a polyline a segment), those that are
    /// not empty. The GPX fields become attributes named as the Path Manager names them (Name,
    /// Comment, Description, ...); the simple elements of a point's or path's extensions become
    /// attributes named after them.
    /// </summary>
    internal sealed class GPXReader : DataReader
    {
        internal unsafe GPXReader() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override IEnumerable<VectorLayer> ReadLayers(string dataSourceName, ParameterList parameters)
        {
            // The stream is closed as soon as the document is loaded; from then on only the
            // in-memory root is used.
            XElement root;
            using (Stream stream = File.OpenRead(dataSourceName))
            {
                root = XDocument.Load(stream).Root;
            }
            // Child elements are looked up in the root's own namespace, so a file with no
            // namespace, or with a different one, reads as long as its children share it.
            XNamespace ns = root.Name.Namespace;
            // A wpt missing lat or lon throws, because double.Parse is given null.
            List<Feature> waypoints = root.Elements(ns + "wpt").Select(e => ReadFeature(e, GPXFormat.WaypointFields, ReadPoint(e))).ToList();
            List<Feature> routes = root.Elements(ns + "rte").Select(e => ReadFeature(e, GPXFormat.PathFields, Line(e.Elements(ns + "rtept")))).ToList();
            List<Feature> tracks = root.Elements(ns + "trk").Select(e => ReadFeature(e, GPXFormat.PathFields, Track(e.Elements(ns + "trkseg")))).ToList();
            CoordinateSystem wgs84 = FormatUtil.Wgs84();
            List<VectorLayer> layers = new List<VectorLayer>();
            // A list with no features makes no layer, so a file holding only tracks returns a
            // single Tracks layer.
            foreach (KeyValuePair<string, List<Feature>> layer in new Dictionary<string, List<Feature>> { { "Waypoints", waypoints }, { "Routes", routes }, { "Tracks", tracks } })
            {
                if (layer.Value.Count > 0)
                {
                    // Every attribute read here is a string variant, so every column in the schema
                    // is text.
                    layers.Add(FormatUtil.MakeLayer(layer.Key, FormatUtil.Schema(layer.Value), layer.Value, wgs84));
                }
            }
            return layers;
        }

        /// <summary>
        /// The position of a wpt, rtept or trkpt, three-dimensional when it has an elevation.
        /// </summary>
        private static PointGeometry ReadPoint(XElement point)
        {
            XElement elevation = point.Element(point.Name.Namespace + "ele");
            // lon becomes X and lat becomes Y. Parsing with the invariant culture makes "47.5"
            // read the same whatever the machine's locale.
            return FormatUtil.MakePoint(double.Parse((string)point.Attribute("lon"), CultureInfo.InvariantCulture), double.Parse((string)point.Attribute("lat"), CultureInfo.InvariantCulture),
                elevation == null ? (double?)null : double.Parse(elevation.Value, CultureInfo.InvariantCulture));
        }

        private static Polyline Line(IEnumerable<XElement> points)
        {
            List<PointGeometry> read = points.Select(ReadPoint).ToList();
            // The line is three-dimensional if even one of its points has an ele element.
            return FormatUtil.MakeLine(read.Select(p => new Point(p.X, p.Y, p.Z)).ToList(), read.Any(p => p.ThreeDimensional));
        }

        private static AggregateLinear Track(IEnumerable<XElement> segments)
        {
            // A trk with no trkseg still gives a feature, holding an empty aggregate.
            AggregateLinear track = new AggregateLinear();
            foreach (XElement segment in segments)
            {
                Polyline line = Line(segment.Elements(segment.Name.Namespace + "trkpt"));
                track.AddGeometry(line);
                // The track is three-dimensional if any of its segments is.
                track.ThreeDimensional |= line.ThreeDimensional;
            }
            return track;
        }

        private static Feature ReadFeature(XElement element, string[,] fields, Geometry geometry)
        {
            XNamespace ns = element.Name.Namespace;
            List<KeyValuePair<string, Variant>> attributes = new List<KeyValuePair<string, Variant>>();
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                XElement field = element.Element(ns + fields[i, 1]);
                if (field != null)
                {
                    // For link, the value is the href attribute rather than the element text, and
                    // a link without href gives "".
                    attributes.Add(new KeyValuePair<string, Variant>(fields[i, 0], new Variant(fields[i, 1] == "link" ? (string)field.Attribute("href") ?? "" : field.Value)));
                }
            }
            XElement extensions = element.Element(ns + "extensions");
            if (extensions != null)
            {
                // Only extension elements without child elements become attributes. Their own
                // namespace is ignored, and only the local name is kept.
                foreach (XElement extension in extensions.Elements().Where(e => !e.HasElements))
                {
                    // DecodeName reverses the EncodeLocalName used by the writer, so a name such
                    // as "My Field" written as My_x0020_Field reads back as "My Field".
                    attributes.Add(new KeyValuePair<string, Variant>(XmlConvert.DecodeName(extension.Name.LocalName), new Variant(extension.Value)));
                }
            }
            Feature feature = FormatUtil.MakeFeature(geometry, attributes);
            // The name also stays in the Name attribute; when there is no name element, the
            // feature's name is "".
            feature.Name = (string)element.Element(ns + "name") ?? "";
            return feature;
        }
    }

    /// <summary>
    /// Writes waypoints from point features, and tracks from linear features, a segment a part,
    /// or routes when "MAKE_ROUTES" is true. The field map (a GPX field such as "Name" to the
    /// attribute that fills it) is given in the parameters; a point or path without a mapped name
    /// takes the feature's name. Attributes that fill no field are kept in the extensions.
    /// </summary>
    internal sealed class GPXWriter : DataWriter
    {
        internal unsafe GPXWriter() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_WRITE_TO_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override void WriteLayers(string dataSourceName, ParameterList parameters, List<VectorLayer> layers)
        {
            XNamespace ns = GPXFormat.Gpx;
            bool makeRoutes = parameters.GetBoolean("MAKE_ROUTES", false);
            List<XElement> waypoints = new List<XElement>();
            List<XElement> routes = new List<XElement>();
            List<XElement> tracks = new List<XElement>();
            foreach (VectorLayer layer in layers)
            {
                for (uint i = 0; i < layer.Features.Count; i++)
                {
                    Feature feature = layer.Features[i];
                    Geometry geometry = feature.Geometry;
                    // Features without geometry are left out of the file.
                    if (geometry == null)
                    {
                        continue;
                    }
                    // Geometries that Parts does not handle, such as polygons, give no parts, so
                    // none of the branches below writes anything for them.
                    List<List<Point>> parts = FormatUtil.Parts(geometry);
                    if (FormatUtil.IsPoint(geometry))
                    {
                        // Each point part holds exactly one point. An aggregate of three points
                        // becomes three wpt elements that carry the same fields.
                        waypoints.AddRange(parts.Select(p => PointElement("wpt", p[0], geometry.ThreeDimensional, Fields(feature, parameters, GPXFormat.WaypointFields))));
                    }
                    else if (makeRoutes)
                    {
                        // Each part becomes its own rte with repeated fields, so a polyline
                        // aggregate of two parts writes two routes, whereas a track keeps both
                        // parts as segments of one trk.
                        routes.AddRange(parts.Select(p => new XElement(ns + "rte", Fields(feature, parameters, GPXFormat.PathFields), p.Select(q => PointElement("rtept", q, geometry.ThreeDimensional, null)))));
                    }
                    else if (parts.Count > 0)
                    {
                        tracks.Add(new XElement(ns + "trk", Fields(feature, parameters, GPXFormat.PathFields), parts.Select(p => new XElement(ns + "trkseg", p.Select(q => PointElement("trkpt", q, geometry.ThreeDimensional, null))))));
                    }
                }
            }
            // GPX 1.1 requires every wpt to come before every rte and every trk after both;
            // gathering the three lists separately keeps that order whatever order the layers come
            // in. The dx prefix is declared once on the root so that extension elements do not
            // each redeclare the namespace.
            XElement gpx = new XElement(ns + "gpx", new XAttribute("version", "1.1"), new XAttribute("creator", "DrariDex"),
                new XAttribute(XNamespace.Xmlns + "dx", GPXFormat.Extensions.NamespaceName), waypoints, routes, tracks);
            new XDocument(new XDeclaration("1.0", "utf-8", null), gpx).Save(dataSourceName);
        }

        private static XElement PointElement(string name, Point point, bool threeDimensional, IEnumerable<XElement> fields)
        {
            // Coordinates are written with the round-trip format, so they parse back to the same
            // doubles.
            return new XElement(GPXFormat.Gpx + name, new XAttribute("lat", FormatUtil.Text(point.Y)), new XAttribute("lon", FormatUtil.Text(point.X)),
                threeDimensional ? new XElement(GPXFormat.Gpx + "ele", FormatUtil.Text(point.Z)) : null, fields);
        }

        /// <summary>
        /// The GPX fields of a feature, in the schema's order, then its other attributes as
        /// extensions.
        /// </summary>
        private static List<XElement> Fields(Feature feature, ParameterList parameters, string[,] fields)
        {
            XNamespace ns = GPXFormat.Gpx;
            List<XElement> elements = new List<XElement>();
            HashSet<string> mapped = new HashSet<string>();
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                // The parameter is keyed by the field's attribute name. For example, Comment =
                // "Notes" fills cmt from the Notes attribute, and Notes then stays out of the
                // extensions.
                string column = FormatUtil.Parameter(parameters, fields[i, 0]);
                mapped.Add(column);
                // When a field is unmapped, only Name falls back to the feature's name; other
                // unmapped fields give null, which Text turns into "", so they are skipped.
                string text = FormatUtil.Text(column != "" ? FormatUtil.Value(feature, column) : fields[i, 0] == "Name" ? feature.Name : null);
                if (text != "")
                {
                    elements.Add(fields[i, 1] == "link" ? new XElement(ns + "link", new XAttribute("href", text)) : new XElement(ns + fields[i, 1], text));
                }
            }
            List<XElement> extensions = new List<XElement>();
            for (uint i = 0; i < feature.Attributes.Count; i++)
            {
                NamedAttribute attribute = feature.Attributes[i];
                object value = FormatUtil.ToObject(attribute.Value);
                // Attributes with null values are not written as extensions.
                if (!mapped.Contains(attribute.Name) && value != null)
                {
                    // EncodeLocalName turns attribute names that are not valid XML names, such as
                    // names with spaces, into legal element names.
                    extensions.Add(new XElement(GPXFormat.Extensions + XmlConvert.EncodeLocalName(attribute.Name), FormatUtil.Text(value)));
                }
            }
            if (extensions.Count > 0)
            {
                elements.Add(new XElement(ns + "extensions", extensions));
            }
            return elements;
        }
    }

    internal static class GPXFormat
    {
        internal static readonly XNamespace Gpx = "http://www.topografix.com/GPX/1/1";

        /// <summary>
        /// The namespace of the attributes kept in the extensions.
        /// </summary>
        internal static readonly XNamespace Extensions = "urn:draridex:attributes";

        /// <summary>
        /// The Path Manager's GPX fields and their elements, in the order GPX 1.1 gives them.
        /// </summary>
        internal static readonly string[,] WaypointFields =
        {
            { "Time", "time" }, { "Magnetic_Variation", "magvar" }, { "Geoid_Height", "geoidheight" }, { "Name", "name" },
            { "Comment", "cmt" }, { "Description", "desc" }, { "Src", "src" }, { "Link", "link" }, { "Symbol", "sym" }, { "Type", "type" }
        };

        /// <summary>
        /// rte and trk share these fields, and both list them in this same order in GPX 1.1.
        /// </summary>
        internal static readonly string[,] PathFields =
        {
            { "Name", "name" }, { "Comment", "cmt" }, { "Description", "desc" }, { "Src", "src" }, { "Link", "link" }, { "Number", "number" }, { "Type", "type" }
        };
    }
}
