using System;
using System.Xml;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using DrariDex;
using GeoTrackNET;
using NamedPipes;
using TelviNia;
using System.IO;
using GeographicTrackerLibrary;
using GeographicTrackerControls;
using System.Drawing;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using System.Data;
using System.Reflection;

namespace GeographicTracker 
{
    /// <summary>
    /// MainForm - This form is the primary form for the Geographic Tracker.
    /// </summary>
    public partial class MainForm : Form 
    {
        #region Member Data

        /// <summary>
        /// The only device whose data reaches the display and the pipe. Null means none, and every
        /// device event handler compares its device with this one.
        /// </summary>
        private BMGGPSDevice m_selectedDevice;
        /// <summary>
        /// Created once and kept for the form's lifetime, so its data survives between openings and
        /// still answers pipe requests while the dialog is not shown.
        /// </summary>
        private PathManagerDialog m_pathManagerDialog;
        /// <summary>
        /// Shared by session load and save. Each call reinitializes it through InitXmlDoc before
        /// use.
        /// </summary>
        private XmlDocument m_xmlDoc;
        /// <summary>
        /// Read before marshalling in UpdatePVTInfo, so an update arriving while another is in
        /// progress is dropped, not queued.
        /// </summary>
        private bool m_processingPVTInfoUpdate;
        /// <summary>
        /// Unnamed, so it is local to this process. The owning thread may re-enter it, so a nested
        /// wait on the UI thread does not deadlock, but every WaitOne needs its own ReleaseMutex.
        /// </summary>
        private Mutex m_pvtUpdateMutex;
        /// <summary>
        /// Set from the mode in DisplayMode. ConfigureElevationLabel combines it with
        /// m_activeElevation, which DisplayElevation sets.
        /// </summary>
        private bool m_invalidElevation;
        private bool m_activeElevation;
        /// <summary>
        /// Letters typed with Control held, matched against "color" in MainForm_KeyDown.
        /// </summary>
        private string m_colorConfigKey;

        #endregion

        /// <summary>
        /// The inactive grey matches the labels' starting colour in the designer, so the labels
        /// look inactive until the first update.
        /// </summary>
        private Color m_activeLocDataColor = Color.Black;
        private Color m_inactiveLocDataColor = Color.DimGray;

        #region Constructor, Destructors and Initialization

        /// <summary>
        /// Constructor - Initializes a new instance of the MainForm class.
        /// </summary>
        public MainForm()
        {
            // Initialize the components
            InitializeComponent();

            // Initialize the path manager dialog
            m_pathManagerDialog = new PathManagerDialog();

            // Set the double buffered property to true to avoid flickering
            this.DoubleBuffered = true;

            // Initialize the pvt update boolean to false
            m_processingPVTInfoUpdate = false;

            // Initialize the update mutex
            m_pvtUpdateMutex = new Mutex();

            // Initialize invalid elevation to false
            m_invalidElevation = false;

            // Initialize active elevation to false
            m_activeElevation = false;

            // Initilize the gpxTabControl color properties
            m_gpsTabControl.GradientColor1 = System.Windows.Forms.ProfessionalColors.MenuStripGradientBegin;
            // These override the gradient colours set in the designer.
            m_gpsTabControl.GradientColor2 = System.Windows.Forms.ProfessionalColors.MenuStripGradientEnd;

            // Initialize the prev and next device buttons as disabled
            m_prevDeviceButton.Enabled = false;
            // The buttons stay disabled until the add and remove handlers see at least two
            // devices.
            m_nextDeviceButton.Enabled = false;

            // Initialize color config key to empty
            m_colorConfigKey = "";

            // Set the button pressed border color
            this.m_prevToolStrip.ButtonPressedBorderColor = Color.Black;
            this.m_prevToolStrip.ButtonSelectedBorderColor = Color.Black;
            this.m_nextToolStrip.ButtonPressedBorderColor = Color.Black;
            this.m_nextToolStrip.ButtonSelectedBorderColor = Color.Black;

            // Get the current DPI settings
            Graphics g = Graphics.FromHwnd(this.Handle);
            // These are scale factors against the 96 DPI baseline, so at 120 DPI both become 1.25.
            // Reading this.Handle creates the window handle inside the constructor.
            Utilities.WidthMultiplier = g.DpiX / 96.0f;
            Utilities.HeightMultiplier = g.DpiY / 96.0f;
            // The Graphics holds a device context, so it is released as soon as the DPI is read.
            g.Dispose();
            g = null;
        }

        #endregion

        #region Display Position, Elevation, Speed, Heading, Time and Mode Methods

        /// <summary>
        /// DisplayPosition - Sets the user interface controls to display the specfified position.
        /// </summary>
        /// <param name="lat">Latitude, in decimal degrees, to display.</param>
        /// <param name="lon">Longitude, in decimal degrees, to display.</param>
        /// <param name="active">If true, display the location to indicate the device is active.  If false, display the location to indicate the device is inactive.</param>
        private void DisplayPosition(double lat, double lon, bool active)
        {
            // Check to see if active is true
            if (active)
            {
                // Set the user interface to display the active format
                m_latitudeLabel.ForeColor = m_activeLocDataColor;
                // The colour is applied even without Settings. The text changes only when Settings
                // exist, because the coordinate format comes from them.
                m_longitudeLabel.ForeColor = m_activeLocDataColor;
            }
            else
            {
                // Set the user interface to display the inactive format
                m_latitudeLabel.ForeColor = m_inactiveLocDataColor;
                m_longitudeLabel.ForeColor = m_inactiveLocDataColor;
            }

            // Now check the Settings
            if (Utilities.Settings != null)
            {
                // Format the lat and lon according to the settings
                String latString = Utilities.Settings.LatFormat.GetFormattedValue(lat);
                String lonString = Utilities.Settings.LonFormat.GetFormattedValue(lon);

                // Display the lat and lon
                m_latitudeLabel.Text = latString;
                // The Satellites tab repeats the position with "Lat: " and "Lon: " prefixes, so
                // both tabs stay in step.
                m_satConfigLatLabel.Text = "Lat: " + latString;
                m_longitudeLabel.Text = lonString;
                m_satConfigLonLabel.Text = "Lon: " + lonString;
            }
        }

        /// <summary>
        /// DisplayElevation - Sets the user interface controls to display the specfified elevation.
        /// </summary>
        /// <param name="elevation">Elevation, in meters, to display.</param>
        /// <param name="active">If true, display the elevation to indicate the device is active.  If false, display the elevation to indicate the device is inactive.</param>
        private void DisplayElevation(double elevation, bool active)
        {
            // Check to see if active is true
            if (active)
            {
                // Set the user interface to display the active format
                m_activeElevation = true;
            }
            else
            {
                // Set the user interface to display the inactive format
                m_activeElevation = false;
            }

            // Call the configure elevation label just in case the elevation is not valid
            ConfigureElevationLabel();

            // Now check the Settings
            if (Utilities.Settings != null)
            {
                // Convert the elevation into the proper units
                elevation = Utilities.CalculateElevationConversion(elevation);

                // Display the elevation
                m_elevationLabel.Text = elevation.ToString("0.00") + " " + Utilities.GetEnumDescription(Utilities.Settings.ElevationUnits);
            }
        }

        /// <summary>
        /// DisplaySpeed - Sets the user interface controls to display the specfified speed.
        /// </summary>
        /// <param name="speed">Speed, in meters/second, to display.</param>
        /// <param name="active">If true, display the speed to indicate the device is active.  If false, display the speed to indicate the device is inactive.</param>
        private void DisplaySpeed(double speed, bool active)
        {
            // Check to see if active is true
            if (active)
            {
                // Set the user interface to display the active format
                m_speedLabel.ForeColor = m_activeLocDataColor;
            }
            else
            {
                // Set the user interface to display the inactive format
                m_speedLabel.ForeColor = m_inactiveLocDataColor;
            }

            // Now check the Settings
            if (Utilities.Settings != null)
            {
                // Convert the speed
                speed = Utilities.CalculateSpeedConversion(speed);

                // Display the speed
                m_speedLabel.Text = speed.ToString("0.0") + " " + Utilities.GetEnumDescription(Utilities.Settings.SpeedUnits);
            }
        }

        /// <summary>
        /// DisplayHeading - Sets the user interface controls to display the specfified heading.
        /// </summary>
        /// <param name="heading">Heading, as an azimuth in degrees, to display.</param>
        /// <param name="magVar">Local magnetic variation.</param>
        /// <param name="active">If true, display the heading to indicate the device is active.  If false, display the heading to indicate the device is inactive.</param>
        private void DisplayHeading(double heading, double magVar, bool active)
        {
            // Perterbate the input heading according to the mag variation
            bool magVarAdjusted = false;
            // The variation is added only under the Magnetic setting, and the sum may leave the 0
            // to 360 range until the overload normalizes it. Example: heading 350 with variation
            // 15 gives 365, shown as 5.0.
            if (Utilities.Settings != null && Utilities.Settings.HeadingSetting == HeadingSettingEnum.Magnetic)
            {
                // Perterbate the heading
                heading += magVar;
                magVarAdjusted = true;
            }

            // Call the overloaded method
            DisplayHeading(heading, active, magVarAdjusted);
        }

        /// <summary>
        /// DisplayHeading - Sets the user interface controls to display the specfified heading.
        /// </summary>
        /// <param name="heading">Heading, as an azimuth in degrees, to display.</param>
        /// <param name="active">If true, display the heading to indicate the device is active.  If false, display the heading to indicate the device is inactive.</param>
        private void DisplayHeading(double heading, bool active, bool magVarAdjusted)
        {
            // Insure that the heading is positive, normalized to range [0, 360)
            if (heading < -360 || heading > 360)
            {
                // C#'s % keeps the sign of the dividend, so -725 becomes -5 and 725 becomes 5.
                // Values within ±360 skip this step.
                heading %= 360;
            }

            // Continue adding 360 until the heading is positive
            while (heading < 0)
            {
                // After the remainder step one pass is enough. Example: -5 becomes 355.
                heading += 360;
            }

            // Now make sure the heading is between 0 and 360
            while (heading >= 360)
            {
                heading -= 360;
            }

            // Update the label with the heading
            if (Utilities.Settings != null)
            {
                // The text is refreshed only when Settings exist, but the colour and font below
                // are set either way.
                m_headingLabel.Text = heading.ToString("0.0") + "º " + Utilities.GetEnumDescription(Utilities.Settings.HeadingSetting);
            }

            // Determine the font style to use
            FontStyle fontStyle;

            // Check to see if active is true
            if (active)
            {
                // Check the type of heading we are receiving as it pertains to the mag variation adjustment
                if (Utilities.Settings.HeadingSetting == HeadingSettingEnum.Magnetic && !magVarAdjusted)
                {
                    // Set the user interface to compensate for the mag variation
                    m_headingLabel.ForeColor = Color.Red;
                    // Red italics mark a heading shown under the Magnetic setting without the
                    // variation applied, because the device supplied none.
                    fontStyle = FontStyle.Italic;
                }
                else
                {
                    // Set the user interface to display the active state
                    m_headingLabel.ForeColor = m_activeLocDataColor;
                    fontStyle = FontStyle.Regular;
                }
            }
            else
            {
                // Set the user interface to display the active state
                m_headingLabel.ForeColor = m_inactiveLocDataColor;

                // Set the font style
                fontStyle = FontStyle.Regular;
            }

            // Set the label font style
            m_headingLabel.Font = new Font(m_headingLabel.Font, fontStyle);
        }

        /// <summary>
        /// DisplayTime - Sets the user interface controls to display the specfified time.
        /// </summary>
        /// <param name="time">Time, in number of seconds since midnight, to display.</param>
        /// <param name="active">If true, display the time to indicate the device is active.  If false, display the time to indicate the device is inactive.</param>
        private void DisplayTime(double time, bool active)
        {
            // Check to see if active is true
            if (active)
            {
                // Set the user interface to display the active format
                m_timeLabel.ForeColor = m_activeLocDataColor;
            }
            else
            {
                // Set the user interface to display the inactive format
                m_timeLabel.ForeColor = m_inactiveLocDataColor;
            }

            // Now check the Settings
            if (Utilities.Settings != null)
            {
                // Convert the time into a DateTime object
                DateTime dt = new DateTime(2000, 1, 1);
                // time is seconds since midnight. The fixed base date only carries it, and the
                // format below drops the date. Example: 45296 gives 12:34:56 PM. A value of a day
                // or more rolls into the next date without changing the shown clock.
                dt = dt.AddSeconds(time);

                // If necessary, adjust for local time
                if (time > 0 && Utilities.Settings.TimeSetting == TimeSettingEnum.Local)
                {
                    // The offset is skipped for 0, so the cleared display reads 12:00:00 AM
                    // whatever the UTC offset. Example: 45296 with an offset of -5 shows 07:34:56
                    // AM.
                    dt = dt.AddHours(Utilities.Settings.UTCOffset);
                }

                // Display the time
                m_timeLabel.Text = dt.ToString("hh:mm:ss tt") + " " + Utilities.GetEnumDescription(Utilities.Settings.TimeSetting);
            }
        }

        /// <summary>
        /// DisplayMode - Displays the mode information.
        /// </summary>
        /// <param name="mode">Mode type to display</param>
        private void DisplayMode(GPSModeType mode)
        {
            // Properly set the status label
            if (m_selectedDevice != null)
            {
                m_deviceNameLabel.Text = m_selectedDevice.Name;
                // GPSModeTypeUnusable and GPSModeTypeInvalid add no suffix. Every other mode appends its
                // description in parentheses. GPSModeType2D and GPSModeType2DDiff
                // also mark the elevation invalid.
                if (mode != GPSModeType.GPSModeTypeUnusable && mode != GPSModeType.GPSModeTypeInvalid)
                {
                    m_deviceNameLabel.Text += "  (" + Utilities.GetEnumDescription(mode) + ")";
                }

                // Determine if the mode indicates an invalid elevation
                m_invalidElevation = (mode == GPSModeType.GPSModeType2D || mode == GPSModeType.GPSModeType2DDiff);

                // Call the configure to set the text color
                ConfigureElevationLabel();
            }
        }

        /// <summary>
        /// ConfigureElevationLabel - Sets the elevation label format according to the active and valid elevation state.
        /// </summary>
        private void ConfigureElevationLabel()
        {
            // Determine the font style to use
            FontStyle fontStyle;

            // Check to see if the elevation is active
            if (m_activeElevation)
            {
                // Check to see if the elevation is invalid
                if (m_invalidElevation)
                {
                    // Set the user interface to display the invalid state
                    m_elevationLabel.ForeColor = Color.Red;
                    // Red italics appear only when the elevation is active and the mode marks it
                    // invalid. An inactive label is always grey and regular whatever the mode.
                    fontStyle = FontStyle.Italic;
                }
                else
                {
                    // Set the user interface to display the active state
                    m_elevationLabel.ForeColor = m_activeLocDataColor;
                    fontStyle = FontStyle.Regular;
                }
            }
            else
            {
                // Set the user interface to display the inactive state
                m_elevationLabel.ForeColor = m_inactiveLocDataColor;
                fontStyle = FontStyle.Regular;
            }

            // Set the label font style
            m_elevationLabel.Font = new Font(m_elevationLabel.Font, fontStyle);
        }

        #endregion

        #region Device Polling Methods

        /// <summary>
        /// SelectDevice - Sets the device as the currently selected device.
        /// </summary>
        /// <param name="device">BMGGPSDevice object to select.</param>
        private void SelectDevice(BMGGPSDevice device)
        {
            // Disable the layout control
            this.SuspendLayout();

            // Determine if the specified device is null
            m_selectedDevice = device;
            // The mode suffix is added only for a polling device whose mode is neither GPSModeTypeUnusable
            // nor GPSModeTypeInvalid. ClearCurrentData below resets the label to the bare name,
            // and the suffix returns with the next update that carries a mode. Clearing before
            // UpdatePVTInfo leaves nothing from the previously selected device on screen.
            if (m_selectedDevice == null)
            {
                // No device is selected
                m_deviceNameLabel.Text = "<No device selected>";
            }
            else if (m_selectedDevice.IsPVTPollActive() && m_selectedDevice.CurrentInfo != null && m_selectedDevice.CurrentInfo.Mode != GPSModeType.GPSModeTypeUnusable && m_selectedDevice.CurrentInfo.Mode != GPSModeType.GPSModeTypeInvalid)
            {
                // Include the mode in with the name
                m_deviceNameLabel.Text = device.Name + "  (" + Utilities.GetEnumDescription(m_selectedDevice.CurrentInfo.Mode) + ")";
            }
            else
            {
                // Include only the device name
                m_deviceNameLabel.Text = device.Name;
            }

            // Update the UI
            UpdateDeviceStatus();

            // Enable the layout control
            this.ResumeLayout();

            // Clear the current pvt data
            ClearCurrentData();

            // Check to see if the specified device is active and has pvt data
            if (device != null && device.IsConnectionOpen() && device.IsPVTPollActive())
            {
                // Update the pvt information
                UpdatePVTInfo(device);
            }
        }

        /// <summary>
        /// UpdatePVTInfo - Updates the specified device's pvt information.
        /// </summary>
        /// <param name="device">BMGGPSDevice object to update.</param>
        private void UpdatePVTInfo(BMGGPSDevice device)
        {
            // Check to see if we are not currently processing 
            // another pvt update or if the specified device is null
            if (!m_processingPVTInfoUpdate && device != null && device == m_selectedDevice)
            {
                // Check to see if invoke is required
                if (this.InvokeRequired)
                {
                    // Invoke the update routine on the main thread
                    this.m_mainTableLayoutPanel.Invoke(new UpdatePVTInvoker(UpdatePVTInfo), new object[] { device });
                }
                else
                {
                    // Runs only on the UI thread and only for the selected device, so other
                    // devices never reach the display or the pipe. The busy flag is set before the
                    // mutex is taken, so a second call that reaches the check above while this one
                    // is running is dropped, not queued. The same mutex is taken by
                    // ClearCurrentData and the polling-paused handler, so a clear or status
                    // refresh cannot interleave with an update.
                    try
                    {
                        // Indicate that we are processing a pvt update
                        m_processingPVTInfoUpdate = true;
                        // This can block while the polling-paused handler, raised on another
                        // thread, holds the mutex.
                        m_pvtUpdateMutex.WaitOne();

                        // Check to make sure the selected device has not been cleared 
                        // due to the polling being stopped 
                        if (!device.IsPVTPollActive())
                        {
                            // Returning here still runs the finally block, which releases the
                            // mutex and clears the busy flag.
                            return;
                        }

                        // Disable the layout control
                        this.m_satConfigTableLayoutPanel.SuspendLayout();

                        // Before updating the interface, check if valid data has been received (position)
                        if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsLatLong) > 0)
                        {
                            // Each block is gated by one ValidFlags bit, so a field the device did
                            // not report keeps its last shown value instead of being cleared. Bits
                            // used: 16 position, 64 ellipsoid height, 128 speed, 256 heading (512
                            // adds magnetic variation), 4 time, 2 mode, 1024 DOP, 4096 satellites.
                            DisplayPosition(device.CurrentInfo.Latitude, device.CurrentInfo.Longitude, true);
                        }

                        // Ellipsoid height
                        if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsWGS84Ht) > 0)
                        {
                            DisplayElevation(device.CurrentInfo.EllipsoidHeight, true);
                        }

                        // Speed
                        if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsSpeed) > 0)
                        {
                            DisplaySpeed(device.CurrentInfo.Speed, true);
                        }

                        // Heading and magnetic variation
                        if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsHeading) > 0)
                        {
                            // With bit 512 clear the heading goes to the overload with
                            // magVarAdjusted false, so under the Magnetic setting the raw value is
                            // shown in red italics.
                            if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsMagVar) > 0)
                            {
                                DisplayHeading(device.CurrentInfo.Heading, device.CurrentInfo.MagneticVariation, true);
                            }
                            else
                            {
                                DisplayHeading(device.CurrentInfo.Heading, true, false);
                            }
                        }

                        // Timestamp
                        if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsTime) > 0)
                        {
                            DisplayTime(device.CurrentInfo.Time, true);
                        }

                        // Mode
                        if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsMode) > 0)
                        {
                            // DisplayMode also decides whether elevation is marked invalid, so it
                            // can recolour the elevation label set a few lines above.
                            DisplayMode(device.CurrentInfo.Mode);
                        }

                        // Dilution of precision
                        if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsDOPs) > 0)
                        {
                            // The DOP bars are laid out with a 0 to 30 range.
                            this.m_hdopControl.Value = (double)device.CurrentInfo.HDOP;
                            this.m_pdopControl.Value = (double)device.CurrentInfo.PDOP;
                            this.m_tdopControl.Value = (double)device.CurrentInfo.TDOP;
                            this.m_vdopControl.Value = (double)device.CurrentInfo.VDOP;
                        }

                        // Update the satellite list
                        if ((device.CurrentInfo.ValidFlags & (int)BMGPVTInfoFlags.GPSPVTFlagsSatellites) > 0)
                        {
                            // barItemIDs starts as every bar currently drawn. Each reported PRN is
                            // struck off inside the loop, and whatever is left afterwards belongs
                            // to satellites no longer reported and is removed. An empty list
                            // strikes nothing, so every bar goes. Example: bars 3, 7 and 12 with a
                            // report of 7 and 19 update 7 and 19 and remove 3 and 12. Bar heights
                            // are SignalToNoiseRatio * 2 against the graph's maximum of 100, so an
                            // SNR of 45 draws at 90. Used satellites take the strong colour and
                            // the rest the weak colour.
                            this.m_satConfigControl.SetSatellites(device.CurrentInfo.Satellites);

                            // Get the list of existing bar items
                            List<int> barItemIDs = m_signalStrengthControl.GetCurrentBarItemIDs();

                            // Check to see if the satellite list is empty
                            if (device.CurrentInfo.Satellites.Count == 0)
                            {
                                // Display the error message
                                m_signalStrengthControl.MessageLabelVisible = true;
                            }
                            else
                            {
                                // Hide the error message
                                m_signalStrengthControl.MessageLabelVisible = false;

                                // Loop through all visible satellites and update the configuration control
                                foreach (SELVOVANSatelliteInfo satInfo in device.CurrentInfo.Satellites)
                                {
                                    // Determine the satellite color
                                    if (satInfo.Used)
                                    {
                                        // Update the bar graph item as a successfully tracked satellite
                                        m_signalStrengthControl.UpdateBarGraphItem(new BarGraphItem((int)satInfo.PRN, satInfo.SignalToNoiseRatio * 2, Utilities.StrongSatelliteColor));
                                    }
                                    else
                                    {
                                        // Update the bar graph item as a weak satellite signal
                                        m_signalStrengthControl.UpdateBarGraphItem(new BarGraphItem((int)satInfo.PRN, satInfo.SignalToNoiseRatio * 2, Utilities.WeakSatelliteColor));
                                    }

                                    // Remote this from the current list bar item id's
                                    barItemIDs.Remove((int)satInfo.PRN);
                                }
                            }

                            // Now remove any existing bar items
                            foreach (int id in barItemIDs)
                            {
                                // Remove the bar graph item
                                m_signalStrengthControl.RemoveBarGraphItemByID(id);
                            }
                        }

                        // Validate the status
                        UpdateDeviceStatus();

                        // Check for a beep
                        if (device.Beep)
                        {
                            // Console.Beep is synchronous, so the tone's length is spent on the UI
                            // thread inside this update.
                            Console.Beep();
                        }

                        // Build the pvt info and send it to the named pipes
                        // Build a copy of pvt info
                        BMGPVTInfo pvtInfo = new BMGPVTInfo();
                        // Units are converted on a new BMGPVTInfo, so the pipe gets display units
                        // while device.CurrentInfo itself is not assigned to.
                        pvtInfo.Copy(device.CurrentInfo);

                        // Convert the time, speed and elevation
                        pvtInfo.Time = Utilities.CalculateTimeConversion(pvtInfo.Time);
                        // Speed and elevation use the same conversions as the labels, so the peer
                        // sees the units the user sees.
                        pvtInfo.Speed = Utilities.CalculateSpeedConversion(pvtInfo.Speed);
                        pvtInfo.EllipsoidHeight = Utilities.CalculateElevationConversion(pvtInfo.EllipsoidHeight);

                        // Build the tracker pipe message
                        TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:PVTUpdate", null, pvtInfo);

                        // Send the message
                        PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                    }
                    finally
                    {
                        // Resume the layout control
                        this.m_satConfigTableLayoutPanel.ResumeLayout();

                        // Indicate that we are no longer processing a pvt update
                        m_pvtUpdateMutex.ReleaseMutex();
                        // A Mutex is owned by the thread that took it, so it must be released here
                        // on the same UI thread.
                        m_processingPVTInfoUpdate = false;
                    }
                }
            }
        }

        #endregion

        #region MapInfo IPC Methods

        /// <summary>
        /// BuildColumnNamesForMapInfo - Prepares a column name message to MapInfo.
        /// </summary>
        /// <param name="pathDataType">The type of data to process.</param>
        /// <param name="combineMasterAndDetail">If true, combines the names of master and detail rows into a single set of names.</param>
        private void BuildColumnNamesForMapInfo(PathDataTypeEnum pathDataType, bool combineMasterAndDetail)
        {
            // Get the column names
            List<string> args = m_pathManagerDialog.GetColumnNames(pathDataType);

            // Build the tracker pipe message and send it
            TrackerPipeMessage tpm = new TrackerPipeMessage("Reply:PathColumnNames", args, null);
            PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
        }

        /// <summary>
        /// BuildPathDataForMapInfo - Prepares a path data message to MapInfo.
        /// </summary>
        /// <param name="pathDataType">The type of data to process.</param>
        /// <param name="includeRecords">The type of records to include.</param>
        /// <param name="latField">The name of the latitude field.</param>
        /// <param name="lonField">The name of the longitude field.</param>
        private void BuildPathDataForMapInfo(PathDataTypeEnum pathDataType, IncludeRecordsEnum includeRecords, string latField, string lonField)
        {
            // Check the specified path data type
            PathDataSet ds = new PathDataSet();
            // The fresh PathDataSet is emptied of whatever relations and tables it starts with, so
            // the copies can be added under their own names without a clash. Relations go first so
            // that no relation still refers to a table being removed.
            ds.Relations.Clear();
            ds.Tables.Clear();
            DataRow[] rows;
            switch (pathDataType)
            {
                // Copies are used so that deleting unselected rows never touches the path
                // manager's own data.
                case PathDataTypeEnum.Waypoints:
                    // Add a copy of the waypoint table to the local dataset
                    ds.Tables.Add(this.m_pathManagerDialog.DataSet.Waypoint.Copy());

                    // Determine if the select only flag is set
                    if (includeRecords == IncludeRecordsEnum.Selected)
                    {
                        // Remove any unselected waypoints
                        rows = ds.Tables[this.m_pathManagerDialog.DataSet.Waypoint.TableName].Select("Selected = false");
                        // Select returns current rows only. Delete marks them, and AcceptChanges
                        // removes them before the coordinates are converted, so only selected rows are sent.
                        foreach (DataRow row in rows)
                        {
                            row.Delete();
                        }
                        ds.AcceptChanges();
                    }

                    // Convert the formatted coordinates to double coordinates
                    ConvertFormattedCoordinates(ds.Tables[0], latField, lonField);

                    // Only waypoints have their coordinate columns turned into numbers. Route and
                    // track tables are sent with coordinates as stored, and latField and lonField
                    // are ignored for them.
                    break;
                case PathDataTypeEnum.Routes:
                    // Add a copy of the route header and route detail tables to the local dataset
                    ds.Tables.Add(this.m_pathManagerDialog.DataSet.RouteHeader.Copy());
                    ds.Tables.Add(this.m_pathManagerDialog.DataSet.RouteDetail.Copy());

                    // Reinitialize the relations
                    foreach (DataRelation rel in this.m_pathManagerDialog.DataSet.RouteHeader.ChildRelations)
                    {
                        // Table copies carry no relations, so each child relation of the header is
                        // recreated under its own name, always linking RouteHeader.ID to
                        // RouteDetail.RouteID.
                        ds.Relations.Add(new DataRelation(rel.RelationName, ds.Tables["RouteHeader"].Columns["ID"], ds.Tables["RouteDetail"].Columns["RouteID"]));
                    }

                    // Determine if the select only flag is set
                    if (includeRecords == IncludeRecordsEnum.Selected)
                    {
                        // Remove any unselected routes
                        rows = ds.Tables[this.m_pathManagerDialog.DataSet.RouteHeader.TableName].Select("Selected = false");
                        // Headers go first. The recreated relation cascades their deletes to the
                        // detail rows, and the detail pass then drops unselected points under
                        // headers that remain.
                        foreach (DataRow row in rows)
                        {
                            row.Delete();
                        }

                        // Remove any unselected records in the child tables
                        rows = ds.Tables[this.m_pathManagerDialog.DataSet.RouteDetail.TableName].Select("Selected = false");
                        foreach (DataRow row in rows)
                        {
                            row.Delete();
                        }
                    }
                    break;
                case PathDataTypeEnum.Tracks:
                    // Add a copy of the track header and track detail tables to the local dataset
                    ds.Tables.Add(this.m_pathManagerDialog.DataSet.TrackHeader.Copy());
                    ds.Tables.Add(this.m_pathManagerDialog.DataSet.TrackDetail.Copy());

                    // Reinitialize the relations
                    foreach (DataRelation rel in this.m_pathManagerDialog.DataSet.TrackHeader.ChildRelations)
                    {
                        // Same rebuild as for routes, linking TrackHeader.ID to
                        // TrackDetail.TrackID.
                        ds.Relations.Add(new DataRelation(rel.RelationName, ds.Tables["TrackHeader"].Columns["ID"], ds.Tables["TrackDetail"].Columns["TrackID"]));
                    }

                    // Determine if the select only flag is set
                    if (includeRecords == IncludeRecordsEnum.Selected)
                    {
                        // Remove any unselected tracks
                        rows = ds.Tables[this.m_pathManagerDialog.DataSet.TrackHeader.TableName].Select("Selected = false");
                        // As with routes, deleting a header cascades to its points before the
                        // detail pass runs.
                        foreach (DataRow row in rows)
                        {
                            row.Delete();
                        }

                        // Remove any unselected records in the child tables
                        rows = ds.Tables[this.m_pathManagerDialog.DataSet.TrackDetail.TableName].Select("Selected = false");
                        foreach (DataRow row in rows)
                        {
                            row.Delete();
                        }
                    }
                    break;
            }

            // Accept the changes
            ds.AcceptChanges();

            // Build the tracker pipe message and send it
            TrackerPipeMessage tpm = new TrackerPipeMessage("Reply:PathData", null, null, ds);
            // AcceptChanges above has already purged rows marked deleted, so the dataset sent
            // holds only kept rows and no pending changes.
            PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
        }

        /// <summary>
        /// ConvertFormattedCoordinates  - Convert formatted coordinate strings in the specified table to double values.  
        /// Note that the modifications are made directly to the specified table and not a copy of the specified table.
        /// </summary>
        /// <param name="table">DataTable to modify.</param>
        /// <param name="latField">Field name which contains formatted latitude strings.</param>
        /// <param name="lonField">Field name which contains formatted longitude strings.</param>
        private void ConvertFormattedCoordinates(DataTable table, string latField, string lonField)
        {
            // Local data
            string newLatField     = "";
            // Each string column is renamed to its name plus "_String", and a double column takes
            // the original name. Every row is parsed into the new column, then the string column
            // is dropped, so the receiver sees the same column name with a numeric type. Example:
            // a string "Lat" becomes "Lat_String", a new double "Lat" is filled, and "Lat_String"
            // is removed. A field that is empty, missing or not a string is left as it is, and
            // latitude and longitude are handled independently.
            string newLonField     = "";
            bool   latNeedsConvert = false;
            bool   lonNeedsConvert = false;

            // Verify that the input table is valid
            if (table == null || table.Columns == null)
            {
                // The input table is null
                throw new Exception("Specified table is null or contains no columns.");
            }

            // Check the latitude field
            if (latField != "" && table.Columns.Contains(latField) && table.Columns[latField].DataType == typeof(string))
            {
                // Build the new lat field name
                newLatField = latField + "_String";
                // The rename must come before Add, because a table cannot hold two columns with
                // the same name.
                table.Columns[latField].ColumnName = newLatField;
                table.Columns.Add(latField, typeof(double));

                // Indicate that the latitude needs to be converted
                latNeedsConvert = true;
            }

            // Check the longitude field
            if (lonField != "" && table.Columns.Contains(lonField) && table.Columns[lonField].DataType == typeof(string))
            {
                // Build the new lon field name
                newLonField = lonField + "_String";
                table.Columns[lonField].ColumnName = newLonField;
                table.Columns.Add(lonField, typeof(double));

                // Indicate that the longitude needs to be converted
                lonNeedsConvert = true;
            }

            // Check the convert flags to see if both have been set
            if (latNeedsConvert && lonNeedsConvert)
            {
                // Loop through all rows of the table
                foreach (DataRow row in table.Rows)
                {
                    // Convert the lat/lon
                    row[lonField] = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[newLonField]);
                    row[latField] = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[newLatField]);
                }

                // Remove the string fields
                table.Columns.Remove(newLonField);
                // The string columns are removed only after every row has been read from them.
                table.Columns.Remove(newLatField);
            }
            else if (latNeedsConvert)
            {
                // Loop through all rows of the table
                foreach (DataRow row in table.Rows)
                {
                    // Convert the lat
                    row[latField] = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[newLatField]);
                }

                // Remove the string fields
                table.Columns.Remove(newLatField);
            }
            else if (lonNeedsConvert)
            {
                // Loop through all rows of the table
                foreach (DataRow row in table.Rows)
                {
                    // Convert the lon
                    row[lonField] = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[newLonField]);
                }

                // Remove the string fields
                table.Columns.Remove(newLonField);
            }
        }
        #endregion

        #region Support Methods

        /// <summary>
        /// UpdateDeviceStatus - Invalidates the device status.
        /// </summary>
        private void UpdateDeviceStatus()
        {
            // Determine if invoke is reqired
            if (this.InvokeRequired)
            {
                // Invoke the update routine on the main thread
                this.BeginInvoke(new UpdateStatusInvoker(UpdateDeviceStatus));
            }
            else
            {
                // Validate the status
                if (m_selectedDevice != null && m_selectedDevice.TimedOut)
                {
                    // Callable from any thread. Off the UI thread it queues itself with
                    // BeginInvoke and returns at once, so the label may change after the caller
                    // continues. A timeout takes precedence over every connection state.
                    m_statusLabel.Text = "Timed out waiting for response from device";
                }
                else
                {
                    // No device or a closed connection gives an empty label, and open but not
                    // polling gives "<Paused>". The background colour below is refreshed in every
                    // case, including no device.
                    if (m_selectedDevice == null || !m_selectedDevice.IsConnectionOpen())
                    {
                        // Set the status to empty
                        m_statusLabel.Text = "";
                    }
                    else if (m_selectedDevice.IsConnectionOpen() && !m_selectedDevice.IsPVTPollActive())
                    {
                        // Set the status to paused
                        m_statusLabel.Text = "<Paused>";
                    }
                    else if (!m_selectedDevice.IsConnectionOpen() && m_selectedDevice.IsPVTPollActive())
                    {
                        // Set the status to communication error
                        m_statusLabel.Text = "Communication error";
                    }
                    else
                    {
                        // Set the status message
                        m_statusLabel.Text = Utilities.GetStatusMessage(m_selectedDevice);
                    }
                }

                // Set the status background color
                m_statusRoundedPanelControl.BackColor = Utilities.GetStatusColor(m_selectedDevice);
            }
        }

        /// <summary>
        /// ClearCurrentData - Removes the PVT information from the user interface.
        /// </summary>
        private void ClearCurrentData()
        {
            // This takes the same mutex as UpdatePVTInfo. Values pass through the display methods
            // with active false, so labels turn grey and show zeros in the current units, and
            // DisplayMode(GPSModeTypeUnusable) also clears the invalid-elevation state.
            try
            {
                // Wait for the mutex
                m_pvtUpdateMutex.WaitOne();

                // Clear the pvt values
                DisplayPosition(0, 0, false);
                DisplayElevation(0, false);
                DisplaySpeed(0, false);
                DisplayHeading(0, 0, false);
                // Time 0 skips the UTC offset, so this always shows 12:00:00 AM.
                DisplayTime(0, false);
                DisplayMode(GPSModeType.GPSModeTypeUnusable);

                // Clear the satellite list
                m_satConfigControl.ClearSatellites();

                // Clear the bar graph
                m_signalStrengthControl.ClearItems();

                // Display the message label
                m_signalStrengthControl.MessageLabelVisible = true;

                // Clear the dop values
                m_pdopControl.Value = 0;
                m_hdopControl.Value = 0;
                m_vdopControl.Value = 0;
                m_tdopControl.Value = 0;

                // Update the device status
                UpdateDeviceStatus();

            }
            finally
            {
                // Release the mutex
                m_pvtUpdateMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// LoadDatasource - Loads the datasource.
        /// </summary>
        private void LoadDatasource()
        {
            // Check for the datasource file
            if (File.Exists(Utilities.Settings.DatasourceFilename))
            {
                // Requires Utilities.Settings to be set. Either failure surfaces as a plain
                // Exception with a fixed message that replaces the original one, and MainForm_Load
                // catches it and shows it.
                try
                {
                    // Load the datasource
                    CoordinateSystemRepository.Instance.Load(Utilities.Settings.DatasourceFilename);
                }
                catch
                {
                    // Rethrow the exception
                    throw new Exception("Unable to load the datasource file.");
                }
            }
            else
            {
                // The file does not exist, report the error
                throw new Exception("The datasource file does not exist.");
            }
        }

        #endregion

        #region Tracker Methods

        /// <summary>
        /// The pipe handler calls this with true for a start request and false for a resume
        /// request.
        /// </summary>
        public void StartSelectedDevice(bool restart)
        {
            m_deviceListControl.StartSelectedDevice(restart);
        }

        public void StopSelectedDevice()
        {
            m_deviceListControl.StopSelectedDevice();
        }

        public void PauseSelectedDevice()
        {
            m_deviceListControl.PauseSelectedDevice();
        }

        /// <summary>
        /// RunLogFile - Performs all operations required to open a NMEA log file for use by the application.
        /// </summary>
        public void RunLogFile(IntPtr handle)
        {
            // handle may be a foreign window sent over the pipe, while IntPtr.Zero means this
            // form. Errors are shown here and never thrown, so a pipe-driven call returns
            // normally.
            try
            {
                // Open a file dialog that supports open and save of nmea log files
                OpenFileDialog dlg = new OpenFileDialog();
                // The filter chosen does not decide the protocol. The extension does, below.
                dlg.Filter = "Log Files|*.txt;*.gps;*.xml|SELVOVAN Log Files (*.xml)|*.xml|NMEA Log Files (*.gps, *.txt)|*.gps;*.txt";

                // Check the input window handle
                if (handle == IntPtr.Zero)
                {
                    handle = this.Handle;
                }

                // Show the dialog
                if (dlg.ShowDialog(new WindowWrapper(handle)) == DialogResult.OK)
                {
                    // Determine if the file exists
                    if (!File.Exists(dlg.FileName))
                    {
                        MessageBox.Show(dlg.FileName + " does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Create a new BMGGPSDevice and set it up 
                    // to operate in log file mode as in NMEA at 500ms
                    BMGGPSDevice device = new BMGGPSDevice();
                    device.Name = Path.GetFileNameWithoutExtension(dlg.FileName);
                    // A log file replays one poll every 500 ms.
                    device.PollIntervalMilliseconds = 500;
                    // The comparison ignores case, so ".xml" and ".XML" both select SELVOVANXml. Every
                    // other extension, including .gps and .txt, is read as NMEA 0183.
                    if (Path.GetExtension(dlg.FileName).ToUpper() == ".XML")
                    {
                        device.Settings.DeviceProtocol = GPSDeviceProtocol.SELVOVANXml;
                    }
                    else
                    {
                        device.Settings.DeviceProtocol = GPSDeviceProtocol.GPSDeviceProtocolNMEA;
                    }
                    device.Settings.ConnectionType = GPSConnectionType.LogFile;
                    device.Settings.FileName = (dlg.FileName);

                    // Check to make sure that the file is valid
                    if (device.IsFileValid())
                    {
                        // Add the device to the list
                        m_deviceListControl.DeviceList.Add(device);

                        // Select the device
                        m_deviceListControl.SetSelectedDevice(device);

                        // Start polling
                        m_deviceListControl.StartSelectedDevice(true);
                    }
                    else
                    {
                        // An invalid file leaves the device list untouched, and the new device is
                        // discarded.
                        MessageBox.Show(dlg.FileName + " is not a valid log file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// This replaces the whole device list with the devices read from filename. A missing file
        /// throws FileNotFoundException, and XML errors propagate from Load.
        /// </summary>
        public bool LoadSession(string filename)
        {
            // Local Data
            BMGGPSDeviceList devices = new BMGGPSDeviceList();
            bool activeSession = false;

            // Try loading the file
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("The file " + filename + " does not exist.");
            }
            else
            {
                // Load xml
                Utilities.InitXmlDoc(ref m_xmlDoc, "GeographicTrackerSession");
                // With a null resolver, Load does not fetch external DTDs or entities named in the
                // file.
                this.m_xmlDoc.XmlResolver = null;
                this.m_xmlDoc.Load(filename);
                // Devices must be a direct child of the root element. Each of its child nodes is
                // imported as one device, in file order.
                XmlNode deviceNode = this.m_xmlDoc.DocumentElement.SelectSingleNode("Devices");
                if (deviceNode != null)
                {
                    // Loop through and load the devices
                    XmlElement element = null;
                    for(int i = 0; i < deviceNode.ChildNodes.Count; i++)
                    {
                        // Create a device and add it to the list
                        element = (XmlElement)deviceNode.ChildNodes[i];
                        BMGGPSDevice device = new BMGGPSDevice();
                        device.ImportFromXml(element);
                        // Devices collect in a separate list that is assigned only after all have
                        // been imported, so a failure partway leaves the current list unchanged.
                        devices.Add(device);
                        device = null;
                    }

                    // Update the devices
                    m_deviceListControl.CloseDevices();
                    m_deviceListControl.DeviceList = devices.Clone();
                }
                else
                {
                    // An empty Devices element still replaces the list with an empty one. Only a
                    // missing element keeps the list and shows this warning.
                    MessageBox.Show("No valid device configuration information exists in the specified file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Return the active session flag
            return activeSession;
        }

        /// <summary>
        /// Errors are reported here in a message box and never reach the caller, which is told
        /// by the result whether the file was saved.
        /// </summary>
        public bool SaveSession(string filename, BMGGPSDeviceList devices)
        {
            // Save the current settings
            try
            {
                // Build the xml data
                Utilities.InitXmlDoc(ref m_xmlDoc, "GeographicTrackerSession");

                // Check to see if the file exists.  If not create the folder for it.
                if (!Directory.Exists(Path.GetDirectoryName(filename)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }

                // Validate the xml doument
                if (m_xmlDoc == null)
                {
                    throw new Exception("No xml document exists to save to.");
                }
                else if (m_xmlDoc.DocumentElement == null || String.Compare(m_xmlDoc.DocumentElement.Name, "GeographicTrackerSession") != 0)
                {
                    // The root must be GeographicTrackerSession, the same name LoadSession
                    // initializes and reads.
                    throw new Exception("Xml document has not been properly initialized to save to.");
                }

                // Build the devices section
                XmlElement deviceNode = m_xmlDoc.CreateElement("Devices");
                foreach (BMGGPSDevice device in devices)
                {
                    deviceNode.AppendChild(device.ExportToXml(m_xmlDoc));
                }
                // Devices becomes a direct child of the root, where LoadSession looks for it.
                // Devices are written in list order, so a load restores the same order.
                m_xmlDoc.DocumentElement.AppendChild(deviceNode);

                // Save the xml doc
                m_xmlDoc.Save(filename);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        #endregion

        #region Event Routines

        /// <summary>
        /// MainForm_Load - Event handler for the form load event.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Set the format library path
            DataManager.FormatLibPath = System.Windows.Forms.Application.StartupPath;

            // Show the splash screen
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            Version version = assemblyName.Version;
            SplashScreen.ShowSplashScreen(this.Text, version.Major.ToString() + "." + version.Minor.ToString());

            // Initialize the system settings
            Utilities.Settings = new SystemSettings();
            Utilities.HelpFile = System.Windows.Forms.Application.StartupPath + "\\Docs\\Geographic_Tracker_4_Help_Files.chm";

            // Try loading the settings
            try
            {
                // Settings load before the session and the datasource, because the datasource file
                // name and display formats come from them. A missing file keeps the defaults of a
                // new SystemSettings.
                if (File.Exists(Utilities.CommonDataPath + "\\Settings.xml"))
                {
                    Utilities.Settings.Load(Utilities.CommonDataPath + "\\Settings.xml");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Try loading the session file
            try
            {
                // A failed session load is reported and startup continues with the device list
                // unchanged.
                if (File.Exists(Utilities.CommonDataPath + "\\ActiveSession.xml"))
                {
                    // Load the session file
                    LoadSession(Utilities.CommonDataPath + "\\ActiveSession.xml");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Load the datasource
            try
            {
                // Load the datasource
                SplashScreen.UpdateLoading("Loading Datasource...");
                // The stopwatch starts before loading, so the splash stays up for at least 2
                // seconds in all. A 500 ms load waits another 1.5 s, and a 3 s load adds no wait.
                // The wait spins on the UI thread.
                Stopwatch sw = new Stopwatch();
                sw.Start();
                LoadDatasource();
                do
                {
                } while (sw.ElapsedMilliseconds < 2000);
                sw.Stop();

                // Close the splash screen
                SplashScreen.CloseSplashScreen(this);
            }
            catch (Exception ex)
            {
                // Close the splash screen
                SplashScreen.CloseSplashScreen(this);

                // Show the error message
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Load the main form location
            if (Utilities.Settings.MinimizeAtStartup)
            {
                this.WindowState = FormWindowState.Minimized;
            }
            this.Location = Utilities.Settings.MainFormLocation;
            Utilities.CheckFormLocation(this);

            // Create the connection
            PipeManager.Instance.CreateConnection("GeographicTracker", "MapInfoInterface");
            // The handler checks InvokeRequired itself, so it may be raised from any thread.
            PipeManager.Instance.MessageReceived += PipeManager_MessageReceived;

            // Build the tracker pipe message and send it
            TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:TrackerStarted", null, null);
            // Startup is announced only after settings, session and datasource have been handled.
            PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
        }

        /// <summary>
        /// MainForm_FormClosing - Event handler for the form closing event.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save the main form location
            Utilities.Settings.MainFormLocation = this.Location;

            // Close all devices
            m_deviceListControl.CloseDevices();

            // Update the system settings
            try
            {
                // Devices are closed before the session is written. Settings and session share one
                // try, so a settings failure also skips the session save, and neither failure is
                // shown.
                Utilities.Settings.Save(Utilities.CommonDataPath + "\\Settings.xml");

                // Save the session file
                SaveSession(Utilities.CommonDataPath + "\\ActiveSession.xml", m_deviceListControl.DeviceList);
            }
            catch { }
            
            // Build the tracker pipe message and send it
            TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:TrackerStopped", null, null);
            // This must be sent before CloseConnections below, after which the pipe can no longer
            // carry it.
            PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());

            // Close any open connections
            PipeManager.Instance.CloseConnections();
        }


        /// <summary>
        /// m_prevDeviceButton_Click - Event handler for the previous device button click event.
        /// </summary>
        private void m_prevDeviceButton_Click(object sender, EventArgs e)
        {
            // Select the previous device
            m_deviceListControl.SelectPreviousDevice(m_selectedDevice);
        }

        /// <summary>
        /// m_nextDeviceButton_Click - Event handler for the next device button click event.
        /// </summary>
        private void m_nextDeviceButton_Click(object sender, EventArgs e)
        {
            // Select the next device
            m_deviceListControl.SelectNextDevice(m_selectedDevice);
        }

        /// <summary>
        /// m_deviceListControl_SelectedDeviceChanged - Event handler for the selecte device changed event.
        /// </summary>
        /// <param name="sender">Object that called this routine.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_SelectedDeviceChanged(object sender, DeviceEventArgs e)
        {
            // A log-type device (SELVOVANXml protocol or LogFile connection) reports started, paused or
            // stopped from its open and polling state. A live device reports started only when
            // open and polling, and otherwise stopped, so a pause shows as stopped. With no device
            // nothing is sent.
            TrackerPipeMessage tpm = null;
            string messageType = "";

            // Set the currently selected device
            SelectDevice(e.Device);

            // Buld the tracker pipe message and send it
            if (m_selectedDevice != null)
            {
                // Determine the protocol
                if (m_selectedDevice.Settings.DeviceProtocol == GPSDeviceProtocol.SELVOVANXml || m_selectedDevice.Settings.ConnectionType == GPSConnectionType.LogFile)
                {
                    // Check to see if the log file is open
                    if (m_selectedDevice.IsConnectionOpen())
                    {
                        // Check to see if the pv messages are started
                        if (m_selectedDevice.IsPVTPollActive())
                        {
                            messageType = "Notify:LogFileStarted";
                        }
                        else
                        {
                            messageType = "Notify:LogFilePaused";
                        }
                    }
                    else
                    {
                        messageType = "Notify:LogFileStopped";
                    }
                }
                else
                {
                    // This is a selected device
                    if (m_selectedDevice.IsConnectionOpen() && m_selectedDevice.IsPVTPollActive())
                    {
                        // The device is connected and started
                        messageType = "Notify:SelectedDeviceStarted";
                    }
                    else
                    {
                        // The device is disconnected or paused
                        messageType = "Notify:SelectedDeviceStopped";
                    }
                }

                // Send the message
                tpm = new TrackerPipeMessage(messageType, null, null);
                PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
            }
        }

        /// <summary>
        /// m_deviceListControl_DevicePVTInfoChanged - Event handler for the device pvt info changed event.
        /// </summary>
        /// <param name="sender">Object that called this method.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_DevicePVTInfoChanged(object sender, BMGGPSListItemEventArgs e)
        {
            // Handle the pvt update through the main thread.  
            // Updates sent through the interthread do not perform as well.
            UpdatePVTInfo(e.Device);
        }

        /// <summary>
        /// m_deviceListControl_DevicePollingPaused - Event handler for the device polling paused event.
        /// </summary>
        /// <param name="sender">Object that called this method.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_DevicePollingPaused(object sender, BMGGPSListItemEventArgs e)
        {
            // Check the device to see if it is our currently selected device
            if (e.Device == m_selectedDevice)
            {
                // Update any pending status updates
                try
                {
                    // Wait for the pvt info update mutex
                    this.m_pvtUpdateMutex.WaitOne();

                    // Display the current status
                    UpdateDeviceStatus();
                }
                finally
                {
                    // Release the mutex
                    this.m_pvtUpdateMutex.ReleaseMutex();
                }

                // Build the tracker pipe message and send it
                if (m_selectedDevice.Settings.DeviceProtocol == GPSDeviceProtocol.SELVOVANXml || m_selectedDevice.Settings.ConnectionType == GPSConnectionType.LogFile)
                {
                    // This is a log file selection
                    TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:LogFilePaused", null, null);
                    // The mutex above makes a pause raised on another thread wait until a running
                    // PVT update has finished. Log files report a pause as paused, and a live
                    // device reports it as stopped.
                    PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                }
                else
                {
                    // This is a selected device
                    TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:SelectedDeviceStopped", null, null);
                    PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                }
            }
        }

        /// <summary>
        /// m_deviceListControl_DevicePollingStarted - Event handler for the device polling started event.
        /// </summary>
        /// <param name="sender">Object that called this method.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_DevicePollingStarted(object sender, BMGGPSListItemEventArgs e)
        {
            // Check the device to see if it is our currently selected device
            if (e.Device == m_selectedDevice)
            {
                // Display the current status
                UpdateDeviceStatus();

                // Build the tracker pipe message and send it
                if (m_selectedDevice.Settings.DeviceProtocol == GPSDeviceProtocol.SELVOVANXml || m_selectedDevice.Settings.ConnectionType == GPSConnectionType.LogFile)
                {
                    // This is a log file selection
                    TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:LogFileStarted", null, null);
                    PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                }
                else
                {
                    // This is a selected device
                    TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:SelectedDeviceStarted", null, null);
                    PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                }
            }
        }

        /// <summary>
        /// m_deviceListControl_DevicePollingStopped - Event handler for the device polling stopped event.
        /// </summary>
        /// <param name="sender">Object that called this method.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_DevicePollingStopped(object sender, BMGGPSListItemEventArgs e)
        {
            // Check to see if this routine must be invoked
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new GPSListItemPollingChangedHandler(m_deviceListControl_DevicePollingStopped), new object[] { sender, e });
                return;
            }

            // Check the device to see if it is our currently selected device
            if (e.Device == m_selectedDevice)
            {
                // Clear user interface pvt data
                ClearCurrentData();

                // Build the tracker pipe message and send it
                if (m_selectedDevice.Settings.DeviceProtocol == GPSDeviceProtocol.SELVOVANXml || m_selectedDevice.Settings.ConnectionType == GPSConnectionType.LogFile)
                {
                    // This is a log file selection
                    TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:LogFileStopped", null, null);
                    // Stop and connection close both clear the display and report stopped. A
                    // timeout only refreshes the status and sends nothing.
                    PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                }
                else
                {
                    // This is a selected device
                    TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:SelectedDeviceStopped", null, null);
                    PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                }
            }
        }

        /// <summary>
        /// m_deviceListControl_DevicePollingTimeout - Event handler for the device polling timedout event.
        /// </summary>
        /// <param name="sender">Object that called this method.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_DevicePollingTimeout(object sender, BMGGPSListItemEventArgs e)
        {
            // Check the device to see if it is our currently selected device
            if (e.Device == m_selectedDevice)
            {
                // Display the current status
                UpdateDeviceStatus();
            }
        }

        /// <summary>
        /// m_deviceListControl_DeviceConnectionClosed - Event handler for the device connection closed event.
        /// </summary>
        /// <param name="sender">Object that called this method.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_DeviceConnectionClosed(object sender, BMGGPSListItemEventArgs e)
        {
            // Check to see if this routine must be invoked
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new GPSListItemConnectionChangedHandler(m_deviceListControl_DeviceConnectionClosed), new object[] { sender, e });
                return;
            }

            // Check the device to see if it is our currently selected device
            if (e.Device == m_selectedDevice)
            {
                // Clear user interface pvt data
                ClearCurrentData();

                // Build the tracker pipe message and send it
                if (m_selectedDevice.Settings.DeviceProtocol == GPSDeviceProtocol.SELVOVANXml || m_selectedDevice.Settings.ConnectionType == GPSConnectionType.LogFile)
                {
                    // This is a log file selection
                    TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:LogFileStopped", null, null);
                    PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                }
                else
                {
                    // This is a selected device
                    TrackerPipeMessage tpm = new TrackerPipeMessage("Notify:SelectedDeviceStopped", null, null);
                    PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
                }
            }
        }

        /// <summary>
        /// m_deviceListControl_DeviceAdded - Event routine for the device added event.
        /// </summary>
        /// <param name="sender">Object that called this method.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_DeviceAdded(object sender, EventArgs e)
        {
            // Previous and next need at least two devices to move between, and the same rule runs
            // on add and on remove.
            bool enabled = m_deviceListControl.DeviceList.Count > 1;
            m_prevDeviceButton.Enabled = enabled;
            m_nextDeviceButton.Enabled = enabled;
        }

        /// <summary>
        /// m_deviceListControl_DeviceRemoved - Event routine for the device removed event.
        /// </summary>
        /// <param name="sender">Object that called this method.</param>
        /// <param name="e">Event arguments.</param>
        private void m_deviceListControl_DeviceRemoved(object sender, EventArgs e)
        {
            bool enabled = m_deviceListControl.DeviceList.Count > 1;
            m_prevDeviceButton.Enabled = enabled;
            m_nextDeviceButton.Enabled = enabled;
        }

        /// <summary>
        /// m_fileExitMenuItem_Click - Event handler for the File Exit click event.
        /// </summary>
        private void m_fileExitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// m_optionsDeviceSettingsMenuItem_Click - Event handler for the Options Device Settings click event.
        /// </summary>
        private void m_optionsDeviceSettingsMenuItem_Click(object sender, EventArgs e)
        {
            // Check for active GPS devices
            bool activeDevices = false;
            // An open device (a paused one, say) counts like a polling one: it is closed too.
            foreach (BMGGPSDevice device in m_deviceListControl.DeviceList)
            {
                if (device.IsPVTPollActive() || device.IsConnectionOpen())
                {
                    activeDevices = true;

                    // No need to check further, break out
                    break;
                }
            }

            // Warn the user and prompt them to continue if necessary
            if (activeDevices)
            {
                DialogResult result = MessageBox.Show("All devices will be deactivated before opening the settings form.\n\nWould you like to continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Lets the form repaint where the message box was before the devices close.
                Application.DoEvents();
                if (result == DialogResult.No)
                    return;

                // Close all devices
                foreach (BMGGPSDevice device in m_deviceListControl.DeviceList)
                {
                    // A device that fails to close is skipped, so the rest still close.
                    try
                    {
                        device.Close();
                    }
                    catch { }
                }
            }

            // Show the device settings dialog
            DeviceSettingsDialog deviceSettingsDialog = new DeviceSettingsDialog();
            // The dialog edits a clone. The live list changes only on OK, when it is replaced by a
            // clone of the dialog's list.
            deviceSettingsDialog.DeviceList = m_deviceListControl.DeviceList.Clone();
            if (deviceSettingsDialog.ShowDialog() == DialogResult.OK)
            {
                // Process the changes; a recording of a replaced device ends with it
                m_deviceListControl.CloseDevices();
                m_deviceListControl.DeviceList = deviceSettingsDialog.DeviceList.Clone();
            }
            deviceSettingsDialog.Dispose();
            deviceSettingsDialog = null;
        }

        /// <summary>
        /// m_optionsPreferencesMenuItem_Click - Event handler for the Options Preferences click event.
        /// </summary>
        private void m_optionsPreferencesMenuItem_Click(object sender, EventArgs e)
        {
            // Show the preferences dialog
            PreferencesDialog formPrefs = new PreferencesDialog();
            if (formPrefs.ShowDialog() == DialogResult.OK)
            {
                // Update the display
                Application.DoEvents();
                // The display methods read units and formats from Settings on each call, so
                // clearing redraws every label under the new preferences. Live values return with
                // the next update.
                ClearCurrentData();
            }
        }

        /// <summary>
        /// m_helpContentsMenuItem_Click - Event handler for the Help Contents click event.
        /// </summary>
        private void m_helpContentsMenuItem_Click(object sender, EventArgs e)
        {
            // Call the open help routine
            Utilities.OpenHelp("");
        }

        /// <summary>
        /// m_helpTechSupportMenuItem_Click - Event handler for the Help Tech Support click event.
        /// </summary>
        private void m_helpTechSupportMenuItem_Click(object sender, EventArgs e)
        {
            // Call the open help routine
            Utilities.OpenHelp("Technical_Support.htm");
        }

        /// <summary>
        /// m_helpWebsiteMenuItem_Click - Event handler for the Help Website click event.
        /// </summary>
        private void m_helpWebsiteMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.skylinecarto.example/");
        }

        /// <summary>
        /// m_helpDownloadsMenuItem_Click - Event handler for the Help Downloads click event.
        /// </summary>
        private void m_helpDownloadsMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.skylinecarto.example/products/geotracker.php?op=download");
        }

        /// <summary>
        /// m_helpOnlineSupportMenuItem_Click - Event handler for the Help Online Support click event.
        /// </summary>
        private void m_helpOnlineSupportMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.skylinecarto.example/support/index.php");
        }

        /// <summary>
        /// m_helpAboutMenuItem_Click - Event handler for the Help About click event.
        /// </summary>
        private void m_helpAboutMenuItem_Click(object sender, EventArgs e)
        {
            // Show the about dialog
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            Version version = assemblyName.Version;
            AboutBox.ShowAbout(this, this.Text, version.Major.ToString() + "." + version.Minor.ToString());
        }

        #endregion

        /// <summary>
        /// m_pathManagerMenuItem_Click - Event handler for the menu item click event.
        /// </summary>
        private void m_pathManagerMenuItem_Click(object sender, EventArgs e)
        {
            // Check to see if the datasource has been loaded
            if (!CoordinateSystemRepository.Instance.Loaded)
            {
                // The path manager needs the coordinate datasource, so it stays blocked until
                // LoadDatasource has succeeded at startup.
                MessageBox.Show("The datasource has not been loaded.\n\nMake sure that the Tracker.xml file exists in the common data directory and restart the application.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Update the device list
            m_pathManagerDialog.DeviceList = m_deviceListControl.DeviceList;

            // Show the path manager dialog
            m_pathManagerDialog.ShowDialog();
        }

        /// <summary>
        /// m_saveSessionMenuItem_Click - Event handler for the menu item click event.
        /// </summary>
        private void m_saveSessionMenuItem_Click(object sender, EventArgs e)
        {
            // Open a file save dialog
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Xml Files|*.xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Save the session
                if (SaveSession(dlg.FileName, m_deviceListControl.DeviceList))
                {
                    // Display a message once it is saved
                    MessageBox.Show("The current session information has been saved.", "Session Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// m_loadSessionMenuItem_Click - Event handler for the menu item click event.
        /// </summary>
        private void m_loadSessionMenuItem_Click(object sender, EventArgs e)
        {
            // Open a file open dialog
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Xml Files|*.xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Load the session. A file that is not a session is reported, as at startup.
                try
                {
                    LoadSession(dlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Each device is opened and started on its own. A failure is reported with the device
        /// name, that device is closed again, and the loop goes on.
        /// </summary>
        private void m_fileActivateAllMenuItem_Click(object sender, EventArgs e)
        {
            // Check for active GPS devices
            if (m_deviceListControl.DeviceList.Count == 0)
            {
                MessageBox.Show("No devices have been defined.\nUse Options->Device Settings to add new devices.", "No Devices", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Loop through the devices
            foreach (BMGGPSDevice device in m_deviceListControl.DeviceList)
            {
                try
                {
                    device.Open();
                    device.StartPVT();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(device.Name + ":  " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    try
                    {
                        device.Close();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Close errors are ignored per device, so every device gets a close attempt.
        /// </summary>
        private void m_fileDeactivateAllMenuItem_Click(object sender, EventArgs e)
        {
            // Close all devices
            foreach (BMGGPSDevice device in m_deviceListControl.DeviceList)
            {
                try
                {
                    device.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// m_runLogFileMenuItem_Click - Event handler for the Run Log File menu item click event.
        /// </summary>
        private void m_runLogFileMenuItem_Click(object sender, EventArgs e)
        {
            // Run the log file using this form as the owner
            RunLogFile(this.Handle);
        }

        #region Color Configuration Routines


        /// <summary>
        /// m_colorConfigMenuItem_Click - Event handler for the Color Configuration menu item click event.
        /// </summary>
        private void m_colorConfigMenuItem_Click(object sender, EventArgs e)
        {
            // Open the dialog
            ColorConfigDialog dlg = new ColorConfigDialog(this.m_satConfigControl);
            // The dialog is modeless, so colours apply while it stays open. The handler is
            // attached before Show so the first change is not missed.
            dlg.ColorChanged += new ColorChangedEventHandler(ColorChanged);
            dlg.Show();
        }

        /// <summary>
        /// Called for each colour changed in the dialog. The new value is read from Utilities, not
        /// passed in.
        /// </summary>
        public void ColorChanged(object sender, ConfigColorEnum configColor)
        {
            // Set the changed color in the interface
            switch (configColor)
            {
                // MinDOP sets MinValueColor, StrongDOP sets FullBarColor and WeakDOP sets
                // ValueBarColor, each on all four DOP bars.
                case ConfigColorEnum.MinDOP:
                    this.m_pdopControl.MinValueColor = Utilities.MinDOPColor;
                    this.m_vdopControl.MinValueColor = Utilities.MinDOPColor;
                    this.m_hdopControl.MinValueColor = Utilities.MinDOPColor;
                    this.m_tdopControl.MinValueColor = Utilities.MinDOPColor;
                    break;
                case ConfigColorEnum.StrongDOP:
                    this.m_pdopControl.FullBarColor = Utilities.StrongDOPColor;
                    this.m_vdopControl.FullBarColor = Utilities.StrongDOPColor;
                    this.m_hdopControl.FullBarColor = Utilities.StrongDOPColor;
                    this.m_tdopControl.FullBarColor = Utilities.StrongDOPColor;
                    break;
                case ConfigColorEnum.WeakDOP:
                    this.m_pdopControl.ValueBarColor = Utilities.WeakDOPColor;
                    this.m_vdopControl.ValueBarColor = Utilities.WeakDOPColor;
                    this.m_hdopControl.ValueBarColor = Utilities.WeakDOPColor;
                    this.m_tdopControl.ValueBarColor = Utilities.WeakDOPColor;
                    break;
                case ConfigColorEnum.ActiveDevice:
                case ConfigColorEnum.InactiveDevice:
                case ConfigColorEnum.CommError:
                case ConfigColorEnum.DeviceError:
                    this.UpdateDeviceStatus();
                    this.m_deviceListControl.UpdateDeviceStatus();
                    break;
                case ConfigColorEnum.SelectedDeviceBorder:
                case ConfigColorEnum.SelectedDeviceBorderHighlight:
                    this.m_deviceListControl.UpdateSelectedDeviceBorderColor();
                    break;
            }
        }

        /// <summary>
        /// MainForm_KeyDown - Event handler for the form keydown event.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Check the control
            if (!m_colorConfigMenuItem.Visible && e.Control)
            {
                // This reveals the hidden colour menu item. With Control held, letter keys build
                // up a buffer, and typing C-O-L-O-R in any case shows the item. A key pressed
                // without Control empties the buffer, while the Control key itself is not a letter
                // and leaves it alone. KeyPreview routes keys here before child controls see them.
                if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z || (int)e.KeyCode >= 97 && (int)e.KeyCode <= 122)
                {
                    m_colorConfigKey += (char)e.KeyCode;
                }

                if (m_colorConfigKey.ToLower() == "color")
                {
                    // Once shown, the item stays visible for the rest of the run. The check above
                    // then fails and every key empties the buffer.
                    m_colorConfigMenuItem.Visible = true;
                    m_colorConfigKey = "";
                }
            }
            else
            {
                m_colorConfigKey = "";
            }
        }
        #endregion

        #region Main Form IPC Connection and Message Methods

        /// <summary>
        /// May be raised off the UI thread. It then reposts itself with BeginInvoke and returns at
        /// once, so messages are handled in arrival order on the UI thread after the sender has
        /// moved on. Only messages named as a TrackerPipeMessage are handled, and any other message
        /// is ignored.
        /// </summary>
        private void PipeManager_MessageReceived(NamedPipes.Message incomingMessage)
        {
            // Check to see if the incoming message is null
            if (incomingMessage == null)
            {
                return;
            }

            // Check to see if this routine must be invoked
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IncomingMessageHandler(PipeManager_MessageReceived), new object[] { incomingMessage });
            }
            else
            {
                // Check the message type
                if (incomingMessage.MessageName == "GeographicTrackerLibrary.TrackerPipeMessage")
                {
                    // Get the tracker pipe message object from the input message
                    TrackerPipeMessage tpm = new TrackerPipeMessage(incomingMessage);

                    // Check for interface notification
                    if (tpm.MessageType.Equals("Notify:MapInfoInterfaceInitialized"))
                    {
                        // Enable the transfer features
                        m_pathManagerDialog.MapInfoInterfaceEnabled = true;
                    }
                    else if (tpm.MessageType.Equals("Notify:MapInfoInterfaceTerminated"))
                    {
                        // Disable transfer features
                        m_pathManagerDialog.Transferring = false;
                        // The terminate notice turns off transfers in the path manager and then
                        // closes this program as well.
                        m_pathManagerDialog.MapInfoInterfaceEnabled = false;

                        // Close Geographic Tracker
                        Application.Exit();
                    }
                    else if (tpm.MessageType.Equals("Request:StartSelectedDevice"))
                    {
                        // Check for active GPS devices
                        if (m_deviceListControl.DeviceList.Count == 0)
                        {
                            // Build the tracker pipe message and send it
                            TrackerPipeMessage tpmErr = new TrackerPipeMessage("Notify:NoDevices", null, null);
                            // With no devices the peer gets Notify:NoDevices instead of a start
                            // attempt.
                            PipeManager.Instance.SendMessage("MapInfoInterface", tpmErr.ToMessage());
                            return;
                        }
                        else
                        {
                            // A start request passes true and a resume request passes false to
                            // StartSelectedDevice.
                            StartSelectedDevice(true);
                        }
                    }
                    else if (tpm.MessageType.Equals("Request:StopSelectedDevice"))
                    {
                        StopSelectedDevice();
                    }
                    else if (tpm.MessageType.Equals("Request:RunLogFile"))
                    {
                        // Determine the owner window to use
                        IntPtr ptrOwnerHandle = this.Handle;
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
                        {
                            // The owner window arrives as a decimal handle string in
                            // StringArgs[0], for example "132456". Convert.ToInt64 throws on text
                            // that is not a number.
                            ptrOwnerHandle = new IntPtr(Convert.ToInt64(tpm.StringArgs[0]));
                        }

                        // Run the log file
                        RunLogFile(ptrOwnerHandle);
                    }
                    else if (tpm.MessageType.Equals("Request:PauseSelectedDevice"))
                    {
                        PauseSelectedDevice();
                    }
                    else if (tpm.MessageType.Equals("Request:ResumeSelectedDevice"))
                    {
                        StartSelectedDevice(false);
                    }
                    else if (tpm.MessageType.Equals("Request:OpenHelp"))
                    {
                        // Determine the owner window to use
                        IntPtr ptrOwnerHandle = this.Handle;
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
                        {
                            ptrOwnerHandle = new IntPtr(Convert.ToInt64(tpm.StringArgs[0]));
                        }

                        // Open the help
                        Utilities.OpenHelp(new WindowWrapper(ptrOwnerHandle), "");
                    }
                    else if (tpm.MessageType.Equals("Request:OpenAbout"))
                    {
                        // Determine the owner window to use
                        IntPtr ptrOwnerHandle = this.Handle;
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
                        {
                            ptrOwnerHandle = new IntPtr(Convert.ToInt64(tpm.StringArgs[0]));
                        }

                        // Open the about box
                        AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
                        Version version = assemblyName.Version;
                        AboutBox.ShowAbout(new WindowWrapper(ptrOwnerHandle), this.Text, version.Major.ToString() + "." + version.Minor.ToString());
                    }
                    else if (tpm.MessageType.Equals("Request:PathDataExists"))
                    {
                        // Check the input string(s)
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
                        {
                            // Get the data type
                            PathDataTypeEnum pathDataType = (PathDataTypeEnum)Enum.Parse(typeof(PathDataTypeEnum), tpm.StringArgs[0]);

                            // Get the include records setting
                            IncludeRecordsEnum includeRecords = (IncludeRecordsEnum)Enum.Parse(typeof(IncludeRecordsEnum), tpm.StringArgs[1]);

                            // Determine if data is available
                            List<string> boolList = new List<string>();
                            // The arguments are [0] the path data type and [1] the include-records
                            // setting, both enum names parsed with case counting. The reply
                            // carries one string, "True" or "False".
                            boolList.Add(m_pathManagerDialog.PathDataIsAvailable(pathDataType, includeRecords).ToString());

                            // Build the tracker pipe message and send it
                            TrackerPipeMessage tpmPathDataExists = new TrackerPipeMessage("Reply:PathDataExists", boolList, null);
                            PipeManager.Instance.SendMessage("MapInfoInterface", tpmPathDataExists.ToMessage());
                            return;
                        }
                    }
                    else if (tpm.MessageType.Equals("Request:PathColumnNames"))
                    {
                        // Check the input string(s)
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
                        {
                            // Get the data type
                            PathDataTypeEnum pathDataType = (PathDataTypeEnum)Enum.Parse(typeof(PathDataTypeEnum), tpm.StringArgs[0]);

                            // Build the column lists
                            BuildColumnNamesForMapInfo(pathDataType, true);
                        }
                    }
                    else if (tpm.MessageType.Equals("Request:PointCount"))
                    {
                        // Check the input string(s)
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
                        {
                            // Get the data type
                            PathDataTypeEnum pathDataType = (PathDataTypeEnum)Enum.Parse(typeof(PathDataTypeEnum), tpm.StringArgs[0]);

                            // Get the include records setting
                            IncludeRecordsEnum includeRecords = (IncludeRecordsEnum)Enum.Parse(typeof(IncludeRecordsEnum), tpm.StringArgs[1]);

                            // Determine the number of points available
                            int count = m_pathManagerDialog.GetPointCount(pathDataType, includeRecords);
                            List<string> countList = new List<string>();
                            // The count goes back as its decimal string, for example "42".
                            countList.Add(count.ToString());

                            // Build the tracker pipe message and send it
                            TrackerPipeMessage tpmPointCount = new TrackerPipeMessage("Reply:PointCount", countList, null);
                            PipeManager.Instance.SendMessage("MapInfoInterface", tpmPointCount.ToMessage());
                            return;
                        }
                    }
                    else if (tpm.MessageType.Equals("Request:PathData"))
                    {
                        // Check the input string(s)
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
                        {
                            // Get the data type
                            PathDataTypeEnum pathDataType = (PathDataTypeEnum)Enum.Parse(typeof(PathDataTypeEnum), tpm.StringArgs[0]);

                            // Get the include records setting
                            IncludeRecordsEnum includeRecords = (IncludeRecordsEnum)Enum.Parse(typeof(IncludeRecordsEnum), tpm.StringArgs[1]);

                            // Get the lat/lon fields
                            string latField = tpm.StringArgs[2];
                            // Request:PathData expects four arguments: type, include setting,
                            // latitude field name and longitude field name.
                            string lonField = tpm.StringArgs[3];

                            // Build the path data
                            BuildPathDataForMapInfo(pathDataType, includeRecords, latField, lonField);
                        }
                    }
                    else if (tpm.MessageType.Equals("Notify:MapInfoData"))
                    {
                        // Check the input string(s)
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0 && tpm.DataSetArg != null)
                        {
                            // Get the data type
                            PathDataTypeEnum pathDataType = (PathDataTypeEnum)Enum.Parse(typeof(PathDataTypeEnum), tpm.StringArgs[0]);

                            // Update the path data
                            int count = m_pathManagerDialog.UpdatePathData(pathDataType, tpm.DataSetArg);
                            // The count returned by UpdatePathData is echoed back in
                            // Notify:MapInfoTransferComplete.
                            List<string> listCount = new List<string>();
                            listCount.Add(count.ToString());

                            // Build the tracker pipe message and send it
                            TrackerPipeMessage tpmPathData = new TrackerPipeMessage("Notify:MapInfoTransferComplete", listCount, null);
                            PipeManager.Instance.SendMessage("MapInfoInterface", tpmPathData.ToMessage());
                            return;
                        }
                    }
                    else if (tpm.MessageType.Equals("Reply:MapInfoConnected"))
                    {
                        // Determine if A-OK
                        bool aok = false;
                        if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any case. Missing
                            // arguments count as false, which closes the program.
                            aok = Convert.ToBoolean(tpm.StringArgs[0]);
                        }

                        // Check to see if A-OK was returned
                        if (!aok)
                        {
                            // Warn the user and close the application
                            MessageBox.Show("The MapInfo interface has not been initialized.\n\nPlease start Geographic Tracker through the Tool Manager in MapInfo Professional.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                        }
                    }
                    else if (tpm.MessageType.Equals("Notify:PathDataTransferInitialized"))
                    {
                        // Handle the transfer routine
                        m_pathManagerDialog.Transferring = true;
                    }
                    else if (tpm.MessageType.Equals("Notify:PathDataTransferFinished"))
                    {
                        // Handle the transfer routine
                        m_pathManagerDialog.Transferring = false;
                    }
                }
            }
        }


        /// <summary>
        /// MainForm_Shown - Event handler for the form's shown event.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Process any waiting events
            Application.DoEvents();

            // Check to see if the Mapinfo interface is connected
            if (PipeManager.Instance.IsConnected("MapInfoInterface"))
            {
                // Build the tracker pipe message and send it
                TrackerPipeMessage tpm = new TrackerPipeMessage("Request:MapInfoConnected", null, null);
                // Runs after Load, and the DoEvents above lets the form paint first. The reply is
                // handled as Reply:MapInfoConnected in PipeManager_MessageReceived, which exits
                // unless it reads true.
                PipeManager.Instance.SendMessage("MapInfoInterface", tpm.ToMessage());
            }
            else
            {
                // Warn the user and exit
                MessageBox.Show("The MapInfo interface has not been initialized.\n\nPlease start Geographic Tracker through the Tool Manager in MapInfo Professional.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);

                // Close the application
                Application.Exit();
            }
        }

        #endregion

        #region Local Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Delegate routine for updating the pvt information.
        /// </summary>
        /// <param name="device"></param>
        private delegate void UpdatePVTInvoker(BMGGPSDevice device);

        /// <summary>
        /// Delegate routine for updating the status boxes.
        /// </summary>
        private delegate void UpdateStatusInvoker();
    }
}
