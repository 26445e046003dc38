/*
 * Parses an XML license key into product, version, licensee, expiry, order number and
 * authorization code, and models GPS readings. SELVOVANSatelliteInfo holds one satellite's
 * readings, filled from a native struct pointer, from another instance or from a SatInfo element.
 * BMGPVTInfo gathers one position, velocity and time fix together with a list of those satellites.
 * Its Update merges a partial fix by taking only the field groups whose bits are set in the
 * source's ValidFlags, and ages satellites out of the list when they go unrefreshed. Both GPS
 * types write themselves to XML, either as a DOM node or through an XmlWriter, and read back the
 * same element layout.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace GeoTrackNET
{
	/// <summary>
	/// SELVOVANGeoTrackLicense is a stub License for the SELVOVANGeoTrackLicenseProvider that is returned from a call to
	/// SELVOVANGeoTrackLicenseProvider.GetLicense.  It is just a simple present / not present stub class that is used for blocking initialization
	/// of components when not licensed for use.
	/// </summary>
	public abstract class SELVOVANGeoTrackLicense : License, System.IDisposable
	{
		private SELVOVANGeoTrackLicenseProvider m_Owner;		// the license provider that spawned this license

		/// <summary>
		/// Kept exactly as passed to the constructor and returned unchanged by LicenseKey.
		/// </summary>
		private string m_Key;							// license license key (as XML)
		private string m_Product;						// product name
		/// <summary>
		/// Stays null when the product element has no version attribute.
		/// </summary>
		private Version m_Version;						// product version
		private string m_Licensee;						// licensee name
		private string m_OrderNumber;					// order number
		private string m_AuthCode;						// authorization code
		/// <summary>
		/// Stays at default(DateTime), which is DateTime.MinValue, when the licensee element has no
		/// expires attribute. It is DateTime.MaxValue when that attribute is "never".
		/// </summary>
		private DateTime m_Expires;						// expiration
						
		#region Properties

			public override string LicenseKey
			{
				get	{ return m_Key; }
			}

			public string Product
			{
				get	{ return m_Product; }
			}

			public Version ProductVersion
			{
				get	{ return m_Version; }
			}

			public string Licensee
			{
				get	{ return m_Licensee; }
			}

			public string OrderNumber
			{
				get	{ return m_OrderNumber; }
			}

			public string AuthorizationCode
			{
				get	{ return m_AuthCode; }
			}

			public DateTime Expires
			{
				get	{ return m_Expires;	}
			}
		#endregion

		/// <summary>
		/// Every XPath is absolute from a root license element. A field whose node is absent stays
		/// null or default. LoadXml throws XmlException on a malformed key, so no license object is
		/// created in that case.
		/// </summary>
		protected SELVOVANGeoTrackLicense( SELVOVANGeoTrackLicenseProvider owner, string key )
		{
			m_Owner = owner;
			m_Key = key;

			// load the XML that comprises the license key
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, DTDs or external entities referenced by the key text are not
			// fetched while it loads.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml( key );

			// read the product tag
			XmlNode productTag = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::product/child::text()");
			if ( productTag != null )
				m_Product = productTag.Value;

			// read the product version
			XmlNode sourceNode = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::product/attribute::version");
			if ( sourceNode != null )
			{
				string ver = sourceNode.Value;
				// Version needs at least major.minor, so "2.1" gives major 2 and minor 1, while a
				// single number such as "2" throws ArgumentException out of the constructor.
				m_Version = new Version( ver );
			}

			// read the licensee name
			XmlNode licenseeTag = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::licensee/child::text()");
			if ( licenseeTag != null )
				m_Licensee = licenseeTag.Value;

			// read the expiration date
			XmlNode expirationTag = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::licensee/attribute::expires");
			if ( expirationTag != null )
			{
				// A fixed en-US culture with user overrides off makes parsing read month first and
				// ignore the machine's regional settings.
				CultureInfo ci = new CultureInfo( "en-US", false );
				DateTimeFormatInfo format = ci.DateTimeFormat;
			
				// The "never" match is exact and case-sensitive; "Never" falls through to
				// Convert.ToDateTime and throws FormatException.
				m_Expires = DateTime.MaxValue;
				if ( !expirationTag.Value.Equals("never") )
					m_Expires = Convert.ToDateTime( expirationTag.Value, format );
			}

			// read the order numer
			XmlNode orderTag = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::product/attribute::ordernumber");
			if ( orderTag != null )
				m_OrderNumber = orderTag.Value;

			// read the authorization code
			XmlNode authorizationTag = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::authcode/child::text()");
			if ( authorizationTag != null )
				m_AuthCode = authorizationTag.Value;
		}

	#region IDisposable Members

		/// <summary>
		/// Holds no cleanup of its own; the subclasses chain into it with the same disposing flag.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if ( disposing )
			{
			}
		}

		/// <summary>
		/// Sealed so every subclass disposes through Dispose(bool); it suppresses finalization
		/// after the disposing pass.
		/// </summary>
		public sealed override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize( this );
		}
		#endregion
	} // SELVOVANGeoTrackLicense

	/// <summary>
	/// Only forwards to the base constructor, so the design-time kind differs from the run-time
	/// kind by type alone.
	/// </summary>
	public class SELVOVANGeoTrackDesigntimeLicense : SELVOVANGeoTrackLicense
	{
		public SELVOVANGeoTrackDesigntimeLicense( SELVOVANGeoTrackLicenseProvider owner, string key ) :
			base( owner, key )
		{
			// nothing special is done for this license class
		}

		#region IDisposable Members

		/// <summary>
		/// The finally makes base.Dispose(true) run even if the try block throws; the non-disposing
		/// path goes straight to the base.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				try
				{
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
		#endregion
	} // SELVOVANGeoTrackDesigntimeLicense

	/// <summary>
	/// Same shape as the design-time license; callers tell the two apart only by their type.
	/// </summary>
	public class SELVOVANGeoTrackRuntimeLicense : SELVOVANGeoTrackLicense
	{
		public SELVOVANGeoTrackRuntimeLicense( SELVOVANGeoTrackLicenseProvider owner, string key ) :
			base( owner, key )
		{
			// nothing special is done for this license class
		}

		#region IDisposable Members

		/// <summary>
		/// Mirrors the design-time Dispose, always ending in the base class with the same disposing
		/// flag.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				try
				{
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
		#endregion
	} // SELVOVANGeoTrackRuntimeLicense

	public class SELVOVANSatelliteInfo: IDisposable
	{
		private short m_prn;
		private bool m_used;
		private short m_azimuth;
		private short m_elevation;
		private short m_signalNoiseRatio;

		/// <summary>
		/// Age counter that BMGPVTInfo.Update raises on each satellite update; an entry whose count
		/// passes 5 is dropped from the list. It is not written to or read from XML.
		/// </summary>
		private short m_lifecount;

		public SELVOVANSatelliteInfo()
		{
		}

		/// <summary>
		/// Needs an unsafe build and a valid, non-null pointer. Any nonzero used byte becomes true.
		/// The life count is seeded from the struct's satCount field.
		/// </summary>
		public unsafe SELVOVANSatelliteInfo(GPSConnect.BSatelliteInfo *sat)
		{
			m_prn = sat->prn;
			m_elevation = sat->elevation;
			m_azimuth = sat->azimuth;
			m_signalNoiseRatio = sat->sigNoiseRatio;
			m_used = (sat->used != 0);

			m_lifecount = sat->satCount;
		}
		
		/// <summary>
		/// Every field is a value type, so the copy shares nothing with the source afterward.
		/// </summary>
		public void Copy(SELVOVANSatelliteInfo source)
		{
			m_prn = source.m_prn;
			m_elevation = source.m_elevation;
			m_azimuth = source.m_azimuth;
			m_signalNoiseRatio = source.m_signalNoiseRatio;
			m_used = source.m_used;
			
			m_lifecount = source.m_lifecount;
		}

		public SELVOVANSatelliteInfo Clone()
		{
			SELVOVANSatelliteInfo clone = new SELVOVANSatelliteInfo();
			clone.Copy(this);
			return clone;
		}

		/// <summary>
		/// Builds a detached element that the caller must append itself. bool.ToString gives "True"
		/// or "False", which ImportFromXml reads back with Convert.ToBoolean.
		/// </summary>
		public XmlNode ExportToXml( XmlDocument xmlDocument )
		{
			if ( xmlDocument == null )
				throw new Exception("No xml document exists to save to.");

			// Add an element for each satellite
			XmlElement satInfoElement = xmlDocument.CreateElement("SatInfo");
			
			satInfoElement.SetAttribute("PRN", m_prn.ToString());
			satInfoElement.SetAttribute("Elevation", m_elevation.ToString());
			satInfoElement.SetAttribute("Azimuth", m_azimuth.ToString());
			satInfoElement.SetAttribute("SNR", m_signalNoiseRatio.ToString());
			satInfoElement.SetAttribute("Used", m_used.ToString());
			
			return satInfoElement;
		}

		/// <summary>
		/// Writes the same SatInfo layout as ExportToXml, but streamed; the writer must be at a
		/// spot where an element may start.
		/// </summary>
		public void AddToXmlWriter( XmlWriter writer )
		{
			if ( writer == null )
				throw new Exception("XmlWriter parameter is null.");

			writer.WriteStartElement("SatInfo");
			
			writer.WriteAttributeString("PRN", m_prn.ToString());
			writer.WriteAttributeString("Elevation", m_elevation.ToString());
			writer.WriteAttributeString("Azimuth", m_azimuth.ToString());
			writer.WriteAttributeString("SNR", m_signalNoiseRatio.ToString());
			writer.WriteAttributeString("Used", m_used.ToString());

			writer.WriteEndElement();
		}

		/// <summary>
		/// Merges onto the current values. A missing attribute keeps the old value, a number that
		/// fails to parse sets that field to 0 through TryParse's out value, and a Used value other
		/// than true or false text throws FormatException.
		/// </summary>
		public void ImportFromXml( XmlElement deviceElement )
		{
			if ( deviceElement == null )
				throw new Exception("The XmlElement does not exist to load from.");

			if ( deviceElement.Name != "SatInfo" )
				throw new Exception("The XmlElement is not a SatInfo node.");

			string attribValue = deviceElement.GetAttribute("PRN");
			if ( attribValue != String.Empty )
				short.TryParse(attribValue, out m_prn);
			
			attribValue = deviceElement.GetAttribute("Elevation");
			if ( attribValue != String.Empty )
				short.TryParse(attribValue, out m_elevation);
			
			attribValue = deviceElement.GetAttribute("Azimuth");
			if ( attribValue != String.Empty )
				short.TryParse(attribValue, out m_azimuth);

			attribValue = deviceElement.GetAttribute("SNR");
			if ( attribValue != String.Empty )
				short.TryParse(attribValue, out m_signalNoiseRatio);
			
			attribValue = deviceElement.GetAttribute("Used");
			if ( attribValue != String.Empty )
				m_used = Convert.ToBoolean(attribValue);
		}

		#region Properties
		public short PRN
		{
			get { return m_prn; }
			set { m_prn = value; }
		}

		public bool Used
		{
			get { return m_used; }
			set { m_used = value; }
		}

		public short Azimuth
		{
			get { return m_azimuth; }
			set { m_azimuth = value; }
		}

		public short Elevation
		{
			get { return m_elevation; }
			set { m_elevation = value; }
		}

		public short SignalToNoiseRatio
		{
			get { return m_signalNoiseRatio; }
			set { m_signalNoiseRatio = value; }
		}

		public short LifeCount
		{
			get { return m_lifecount; }
			set { m_lifecount = value; }
		}
		#endregion

		#region IDisposable Members

		protected virtual void Dispose( bool disposing )
		{
			if ( disposing )
			{
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize( this );
		}
		#endregion
	}

	/// <summary>
	/// One fix assembled from partial updates; m_validFlags records which field groups have been
	/// set so far.
	/// </summary>
	public class BMGPVTInfo: IDisposable
	{
		/// <summary>
		/// Bit mask of BMGPVTInfoFlags values. Update ORs bits into it, so a group stays marked
		/// until Clear resets the mask to 0.
		/// </summary>
		private ushort m_validFlags;

		private GPSStatusType m_status;
		private GPSModeType m_mode;

		/// <summary>
		/// Not set by the constructor, Copy, Clear or either XML method; only Update and the
		/// property change it.
		/// </summary>
		private short m_talkerID;

		private double m_time;
		private double m_lastTime;

		private double m_latitude;
		private double m_longitude;
		private double m_ellipsoidHt;
		private double m_geoidHt;

		private double m_speed;
		private double m_heading;
		private double m_magVariation;
		private Double m_waterDepth;

		private float m_PDOP;
		private float m_HDOP;
		private float m_VDOP;
		private float m_TDOP;

		/// <summary>
		/// Created in the constructor. Copy can make it the same list object as another instance's.
		/// </summary>
		private List<SELVOVANSatelliteInfo> m_satellites;

		public BMGPVTInfo()
		{
			m_time = 0;
			m_lastTime = 0;
			m_latitude = 0;
			m_longitude = 0;
			m_ellipsoidHt = 0;
			m_geoidHt = 0;
			m_speed = 0;
			m_heading = 0;
			m_magVariation = 0;
			m_waterDepth = 0;

			m_PDOP = 0;
			m_HDOP = 0;
			m_VDOP = 0;
			m_TDOP = 0;

			m_status = GPSStatusType.GPSStatusTypeNONE;
			m_mode = GPSModeType.GPSModeTypeUnusable;

			m_satellites = new List<SELVOVANSatelliteInfo>();
		}
		
		/// <summary>
		/// TalkerID is not copied and keeps its current value. The satellite list
		/// is shared by reference, not duplicated, so later changes through either object show in
		/// both.
		/// </summary>
		public void Copy(BMGPVTInfo source)
		{
			// Unlike Update, Copy takes every field whatever the source's ValidFlags say.
			m_validFlags = source.m_validFlags;
			m_time = source.m_time;
			m_lastTime = source.m_lastTime;
			m_latitude = source.m_latitude;
			m_longitude = source.m_longitude;
			m_ellipsoidHt = source.m_ellipsoidHt;
			m_geoidHt = source.m_geoidHt;
			m_speed = source.m_speed;
			m_heading = source.m_heading;
			m_magVariation = source.m_magVariation;
			m_waterDepth = source.m_waterDepth;

			m_PDOP = source.m_PDOP;
			m_HDOP = source.m_HDOP;
			m_VDOP = source.m_VDOP;
			m_TDOP = source.m_TDOP;
			
			m_status = source.m_status;
			m_mode = source.m_mode;

			m_satellites = source.m_satellites;
		}

		/// <summary>
		/// A null source is ignored. Each group is taken only when its flag bit is set in the
		/// source, so fields the update did not report keep their earlier values.
		/// </summary>
		public void Update( BMGPVTInfo source )
		{
			// Copy data that is valid to current data
			if ( source == null )
				return;

			// The OR runs before the group checks. For example, if this object has only the status
			// bit and the source has only the lat/long bit, the result carries both bits.
			m_validFlags |= source.m_validFlags;

			// Update status
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsStatus) > 0 )
				m_status = source.m_status;

			// Update mode
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsMode) > 0 )
				m_mode = source.m_mode;

			// Update talker ID
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsTalkerID) > 0 )
				m_talkerID = source.m_talkerID;

			// Update time
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsTime) > 0 )
			{
				// Time and LastTime are guarded by the one time flag and always move together.
				m_time = source.m_time;
				m_lastTime = source.m_lastTime;
			}

			// Update lat/long
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsLatLong) > 0 )
			{
				m_latitude = source.m_latitude;
				m_longitude = source.m_longitude;
			}

			// Update wgs84 height
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsWGS84Ht) > 0 )
				m_ellipsoidHt = source.m_ellipsoidHt;

			// Update msl height
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsMSLHt) > 0 )
				m_geoidHt = source.m_geoidHt;

			// Update speed
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsSpeed) > 0 )
				m_speed = source.m_speed;

			// Update heading
			if ( (source.m_validFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsHeading) > 0 )
				m_heading = source.m_heading;

			// Update magnetic variation
			if ( (source.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsMagVar) > 0 )
				this.MagneticVariation = source.MagneticVariation;

			// Update water depth
			if ( (source.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsWaterDepth) > 0 )
				this.WaterDepth = source.WaterDepth;

			// Update DOPs
			if ( (source.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsDOPs) > 0 )
			{
				this.HDOP = source.HDOP;
				this.PDOP = source.PDOP;
				this.VDOP = source.VDOP;
				this.TDOP = source.TDOP;
			}

			// Update the satellites
			if ( (source.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsSatellites) > 0 )
			{
				// These PRNs are collected as the list is walked below, and an entry that ages out
				// has its PRN taken back out, so the list holds every satellite that is kept.
				List<int> satIDs = new List<int>();
				
				// Walking from the end lets RemoveAt(i) drop an entry without shifting any entry
				// that has not been visited yet.
				for ( int i = Satellites.Count-1; i >= 0; i-- )
				{
					// Put the satellite into the list so it can get set to used later
					satIDs.Add( Satellites[i].PRN );

					// Set all satellites in our list to unused, we will use the update to see which are actually being
					//		still being used. Increment the life count as well so when in must be seen on 
					//		more consecutives updates to preserve it from collection deletion.
					Satellites[i].Used = false;
					// An entry starting at LifeCount 0 that no update refreshes becomes 1, 2, 3, 4
					// and 5 over five updates, and is removed on the sixth, when it reaches 6
					// (above 5).
					++Satellites[i].LifeCount;

					if ( Satellites[i].LifeCount > 5 )
					{
						// The PRN just added at the end belongs to this entry, so removing the
						// last item keeps satIDs equal to the PRNs still in the list.
						satIDs.RemoveAt( satIDs.Count-1 );
						this.Satellites.RemoveAt(i);
					}
				}

				// A known PRN is refreshed in place. An unknown PRN, including one that just aged
				// out above, is added back as a new entry.
				foreach( SELVOVANSatelliteInfo satInfo in source.Satellites )
				{
					if ( satIDs.Contains(satInfo.PRN) )
					{
						for ( int i = 0; i < m_satellites.Count; i++ )
						{
							if ( Satellites[i].PRN == satInfo.PRN )
							{
								// Replace the current satellite info if the update has information for it.
								if ( satInfo.Azimuth > 0 || satInfo.Elevation > 0 || satInfo.SignalToNoiseRatio > 0 )
								{
									// Removing and inserting at the same index keeps the list
									// order. The new object is a copy, so the source's entries are
									// never shared, and its LifeCount comes from the source, which
									// resets the entry's age.
									Satellites.RemoveAt( i );
									
									SELVOVANSatelliteInfo new_satInfo = new SELVOVANSatelliteInfo();
									new_satInfo.Copy( satInfo );
									m_satellites.Insert( i, new_satInfo );
								}
								
								// Always update the used status
								m_satellites[i].Used = satInfo.Used;

								break;
							}
						}
					}
					else
					{
						SELVOVANSatelliteInfo new_satInfo = new SELVOVANSatelliteInfo();
						new_satInfo.Copy( satInfo );
						// New satellites go to the end of the list and carry the source's
						// LifeCount.
						m_satellites.Add( new_satInfo );
					}
				}
			}
		}

		/// <summary>
		/// Resets everything except TalkerID. The list is cleared in place, so any instance sharing
		/// it through Copy sees it emptied too.
		/// </summary>
		public void Clear()
		{
			m_validFlags = 0;
			
			m_time = 0;
			m_lastTime = 0;
			m_latitude = 0;
			m_longitude = 0;
			m_ellipsoidHt = 0;
			m_geoidHt = 0;
			m_speed = 0;
			m_heading = 0;
			m_magVariation = 0;
			m_waterDepth = 0;

			m_PDOP = 0;
			m_HDOP = 0;
			m_VDOP = 0;
			m_TDOP = 0;
			
			m_status = GPSStatusType.GPSStatusTypeNONE;
			m_mode = GPSModeType.GPSModeTypeUnusable;

			m_satellites.Clear();
		}

		/// <summary>
		/// Numbers go through ToString with the current culture, and ImportFromXml parses with the
		/// current culture too, so a round trip expects the same culture on both ends. Status and
		/// Mode are written as enum names, and TalkerID is not written.
		/// </summary>
		public XmlNode ExportToXml( XmlDocument xmlDocument )
		{
			if ( xmlDocument == null )
				throw new Exception("No xml document exists to save to.");

			XmlElement nodeElement = xmlDocument.CreateElement("PVTInfo");

			nodeElement.SetAttribute("ValidFlags", m_validFlags.ToString());
			nodeElement.SetAttribute("Time", m_time.ToString());
			nodeElement.SetAttribute("LastTime", m_lastTime.ToString());
			nodeElement.SetAttribute("Latitude", m_latitude.ToString());
			nodeElement.SetAttribute("Longitude", m_longitude.ToString());
			nodeElement.SetAttribute("EllipsoidHeight", m_ellipsoidHt.ToString());
			nodeElement.SetAttribute("GeoidHeight", m_geoidHt.ToString());
			nodeElement.SetAttribute("Speed", m_speed.ToString());
			nodeElement.SetAttribute("Heading", m_heading.ToString());
			nodeElement.SetAttribute("MagneticVariation", m_magVariation.ToString());
			nodeElement.SetAttribute("Depth", m_waterDepth.ToString());
			nodeElement.SetAttribute("PDOP", m_PDOP.ToString());
			nodeElement.SetAttribute("HDOP", m_HDOP.ToString());
			nodeElement.SetAttribute("VDOP", m_VDOP.ToString());
			nodeElement.SetAttribute("TDOP", m_TDOP.ToString());
			nodeElement.SetAttribute("Status", m_status.ToString());
			nodeElement.SetAttribute("Mode", m_mode.ToString());

			// A Satellites element is written whenever the list exists, even when the list is
			// empty.
			if ( m_satellites != null )
			{
			// Add an element for each satellite
				XmlElement satellitesElement = xmlDocument.CreateElement("Satellites");
											
				foreach ( SELVOVANSatelliteInfo satInfo in m_satellites )
					satellitesElement.AppendChild( satInfo.ExportToXml(xmlDocument) );

				nodeElement.AppendChild(satellitesElement);
			}

			return nodeElement;
		}

		/// <summary>
		/// Produces the same PVTInfo layout as ExportToXml, with each satellite nested through its
		/// own AddToXmlWriter.
		/// </summary>
		public void AddToXmlWriter( XmlWriter writer )
		{
			if ( writer == null )
				throw new Exception("XmlWriter parameter is null.");

			writer.WriteStartElement("PVTInfo");

			writer.WriteAttributeString("ValidFlags", m_validFlags.ToString());
			writer.WriteAttributeString("Time", m_time.ToString());
			writer.WriteAttributeString("LastTime", m_lastTime.ToString());
			writer.WriteAttributeString("Latitude", m_latitude.ToString());
			writer.WriteAttributeString("Longitude", m_longitude.ToString());
			writer.WriteAttributeString("EllipsoidHeight", m_ellipsoidHt.ToString());
			writer.WriteAttributeString("GeoidHeight", m_geoidHt.ToString());
			writer.WriteAttributeString("Speed", m_speed.ToString());
			writer.WriteAttributeString("Heading", m_heading.ToString());
			writer.WriteAttributeString("MagneticVariation", m_magVariation.ToString());
			writer.WriteAttributeString("Depth", m_waterDepth.ToString());
			writer.WriteAttributeString("PDOP", m_PDOP.ToString());
			writer.WriteAttributeString("HDOP", m_HDOP.ToString());
			writer.WriteAttributeString("VDOP", m_VDOP.ToString());
			writer.WriteAttributeString("TDOP", m_TDOP.ToString());
			writer.WriteAttributeString("Status", m_status.ToString());
			writer.WriteAttributeString("Mode", m_mode.ToString());

			if ( m_satellites != null )
			{
			// Add an element for each satellite
				writer.WriteStartElement("Satellites");
									
				foreach ( SELVOVANSatelliteInfo satInfo in m_satellites )
					satInfo.AddToXmlWriter(writer);

				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Merges onto the current state the same way SatInfo does. Missing attributes keep their
		/// values, numbers that fail to parse become 0, and Enum.Parse throws ArgumentException on
		/// a name it does not know.
		/// </summary>
		public void ImportFromXml( XmlElement pvtElement )
		{
			if ( pvtElement == null )
				throw new Exception("The XmlElement does not exist to load from.");

			if ( pvtElement.Name != "PVTInfo" )
				throw new Exception("The XmlElement is not a PVTInfo element.");

			string attribValue = pvtElement.GetAttribute("ValidFlags");
			if ( attribValue != String.Empty )
				ushort.TryParse(attribValue, out m_validFlags);
			
			attribValue = pvtElement.GetAttribute("Time");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_time);
			
			attribValue = pvtElement.GetAttribute("LastTime");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_lastTime);
			
			attribValue = pvtElement.GetAttribute("Latitude");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_latitude);
			
			attribValue = pvtElement.GetAttribute("Longitude");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_longitude);
			
			attribValue = pvtElement.GetAttribute("EllipsoidHeight");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_ellipsoidHt);
			
			attribValue = pvtElement.GetAttribute("GeoidHeight");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_geoidHt);
			
			attribValue = pvtElement.GetAttribute("Speed");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_speed);

			attribValue = pvtElement.GetAttribute("Heading");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_heading);

			attribValue = pvtElement.GetAttribute("MagneticVariation");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_magVariation);

			attribValue = pvtElement.GetAttribute("Depth");
			if ( attribValue != String.Empty )
				double.TryParse(attribValue, out m_waterDepth);

			attribValue = pvtElement.GetAttribute("PDOP");
			if ( attribValue != String.Empty )
				float.TryParse(attribValue, out m_PDOP);

			attribValue = pvtElement.GetAttribute("HDOP");
			if ( attribValue != String.Empty )
				float.TryParse(attribValue, out m_HDOP);

			attribValue = pvtElement.GetAttribute("VDOP");
			if ( attribValue != String.Empty )
				float.TryParse(attribValue, out m_VDOP);

			attribValue = pvtElement.GetAttribute("TDOP");
			if ( attribValue != String.Empty )
				float.TryParse(attribValue, out m_TDOP);

			attribValue = pvtElement.GetAttribute("Status");
			if ( attribValue != String.Empty )
				m_status = (GPSStatusType)Enum.Parse(typeof(GPSStatusType), attribValue);

			attribValue = pvtElement.GetAttribute("Mode");
			if ( attribValue != String.Empty )
				m_mode = (GPSModeType)Enum.Parse(typeof(GPSModeType), attribValue);

			// SelectSingleNode with a relative name finds only a direct child named Satellites.
			XmlElement satellitesElement = (XmlElement) pvtElement.SelectSingleNode("Satellites");
			if ( satellitesElement != null )
			{
				if ( m_satellites == null )
					m_satellites = new List<SELVOVANSatelliteInfo>();

				// Imported satellites are appended to whatever the list already holds. Loading
				// into a non-empty instance therefore adds to it; Clear resets the list first.
				for ( int idx=0; idx < satellitesElement.ChildNodes.Count; idx++)
				{
					// The cast throws InvalidCastException on a comment or text child, and
					// SatInfo.ImportFromXml throws on any element with another name.
					XmlElement satElement = (XmlElement) satellitesElement.ChildNodes.Item(idx);
					
					SELVOVANSatelliteInfo satInfo = new SELVOVANSatelliteInfo();
					satInfo.ImportFromXml( satElement );
					m_satellites.Add( satInfo );
				}
			}


		}

		#region Properties

		public ushort ValidFlags
		{
			get { return this.m_validFlags; }
			set { m_validFlags = value; }
		}

		public GPSStatusType Status
		{
			get { return m_status; }
			set { m_status = value; }
		}

		public GPSModeType Mode
		{
			get { return m_mode; }
			set { m_mode = value; }
		}

		public short TalkerID
		{
			get { return m_talkerID; }
			set { m_talkerID = value; }
		}

		public double Time
		{
			get { return m_time; }
			set { m_time = value; }
		}

		public double LastTime
		{
			get { return m_lastTime; }
			set { m_lastTime = value; }
		}

		public double Latitude
		{
			get { return m_latitude; }
			set { m_latitude = value; }
		}

		public double Longitude
		{
			get { return m_longitude; }
			set { m_longitude = value; }
		}

		public double EllipsoidHeight
		{
			get { return m_ellipsoidHt; }
			set { m_ellipsoidHt = value; }
		}

		public double GeoidHeight
		{
			get { return m_geoidHt; }
			set { m_geoidHt = value; }
		}

		public double Speed
		{
			get { return m_speed; }
			set { m_speed = value; }
		}

		public double Heading
		{
			get { return m_heading; }
			set { m_heading = value; }
		}

		public double MagneticVariation
		{
			get { return m_magVariation; }
			set { m_magVariation = value; }
		}

		public double WaterDepth
		{
			get { return m_waterDepth; }
			set { m_waterDepth = value; }
		}

		public float PDOP
		{
			get { return m_PDOP; }
			set { m_PDOP = value; }
		}

		public float HDOP
		{
			get { return m_HDOP; }
			set { m_HDOP = value; }
		}

		public float VDOP
		{
			get { return m_VDOP;}
			set { m_VDOP = value; }
		}

		public float TDOP
		{
			get { return m_TDOP;}
			set { m_TDOP = value; }
		}

		/// <summary>
		/// Counts the entries currently marked used. After an Update, this is how many kept
		/// satellites that update reported as used.
		/// </summary>
		public int UsedSatelliteCount
		{
			get
			{
				int usedCount = 0;
				for ( int i = 0; i < m_satellites.Count; i++ )
				{
					if ( m_satellites[i].Used )
						++usedCount;
				}
				
				return usedCount;
			}
		}

		/// <summary>
		/// Returns the live list, so callers that add or remove entries change this object
		/// directly.
		/// </summary>
		public List<SELVOVANSatelliteInfo> Satellites
		{
			get { return m_satellites; }
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Holds no cleanup; Dispose only runs this and suppresses finalization.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if ( disposing )
			{
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize( this );
		}
		#endregion
	}
}
