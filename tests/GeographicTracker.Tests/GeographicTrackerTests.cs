/*
 * xUnit tests that drive the tracker's forms and dialogs directly, reaching their private fields,
 * handlers and methods through reflection. Field and Call read a non-public instance field or
 * invoke a non-public instance method by name. The two helpers named after the licence check build
 * a MainForm or a BMGGPSDevice with GetUninitializedObject and fill in only the members a test
 * touches. Dialogs that the code under test opens are answered by a Modals callback, and
 * ChooseFile answers a file dialog with a path. Tests that read settings first replace the static
 * Utilities.Settings with a fresh SystemSettings, so edits from earlier tests don't reach their
 * asserts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Color = System.Drawing.Color;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using DrariDex;
using GeographicTracker;
using GeographicTrackerControls;
using GeographicTrackerLibrary;
using GeoTrackNET;
using Xunit;

namespace GeographicTracker.Tests
{
    public class GeographicTrackerTests
    {
        /// <summary>
        /// Looks up the field on the target's runtime type only, so private fields declared on a
        /// base class are not found; a missing name makes GetField return null and the call throw
        /// NullReferenceException.
        /// </summary>
        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Any exception thrown by the invoked method reaches the caller wrapped in
        /// TargetInvocationException. GetMethod by name alone throws AmbiguousMatchException for
        /// overloaded names, so an overloaded method needs an explicit signature lookup instead.
        /// </summary>
        internal static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        // a MainForm made without its constructor (which stops at the licence check), holding only these
        internal static MainForm MainFormBehindTheLicenceCheck(PathManagerDialog pathManager)
        {
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            // Form inherits a finalizer from Component; suppressing it keeps Dispose from running
            // later on an object whose constructor never ran.
            GC.SuppressFinalize(form);
            // Each member's type picks its field: the PathManagerDialog goes to
            // m_pathManagerDialog and the new DeviceListControl to m_deviceListControl.
            foreach (object member in new object[] { pathManager, new DeviceListControl() })
                typeof(MainForm).GetField(member is PathManagerDialog ? "m_pathManagerDialog" : "m_deviceListControl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, member);
            return form;
        }

        // the stand-in receiver made without its constructor (which stops at the licence check), reading an empty NMEA file
        internal static BMGGPSDevice DeviceBehindTheLicenceCheck(string file)
        {
            BMGGPSDevice device = (BMGGPSDevice)FormatterServices.GetUninitializedObject(typeof(BMGGPSDevice));
            // The uninitialized device has no child components until its own InitializeComponent
            // runs.
            Call(device, "InitializeComponent");
            device.Settings.DeviceProtocol = GPSDeviceProtocol.GPSDeviceProtocolNMEA;
            device.Settings.ConnectionType = GPSConnectionType.LogFile;
            // The assignment sets the device's file name and yields it, so the same path is
            // created, or truncated, as an empty file.
            File.WriteAllText(device.Settings.FileName = file, "");
            return device;
        }

        // answers Mono's file dialog (a form of its own) by typing the file's full path and pressing Open or Save; other forms are answered OK
        internal static DialogResult ChooseFile(Form dialog, string file)
        {
            Control[] controls = dialog.Controls.Cast<Control>().ToArray();
            // The first combo box with empty text is taken as the file name box; a form with none
            // is not treated as a file dialog.
            ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == "");
            if (name == null)
                return DialogResult.OK;
            name.Text = file;
            // First throws InvalidOperationException if the dialog has no Open or Save button.
            controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            return DialogResult.None;
        }

        [Fact]
        public void StartFromTheHostEndsAtTheLicenceCheck()
        {
            // CodeBase is a file URI, so it goes through Uri.LocalPath to become a path to the
            // test assembly's folder.
            string dir = Path.GetDirectoryName(new Uri(typeof(GeographicTrackerTests).Assembly.CodeBase).LocalPath);
            // The quotes keep a folder path that contains spaces as one argument to mono.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "MapInfoHost.exe") + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            StringBuilder output = new StringBuilder();
            using (Process host = Process.Start(info))
            {
                // The handlers run on thread pool threads and may overlap, so each append holds a
                // lock on the shared builder.
                host.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                host.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                host.BeginOutputReadLine();
                host.BeginErrorReadLine();

                // 120000 milliseconds is a two-minute limit; a host still running then is killed
                // rather than left blocking the run.
                bool exited = host.WaitForExit(120000);
                if (!exited)
                    host.Kill();
                // The parameterless wait also waits for the redirected streams to reach end of
                // file, so the output is complete before it is read.
                host.WaitForExit();
                // Exit is asserted before the exit code so a hang fails with the captured output
                // as its message.
                Assert.True(exited, output.ToString());
                Assert.True(host.ExitCode == 1, output.ToString());
            }
            string text = output.ToString();
            Assert.Contains("MapInfoInterface: listening", text);
            // Mono reports no interactive user, so the provider skips its "License Exception" box and
            // the check's exception stops the program
            Assert.Contains("System.ComponentModel.LicenseException", text);
            Assert.Contains("at GeographicTracker.MainForm..ctor", text);
            Assert.Contains("Geographic Tracker exited with code 1", text);
            // the program stopped before its form loaded, so it never announced itself on the pipe
            Assert.DoesNotContain("received", text);
        }

        [Fact]
        public void PathManagerOpensOnceTheDatasourceIsLoaded()
        {
            // LoadDatasource and the menu handler can read the static settings, so a fresh
            // instance is set first.
            Utilities.Settings = new SystemSettings();
            MainForm form = MainFormBehindTheLicenceCheck(new PathManagerDialog());
            // the datasource installed in the common data folder, as the program loads it at start
            Call(form, "LoadDatasource");
            Assert.True(CoordinateSystemRepository.Instance.Loaded);

            bool shown = false;
            // The callback records whether the opened form is a PathManagerDialog and closes it at
            // once, so the handler returns instead of waiting on a modal window.
            using (Modals modals = new Modals(f => { shown = f is PathManagerDialog; f.Close(); return DialogResult.None; }))
                Call(form, "m_pathManagerMenuItem_Click", null, EventArgs.Empty);
            Assert.True(shown);
        }

        [Fact]
        public void PreferencesShowAndSaveTheSettingsTheyEdit()
        {
            Utilities.Settings = new SystemSettings();
            Utilities.Settings.SpeedUnits = SpeedUnitsEnum.Knots;
            Utilities.Settings.TimeSetting = TimeSettingEnum.Local;
            Utilities.Settings.UTCOffset = -5;
            Utilities.Settings.LogType = LogTypeEnum.TIMESTAMP;
            // The OK pass runs first and the Cancel pass then edits the same controls, so both
            // passes are checked against one set of expected values.
            foreach (string button in new[] { "m_okButton", "m_cancelButton" })
            {
                using (PreferencesDialog dialog = new PreferencesDialog())
                {
                    Func<string, Control> control = name => Field<Control>(dialog, name);
                    dialog.Show();
                    // Only the first pass sees the starting settings; after OK they hold the
                    // edited values instead.
                    if (button == "m_okButton")
                    {
                        // SelectedValue holds the enum as an int, so the expected value is cast
                        // the same way.
                        Assert.Equal((int)SpeedUnitsEnum.Knots, ((ComboBox)control("m_speedUnitsComboBox")).SelectedValue);
                        Assert.Equal(-5, ((ComboBox)control("m_offsetHoursComboBox")).SelectedItem);
                        Assert.True(control("m_offsetHoursComboBox").Enabled && ((RadioButton)control("m_timestampRadioButton")).Checked);
                    }
                    ((ComboBox)control("m_speedUnitsComboBox")).SelectedValue = (int)SpeedUnitsEnum.KilometersPerHour;
                    ((ComboBox)control("m_timeComboBox")).SelectedValue = (int)TimeSettingEnum.UTC;
                    // the offset is for Local time only
                    Assert.False(control("m_offsetHoursComboBox").Enabled);
                    ((CheckBox)control("m_minimizeCheckBox")).Checked = button == "m_okButton";
                    ((RadioButton)control("m_overwriteRadioButton")).Checked = true;
                    ((Button)control(button)).PerformClick();
                }
                // OK saves what was edited; Cancel then saves nothing
                Assert.Equal(new object[] { SpeedUnitsEnum.KilometersPerHour, TimeSettingEnum.UTC, true, LogTypeEnum.OVERWRITE }, new object[] {
                    Utilities.Settings.SpeedUnits, Utilities.Settings.TimeSetting, Utilities.Settings.MinimizeAtStartup, Utilities.Settings.LogType });
            }
        }

        [Fact]
        public void CtrlColorRevealsTheColourConfiguration()
        {
            MainForm form = MainFormBehindTheLicenceCheck(new PathManagerDialog());
            ToolStripMenuItem item = new ToolStripMenuItem { Available = false };
            typeof(MainForm).GetField("m_colorConfigMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, item);
            // A letter character cast to Keys gives that letter's key, since uppercase character
            // codes equal the Keys values for A to Z.
            Action<string, Keys> type = (letters, modifiers) =>
            {
                foreach (char letter in letters)
                    Call(form, "MainForm_KeyDown", form, new KeyEventArgs(modifiers | (Keys)letter));
            };
            // a key without Ctrl empties the letters
            type("COL", Keys.Control);
            type("X", Keys.None);
            type("OR", Keys.Control);
            // Ctrl+C, O and L followed by Ctrl+O and R never form an unbroken run of C, O, L, O,
            // R, so the item stays hidden.
            Assert.False(item.Available);
            type("X", Keys.None);
            // After the reset an unbroken Ctrl+C, O, L, O, R run reveals the item.
            type("COLOR", Keys.Control);
            Assert.True(item.Available);
        }

        [Fact]
        public void AnOpenDeviceIsClosedBeforeTheDeviceListIsReplaced()
        {
            MainForm form = MainFormBehindTheLicenceCheck(new PathManagerDialog());
            // GetTempFileName gives a unique path for the device's log file, which the helper then
            // fills with an empty text.
            BMGGPSDevice device = DeviceBehindTheLicenceCheck(Path.GetTempFileName());
            Field<DeviceListControl>(form, "m_deviceListControl").DeviceList.Add(device);
            // open and not polling, as a paused device is
            device.Open();
            // Every dialog is answered Yes, so the deactivation confirmation is accepted.
            using (Modals modals = new Modals(f => DialogResult.Yes))
            {
                // the settings dialog then edits clones of the devices, which stop at the licence check
                Assert.Throws<TargetInvocationException>(() => Call(form, "m_optionsDeviceSettingsMenuItem_Click", null, EventArgs.Empty));
                // Single also proves that exactly one dialog was seen before the exception.
                Assert.StartsWith("Confirm: All devices will be deactivated", modals.Seen.Single());
            }
            // The device is closed even though the handler then fails, so closing comes before the
            // clones are made.
            Assert.False(device.IsConnectionOpen());

            device.Open();
            string session = Path.GetTempFileName();
            // A session with an empty Devices element replaces the device list with no devices, so
            // any device still open must be closed by LoadSession itself.
            File.WriteAllText(session, "<GeographicTrackerSession><Devices /></GeographicTrackerSession>");
            form.LoadSession(session);
            Assert.False(device.IsConnectionOpen());

            // through the menu, a file that is not a session is reported
            File.WriteAllText(session, "not xml");
            using (Modals modals = new Modals(f => ChooseFile(f, session)))
            {
                Call(form, "m_loadSessionMenuItem_Click", null, EventArgs.Empty);
                Assert.StartsWith("Error: ", modals.Seen.Last());
            }
            // and a session that cannot be written is not said to be saved
            using (Modals modals = new Modals(f => ChooseFile(f, Path.Combine(session, "session.xml"))))
            {
                Call(form, "m_saveSessionMenuItem_Click", null, EventArgs.Empty);
                Assert.StartsWith("Error: ", modals.Seen.Last());
            }
            // The temporary session and log files are removed at the end.
            File.Delete(session);
            File.Delete(device.Settings.FileName);
        }

        [Fact]
        public void AMagneticHeadingOfAFullTurnShowsAsZero()
        {
            Utilities.Settings = new SystemSettings();
            Utilities.Settings.HeadingSetting = HeadingSettingEnum.Magnetic;
            MainForm form = MainFormBehindTheLicenceCheck(new PathManagerDialog());
            Label label = new Label();
            typeof(MainForm).GetField("m_headingLabel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, label);
            // DisplayHeading is looked up by its exact parameter types, since a lookup by name
            // alone cannot choose between overloads.
            typeof(MainForm).GetMethod("DisplayHeading", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(double), typeof(double), typeof(bool) }, null)
                .Invoke(form, new object[] { 345.0, 15.0, true });
            // The two values sum to 360; the assert expects the label to show 0.0 rather than
            // 360.0.
            Assert.StartsWith("0.0", label.Text);
        }

        [Fact]
        public void ColorConfigChangesAColourAndTellsWhichOne()
        {
            using (SatelliteConfigurationControl satellites = new SatelliteConfigurationControl())
            using (ColorConfigDialog dialog = new ColorConfigDialog(satellites))
            {
                ConfigColorEnum? changed = null;
                dialog.ColorChanged += (s, c) => changed = c;
                dialog.Show();
                // as the property grid sets a value
                TypeDescriptor.GetProperties(dialog.Colors)["WeakValueColor"].SetValue(dialog.Colors, Color.Orange);
                // The property named WeakValueColor is reported as WeakDOP, and the new colour
                // reaches the static Utilities.WeakDOPColor.
                Assert.Equal(ConfigColorEnum.WeakDOP, changed);
                Assert.Equal(Color.Orange, Utilities.WeakDOPColor);

                // compass colours go to the control without an event
                changed = null;
                TypeDescriptor.GetProperties(dialog.Colors)["InnerColor"].SetValue(dialog.Colors, Color.Navy);
                Assert.Null(changed);
                Assert.Equal(Color.Navy, satellites.CompassInnerColor);
            }
        }

        [Fact]
        public void DataTransferRefusesAnEmptyChoice()
        {
            // The device list is empty, so no device can be selected.
            using (DataTransferDialog dialog = new DataTransferDialog(DataTransferTypeEnum.Download, new BMGGPSDeviceList(), null))
            using (Modals modals = new Modals(f => DialogResult.OK))
            {
                dialog.Show();
                // All three types are cleared so the first click has nothing to transfer.
                dialog.WaypointsChecked = dialog.RoutesChecked = dialog.TracksChecked = false;
                Field<Button>(dialog, "m_actionButton").PerformClick();
                // with types chosen it still needs a device
                dialog.RoutesChecked = true;
                Field<Button>(dialog, "m_actionButton").PerformClick();
                // The texts seen by the Modals callback are checked in order, so the type check
                // comes before the device check.
                Assert.Equal(new[] { "Error: Please select one or more data types to download.", "Error: Please select a GPS device." }, modals.Seen);
                // Both refusals leave DialogResult at None, so the dialog stays open.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        }

        [Theory]
        [InlineData(DataTransferTypeEnum.Download)]
        [InlineData(DataTransferTypeEnum.Upload)]
        public void DataTransferShowsEveryOptionInsideTheWindow(DataTransferTypeEnum type)
        {
            using (DataTransferDialog dialog = new DataTransferDialog(type, new BMGGPSDeviceList(), null))
            {
                dialog.Show();
                // Each direct child of the table is taken together with its own children, one
                // level down, and only visible buttons, check boxes and radio buttons are checked.
                foreach (ButtonBase option in Field<TableLayoutPanel>(dialog, "tableLayoutPanel1").Controls.Cast<Control>()
                    .SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).OfType<ButtonBase>().Where(b => b.Visible))
                    Assert.True(dialog.ClientRectangle.Contains(dialog.RectangleToClient(option.RectangleToScreen(option.ClientRectangle))), option.Name);
            }
        }
    }
}
