// GPSConnect stand-in.
// GeoTrackNET wraps a receiver-protocol library (namespace GPSConnect) that is not in these
// sources. This is a small working replacement of it, with the types GeoTrackNET uses
// (BGPSDevice, BWaypoint, BSatelliteInfo) and a plain receiver: it reads NMEA 0183 sentences
// (GGA, RMC, GSA, GSV, VTG) from a serial port or from a file (a pseudo-terminal opens as a file,
// since Mono's SerialPort refuses one) and yields fixes and satellites; it keeps the waypoints,
// routes and tracks sent to it in a file beside its source (in the temp folder for a port or
// terminal), so that a later download gives them back. Everything it yields comes from its input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;

namespace GPSConnect
{
    /// <summary>
    /// One satellite as the receiver reports it. satCount is the number of GSV cycles since the
    /// satellite was last reported, so it is 0 for the satellites of the latest cycle.
    /// </summary>
    public struct BSatelliteInfo
    {
        public short prn;
        public short elevation;     // degrees
        public short azimuth;       // degrees from true north
        public short sigNoiseRatio; // dB-Hz, 0 when not tracked
        public short satCount;
        public short used;          // non-zero when used in the solution (GSA)
    }

    /// <summary>
    /// One waypoint. The strings are NUL-terminated UTF-16 text.
    /// </summary>
    public unsafe struct BWaypoint
    {
        public char* Identifier;
        public char* Comment;
        public double Latitude;     // decimal degrees, north positive
        public double Longitude;    // decimal degrees, east positive
        public int SymbolType;
    }

    /// <summary>
    /// One route, or one segment of a track.
    /// </summary>
    public unsafe struct BRoute
    {
        public char* Identifier;
        public char* Comment;
        public int Number;
        public int WaypointCount;
        public BWaypoint* Waypoints;
    }

    public unsafe struct BTrack
    {
        public char* Identifier;
        public char* Comment;
        public int Color;
        public int SegmentCount;
        public BRoute* Segments;
    }

    /// <summary>
    /// One fix: the fields named by validFlags hold data read in this epoch. Units: time in
    /// seconds since midnight UTC, heights in metres (geoidHt above mean sea level, ellipsoidHt
    /// above the WGS84 ellipsoid), speed in metres per second, heading in degrees from true
    /// north, magVar in degrees added to a true heading to give a magnetic one (west positive).
    /// </summary>
    public struct BPVTInfo
    {
        public ushort validFlags;
        public short status;
        public short mode;
        public short talkerID;
        public double time;
        public double latitude;
        public double longitude;
        public double ellipsoidHt;
        public double geoidHt;
        public double speed;
        public double heading;
        public double magVar;
        public float pdop;
        public float hdop;
        public float vdop;
        public int satCount;
    }

    /// <summary>
    /// A receiver, held by its callers only as a pointer. The static functions work on it.
    /// </summary>
    public unsafe struct BGPSDevice
    {
        public int Handle;

        // validFlags bits
        public const ushort VALID_STATUS = 0x0001, VALID_MODE = 0x0002, VALID_TIME = 0x0004, VALID_ID = 0x0008,
            VALID_POS = 0x0010, VALID_GEOIDHT = 0x0020, VALID_ELLIPHT = 0x0040, VALID_SPEED = 0x0080,
            VALID_HEADING = 0x0100, VALID_MAGVAR = 0x0200, VALID_DOP = 0x0400, VALID_NSATS = 0x0800,
            VALID_SATINFO = 0x1000, VALID_SATSNR = 0x2000;
        // status values
        public const short STATUS_DOINGFIXES = 1, STATUS_NOTIME = 2, STATUS_0SATS = 4, STATUS_FIXNA = 8, STATUS_BADDATA = 9;
        // mode values
        public const short MODE_UNUSABLE = 0, MODE_INVALID = 1, MODE_2D = 2, MODE_3D = 3;

        private static readonly Dictionary<int, Receiver> s_Receivers = new Dictionary<int, Receiver>();
        private static int s_NextHandle = 1;

        /// <summary>Opens a serial port; the port name is COMn on Windows and /dev/ttyS(n-1) elsewhere.</summary>
        public static BGPSDevice* OpenSerial(int port, int baudRate, Parity parity, StopBits stopBits, int dataBits)
        {
            string name = Environment.OSVersion.Platform == PlatformID.Unix ? "/dev/ttyS" + (port - 1) : "COM" + port;
            SerialPort serial = new SerialPort(name, baudRate, parity, dataBits, stopBits);
            serial.Open();
            return Register(new Receiver(serial.BaseStream, false, Path.Combine(Path.GetTempPath(), "GPSConnect_" + Path.GetFileName(name) + ".xml")));
        }

        /// <summary>Opens a file: a log played back one epoch a call, or a terminal read live.</summary>
        public static BGPSDevice* OpenFile(string fileName)
        {
            FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            string store = stream.CanSeek ? fileName + ".gpsconnect.xml" : Path.Combine(Path.GetTempPath(), "GPSConnect_" + Path.GetFileName(fileName) + ".xml");
            return Register(new Receiver(stream, stream.CanSeek, store));
        }

        private static BGPSDevice* Register(Receiver receiver)
        {
            BGPSDevice* device = (BGPSDevice*)Marshal.AllocHGlobal(sizeof(BGPSDevice));
            lock (s_Receivers)
            {
                device->Handle = s_NextHandle++;
                s_Receivers[device->Handle] = receiver;
            }
            return device;
        }

        private static Receiver Get(BGPSDevice* device)
        {
            lock (s_Receivers)
            {
                Receiver receiver;
                if (device == null || !s_Receivers.TryGetValue(device->Handle, out receiver))
                    throw new InvalidOperationException("The GPS device is not open.");
                return receiver;
            }
        }

        public static void Close(BGPSDevice* device)
        {
            Receiver receiver = Get(device);
            lock (s_Receivers)
                s_Receivers.Remove(device->Handle);
            receiver.Close();
            Marshal.FreeHGlobal((IntPtr)device);
        }

        /// <summary>
        /// Reads the next epoch into pvt. Returns the number of sentences read, 0 when none has
        /// arrived yet, -1 when the input has ended.
        /// </summary>
        public static int ReadPVT(BGPSDevice* device, BPVTInfo* pvt)
        {
            return Get(device).ReadPVT(pvt);
        }

        /// <summary>Copies up to size satellites of the last epoch read; returns how many.</summary>
        public static int ReadSatellites(BGPSDevice* device, BSatelliteInfo* buffer, int size)
        {
            List<BSatelliteInfo> sats = Get(device).Satellites;
            int count = Math.Min(size, sats.Count);
            for (int i = 0; i < count; i++)
                buffer[i] = sats[i];
            return count;
        }

        // Transfers. What Get returns stays valid until the next Get or Close on this device.
        public static int GetWaypoints(BGPSDevice* device, BWaypoint** list)
        {
            Receiver r = Get(device);
            List<XmlElement> items = r.Load("Waypoint");
            r.FreeBuffers();
            *list = r.Waypoints(items);
            return items.Count;
        }

        public static int GetRoutes(BGPSDevice* device, BRoute** list)
        {
            Receiver r = Get(device);
            List<XmlElement> items = r.Load("Route");
            r.FreeBuffers();
            *list = r.Routes(items);
            return items.Count;
        }

        public static int GetTracks(BGPSDevice* device, BTrack** list)
        {
            Receiver r = Get(device);
            List<XmlElement> items = r.Load("Track");
            r.FreeBuffers();
            BTrack* tracks = (BTrack*)r.Alloc(sizeof(BTrack) * items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                List<XmlElement> segments = Receiver.Children(items[i], "Segment");
                tracks[i].Identifier = r.Text(items[i].GetAttribute("Identifier"));
                tracks[i].Comment = r.Text(items[i].GetAttribute("Comment"));
                tracks[i].Color = int.Parse(items[i].GetAttribute("Color"), CultureInfo.InvariantCulture);
                tracks[i].SegmentCount = segments.Count;
                tracks[i].Segments = r.Routes(segments);
            }
            *list = tracks;
            return items.Count;
        }

        public static void SendWaypoints(BGPSDevice* device, BWaypoint* list, int count)
        {
            Receiver r = Get(device);
            XmlDocument doc = r.Open();
            for (int i = 0; i < count; i++)
                Receiver.Replace(doc, Receiver.Waypoint(doc, "Waypoint", &list[i]));
            r.Save(doc);
        }

        public static void SendRoutes(BGPSDevice* device, BRoute* list, int count)
        {
            Receiver r = Get(device);
            XmlDocument doc = r.Open();
            for (int i = 0; i < count; i++)
                Receiver.Replace(doc, Receiver.Route(doc, "Route", &list[i]));
            r.Save(doc);
        }

        public static void SendTracks(BGPSDevice* device, BTrack* list, int count)
        {
            Receiver r = Get(device);
            XmlDocument doc = r.Open();
            for (int i = 0; i < count; i++)
            {
                XmlElement track = doc.CreateElement("Track");
                track.SetAttribute("Identifier", Receiver.String(list[i].Identifier));
                track.SetAttribute("Comment", Receiver.String(list[i].Comment));
                track.SetAttribute("Color", list[i].Color.ToString(CultureInfo.InvariantCulture));
                for (int s = 0; s < list[i].SegmentCount; s++)
                    track.AppendChild(Receiver.Route(doc, "Segment", &list[i].Segments[s]));
                Receiver.Replace(doc, track);
            }
            r.Save(doc);
        }
    }

    /// <summary>
    /// The receiver behind one BGPSDevice: an NMEA reader and the store of sent paths.
    /// </summary>
    internal unsafe class Receiver
    {
        private readonly Stream m_Stream;
        private readonly bool m_Playback;       // a seekable file, read one epoch a call
        private readonly string m_StoreFile;
        private readonly StreamReader m_Reader;
        private readonly Queue<string> m_Lines = new Queue<string>();
        private bool m_Ended;
        private string m_Held;                  // the sentence that began the next epoch
        private readonly List<IntPtr> m_Buffers = new List<IntPtr>();
        private readonly List<BSatelliteInfo> m_Cycle = new List<BSatelliteInfo>();
        private List<int> m_UsedPRNs = new List<int>();
        private bool m_Differential;

        public List<BSatelliteInfo> Satellites = new List<BSatelliteInfo>();
        private static readonly string[] Sentences = { "GGA", "RMC", "GSA", "GSV", "VTG" };

        public Receiver(Stream stream, bool playback, string storeFile)
        {
            m_Stream = stream;
            m_Playback = playback;
            m_StoreFile = storeFile;
            m_Reader = new StreamReader(stream, System.Text.Encoding.ASCII);
            if (!playback)
            {
                // A port or terminal blocks until data arrives, so a thread reads it.
                Thread reader = new Thread(ReadLines);
                reader.IsBackground = true;
                reader.Start();
            }
        }

        private void ReadLines()
        {
            try
            {
                string line;
                while ((line = m_Reader.ReadLine()) != null)
                    lock (m_Lines)
                        m_Lines.Enqueue(line);
            }
            catch (Exception)
            {
                // closed
            }
            lock (m_Lines)
                m_Ended = true;
        }

        private string NextLine()
        {
            if (m_Held != null)
            {
                string held = m_Held;
                m_Held = null;
                return held;
            }
            if (m_Playback)
                return m_Reader.ReadLine();
            lock (m_Lines)
                return m_Lines.Count > 0 ? m_Lines.Dequeue() : null;
        }

        public void Close()
        {
            FreeBuffers();
            m_Stream.Close();
        }

        public int ReadPVT(BPVTInfo* pvt)
        {
            *pvt = new BPVTInfo();
            int read = 0, bad = 0;
            double epoch = double.NaN;
            string line;
            while ((line = NextLine()) != null)
            {
                string[] f = Split(line.Trim());
                if (f == null)
                {
                    if (line.Trim().StartsWith("$"))
                        bad++;
                    continue;
                }
                string type = f[0].Length == 5 ? f[0].Substring(2) : f[0];
                if (Array.IndexOf(Sentences, type) < 0)
                    continue;
                if (type == "GGA" || type == "RMC")
                {
                    double time = Time(f[1]);
                    // A new time begins the next epoch. A live source gives all that has
                    // arrived, so the latest values win and no backlog builds up.
                    if (m_Playback && read > 0 && !double.IsNaN(epoch) && time != epoch)
                    {
                        m_Held = line;
                        break;
                    }
                    if (!double.IsNaN(time))
                    {
                        epoch = time;
                        pvt->time = time;
                        pvt->validFlags |= BGPSDevice.VALID_TIME;
                    }
                }
                if (f[0].Length == 5)
                {
                    pvt->talkerID = (short)((f[0][0] << 8) | f[0][1]);
                    pvt->validFlags |= BGPSDevice.VALID_ID;
                }
                read++;
                switch (type)
                {
                    case "GGA": GGA(f, pvt); break;
                    case "RMC": RMC(f, pvt); break;
                    case "GSA": GSA(f, pvt); break;
                    case "GSV": GSV(f, pvt); break;
                    case "VTG": VTG(f, pvt); break;
                }
            }
            if (read == 0 && bad > 0)
            {
                pvt->status = BGPSDevice.STATUS_BADDATA;
                pvt->validFlags = BGPSDevice.VALID_STATUS;
                return bad;
            }
            if (read == 0)
            {
                lock (m_Lines)
                    return (m_Playback || m_Ended) && m_Lines.Count == 0 ? -1 : 0;
            }
            pvt->satCount = (pvt->validFlags & BGPSDevice.VALID_SATINFO) != 0 ? Satellites.Count : 0;
            return read;
        }

        /// <summary>Checks the sentence's checksum and splits its fields; null if it is no valid sentence.</summary>
        private static string[] Split(string line)
        {
            int star = line.LastIndexOf('*');
            if (!line.StartsWith("$") || star < 0 || star + 3 > line.Length)
                return null;
            int sum = 0;
            for (int i = 1; i < star; i++)
                sum ^= line[i];
            int given;
            if (!int.TryParse(line.Substring(star + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out given) || given != sum)
                return null;
            string[] f = line.Substring(1, star - 1).Split(',');
            return f[0].Length >= 3 ? f : null;
        }

        private static double Number(string s)
        {
            double value;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : double.NaN;
        }

        private static double Time(string s)
        {
            if (s.Length < 6)
                return double.NaN;
            return Number(s.Substring(0, 2)) * 3600 + Number(s.Substring(2, 2)) * 60 + Number(s.Substring(4));
        }

        /// <summary>ddmm.mmmm with its hemisphere letter to signed decimal degrees.</summary>
        private static double Angle(string value, string hemisphere)
        {
            double v = Number(value);
            if (double.IsNaN(v))
                return v;
            double degrees = Math.Floor(v / 100);
            degrees += (v - degrees * 100) / 60;
            return (hemisphere == "S" || hemisphere == "W") ? -degrees : degrees;
        }

        private static bool Position(string[] f, int at, BPVTInfo* pvt)
        {
            double lat = Angle(f[at], f[at + 1]), lon = Angle(f[at + 2], f[at + 3]);
            if (double.IsNaN(lat) || double.IsNaN(lon))
                return false;
            pvt->latitude = lat;
            pvt->longitude = lon;
            pvt->validFlags |= BGPSDevice.VALID_POS;
            return true;
        }

        private static void Status(BPVTInfo* pvt, short status)
        {
            pvt->status = status;
            pvt->validFlags |= BGPSDevice.VALID_STATUS;
        }

        // $--GGA,time,lat,N,lon,E,quality,used,hdop,alt,M,separation,M,...
        private void GGA(string[] f, BPVTInfo* pvt)
        {
            if (f.Length < 12)
                return;
            int quality = (int)Number(f[6]), used = (int)Number(f[7]);
            if (double.IsNaN(Time(f[1])))
                Status(pvt, BGPSDevice.STATUS_NOTIME);
            else if (quality > 0)
                Status(pvt, BGPSDevice.STATUS_DOINGFIXES);
            else
                Status(pvt, used >= 0 && used < 4 ? (short)(BGPSDevice.STATUS_0SATS + used) : BGPSDevice.STATUS_FIXNA);
            m_Differential = quality == 2;
            if (quality <= 0 || !Position(f, 2, pvt))
                return;
            double alt = Number(f[9]), separation = Number(f[11]);
            if (!double.IsNaN(alt))
            {
                pvt->geoidHt = alt;
                pvt->validFlags |= BGPSDevice.VALID_GEOIDHT;
                if (!double.IsNaN(separation))
                {
                    pvt->ellipsoidHt = alt + separation;
                    pvt->validFlags |= BGPSDevice.VALID_ELLIPHT;
                }
            }
        }

        // $--RMC,time,A/V,lat,N,lon,E,knots,course,date,variation,E/W[,mode]
        private void RMC(string[] f, BPVTInfo* pvt)
        {
            if (f.Length < 12)
                return;
            if (f[2] != "A")
            {
                Status(pvt, BGPSDevice.STATUS_FIXNA);
                return;
            }
            if ((pvt->validFlags & BGPSDevice.VALID_STATUS) == 0)
                Status(pvt, BGPSDevice.STATUS_DOINGFIXES);
            Position(f, 3, pvt);
            Motion(pvt, Number(f[8]), Number(f[7]) * 1852.0 / 3600.0);
            double variation = Number(f[10]);
            if (!double.IsNaN(variation))
            {
                // magnetic = true - easterly variation
                pvt->magVar = f[11] == "E" ? -variation : variation;
                pvt->validFlags |= BGPSDevice.VALID_MAGVAR;
            }
        }

        // $--VTG,course,T,magnetic course,M,knots,N,km/h,K[,mode]
        private void VTG(string[] f, BPVTInfo* pvt)
        {
            if (f.Length < 9)
                return;
            double course = Number(f[1]), magnetic = Number(f[3]);
            Motion(pvt, course, Number(f[7]) / 3.6);
            if (!double.IsNaN(course) && !double.IsNaN(magnetic) && (pvt->validFlags & BGPSDevice.VALID_MAGVAR) == 0)
            {
                pvt->magVar = magnetic - course;
                pvt->validFlags |= BGPSDevice.VALID_MAGVAR;
            }
        }

        private static void Motion(BPVTInfo* pvt, double course, double speed)
        {
            if (!double.IsNaN(course))
            {
                pvt->heading = course;
                pvt->validFlags |= BGPSDevice.VALID_HEADING;
            }
            if (!double.IsNaN(speed))
            {
                pvt->speed = speed;
                pvt->validFlags |= BGPSDevice.VALID_SPEED;
            }
        }

        // $--GSA,A/M,fix type,12 PRNs,pdop,hdop,vdop
        private void GSA(string[] f, BPVTInfo* pvt)
        {
            if (f.Length < 18)
                return;
            int fix = (int)Number(f[2]);
            pvt->mode = fix == 1 ? BGPSDevice.MODE_UNUSABLE : fix == 2 ? BGPSDevice.MODE_2D : fix == 3 ? BGPSDevice.MODE_3D : BGPSDevice.MODE_INVALID;
            // A differential fix (GGA quality 2) is the same dimension two values up.
            if (m_Differential && pvt->mode >= BGPSDevice.MODE_2D)
                pvt->mode += 2;
            pvt->validFlags |= BGPSDevice.VALID_MODE;
            m_UsedPRNs = new List<int>();
            for (int i = 3; i < 15; i++)
                if (f[i] != "")
                    m_UsedPRNs.Add((int)Number(f[i]));
            double pdop = Number(f[15]), hdop = Number(f[16]), vdop = Number(f[17]);
            if (!double.IsNaN(pdop) && !double.IsNaN(hdop) && !double.IsNaN(vdop))
            {
                pvt->pdop = (float)pdop;
                pvt->hdop = (float)hdop;
                pvt->vdop = (float)vdop;
                pvt->validFlags |= BGPSDevice.VALID_DOP;
            }
        }

        // $--GSV,sentences,number,in view,(prn,elevation,azimuth,snr) x up to 4
        private void GSV(string[] f, BPVTInfo* pvt)
        {
            if (f.Length < 4)
                return;
            int total = (int)Number(f[1]), number = (int)Number(f[2]);
            if (number == 1)
                m_Cycle.Clear();
            for (int i = 4; i + 3 < f.Length; i += 4)
            {
                if (f[i] == "")
                    continue;
                BSatelliteInfo sat = new BSatelliteInfo();
                sat.prn = (short)Number(f[i]);
                sat.elevation = Short(f[i + 1]);
                sat.azimuth = Short(f[i + 2]);
                sat.sigNoiseRatio = Short(f[i + 3]);
                m_Cycle.Add(sat);
            }
            if (number != total)
                return;
            // The cycle is complete: it is the satellite list of this epoch.
            Satellites = new List<BSatelliteInfo>();
            bool snr = false;
            foreach (BSatelliteInfo cycleSat in m_Cycle)
            {
                BSatelliteInfo sat = cycleSat;
                sat.used = (short)(m_UsedPRNs.Contains(sat.prn) ? 1 : 0);
                snr |= sat.sigNoiseRatio > 0;
                Satellites.Add(sat);
            }
            m_Cycle.Clear();
            pvt->validFlags |= BGPSDevice.VALID_SATINFO | BGPSDevice.VALID_NSATS;
            if (snr)
                pvt->validFlags |= BGPSDevice.VALID_SATSNR;
        }

        private static short Short(string s)
        {
            double v = Number(s);
            return double.IsNaN(v) ? (short)0 : (short)v;
        }

        #region Store of sent waypoints, routes and tracks

        public XmlDocument Open()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(m_StoreFile))
                doc.Load(m_StoreFile);
            else
                doc.AppendChild(doc.CreateElement("GPSConnectStore"));
            return doc;
        }

        public void Save(XmlDocument doc)
        {
            doc.Save(m_StoreFile);
        }

        public List<XmlElement> Load(string name)
        {
            return Children(Open().DocumentElement, name);
        }

        public static List<XmlElement> Children(XmlElement parent, string name)
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlNode node in parent.ChildNodes)
                if (node.Name == name)
                    list.Add((XmlElement)node);
            return list;
        }

        /// <summary>An item sent with the identifier of a kept one replaces it.</summary>
        public static void Replace(XmlDocument doc, XmlElement item)
        {
            foreach (XmlElement old in Children(doc.DocumentElement, item.Name))
                if (old.GetAttribute("Identifier") == item.GetAttribute("Identifier"))
                {
                    doc.DocumentElement.ReplaceChild(item, old);
                    return;
                }
            doc.DocumentElement.AppendChild(item);
        }

        public static string String(char* text)
        {
            return text == null ? "" : new string(text);
        }

        public static XmlElement Waypoint(XmlDocument doc, string name, BWaypoint* wp)
        {
            XmlElement e = doc.CreateElement(name);
            e.SetAttribute("Identifier", String(wp->Identifier));
            e.SetAttribute("Comment", String(wp->Comment));
            e.SetAttribute("Latitude", wp->Latitude.ToString("R", CultureInfo.InvariantCulture));
            e.SetAttribute("Longitude", wp->Longitude.ToString("R", CultureInfo.InvariantCulture));
            e.SetAttribute("Symbol", wp->SymbolType.ToString(CultureInfo.InvariantCulture));
            return e;
        }

        public static XmlElement Route(XmlDocument doc, string name, BRoute* route)
        {
            XmlElement e = doc.CreateElement(name);
            e.SetAttribute("Identifier", String(route->Identifier));
            e.SetAttribute("Comment", String(route->Comment));
            e.SetAttribute("Number", route->Number.ToString(CultureInfo.InvariantCulture));
            for (int i = 0; i < route->WaypointCount; i++)
                e.AppendChild(Waypoint(doc, "Waypoint", &route->Waypoints[i]));
            return e;
        }

        public IntPtr Alloc(int size)
        {
            IntPtr p = Marshal.AllocHGlobal(Math.Max(size, 1));
            m_Buffers.Add(p);
            return p;
        }

        public char* Text(string s)
        {
            IntPtr p = Marshal.StringToHGlobalUni(s);
            m_Buffers.Add(p);
            return (char*)p;
        }

        public void FreeBuffers()
        {
            foreach (IntPtr p in m_Buffers)
                Marshal.FreeHGlobal(p);
            m_Buffers.Clear();
        }

        public BWaypoint* Waypoints(List<XmlElement> items)
        {
            BWaypoint* list = (BWaypoint*)Alloc(sizeof(BWaypoint) * items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                list[i].Identifier = Text(items[i].GetAttribute("Identifier"));
                list[i].Comment = Text(items[i].GetAttribute("Comment"));
                list[i].Latitude = double.Parse(items[i].GetAttribute("Latitude"), CultureInfo.InvariantCulture);
                list[i].Longitude = double.Parse(items[i].GetAttribute("Longitude"), CultureInfo.InvariantCulture);
                list[i].SymbolType = int.Parse(items[i].GetAttribute("Symbol"), CultureInfo.InvariantCulture);
            }
            return list;
        }

        public BRoute* Routes(List<XmlElement> items)
        {
            BRoute* list = (BRoute*)Alloc(sizeof(BRoute) * items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                List<XmlElement> points = Children(items[i], "Waypoint");
                list[i].Identifier = Text(items[i].GetAttribute("Identifier"));
                list[i].Comment = Text(items[i].GetAttribute("Comment"));
                list[i].Number = int.Parse(items[i].GetAttribute("Number"), CultureInfo.InvariantCulture);
                list[i].WaypointCount = points.Count;
                list[i].Waypoints = Waypoints(points);
            }
            return list;
        }
        #endregion
    }
}
