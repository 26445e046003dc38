/*
 * Holds the tracker's user preferences (coordinate display formats, units, time and heading
 * settings, log mode, data file path and window placement) and stores them as attributes and child
 * elements of a Preferences element in an XML file. The constructor gives every field a default.
 * Load then overwrites only the values whose attribute or element is present, so a partial file
 * keeps the defaults for the rest. Save writes every field back under the same names Load reads,
 * so a saved file loads back to the same values. Both methods share m_xmlDoc, which
 * Utilities.InitXmlDoc prepares with a GeographicTrackerSettings root before use.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using GeoTrackNET;

namespace GeographicTrackerLibrary
{
	public class SystemSettings
	{
		// application settings
		MyFormat			m_latFormat;
		MyFormat			m_lonFormat;
		GPSDistanceUnits	m_elevationUnits;
		SpeedUnitsEnum		m_speedUnits;
		HeadingSettingEnum	m_headingSetting;
		TimeSettingEnum		m_timeSetting;
		int					m_utcOffset;
		bool				m_minimizeAtStartup;
		LogTypeEnum			m_logType;
		string				m_datasourceFilename;
		/// <summary>
		/// Point and Size are structs held in fields, which lets Load set X, Y, Width and Height
		/// one at a time in place.
		/// </summary>
		Point				m_mainFormLocation;
		Point				m_pathManagerLocation;
		Size				m_pathManagerSize;
		bool				m_autoGeneratePathNames; 

		/// <summary>
		/// Kept between calls; Load and Save each prepare it through Utilities.InitXmlDoc before
		/// touching it.
		/// </summary>
		private XmlDocument	m_xmlDoc;	// used to save and load in Xml format


		/// <summary>
		/// Both coordinate formats start from identical settings, with the hemisphere shown as a
		/// sign prefix.
		/// </summary>
		public SystemSettings()
		{
			// set defaults
			m_latFormat = new MyFormat("DD.","DD.","DD.$o",'d',MyFormat.HemiDesignator.SignPrefix);
			m_lonFormat	= new MyFormat("DD.","DD.","DD.$o",'d',MyFormat.HemiDesignator.SignPrefix);
			m_elevationUnits	= GPSDistanceUnits.Feet;
			m_speedUnits		= SpeedUnitsEnum.MilesPerHour;
			m_headingSetting	= HeadingSettingEnum.True;
			m_timeSetting		= TimeSettingEnum.Local;
			m_utcOffset			= 0;
			m_minimizeAtStartup	= false;
			m_logType			= LogTypeEnum.Append;
			m_datasourceFilename= Utilities.CommonDataPath + "\\tracker.xml"; // data source for mapinfo table with path data
			m_mainFormLocation	= new Point(-999,-999); // -999 means results in centering the form
			// The path manager position and size use the same -999 sentinel as the main form.
			m_pathManagerLocation= new Point(-999,-999);
			m_pathManagerSize	= new Size(-999,-999);
			m_autoGeneratePathNames = false;

		}
		
		public string DatasourceFilename{ get{ return m_datasourceFilename; } set{ m_datasourceFilename = value;}}
		public MyFormat LatFormat{ get{ return m_latFormat; } set{ m_latFormat = value;}}
		public MyFormat LonFormat{ get{ return m_lonFormat; } set{ m_lonFormat = value;}}
		public GPSDistanceUnits ElevationUnits{ get{ return m_elevationUnits; } set{m_elevationUnits = value;}}
		public SpeedUnitsEnum SpeedUnits{ get{ return m_speedUnits; } set{m_speedUnits = value;}}
		public HeadingSettingEnum HeadingSetting{ get{ return m_headingSetting; } set{m_headingSetting= value;}}
		public TimeSettingEnum TimeSetting{ get{ return m_timeSetting; } set{m_timeSetting= value;}}
		public int UTCOffset{ get{ return m_utcOffset; } set{m_utcOffset= value;}}
		public bool MinimizeAtStartup{ get{ return m_minimizeAtStartup; } set{m_minimizeAtStartup= value;}}
		public LogTypeEnum LogType{ get{ return m_logType; } set{m_logType= value;}}
		public Point MainFormLocation{ get{ return m_mainFormLocation; } set{m_mainFormLocation= value;}}
		public Point PathManagerLocation{ get{ return m_pathManagerLocation; } set{m_pathManagerLocation= value;}}
		public Size PathManagerSize{ get{ return m_pathManagerSize; } set{m_pathManagerSize= value;}}
		public bool AutoGeneratePathNames{ get{ return m_autoGeneratePathNames; } set{m_autoGeneratePathNames = value;}}


		/// <summary>
		/// Throws FileNotFoundException up front when the file is missing. Otherwise, errors from
		/// XmlDocument.Load, from Enum.Parse (an unknown name) or from Convert (text that is not
		/// numeric or boolean) reach the caller, and any fields read before the failure stay
		/// changed.
		/// </summary>
		public bool	Load(string filename)
		{
			bool retVal = false;
			
			if( !File.Exists( filename ) )
				throw new FileNotFoundException("The file "+filename+" does not exist.");

			Utilities.InitXmlDoc(ref m_xmlDoc, "GeographicTrackerSettings");
			m_xmlDoc.Load( filename );

			// settings node
			XmlNode settingsNode = m_xmlDoc.DocumentElement.SelectSingleNode("Preferences");
			// With no Preferences element, every setting keeps its current value.
			if( settingsNode != null) 
			{
				// Lat format node
				XmlNode formatNode = settingsNode.SelectSingleNode("LatFormat");
				if( formatNode != null )
				{
					m_latFormat.ImportFromXml(formatNode.SelectSingleNode("Format"));
				}

				// Lon format node
				formatNode = settingsNode.SelectSingleNode("LonFormat");
				if( formatNode != null )
				{
					m_lonFormat.ImportFromXml(formatNode.SelectSingleNode("Format"));
				}

				// Each attribute is optional and handled on its own. Enums are parsed by name,
				// matching the names Save writes with Convert.ToString; for example,
				// ElevationUnits="Feet" gives GPSDistanceUnits.Feet.
				XmlNode valNode = settingsNode.Attributes["ElevationUnits"];
				if (valNode != null)
					m_elevationUnits = (GPSDistanceUnits)Enum.Parse(typeof(GPSDistanceUnits),valNode.Value);
				valNode = settingsNode.Attributes["SpeedUnits"];
				if (valNode != null)
					m_speedUnits = (SpeedUnitsEnum)Enum.Parse(typeof(SpeedUnitsEnum),valNode.Value);
				valNode = settingsNode.Attributes["HeadingSetting"];
				if (valNode != null)
					m_headingSetting = (HeadingSettingEnum)Enum.Parse(typeof(HeadingSettingEnum),valNode.Value);
				valNode = settingsNode.Attributes["TimeSetting"];
				if (valNode != null)
					m_timeSetting = (TimeSettingEnum)Enum.Parse(typeof(TimeSettingEnum),valNode.Value);
				valNode = settingsNode.Attributes["UTCOffset"];
				if (valNode != null)
					m_utcOffset = Convert.ToInt32(valNode.Value);
				valNode = settingsNode.Attributes["MinimizeAtStartup"];
				if (valNode != null)
					m_minimizeAtStartup = Convert.ToBoolean(valNode.Value);
				valNode = settingsNode.Attributes["LogType"];
				if (valNode != null)
					m_logType = (LogTypeEnum)Enum.Parse(typeof(LogTypeEnum),valNode.Value);
				valNode = settingsNode.Attributes["DatasourceFilename"];
				if (valNode != null)
					m_datasourceFilename = valNode.Value;
				// X and Y are separate attributes. A file with MainFormX="120" but no MainFormY
				// yields (120, -999), with Y taken from the default.
				valNode = settingsNode.Attributes["MainFormX"];
				if (valNode != null)
					m_mainFormLocation.X = Convert.ToInt32(valNode.Value);
				valNode = settingsNode.Attributes["MainFormY"];
				if (valNode != null)
					m_mainFormLocation.Y = Convert.ToInt32(valNode.Value);
				valNode = settingsNode.Attributes["PathManagerX"];
				if (valNode != null)
					m_pathManagerLocation.X = Convert.ToInt32(valNode.Value);
				valNode = settingsNode.Attributes["PathManagerY"];
				if (valNode != null)
					m_pathManagerLocation.Y = Convert.ToInt32(valNode.Value);
				valNode = settingsNode.Attributes["PathManagerWidth"];
				if (valNode != null)
					m_pathManagerSize.Width = Convert.ToInt32(valNode.Value);
				valNode = settingsNode.Attributes["PathManagerHeight"];
				if (valNode != null)
					m_pathManagerSize.Height = Convert.ToInt32(valNode.Value);
				valNode = settingsNode.Attributes["AutoGeneratePathNames"];
				if (valNode != null)
					m_autoGeneratePathNames = Convert.ToBoolean(valNode.Value);
			}
			return retVal;
		}

		/// <summary>
		/// Creates the target directory when it is missing, builds a Preferences element holding
		/// every setting, appends it to the root and writes the file.
		/// </summary>
		public void Save(string filename)
		{
			Utilities.InitXmlDoc(ref m_xmlDoc, "GeographicTrackerSettings");

			if( !Directory.Exists( Path.GetDirectoryName(filename) ) )
				Directory.CreateDirectory( Path.GetDirectoryName(filename) );
			
			// Throws if Utilities.InitXmlDoc left no document or a root with another name; the
			// name comparison is case-sensitive.
			if( m_xmlDoc == null )
				throw new Exception("No xml document exists to save to.");
			
			if( m_xmlDoc.DocumentElement == null || string.Compare(m_xmlDoc.DocumentElement.Name, "GeographicTrackerSettings") != 0 )
				throw new Exception("Xml document has not been properly initialized to save to.");
			
			// settings node
			XmlElement settingsNode = m_xmlDoc.CreateElement("Preferences");
			// Scalars become attributes: enums as their names and booleans as "True" or "False",
			// which Convert.ToBoolean in Load accepts back.
			settingsNode.SetAttribute("ElevationUnits", Convert.ToString(m_elevationUnits));
			settingsNode.SetAttribute("SpeedUnits", Convert.ToString(m_speedUnits));
			settingsNode.SetAttribute("HeadingSetting", Convert.ToString(m_headingSetting));
			settingsNode.SetAttribute("TimeSetting", Convert.ToString(m_timeSetting));
			settingsNode.SetAttribute("UTCOffset", Convert.ToString(m_utcOffset));
			settingsNode.SetAttribute("MinimizeAtStartup", Convert.ToString(m_minimizeAtStartup));
			settingsNode.SetAttribute("LogType", Convert.ToString(m_logType));
			settingsNode.SetAttribute("DatasourceFilename", m_datasourceFilename);
			// Window geometry is split into separate integer attributes, mirroring the
			// per-component reads in Load.
			settingsNode.SetAttribute("MainFormX", m_mainFormLocation.X.ToString());
			settingsNode.SetAttribute("MainFormY", m_mainFormLocation.Y.ToString());
			settingsNode.SetAttribute("PathManagerX", m_pathManagerLocation.X.ToString());
			settingsNode.SetAttribute("PathManagerY", m_pathManagerLocation.Y.ToString());
			settingsNode.SetAttribute("PathManagerWidth", m_pathManagerSize.Width.ToString());
			settingsNode.SetAttribute("PathManagerHeight", m_pathManagerSize.Height.ToString());
			settingsNode.SetAttribute("AutoGeneratePathNames", Convert.ToString(m_autoGeneratePathNames));

			// Each format is wrapped in a LatFormat or LonFormat element whose child is the
			// element returned by ExportToXml. Load passes the child named Format back to
			// ImportFromXml, so the two must agree on that name.
			XmlElement formatNode = m_xmlDoc.CreateElement("LatFormat");
			formatNode.AppendChild(m_latFormat.ExportToXml(m_xmlDoc));
			settingsNode.AppendChild(formatNode);

			formatNode = m_xmlDoc.CreateElement("LonFormat");
			formatNode.AppendChild(m_lonFormat.ExportToXml(m_xmlDoc));
			settingsNode.AppendChild(formatNode);

			m_xmlDoc.DocumentElement.AppendChild(settingsNode);

			m_xmlDoc.Save( filename );
		}
	}
}
