using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeoTrackNET;

namespace GeographicTrackerLibrary
{
    /// <summary>
    /// Enumeration of the possible includes selection codes
    /// </summary>
    public enum IncludeRecordsEnum : int
    {
        All = 0,
        Selected = 1,
    }

    /// <summary>
    /// Enumeration of the possible heading codes
    /// </summary>
    public enum HeadingSettingEnum : int
    {
        Magnetic = 0,
        True = 1,
    }

    /// <summary>
    /// Speed Unit Enumeration 
    /// </summary>
    public enum SpeedUnitsEnum : int
    {
        /// <summary>
        /// The Description text is what GetEnumDescription returns, so these strings are what the
        /// combo boxes show.
        /// </summary>
        [Description("miles/hour")]
        MilesPerHour = 0,
        [Description("meters/sec")]
        MetersPerSecond,
        [Description("knots")]
        Knots,
        [Description("km/hour")]
        KilometersPerHour
    }

    /// <summary>
    /// Time Setting Enumeration
    /// </summary>
    public enum TimeSettingEnum : int
    {
        Local = 0,
        UTC,
    }

    /// <summary>
    /// Path Data Type
    /// </summary>
    public enum PathDataTypeEnum : int
    {
        /// <summary>
        /// Values run 0-3 in declared order. PopulateComboBox stores these integers as the selected
        /// values.
        /// </summary>
        Waypoints = 0,
        Routes,
        Tracks,
        Trackpoints,
    }

    /// <summary>
    /// Route/Track Export Filename Enumeration
    /// </summary>
    public enum DeviceRouteFieldNameEnum : int
    {
        /// <summary>
        /// -written to CacheTable
        /// </summary>
        Identifier = 0,

        /// <summary>
        /// -written to CacheTable
        /// </summary>
        Comment,
    }

    public enum DeviceTrackFieldNameEnum : int
    {
        /// <summary>
        /// -written to CacheTable
        /// </summary>
        Identifier = 0,

        /// <summary>
        /// -written to CacheTable
        /// </summary>
        Comment,
    }

    /// <summary>
    /// Waypoint Export Filename Enumeration
    /// </summary>
    public enum DeviceWaypointFieldNameEnum : int
    {
        /// <summary>
        /// -written to CacheTable
        /// </summary>
        Identifier = 0,

        /// <summary>
        /// -written to CacheTable
        /// </summary>
        Comment,

        /// <summary>
        /// -common format code
        /// </summary>
        Latitude,

        /// <summary>
        /// -common format code
        /// </summary>
        Longitude,
    }

    /// <summary>
    /// Members with no explicit values start at 0, so Latitude is 0, Longitude 1 and Elevation 2.
    /// These differ from the DeviceWaypointFieldNameEnum values for the same names.
    /// </summary>
    public enum CoreWaypointFieldNameEnum : int
    {
        /// <summary>
        /// -common format code
        /// </summary>
        Latitude,

        /// <summary>
        /// -common format code
        /// </summary>
        Longitude,

        /// <summary>
        /// -common format code
        /// </summary>
        Elevation,
    }

    /// <summary>
    /// Defines code used to specify how the column configuration should
    /// be exported or transferred.
    /// </summary>
    public enum ColumnConfigTransferTypeEnum
    {
        ExportToFile = 0,

        TransferToMapInfo = 1,

        Upload = 2,
    }

    /// <summary>
    /// Defines code used to specify if a data transfer is an upload to the device
    /// or a download from the device.
    /// </summary>
    public enum DataTransferTypeEnum
    {
        Upload = 0,

        Download = 1,
    }

    /// <summary>
    /// Utilities class contains various methods that may be used 
    /// anywhere in the geographictracker library.
    /// </summary>
    public class Utilities
    {
        #region Unit Conversion constants

        /// <summary>
        /// Convert Meters to Feet
        /// </summary>
        public const double Meters_To_Feet = 3.280839895;

        /// <summary>
        /// Convert Feet to Meters
        /// </summary>
        public const double Feet_To_Meters = 0.3048;

        /// <summary>
        /// Convert Meters to Kilometers
        /// </summary>
        public const double Meters_To_Kilometers = 0.001;

        /// <summary>
        /// Convert Kilometers to meters
        /// </summary>
        public const double Kilometers_To_Meters = 1000;

        /// <summary>
        /// Convert Meters to Nautical Miles
        /// </summary>
        public const double Meters_To_NauticalMiles = 0.00054;

        /// <summary>
        /// Convert Nautical Miles to Meters
        /// </summary>
        public const double NauticalMiles_To_Meters = 1852.0;

        /// <summary>
        /// Convert Meters to Standard (statute) Miles
        /// </summary>
        public const double Meters_To_StandardMiles = 0.000621371192;

        /// <summary>
        /// Convert Standard (statute) Miles to Meters
        /// </summary>
        public const double StandardMiles_To_Meters = 1609.344;

        /// <summary>
        /// Convert Meters/Second to Miles/Hour (mph)
        /// </summary>
        public const double MetersPerSecond_To_MilesPerHour = 2.2369362912;

        /// <summary>
        /// Convert Miles/Hour (mph) to Meters/Second
        /// </summary>
        public const double MilesPerHour_To_MetersPerSecond = 0.44704;

        /// <summary>
        /// Convert Meters/Second to Kilometers/Hour (kph)
        /// </summary>
        public const double MetersPerSecond_To_KilometersPerHour = 3.6;

        /// <summary>
        /// Convert Kilometers/Hour (kph) to Meters/Second
        /// </summary>
        public const double KilometersPerHour_To_MetersPerSecond = 0.2777777777777778;

        /// <summary>
        /// Convert Meters/Second to Knots
        /// </summary>
        public const double MetersPerSecond_To_Knots = 1.944;

        /// <summary>
        /// Convert Knots to Meters/Second
        /// </summary>
        public const double Knots_To_MetersPerSecond = 0.5144444444444445;

        /// <summary>
        /// Convert Meters/Second to Feet/Min
        /// </summary>
        public const double MetersPerSecond_To_FeetPerMinute = 196.8503937;

        /// <summary>
        /// Convert Feet/Min to Meters/Second
        /// </summary>
        public const double FeetPerMinute_To_MetersPerSecond = 0.00508;

        #endregion Unit Conversion constants

        #region Constants

        // Constants
        public const string EXCLUDE_FROM_MAPPING = "ExcludeFromMapping";
        public const string EXCLUDE_FROM_EXPORT = "ExcludeFromExport";
        public const string SYSTEM_COLUMN = "SystemColumn";
        public const string ACTIVE_LOG_NAME = "Active Log";
        public const string PATH_NAME_COLUMN = "Name";
        public const string WAYPOINT_TABLE_NAME = "Waypoint";
        public const string ROUTE_HEADER_TABLE_NAME = "RouteHeader";
        public const string ROUTE_DETAIL_TABLE_NAME = "RouteDetail";
        public const string TRACK_HEADER_TABLE_NAME = "TrackHeader";
        public const string TRACK_DETAIL_TABLE_NAME = "TrackDetail";
        public const string FeatureNameString = "<Feature Name>";
        #endregion Constants

        // Class Members
        static private int m_maxDeviceNameLength = 22;
        static private System.Drawing.Color m_strongSatColor = System.Drawing.Color.LightGreen;
        static private System.Drawing.Color m_weakSatColor = System.Drawing.Color.FromArgb(230, 230, 230);
        static private System.Drawing.Color m_strongDOPColor = System.Drawing.Color.LightGreen;
        static private System.Drawing.Color m_weakDOPColor = System.Drawing.Color.FromArgb(255, 128, 128);
        static private System.Drawing.Color m_minDOPColor = System.Drawing.Color.LightGray;
        static private System.Drawing.Color m_inactiveDeviceStatusColor = System.Drawing.Color.GhostWhite;
        static private System.Drawing.Color m_activeDeviceStatusColor = System.Drawing.Color.LightGreen;
        static private System.Drawing.Color m_commErrorStatusColor = System.Drawing.Color.FromArgb(255, 150, 150);
        static private System.Drawing.Color m_deviceErrorStatusColor = System.Drawing.Color.FromArgb(255, 255, 128);
        static private System.Drawing.Color m_selectedDeviceBorderColor = System.Drawing.Color.Black;
        static private System.Drawing.Color m_selectedDeviceBorderHighlightColor = System.Drawing.Color.Black;
        /// <summary>
        /// Per-machine data folder under the common application data location, built once when the
        /// class is first used.
        /// </summary>
        static private string m_commonDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                                    + @"\BrivaNia\GeographicTracker";
        /// <summary>
        /// Both multipliers start at 1 (no scaling) until the caller sets them for the screen
        /// resolution.
        /// </summary>
        static private float m_widthMultiplier = 1;
        static private float m_heightMultiplier = 1;
        /// <summary>
        /// No help file is set until a caller assigns one. OpenHelp prompts the user to browse
        /// while it is missing.
        /// </summary>
        static private string m_helpFile = null;
        static private SystemSettings m_settings = null;
        static private BMGGPSDeviceList m_deviceList;

        #region FindWindow and SetForegroundWindow definitions
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern IntPtr FindWindow(string ClassName, string WindowText);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// ShowWindow command that restores a minimized or maximized window
        /// </summary>
        public const int SW_RESTORE = 9;

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern Boolean IsWindow(IntPtr hWnd);
        #endregion FindWindow and SetForegroundWindow definitions

        #region Properties

        /// <summary>
        /// Gets the maximum # of columns for a device
        /// ***this value includes both the Controller Card's name and the Port's name
        /// </summary>
        public static int MaxDeviceNameLength
        {
            // This is a limit on length only. Nothing in this class enforces it.
            get { return m_maxDeviceNameLength; }
        }

        /// <summary>
        /// Gets the common data/settings path for GeographicTracker
        /// </summary>
        public static string CommonDataPath
        {
            get { return m_commonDataPath; }
        }

        /// <summary>
        /// Gets or sets the width multiplier to account for screen resolution
        /// </summary>
        public static float WidthMultiplier
        {
            get { return m_widthMultiplier; }
            set { m_widthMultiplier = value; }
        }

        /// <summary>
        /// Gets or sets the height multiplier to account for screen resolution
        /// </summary>
        public static float HeightMultiplier
        {
            get { return m_heightMultiplier; }
            set { m_heightMultiplier = value; }
        }

        /// <summary>
        /// Gets or sets the help file name
        /// </summary>
        public static string HelpFile
        {
            get { return m_helpFile; }
            set { m_helpFile = value; }
        }

        /// <summary>
        /// Gets or sets the system settings
        /// </summary>
        public static SystemSettings Settings
        {
            get { return m_settings; }
            set { m_settings = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating a satellite's elevation mask is met
        /// </summary>
        public static System.Drawing.Color StrongSatelliteColor
        {
            get { return m_strongSatColor; }
            set { m_strongSatColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating a satellite's elevation mask is not met
        /// </summary>
        public static System.Drawing.Color WeakSatelliteColor
        {
            get { return m_weakSatColor; }
            set { m_weakSatColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating DOPs that are considered strong
        /// </summary>
        public static System.Drawing.Color StrongDOPColor
        {
            get { return m_strongDOPColor; }
            set { m_strongDOPColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating DOPs that are considered weak
        /// </summary>
        public static System.Drawing.Color WeakDOPColor
        {
            get { return m_weakDOPColor; }
            set { m_weakDOPColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating DOPs that are considered minimally acceptable
        /// </summary>
        public static System.Drawing.Color MinDOPColor
        {
            get { return m_minDOPColor; }
            set { m_minDOPColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating a device is inactive
        /// </summary>
        public static System.Drawing.Color InactiveDeviceColor
        {
            get { return m_inactiveDeviceStatusColor; }
            set { m_inactiveDeviceStatusColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating that a device is active
        /// </summary>
        public static System.Drawing.Color ActiveDeviceColor
        {
            get { return m_activeDeviceStatusColor; }
            set { m_activeDeviceStatusColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating that a device has communication problems
        /// </summary>
        public static System.Drawing.Color CommErrorColor
        {
            get { return m_commErrorStatusColor; }
            set { m_commErrorStatusColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating that a device has an error
        /// </summary>
        public static System.Drawing.Color DeviceErrorColor
        {
            get { return m_deviceErrorStatusColor; }
            set { m_deviceErrorStatusColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating a selected device border
        /// </summary>
        public static System.Drawing.Color SelectedDeviceBorderColor
        {
            get { return m_selectedDeviceBorderColor; }
            set { m_selectedDeviceBorderColor = value; }
        }

        /// <summary>
        /// Gets or sets the system color for indicating the hightlight area on a selected device border
        /// </summary>
        public static System.Drawing.Color SelectedDeviceBorderHighlightColor
        {
            get { return m_selectedDeviceBorderHighlightColor; }
            set { m_selectedDeviceBorderHighlightColor = value; }
        }

        /// <summary>
        /// Gets or sets the list of devices currently located on a bus
        /// </summary>
        public static BMGGPSDeviceList DeviceList
        {
            get { return m_deviceList; }
            set { m_deviceList = value; }
        }

        #endregion Properties

        /// <summary>
        /// Calculates the converted speed value according to the system settings units
        /// </summary>
        /// <param name="speed">The speed in meters/second</param>
        /// <returns>The converted speed in the units defined by the system settings object</returns>
        public static double CalculateSpeedConversion(double speed)
        {
            // Settings must be assigned before any conversion call, because a null Settings throws
            // here. The same holds for the elevation and time conversions.
            switch (Utilities.Settings.SpeedUnits)
            {
                case SpeedUnitsEnum.KilometersPerHour:
                    speed = speed * Utilities.MetersPerSecond_To_KilometersPerHour;
                    break;
                case SpeedUnitsEnum.Knots:
                    speed = speed * Utilities.MetersPerSecond_To_Knots;
                    break;
                case SpeedUnitsEnum.MilesPerHour:
                    speed = speed * Utilities.MetersPerSecond_To_MilesPerHour;
                    break;
                // MetersPerSecond and any unknown unit fall through here, and the input is
                // returned unchanged in m/s.
                default:
                    break;
            }

            return speed;
        }

        /// <summary>
        /// Calculates the converted elevation according to the system settings units
        /// </summary>
        /// <param name="elevation">Elevation in meters</param>
        /// <returns>The elevation in the units defined by the system settings object</returns>
        public static double CalculateElevationConversion(double elevation)
        {
            // Any unit other than Feet leaves the value in meters.
            if (Utilities.Settings.ElevationUnits == GPSDistanceUnits.Feet)
                elevation = elevation * Utilities.Meters_To_Feet;

            return elevation;
        }

        /// <summary>
        /// Calculates the converted time according to the system settings
        /// </summary>
        /// <param name="time">Time in seconds of day</param>
        /// <returns>The time in the time setting defined by the system settings object</returns>
        public static double CalculateTimeConversion(double time)
        {
            double finalTime = time;

            // We assume that the input time is in UTC format
            if (time > 0 && Utilities.Settings.TimeSetting == TimeSettingEnum.Local)
            {
                // add the offset
                finalTime = time + (Utilities.Settings.UTCOffset * 3600);

                // now, adjust to account for wrap around
                if (finalTime < 0)
                {
                    // This wraps only once, so it assumes the offset is under 24 hours. For
                    // example, 3600 (01:00 UTC) with an offset of -5 gives -14400, and adding
                    // 86400 gives 72000 (20:00).
                    finalTime = finalTime + 86400;
                }
                else if (finalTime >= 86400)
                {
                    // Midnight itself wraps to 0. For example, 82800 (23:00 UTC) with +2 gives
                    // 90000, and subtracting 86400 gives 3600 (01:00).
                    finalTime = finalTime - 86400;
                }
            }

            return finalTime;
        }

        /// <summary>
        /// Retrieves the window handle by name
        /// </summary>
        /// <param name="processName">the process name which is also equal to its window name</param>
        /// <returns>the window handle</returns>
        public static IntPtr GetWindowHandle(string processName)
        {
            // Only the first matching process is used. MainWindowHandle is IntPtr.Zero when that
            // process has no main window, so Zero can also come back when a process is found.
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);
            if (processes != null && processes.Length > 0)
            {
                return processes[0].MainWindowHandle;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// OpenHelp opens the help file with the ID of the specified topic
        /// </summary>
        /// <param name="TopicPage">The topic page to open</param>
        public static void OpenHelp(string TopicPage)
        {
            // No owner window, so the message box and file dialog are not parented to a form.
            Utilities.OpenHelp(null, TopicPage);
        }

        /// <summary>
        /// OpenHelp opens the help file with the ID of the specified topic
        /// </summary>
        /// <param name="owner">the owner window</param>
        /// <param name="TopicPage">The topic page to open</param>
        public static void OpenHelp(IWin32Window owner, string TopicPage)
        {
            // File.Exists returns false for a null or empty path, so an unset HelpFile also leads
            // to the browse prompt.
            if (!System.IO.File.Exists(m_helpFile))
            {
                if (MessageBox.Show(owner, Utilities.HelpFile + " was not found.  Would you like to browse for it?",
                    "Help File Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    OpenFileDialog openHelpFileDialog = new OpenFileDialog();
                    openHelpFileDialog.Filter = "Help Files(*.hlp, *.chm)|*.hlp;*.chm";
                    openHelpFileDialog.InitialDirectory = Application.StartupPath;

                    if (openHelpFileDialog.ShowDialog(owner) == DialogResult.OK)
                    {
                        // The chosen path replaces HelpFile for later calls, so the prompt is not
                        // shown again while the file still exists.
                        m_helpFile = openHelpFileDialog.FileName;
                    }
                }
            }

            // This is checked again because the user may have declined or cancelled, and then no
            // help is shown.
            if (System.IO.File.Exists(m_helpFile))
            {
                HelpForm helpForm = new HelpForm();
                Help.ShowHelp(helpForm, m_helpFile, TopicPage);
            }
        }

        /// <summary>
        /// Allow only numeric values key press event 
        /// </summary>
        /// <param name="e">event args</param>
        public static void AllowOnlyNumericValues(ref KeyPressEventArgs e)
        {
            // Check for the control key
            if (e.KeyChar > 31 && e.KeyChar != 45 && e.KeyChar != 46)
            {
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Allow only digits key press event
        /// </summary>
        /// <param name="e">event args</param>
        public static void AllowOnlyDigits(ref KeyPressEventArgs e)
        {
            // Check for the control key
            if (e.KeyChar > 31)
            {
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Gets the specified enum value's description attribute (if any).
        /// Otherwise, converts value to a string and returns it.
        /// </summary>
        /// <param name="value">the enum value</param>
        /// <returns>the enum description</returns>
        public static string GetEnumDescription(Enum value)
        {
            // Get the Description attribute value for the enum value
            Type type = value.GetType();
            // GetField finds no field when ToString returns a number or a comma list, as it does
            // for an undefined value or combined flags. Then fieldInfo is null and the next line
            // throws.
            System.Reflection.FieldInfo fieldInfo = type.GetField(value.ToString());
            DescriptionAttribute[] attributes = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            // Members with no Description attribute, such as those of TimeSettingEnum, fall back
            // to their member name.
            if (attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        /// <summary>
        /// Gets the GPS Device status message
        /// </summary>
        /// <param name="device">The GPS device</param>
        /// <returns>the status message</returns>
        public static string GetStatusMessage(BMGGPSDevice device)
        {
            string message = "";

            if (device != null && device.CurrentInfo != null)
            {
                switch (device.CurrentInfo.Status)
                {
                    case GPSStatusType.Valid:
                        // A Valid fix with a satellite list and 3 or more satellites in use
                        // reports the count. Anything less gets the generic tracking text.
                        if (device.CurrentInfo.Satellites != null &&
                            device.CurrentInfo.Satellites.Count > 0 &&
                            device.CurrentInfo.UsedSatelliteCount >= 3)
                        {
                            message = "Tracking: " + device.CurrentInfo.UsedSatelliteCount.ToString() + " satellites used";
                        }
                        else
                        {
                            message = "Tracking using available satellites";
                        }
                        break;
                    case GPSStatusType.GPSStatusTypeNONE:
                        message = "No Status Information Available";
                        break;
                    default:
                        // Other statuses show their Description attribute when they have one, or
                        // else the member name.
                        message = Utilities.GetEnumDescription(device.CurrentInfo.Status);
                        break;
                }
            }

            return message;
        }

        /// <summary>
        /// Gets the color that corresponds to the device status color
        /// </summary>
        /// <param name="device">the GPS device</param>
        /// <returns>the status color</returns>
        public static System.Drawing.Color GetStatusColor(BMGGPSDevice device)
        {
            // Inactive is the result for a null device or a device with no current info, and when
            // no other branch applies.
            System.Drawing.Color color = Utilities.m_inactiveDeviceStatusColor; //default to inactive color

            if (device != null && device.CurrentInfo != null)
            {
                // The order of checks matters. A timeout wins over everything, and a device that
                // is not polling shows inactive even if its connection is also closed.
                if (device.TimedOut)
                {
                    color = Utilities.m_commErrorStatusColor;
                }
                else if (!device.IsPVTPollActive())
                {
                    color = Utilities.m_inactiveDeviceStatusColor;
                }
                else if (!device.IsConnectionOpen() && device.IsPVTPollActive())
                {
                    color = Utilities.m_commErrorStatusColor;
                }
                else //normal operation
                {
                    // Only in normal operation does the GPS status decide the color. GPSStatusTypeNONE counts
                    // as inactive, and any non-Valid status counts as a device error.
                    switch (device.CurrentInfo.Status)
                    {
                        case GPSStatusType.Valid:
                            color = Utilities.m_activeDeviceStatusColor;
                            break;
                        case GPSStatusType.GPSStatusTypeNONE:
                            color = Utilities.m_inactiveDeviceStatusColor;
                            break;
                        default:
                            color = Utilities.m_deviceErrorStatusColor;
                            break;
                    }
                }
            }

            return color;
        }

        /// <summary>
        /// Checks the form to ensure it is on one of the screens and
        /// adjusts the form's location if necessary
        /// </summary>
        /// <param name="form">reference to the form to check</param>
        public static void CheckFormLocation(Form form)
        {
            Rectangle screenSpace = new Rectangle();
            bool positionOK = false;

            foreach (Screen screen in Screen.AllScreens)
            {
                screenSpace = screen.Bounds;
                // The whole form must fit inside a single screen. A form spanning two monitors, or
                // partly off screen, is treated as misplaced.
                if (screenSpace.Contains(form.Bounds))
                {
                    positionOK = true;
                    break;
                }
            }

            if (!positionOK) //form is on an area of screen that isn't displayed...move it
            {
                Rectangle defaultScreenSpace = Screen.PrimaryScreen.Bounds;
                // The form is centered on the primary screen's bounds, which are relative to that
                // screen's own origin. If the form is larger than the screen, x or y becomes
                // negative.
                int x = (defaultScreenSpace.Width - form.Width) / 2;
                int y = (defaultScreenSpace.Height - form.Height) / 2;

                form.Location = new System.Drawing.Point(x, y);
            }
        }

        /// <summary>
        /// Initializes an xml document and adds the standard GeographicTracker declaration,
        /// version and document type
        /// </summary>
        /// <param name="xmlDoc">XmlDoument to initialize</param>
        /// <param name="documentType">Document type (i.e. APP_DEVICE_FILE)</param>
        public static void InitXmlDoc(ref System.Xml.XmlDocument xmlDoc, string documentType)
        {
            // A null document is created here, and an existing one is emptied, so this always ends
            // with exactly the declaration and one root element.
            if (xmlDoc == null)
            {
                xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.PreserveWhitespace = false;
            }
            else
                xmlDoc.RemoveAll();

            // write version and document type
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "", ""));

            // get version number
            System.Reflection.AssemblyName asmName = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            Version asmVersion = asmName.Version;
            // documentType is used both as the element name and as the "name" attribute, so it
            // must be a valid XML name.
            System.Xml.XmlElement xmlElt = xmlDoc.CreateElement(documentType);

            string appVersion = System.Convert.ToString(asmVersion.Major) + "." + System.Convert.ToString(asmVersion.Minor)
                + "." + System.Convert.ToString(asmVersion.Build);
            xmlElt.SetAttribute("version", appVersion);
            xmlElt.SetAttribute("name", documentType);
            xmlElt.SetAttribute("cultureInfo", System.Globalization.CultureInfo.CurrentCulture.Name);

            xmlDoc.AppendChild(xmlElt);
        }

        /// <summary>
        /// Populates a combobox with the items from an enumeration
        /// </summary>
        /// <param name="control">The combobox control</param>
        /// <param name="enumType">The enumeration type</param>
        public static void PopulateComboBox(ComboBox control, Type enumType)
        {
            // An empty exclusion array means every enum member is listed.
            Utilities.PopulateComboBox(control, enumType, new object[] {});
        }

        /// <summary>
        /// Populates a combobox with the items from an enumeration, allowing the passed in array of
        /// enumeration values to be excluded
        /// </summary>
        /// <param name="control">The combobox control</param>
        /// <param name="enumType">The enumeration type</param>
        /// <param name="excludedValues">Array of enumeration values to exclude</param>
        public static void PopulateComboBox(ComboBox control, Type enumType, params object[] excludedValues)
        {
            // Keys are the display descriptions, so two members with the same description make Add
            // throw. The values are Convert.ToInt32 results, so underlying values outside the int
            // range throw as well.
            System.Collections.Generic.Dictionary<string, int> types = new System.Collections.Generic.Dictionary<string, int>();
            foreach (object enumValue in Enum.GetValues(enumType))
            {
                // Array.IndexOf compares with Equals, so excluded values must be boxed members of
                // the same enum type. Integers or values of another enum never match and are not
                // excluded.
                if (Array.IndexOf(excludedValues, enumValue) == -1)
                    types.Add(Utilities.GetEnumDescription((Enum)enumValue), Convert.ToInt32(enumValue));
            }

            control.DisplayMember = "Key";
            control.ValueMember = "Value";
            // The dictionary becomes a list of key/value pairs, so DisplayMember "Key" shows the
            // description and ValueMember "Value" yields the enum's integer value.
            control.DataSource = new BindingSource(types, null);
        }
    }

}
