using System;
using System.ComponentModel;
using System.Diagnostics;
using Color = System.Drawing.Color;
using System.IO;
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
        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        internal static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// A MainForm made without its constructor, which stops at the licence check: it holds only the
        /// members given here.
        /// </summary>
        internal static MainForm MainFormBehindTheLicenceCheck(PathManagerDialog pathManager)
        {
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(form);
            typeof(MainForm).GetField("m_pathManagerDialog", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, pathManager);
            typeof(MainForm).GetField("m_deviceListControl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new DeviceListControl());
            return form;
        }

        [Fact]
        public void StartFromTheHostEndsAtTheLicenceCheck()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(GeographicTrackerTests).Assembly.CodeBase).LocalPath);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "MapInfoHost.exe") + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            StringBuilder output = new StringBuilder();
            using (Process host = Process.Start(info))
            {
                host.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                host.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                host.BeginOutputReadLine();
                host.BeginErrorReadLine();

                bool exited = host.WaitForExit(120000);
                if (!exited)
                    host.Kill();
                host.WaitForExit();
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
            Utilities.Settings = new SystemSettings();
            MainForm form = MainFormBehindTheLicenceCheck(new PathManagerDialog());
            // the datasource installed in the common data folder, as the program loads it at start
            Call(form, "LoadDatasource");
            Assert.True(CoordinateSystemRepository.Instance.Loaded);

            bool shown = false;
            using (Modals modals = new Modals(f => { shown = f is PathManagerDialog; f.Close(); return DialogResult.None; }))
                Call(form, "m_pathManagerMenuItem_Click", null, EventArgs.Empty);
            Assert.True(shown);
            // closing keeps the dialog's size for the next opening
            Assert.True(Utilities.Settings.PathManagerSize.Width > 0);
        }

        [Fact]
        public void PreferencesShowAndSaveTheSettingsTheyEdit()
        {
            Utilities.Settings = new SystemSettings();
            Utilities.Settings.SpeedUnits = SpeedUnitsEnum.Knots;
            Utilities.Settings.TimeSetting = TimeSettingEnum.UTC;
            Utilities.Settings.UTCOffset = -5;
            Utilities.Settings.LogType = LogTypeEnum.TIMESTAMP;
            using (PreferencesDialog dialog = new PreferencesDialog())
            {
                dialog.Show();
                Application.DoEvents();
                Assert.Equal((int)SpeedUnitsEnum.Knots, Field<ComboBox>(dialog, "m_speedUnitsComboBox").SelectedValue);
                Assert.Equal(-5, Field<ComboBox>(dialog, "m_offsetHoursComboBox").SelectedItem);
                Assert.True(Field<ComboBox>(dialog, "m_offsetHoursComboBox").Enabled);
                Assert.True(Field<RadioButton>(dialog, "m_timestampRadioButton").Checked);

                Field<ComboBox>(dialog, "m_speedUnitsComboBox").SelectedValue = (int)SpeedUnitsEnum.KilometersPerHour;
                Field<ComboBox>(dialog, "m_timeComboBox").SelectedValue = (int)TimeSettingEnum.Local;
                // the offset is only for UTC
                Assert.False(Field<ComboBox>(dialog, "m_offsetHoursComboBox").Enabled);
                Field<CheckBox>(dialog, "m_minimizeCheckBox").Checked = true;
                Field<RadioButton>(dialog, "m_overwriteRadioButton").Checked = true;
                Field<Button>(dialog, "m_okButton").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal(SpeedUnitsEnum.KilometersPerHour, Utilities.Settings.SpeedUnits);
            Assert.Equal(TimeSettingEnum.Local, Utilities.Settings.TimeSetting);
            Assert.True(Utilities.Settings.MinimizeAtStartup);
            Assert.Equal(LogTypeEnum.OVERWRITE, Utilities.Settings.LogType);

            // Cancel writes nothing
            using (PreferencesDialog dialog = new PreferencesDialog())
            {
                dialog.Show();
                Application.DoEvents();
                Field<CheckBox>(dialog, "m_minimizeCheckBox").Checked = false;
                Field<Button>(dialog, "m_cancelButton").PerformClick();
            }
            Assert.True(Utilities.Settings.MinimizeAtStartup);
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
            using (DataTransferDialog dialog = new DataTransferDialog(DataTransferTypeEnum.Download, new BMGGPSDeviceList(), null))
            using (Modals modals = new Modals(f => DialogResult.OK))
            {
                dialog.Show();
                dialog.WaypointsChecked = dialog.RoutesChecked = dialog.TracksChecked = false;
                Field<Button>(dialog, "m_actionButton").PerformClick();
                // with types chosen it still needs a device
                dialog.RoutesChecked = true;
                Field<Button>(dialog, "m_actionButton").PerformClick();
                Assert.Equal(new[] { "Error: Please select one or more data types to download.", "Error: Please select a GPS device." }, modals.Seen);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        }
    }
}
