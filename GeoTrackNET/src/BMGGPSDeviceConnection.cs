using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;

using GPSConnect;

namespace GeoTrackNET
{
    /// <summary>
    /// The connection half of BMGGPSDevice: opening the receiver (NMEA 0183 on a serial port or
    /// from a file) or the program's own XML log, the polling tick, and the transfers of
    /// waypoints, routes and tracks.
    /// </summary>
    public partial class BMGGPSDevice
    {
        #region Connection
        /// <summary>
        /// Consecutive polls that bring no data before the device counts as timed out.
        /// </summary>
        public const int MaxNoResponseCount = 10;

        /// <summary>
        /// Copies the settings of source (not its connection or position) to this instance.
        /// </summary>
        /// <param name="source">The device to copy from.</param>
        public void Copy(BMGGPSDevice source)
        {
            m_name = source.m_name;
            m_pollIntervalMilliseconds = source.m_pollIntervalMilliseconds;
            m_useOffset = source.m_useOffset;
            m_offsetRotation = source.m_offsetRotation;
            m_rotationReference = source.m_rotationReference;
            m_offsetDistance = source.m_offsetDistance;
            m_offsetUnits = source.m_offsetUnits;
            m_beep = source.m_beep;
            m_logFilename = source.m_logFilename;
            if (source.m_settings != null)
            {
                if (m_settings == null)
                    m_settings = new SELVOVANSettings();
                m_settings.Copy(source.m_settings);
            }
        }

        /// <summary>
        /// Returns true while the receiver or log file is open.
        /// </summary>
        public unsafe bool IsConnectionOpen()
        {
            return m_InnerGPSDevice != null || m_currentLogNode != null;
        }

        /// <summary>
        /// Opens the connection the settings describe, closing one already open.
        /// </summary>
        public unsafe void Open()
        {
            CloseConnection();
            m_timedOut = false;
            m_noResponseCounter = 0;
            m_currentInfo.Clear();
            bool receiver = m_settings.DeviceProtocol != GPSDeviceProtocol.SELVOVANXml;
            try
            {
                if (!receiver)
                {
                    // The program's own log: the PVTInfo records that StartLogging's GPSLog
                    // element holds. The root stands for "before the first record".
                    m_logFile = new XmlDocument();
                    m_logFile.XmlResolver = null;
                    m_logFile.Load(m_settings.FileName);
                    m_currentLogNode = m_logFile.DocumentElement;
                }
                else if (m_settings.DeviceProtocol != GPSDeviceProtocol.GPSDeviceProtocolNMEA)
                    throw new BMGGPSException("The " + m_settings.DeviceProtocol.ToString() + " protocol is not supported.", BMGGPSErrorType.UnsupportedOperation);
                else if (m_settings.ConnectionType == GPSConnectionType.Com)
                {
                    StopBits[] stopBits = { StopBits.One, StopBits.OnePointFive, StopBits.Two, StopBits.None };
                    m_InnerGPSDevice = BGPSDevice.OpenSerial(m_settings.Port, m_settings.BaudRate, (Parity)m_settings.Parity,
                        stopBits[(int)m_settings.StopBits], m_settings.DataBits);
                }
                else if (m_settings.ConnectionType == GPSConnectionType.LogFile)
                    m_InnerGPSDevice = BGPSDevice.OpenFile(m_settings.FileName);
                else
                    throw new BMGGPSException("The " + m_settings.ConnectionType.ToString() + " connection is not supported.", BMGGPSErrorType.UnsupportedOperation);
            }
            catch (BMGGPSException)
            {
                throw;
            }
            catch (Exception ex)
            {
                m_currentLogNode = null;
                throw new BMGGPSException("Unable to open " + m_name + ": " + ex.Message, ex, BMGGPSErrorType.ConnectionError);
            }

            // A receiver keeps what is sent to it; a log file only plays back.
            m_SupportsReadWaypoints = m_SupportsWriteWaypoints = receiver;
            m_SupportsReadRoutes = m_SupportsWriteRoutes = receiver;
            m_SupportsReadTracks = m_SupportsWriteTracks = receiver;
            raise_ConnectionOpened(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stops polling and closes the connection.
        /// </summary>
        public void Close()
        {
            bool polling, open;
            // Checked and closed under the lock, so a tick closing at the end of the input and a
            // caller closing at the same time raise the events once.
            lock (this)
            {
                polling = IsPVTPollActive();
                open = IsConnectionOpen();
                CloseConnection();
            }
            if (polling)
                raise_PollingStopped(this, EventArgs.Empty);
            if (open)
                raise_ConnectionClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts polling the open connection every PollIntervalMilliseconds.
        /// </summary>
        public void StartPVT()
        {
            if (!IsConnectionOpen())
                throw new BMGGPSException("The connection to " + m_name + " is not open.", BMGGPSErrorType.ConnectionError);
            m_timedOut = false;
            m_noResponseCounter = 0;
            SetupTimer();
            m_PollingTimer.Enabled = true;
            raise_PollingStarted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stops polling and keeps the connection open.
        /// </summary>
        public void Pause()
        {
            System.Timers.Timer tempTimer = m_PollingTimer;
            if (tempTimer != null && tempTimer.Enabled)
            {
                tempTimer.Enabled = false;
                raise_PollingPaused(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns true if the settings' file is a log this device can play back: the program's
        /// own XML log, or a file holding NMEA sentences.
        /// </summary>
        public unsafe bool IsFileValid()
        {
            try
            {
                if (m_settings.DeviceProtocol == GPSDeviceProtocol.SELVOVANXml)
                {
                    XmlDocument log = new XmlDocument();
                    log.XmlResolver = null;
                    log.Load(m_settings.FileName);
                    return log.DocumentElement.Name == "GPSLog";
                }
                BGPSDevice* file = BGPSDevice.OpenFile(m_settings.FileName);
                try
                {
                    BPVTInfo pvt;
                    return BGPSDevice.ReadPVT(file, &pvt) > 0 && pvt.status != BGPSDevice.STATUS_BADDATA;
                }
                finally
                {
                    BGPSDevice.Close(file);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Polling
        /// <summary>
        /// The polling tick: reads the next record, merges it into CurrentInfo, logs it and raises
        /// the events. The end of the input closes the connection; MaxNoResponseCount empty polls
        /// in a row stop polling as timed out.
        /// </summary>
        private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            // A tick that comes while the previous one still runs is skipped. Events are raised
            // outside the lock, since their handlers may wait for the UI thread.
            if (!Monitor.TryEnter(this))
                return;
            int result;
            bool timedOut = false;
            try
            {
                m_pollLocked = true;
                result = Poll(ref timedOut);
            }
            catch (Exception)
            {
                // The receiver is gone.
                result = -1;
            }
            finally
            {
                m_pollLocked = false;
                Monitor.Exit(this);
            }

            if (result < 0)
                Close();
            else if (result > 0)
                raise_PVTInfoChanged(this, m_currentInfo);
            else if (timedOut)
                raise_PollingTimeout(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads one record: 1 when one was merged, 0 when none has arrived, -1 when the input
        /// has ended or the connection is closed.
        /// </summary>
        private unsafe int Poll(ref bool timedOut)
        {
            BMGPVTInfo info = new BMGPVTInfo();
            int read = ReadRecord(info);
            if (read == 0)
            {
                m_noResponseCounter++;
                if (m_noResponseCounter == MaxNoResponseCount)
                {
                    m_timedOut = timedOut = true;
                    m_PollingTimer.Enabled = false;
                }
                return 0;
            }
            if (read < 0)
                return -1;

            m_noResponseCounter = 0;
            m_timedOut = false;
            m_currentInfo.Update(info);
            if (m_logging)
            {
                try
                {
                    m_currentInfo.AddToXmlWriter(m_logWriter);
                    m_logWriter.Flush();
                }
                catch (Exception)
                {
                    // A record that fails to write is skipped; polling goes on.
                }
            }
            return 1;
        }

        private unsafe int ReadRecord(BMGPVTInfo info)
        {
            if (m_currentLogNode != null)
            {
                XmlNode node = (m_currentLogNode == m_logFile.DocumentElement) ? m_currentLogNode.FirstChild : m_currentLogNode.NextSibling;
                while (node != null && node.Name != "PVTInfo")
                    node = node.NextSibling;
                if (node == null)
                    return -1;
                m_currentLogNode = node;
                // Read under the culture the log names, whose decimal separator its numbers use.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(m_logFile.DocumentElement.GetAttribute("cultureInfo"));
                try
                {
                    info.ImportFromXml((XmlElement)node);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                return 1;
            }
            if (m_InnerGPSDevice == null)
                return -1;

            BPVTInfo pvt;
            int read = BGPSDevice.ReadPVT(m_InnerGPSDevice, &pvt);
            if (read <= 0)
                return read;
            info.ValidFlags = pvt.validFlags;
            info.Status = (GPSStatusType)pvt.status;
            info.Mode = (GPSModeType)pvt.mode;
            info.TalkerID = pvt.talkerID;
            info.Time = pvt.time;
            info.LastTime = m_currentInfo.Time;
            info.Latitude = pvt.latitude;
            info.Longitude = pvt.longitude;
            info.EllipsoidHeight = pvt.ellipsoidHt;
            info.GeoidHeight = pvt.geoidHt;
            info.Speed = pvt.speed;
            info.Heading = pvt.heading;
            info.MagneticVariation = pvt.magVar;
            info.PDOP = pvt.pdop;
            info.HDOP = pvt.hdop;
            info.VDOP = pvt.vdop;
            if (pvt.satCount > 0)
            {
                BSatelliteInfo* sats = stackalloc BSatelliteInfo[pvt.satCount];
                int count = BGPSDevice.ReadSatellites(m_InnerGPSDevice, sats, pvt.satCount);
                for (int i = 0; i < count; i++)
                    info.Satellites.Add(new SELVOVANSatelliteInfo(&sats[i]));
            }
            return 1;
        }

        /// <summary>
        /// Stops the timer and closes the receiver or log, raising no event.
        /// </summary>
        private unsafe void CloseConnection()
        {
            System.Timers.Timer tempTimer = m_PollingTimer;
            if (tempTimer != null)
                tempTimer.Enabled = false;
            lock (this)
            {
                BGPSDevice* inner = m_InnerGPSDevice;
                m_InnerGPSDevice = null;
                m_currentLogNode = null;
                if (inner != null)
                    BGPSDevice.Close(inner);
            }
        }

        /// <summary>
        /// Releases the connection, the timer and an open log. Called from Dispose.
        /// </summary>
        private void DestroyGPSDevice()
        {
            StopLogging();
            CloseConnection();
            System.Timers.Timer tempTimer = m_PollingTimer;
            m_PollingTimer = null;
            if (tempTimer != null)
                tempTimer.Dispose();
        }
        #endregion

        #region Transfers
        /// <summary>
        /// Downloads the waypoints the receiver holds.
        /// </summary>
        public unsafe List<SELVOVANWaypoint> GetWaypoints()
        {
            BWaypoint* list;
            int count = BGPSDevice.GetWaypoints(Receiver(), &list);
            List<SELVOVANWaypoint> waypoints = new List<SELVOVANWaypoint>();
            for (int i = 0; i < count; i++)
                waypoints.Add(new SELVOVANWaypoint(&list[i]));
            return waypoints;
        }

        /// <summary>
        /// Downloads the routes the receiver holds.
        /// </summary>
        public unsafe List<SELVOVANRoute> GetRoutes()
        {
            BRoute* list;
            int count = BGPSDevice.GetRoutes(Receiver(), &list);
            List<SELVOVANRoute> routes = new List<SELVOVANRoute>();
            for (int i = 0; i < count; i++)
                routes.Add(ToRoute(&list[i]));
            return routes;
        }

        /// <summary>
        /// Downloads the tracks the receiver holds; each segment is one route of the track.
        /// </summary>
        public unsafe List<SELVOVANTrack> GetTracks()
        {
            BTrack* list;
            int count = BGPSDevice.GetTracks(Receiver(), &list);
            List<SELVOVANTrack> tracks = new List<SELVOVANTrack>();
            for (int i = 0; i < count; i++)
            {
                SELVOVANTrack track = new SELVOVANTrack();
                track.Identifier = new string(list[i].Identifier);
                track.Comment = new string(list[i].Comment);
                track.ColorType = (GPSColorType)list[i].Color;
                for (int s = 0; s < list[i].SegmentCount; s++)
                    track.Routes.Add(ToRoute(&list[i].Segments[s]));
                tracks.Add(track);
            }
            return tracks;
        }

        /// <summary>
        /// Uploads waypoints to the receiver.
        /// </summary>
        public unsafe void SendWaypoints(List<SELVOVANWaypoint> waypoints)
        {
            List<IntPtr> held = new List<IntPtr>();
            try
            {
                BGPSDevice.SendWaypoints(Receiver(), ToInner(waypoints, held), waypoints.Count);
            }
            finally
            {
                Free(held);
            }
        }

        /// <summary>
        /// Uploads routes to the receiver.
        /// </summary>
        public unsafe void SendRoutes(List<SELVOVANRoute> routes)
        {
            List<IntPtr> held = new List<IntPtr>();
            try
            {
                BRoute* list = (BRoute*)Hold(Marshal.AllocHGlobal(sizeof(BRoute) * Math.Max(1, routes.Count)), held);
                for (int i = 0; i < routes.Count; i++)
                    ToInner(routes[i], &list[i], held);
                BGPSDevice.SendRoutes(Receiver(), list, routes.Count);
            }
            finally
            {
                Free(held);
            }
        }

        /// <summary>
        /// Uploads tracks to the receiver; each route of a track is one segment.
        /// </summary>
        public unsafe void SendTracks(List<SELVOVANTrack> tracks)
        {
            List<IntPtr> held = new List<IntPtr>();
            try
            {
                BTrack* list = (BTrack*)Hold(Marshal.AllocHGlobal(sizeof(BTrack) * Math.Max(1, tracks.Count)), held);
                for (int i = 0; i < tracks.Count; i++)
                {
                    list[i].Identifier = Text(tracks[i].Identifier, held);
                    list[i].Comment = Text(tracks[i].Comment, held);
                    list[i].Color = (int)tracks[i].ColorType;
                    list[i].SegmentCount = tracks[i].Routes.Count;
                    list[i].Segments = (BRoute*)Hold(Marshal.AllocHGlobal(sizeof(BRoute) * Math.Max(1, tracks[i].Routes.Count)), held);
                    for (int s = 0; s < tracks[i].Routes.Count; s++)
                        ToInner(tracks[i].Routes[s], &list[i].Segments[s], held);
                }
                BGPSDevice.SendTracks(Receiver(), list, tracks.Count);
            }
            finally
            {
                Free(held);
            }
        }

        /// <summary>
        /// The open receiver; a closed device or a log file has none.
        /// </summary>
        private unsafe BGPSDevice* Receiver()
        {
            if (m_InnerGPSDevice == null)
                throw new BMGGPSException("No receiver is open on " + m_name + ".", BMGGPSErrorType.ConnectionError);
            return m_InnerGPSDevice;
        }

        private static unsafe SELVOVANRoute ToRoute(BRoute* inner)
        {
            SELVOVANRoute route = new SELVOVANRoute();
            route.Identifier = new string(inner->Identifier);
            route.Comment = new string(inner->Comment);
            route.Number = inner->Number;
            for (int i = 0; i < inner->WaypointCount; i++)
                route.Waypoints.Add(new SELVOVANWaypoint(&inner->Waypoints[i]));
            return route;
        }

        private static unsafe BWaypoint* ToInner(List<SELVOVANWaypoint> waypoints, List<IntPtr> held)
        {
            BWaypoint* list = (BWaypoint*)Hold(Marshal.AllocHGlobal(sizeof(BWaypoint) * Math.Max(1, waypoints.Count)), held);
            for (int i = 0; i < waypoints.Count; i++)
            {
                list[i].Identifier = Text(waypoints[i].Identifier, held);
                list[i].Comment = Text(waypoints[i].Comment, held);
                list[i].Latitude = waypoints[i].Latitude;
                list[i].Longitude = waypoints[i].Longitude;
                list[i].SymbolType = (int)waypoints[i].SymbolType;
            }
            return list;
        }

        private static unsafe void ToInner(SELVOVANRoute route, BRoute* inner, List<IntPtr> held)
        {
            inner->Identifier = Text(route.Identifier, held);
            inner->Comment = Text(route.Comment, held);
            inner->Number = route.Number;
            inner->WaypointCount = route.Waypoints.Count;
            inner->Waypoints = ToInner(route.Waypoints, held);
        }

        private static unsafe char* Text(string text, List<IntPtr> held)
        {
            return (char*)Hold(Marshal.StringToHGlobalUni(text == null ? "" : text), held);
        }

        private static IntPtr Hold(IntPtr memory, List<IntPtr> held)
        {
            held.Add(memory);
            return memory;
        }

        private static void Free(List<IntPtr> held)
        {
            foreach (IntPtr memory in held)
                Marshal.FreeHGlobal(memory);
        }
        #endregion
    }
}
