/*
 * xUnit tests for the tracker library. The first test sends a message with string arguments, a
 * position record and a data set across two named-pipe connections inside one process, there and
 * back, and checks that nothing changes on the way. The other tests check that settings survive a
 * save and load through a temporary XML file, how coordinates are formatted (hemisphere
 * designators, precision and rounding carries), and how speed, elevation and time are converted.
 * The conversion test replaces the shared static settings object and restores it when done.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using GeographicTrackerLibrary;
using GeoTrackNET;
using NamedPipes;
using Xunit;

namespace GeographicTrackerLibrary.Tests
{
    public class GeographicTrackerLibraryTests
    {
        /// <summary>
        /// Position records are compared by their XML export into a fresh document, because the
        /// text shows every exported field at once.
        /// </summary>
        private static string Xml(BMGPVTInfo pvt)
        {
            return pvt.ExportToXml(new XmlDocument()).OuterXml;
        }

        /// <summary>
        /// Builds one waypoint, one route header with two detail rows and one track header with one
        /// detail row, so the data set has rows in each table.
        /// </summary>
        private static PathDataSet SamplePaths()
        {
            PathDataSet ds = new PathDataSet();
            // The column is added at run time before the waypoint row is written, so the `GetXml`
            // comparison also checks that a column outside the schema survives the trip.
            ds.Waypoint.Columns.Add("Name", typeof(string));
            ds.Waypoint.AddWaypointRow(true)["Name"] = "Camp";
            PathDataSet.RouteHeaderRow route = ds.RouteHeader.AddRouteHeaderRow(false, 2);
            ds.RouteDetail.AddRouteDetailRow(route, true, 45.5, -122.25);
            ds.RouteDetail.AddRouteDetailRow(route, false, 45.75, -122.5);
            PathDataSet.TrackHeaderRow track = ds.TrackHeader.AddTrackHeaderRow(true, 1);
            ds.TrackDetail.AddTrackDetailRow(track, true, "True", 12.5125, 99.0);
            return ds;
        }

        [Fact]
        public void PipeMessageGoesToThePeerAndBackUnchanged()
        {
            // The data set travels in a file named by the message, so the shared data folder must
            // exist first; `CreateDirectory` does nothing when it already does.
            Directory.CreateDirectory(Utilities.CommonDataPath);
            BMGPVTInfo pvt = new BMGPVTInfo();
            pvt.Latitude = 45.5;
            pvt.Longitude = -122.25;
            pvt.Speed = 3.5;
            pvt.PDOP = 1.5f;
            pvt.ValidFlags = 7;
            pvt.Satellites.Add(new SELVOVANSatelliteInfo());
            PathDataSet paths = SamplePaths();
            // The quotes and angle brackets check that string arguments are escaped and restored
            // through the XML message.
            TrackerPipeMessage sent = new TrackerPipeMessage(TrackerPipeMessage.REPLY_PATH_DATA, new List<string> { "Routes", "a \"b\" <c>" }, pvt, paths);

            // The tick count makes the pipe names unique per run, so pipes left over from an
            // earlier run cannot collide with these.
            string tracker = "GTLibTestTracker" + Environment.TickCount, host = "GTLibTestHost" + Environment.TickCount;
            // The handler feeds a thread-safe queue that the test can wait on with a timeout. The
            // delegate is kept in a variable so the same instance can be unsubscribed later.
            BlockingCollection<Message> arrived = new BlockingCollection<Message>();
            IncomingMessageHandler handler = arrived.Add;
            PipeManager.Instance.MessageReceived += handler;
            try
            {
                // Both ends live in this process, so the single `PipeManager` acts as host and
                // tracker, and each connection names the other side.
                PipeManager.Instance.CreateConnection(host, tracker);
                PipeManager.Instance.CreateConnection(tracker, host);
                Assert.True(PipeManager.Instance.IsConnected(host));

                // The message crosses twice: to the host, then rebuilt from what arrived and sent
                // back to the tracker. Each wait gives up after 10 seconds.
                PipeManager.Instance.SendMessage(host, sent.ToMessage());
                Message atHost;
                Assert.True(arrived.TryTake(out atHost, 10000));
                // The message name is the full type name of the message class.
                Assert.Equal("GeographicTrackerLibrary.TrackerPipeMessage", atHost.MessageName);
                PipeManager.Instance.SendMessage(tracker, new TrackerPipeMessage(atHost).ToMessage());
                Message back;
                Assert.True(arrived.TryTake(out back, 10000));

                TrackerPipeMessage received = new TrackerPipeMessage(back);
                Assert.Equal(sent.MessageType, received.MessageType);
                Assert.Equal(sent.StringArgs, received.StringArgs);
                Assert.Equal(Xml(pvt), Xml(received.PVTArg));
                Assert.Equal(paths.GetXml(), received.DataSetArg.GetXml());
                // Two relations must be rebuilt on arrival, not only the table rows.
                Assert.Equal(2, received.DataSetArg.Relations.Count);
                // The file that carried the data set is gone once read.
                Assert.False(File.Exists(back.XmlDocument.DocumentElement["DataSetArg"].GetAttribute("Filename")));
            }
            finally
            {
                PipeManager.Instance.MessageReceived -= handler;
                // Cleanup runs even when an assertion fails, so no handler or open pipe is left
                // behind for other tests.
                PipeManager.Instance.CloseConnections();
            }

            // A message without arguments carries none.
            TrackerPipeMessage bare = new TrackerPipeMessage(new TrackerPipeMessage(TrackerPipeMessage.NOTIFY_TRACKER_STARTED, null, null).ToMessage());
            // Null string arguments come back as an empty list, not null.
            Assert.Equal(TrackerPipeMessage.NOTIFY_TRACKER_STARTED, bare.MessageType);
            Assert.Empty(bare.StringArgs);
        }

        [Fact]
        public void SystemSettingsSaveAndLoadRoundTrip()
        {
            SystemSettings settings = new SystemSettings();
            // Trace of the assertion that follows: for -12.5125, the fraction 0.5125 gives 30.75
            // minutes, and 0.75 gives 45 seconds. Printed with three decimals, the `$o` marker
            // shown as a degree sign and a spaced S suffix, this reads `12° 30' 45.000" S`.
            settings.LatFormat = new MyFormat("DD MM SS.", "DD MM SS.", "DD$o MM' SS.\"", 's', MyFormat.HemiDesignator.NSSuffix);
            settings.LatFormat.DecimalPrecision = 3;
            settings.LatFormat.DesignatorSpace = true;
            settings.LatFormat.DisplaySymbols = true;
            settings.ElevationUnits = GPSDistanceUnits.Meters;
            settings.SpeedUnits = SpeedUnitsEnum.Knots;
            settings.HeadingSetting = HeadingSettingEnum.Magnetic;
            settings.TimeSetting = TimeSettingEnum.UTC;
            settings.UTCOffset = -5;
            settings.MinimizeAtStartup = true;
            settings.LogType = LogTypeEnum.TIMESTAMP;
            settings.DatasourceFilename = "/data/tracker.xml";
            settings.MainFormLocation = new Point(10, 20);
            // A negative coordinate checks that the sign survives the XML.
            settings.PathManagerLocation = new Point(-999, 30);
            settings.PathManagerSize = new Size(640, 480);
            settings.AutoGeneratePathNames = true;
            // The GUID folder does not exist yet, so `Save` itself has to create it.
            string file = Path.Combine(Path.GetTempPath(), "GTLibTest" + Guid.NewGuid().ToString("N"), "Settings.xml");
            settings.Save(file);

            SystemSettings loaded = new SystemSettings();
            loaded.Load(file);
            // The folder is deleted straight after loading, which is why the final `Load` must
            // throw `FileNotFoundException`.
            Directory.Delete(Path.GetDirectoryName(file), true);
            Assert.Equal("12° 30' 45.000\" S", loaded.LatFormat.GetFormattedValue(-12.5125));
            Assert.Equal(settings.LatFormat.FormatString, loaded.LatFormat.FormatString);
            // `LonFormat` is never set, so this checks that its default also survives.
            Assert.Equal(settings.LonFormat.FormatString, loaded.LonFormat.FormatString);
            Assert.Equal(GPSDistanceUnits.Meters, loaded.ElevationUnits);
            Assert.Equal(SpeedUnitsEnum.Knots, loaded.SpeedUnits);
            Assert.Equal(HeadingSettingEnum.Magnetic, loaded.HeadingSetting);
            Assert.Equal(TimeSettingEnum.UTC, loaded.TimeSetting);
            Assert.Equal(-5, loaded.UTCOffset);
            Assert.True(loaded.MinimizeAtStartup);
            Assert.Equal(LogTypeEnum.TIMESTAMP, loaded.LogType);
            Assert.Equal("/data/tracker.xml", loaded.DatasourceFilename);
            Assert.Equal(new Point(10, 20), loaded.MainFormLocation);
            Assert.Equal(new Point(-999, 30), loaded.PathManagerLocation);
            Assert.Equal(new Size(640, 480), loaded.PathManagerSize);
            Assert.True(loaded.AutoGeneratePathNames);

            Assert.Throws<FileNotFoundException>(() => loaded.Load(file));
        }

        /// <summary>
        /// Uses the same format string for all three constructor slots, so only the decimal
        /// character, designator, precision and spacing vary.
        /// </summary>
        private static string Format(string format, char decimalChar, MyFormat.HemiDesignator designator, int precision, bool space, double value)
        {
            MyFormat f = new MyFormat(format, format, format, decimalChar, designator);
            f.DecimalPrecision = precision;
            f.DesignatorSpace = space;
            return f.GetFormattedValue(value);
        }

        [Fact]
        public void MyFormatShowsHemispheresPrecisionsAndCarries()
        {
            // 12.5125 gives 12 degrees, 30.75 minutes, then 45 seconds, with three decimals and a
            // spaced N.
            Assert.Equal("12 30 45.000 N", Format("DD MM SS.", 's', MyFormat.HemiDesignator.NSSuffix, 3, true, 12.5125));
            Assert.Equal("S12 30 45", Format("DD MM SS.", 's', MyFormat.HemiDesignator.NSPrefix, 0, false, -12.5125));
            // With `'m'`, -122.25 gives 122 degrees and 15.00 minutes, with a spaced W prefix.
            Assert.Equal("W 122-15.00", Format("DD-MM.", 'm', MyFormat.HemiDesignator.EWPrefix, 2, true, -122.25));
            // Zero counts as east, and the degrees are padded to two digits.
            Assert.Equal("00.0E", Format("DD.", 'd', MyFormat.HemiDesignator.EWSuffix, 1, false, 0));
            // The sign prefix shows a minus only for negative values.
            Assert.Equal("-12.5125", Format("DD.", 'd', MyFormat.HemiDesignator.SignPrefix, 4, true, -12.5125));
            Assert.Equal("12.5125", Format("DD.", 'd', MyFormat.HemiDesignator.SignPrefix, 4, true, 12.5125));
            // Rounding carries from seconds through minutes into degrees.
            Assert.Equal("13 00 00.0", Format("DD MM SS.", 's', MyFormat.HemiDesignator.None, 1, false, 12.99999));
            // 0.99999999 degrees is 59.9999994 minutes, which rounds to 60.00, so 12 becomes 13
            // and the minutes become 00.
            Assert.Equal("1300.00", Format("DDMM.", 'm', MyFormat.HemiDesignator.None, 2, false, 12.99999999));
            // With the `DD.MMSS.` layout, 12.5125 is written as 12, then the digits 30 and 45,
            // then two seconds decimals 00, giving 12.304500.
            Assert.Equal("12.304500", Format("DD.MMSS.", 's', MyFormat.HemiDesignator.None, 2, false, 12.5125));
            // A default `MyFormat` prints plain decimal degrees.
            Assert.Equal("12.5125", new MyFormat().GetFormattedValue(12.5125));

            MyFormat symbols = new MyFormat("DD MM.", "DD MM.", "DD$o MM.'", 'm', MyFormat.HemiDesignator.NSSuffix);
            symbols.DisplaySymbols = true;
            symbols.DecimalPrecision = 1;
            // `DesignatorSpace` is left unset here, so the S follows the minute symbol directly.
            Assert.Equal("45° 30.0'S", symbols.GetFormattedValue(-45.5));
        }

        [Fact]
        public void UtilitiesListsAndConvertsUnitsForDisplay()
        {
            using (System.Windows.Forms.ComboBox combo = new System.Windows.Forms.ComboBox())
            {
                // Each listed pair maps display text to the enum's integer value. Knots, passed as
                // the third argument, does not appear among them.
                Utilities.PopulateComboBox(combo, typeof(SpeedUnitsEnum), SpeedUnitsEnum.Knots);
                List<string> listed = new List<string>();
                foreach (KeyValuePair<string, int> item in (System.Windows.Forms.BindingSource)combo.DataSource)
                    listed.Add(item.Key + "=" + item.Value);
                Assert.Equal(new[] { "miles/hour=0", "meters/sec=1", "km/hour=3" }, listed);
            }

            // `Utilities.Settings` is shared static state, so the original is saved here and put
            // back in `finally`.
            SystemSettings saved = Utilities.Settings;
            try
            {
                Utilities.Settings = new SystemSettings();
                Utilities.Settings.SpeedUnits = SpeedUnitsEnum.KilometersPerHour;
                // 10 m/s times 3.6 is 36 km/h.
                Assert.Equal(36.0, Utilities.CalculateSpeedConversion(10), 6);
                Utilities.Settings.SpeedUnits = SpeedUnitsEnum.MilesPerHour;
                Assert.Equal(22.369362912, Utilities.CalculateSpeedConversion(10), 6);
                Utilities.Settings.SpeedUnits = SpeedUnitsEnum.Knots;
                // The knots factor here is 1.944, so 10 m/s becomes 19.44.
                Assert.Equal(19.44, Utilities.CalculateSpeedConversion(10), 6);
                Utilities.Settings.SpeedUnits = SpeedUnitsEnum.MetersPerSecond;
                // Meters per second pass through unchanged, so this checks exact equality.
                Assert.Equal(10.0, Utilities.CalculateSpeedConversion(10));

                // Under the default elevation units, 100 becomes 100 / 0.3048, which is
                // 328.0839895.
                Assert.Equal(328.0839895, Utilities.CalculateElevationConversion(100), 6);
                Utilities.Settings.ElevationUnits = GPSDistanceUnits.Meters;
                Assert.Equal(100.0, Utilities.CalculateElevationConversion(100));

                // Local time adds the offset and wraps once around midnight; UTC and 0 stay as given.
                Utilities.Settings.UTCOffset = -5;
                // 3600 s (01:00) minus 5 hours is -14400; adding 86400 wraps it to 72000 (20:00).
                Assert.Equal(72000.0, Utilities.CalculateTimeConversion(3600));
                Assert.Equal(0.0, Utilities.CalculateTimeConversion(0));
                Utilities.Settings.UTCOffset = 2;
                // 82800 plus 7200 is 90000; subtracting 86400 gives 3600.
                Assert.Equal(3600.0, Utilities.CalculateTimeConversion(82800));
                // 79200 plus 7200 lands exactly on 86400, which wraps to 0 rather than staying at
                // 86400.
                Assert.Equal(0.0, Utilities.CalculateTimeConversion(79200));
                Utilities.Settings.TimeSetting = TimeSettingEnum.UTC;
                Assert.Equal(82800.0, Utilities.CalculateTimeConversion(82800));
            }
            finally
            {
                Utilities.Settings = saved;
            }
        }
    }
}
