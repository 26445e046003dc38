using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;
using System.IO.Ports;
using SELVOVANLicense;

using GPSConnect; //Classic .NET

namespace GeoTrackNET
{
    /// <summary>
    /// Base class that all GPS device class definitions inherit from. Defines fields and methods that are standard across all 
    /// devices. Methods for reading and writing with a device are overriden in derived classes by that device.
    /// </summary>
    [LicenseProvider(typeof(SELVOVANGeoTrackLicenseProvider))]
    public partial class BMGGPSDevice : Component
    {
        #region Init
        /// <summary>
        /// Timer used for periodic polling of the device.
        /// </summary>
        public System.Timers.Timer m_PollingTimer;
        protected bool m_timedOut;
        protected int m_noResponseCounter;
        protected string m_name;
        protected int m_pollIntervalMilliseconds;
        protected BMGPVTInfo m_currentInfo;
        protected SELVOVANSettings m_settings;
        protected bool m_pollLocked;
        protected bool m_useOffset;
        protected double m_offsetRotation;
        protected GPSRotationReference m_rotationReference;
        protected double m_offsetDistance;
        protected GPSDistanceUnits m_offsetUnits;
        protected bool m_beep;
        protected bool m_logging;
        protected string m_logFilename;
        protected XmlDocument m_logFile;
        protected XmlNode m_currentLogNode;
        protected XmlWriter m_logWriter;
        protected string m_SerialNumber;
        protected string m_UnitID;
        protected string m_UnitVersion;
        protected string m_ProductIdentifier;
        protected bool m_SupportsReadWaypoints;
        protected bool m_SupportsWriteWaypoints;
        protected bool m_SupportsReadRoutes;
        protected bool m_SupportsWriteRoutes;
        protected bool m_SupportsReadTracks;
        protected bool m_SupportsWriteTracks;
        private protected unsafe BGPSDevice* m_InnerGPSDevice;
        private License m_License;

        private static bool m_Licensed = false;
        //for determining when a trial should nag
        private static int m_CheckCount = 18;
        private static int m_NagFrequency = 19;
        /// <summary>
        /// Returns true if the license is valid, otherwise false. This needs to be registered for the class to be initialized.
        /// </summary>
        public static bool Licensed
        {
            get { return m_Licensed; }
        }
        private static bool m_IsTrial;
        /// <summary>
        /// Returns true if the license in effect is a trial license.
        /// </summary>
        public static bool IsTrial
        {
            get { return m_IsTrial; }
        }
        

        /// <summary>
        /// Returns true if it's time to nag. Nagging occurs periodically when using a trial license.
        /// </summary>
        public static bool TimeToNag
        {
            get 
            {
                bool retVal = false;
                // Non-trial licences return before the counter moves, so the count only ever
                // advances under a trial licence.
                if (m_IsTrial == false)
                    return false;

                // Counter and modulus are static, so every instance and caller reading TimeToNag
                // shares one count. Reading the property has a side effect: each read advances the
                // count, so a reader that checks twice per cycle shifts the schedule. Starting at
                // 18 with a frequency of 19, the first read on a trial licence returns true (19 %
                // 19 == 0), then every 19th read after that (38, 57, ...).
                m_CheckCount++;

                if (m_CheckCount % m_NagFrequency == 0)
                    retVal = true;

                return retVal;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes a new instance of the BMGGPSDevice class.
        /// </summary>
        /// <param name="container">The IContainer that refers to the 
        /// container associated with the component.</param>
        public BMGGPSDevice(System.ComponentModel.IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            try
            {
                DoLicenseCheck();
                // If validation returns without a licence, the constructor returns early and
                // InitializeComponent never runs. Every field then keeps its default, including a
                // null m_currentInfo, m_settings and m_logFile, so members that use them must cope
                // with nulls.
                if (!BMGGPSDevice.Licensed)
                {
                    return;
                }
                // The component joins the container only after the licence check passes, so a
                // rejected instance is never tracked or disposed by the container.
                container.Add(this);
                InitializeComponent();

            }
            catch
            {
                // Only the base component is disposed here; the overridden Dispose, and with it
                // DestroyGPSDevice, is skipped because the device was never set up.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the BMGGPSDevice class.
        /// </summary>
        public BMGGPSDevice()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            try
            {
                DoLicenseCheck();
                if (!BMGGPSDevice.Licensed)
                {
                    return;
                }
                InitializeComponent();

            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Delegate for handling PVTInfoChanged events.
        /// </summary>
        public event PVTInfoChangedHandler PVTInfoChanged;
        /// <summary>
        /// Raises the PVTInfoChanged event.
        /// </summary>
        /// <param name="reference">The reference raising the event.</param>
        /// <param name="info">The PVTInfo parameter for the event.</param>
        protected void raise_PVTInfoChanged(Object reference, BMGPVTInfo info)
        {
            if (PVTInfoChanged != null)
                PVTInfoChanged(reference, info);
        }

        /// <summary>
        /// Delegate for handling PollingPaused events.
        /// </summary>
        public event EventHandler PollingPaused;
        /// <summary>
        /// Raises the PollingPaused event.
        /// </summary>
        /// <param name="reference">The reference raising the event.</param>
        /// <param name="e">The EventArgs parameter for the event.</param>
        protected void raise_PollingPaused(Object reference, EventArgs e)
        {
            if (PollingPaused != null)
                PollingPaused(reference, e);
        }

        /// <summary>
        /// Delegate for handling PollingStopped events.
        /// </summary>
        public event EventHandler PollingStopped;
        /// <summary>
        /// Raises the PollingStopped event.
        /// </summary>
        /// <param name="reference">The reference raising the event.</param>
        /// <param name="e">The EventArgs parameter for the event.</param>
        protected void raise_PollingStopped(Object reference, EventArgs e)
        {
            if (PollingStopped != null)
                PollingStopped(reference, e);
        }

        /// <summary>
        /// Delegate for handling PollingStarted events.
        /// </summary>
        public event EventHandler PollingStarted;
        /// <summary>
        /// Raises the PollingStarted event.
        /// </summary>
        /// <param name="reference">The reference raising the event.</param>
        /// <param name="e">The EventArgs parameter for the event.</param>
        protected void raise_PollingStarted(Object reference, EventArgs e)
        {
            if (PollingStarted != null)
                PollingStarted(reference, e);
        }

        /// <summary>
        /// Delegate for handling PollingTimeout events.
        /// </summary>
        public event EventHandler PollingTimeout;
        /// <summary>
        /// Raises the PollingTimeout event.
        /// </summary>
        /// <param name="reference">The reference raising the event.</param>
        /// <param name="e">The EventArgs parameter for the event.</param>
        protected void raise_PollingTimeout(Object reference, EventArgs e)
        {
            if (PollingTimeout != null)
                PollingTimeout(reference, e);
        }

        /// <summary>
        /// Delegate for handling ConnectionOpened events.
        /// </summary>
        public event EventHandler ConnectionOpened;
        /// <summary>
        /// Raises the ConnectionOpened event.
        /// </summary>
        /// <param name="reference">The reference raising the event.</param>
        /// <param name="e">The EventArgs parameter for the event.</param>
        protected void raise_ConnectionOpened(Object reference, EventArgs e)
        {
            if (ConnectionOpened != null)
                ConnectionOpened(reference, e);
        }

        /// <summary>
        /// Delegate for handling ConnectionClosed events.
        /// </summary>
        public event EventHandler ConnectionClosed;
        /// <summary>
        /// Raises the ConnectionClosed event.
        /// </summary>
        /// <param name="reference">The reference raising the event.</param>
        /// <param name="e">The EventArgs parameter for the event.</param>
        protected void raise_ConnectionClosed(Object reference, EventArgs e)
        {
            if (ConnectionClosed != null)
                ConnectionClosed(reference, e);
        }
        #endregion

        #region Methods        
        /// <summary>
        /// Call to start logging position data.
        /// </summary>
        /// <param name="logFilename">A valid log filename. Logging stays disabled if no filename is specified</param>
        public void StartLogging(string logFilename)
        {
            // Serialised with the polling tick, which writes each record under this lock.
            lock (this)
            try
            {
                
                // Only the empty string is rejected here; a null name fails inside
                // XmlWriter.Create instead. Either way the catch below disables logging and
                // passes the failure on to the caller.
                if (logFilename == "")
                    throw new Exception("No log file has been specified.");

                //close any previously open log writers
                XmlWriter writer = m_logWriter;
                // A writer left open from an earlier StartLogging is flushed and closed first.
                // Without this the old file handle stays open and its document is never finished.
                // Its GPSLog element is not ended here, so the earlier file can be left without
                // that closing tag.
                if ((writer != null) && (m_logWriter.WriteState != System.Xml.WriteState.Closed))
                {
                    m_logWriter.Flush();
                    m_logWriter.Close();
                }

                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                string version = string.Format("{0}.{1}.{2}", Convert.ToString(currentVersion.Major),
                    Convert.ToString(currentVersion.Minor), Convert.ToString(currentVersion.Build));
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                // CloseOutput makes closing the writer also close the file stream that
                // XmlWriter.Create opened for the filename.
                writerSettings.CloseOutput = true;
                writerSettings.Indent = true;
                // Entitize writes line breaks inside values as character references, so they
                // survive a reload instead of being normalised by the XML parser.
                writerSettings.NewLineHandling = NewLineHandling.Entitize;
                XmlWriter tempWriter = XmlWriter.Create(logFilename, writerSettings);
                m_logWriter = tempWriter;
                tempWriter.WriteStartDocument();
                m_logWriter.WriteStartElement("GPSLog");
                m_logWriter.WriteAttributeString("version", version);
                m_logWriter.WriteAttributeString("name", this.Name + "_Log");
                // The culture is recorded because numbers written under it can use a
                // culture-specific decimal separator, and a reader needs it to parse them back.
                m_logWriter.WriteAttributeString("cultureInfo", System.Globalization.CultureInfo.CurrentCulture.Name);
                // Flushing puts the header on disk at once, so the file holds the opening element
                // even if no position is logged later.
                m_logWriter.Flush();

                // Logging turns on only after the header is written, so a failure anywhere above
                // leaves m_logging false.
                m_logging = true;
            }
            catch (Exception)
            {
                //disable logging
                m_logging = false;
                throw;
            }

        }


        /// <summary>
        /// Stops logging position data.
        /// </summary>
        public void StopLogging()
        {
            // Serialised with the polling tick, which writes each record under this lock.
            lock (this)
            try
            {
                if (m_logging)
                {
                    // The flag is cleared before writing, so a failure while closing still leaves
                    // logging off and does not retry the close on the next call.
                    m_logging = false;
                    XmlWriter writer = m_logWriter;
                    if (writer != null)
                    {
                        // This closes the GPSLog root opened in StartLogging; under the lock no
                        // record of the tick is still open.
                        writer.WriteEndElement();
                        m_logWriter.Flush();
                        m_logWriter.Close();
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
        }


        /// <summary>
        /// Clones and returns the current BMGGPSDevice reference.
        /// </summary>
        /// <returns>A BMGGPSDevice reference initialized with values located on the current
        /// instance.</returns>
        public BMGGPSDevice Clone()
        {
            // The clone runs the parameterless constructor, so it repeats the licence check and
            // advances nothing else. Copy then fills it from this instance; if the licence check
            // fails, the exception propagates out of Clone.
            BMGGPSDevice clone = new BMGGPSDevice();
            clone.Copy(this);
            return clone;
        }

        /// <summary>
        /// Returns whether or not periodic timer is enabled
        /// </summary>
        /// <returns> True if polling, otherwise false
        /// </returns>
        public bool IsPVTPollActive()
        {
            // The field is copied to a local once, so the null check and the Enabled read use the
            // same timer even if the field is replaced in between.
            System.Timers.Timer timer = m_PollingTimer;
            bool isActive = false;
            if (timer != null)
            {
                if (timer.Enabled)
                    isActive = true;
            }
            return isActive;
        }

        /// <summary>
        /// Exports this instance to an XML document.
        /// </summary>
        /// <param name="xmlDocument">The XML document to export device data to.</param>
        /// <returns>The XmlNode containing this instance's serialized information.</returns>
        public XmlNode ExportToXml(XmlDocument xmlDocument)
        {
            if (xmlDocument == null)
                throw new Exception("No xml document exists to save to.");
            XmlElement returnNode;
            returnNode = xmlDocument.CreateElement("BMGGPSDevice");            
            returnNode.SetAttribute("Name", m_name);
            returnNode.SetAttribute("PollInterval", m_pollIntervalMilliseconds.ToString());
            returnNode.SetAttribute("Beep", m_beep.ToString());
            returnNode.SetAttribute("UseOffset", m_useOffset.ToString());
            // The doubles are written with the current culture, as ImportFromXml reads them back.
            // A file saved under a comma-decimal culture and read under a dot-decimal culture
            // parses to a different value, or to zero.
            returnNode.SetAttribute("OffsetRotation", m_offsetRotation.ToString());
            returnNode.SetAttribute("RotationReference", m_rotationReference.ToString());
            returnNode.SetAttribute("OffsetDistance", m_offsetDistance.ToString());
            returnNode.SetAttribute("OffsetUnits", m_offsetUnits.ToString());
            returnNode.SetAttribute("LogFilename", m_logFilename);

            //settings
            SELVOVANSettings temp = m_settings;
            // The settings child is written only when settings exist. ImportFromXml keeps the
            // current settings when the child is absent.
            if (temp != null)
                returnNode.AppendChild(temp.ExportToXml(xmlDocument));

            return returnNode;
        }

        /// <summary>
        /// Imports a single BMGGPSDevice's data from a previously exported BMGGPSDevice node.
        /// </summary>
        /// <param name="deviceElement">The previously exported BMGGPSDevice element from which this instance's properties will be set.</param>
        public void ImportFromXml(XmlElement deviceElement)
        {
            if (deviceElement == null)
                throw new Exception("The XmlElement does not exist to load from.");            
            // The name check is exact and case-sensitive, matching the element name ExportToXml
            // creates.
            if (deviceElement.Name != "BMGGPSDevice")
                throw new Exception("The XmlElement is not a BMGGPSDevice node.");

            string attributeValue;
            attributeValue = deviceElement.GetAttribute("Name");
            // An empty or missing attribute leaves the current value untouched, so partial
            // documents update only what they contain.
            if (attributeValue != "")
            {
                m_name = attributeValue;
            }
            attributeValue = deviceElement.GetAttribute("PollInterval");
            if (attributeValue != "")
            {
                // If parsing fails, TryParse writes 0 into the field rather than leaving the old
                // value in place. The same applies to the two offset doubles below.
                int.TryParse(attributeValue, out m_pollIntervalMilliseconds);
            }
            attributeValue = deviceElement.GetAttribute("Beep");
            if (attributeValue != "")
            {
                // Convert.ToBoolean accepts only "True" or "False", ignoring case, and throws
                // FormatException on anything else. Attributes processed before it are already
                // applied, so a failure leaves the import partly done.
                m_beep = Convert.ToBoolean(attributeValue);
            }
            attributeValue = deviceElement.GetAttribute("UseOffset");
            if (attributeValue != "")
            {
                m_useOffset = Convert.ToBoolean(attributeValue);
            }
            attributeValue = deviceElement.GetAttribute("OffsetRotation");
            if (attributeValue != "")
            {
                double.TryParse(attributeValue, out m_offsetRotation);
            }
            attributeValue = deviceElement.GetAttribute("RotationReference");
            if (attributeValue != "")
            {
                // Enum.Parse is case-sensitive here and throws ArgumentException on an unknown
                // name. It does accept numeric strings, even ones outside the defined values.
                m_rotationReference = (GPSRotationReference)Enum.Parse(typeof(GPSRotationReference), attributeValue);
            }
            attributeValue = deviceElement.GetAttribute("OffsetDistance");
            if (attributeValue != "")
            {
                double.TryParse(attributeValue, out m_offsetDistance);
            }
            attributeValue = deviceElement.GetAttribute("OffsetUnits");
            if (attributeValue != "")
            {
                m_offsetUnits = (GPSDistanceUnits)Enum.Parse(typeof(GPSDistanceUnits), attributeValue);
            }
            attributeValue = deviceElement.GetAttribute("LogFilename");
            if (attributeValue != "")
            {
                m_logFilename = attributeValue;                
            }
            //all base class members are set, now grab and load from our settings node if it exists
            XmlElement settings = (XmlElement)deviceElement.SelectSingleNode("SELVOVANSettings");
            if (settings != null)
            {
                // Existing settings are updated in place rather than replaced, so settings not in
                // the document keep their current values.
                if (m_settings == null)
                    m_settings = new SELVOVANSettings();
                m_settings.ImportFromXml(settings);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the device's name.
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        /// <summary>
        /// Gets or sets the polling frequency for the GPS device in milliseconds
        /// </summary>
        public int PollIntervalMilliseconds
        {
            get { return m_pollIntervalMilliseconds; }
            set
            {
                m_pollIntervalMilliseconds = value;
                System.Timers.Timer tempTimer = m_PollingTimer;
                if (tempTimer != null)
                {
                    // The value is stored even when it is zero or negative, but it is only pushed
                    // to an existing timer when positive, because Timer.Interval rejects values of
                    // zero or less. SetupTimer later applies the stored value unchecked.
                    if (value > 0)
                        tempTimer.Interval = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the current GPS position information from the radio.
        /// </summary>
        public BMGPVTInfo CurrentInfo
        {
            get { return m_currentInfo; }
            set { m_currentInfo = value; }
        }
        /// <summary>
        /// Gets or sets the device's settings. Setting the value of this property
        /// is only required for devices that support such.
        /// </summary>
        public SELVOVANSettings Settings
        {
            get { return m_settings; }
            set { m_settings = value; }
        }
        /// <summary>
        /// Gets or sets whether this instance will use an offset to influence distance and bearing calculations for position data.
        /// </summary>
        public bool UseOffset
        {
            get { return m_useOffset; }
            set { m_useOffset = value; }
        }
        /// <summary>
        /// Gets or sets the rotation offset for this instance.
        /// </summary>
        public double OffsetRotation
        {
            get { return m_offsetRotation; }
            set { m_offsetRotation = value; }
        }
        /// <summary>
        /// Gets or sets the GPSRotationReference as World or Heading.
        /// </summary>
        public GPSRotationReference RotationReference
        {
            get { return m_rotationReference; }
            set { m_rotationReference = value; }
        }
        /// <summary>
        /// Gets or sets the distance offset for this instance.
        /// </summary>
        public double OffsetDistance
        {
            get { return m_offsetDistance; }
            set { m_offsetDistance = value; }
        }
        /// <summary>
        /// Gets or sets the distance units offset. Uusually what the user specifies.
        /// </summary>
        public GPSDistanceUnits OffsetUnits
        {
            get { return m_offsetUnits; }
            set { m_offsetUnits = value; }
        }
        /// <summary>
        /// Gets or sets whether the tool will beep periodically whenever a position fix exists.
        /// </summary>
        public bool Beep
        {
            get { return m_beep; }
            set { m_beep = value; }
        }
        /// <summary>
        /// Gets or sets the name of the log file. This should be specified before logging is enabled.
        /// </summary>
        public string LogFilename
        {
            get { return m_logFilename; }
            set { m_logFilename = value; }
        }
        /// <summary>
        /// Gets the radio's serial number string, if one is available.
        /// </summary>
        public string SerialNumber
        {
            get { return m_SerialNumber; }
        }
        /// <summary>
        /// Gets the Unit ID as a string, if one is available.
        /// </summary>
        public string UnitID
        {
            get { return m_UnitID; }
        }
        /// <summary>
        /// Gets the device's firmware version as a string, if one is available.
        /// </summary>
        public string UnitVersion
        {
            get { return m_UnitVersion; }
        }
        /// <summary>
        /// Gets the main product identifier as a string. This usually reflects the device classes role.
        /// </summary>
        public string ProductIdentifier
        {
            get { return m_ProductIdentifier; }
        }
        /// <summary>
        /// Gets whether the device instance supports reading of waypoints.
        /// </summary>
        public bool SupportsReadWaypoints
        {
            get { return m_SupportsReadWaypoints; }
        }
        /// <summary>
        /// Gets whether the device instance supports writing of waypoints.
        /// </summary>
        public bool SupportsWriteWaypoints
        {
            get { return m_SupportsWriteWaypoints; }
        }
        /// <summary>
        /// Gets whether the device instance supports reading of routes.
        /// </summary>
        public bool SupportsReadRoutes
        {
            get { return m_SupportsReadRoutes; }
        }
        /// <summary>
        /// Gets whether the device instance supports writing of routes.
        /// </summary>
        public bool SupportsWriteRoutes
        {
            get { return m_SupportsWriteRoutes; }
        }
        /// <summary>
        /// Gets whether the device instance supports reading of tracks.
        /// </summary>
        public bool SupportsReadTracks
        {
            get { return m_SupportsReadTracks; }
        }
        /// <summary>
        /// Gets whether the device instance supports writing of tracks.
        /// </summary>
        public bool SupportsWriteTracks
        {
            get { return m_SupportsWriteTracks; }
        }        
        /// <summary>
        /// Return true if the device instance has timed out (max retries has been hit), otherwise false.
        /// </summary>
        public bool TimedOut
        {
            get { return m_timedOut; }
            set { m_timedOut = value; }
        }        
        #endregion

        #region Protected Methods and Properties

        /// <summary>
        /// Sets up polling timer. Always defined in base class.
        /// </summary>
        protected void SetupTimer()
        {
            System.Timers.Timer tempTimer = m_PollingTimer;
            if (tempTimer == null)
            {
                // The Elapsed handler is attached only when the timer is first created, so calling
                // SetupTimer again just updates the interval and never subscribes OnTimedEvent
                // twice. The new timer starts disabled; polling begins only once it is enabled
                // elsewhere.
                m_PollingTimer = new System.Timers.Timer(m_pollIntervalMilliseconds);
                m_PollingTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            }
            else
            {
                // Assigning Interval throws ArgumentException when m_pollIntervalMilliseconds is
                // zero or negative.
                tempTimer.Interval = m_pollIntervalMilliseconds;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Vaidates the SELVOVAN License.
        /// </summary>
        private void DoLicenseCheck()
        {            
            try
            {
                // Validate throws LicenseException when no valid licence is found. The
                // constructors catch that, dispose the base component and rethrow, so construction
                // fails instead of yielding a half-built device.
                m_License = LicenseManager.Validate(typeof(BMGGPSDevice), this);
                // m_Licensed is static, so the most recent check from any instance decides
                // Licensed for every instance.
                m_Licensed = m_License != null;
                SELVOVANGeoTrackLicense license = (SELVOVANGeoTrackLicense)m_License;
                // Trial status is decided solely by the licensee string equalling "unregistered";
                // any other licensee counts as a full licence. The cast assumes the provider
                // always returns this licence type, and a different type throws
                // InvalidCastException here.
                m_IsTrial = (license.Licensee.Equals("unregistered")) ? true : false;
            }
            catch (LicenseException)
            {
                throw;                
            }
        }
        
        /// <summary>
        /// Initializes local members.
        /// </summary>
        private unsafe void InitializeComponent()
        {            
            components = new System.ComponentModel.Container();

            //initialize base member variables
            m_name = "";
            m_currentInfo = new BMGPVTInfo();
            m_pollLocked  = false;
            
            m_InnerGPSDevice = null;

            m_settings = null;
            
            
            m_useOffset = false;
            m_offsetRotation = 0.0;
            m_rotationReference = GPSRotationReference.GPSHeading;
            m_offsetDistance = 0.0;
            m_offsetUnits = GPSDistanceUnits.Feet;
            m_beep = false;
            m_logging = false;
            m_logFilename = "";
            m_logFile = new XmlDocument();
            //default settings
            m_settings = new SELVOVANSettings();
            m_SerialNumber = "";
            m_UnitID = "";
            m_UnitVersion="";
            m_ProductIdentifier="";
            m_SupportsReadWaypoints = false;
            m_SupportsWriteWaypoints = false;
            m_SupportsReadRoutes = false;
            m_SupportsWriteRoutes = false;
            m_SupportsReadTracks = false;
            m_SupportsWriteTracks = false;

            m_currentLogNode = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // DestroyGPSDevice runs only on explicit disposal. The finally ensures the
                    // base component is still released if it throws.
                    this.DestroyGPSDevice();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path skips DestroyGPSDevice and releases only the base component.
                base.Dispose(false);
            }
        }
        #endregion All Other Initialization
    }    

    #region Exceptions
    /// <summary>
    /// Exception object used for most GPSDevice errors.
    /// </summary>
    public class BMGGPSException : System.ApplicationException
    {
        private BMGGPSErrorType m_errorType;
        /// <summary>
        /// Shared default text, used only by the parameterless constructor.
        /// </summary>
        private static string m_Message = "An unclassified GeoTrack exception occurred.";

        /// <summary>
        /// Initalizes a new instance of an BMGGPSException with user-specified details.
        /// </summary>
        /// <param name="details">Extra details to describe the message.</param>
        /// <param name="inner">The inner exception that caused this instance to be created.</param>        
        /// <param name="errorType">A valid BMGGPSErrorType.</param>
        public BMGGPSException(string details, System.Exception inner, BMGGPSErrorType errorType)
            : base(details, inner)  
        {
            m_errorType = errorType;
        }
        /// <summary>
        /// Initalizes a new instance of an BMGGPSException with user-specified details.
        /// </summary>
        /// <param name="details">Extra details to describe the message.</param>        
        /// <param name="errorType">A valid BMGGPSErrorType.</param>
        public BMGGPSException(string details, BMGGPSErrorType errorType)
            : base(details)
        {
            m_errorType = errorType;
        }
        
        /// <summary>
        /// Initalizes a new instance of a BMGGPSException, with no extra details.
        /// </summary>
        public BMGGPSException()
            : base(m_Message)
        {
            // Exceptions raised without a type are classed as GeneralException, so m_errorType is
            // always set.
            m_errorType = BMGGPSErrorType.GeneralException;
        }
    }
    #endregion
}
