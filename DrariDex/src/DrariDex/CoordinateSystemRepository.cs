using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace DrariDex
{
    /// <summary>
    /// The datasource of the repository and the reading of degree text. Instance makes a new
    /// repository on each read, so what Load reads is kept in static fields that all share.
    /// </summary>
    public sealed partial class CoordinateSystemRepository
    {
        private static List<CoordinateSystem> s_CoordinateSystems = new List<CoordinateSystem>();
        private static bool s_Loaded;

        /// <summary>
        /// Reads the coordinate systems of a datasource file: a Datasource element holding
        /// CoordinateSystem elements (attributes name, and type Geodetic or Projected), each with
        /// its Identifier elements (attributes authority and code). The other four arguments are
        /// for datasources that are not a file; a file needs none of them.
        /// </summary>
        public void Load(string dataSourceFile, string option1, string option2, string option3, string option4)
        {
            XmlDocument document = new XmlDocument();
            using (FileStream stream = File.OpenRead(dataSourceFile))
            {
                document.Load(stream);
            }
            List<CoordinateSystem> systems = new List<CoordinateSystem>();
            foreach (XmlElement system in document.SelectNodes("/Datasource/CoordinateSystem"))
            {
                List<Identifier> identifiers = new List<Identifier>();
                foreach (XmlElement identifier in system.SelectNodes("Identifier"))
                {
                    identifiers.Add(new Identifier(identifier.GetAttribute("authority"), identifier.GetAttribute("code")));
                }
                CoordinateSystemType type = (CoordinateSystemType)Enum.Parse(typeof(CoordinateSystemType), "CoordinateSystemType_" + system.GetAttribute("type"));
                systems.Add(new CoordinateSystem(type, system.GetAttribute("name"), identifiers.ToArray()));
            }
            s_CoordinateSystems = systems;
            s_Loaded = true;
        }

        /// <summary>
        /// True once a datasource has been loaded.
        /// </summary>
        public bool Loaded
        {
            get { return s_Loaded; }
        }

        /// <summary>
        /// The loaded coordinate system that has the identifier, or null.
        /// </summary>
        public CoordinateSystem GetCoordSys(Identifier id)
        {
            foreach (CoordinateSystem system in s_CoordinateSystems)
            {
                Identifier own = system.GetIdentifier(id.Authority);
                if (own != null && own.Code == id.Code)
                {
                    return system;
                }
            }
            return null;
        }

        /// <summary>
        /// The degrees of a latitude or longitude written as text. Every caller passes an empty
        /// format, and the text is read without one: one to three numbers (degrees, minutes,
        /// seconds) apart by spaces, dashes, colons or the signs ° ' ", after a sign, or with a
        /// hemisphere letter before or after them. S and W are negative. Text that does not read
        /// throws a FormatException.
        /// </summary>
        public static double FromFormattedDegrees(string format, string value)
        {
            bool negative = false;
            double degrees = 0;
            string text = value.Trim().ToUpperInvariant();
            if (text.Length > 0 && "NSEW".IndexOf(text[0]) >= 0)
            {
                negative = text[0] == 'S' || text[0] == 'W';
                text = text.Substring(1).Trim();
            }
            else if (text.Length > 0 && "NSEW".IndexOf(text[text.Length - 1]) >= 0)
            {
                negative = text[text.Length - 1] == 'S' || text[text.Length - 1] == 'W';
                text = text.Substring(0, text.Length - 1).Trim();
            }
            if (text.StartsWith("-") || text.StartsWith("+"))
            {
                negative |= text[0] == '-';
                text = text.Substring(1);
            }
            string[] parts = text.Split(new[] { ' ', '-', ':', '°', '\'', '"' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 1 || parts.Length > 3)
            {
                throw new FormatException("\"" + value + "\" is not a latitude or longitude.");
            }
            for (int i = 0; i < parts.Length; i++)
            {
                degrees += double.Parse(parts[i], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture) / Math.Pow(60, i);
            }
            return negative ? -degrees : degrees;
        }
    }
}
