/*
 * Keeps a stack of DeviceControl items in step with a BMGGPSDeviceList and tracks which item is
 * selected. The DeviceList setter unsubscribes from the old list and removes its items, then
 * subscribes to the new list and adds one item per device; later list events add or remove single
 * items. The selection is held in m_selectedDeviceControl and is assigned only in
 * SetSelectedDevice, which raises SelectedDeviceChanged. Commands for the selected device go to
 * its item, and the list's polling, position and connection events are raised again with this
 * control as sender. Every loop over Controls casts each child to DeviceControl, so no other kind
 * of child may be added.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GeoTrackNET;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    /// <summary>
    /// One DeviceControl per device of a BMGGPSDeviceList, stacked in list order. Forwards the
    /// list's device events and keeps one device selected.
    /// </summary>
    public class DeviceListControl : UserControl
    {
        #region [ Member Variables ]

        private BMGGPSDeviceList m_deviceList;
        /// <summary>
        /// Null when no device is selected; the Start, Stop and Pause commands then do nothing.
        /// </summary>
        private DeviceControl m_selectedDeviceControl;

        #endregion

        #region [ Events ]

        public event EventHandler DeviceAdded;
        public event EventHandler DeviceRemoved;
        public event DeviceEventHandler SelectedDeviceChanged;
        public event GPSListItemPVTInfoChangedHandler DevicePVTInfoChanged;
        public event GPSListItemPollingChangedHandler DevicePollingPaused;
        public event GPSListItemPollingChangedHandler DevicePollingStarted;
        public event GPSListItemPollingChangedHandler DevicePollingStopped;
        public event GPSListItemPollingChangedHandler DevicePollingTimeout;
        public event GPSListItemConnectionChangedHandler DeviceConnectionClosed;

        #endregion

        #region [ Constructors ]

        public DeviceListControl()
        {
            // Goes through the setter with no old list, so the control starts subscribed to an
            // empty list with nothing selected.
            DeviceList = new BMGGPSDeviceList();
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Setting a list replaces every item with the new list's devices and selects the first.
        /// Devices added to or removed from the list later get or lose their item at once.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BMGGPSDeviceList DeviceList
        {
            get
            {
                return m_deviceList;
            }
            set
            {
                // The value must not be null, because the new list is subscribed to below without
                // a check. Assigning the same list again removes and re-adds every item.
                BMGGPSDeviceList oldList = m_deviceList;

                // Swapped first, so that handlers of DeviceRemoved already count the new list.
                m_deviceList = value;

                if (oldList != null)
                {
                    oldList.DeviceListItemAdded -= m_deviceList_DeviceListItemAdded;
                    oldList.DeviceListItemRemoved -= m_deviceList_DeviceListItemRemoved;
                    oldList.DevicePVTInfoChanged -= m_deviceList_DevicePVTInfoChanged;
                    oldList.DevicePollingPaused -= m_deviceList_DevicePollingPaused;
                    oldList.DevicePollingStarted -= m_deviceList_DevicePollingStarted;
                    oldList.DevicePollingStopped -= m_deviceList_DevicePollingStopped;
                    oldList.DevicePollingTimeout -= m_deviceList_DevicePollingTimeout;
                    oldList.DeviceConnectionClosed -= m_deviceList_DeviceConnectionClosed;

                    // Removing the selected item selects none. This raises SelectedDeviceChanged
                    // with a null device before the new list's first device is selected.
                    foreach (BMGGPSDevice device in oldList)
                        RemoveDeviceControl(device);
                }

                m_deviceList.DeviceListItemAdded += m_deviceList_DeviceListItemAdded;
                m_deviceList.DeviceListItemRemoved += m_deviceList_DeviceListItemRemoved;
                m_deviceList.DevicePVTInfoChanged += m_deviceList_DevicePVTInfoChanged;
                m_deviceList.DevicePollingPaused += m_deviceList_DevicePollingPaused;
                m_deviceList.DevicePollingStarted += m_deviceList_DevicePollingStarted;
                m_deviceList.DevicePollingStopped += m_deviceList_DevicePollingStopped;
                m_deviceList.DevicePollingTimeout += m_deviceList_DevicePollingTimeout;
                m_deviceList.DeviceConnectionClosed += m_deviceList_DeviceConnectionClosed;

                foreach (BMGGPSDevice device in m_deviceList)
                    AddDeviceControl(device);

                // An empty new list leaves nothing selected.
                if (m_deviceList.Count > 0)
                    SetSelectedDevice(m_deviceList[0]);
            }
        }

        #endregion

        #region [ Methods ]

        public void StartSelectedDevice(bool restart)
        {
            if (m_selectedDeviceControl != null)
                m_selectedDeviceControl.StartDevice(restart);
        }

        public void StopSelectedDevice()
        {
            if (m_selectedDeviceControl != null)
                m_selectedDeviceControl.StopDevice();
        }

        public void PauseSelectedDevice()
        {
            if (m_selectedDeviceControl != null)
                m_selectedDeviceControl.PauseDevice();
        }

        /// <summary>
        /// Selects the item of device, or none for a device that is not listed, and raises
        /// SelectedDeviceChanged either way.
        /// </summary>
        public void SetSelectedDevice(BMGGPSDevice device)
        {
            // Looked up before the old item is deselected; a null or unlisted device gives null.
            DeviceControl control = FindDeviceControl(device);

            if (m_selectedDeviceControl != null)
                m_selectedDeviceControl.Selected = false;

            m_selectedDeviceControl = control;

            if (control != null)
            {
                control.Selected = true;
                // Scrolls the stack so that the newly selected item is shown.
                this.ScrollControlIntoView(control);
            }

            // Raised even when the same device is selected again; the settings handler relies on
            // this to announce a rename.
            if (SelectedDeviceChanged != null)
                SelectedDeviceChanged(this, new DeviceEventArgs(control == null ? null : control.Device));
        }

        /// <summary>
        /// Both directions wrap round the list. With no current device, previous is the last and
        /// next is the first.
        /// </summary>
        public void SelectPreviousDevice(BMGGPSDevice current)
        {
            if (m_deviceList.Count == 0)
                return;

            // IndexOf gives -1 for an unlisted or null device, which is raised to 0, so the
            // previous device is then the last. With 3 devices and current at index 0, the result
            // is (0 - 1 + 3) % 3 = 2; adding Count keeps the operand from going negative.
            int index = Math.Max(m_deviceList.IndexOf(current), 0);
            SetSelectedDevice(m_deviceList[(index - 1 + m_deviceList.Count) % m_deviceList.Count]);
        }

        public void SelectNextDevice(BMGGPSDevice current)
        {
            if (m_deviceList.Count == 0)
                return;

            // An unlisted device gives -1 + 1 = 0, the first. With 3 devices, index 2 gives 3 % 3
            // = 0.
            SetSelectedDevice(m_deviceList[(m_deviceList.IndexOf(current) + 1) % m_deviceList.Count]);
        }

        public void CloseDevices()
        {
            // Every item is stopped, not only the selected one.
            foreach (Control control in this.Controls)
            {
                ((DeviceControl)control).StopDevice();
                // A recording still running is ended, so that its log is complete
                ((DeviceControl)control).Device.StopLogging();
            }
        }

        public void UpdateDeviceStatus()
        {
            // Asks each item, selected or not, to refresh its device status.
            foreach (Control control in this.Controls)
                ((DeviceControl)control).UpdateDeviceStatus();
        }

        /// <summary>
        /// Takes the border colours from Utilities. The selected item is deselected and selected
        /// again, since a border only changes when Selected does.
        /// </summary>
        public void UpdateSelectedDeviceBorderColor()
        {
            // The colours go to every item, so an item selected later already carries them.
            foreach (Control control in this.Controls)
            {
                ((DeviceControl)control).SelectedBorderColor = Utilities.SelectedDeviceBorderColor;
                ((DeviceControl)control).SelectedBorderHighlightColor = Utilities.SelectedDeviceBorderHighlightColor;
            }

            if (m_selectedDeviceControl != null)
            {
                m_selectedDeviceControl.Selected = false;
                m_selectedDeviceControl.Selected = true;
            }
        }

        private DeviceControl FindDeviceControl(BMGGPSDevice device)
        {
            foreach (Control control in this.Controls)
            {
                // Matched by reference, and the first item holding this device object is returned.
                if (((DeviceControl)control).Device == device)
                    return (DeviceControl)control;
            }
            return null;
        }

        private void AddDeviceControl(BMGGPSDevice device)
        {
            // Each item is subscribed to here, and the handlers stay attached until the item is
            // disposed on removal.
            DeviceControl control = new DeviceControl();
            control.Device = device;
            control.Dock = DockStyle.Top;
            control.Click += new EventHandler(m_deviceControl_Click);
            control.PlayClicked += new EventHandler(m_deviceControl_Click);
            control.DeviceSettingsChanged += new DeviceSettingsChangedEventHandler(m_deviceControl_DeviceSettingsChanged);

            // Top-docked controls stack from the end of the collection, so the newest goes to the
            // front to land below the others.
            this.Controls.Add(control);
            this.Controls.SetChildIndex(control, 0);

            // DeviceAdded carries no device, and the new item does not change the selection.
            if (DeviceAdded != null)
                DeviceAdded(this, EventArgs.Empty);
        }

        private void RemoveDeviceControl(BMGGPSDevice device)
        {
            DeviceControl control = FindDeviceControl(device);

            if (control == null)
                return;

            // The item is removed before the selection is cleared and disposed only afterwards, so
            // Selected is set to false on a control that still exists.
            this.Controls.Remove(control);

            // Only removing the selected item changes the selection; removing any other item
            // leaves it as it is.
            if (control == m_selectedDeviceControl)
                SetSelectedDevice(null);

            control.Dispose();

            if (DeviceRemoved != null)
                DeviceRemoved(this, EventArgs.Empty);
        }

        // A click anywhere on an item, or on its Play button, selects its device
        private void m_deviceControl_Click(object sender, EventArgs e)
        {
            SetSelectedDevice(((DeviceControl)sender).Device);
        }

        // A renamed selected device is announced again so that its new name is shown
        private void m_deviceControl_DeviceSettingsChanged(object sender, DeviceSettingsChangedEventArgs e)
        {
            if (sender == m_selectedDeviceControl)
                SetSelectedDevice(e.Device);
        }

        private void m_deviceList_DeviceListItemAdded(object sender, BMGGPSListItemEventArgs e)
        {
            // The new device's item goes to the bottom of the stack without being selected.
            AddDeviceControl(e.Device);
        }

        private void m_deviceList_DeviceListItemRemoved(object sender, BMGGPSListItemEventArgs e)
        {
            RemoveDeviceControl(e.Device);
        }

        private void m_deviceList_DevicePVTInfoChanged(object sender, BMGGPSListItemEventArgs e)
        {
            // The list's events are passed on with the same arguments, and only the sender becomes
            // this control.
            if (DevicePVTInfoChanged != null)
                DevicePVTInfoChanged(this, e);
        }

        private void m_deviceList_DevicePollingPaused(object sender, BMGGPSListItemEventArgs e)
        {
            if (DevicePollingPaused != null)
                DevicePollingPaused(this, e);
        }

        private void m_deviceList_DevicePollingStarted(object sender, BMGGPSListItemEventArgs e)
        {
            if (DevicePollingStarted != null)
                DevicePollingStarted(this, e);
        }

        private void m_deviceList_DevicePollingStopped(object sender, BMGGPSListItemEventArgs e)
        {
            if (DevicePollingStopped != null)
                DevicePollingStopped(this, e);
        }

        private void m_deviceList_DevicePollingTimeout(object sender, BMGGPSListItemEventArgs e)
        {
            if (DevicePollingTimeout != null)
                DevicePollingTimeout(this, e);
        }

        private void m_deviceList_DeviceConnectionClosed(object sender, BMGGPSListItemEventArgs e)
        {
            if (DeviceConnectionClosed != null)
                DeviceConnectionClosed(this, e);
        }

        #endregion
    }
}
