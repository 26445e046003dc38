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
        private const string Seed = @"<gpx version=""1.1"" xmlns=""http://www.topografix.com/GPX/1/1"">
<wpt lat=""45.5"" lon=""-122.25""><ele>12.5</ele><name>Camp</name></wpt><wpt lat=""45.75"" lon=""-122.5""><ele>20</ele><name>Lake</name></wpt>
<rte><name>Ridge</name><rtept lat=""45.5"" lon=""-122.25""><ele>100</ele></rtept><rtept lat=""45.625"" lon=""-122.375""><ele>150</ele></rtept>
<rtept lat=""45.75"" lon=""-122.5""><ele>125</ele></rtept></rte></gpx>";

        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "PathManagerJobs_" + Guid.NewGuid().ToString("N"));
        private readonly PathManagerDialog m_dialog;
        private readonly string m_seed;

        public PathManagerJobsTests()
        {
            Directory.CreateDirectory(m_dir);
            System.IO.File.WriteAllText(m_seed = Path.Combine(m_dir, "seed.gpx"), Seed);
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

        // Runs a Path Manager job: each dialog it opens is prepared as given and its button clicked, every
        // question answered Yes. Returns what was shown.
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

        // a format's reader or writer, made past DataManager's licence check (which stays in force)
        private static T Behind<T>(string format)
        {
            object made = FormatterServices.GetUninitializedObject(typeof(DataManager).Assembly.GetType(
                "DrariDex." + (format == "KMZ" ? "KML" : format) + typeof(T).Name.Substring(4)));
            GC.SuppressFinalize(made);
            return (T)made;
        }

        // imports as ImportFile does past DataReader.Create: CSV and XLS with a header row ("FLCN")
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

        // exports as ExportFile does past DataWriter.Create: CSV and XLS as tables, the others through the
        // column dialog (GPX with its fields and parameters, KML optimized)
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
                DataTable detail = type == PathDataTypeEnum.Routes ? (DataTable)DataSet.RouteDetail : type == PathDataTypeEnum.Tracks ? DataSet.TrackDetail : new DataTable();
                List<string> metadata = format != "GPX" ? null : (List<string>)Call(m_dialog, type == PathDataTypeEnum.Waypoints ? "BuildGPXWaypointColumns" : "BuildGPXRouteTrackColumns");
                ColumnConfigDialog columns = new ColumnConfigDialog(type, ColumnConfigTransferTypeEnum.ExportToFile, format == "KML", m_dialog.GetColumnNames(type),
                    detail.Columns.Cast<DataColumn>().Where(c => !c.ExtendedProperties.Contains("ExcludeFromMapping")).Select(c => c.ColumnName).ToList(), metadata, null);
                layer = processor.BuildExportLayer(type, IncludeRecordsEnum.All, columns.MasterColumnMap, columns.DetailColumnMap);
                if (format == "GPX")
                    parameters = processor.BuildGPXParameters(type, columns.MasterColumnMap);
                processor.ResetExportExclusionFlags();
            }
            DataWriter writer = Behind<DataWriter>(format);
            bool toFile = writer.HasCapabilities(DataManager.CAP_WRITE_TO_FILE);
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

        // the waypoints held, or the paths' names and points
        private List<string> Held(PathDataTypeEnum type, bool z)
        {
            if (type == PathDataTypeEnum.Waypoints)
                return Points(DataSet.Waypoint, z).ToList();
            bool routes = type == PathDataTypeEnum.Routes;
            return (routes ? DataSet.RouteHeader : (DataTable)DataSet.TrackHeader).Rows.Cast<DataRow>().Select(r => r["Name"].ToString())
                .Concat(Points(routes ? DataSet.RouteDetail : (DataTable)DataSet.TrackDetail, z)).ToList();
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
            // CSV and XLS carry waypoints as tables
            PathDataTypeEnum[] types = format == "csv" || format == "xls" ? new[] { PathDataTypeEnum.Waypoints }
                : new[] { PathDataTypeEnum.Waypoints, PathDataTypeEnum.Routes, PathDataTypeEnum.Tracks };
            foreach (PathDataTypeEnum type in types)
            {
                // a polyline layer fills the routes or the tracks, as chosen
                Assert.Contains(Import(type, m_seed), m => m.Contains("loaded successfully"));
                List<string> held = Held(type, format != "mif");

                string file = Path.Combine(m_dir, type + "." + format);
                Export(type, file);
                DataSet.Clear();
                Import(type, file);
                Assert.Equal(held, Held(type, format != "mif"));
                // MIF is 2-D: the points come back without an elevation column
                Assert.Equal(format != "mif", (type == PathDataTypeEnum.Waypoints ? DataSet.Waypoint : type == PathDataTypeEnum.Routes
                    ? (DataTable)DataSet.RouteDetail : DataSet.TrackDetail).Columns.Contains("Elevation"));
            }
        }

        [Fact]
        public void WaypointsWithoutAnElevationExportIn2D()
        {
            string file = Path.Combine(m_dir, "camp.gpx");
            System.IO.File.WriteAllText(file, @"<gpx version=""1.1"" xmlns=""http://www.topografix.com/GPX/1/1"">
<wpt lat=""45.5"" lon=""-122.25""><ele>12.5</ele><name>Camp</name></wpt><wpt lat=""45.75"" lon=""-122.5""><name>Lake</name></wpt></gpx>");
            Import(PathDataTypeEnum.Waypoints, file);
            Export(PathDataTypeEnum.Waypoints, file = Path.Combine(m_dir, "out.gpx"));
            DataSet.Clear();
            Import(PathDataTypeEnum.Waypoints, file);
            Assert.Equal(new[] { "45.5 -122.25 12.5 Camp", "45.75 -122.5  Lake" }, Held(PathDataTypeEnum.Waypoints, true));
        }

        [Fact]
        public void FileJobsEndAtDrariDexLicenceCheck()
        {
            string output = Path.Combine(m_dir, "out.gpx");
            Action<Form> choose = f =>
            {
                if (f is FileTransferDialog)
                    ((FileTransferDialog)f).Filename = f.Text == "Import File" ? m_seed : output;
            };
            Assert.Equal(new[] { "Import File: ", "Error: A licensed IxbeVoComponent is not present in the application. Please contact sales@vendor.example for complete licensing information." },
                Run("ImportFile", choose, PathDataTypeEnum.Waypoints));
            Import(PathDataTypeEnum.Waypoints, m_seed);
            List<string> seen = Run("ExportFile", choose, PathDataTypeEnum.Waypoints);
            Assert.StartsWith("Error: A licensed IxbeVoComponent is not present", seen.Last());
            Assert.False(System.IO.File.Exists(output));
        }

        // the stand-in receiver, made past its licence check, as the Path Manager's one device
        private BMGGPSDevice Receiver()
        {
            BMGGPSDevice device = DeviceBehindTheLicenceCheck(Path.Combine(m_dir, "rx.nmea"));
            device.Name = "rx";
            m_dialog.DeviceList = new BMGGPSDeviceList { device };
            return device;
        }

        // the transfer dialogs' answers: the receiver, selected records only, and names as identifiers
        private static readonly Action<Form> ToReceiver = f =>
        {
            if (f is ColumnConfigDialog)
                Field<Dictionary<string, ComboBox>>(f, "m_masterComboBoxes")["Identifier"].SelectedItem = "Name";
            else
            {
                Field<ComboBox>(f, "m_deviceComboBox").SelectedIndex = 0;
                Field<RadioButton>(f, "m_selectedRadioButton").Checked = true;
            }
        };

        [Fact]
        public void UploadedPathsComeBackFromTheReceiver()
        {
            BMGGPSDevice device = Receiver();
            foreach (string type in new[] { "Waypoint", "Route", "Track" })
            {
                Import((PathDataTypeEnum)Enum.Parse(typeof(PathDataTypeEnum), type + "s"), m_seed);
                Call(m_dialog, "m_" + type.ToLower() + (type == "Waypoint" ? "" : "Header") + "DataControl_SelectAllClicked", null, EventArgs.Empty);
                // only the selected records go: one waypoint of two
                DataSet.Waypoint.Rows[0]["Selected"] = false;
                Assert.Equal("Upload Results: 1 " + type.ToLower() + "(s) uploaded.\n", Run("UploadToDevice", ToReceiver, Enum.Parse(typeof(PathDataTypeEnum), type + "s")).Last());
            }
            DataSet.Clear();

            Assert.Equal("Download Results: 1 waypoint(s) downloaded.\n1 route(s) downloaded.\n1 track(s) downloaded.\n", Run("DownloadFromDevice", ToReceiver).Last());
            Assert.Equal(new object[] { "Lake", "45.75 -122.5  ", "Ridge", "Ridge", "45.625 -122.375  ", 3 }, new object[] { DataSet.Waypoint.Rows[0]["Identifier"],
                Points(DataSet.Waypoint, true).Single(), DataSet.RouteHeader.Rows[0]["Identifier"], DataSet.TrackHeader.Rows[0]["Identifier"],
                Points(DataSet.TrackDetail, true).ElementAt(1), DataSet.RouteDetail.Rows.Count });
            // the jobs close the connection they opened
            Assert.False(device.IsConnectionOpen());
        }

        [Fact]
        public void TrackSegmentsSurviveExportUploadAndDownload()
        {
            string file = Path.Combine(m_dir, "walk.gpx");
            System.IO.File.WriteAllText(file, @"<gpx version=""1.1"" xmlns=""http://www.topografix.com/GPX/1/1""><trk><name>Walk</name>
<trkseg><trkpt lat=""45.5"" lon=""-122.25""/><trkpt lat=""45.6"" lon=""-122.3""/></trkseg><trkseg><trkpt lat=""46.5"" lon=""-123.25""/><trkpt lat=""46.6"" lon=""-123.3""/></trkseg></trk></gpx>");
            Import(PathDataTypeEnum.Tracks, file);
            string output = Path.Combine(m_dir, "out.gpx");
            Export(PathDataTypeEnum.Tracks, output);
            Assert.Equal(2, System.IO.File.ReadAllText(output).Split(new[] { "<trkseg" }, StringSplitOptions.None).Length - 1);

            // a receiver that holds the track alone: no waypoint or route to download, and no error for them
            Receiver();
            Call(m_dialog, "m_trackHeaderDataControl_SelectAllClicked", null, EventArgs.Empty);
            Run("UploadToDevice", ToReceiver, PathDataTypeEnum.Tracks);
            DataSet.Clear();
            Assert.Equal("Download Results: 0 waypoint(s) downloaded.\n0 route(s) downloaded.\n1 track(s) downloaded.\n", Run("DownloadFromDevice", ToReceiver).Last());
            Assert.Equal(new[] { "True", "False", "True", "False" }, DataSet.TrackDetail.Rows.Cast<DataRow>().Select(r => r["NewSegment"]));
        }

        [Fact]
        public void APathSelectsItsPointsAPointItsPathAndClearEmptiesBoth()
        {
            Import(PathDataTypeEnum.Routes, m_seed);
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
            // the points grid's Select All selects the route too, as a single tick does
            header["Selected", 0].Value = false;
            Call(m_dialog, "m_routeDetailDataControl_SelectAllClicked", null, EventArgs.Empty);
            Assert.Equal(new object[] { true, 3 }, new object[] { DataSet.RouteHeader.Rows[0]["Selected"], selectedPoints() });

            Assert.Equal(new[] { "Confirm: Are you sure you want to clear all Route information?" }, Run("m_routeHeaderDataControl_ClearClicked", null, null, EventArgs.Empty));
            Assert.Equal(0, DataSet.RouteHeader.Rows.Count + DataSet.RouteDetail.Rows.Count + header.Rows.Count + detail.Rows.Count);
        }

        [Fact]
        public void EmptyRouteAndTrackTablesFromTheHostShowEmptyGrids()
        {
            using (Modals modals = new Modals(f => DialogResult.OK))
            {
                m_dialog.UpdatePathData(PathDataTypeEnum.Routes, new PathDataSet());
                m_dialog.UpdatePathData(PathDataTypeEnum.Tracks, new PathDataSet());
                Assert.Empty(modals.Seen);
            }
            Assert.Equal(0, Field<PathDataGridControl>(m_dialog, "m_trackDetailDataControl").DataGrid.Rows.Count);
            Assert.False(Field<PathDataGridControl>(m_dialog, "m_routeDetailDataControl").DataGrid.Columns["ID"].Visible);
        }

        // the host's side of the pipe: each request goes through MainForm's handler and its reply comes back
        private void AsHost(Action<Func<string, PathDataSet, string[], TrackerPipeMessage>> talk)
        {
            MainForm form = MainFormBehindTheLicenceCheck(m_dialog);
            BlockingCollection<TrackerPipeMessage> replies = new BlockingCollection<TrackerPipeMessage>();
            IncomingMessageHandler handler = m => replies.Add(new TrackerPipeMessage(m));
            PipeManager.Instance.MessageReceived += handler;
            PipeManager.Instance.CreateConnection("MapInfoInterface", "GeographicTracker");
            PipeManager.Instance.CreateConnection("GeographicTracker", "MapInfoInterface");
            try
            {
                talk((type, data, args) =>
                {
                    Call(form, "PipeManager_MessageReceived", new TrackerPipeMessage(type, args.ToList(), null, data).ToMessage());
                    TrackerPipeMessage reply;
                    Assert.True(replies.TryTake(out reply, 10000));
                    return reply;
                });
            }
            finally
            {
                PipeManager.Instance.MessageReceived -= handler;
                PipeManager.Instance.CloseConnections();
            }
        }

        [Fact]
        public void HostRequestsAreAnsweredFromThePathsHeld()
        {
            Import(PathDataTypeEnum.Waypoints, m_seed);
            Import(PathDataTypeEnum.Routes, m_seed);
            DataSet.Waypoint.Rows[1]["Selected"] = true;
            AsHost(ask =>
            {
                Assert.Equal(new[] { "True", "1", "3", "Latitude", "Longitude", "Elevation", "Name" },
                    ask("Request:PathDataExists", null, new[] { "Waypoints", "Selected" }).StringArgs
                    .Concat(ask("Request:PointCount", null, new[] { "Waypoints", "Selected" }).StringArgs)
                    .Concat(ask("Request:PointCount", null, new[] { "Routes", "All" }).StringArgs)
                    .Concat(ask("Request:PathColumnNames", null, new[] { "Waypoints" }).StringArgs));
                TrackerPipeMessage reply = ask("Request:PathData", null, new[] { "Waypoints", "Selected", "Latitude", "Longitude" });
                Assert.Equal(new[] { "45.75 -122.5 20 Lake" }, Points(reply.DataSetArg.Tables["Waypoint"], true));

                // the host's data replaces the routes held
                PathDataSet sent = new PathDataSet();
                sent.RouteDetail.AddRouteDetailRow(sent.RouteHeader.AddRouteHeaderRow(false, 1), false, 12.5, 99.0);
                Assert.Equal(new[] { "1" }, ask("Notify:MapInfoData", sent, new[] { "Routes" }).StringArgs);
                Assert.Equal(new[] { "12.5 99  " }, Points(DataSet.RouteDetail, true));
            });
        }

        [Fact]
        public void SelectedWaypointsWithTextCoordinatesReachTheHostAsNumbers()
        {
            string file = Path.Combine(m_dir, "points.csv");
            System.IO.File.WriteAllText(file, "Name,Latitude,Longitude\nCamp,45.5,-122.25\nLake,45.75,-122.5\n");
            Import(PathDataTypeEnum.Waypoints, file);
            // all selected (which commits the rows), then the first unchecked
            Call(m_dialog, "m_waypointDataControl_SelectAllClicked", null, EventArgs.Empty);
            DataSet.Waypoint.Rows[0]["Selected"] = false;
            AsHost(ask =>
            {
                DataTable sent = ask("Request:PathData", null, new[] { "Waypoints", "Selected", "Latitude", "Longitude" }).DataSetArg.Tables["Waypoint"];
                Assert.Equal(new object[] { typeof(double), "45.75 -122.5  Lake" }, new object[] { sent.Columns["Latitude"].DataType, Points(sent, false).Single() });
            });
        }

        [Fact]
        public void KmlPlacemarkNamesFillTheNameColumns()
        {
            string file = Path.Combine(m_dir, "names.kml");
            System.IO.File.WriteAllText(file, @"<kml xmlns=""http://www.opengis.net/kml/2.2""><Document>
<Folder><Placemark><name>Camp</name><Point><coordinates>-122.25,45.5</coordinates></Point></Placemark></Folder>
<Folder><Placemark><name>Ridge</name><LineString><coordinates>-122.25,45.5 -122.5,45.75</coordinates></LineString></Placemark>
<Placemark><name>Loop</name><MultiGeometry><LineString><coordinates>-122,45 -122.1,45.1</coordinates></LineString></MultiGeometry></Placemark></Folder></Document></kml>");
            Import(PathDataTypeEnum.Waypoints, file);
            Import(PathDataTypeEnum.Tracks, file);
            Assert.Equal(new object[] { "Camp", "Ridge", "Loop" }, new[] { DataSet.Waypoint.Rows[0]["Name"], DataSet.TrackHeader.Rows[0]["Name"], DataSet.TrackHeader.Rows[1]["Name"] });
        }

        [Fact]
        public void ColumnMapsHoldEveryFieldTheProcessorReads()
        {
            List<string> columns = new List<string> { "Lat", "LONGITUDE", "Name" };
            ColumnConfigDialog waypoints = new ColumnConfigDialog(PathDataTypeEnum.Waypoints, ColumnConfigTransferTypeEnum.ExportToFile, false, columns, new List<string>(), null, null);
            // a field starts on the column of its name in any case, else unmapped
            Assert.Equal(new Dictionary<string, string> { { "Latitude", "" }, { "Longitude", "LONGITUDE" }, { "Elevation", "" } }, waypoints.MasterColumnMap);

            ColumnConfigDialog upload = new ColumnConfigDialog(PathDataTypeEnum.Tracks, ColumnConfigTransferTypeEnum.Upload, false, columns, columns, null, null);
            Assert.Equal(new[] { "Identifier", "Comment" }, upload.MasterColumnMap.Keys);
            Assert.Equal(new[] { "Identifier", "Comment", "Latitude", "Longitude" }, upload.DetailColumnMap.Keys);
        }
    }
}
