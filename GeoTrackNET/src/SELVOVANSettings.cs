/*
 * Stores the settings for a GPS connection and receiver: how to reach the device (connection type,
 * serial line parameters, port or log file name, protocol) and receiver values such as modes, an
 * initial position and several masks. Copy, ExportToXml and ImportFromXml each handle the same 21
 * fields, so a new field must be added to all three to survive a copy or a save and load.
 * ExportToXml writes every field as an attribute of one element, and ImportFromXml reads them back
 * by attribute name. Numbers are written and parsed with the current culture, so reading a file
 * under a different culture from the one that wrote it can misread the doubles.
 */
using System;
using GeoTrackNET;
using System.Xml;

namespace GeoTrackNET
{
    /// <summary>
    /// Unlike the route, track and waypoint types, these fields are plain protected, so any
    /// subclass can read and write them directly.
    /// </summary>
    public class SELVOVANSettings : IDisposable
    {
        // The deivce settings
        protected GPSConnectionType m_ConnectionType;
        protected int m_BaudRate;
        protected GPSParity m_Parity;
        protected GPSStopBits m_StopBits;
        protected Int16 m_DataBits;
        protected int m_Port;
        protected string m_FileName;
        protected GPSDeviceProtocol m_DeviceProtocol;
        protected Int16 m_HeightReference;
        protected Int16 m_Mode;
        protected Int16 m_DGPSMode;
        protected Int16 m_TrackMode;
        protected Int16 m_Dynamics;
        protected double m_InitLat;
        protected double m_InitLon;
        protected double m_InitAlt;
        protected double m_Alt2D;
        protected Int16 m_ElevMask;
        protected Int16 m_SignalMask;
        protected Int16 m_PDOPMask;
        protected Int16 m_PDOPSwitch;

        /// <summary>
        /// Starts as a log file connection with zero serial parameters and a zero initial position.
        /// FileName stays null and DeviceProtocol stays at its enum's zero value, because neither
        /// is assigned here.
        /// </summary>
        public SELVOVANSettings()
        {
            // Set the default values up
            m_ConnectionType = GPSConnectionType.LogFile;
            m_BaudRate = 0;
            m_Parity = GPSParity.GPSParityNone;
            m_StopBits = GPSStopBits.GPSStopBitsOne;
            m_DataBits = 0;
            m_Port = 0;
            m_HeightReference = 0;
            m_Mode = 0;
            m_DGPSMode = 0;
            m_TrackMode = 0;
            m_Dynamics = 0;
            m_InitLat = 0;
            m_InitLon = 0;
            m_InitAlt = 0;
            m_Alt2D = 0;
            // Only the mask and switch values get non-zero defaults, here 10, 4, 12 and 5.
            m_ElevMask = 10;
            m_SignalMask = 4;
            m_PDOPMask = 12;
            m_PDOPSwitch = 5;
        }

        // --- Create/Copy ---
        public void Copy(SELVOVANSettings source)
        {
            // Copy the values over
            this.m_ConnectionType = source.m_ConnectionType;
            // Overwrites every field of this instance with the source's values, including a null
            // FileName. A null source throws NullReferenceException. No deep copy is needed,
            // because every field is a value type, an enum or an immutable string.
            this.m_BaudRate = source.m_BaudRate;
            this.m_Parity = source.m_Parity;
            this.m_StopBits = source.m_StopBits;
            this.m_DataBits = source.m_DataBits;
            this.m_Port = source.m_Port;
            this.m_FileName = source.m_FileName;
            this.m_DeviceProtocol = source.m_DeviceProtocol;
            this.m_HeightReference = source.m_HeightReference;
            this.m_Mode = source.m_Mode;
            this.m_DGPSMode = source.m_DGPSMode;
            this.m_TrackMode = source.m_TrackMode;
            this.m_Dynamics = source.m_Dynamics;
            this.m_InitLat = source.m_InitLat;
            this.m_InitLon = source.m_InitLon;
            this.m_InitAlt = source.m_InitAlt;
            this.m_Alt2D = source.m_Alt2D;
            this.m_ElevMask = source.m_ElevMask;
            this.m_SignalMask = source.m_SignalMask;
            this.m_PDOPMask = source.m_PDOPMask;
            this.m_PDOPSwitch = source.m_PDOPSwitch;
        }

        // --- Other ---
        public XmlNode ExportToXml(XmlDocument xmlDocument)
        {
            // A null document fails before anything is built. The check throws a plain Exception,
            // so callers cannot catch it by a more specific type.
            if (xmlDocument == null)
                throw new Exception("No xml document exists to save to.");

            // --- Export Settings ---
            XmlElement deviceElement = xmlDocument.CreateElement("SELVOVANSettings");
            // The document creates the element but does not insert it, so the caller must append
            // the returned node where it belongs. Enums are written by member name, which is the
            // form Enum.Parse in ImportFromXml expects.
            deviceElement.SetAttribute("ConnectionType", this.m_ConnectionType.ToString());
            deviceElement.SetAttribute("BaudRate", this.m_BaudRate.ToString());
            deviceElement.SetAttribute("Parity", this.m_Parity.ToString());
            deviceElement.SetAttribute("StopBits", this.m_StopBits.ToString());
            deviceElement.SetAttribute("DataBits", this.m_DataBits.ToString());
            deviceElement.SetAttribute("Port", this.m_Port.ToString());
            // The attribute is spelled "Filename", unlike the FileName property. ImportFromXml
            // reads the same spelling, so both must change together.
            deviceElement.SetAttribute("Filename", this.m_FileName);
            deviceElement.SetAttribute("DeviceProtocol", this.m_DeviceProtocol.ToString());
            deviceElement.SetAttribute("HeightReference", this.m_HeightReference.ToString());
            deviceElement.SetAttribute("Mode", this.m_Mode.ToString());
            deviceElement.SetAttribute("DGPSMode", this.m_DGPSMode.ToString());
            deviceElement.SetAttribute("TrackMode", this.m_TrackMode.ToString());
            deviceElement.SetAttribute("Dynamics", this.m_Dynamics.ToString());
            // double.ToString uses the current culture, so 52.5 may be written as "52,5".
            // double.TryParse on import also uses the current culture.
            deviceElement.SetAttribute("InitLat", this.m_InitLat.ToString());
            deviceElement.SetAttribute("InitLon", this.m_InitLon.ToString());
            deviceElement.SetAttribute("InitAlt", this.m_InitAlt.ToString());
            deviceElement.SetAttribute("Alt2D", this.m_Alt2D.ToString());
            // Attribute order has no effect on import, which looks up each attribute by name.
            deviceElement.SetAttribute("SignalMask", this.m_SignalMask.ToString());
            deviceElement.SetAttribute("ElevMask", this.m_ElevMask.ToString());
            deviceElement.SetAttribute("PDOPMask", this.m_PDOPMask.ToString());
            deviceElement.SetAttribute("PDOPSwitch", this.m_PDOPSwitch.ToString());

            return deviceElement;
        }

        /// <summary>
        /// Only fields whose attribute is present and non-empty are changed; the others keep their
        /// current values. The element name must be exactly "SELVOVANSettings", as ExportToXml writes
        /// it.
        /// </summary>
        public void ImportFromXml(XmlElement deviceElement)
        {
            if (deviceElement == null)
                throw new Exception("The XmlElement does not exist to load from.");
            // The name check is exact and case-sensitive, so an element named "selvovansettings"
            // is rejected.
            if (deviceElement.Name != "SELVOVANSettings")
                throw new Exception("The XmlElement is not a SELVOVANSettings node.");

            // --- Import Data ---
            string xmlValue;

            // GetAttribute returns an empty string for a missing attribute, so each != "" test
            // treats absent and empty alike. Enum.Parse throws on a name that is not a member.
            // Fields read before that point keep their new values, so a failed import can leave
            // the object partly updated.
            xmlValue = deviceElement.GetAttribute("ConnectionType");
            if (xmlValue != "")
                this.m_ConnectionType = (GPSConnectionType)Enum.Parse(typeof(GPSConnectionType), xmlValue);
            // TryParse assigns its out parameter even when it fails. Unparseable text such as
            // "fast" therefore sets BaudRate to 0 instead of keeping the old value.
            xmlValue = deviceElement.GetAttribute("BaudRate");
            if (xmlValue != "")
                int.TryParse(xmlValue, out this.m_BaudRate);
            xmlValue = deviceElement.GetAttribute("Parity");
            if (xmlValue != "")
                this.m_Parity = (GPSParity)Enum.Parse(typeof(GPSParity), xmlValue);
            xmlValue = deviceElement.GetAttribute("StopBits");
            if (xmlValue != "")
                this.m_StopBits = (GPSStopBits)Enum.Parse(typeof(GPSStopBits), xmlValue);
            // Int16 fields accept -32768 to 32767. A value such as "40000" fails to parse, so the
            // field becomes 0.
            xmlValue = deviceElement.GetAttribute("DataBits");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_DataBits);
            xmlValue = deviceElement.GetAttribute("Port");
            if (xmlValue != "")
                int.TryParse(xmlValue, out this.m_Port);
            // The file name is taken as raw text, with no trimming or checking.
            xmlValue = deviceElement.GetAttribute("Filename");
            if (xmlValue != "")
                this.m_FileName = xmlValue;
            xmlValue = deviceElement.GetAttribute("DeviceProtocol");
            if (xmlValue != "")
                this.m_DeviceProtocol = (GPSDeviceProtocol)Enum.Parse(typeof(GPSDeviceProtocol), xmlValue);
            xmlValue = deviceElement.GetAttribute("HeightReference");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_HeightReference);
            xmlValue = deviceElement.GetAttribute("Mode");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_Mode);
            xmlValue = deviceElement.GetAttribute("DGPSMode");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_DGPSMode);
            xmlValue = deviceElement.GetAttribute("TrackMode");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_TrackMode);
            xmlValue = deviceElement.GetAttribute("Dynamics");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_Dynamics);
            // Under a culture that uses a comma as the decimal separator, text such as "52.5" may
            // be read as a different number rather than rejected.
            xmlValue = deviceElement.GetAttribute("InitLat");
            if (xmlValue != "")
                double.TryParse(xmlValue, out this.m_InitLat);
            xmlValue = deviceElement.GetAttribute("InitLon");
            if (xmlValue != "")
                double.TryParse(xmlValue, out this.m_InitLon);
            xmlValue = deviceElement.GetAttribute("InitAlt");
            if (xmlValue != "")
                double.TryParse(xmlValue, out this.m_InitAlt);
            xmlValue = deviceElement.GetAttribute("Alt2D");
            if (xmlValue != "")
                double.TryParse(xmlValue, out this.m_Alt2D);
            xmlValue = deviceElement.GetAttribute("ElevMask");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_ElevMask);
            xmlValue = deviceElement.GetAttribute("SignalMask");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_SignalMask);
            xmlValue = deviceElement.GetAttribute("PDOPMask");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_PDOPMask);
            xmlValue = deviceElement.GetAttribute("PDOPSwitch");
            if (xmlValue != "")
                Int16.TryParse(xmlValue, out this.m_PDOPSwitch);
        }

        // --- Properties ---
        public GPSConnectionType ConnectionType
        {
            get { return this.m_ConnectionType; }
            set { this.m_ConnectionType = value; }
        }
        /// <summary>
        /// These setters store values without checking them. Copy and ImportFromXml write the
        /// fields directly and never pass through the properties.
        /// </summary>
        public int BaudRate
        {
            get { return this.m_BaudRate; }
            set { this.m_BaudRate = value; }
        }
        public GPSParity Parity
        {
            get { return this.m_Parity; }
            set { this.m_Parity = value; }
        }
        public GPSStopBits StopBits
        {
            get { return this.m_StopBits; }
            set { this.m_StopBits = value; }
        }
        public int Port
        {
            get { return this.m_Port; }
            set { this.m_Port = value; }
        }
        public Int16 DataBits
        {
            get { return this.m_DataBits; }
            set { this.m_DataBits = value; }
        }
        public string FileName
        {
            get { return this.m_FileName; }
            set { this.m_FileName = value; }
        }
        public GPSDeviceProtocol DeviceProtocol
        {
            get { return this.m_DeviceProtocol; }
            set { this.m_DeviceProtocol = value; }
        }
        public Int16 HeightReference
        {
            get { return this.m_HeightReference; }
            set { this.m_HeightReference = value; }
        }
        public Int16 Mode
        {
            get { return this.m_Mode; }
            set { this.m_Mode = value; }
        }
        public Int16 DGPSMode
        {
            get { return this.m_DGPSMode; }
            set { this.m_DGPSMode = value; }
        }
        public Int16 TrackMode
        {
            get { return this.m_TrackMode; }
            set { this.m_TrackMode = value; }
        }
        public Int16 Dynamics
        {
            get { return this.m_Dynamics; }
            set { this.m_Dynamics = value; }
        }
        public double InitLat
        {
            get { return this.m_InitLat; }
            set { this.m_InitLat = value; }
        }
        public double InitLon
        {
            get { return this.m_InitLon; }
            set { this.m_InitLon = value; }
        }
        public double InitAlt
        {
            get { return this.m_InitAlt; }
            set { this.m_InitAlt = value; }
        }
        public double Alt2D
        {
            get { return this.m_Alt2D; }
            set { this.m_Alt2D = value; }
        }
        public Int16 ElevMask
        {
            get { return this.m_ElevMask; }
            set { this.m_ElevMask = value; }
        }
        public Int16 SignalMask
        {
            get { return this.m_SignalMask; }
            set { this.m_SignalMask = value; }
        }
        public Int16 PDOPMask
        {
            get { return this.m_PDOPMask; }
            set { this.m_PDOPMask = value; }
        }
        public Int16 PDOPSwitch
        {
            get { return this.m_PDOPSwitch; }
            set { this.m_PDOPSwitch = value; }
        }

        // --- IDisposable ---
        protected virtual void Dispose(bool p_Disposing)
        {
        }
        /// <summary>
        /// Nothing is released, since no field holds an unmanaged or disposable resource. The
        /// protected virtual Dispose(bool) is empty, and subclasses may override it.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
