using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GeoTrackNET;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls {
    /// <summary>
    /// Control to be used with GPSDevice objects.
    /// </summary>
    public partial class DeviceSettingsControl : UserControl {
        #region Constructors
        /// <summary>
        /// Create an instance of a <see cref="DeviceSettingsControl"/> 
        /// </summary>
        public DeviceSettingsControl() {
            InitializeComponent();
            // The advanced tab is disabled and then removed below, so the offset settings are
            // never shown.
            m_advancedSettingsTableLayoutPanel.Enabled = false;
			Utilities.PopulateComboBox( m_deviceProtocolComboBox, typeof( GPSDeviceProtocol ) );

			// The page is only removed from the tab control, so it is not disposed by the tab
			// control.
			m_gpsTabControl.TabPages.Remove( m_advancedSettingsTabPage );

			BuildConnectionMethodList( false );

			// Align the File and Port controls to the same widths for a nice look 
			SetChildControlColumnWidths();

			// Set the max length for the device name as defined in the Utilities class
			m_deviceNameTextBox.MaxLength = Utilities.MaxDeviceNameLength;
			
			// Set filter for log file
			m_logFilenameControl.Filter = "SELVOVAN Log Files (*.xml)|*.xml";
        }
		#endregion

		#region Public Properties
        /// <summary>
        /// Set the visibility of the label and text box for device name
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ), 
        Browsable( false )]
        public bool ShowName {
			set {
                m_deviceNameLabel.Visible = value;
				m_deviceNameTextBox.Visible = value;
			}
		}
        /// <summary>
        /// Get or set the name shown in the device name text box.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
		Browsable( false )]
		public string DeviceName {
			get {
				return m_deviceNameTextBox.Text;
			}
			set {
				m_deviceNameTextBox.Text = value;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Clear all data and controls of control
		/// </summary>
		public void ClearForm() {
			m_deviceNameTextBox.Text = "";
			m_deviceProtocolComboBox.SelectedIndex = -1;
			// Minimum depends on the current protocol and connection, so a cleared form shows 1 or
			// 0.2.
			m_pollIntervalUpDown.Value = m_pollIntervalUpDown.Minimum;
			m_connMethodComboBox.SelectedIndex = -1;
            m_logFilenameControl.Filename = "";
		}
		/// <summary>
		/// Display a specified GPS device on the control
		/// </summary>
		/// <param name="device">device to display</param>
		public void DisplayGPSDevice( BMGGPSDevice device ) {
			// stop the layout from redrawing for now while we make changes to controls
			this.SuspendLayout();

			// A null device clears the form instead of throwing.
			if ( device != null ) {					
				m_deviceNameTextBox.Text = device.Name;
				m_deviceProtocolComboBox.SelectedValue = (int)device.Settings.DeviceProtocol;

                // This rebuilds the connection list, which resets the selection to COM, so it must
                // run before the connection method is selected below, or that choice would be
                // overwritten.
                ConfigureSelectedProtocol();

				if ( device.Settings.ConnectionType == GPSConnectionType.Com ) {

					// select the correct value in the combo box
					m_connMethodComboBox.SelectedItem = "COM";

					m_commPortControl.Port = device.Settings.Port;
					m_commPortControl.BaudRate = device.Settings.BaudRate;
					m_commPortControl.StopBits = device.Settings.StopBits;
					m_commPortControl.Parity = device.Settings.Parity;
					m_commPortControl.DataBits = device.Settings.DataBits;
				}
				else if ( device.Settings.ConnectionType == GPSConnectionType.USB ) {
					m_connMethodComboBox.SelectedItem = "USB";
				}
				else if ( device.Settings.ConnectionType == GPSConnectionType.LogFile ) {
					m_connMethodComboBox.SelectedItem = "File";
					m_filenameControl.Filename = device.Settings.FileName;
				}
				else {
					// Connection types other than COM, USB or File leave the method blank, and the
					// port and file rows collapse.
					m_connMethodComboBox.SelectedIndex = -1;
				}

				ConfigureConnectionMethod();
				ConfigurePollingInterval();

                // Playback mode allows 0.2 s steps, so the stored milliseconds are divided by
                // 1000m to keep the fraction: 1500 ms shows as 1.5. Values below the current
                // minimum are raised to it, which is why ConfigurePollingInterval must run first
                // to set that minimum.
                m_pollIntervalUpDown.Value = Math.Max( m_pollIntervalUpDown.Minimum, device.PollIntervalMilliseconds / 1000m );
				m_beepCheckBox.Checked = device.Beep;
                m_logFilenameControl.Filename = device.LogFilename;
			}
			else {
				ClearForm();
			}


			// Matches the SuspendLayout above on both paths, so the layout is redrawn once.
			this.ResumeLayout();
		}
		/// <summary>
		/// Update a GPS device with the values in the control
		/// </summary>
		/// <param name="device">Device to update with control values</param>
		public void UpdateDevice( BMGGPSDevice device ) {
			// The device must not be null. When no protocol is selected, SelectedValue is null and
			// this cast throws.
			device.Name = m_deviceNameTextBox.Text;
			device.Settings.DeviceProtocol = (GPSDeviceProtocol)m_deviceProtocolComboBox.SelectedValue;

			// Converts seconds back to milliseconds: 0.2 becomes 200 and 600 becomes 600000. Any
			// fraction below one millisecond is cut off by the cast.
			device.PollIntervalMilliseconds = (int)( m_pollIntervalUpDown.Value * 1000 );
			device.Beep = m_beepCheckBox.Checked;
            

			// A SELVOVANXml device is always saved as a LogFile connection, whatever the connection combo box
			// holds, because that box is hidden for this protocol.
			if ( device.Settings.DeviceProtocol == GPSDeviceProtocol.SELVOVANXml ) {
				device.Settings.ConnectionType = GPSConnectionType.LogFile;
				device.Settings.FileName = m_filenameControl.Filename;
			}
			else if ( m_connMethodComboBox.SelectedItem != null ) {
				if ( m_connMethodComboBox.SelectedItem.ToString() == "COM" ) {
					device.Settings.ConnectionType = GPSConnectionType.Com;

					device.Settings.Port = m_commPortControl.Port;
					device.Settings.BaudRate = m_commPortControl.BaudRate;
					device.Settings.StopBits = m_commPortControl.StopBits;
					device.Settings.Parity = m_commPortControl.Parity;
					device.Settings.DataBits = m_commPortControl.DataBits;
				}
				else if ( m_connMethodComboBox.SelectedItem.ToString() == "USB" ) {
					device.Settings.ConnectionType = GPSConnectionType.USB;
				}
				else if ( m_connMethodComboBox.SelectedItem.ToString() == "File" ) {
					device.Settings.ConnectionType = GPSConnectionType.LogFile;
					device.Settings.FileName = m_filenameControl.Filename;
				}					
			}

			device.LogFilename = m_logFilenameControl.Filename;
            
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Setup UI for GPS protocol that is selected in the combo box	
		/// </summary>
		private void ConfigureSelectedProtocol() {

			// SelectedValue is only cast when an item is selected; with no selection the value
			// cannot be cast to the enum.
			if ( m_deviceProtocolComboBox.SelectedIndex > -1 && (GPSDeviceProtocol)m_deviceProtocolComboBox.SelectedValue == GPSDeviceProtocol.SELVOVANXml ) {
				m_connMethodComboBox.Visible = false;
				m_connMethodLabel.Visible = false;

                // Row 2 holds the connection method controls. A percent row of zero height hides
                // it without changing the table's row indexes.
                m_basicSettingsTableLayoutPanel.RowStyles[2].SizeType = SizeType.Percent;
				m_basicSettingsTableLayoutPanel.RowStyles[2].Height = 0;

				m_filenameControl.Filter = "SELVOVAN Log Files (*.xml)|*.xml";
			}
			else {
				m_connMethodLabel.Visible = true;
				m_connMethodComboBox.Visible = true;

				m_basicSettingsTableLayoutPanel.RowStyles[2].SizeType = SizeType.AutoSize;
				
				m_filenameControl.Filter = "NMEA Log Files (*.gps, *.txt)|*.gps;*.txt";

				// Only GPSDeviceProtocolNMEA offers File as a connection method; the other non-SELVOVANXml
				// protocols get COM and USB.
				BuildConnectionMethodList( (m_deviceProtocolComboBox.SelectedIndex > -1 && (GPSDeviceProtocol)m_deviceProtocolComboBox.SelectedValue == GPSDeviceProtocol.GPSDeviceProtocolNMEA) );
            }
		}
		/// <summary>
		/// Configure the UI for the selected connection method
		/// </summary>
		private void ConfigureConnectionMethod() {
			if ( m_deviceProtocolComboBox.SelectedIndex > -1 && (GPSDeviceProtocol)m_deviceProtocolComboBox.SelectedValue == GPSDeviceProtocol.SELVOVANXml ) {
				m_commPortControl.Visible = false;
				m_filenameControl.Visible = true;

				// Row 5 holds the port control and row 6 the file control. Each branch collapses
				// the rows whose controls are hidden, so the visible rows take up the space.
				m_basicSettingsTableLayoutPanel.RowStyles[5].SizeType = SizeType.Percent;
				m_basicSettingsTableLayoutPanel.RowStyles[5].Height = 0;

				m_basicSettingsTableLayoutPanel.RowStyles[6].SizeType = SizeType.AutoSize;
			}
			else if ( m_connMethodComboBox.SelectedItem == null || m_connMethodComboBox.SelectedItem.ToString() == "" || m_connMethodComboBox.SelectedItem.ToString() == "USB" ) {
				m_commPortControl.Visible = false;
				m_filenameControl.Visible = false;

				// get rid of the 2 extra rows
				m_basicSettingsTableLayoutPanel.RowStyles[5].SizeType = SizeType.Percent;
				m_basicSettingsTableLayoutPanel.RowStyles[5].Height = 0;

				m_basicSettingsTableLayoutPanel.RowStyles[6].SizeType = SizeType.Percent;
				m_basicSettingsTableLayoutPanel.RowStyles[6].Height = 0;
			}
			else if ( m_connMethodComboBox.SelectedItem.ToString() == "COM" ) {
				m_commPortControl.Visible = true;
				m_filenameControl.Visible = false;

				m_basicSettingsTableLayoutPanel.RowStyles[5].SizeType = SizeType.AutoSize;
				
				m_basicSettingsTableLayoutPanel.RowStyles[6].SizeType = SizeType.Percent;
				m_basicSettingsTableLayoutPanel.RowStyles[6].Height = 0;
			}
			else if ( m_connMethodComboBox.SelectedItem.ToString() == "File" ) {
				m_commPortControl.Visible = false;
				m_filenameControl.Visible = true;

				// get rid of the port control row
				m_basicSettingsTableLayoutPanel.RowStyles[5].SizeType = SizeType.Percent;
				m_basicSettingsTableLayoutPanel.RowStyles[5].Height = 0;

				m_basicSettingsTableLayoutPanel.RowStyles[6].SizeType = SizeType.AutoSize;
			}
		}
		/// <summary>
		/// Configure the polling interval to used correct label
		/// </summary>
		private void ConfigurePollingInterval() {
			// && binds tighter than ||, so this is true for a SELVOVANXml protocol or for a File
			// connection with any protocol.
			if ( m_deviceProtocolComboBox.SelectedIndex > -1 && (GPSDeviceProtocol)m_deviceProtocolComboBox.SelectedValue == GPSDeviceProtocol.SELVOVANXml || 
				m_connMethodComboBox.SelectedItem != null && m_connMethodComboBox.SelectedItem.ToString() == "File" ) {
				m_pollIntervalLabel.Text = "Playback Interval";
				// Lowering Minimum first lets DisplayGPSDevice load fractional intervals. Raising
				// it back to 1 in the else branch clamps any current value below 1 up to 1.
				m_pollIntervalUpDown.Minimum = 0.2M;
				m_pollIntervalUpDown.Increment = 0.1M;
				m_pollIntervalUpDown.DecimalPlaces = 1;
			}
			else {
				m_pollIntervalLabel.Text = "Poll Interval";
				m_pollIntervalUpDown.Minimum = 1;
				m_pollIntervalUpDown.Increment = 1;
				m_pollIntervalUpDown.DecimalPlaces = 0;
			}
		}
        private void BuildConnectionMethodList(bool includeFile )
        {
            m_connMethodComboBox.Items.Clear();
            m_connMethodComboBox.Items.Add("COM");
            //if file listed for GPSDeviceProtocolNMEA protocol
            if (includeFile)
            {
                m_connMethodComboBox.Items.Add("File");
            }
            m_connMethodComboBox.Items.Add("USB");
            // Every rebuild selects COM, the first item, so callers that restore a saved method
            // must do so after this call.
            m_connMethodComboBox.SelectedIndex = 0;
        }

		/// <summary>
		/// Use the first column width of the port control for the filename controls.
		/// This will provide a uniform look to the filename and comm controls.
		/// </summary>
		private void SetChildControlColumnWidths() {
			m_filenameControl.FirstColumnWidth = m_commPortControl.FirstColumnWidth;
			m_logFilenameControl.FirstColumnWidth = m_commPortControl.FirstColumnWidth;
		}
		#endregion
		
		#region Events
		private void m_pollIntervalTextBox_KeyPress( object sender, KeyPressEventArgs e ) {
			Utilities.AllowOnlyDigits( ref e );
		}
		private void m_useOffsetCheckBox_CheckedChanged( object sender, EventArgs e ) {
		}
		private void m_gpsTabControl_Resize( object sender, EventArgs e ) {
			SetChildControlColumnWidths();
		}
		/// <summary>
		/// Sets the row layout and interval range once at load, for a control that was never given
		/// a device.
		/// </summary>
		private void DeviceSettingsControl_Load( object sender, EventArgs e ) {
			ConfigureConnectionMethod();
			ConfigurePollingInterval();
		}
		private void m_rotationTextBox_KeyPress( object sender, KeyPressEventArgs e ) {
		}
		private void m_distanceTextBox_KeyPress( object sender, KeyPressEventArgs e ) {
		}
		private void m_connMethodComboBox_SelectionChangeCommitted( object sender, EventArgs e ) {
			ConfigureConnectionMethod();
			ConfigurePollingInterval();
		}
		private void m_deviceProtocolComboBox_SelectionChangeCommitted( object sender, EventArgs e ) {
			ConfigureSelectedProtocol();
			ConfigureConnectionMethod();
			ConfigurePollingInterval();
		}
		/// <summary>
		/// Appends .xml to any non-empty log name with another extension or none, so "track"
		/// becomes "track.xml". Setting Filename may raise this event again, but the name then ends
		/// in .xml and nothing more is added.
		/// </summary>
		private void m_logFilenameControl_FilenameChanged( object sender, EventArgs e ) {
			if ( m_logFilenameControl.Filename != "" && Path.GetExtension( m_logFilenameControl.Filename ).ToUpper() != ".XML" ) {
				m_logFilenameControl.Filename += ".xml";
			}
		}

		#endregion

    
    }
}
