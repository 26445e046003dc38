using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DrariDex;
using GeographicTrackerControls;
using GeographicTrackerLibrary;
using GeoTrackNET;
using NamedPipes;
using Xunit;
using static GeographicTracker.Tests.GeographicTrackerTests;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeographicTracker.Tests
{
    public class PathManagerJobsTests : IDisposable
    {
        private const string Seed = @"<?xml version=""1.0""?>
<gpx version=""1.1"" creator=""test"" xmlns=""http://www.topografix.com/GPX/1/1"">
  <wpt lat=""45.5"" lon=""-122.25""><ele>12.5</ele><name>Camp</name></wpt>
  <wpt lat=""45.75"" lon=""-122.5""><ele>20</ele><name>Lake</name></wpt>
  <rte><name>Ridge</name>
    <rtept lat=""45.5"" lon=""-122.25""><ele>100</ele></rtept>
    <rtept lat=""45.625"" lon=""-122.375""><ele>150</ele></rtept>
    <rtept lat=""45.75"" lon=""-122.5""><ele>125</ele></rtept>
  </rte>
</gpx>";

        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "PathManagerJobs_" + Guid.NewGuid().ToString("N"));
        private readonly PathManagerDialog m_dialog;

        public PathManagerJobsTests()
        {
            Directory.CreateDirectory(m_dir); System.IO.File.AppendAllText("/tmp/dbg.txt", "=== " + Environment.StackTrace.Split('\n').Length + "\n");
            Utilities.Settings = new SystemSettings();
            if (!CoordinateSystemRepository.Instance.Loaded)
                CoordinateSystemRepository.Instance.Load(Utilities.Settings.DatasourceFilename);
            m_dialog = new PathManagerDialog();
            m_dialog.Show();
        }

        public void Dispose()
        {
            m_dialog.Dispose();
            Directory.Delete(m_dir, true);
        }

        private string File(string name, string text)
        {
            string path = Path.Combine(m_dir, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs one of the Path Manager's jobs: each dialog it opens is prepared as given and its action
        /// button clicked; every question is answered Yes. Returns the messages and dialogs shown.
        /// </summary>
        private List<string> Run(string job, Action<Form> prepare, params object[] args)
        {
            using (Modals modals = new Modals(f =>
            {
                if (f is FileTransferDialog || f is DataTransferDialog || f is ColumnConfigDialog)
                {
                    if (prepare != null)
                        prepare(f);
                    Field<Button>(f, f is ColumnConfigDialog ? "m_okButton" : "m_actionButton").PerformClick();
                    return DialogResult.None;
                }
                return DialogResult.Yes;
            }))
            {
                Call(m_dialog, job, args);
                return modals.Seen;
            }
        }

        /// <summary>
        /// A format's reader or writer, made past DataManager's licence check (which stays in force).
        /// </summary>
        private static T Behind<T>(string format)
        {
            object made = FormatterServices.GetUninitializedObject(typeof(DataManager).Assembly.GetType(
                "DrariDex." + (format == "KMZ" ? "KML" : format) + typeof(T).Name.Substring(4)));
            GC.SuppressFinalize(made);
            return (T)made;
        }

        /// <summary>
        /// Imports a file as ImportFile does once its reader is made: CSV and XLS read with their header
        /// row ("FLCN"), the first layer of the type is shown.
        /// </summary>
        private List<string> Import(PathDataTypeEnum type, string file)
        {
            string format = DataManager.DetermineFileType(file);
            DataReader reader = Behind<DataReader>(format);
            ParameterList parameters = new ParameterList();
            if (format == "CSV" || format == "XLS")
                parameters.Add("FLCN", 1);
            reader.Open(file, parameters);
            reader.Read();
            reader.Close();
            VectorLayer layer = Enumerable.Range(0, (int)reader.Layers.Count).Select(i => (VectorLayer)reader.Layers[(uint)i]).First(l =>
                type == PathDataTypeEnum.Waypoints ? !l.HasGeometries || l.HasGeometryType(GeometryType.GeometryType_Point) : l.HasGeometryType(GeometryType.GeometryType_Polyline));
            return Run("Display" + type + "FromLayer", null, layer);
        }

        /// <summary>
        /// Exports as ExportFile does once its writer is made: through the column dialog for the vector
        /// formats (GPX with its field list and parameters, KML optimized), the table as it is for CSV and XLS.
        /// </summary>
        private void Export(PathDataTypeEnum type, string file)
        {
            string format = DataManager.DetermineFileType(file);
            PathDataProcessor processor = Field<PathDataProcessor>(m_dialog, "m_processor");
            ParameterList parameters = new ParameterList();
            VectorLayer layer;
            if (format == "CSV" || format == "XLS")
            {
                using (new Modals(f => DialogResult.Yes))
                    layer = processor.BuildExportLayer(type, IncludeRecordsEnum.All);
            }
            else
            {
                DataTable detail = type == PathDataTypeEnum.Routes ? (DataTable)DataSet.RouteDetail : type == PathDataTypeEnum.Tracks ? DataSet.TrackDetail : null;
                List<string> metadata = format != "GPX" ? null : (List<string>)Call(m_dialog, type == PathDataTypeEnum.Waypoints ? "BuildGPXWaypointColumns" : "BuildGPXRouteTrackColumns");
                ColumnConfigDialog columns = new ColumnConfigDialog(type, ColumnConfigTransferTypeEnum.ExportToFile, format == "KML", m_dialog.GetColumnNames(type),
                    detail == null ? new List<string>() : detail.Columns.Cast<DataColumn>().Where(c => !c.ExtendedProperties.Contains("ExcludeFromMapping")).Select(c => c.ColumnName).ToList(),
                    metadata, null);
                layer = processor.BuildExportLayer(type, IncludeRecordsEnum.All, columns.MasterColumnMap, columns.DetailColumnMap);
                if (format == "GPX")
                    parameters = processor.BuildGPXParameters(type, columns.MasterColumnMap);
                processor.ResetExportExclusionFlags();
            }
            DataWriter writer = Behind<DataWriter>(format);
            bool toFile = writer.HasCapabilities(8);
            layer.Name = toFile ? type.ToString() : Path.GetFileNameWithoutExtension(file);
            writer.Open(toFile ? file : Path.GetDirectoryName(file), parameters);
            writer.Layers.Add(layer);
            writer.Write();
            writer.Close();
        }

        private PathDataSet DataSet
        {
            get { return m_dialog.DataSet; }
        }

        private static string Number(object value)
        {
            return value is DBNull ? "" : Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("0.######", CultureInfo.InvariantCulture);
        }

        private static IEnumerable<string> Points(DataTable table, bool z)
        {
            return table.Rows.Cast<DataRow>().Select(r => Number(r["Latitude"]) + " " + Number(r["Longitude"]) + " "
                + (z && table.Columns.Contains("Elevation") ? Number(r["Elevation"]) : "") + " " + (table.Columns.Contains("Name") ? r["Name"] : ""));
        }

        /// <summary>
        /// What the grids hold of a type: each waypoint, or each path's name and points.
        /// </summary>
        private List<string> Held(PathDataTypeEnum type, bool z = true)
        {
            if (type == PathDataTypeEnum.Waypoints)
                return Points(DataSet.Waypoint, z).ToList();
            DataTable header = type == PathDataTypeEnum.Routes ? (DataTable)DataSet.RouteHeader : DataSet.TrackHeader;
            return header.Rows.Cast<DataRow>().Select(r => r["Name"] + ": " + string.Join(", ",
                Points(type == PathDataTypeEnum.Routes ? (DataTable)DataSet.RouteDetail : DataSet.TrackDetail, z).ToArray())).ToList();
        }

        [Theory]
        [InlineData("csv")]
        [InlineData("gpx")]
        [InlineData("kml")]
        [InlineData("kmz")]
        [InlineData("mif")]
        [InlineData("shp")]
        [InlineData("xls")]
        public void ExportedPathsImportBackWithTheSamePoints(string format)
        {
            string seed = File("seed.gpx", Seed);
            // CSV and XLS carry waypoints as tables
            PathDataTypeEnum[] types = format == "csv" || format == "xls" ? new[] { PathDataTypeEnum.Waypoints }
                : new[] { PathDataTypeEnum.Waypoints, PathDataTypeEnum.Routes, PathDataTypeEnum.Tracks };
            foreach (PathDataTypeEnum type in types)
            {
                // a polyline layer fills the routes or the tracks, as chosen
                Assert.Contains(Import(type, seed), m => m.Contains("loaded successfully"));
                // MIF has no elevations
                List<string> held = Held(type, format != "mif");
                Assert.NotEmpty(held);

                string file = Path.Combine(m_dir, type + "." + format);
                Export(type, file);
                DataSet.Clear();
                Import(type, file);
                Assert.Equal(held, Held(type, format != "mif"));
            }
        }

        [Fact]
        public void FileJobsEndAtDrariDexLicenceCheck()
        {
            string seed = File("seed.gpx", Seed);
            string output = Path.Combine(m_dir, "out.gpx");
            Action<Form> choose = f => ((FileTransferDialog)f).Filename = f.Text == "Import File" ? seed : output;
            Assert.Equal(new[] { "Import File: ", "Error: A licensed IxbeVoComponent is not present in the application. Please contact sales@vendor.example for complete licensing information." },
                Run("ImportFile", choose, PathDataTypeEnum.Waypoints));
            Import(PathDataTypeEnum.Waypoints, seed);
            List<string> seen = Run("ExportFile", choose, PathDataTypeEnum.Waypoints);
            Assert.StartsWith("Error: A licensed IxbeVoComponent is not present", seen.Last());
            Assert.False(System.IO.File.Exists(output));
        }

        [Fact]
        public void UploadedPathsComeBackFromTheReceiver()
        {
            // the stand-in receiver, made past its licence check
            BMGGPSDevice device = (BMGGPSDevice)FormatterServices.GetUninitializedObject(typeof(BMGGPSDevice));
            typeof(BMGGPSDevice).GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(device, null);
            device.Name = "rx";
            device.Settings.DeviceProtocol = GPSDeviceProtocol.GPSDeviceProtocolNMEA;
            device.Settings.ConnectionType = GPSConnectionType.LogFile;
            device.Settings.FileName = File("rx.nmea", "");
            BMGGPSDeviceList devices = new BMGGPSDeviceList();
            devices.Add(device);
            m_dialog.DeviceList = devices;

            string seed = File("seed.gpx", Seed);
            Action<Form> answer = f =>
            {
                if (f is DataTransferDialog)
                {
                    Field<ComboBox>(f, "m_deviceComboBox").SelectedIndex = 0;
                    // only the selected waypoints go
                    Field<RadioButton>(f, "m_selectedRadioButton").Checked = true;
                }
                else
                    Field<Dictionary<string, ComboBox>>(f, "m_masterComboBoxes")["Identifier"].SelectedItem = "Name";
            };
            foreach (PathDataTypeEnum type in new[] { PathDataTypeEnum.Waypoints, PathDataTypeEnum.Routes, PathDataTypeEnum.Tracks })
            {
                Import(type, seed);
                Call(m_dialog, type == PathDataTypeEnum.Waypoints ? "m_waypointDataControl_SelectAllClicked" : type == PathDataTypeEnum.Routes
                    ? "m_routeHeaderDataControl_SelectAllClicked" : "m_trackHeaderDataControl_SelectAllClicked", null, EventArgs.Empty);
                DataSet.Waypoint.Rows[0]["Selected"] = false;
                Assert.Equal("Upload Results: 1 " + type.ToString().ToLower().TrimEnd('s') + "(s) uploaded.\n", Run("UploadToDevice", answer, type).Last());
            }
            DataSet.Clear();

            Assert.Equal("Download Results: 1 waypoint(s) downloaded.\n1 route(s) downloaded.\n1 track(s) downloaded.\n",
                Run("DownloadFromDevice", answer).Last());
            Assert.Equal(new[] { "45.75 -122.5  " }, Points(DataSet.Waypoint, true));
            Assert.Equal("Lake", DataSet.Waypoint.Rows[0]["Identifier"]);
            Assert.Equal(new object[] { "Ridge", "Ridge", 3, 3 }, new object[] { DataSet.RouteHeader.Rows[0]["Identifier"], DataSet.TrackHeader.Rows[0]["Identifier"],
                DataSet.RouteDetail.Rows.Count, DataSet.TrackDetail.Rows.Count });
            Assert.Equal("45.625 -122.375  ", Points(DataSet.TrackDetail, true).ElementAt(1));
            Assert.False(device.IsConnectionOpen());
        }

        [Fact]
        public void APathSelectsItsPointsAPointItsPathAndClearEmptiesBoth()
        {
            Import(PathDataTypeEnum.Routes, File("seed.gpx", Seed));
            DataGridView header = Field<PathDataGridControl>(m_dialog, "m_routeHeaderDataControl").DataGrid;
            DataGridView detail = Field<PathDataGridControl>(m_dialog, "m_routeDetailDataControl").DataGrid;
            Func<int> selectedPoints = () => DataSet.RouteDetail.Select("Selected = true").Length;

            header["Selected", 0].Value = true;
            Assert.Equal(3, selectedPoints());
            header["Selected", 0].Value = false;
            Assert.Equal(0, selectedPoints());
            detail["Selected", 1].Value = true;
            Assert.True((bool)DataSet.RouteHeader.Rows[0]["Selected"]);
            Assert.Equal(1, selectedPoints());
            // unchecking a point leaves its route checked
            detail["Selected", 1].Value = false;
            Assert.True((bool)DataSet.RouteHeader.Rows[0]["Selected"]);

            Assert.Equal(new[] { "Confirm: Are you sure you want to clear all Route information?" }, Run("m_routeHeaderDataControl_ClearClicked", null, null, EventArgs.Empty));
            Assert.Equal(0, DataSet.RouteHeader.Rows.Count + DataSet.RouteDetail.Rows.Count + header.Rows.Count + detail.Rows.Count);
        }

        [Fact]
        public void HostRequestsAreAnsweredFromThePathsHeld()
        {
            string seed = File("seed.gpx", Seed);
            Import(PathDataTypeEnum.Waypoints, seed);
            Import(PathDataTypeEnum.Routes, seed);
            DataSet.Waypoint.Rows[1]["Selected"] = true;
            MainForm form = MainFormBehindTheLicenceCheck(m_dialog);
            BlockingCollection<TrackerPipeMessage> replies = new BlockingCollection<TrackerPipeMessage>();
            IncomingMessageHandler handler = m => replies.Add(new TrackerPipeMessage(m));
            PipeManager.Instance.MessageReceived += handler;
            try
            {
                PipeManager.Instance.CreateConnection("MapInfoInterface", "GeographicTracker");
                PipeManager.Instance.CreateConnection("GeographicTracker", "MapInfoInterface");
                Func<TrackerPipeMessage, TrackerPipeMessage> ask = request =>
                {
                    Call(form, "PipeManager_MessageReceived", request.ToMessage());
                    TrackerPipeMessage reply;
                    Assert.True(replies.TryTake(out reply, 10000));
                    return reply;
                };
                Func<string, string[], string[]> answer = (type, args) => ask(new TrackerPipeMessage(type, args.ToList(), null)).StringArgs.ToArray();

                Assert.Equal(new[] { "True" }, answer("Request:PathDataExists", new[] { "Waypoints", "Selected" }));
                Assert.Equal(new[] { "False" }, answer("Request:PathDataExists", new[] { "Tracks", "All" }));
                Assert.Equal(new[] { "1" }, answer("Request:PointCount", new[] { "Waypoints", "Selected" }));
                Assert.Equal(new[] { "3" }, answer("Request:PointCount", new[] { "Routes", "All" }));
                Assert.Equal(new[] { "Latitude", "Longitude", "Elevation", "Name" }, answer("Request:PathColumnNames", new[] { "Waypoints" }));

                TrackerPipeMessage data = ask(new TrackerPipeMessage("Request:PathData", new List<string> { "Waypoints", "Selected", "Latitude", "Longitude" }, null));
                Assert.Equal(new[] { "45.75 -122.5 20 Lake" }, Points(data.DataSetArg.Tables["Waypoint"], true));

                // the host's data replaces the routes held
                PathDataSet sent = new PathDataSet();
                sent.RouteDetail.AddRouteDetailRow(sent.RouteHeader.AddRouteHeaderRow(false, 1), false, 12.5, 99.0);
                Assert.Equal(new[] { "1" }, ask(new TrackerPipeMessage("Notify:MapInfoData", new List<string> { "Routes" }, null, sent)).StringArgs);
                Assert.Equal(new[] { "12.5 99  " }, Points(DataSet.RouteDetail, true));
            }
            finally
            {
                PipeManager.Instance.MessageReceived -= handler;
                PipeManager.Instance.CloseConnections();
            }
        }
    }
}
