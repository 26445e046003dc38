/*
 * Keeps an ordered list of GPS device objects, gives each new device a name that no other list
 * member has, and re-raises each device's data, polling and connection events as list-level events
 * whose sender is the list and whose arguments carry the device. Add, Insert, Update and Copy
 * attach the same seven forwarding handlers to each device they store, and Remove, Update and Copy
 * detach them before a device leaves the list. Devices therefore report through the list only
 * while they belong to it. The enums that follow give fixed numbers and readable Description texts
 * for GPS status, fix mode, connection kind, protocol, serial settings, units and colours.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace GeoTrackNET
{
    /// <summary>
    /// All five delegate types share one signature: the sender is the list and the arguments wrap
    /// the device the event concerns.
    /// </summary>
    public delegate void GPSListItemPVTInfoChangedHandler(object sender, BMGGPSListItemEventArgs e);
    public delegate void GPSListItemAddedHandler(object sender, BMGGPSListItemEventArgs e);
    public delegate void GPSListItemRemovedHandler(object sender, BMGGPSListItemEventArgs e);
    public delegate void GPSListItemPollingChangedHandler(object sender, BMGGPSListItemEventArgs e);
    public delegate void GPSListItemConnectionChangedHandler(object sender, BMGGPSListItemEventArgs e);

    /// <summary>
    /// Typed wrapper over CollectionBase; items reach the inner list only through the methods
    /// below, so each stored device has the forwarding handlers attached.
    /// </summary>
    public class BMGGPSDeviceList : CollectionBase
    {

        // Events that we'll raise
        public event GPSListItemPVTInfoChangedHandler DevicePVTInfoChanged;
        public event GPSListItemAddedHandler DeviceListItemAdded;
        public event GPSListItemRemovedHandler DeviceListItemRemoved;
        /// <summary>
        /// These four polling events share one delegate type but are raised by separate forwarding
        /// handlers.
        /// </summary>
        public event GPSListItemPollingChangedHandler DevicePollingPaused;
        public event GPSListItemPollingChangedHandler DevicePollingStarted;
        public event GPSListItemPollingChangedHandler DevicePollingStopped;
        public event GPSListItemPollingChangedHandler DevicePollingTimeout;
        public event GPSListItemConnectionChangedHandler DeviceConnectionOpened;
        public event GPSListItemConnectionChangedHandler DeviceConnectionClosed;

        public BMGGPSDeviceList()
        {
        }

        /// <summary>
        /// Read-only indexer that casts the stored object; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException from the inner list.
        /// </summary>
        public BMGGPSDevice this[int index]
        {
            get
            {
                return ((BMGGPSDevice)(List[index]));
            }
        }

        // Add (Append) a new device
        public void Add(BMGGPSDevice item)
        {
            string itemName;
            BMGGPSDevice dupDevice;
            // The suffix starts at 1, so the first renamed copy of "Unit" becomes "Unit1" rather
            // than "Unit0".
            int nameNumber = 1;
            int appendNumber;

            //Check for duplicate names
            itemName = item.Name;
            dupDevice = FindByName(itemName);
            if (dupDevice != null)
            {
                // Tries suffixes until FindByName finds no match; with "Unit" and "Unit1" already
                // listed, adding "Unit" tries "Unit1", finds it taken, and settles on "Unit2".
                do
                {
                    appendNumber = nameNumber;
                    itemName = item.Name + appendNumber.ToString();
                    nameNumber++;
                }
                while (FindByName(itemName) != null);
            }
            // The caller's device object itself is renamed, so its Name may differ from what was
            // passed in.
            item.Name = itemName;

            // Handlers are attached before the device is stored so that no event it raises after
            // joining the list is missed.
            item.PVTInfoChanged += new PVTInfoChangedHandler(OnDevicePVTInfoChanged);
            item.PollingPaused += new EventHandler(OnDevicePollingPaused);
            item.PollingStarted += new EventHandler(OnDevicePollingStarted);
            item.PollingStopped += new EventHandler(OnDevicePollingStopped);
            item.PollingTimeout += new EventHandler(OnDevicePollingTimeout);
            item.ConnectionOpened += new EventHandler(OnDeviceConnectionOpened);
            item.ConnectionClosed += new EventHandler(OnDeviceConnectionClosed);

            List.Add(item);

            // Raised only after List.Add, so subscribers already find the new device in the list
            // and under its final name.
            if (DeviceListItemAdded != null)
            {
                DeviceListItemAdded(this, new BMGGPSListItemEventArgs(item));
            }
            return;
        }

        // Check to see if item is contained in list
        public bool Contains(BMGGPSDevice item)
        {
            // Compares with Equals on the stored objects, not by Name.
            return (List.Contains(item));
        }

        // Return the index of item if it is contained in the list, otherwise -1
        public int IndexOf(BMGGPSDevice item)
        {
            // Returns the first matching position, or -1 when the item is absent or the list is
            // empty.
            return (List.IndexOf(item));
        }

        // Insert item at a specific index position
        public void Insert(int index, BMGGPSDevice item)
        {
            string itemName;
            BMGGPSDevice dupDevice;
            int nameNumber = 1;
            int appendNumber;

            //Check for duplicate names
            itemName = item.Name;
            // Applies the same suffix renaming as Add, so an inserted duplicate "Unit" becomes
            // "Unit1", "Unit2" and so on.
            dupDevice = FindByName(itemName);
            if (dupDevice != null)
            {
                do
                {
                    appendNumber = nameNumber;
                    itemName = item.Name + appendNumber.ToString();
                    nameNumber++;
                }
                while (FindByName(itemName) != null);
            }
            item.Name = itemName;

            item.PVTInfoChanged += new PVTInfoChangedHandler(OnDevicePVTInfoChanged);
            item.PollingPaused += new EventHandler(OnDevicePollingPaused);
            item.PollingStarted += new EventHandler(OnDevicePollingStarted);
            item.PollingStopped += new EventHandler(OnDevicePollingStopped);
            item.PollingTimeout += new EventHandler(OnDevicePollingTimeout);
            item.ConnectionOpened += new EventHandler(OnDeviceConnectionOpened);
            item.ConnectionClosed += new EventHandler(OnDeviceConnectionClosed);

            // index may run from 0 to Count inclusive; Count appends, and any other value makes
            // the inner list throw after the device has already been renamed and subscribed.
            List.Insert(index, item);

            if (DeviceListItemAdded != null)
            {
                DeviceListItemAdded(this, new BMGGPSListItemEventArgs(item));
            }
            return;
        }

        // Find a GPS device list member by name.  Return null if item not found
        public BMGGPSDevice FindByName(string deviceName)
        {
            // Linear scan that returns the first device whose Name matches exactly,
            // case-sensitive; an empty list or no match gives null.
            foreach (BMGGPSDevice devItem in List)
            {
                if (devItem.Name == deviceName)
                {
                    return (devItem);
                }
            }
            return (null);
        }

        // Remove (delete) an item
        public void Remove(BMGGPSDevice item)
        {
            // A newly built delegate removes the earlier subscription because delegates with the
            // same target and method compare equal.
            item.PVTInfoChanged -= new PVTInfoChangedHandler(OnDevicePVTInfoChanged);
            item.PollingPaused -= new EventHandler(OnDevicePollingPaused);
            item.PollingStarted -= new EventHandler(OnDevicePollingStarted);
            item.PollingStopped -= new EventHandler(OnDevicePollingStopped);
            item.PollingTimeout -= new EventHandler(OnDevicePollingTimeout);
            item.ConnectionOpened -= new EventHandler(OnDeviceConnectionOpened);
            item.ConnectionClosed -= new EventHandler(OnDeviceConnectionClosed);

            List.Remove(item);

            // The removed event is raised after the device has left the list and no longer
            // forwards its own events.
            if (DeviceListItemRemoved != null)
            {
                DeviceListItemRemoved(this, new BMGGPSListItemEventArgs(item));
            }
        }

        /// <summary>
        /// Replaces, at the same position, the first device whose Name equals originalName. The new
        /// item is not renamed for duplicates and no added or removed event is raised.
        /// </summary>
        public void Update(string originalName, BMGGPSDevice item)
        {
            int k = 0;
            if (0 < List.Count)
            {
                // Stops at the first match or when k reaches Count; with [A, B, C] and
                // originalName "B", k ends at 1.
                while (!(((BMGGPSDevice)(List[k])).Name == originalName))
                {
                    k++;
                    if (k >= List.Count)
                    {
                        break;
                    }
                }
            }
            // No match, or an empty list where k stays 0, leaves the list unchanged.
            if (k >= List.Count)
            {
                return;
            }
            // The replaced device is detached from this list's handlers, so its later events are
            // no longer forwarded.
            BMGGPSDevice oldItem = (BMGGPSDevice)(List[k]);
            oldItem.PVTInfoChanged -= new PVTInfoChangedHandler(OnDevicePVTInfoChanged);
            oldItem.PollingPaused -= new EventHandler(OnDevicePollingPaused);
            oldItem.PollingStarted -= new EventHandler(OnDevicePollingStarted);
            oldItem.PollingStopped -= new EventHandler(OnDevicePollingStopped);
            oldItem.PollingTimeout -= new EventHandler(OnDevicePollingTimeout);
            oldItem.ConnectionOpened -= new EventHandler(OnDeviceConnectionOpened);
            oldItem.ConnectionClosed -= new EventHandler(OnDeviceConnectionClosed);
            // Removing then inserting at k keeps the order, so [A, B, C] updated at "B" with X
            // becomes [A, X, C].
            List.RemoveAt(k);
            item.PVTInfoChanged += new PVTInfoChangedHandler(OnDevicePVTInfoChanged);
            item.PollingPaused += new EventHandler(OnDevicePollingPaused);
            item.PollingStarted += new EventHandler(OnDevicePollingStarted);
            item.PollingStopped += new EventHandler(OnDevicePollingStopped);
            item.PollingTimeout += new EventHandler(OnDevicePollingTimeout);
            item.ConnectionOpened += new EventHandler(OnDeviceConnectionOpened);
            item.ConnectionClosed += new EventHandler(OnDeviceConnectionClosed);
            List.Insert(k, item);
            return;

        }

        /// <summary>
        /// Builds a fresh list and fills it through Copy, so the clone holds copies of the devices,
        /// not the same objects.
        /// </summary>
        public BMGGPSDeviceList Clone()
        {
            BMGGPSDeviceList newList = new BMGGPSDeviceList();
            newList.Copy(this);
            return (newList);
        }

        /// <summary>
        /// Replaces this list's contents with clones of source's devices. source must be another
        /// list, since this list is cleared before source is read.
        /// </summary>
        public void Copy(BMGGPSDeviceList source)
        {
            //Remove all remaining items
            foreach (BMGGPSDevice item in List)
            {
                item.PVTInfoChanged -= new PVTInfoChangedHandler(OnDevicePVTInfoChanged);
                item.PollingPaused -= new EventHandler(OnDevicePollingPaused);
                item.PollingStarted -= new EventHandler(OnDevicePollingStarted);
                item.PollingStopped -= new EventHandler(OnDevicePollingStopped);
                item.PollingTimeout -= new EventHandler(OnDevicePollingTimeout);
                item.ConnectionOpened -= new EventHandler(OnDeviceConnectionOpened);
                item.ConnectionClosed -= new EventHandler(OnDeviceConnectionClosed);
            }
            // Clearing raises no DeviceListItemRemoved events for the dropped devices.
            List.Clear();

            //Add copies of items from source
            foreach (BMGGPSDevice device in source)
            {
                // Each clone goes through Add, so it is renamed if its name clashes, gets the
                // forwarding handlers, and raises DeviceListItemAdded.
                Add(device.Clone());
            }
            return;
        }


        #region Event handlers for devices in list

        /// <summary>
        /// The new PVT info is not passed on; subscribers receive only the device and must read its
        /// data from it. The sender cast throws InvalidCastException if the sender is not a
        /// BMGGPSDevice.
        /// </summary>
        public void OnDevicePVTInfoChanged(object sender, BMGPVTInfo info)
        {
            if (DevicePVTInfoChanged != null)
            {
                DevicePVTInfoChanged(this, new BMGGPSListItemEventArgs((BMGGPSDevice)(sender)));
            }
        }

        /// <summary>
        /// Each forwarding handler below swaps the sender for this list and wraps the device in
        /// BMGGPSListItemEventArgs; nothing is raised when the list event has no subscribers.
        /// </summary>
        public void OnDevicePollingPaused(object sender, EventArgs e)
        {
            if (DevicePollingPaused != null)
            {
                DevicePollingPaused(this, new BMGGPSListItemEventArgs((BMGGPSDevice)(sender)));
            }
        }

        /// <summary>
        /// Same forwarding pattern for the start of polling.
        /// </summary>
        public void OnDevicePollingStarted(object sender, EventArgs e)
        {
            if (DevicePollingStarted != null)
            {
                DevicePollingStarted(this, new BMGGPSListItemEventArgs((BMGGPSDevice)(sender)));
            }
        }

        /// <summary>
        /// Same forwarding pattern for the end of polling.
        /// </summary>
        public void OnDevicePollingStopped(object sender, EventArgs e)
        {
            if (DevicePollingStopped != null)
            {
                DevicePollingStopped(this, new BMGGPSListItemEventArgs((BMGGPSDevice)(sender)));
            }
        }

        /// <summary>
        /// Same forwarding pattern for a polling timeout.
        /// </summary>
        public void OnDevicePollingTimeout(object sender, EventArgs e)
        {
            if (DevicePollingTimeout != null)
            {
                DevicePollingTimeout(this, new BMGGPSListItemEventArgs((BMGGPSDevice)(sender)));
            }
        }

        /// <summary>
        /// Same forwarding pattern for an opened connection.
        /// </summary>
        public void OnDeviceConnectionOpened(object sender, EventArgs e)
        {
            if (DeviceConnectionOpened != null)
            {
                DeviceConnectionOpened(this, new BMGGPSListItemEventArgs((BMGGPSDevice)(sender)));
            }
        }

        /// <summary>
        /// Same forwarding pattern for a closed connection.
        /// </summary>
        public void OnDeviceConnectionClosed(object sender, EventArgs e)
        {
            if (DeviceConnectionClosed != null)
            {
                DeviceConnectionClosed(this, new BMGGPSListItemEventArgs((BMGGPSDevice)(sender)));
            }
        }
        #endregion
    }

    /// <summary>
    /// The numeric values do not follow declaration order: Valid is 1, NOTIME is 2 and NONE is
    /// 0. Code that stores or compares these values must use the numbers, not the position in the
    /// list.
    /// </summary>
    public enum GPSStatusType
    {
        /// <summary>
        /// Don't have GPS time yet
        /// </summary>
        [System.ComponentModel.Description("Don't have GPS time yet")]
        GPSStatusTypeNOTIME = 2,
        /// <summary>
        /// Valid is the only member whose Description reports working position fixes.
        /// </summary>
        [System.ComponentModel.Description("Doing position fixes")]
        Valid = 1,
        [System.ComponentModel.Description("PDOP is too high")]
        GPSStatusTypeHIPDOP = 3,
        [System.ComponentModel.Description("No usable satellites")]
        GPSStatusType0SATS = 4,
        [System.ComponentModel.Description("Only 1 usable satellite")]
        GPSStatusType1SAT = 5,
        [System.ComponentModel.Description("Only 2 usable satellites")]
        GPSStatusType2SATS = 6,
        [System.ComponentModel.Description("Only 3 usable satellites")]
        GPSStatusType3SATS = 7,
        [System.ComponentModel.Description("Fix not available or invalid")]
        GPSStatusTypeFIXNA = 8,
        [System.ComponentModel.Description("Bad data or invalid format")]
        GPSStatusTypeBADDATA = 9,
        [System.ComponentModel.Description("Status is unavailable")]
        GPSStatusTypeNONE = 0
    }
    /// <summary>
    /// Declared from highest to lowest; the values 5 down to 0 run from 3D differential to
    /// unusable, so a higher number means a fuller fix.
    /// </summary>
    public enum GPSModeType
    {
        [System.ComponentModel.Description("3D Differential")]
        GPSModeType3DDiff = 5,
        [System.ComponentModel.Description("2D Differential")]
        GPSModeType2DDiff = 4,
        [System.ComponentModel.Description("3D")]
        GPSModeType3D = 3,
        [System.ComponentModel.Description("2D")]
        GPSModeType2D = 2,
        [System.ComponentModel.Description("None")]
        GPSModeTypeInvalid = 1,
        [System.ComponentModel.Description("No Fix")]
        GPSModeTypeUnusable = 0

    }
    /// <summary>
    /// Values are explicit, so reordering the members does not change what a stored number means.
    /// </summary>
    public enum GPSConnectionType
    {
        LogFile = 2,
        USB = 1,
        Com = 0
    }
    /// <summary>
    /// SELVOVANXml is 0 and carries the "Log File" Description; the numbered device protocols run
    /// from 1 to 5.
    /// </summary>
    public enum GPSDeviceProtocol
    {
        /// <summary>
        /// Log file
        /// </summary>
        [System.ComponentModel.Description("Log File")]
        SELVOVANXml = 0,
        /// <summary>
        /// Garmin protocol
        /// </summary>
        [System.ComponentModel.Description("Garmin")]
        GPSDeviceProtocolGarmin = 1,
        /// <summary>
        /// Magellan Binary Protocol
        /// </summary>
        [System.ComponentModel.Description("MBP")]
        GPSDeviceProtocolMBP = 2,
        /// <summary>
        /// National Marine Electronics Association NMEA
        /// </summary>
        [System.ComponentModel.Description("NMEA")]
        GPSDeviceProtocolNMEA = 3,
        /// <summary>
        /// Magellan Text Automated Input Protocol (TAIP)
        /// </summary>
        [System.ComponentModel.Description("TAIP")]
        GPSDeviceProtocolTAIP = 4,
        /// <summary>
        /// Trimble standard interface procol
        /// </summary>
        [System.ComponentModel.Description("TSIP")]
        GPSDeviceProtocolTSIP = 5
    }
    /// <summary>
    /// North is 1 and GPSHeading is 0, so a default-initialised value means GPSHeading.
    /// </summary>
    public enum GPSRotationReference
    {
        [System.ComponentModel.Description("North")]
        North = 1,
        [System.ComponentModel.Description("Heading")]
        GPSHeading = 0
    }
    /// <summary>
    /// Feet is 0, so a default-initialised value means feet.
    /// </summary>
    public enum GPSDistanceUnits
    {
        [System.ComponentModel.Description("feet")]
        Feet = 0,
        [System.ComponentModel.Description("meters")]
        Meters = 1
    }
    /// <summary>
    /// Values run 0 to 4 in the order None, Odd, Even, Mark, Space.
    /// </summary>
    public enum GPSParity
    {
        [System.ComponentModel.Description("None")]
        GPSParityNone = 0,
        [System.ComponentModel.Description("Odd")]
        GPSParityOdd = 1,
        [System.ComponentModel.Description("Even")]
        GPSParityEven = 2,
        [System.ComponentModel.Description("Mark")]
        GPSParityMark = 3,
        [System.ComponentModel.Description("Space")]
        GPSParitySpace = 4


    }
    /// <summary>
    /// Values 0 to 2 stand for 1, 1.5 and 2 stop bits; 3 marks an invalid setting.
    /// </summary>
    public enum GPSStopBits
    {
        [System.ComponentModel.Description("1")]
        GPSStopBitsOne = 0,
        [System.ComponentModel.Description("1.5")]
        GPSStopBitsOnePointFive = 1,
        [System.ComponentModel.Description("2")]
        GPSStopBitsTwo = 2,
        [System.ComponentModel.Description("Invalid")]
        GPSStopBitsInvalid = 3

    }
    /// <summary>
    /// Only Black has an explicit value; the rest number on implicitly, so DarkRed is 1, White is
    /// 15, Transparent 16 and DefaultColor 17, and inserting a member mid-list would shift every
    /// later value.
    /// </summary>
    public enum GPSColorType
    {
        [System.ComponentModel.Description("Black")]
        GPSColorTypeBlack = 0,
        [System.ComponentModel.Description("Dark Red")]
        GPSColorTypeDarkRed,
        [System.ComponentModel.Description("Dark Green")]
        GPSColorTypeDarkGreen,
        [System.ComponentModel.Description("Dark Yellow")]
        GPSColorTypeDarkYellow,
        [System.ComponentModel.Description("DarkBlue")]
        GPSColorTypeDarkBlue,
        [System.ComponentModel.Description("Dark Magenta")]
        GPSColorTypeDarkMagenta,
        [System.ComponentModel.Description("Dark Cyan")]
        GPSColorTypeDarkCyan,
        [System.ComponentModel.Description("Light Gray")]
        GPSColorTypeLightGray,
        [System.ComponentModel.Description("Dark Gray")]
        GPSColorTypeDarkGray,
        [System.ComponentModel.Description("Red")]
        GPSColorTypeRed,
        [System.ComponentModel.Description("Green")]
        GPSColorTypeGreen,
        [System.ComponentModel.Description("Yellow")]
        GPSColorTypeYellow,
        [System.ComponentModel.Description("Blue")]
        GPSColorTypeBlue,
        [System.ComponentModel.Description("Magenta")]
        GPSColorTypeMagenta,
        [System.ComponentModel.Description("Cyan")]
        GPSColorTypeCyan,
        [System.ComponentModel.Description("White")]
        GPSColorTypeWhite,
        [System.ComponentModel.Description("Transparent")]
        GPSColorTypeTransparent,
        [System.ComponentModel.Description("Default Color")]
        GPSColorTypeDefaultColor


    }


}
