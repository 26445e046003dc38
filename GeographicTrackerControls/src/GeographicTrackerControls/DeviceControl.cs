/*
 * A WinForms user control that shows one GPS device as a card: its name, a status line, an
 * optional log-file line and a button bar for play, pause, stop, record and settings, all inside a
 * rounded panel whose color reflects the device status. Assigning Device hooks the control to the
 * device's polling, timeout, closing and PVT events. Those handlers and the button-bar handlers
 * call the device (Open, StartPVT, Pause, Close, StartLogging, StopLogging) and then
 * UpdateDeviceStatus, which chooses the status text and panel color. Clicks on the table panel and
 * on each label are re-raised as this control's own Click and MouseClick events. Device must be
 * assigned before any button is used, because the handlers use m_device without null checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GeoTrackNET;
using System.IO;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    public class DeviceControl : UserControl
    {
        #region [ Enumerations ]

        /// <summary>
        /// Used with Invoke so that UpdateDeviceStatus can re-run itself on the UI thread.
        /// </summary>
        public delegate void UpdateStatusInvoker();

        #endregion

        #region [ Member Variables ]

        /// <summary>
        /// Backing delegate for the explicit DeviceSettingsChanged event; it is null while nothing
        /// is subscribed, so it is checked before being raised.
        /// </summary>
        private DeviceSettingsChangedEventHandler m_deviceSettingsChanged;
        private EventHandler m_playClicked;

        /// <summary>
        /// Re-entrancy flag: while one PVT update is redrawing the status, further PVT events are
        /// dropped instead of nesting.
        /// </summary>
        private bool m_processingPVTInfoUpdate;

        private DoubleBufferedTableLayoutPanel m_tableLayoutPanel;
        private Label m_nameLabel;
        private RoundedPanelControl m_roundedRectanglePanel;
        private Label m_statusLabel;
        private ToolTip m_toolTip;
        /// <summary>
        /// Null until the Device setter runs; the constructor and ConfigureLoggingInformation rely
        /// on that null state.
        /// </summary>
        private GeoTrackNET.BMGGPSDevice m_device;
        private DeviceButtonBar m_buttonBar;
        private bool m_selected;
        /// <summary>
        /// These three border settings are read only when Selected turns true, so changing them on
        /// an already selected card shows only at its next selection.
        /// </summary>
        private Color m_selectedBorderColor;
        private Color m_selectedBorderHighlightColor;
        private int m_selectedBorderWidth;
        private Label m_logLabel;
        private Label m_statusDescLabel;
        private System.ComponentModel.IContainer components;
        private Label m_logDescLabel;

        #endregion

        #region [ Events ]

        public event DeviceSettingsChangedEventHandler DeviceSettingsChanged
        {
            add
            {
                m_deviceSettingsChanged += value;
            }
            remove
            {
                m_deviceSettingsChanged -= value;
            }
        }

        public event EventHandler PlayClicked
        {
            add
            {
                m_playClicked += value;
            }
            remove
            {
                m_playClicked -= value;
            }
        }

        #endregion

        #region [ Constructors ]

        public DeviceControl()
        {
            InitializeComponent();

            // User painting with double buffering and a transparent background lets the rounded
            // panel's corners show the parent behind the card.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;

            m_selected = false;
            m_selectedBorderColor = Utilities.SelectedDeviceBorderColor;
            m_selectedBorderHighlightColor = Utilities.SelectedDeviceBorderHighlightColor;
            m_selectedBorderWidth = 3;

            m_processingPVTInfoUpdate = false;

            // Initial state: with no device and Record not pressed, ConfigureLoggingInformation
            // leaves the log text alone and collapses the log row.
            m_statusDescLabel.Text = "<Inactive>";
            m_logDescLabel.Text = "";
            ConfigureLoggingInformation("");
        }

        #endregion

        #region [ Properties ]

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style bit to the native window; it applies when the
                // handle is created.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BMGGPSDevice Device
        {
            get
            {
                return m_device;
            }
            // Handlers are removed from the previous device first, so assigning the same device
            // twice leaves one set of handlers, not two. The value must not be null, since it is
            // dereferenced right after assignment.
            set
            {
                // Remove event handlers
                if (m_device != null)
                {
                    m_device.PVTInfoChanged -= m_device_PVTInfoChanged;
                    m_device.PollingStarted -= m_device_PollingStarted;
                    m_device.PollingStopped -= m_device_PollingStopped;
                    m_device.PollingPaused -= m_device_PollingStopped;
                    m_device.PollingTimeout -= m_device_PollingTimeout;
                    m_device.ConnectionClosed -= m_device_ConnectionClosed;
                }

                m_device = value;

                // The status is refreshed before the handlers are added, so no device event can
                // interleave with this first update.
                UpdateDeviceStatus();

                // Add event handlers
                m_device.PVTInfoChanged += m_device_PVTInfoChanged;
                m_device.PollingStarted += m_device_PollingStarted;
                m_device.PollingStopped += m_device_PollingStopped;
                // A pause shares the stop handler, which tells the two apart by whether the
                // connection is still open.
                m_device.PollingPaused += m_device_PollingStopped;
                m_device.PollingTimeout += m_device_PollingTimeout;
                m_device.ConnectionClosed += m_device_ConnectionClosed;

                m_nameLabel.Text = m_device.Name;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Selected
        {
            get
            {
                return m_selected;
            }
            set
            {
                // Only a real change restyles the border. Deselecting always restores a plain
                // black border 1 pixel wide, whatever the selected settings are.
                if (value != m_selected)
                {
                    m_roundedRectanglePanel.SuspendLayout();

                    m_selected = value;

                    if (value)
                    {
                        // Update border style
                        m_roundedRectanglePanel.ConfigureBorder(m_selectedBorderColor, m_selectedBorderWidth, m_selectedBorderHighlightColor);
                    }
                    else
                    {
                        // Use default border style
                        m_roundedRectanglePanel.ConfigureBorder(Color.Black, 1);
                    }

                    m_roundedRectanglePanel.ResumeLayout();
                }
            }
        }

        public Color SelectedBorderColor
        {
            get
            {
                return m_selectedBorderColor;
            }
            set
            {
                m_selectedBorderColor = value;
            }
        }

        public Color SelectedBorderHighlightColor
        {
            get
            {
                return m_selectedBorderHighlightColor;
            }
            set
            {
                m_selectedBorderHighlightColor = value;
            }
        }

        public int SelectedBorderWidth
        {
            get
            {
                return m_selectedBorderWidth;
            }
            set
            {
                m_selectedBorderWidth = value;
            }
        }

        #endregion

        #region [ Methods ]

        // Update status display after PVT info is changed in device
        void m_device_PVTInfoChanged(object sender, BMGPVTInfo info)
        {
            // Example: if an update is still running on this thread when another PVT event
            // arrives, the second event is skipped. The finally clears the flag even when the
            // update throws, so later events are not blocked.
            if (!m_processingPVTInfoUpdate)
            {
                try
                {
                    m_processingPVTInfoUpdate = true;
                    // Update display
                    UpdateDeviceStatus();
                }
                finally
                {
                    m_processingPVTInfoUpdate = false;
                }
            }
        }

        // Update UI when polling message is sent or device connection is closed
        void m_device_PollingStarted(object sender, EventArgs e)
        {
            // Brings the button bar into the playing state to match the device, then refreshes the
            // status text.
            m_buttonBar.Play();
            UpdateDeviceStatus();
        }

        void m_device_PollingStopped(object sender, EventArgs e)
        {
            // Invoke runs this same handler on the UI thread and blocks until it finishes. The
            // return keeps the body from running a second time on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(m_device_PollingStopped), sender, e);
                return;
            }

            // A stop with the connection still open counts as a pause, and a pause comes here too;
            // a closed connection resets the button bar to stopped.
            if (m_device.IsConnectionOpen())
                m_buttonBar.Pause();
            else
                m_buttonBar.Stop();

            UpdateDeviceStatus();
        }

        void m_device_PollingTimeout(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(m_device_PollingTimeout), sender, e);
                return;
            }

            // TimedOut is checked first in UpdateDeviceStatus, so after this reset the status
            // reads as timed out, not inactive.
            m_buttonBar.Stop();
            UpdateDeviceStatus();
        }

        void m_device_ConnectionClosed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(m_device_ConnectionClosed), sender, e);
                return;
            }

            m_buttonBar.Stop();
            UpdateDeviceStatus();
        }

        /// <summary>
        /// Listeners are told before the start, so they see the click even if StartDevice fails.
        /// Passing false reuses a connection that is already open.
        /// </summary>
        private void m_buttonBar_PlayClicked(object sender, EventArgs e)
        {
            // Notify listeners and start polling
            if (m_playClicked != null)
                m_playClicked(this, e);

            StartDevice(false);
        }

        /// <summary>
        /// Unlike PauseDevice, this handler shows pause errors to the user. The status is refreshed
        /// whether or not the pause succeeded.
        /// </summary>
        private void m_buttonBar_PauseClicked(object sender, EventArgs e)
        {
            // Pause polling
            try
            {
                m_device.Pause();
            }
            catch (Exception ex)
            {
                // Error while pausing device
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            UpdateDeviceStatus();
        }

        /// <summary>
        /// Builds the log name from the device's LogFilename. In TIMESTAMP mode a timestamp goes before
        /// the extension, e.g. "track.csv" becomes "track_03-14-2024_09-05-07PM.csv"; otherwise the
        /// name is reused as is.
        /// </summary>
        private void m_buttonBar_RecordChanged(object sender, EventArgs e)
        {
            string fileName = "";

            if (m_buttonBar.RecordPressed)
            {
                try
                {
                    // An empty name is turned into an exception, so the catch below un-presses
                    // Record and shows the message, just like a failed StartLogging.
                    if (m_device.LogFilename == "")
                        throw new Exception("No log file has been specified.");

                    string extension = Path.GetExtension(m_device.LogFilename);
                    // Path.GetExtension returns "" for a name without an extension, so nothing is
                    // removed; "track" becomes "track_<timestamp>" with no suffix.
                    fileName = m_device.LogFilename.Remove(m_device.LogFilename.Length - extension.Length);

                    if (Utilities.Settings.LogType == LogTypeEnum.TIMESTAMP)
                        fileName = fileName+"_"+DateTime.Now.ToString("MM-dd-yyyy_hh-mm-sstt");

                    fileName += extension;

                    m_device.StartLogging(fileName);
                }
                catch(System.Exception ex)
                {
                    // Un-pressing Record keeps the button in step with the failed start.
                    // ConfigureLoggingInformation then hides the log row.
                    m_buttonBar.StopRecording();
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                try
                {
                    m_device.StopLogging();
                }
                catch(System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // When recording stops, fileName is still "", so the log label is cleared and the row
            // collapses.
            ConfigureLoggingInformation(fileName);
        }

        private void m_buttonBar_StopClicked(object sender, EventArgs e)
        {
            // Stop polling
            try
            {
                // StopDevice already swallows errors from Close, so only an error from its status
                // refresh can reach this catch.
                StopDevice();
            }
            catch (Exception ex)
            {
                // Error while stopping device
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // Modify settings for device

        private void m_buttonBar_SettingsClicked(object sender, EventArgs e)
        {
            // Taken before the dialog can rename the device, so listeners get the old name along
            // with the device.
            string oldName = m_nameLabel.Text;
            DialogResult result;

            // Inform user device will be deactivated
            if (m_device.IsPVTPollActive())
            {
                result = MessageBox.Show("The device will be deactivated before opening the settings form.\n\n" +
                                         "Would you like to continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Pending window messages are processed after the prompt closes and before the
                // device is shut down.
                Application.DoEvents();
                if (result == DialogResult.No)
                    return;
            }

            try
            {
                // The device is closed even when it is not polling, so the settings dialog is
                // always opened against a closed connection.
                m_device.Close();
            }
            catch
            {
                // Ignore potential device closing errors during settings configuration
            }

            // Stop polling
            m_buttonBar.Stop();
            UpdateDeviceStatus();

            DeviceSettingsDialog deviceSettings = new DeviceSettingsDialog(m_device);
            result = deviceSettings.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once its result has been read.
            deviceSettings.Dispose();

            // Update device name and notify listeners if user pressed OK from dialog
            if (result == DialogResult.OK)
            {
                m_nameLabel.Text = m_device.Name;
                // Listeners are notified only after OK; Cancel leaves the name label and
                // subscribers untouched.
                if (m_deviceSettingsChanged != null)
                    m_deviceSettingsChanged(this, new DeviceSettingsChangedEventArgs(oldName, m_device));
            }
        }

        /// <summary>
        /// Each child click is re-raised as this control's own event, so a parent can treat the
        /// whole card as one clickable item. The MouseClick coordinates stay relative to the child
        /// that was clicked.
        /// </summary>
        private void m_tableLayoutPanel_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void m_nameLabel_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void m_logFileLabel_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void m_statusLabel_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void m_tableLayoutPanel_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void m_logFileLabel_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void m_nameLabel_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void m_statusLabel_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void m_logLabel_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void m_logLabel_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void m_statusDescLabel_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void m_statusDescLabel_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void m_logDescLabel_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void m_logDescLabel_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        // Start device to load live PVT info
        public void StartDevice(bool restart)
        {
            // With restart false, an open connection is reused; with true, Open is called even
            // when a connection is already open.
            try
            {
                // Restart communications with device
                if (!m_device.IsConnectionOpen() || restart)
                    m_device.Open();

                // Start polling
                m_device.StartPVT();
            }
            catch (Exception ex)
            {
                // On any failure the user sees the message, and the button bar and connection are
                // reset to stopped. Errors during that reset are ignored so the status refresh
                // below still runs.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    m_buttonBar.Stop();
                    m_device.Close();
                }
                catch
                {
                    // Ignore potential device closing errors after a failed start
                }
            }

            // Update UI
            UpdateDeviceStatus();
        }

        /// <summary>
        /// Closes the connection and ignores close errors. The button bar is not changed here; only
        /// the status is refreshed.
        /// </summary>
        public void StopDevice()
        {
            // Stop communications with device
            try
            {
                m_device.Close();
            }
            catch
            {
                // Ignore potential device closing errors during shut-down
            }

            // Update UI
            UpdateDeviceStatus();
        }

        /// <summary>
        /// Same pattern as StopDevice but with Pause. Errors are ignored silently here, unlike the
        /// Pause button handler, which shows them.
        /// </summary>
        public void PauseDevice()
        {
            // Pause communications with device
            try
            {
                m_device.Pause();
            }
            catch
            {
                // Ignore potential device pausing errors
            }

            // Update UI
            UpdateDeviceStatus();
        }

        private void ConfigureLoggingInformation(string logFilename)
        {
            this.SuspendLayout();
            // In the constructor the device is still null, so the log text and tooltip are left
            // untouched. The tooltip carries the full name because the label truncates it with an
            // ellipsis.
            if (m_device != null)
            {
                m_logDescLabel.Text = logFilename;
                m_toolTip.SetToolTip(m_logDescLabel, m_logDescLabel.Text);
            }

            // Update UI if recording or not
            if (m_buttonBar.RecordPressed)
            {
                m_logLabel.Visible = true;
                m_logDescLabel.Visible = true;
                // Use autosize to fit label in table's cell
                m_tableLayoutPanel.RowStyles[2].SizeType = SizeType.AutoSize;
            }
            else
            {
                m_logLabel.Visible = false;
                m_logDescLabel.Visible = false;
                // Hide and minimize row in table
                m_tableLayoutPanel.RowStyles[2].SizeType = SizeType.Percent;
                m_tableLayoutPanel.RowStyles[2].Height = 0.0f;
            }
            this.ResumeLayout();
        }

        // Status message
        public void UpdateDeviceStatus()
        {
            // Device events can arrive off the UI thread, so the method re-runs itself through
            // Invoke before touching any control.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateStatusInvoker(UpdateDeviceStatus));
                return;
            }

            this.SuspendLayout();

            // The first matching case wins: timeout, then inactive (Play not pressed), paused,
            // then communication error (polling active but connection closed), and otherwise the
            // message from Utilities. For example, with Play and Pause both pressed and no
            // timeout, the text is "<Paused>".
            if (m_device != null && m_device.TimedOut)
                m_statusDescLabel.Text = "Timed out waiting for response from device";
            else if (!m_buttonBar.PlayPressed)
                m_statusDescLabel.Text = "<Inactive>";
            else if (m_buttonBar.PausePressed)
                m_statusDescLabel.Text = "<Paused>";
            else if (!m_device.IsConnectionOpen() && m_device.IsPVTPollActive())
                m_statusDescLabel.Text = "Communication error";
            else
                m_statusDescLabel.Text = Utilities.GetStatusMessage(this.Device);

            // Update color status indicator
            m_roundedRectanglePanel.BackColor = Utilities.GetStatusColor(this.Device);
            this.ResumeLayout();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="DeviceControl"/> object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is created in InitializeComponent, which the constructor calls, so
                // this branch runs on every disposing call made after construction.
                if (components != null)
                {
                    if (m_buttonBar != null)
                    {
                        m_buttonBar.Dispose();
                        m_buttonBar = null;
                    }
                    if (m_roundedRectanglePanel != null)
                    {
                        m_roundedRectanglePanel.Dispose();
                        m_roundedRectanglePanel = null;
                    }
                    if (m_toolTip != null)
                    {
                        m_toolTip.Dispose();
                        m_toolTip = null;
                    }
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table of three rows and three columns inside the rounded panel, which fills the
        /// control. Row 0 holds the name (spanning two columns) with the button bar in column 2,
        /// row 1 holds the status, and row 2 holds the log file. The middle column takes all
        /// remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            m_toolTip = new ToolTip(components);
            m_roundedRectanglePanel = new RoundedPanelControl();
            m_tableLayoutPanel = new DoubleBufferedTableLayoutPanel(components);
            m_nameLabel = new Label();
            m_statusLabel = new Label();
            m_buttonBar = new DeviceButtonBar();
            m_logLabel = new Label();
            m_statusDescLabel = new Label();
            m_logDescLabel = new Label();
            m_roundedRectanglePanel.SuspendLayout();
            m_tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolTip
            // 
            m_toolTip.ShowAlways = true;
            // 
            // m_roundedRectanglePanel
            // 
            m_roundedRectanglePanel.AutoSize = true;
            m_roundedRectanglePanel.BackColor = System.Drawing.SystemColors.Control;
            m_roundedRectanglePanel.Controls.Add(m_tableLayoutPanel);
            m_roundedRectanglePanel.Dock = DockStyle.Fill;
            m_roundedRectanglePanel.ForeColor = Color.Black;
            m_roundedRectanglePanel.Location = new Point(1, 1);
            m_roundedRectanglePanel.Name = "m_roundedRectanglePanel";
            m_roundedRectanglePanel.Padding = new Padding(2);
            m_roundedRectanglePanel.Size = new Size(304, 82);
            m_roundedRectanglePanel.TabIndex = 1;
            // 
            // m_tableLayoutPanel
            // 
            m_tableLayoutPanel.AutoSize = true;
            m_tableLayoutPanel.BackColor = Color.Transparent;
            m_tableLayoutPanel.ColumnCount = 3;
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_tableLayoutPanel.Controls.Add(m_nameLabel, 0, 0);
            m_tableLayoutPanel.Controls.Add(m_statusLabel, 0, 1);
            m_tableLayoutPanel.Controls.Add(m_buttonBar, 2, 0);
            m_tableLayoutPanel.Controls.Add(m_logLabel, 0, 2);
            m_tableLayoutPanel.Controls.Add(m_statusDescLabel, 1, 1);
            m_tableLayoutPanel.Controls.Add(m_logDescLabel, 1, 2);
            m_tableLayoutPanel.Dock = DockStyle.Fill;
            m_tableLayoutPanel.Location = new Point(2, 2);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            m_tableLayoutPanel.Padding = new Padding(5, 2, 5, 2);
            m_tableLayoutPanel.RowCount = 3;
            m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.Size = new Size(300, 78);
            m_tableLayoutPanel.TabIndex = 0;
            m_tableLayoutPanel.Click += new EventHandler(m_tableLayoutPanel_Click);
            m_tableLayoutPanel.MouseClick += new MouseEventHandler(m_tableLayoutPanel_MouseClick);
            // 
            // m_nameLabel
            // 
            m_nameLabel.AutoSize = true;
            m_tableLayoutPanel.SetColumnSpan(m_nameLabel, 2);
            m_nameLabel.Dock = DockStyle.Fill;
            m_nameLabel.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_nameLabel.Location = new Point(8, 5);
            m_nameLabel.Margin = new Padding(3, 3, 3, 0);
            m_nameLabel.Name = "m_nameLabel";
            m_nameLabel.Size = new Size(118, 36);
            m_nameLabel.TabIndex = 0;
            m_nameLabel.Text = "Device Name";
            m_nameLabel.TextAlign = ContentAlignment.MiddleLeft;
            m_nameLabel.Click += new EventHandler(m_nameLabel_Click);
            m_nameLabel.MouseClick += new MouseEventHandler(m_nameLabel_MouseClick);
            // 
            // m_statusLabel
            // 
            m_statusLabel.AutoSize = true;
            m_statusLabel.Dock = DockStyle.Fill;
            m_statusLabel.Location = new Point(8, 42);
            m_statusLabel.Margin = new Padding(3, 1, 3, 3);
            m_statusLabel.Name = "m_statusLabel";
            m_statusLabel.Size = new Size(47, 13);
            m_statusLabel.TabIndex = 7;
            m_statusLabel.Text = "Status:";
            m_statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            m_statusLabel.Click += new EventHandler(m_statusLabel_Click);
            m_statusLabel.MouseClick += new MouseEventHandler(m_statusLabel_MouseClick);
            // 
            // m_buttonBar
            // 
            m_buttonBar.AutoSize = true;
            m_buttonBar.BackColor = Color.Transparent;
            m_buttonBar.Dock = DockStyle.Fill;
            m_buttonBar.Location = new Point(129, 2);
            m_buttonBar.Margin = new Padding(0);
            m_buttonBar.Name = "m_buttonBar";
            m_buttonBar.Size = new Size(166, 39);
            m_buttonBar.TabIndex = 8;
            m_buttonBar.PauseClicked += new EventHandler(m_buttonBar_PauseClicked);
            m_buttonBar.PlayClicked += new EventHandler(m_buttonBar_PlayClicked);
            m_buttonBar.StopClicked += new EventHandler(m_buttonBar_StopClicked);
            m_buttonBar.RecordChanged += new EventHandler(m_buttonBar_RecordChanged);
            m_buttonBar.SettingsClicked += new EventHandler(m_buttonBar_SettingsClicked);
            // 
            // m_logLabel
            // 
            m_logLabel.AutoSize = true;
            m_logLabel.Dock = DockStyle.Fill;
            m_logLabel.Location = new Point(8, 59);
            m_logLabel.Margin = new Padding(3, 1, 3, 3);
            m_logLabel.Name = "m_logLabel";
            m_logLabel.Size = new Size(47, 14);
            m_logLabel.TabIndex = 9;
            m_logLabel.Text = "Log File:";
            m_logLabel.TextAlign = ContentAlignment.MiddleLeft;
            m_logLabel.Click += new EventHandler(m_logLabel_Click);
            m_logLabel.MouseClick += new MouseEventHandler(m_logLabel_MouseClick);
            // 
            // m_statusDescLabel
            // 
            m_tableLayoutPanel.SetColumnSpan(m_statusDescLabel, 2);
            m_statusDescLabel.Dock = DockStyle.Fill;
            m_statusDescLabel.Location = new Point(61, 42);
            m_statusDescLabel.Margin = new Padding(3, 1, 3, 3);
            m_statusDescLabel.Name = "m_statusDescLabel";
            m_statusDescLabel.Size = new Size(231, 13);
            m_statusDescLabel.TabIndex = 10;
            m_statusDescLabel.TextAlign = ContentAlignment.MiddleLeft;
            m_statusDescLabel.Click += new EventHandler(m_statusDescLabel_Click);
            m_statusDescLabel.MouseClick += new MouseEventHandler(m_statusDescLabel_MouseClick);
            // 
            // m_logDescLabel
            // 
            m_logDescLabel.AutoEllipsis = true;
            m_tableLayoutPanel.SetColumnSpan(m_logDescLabel, 2);
            m_logDescLabel.Dock = DockStyle.Fill;
            m_logDescLabel.Location = new Point(61, 59);
            m_logDescLabel.Margin = new Padding(3, 1, 3, 3);
            m_logDescLabel.Name = "m_logDescLabel";
            m_logDescLabel.Size = new Size(231, 14);
            m_logDescLabel.TabIndex = 11;
            m_logDescLabel.TextAlign = ContentAlignment.MiddleLeft;
            m_logDescLabel.Click += new EventHandler(m_logDescLabel_Click);
            m_logDescLabel.MouseClick += new MouseEventHandler(m_logDescLabel_MouseClick);
            // 
            // DeviceControl
            // 
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
            this.Controls.Add(m_roundedRectanglePanel);
            this.Margin = new Padding(1);
            this.Name = "DeviceControl";
            this.Padding = new Padding(1, 1, 2, 2);
            this.Size = new Size(307, 85);
            m_roundedRectanglePanel.ResumeLayout(false);
            m_roundedRectanglePanel.PerformLayout();
            m_tableLayoutPanel.ResumeLayout(false);
            m_tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
