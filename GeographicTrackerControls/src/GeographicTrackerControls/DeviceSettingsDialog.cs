/*
 * Lets the user edit GPS devices, either those of a list or one device passed in. The list box
 * mirrors DeviceList, and m_device is whichever device the settings control is showing. Each
 * change of selection first has StoreDevice write the shown edits into the old device, then shows
 * the new one, so moving between devices keeps what was typed. Add and Remove change m_deviceList
 * and the list box items together. OK stores the shown device before closing the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GeoTrackNET;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Edits the settings of the devices in DeviceList, which can also be added to and removed
    /// from, or of one device handed to the constructor. Edits are written into a device when
    /// another device is chosen and when OK is pressed; Cancel keeps the unwritten ones out.
    /// </summary>
    public class DeviceSettingsDialog : Form
    {
        #region [ Member Variables ]

        /// <summary>
        /// The list being edited; its devices are the list box items, and Add and Remove keep the
        /// two in step.
        /// </summary>
        private BMGGPSDeviceList m_deviceList;
        /// <summary>
        /// The device shown in the settings control; null while nothing is shown, and StoreDevice
        /// writes only into this device.
        /// </summary>
        private BMGGPSDevice m_device;
        /// <summary>
        /// True while StoreDevice replaces a list item, so that any selection event raised by the
        /// replacement is ignored.
        /// </summary>
        private bool m_refreshingList;

        private DeviceSettingsControl m_deviceSettingsControl;
        private Panel m_listPanel;
        private ListBox m_deviceListBox;
        private FlowLayoutPanel m_listButtonPanel;
        private Button m_addButton;
        private Button m_removeButton;
        private FlowLayoutPanel m_buttonPanel;
        private Button m_okButton;
        private Button m_cancelButton;

        #endregion

        #region [ Constructors ]

        /// <summary>
        /// List mode: set DeviceList before the dialog is shown.
        /// </summary>
        public DeviceSettingsDialog()
        {
            InitializeComponent();
            // Stays disabled until a selection exists; setting DeviceList to a list with devices
            // selects one and enables both.
            m_deviceSettingsControl.Enabled = false;
            m_removeButton.Enabled = false;
        }

        /// <summary>
        /// Single device mode: the list is hidden and OK writes the edits into device.
        /// </summary>
        public DeviceSettingsDialog(BMGGPSDevice device)
        {
            InitializeComponent();
            m_listPanel.Visible = false;
            // Narrows the form by the hidden panel's width, so the filling settings control keeps
            // its size: 429 - 140 leaves 289 wide.
            this.ClientSize = new Size(this.ClientSize.Width - m_listPanel.Width, this.ClientSize.Height);

            m_device = device;
            // Setting m_device lets OK's StoreDevice write into it; the list box is empty, so
            // StoreDevice skips the redraw.
            m_deviceSettingsControl.DisplayGPSDevice(device);
        }

        #endregion

        #region [ Properties ]

        public BMGGPSDeviceList DeviceList
        {
            get
            {
                return m_deviceList;
            }
            set
            {
                m_deviceList = value;

                m_deviceListBox.Items.Clear();
                foreach (BMGGPSDevice device in m_deviceList)
                    m_deviceListBox.Items.Add(device);

                // Selecting index 0 runs the selection handler, which shows and enables the first
                // device; an empty list leaves everything disabled.
                if (m_deviceListBox.Items.Count > 0)
                    m_deviceListBox.SelectedIndex = 0;
            }
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Writes the shown settings into the shown device and redraws its name in the list.
        /// </summary>
        private void StoreDevice()
        {
            if (m_device == null)
                return;

            m_deviceSettingsControl.UpdateDevice(m_device);

            // IndexOf is -1 in single device mode, where the list box holds nothing.
            int index = m_deviceListBox.Items.IndexOf(m_device);
            if (index >= 0)
            {
                m_refreshingList = true;
                // Putting the same object back makes the list box redraw the entry, so a changed
                // Name (the DisplayMember) shows at once.
                m_deviceListBox.Items[index] = m_device;
                m_refreshingList = false;
            }
        }

        private void m_deviceListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both null after the last device is removed: the form is still cleared and disabled.
            if (m_refreshingList || (m_device != null && m_device == m_deviceListBox.SelectedItem))
                return;

            // Writes edits into the outgoing device before m_device moves on.
            StoreDevice();

            m_device = (BMGGPSDevice)m_deviceListBox.SelectedItem;
            m_deviceSettingsControl.DisplayGPSDevice(m_device);
            m_deviceSettingsControl.Enabled = (m_device != null);
            m_removeButton.Enabled = (m_device != null);
        }

        /// <summary>
        /// The list renames a new device whose name is taken, e.g. to "New Device1".
        /// </summary>
        private void m_addButton_Click(object sender, EventArgs e)
        {
            BMGGPSDevice device = new BMGGPSDevice();
            device.Name = "New Device";
            m_deviceList.Add(device);

            // Items.Add returns the new index, and selecting it runs the handler, which stores the
            // previous device and shows this one.
            m_deviceListBox.SelectedIndex = m_deviceListBox.Items.Add(device);
        }

        private void m_removeButton_Click(object sender, EventArgs e)
        {
            BMGGPSDevice device = m_device;

            // Cleared first so the edits of the removed device are not written back into it.
            m_device = null;
            m_deviceList.Remove(device);
            m_deviceListBox.Items.Remove(device);

            // m_device is already null, so the handler's StoreDevice does nothing before the first
            // device is shown.
            if (m_deviceListBox.Items.Count > 0)
                m_deviceListBox.SelectedIndex = 0;
        }

        private void m_okButton_Click(object sender, EventArgs e)
        {
            // Must run before DialogResult closes the form; Cancel closes through its own
            // DialogResult without storing.
            StoreDevice();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Docking runs from the last added control: the button panel takes the bottom, the list
        /// panel the left, and the settings control the rest.
        /// </summary>
        private void InitializeComponent()
        {
            m_deviceSettingsControl = new DeviceSettingsControl();
            m_listPanel = new Panel();
            m_deviceListBox = new ListBox();
            m_listButtonPanel = new FlowLayoutPanel();
            m_addButton = new Button();
            m_removeButton = new Button();
            m_buttonPanel = new FlowLayoutPanel();
            m_okButton = new Button();
            m_cancelButton = new Button();
            m_listPanel.SuspendLayout();
            m_listButtonPanel.SuspendLayout();
            m_buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_deviceSettingsControl
            // 
            m_deviceSettingsControl.Dock = DockStyle.Fill;
            m_deviceSettingsControl.Name = "m_deviceSettingsControl";
            m_deviceSettingsControl.TabIndex = 1;
            // 
            // m_listPanel
            // 
            m_listPanel.Controls.Add(m_deviceListBox);
            m_listPanel.Controls.Add(m_listButtonPanel);
            m_listPanel.Dock = DockStyle.Left;
            m_listPanel.Name = "m_listPanel";
            m_listPanel.Padding = new Padding(3, 3, 0, 0);
            m_listPanel.Size = new Size(140, 288);
            m_listPanel.TabIndex = 0;
            // 
            // m_deviceListBox
            // 
            m_deviceListBox.DisplayMember = "Name";
            m_deviceListBox.Dock = DockStyle.Fill;
            m_deviceListBox.IntegralHeight = false;
            m_deviceListBox.Name = "m_deviceListBox";
            m_deviceListBox.TabIndex = 0;
            m_deviceListBox.SelectedIndexChanged += new EventHandler(m_deviceListBox_SelectedIndexChanged);
            // 
            // m_listButtonPanel
            // 
            m_listButtonPanel.Controls.Add(m_addButton);
            m_listButtonPanel.Controls.Add(m_removeButton);
            m_listButtonPanel.Dock = DockStyle.Bottom;
            m_listButtonPanel.Name = "m_listButtonPanel";
            m_listButtonPanel.Size = new Size(137, 31);
            m_listButtonPanel.TabIndex = 1;
            // 
            // m_addButton
            // 
            m_addButton.Name = "m_addButton";
            m_addButton.Size = new Size(62, 23);
            m_addButton.TabIndex = 0;
            m_addButton.Text = "&Add";
            m_addButton.UseVisualStyleBackColor = true;
            m_addButton.Click += new EventHandler(m_addButton_Click);
            // 
            // m_removeButton
            // 
            m_removeButton.Name = "m_removeButton";
            m_removeButton.Size = new Size(62, 23);
            m_removeButton.TabIndex = 1;
            m_removeButton.Text = "&Remove";
            m_removeButton.UseVisualStyleBackColor = true;
            m_removeButton.Click += new EventHandler(m_removeButton_Click);
            // 
            // m_buttonPanel
            // 
            m_buttonPanel.Controls.Add(m_cancelButton);
            m_buttonPanel.Controls.Add(m_okButton);
            m_buttonPanel.Dock = DockStyle.Bottom;
            m_buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            m_buttonPanel.Name = "m_buttonPanel";
            m_buttonPanel.Size = new Size(429, 33);
            m_buttonPanel.TabIndex = 2;
            // 
            // m_okButton
            // 
            m_okButton.Name = "m_okButton";
            m_okButton.Size = new Size(75, 23);
            m_okButton.TabIndex = 0;
            m_okButton.Text = "OK";
            m_okButton.UseVisualStyleBackColor = true;
            m_okButton.Click += new EventHandler(m_okButton_Click);
            // 
            // m_cancelButton
            // 
            m_cancelButton.DialogResult = DialogResult.Cancel;
            m_cancelButton.Name = "m_cancelButton";
            m_cancelButton.Size = new Size(75, 23);
            m_cancelButton.TabIndex = 1;
            m_cancelButton.Text = "Cancel";
            m_cancelButton.UseVisualStyleBackColor = true;
            // 
            // DeviceSettingsDialog
            // 
            this.AcceptButton = m_okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = m_cancelButton;
            this.ClientSize = new Size(429, 321);
            this.Controls.Add(m_deviceSettingsControl);
            this.Controls.Add(m_listPanel);
            this.Controls.Add(m_buttonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceSettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Device Settings";
            m_listPanel.ResumeLayout(false);
            m_listButtonPanel.ResumeLayout(false);
            m_buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
