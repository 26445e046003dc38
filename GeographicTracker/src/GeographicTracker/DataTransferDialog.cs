/*
 * Modal dialog that gathers the choices for a GPS device transfer: direction, device name, data
 * types, record scope and whether to include the active log. The constructor fixes the direction
 * first, and each data-type property then reads or writes either the download checkboxes or the
 * upload radio buttons according to it. The action button checks the choices and, for uploads,
 * asks the PathDataProcessor whether matching data exists before closing with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GeographicTrackerLibrary;
using GeoTrackNET;

namespace GeographicTracker
{
	public partial class DataTransferDialog : Form
	{

		/// <summary>
		/// Set by SetTransferType; the WaypointsChecked, RoutesChecked and TracksChecked accessors
		/// branch on it, so it decides which controls they touch.
		/// </summary>
		private DataTransferTypeEnum m_dataTransferType;
		/// <summary>
		/// May be null, in which case the action handler skips the upload availability check.
		/// </summary>
		private PathDataProcessor m_processor;

		#region Construction and Destruction

		public DataTransferDialog(DataTransferTypeEnum transferType, BMGGPSDeviceList devices, PathDataProcessor processor)
		{
			InitializeComponent();

			m_processor = processor;

			// Comes before any caller uses the data-type properties, which branch on the direction
			// stored here.
			SetTransferType(transferType);
			BuildDeviceList(devices);

			// Neither records radio button starts checked, so All is picked here as the visible
			// default.
			m_allRadioButton.Checked = true;
		}

		#endregion

		#region Coding

		private void SetTransferType(DataTransferTypeEnum transferType)
		{
			m_dataTransferType = transferType;
			// The button caption is the enum member's name, such as Upload or Download.
			m_actionButton.Text = transferType.ToString();
			// A value other than Upload or Download only sets the caption and leaves the group
			// boxes at their designer visibility.
			switch (transferType)
			{
				case DataTransferTypeEnum.Upload:
					Text = "Device Upload";
					m_downloadGroupBox.Visible = false;
					m_uploadGroupBox.Visible = true;
					m_recordsGroupBox.Visible = true;
					break;
				case DataTransferTypeEnum.Download:
					Text = "Device Download";
					m_downloadGroupBox.Visible = true;
					m_uploadGroupBox.Visible = false;
					m_recordsGroupBox.Visible = false;
					break;
			}
		}

		private void BuildDeviceList(BMGGPSDeviceList devices)
		{
			foreach (BMGGPSDevice device in devices)
			{
				// Lists every device except SELVOVANXml ones and GPSDeviceProtocolNMEA ones on a
				// USB connection; GPSDeviceProtocolNMEA devices on other connections still appear.
				if (device.Settings.DeviceProtocol != GPSDeviceProtocol.SELVOVANXml &&
					 (device.Settings.DeviceProtocol != GPSDeviceProtocol.GPSDeviceProtocolNMEA ||
					  device.Settings.ConnectionType != GPSConnectionType.USB))
				{
					// Only the name is kept, so DeviceName later returns text rather than the
					// device object.
					m_deviceComboBox.Items.Add(device.Name);
				}
			}
		}

		private void m_actionButton_Click(object sender, EventArgs e)
		{
			// The checkbox test applies only to downloads; uploads use radio buttons, and
			// Waypoints starts checked.
			if (m_dataTransferType == DataTransferTypeEnum.Download &&
				!m_waypointCheckbox.Checked && !m_routeCheckbox.Checked && !m_trackCheckbox.Checked)
			{
				MessageBox.Show("Please select one or more data types to download.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// DeviceName is empty when no list item is selected.
			if (DeviceName == "")
			{
				MessageBox.Show("Please select a GPS device.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Picks one type, with waypoints first, then routes, then tracks; for example an
			// upload with Routes chosen gives Routes. For a download with several boxes ticked
			// only the first is kept, but dataType is used only by the upload check below.
			PathDataTypeEnum dataType = PathDataTypeEnum.Waypoints;
			if (WaypointsChecked)
			{
				dataType = PathDataTypeEnum.Waypoints;
			}
			else if (RoutesChecked)
			{
				dataType = PathDataTypeEnum.Routes;
			}
			else if (TracksChecked)
			{
				dataType = PathDataTypeEnum.Tracks;
			}

			if (m_dataTransferType == DataTransferTypeEnum.Upload &&
				m_processor != null)
			{
				// Returns without closing when the processor reports nothing of this type in the
				// chosen record scope, so the user can change the choice.
				if (!m_processor.PathDataIsAvailable(dataType, RecordsToInclude))
				{
					string records = RecordsToInclude == IncludeRecordsEnum.Selected ? "selected " : "";
					MessageBox.Show("There are no " + records + "records for the specified upload data type.",
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			// Setting DialogResult on a modal form closes it and makes ShowDialog return this
			// value; callers then read the properties below.
			DialogResult = DialogResult.OK;
		}

		private void m_cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		#region Properties

		/// <summary>
		/// Returns an empty string, not null, when nothing is selected; the action handler relies
		/// on that.
		/// </summary>
		public string DeviceName
		{
			get 
			{ 
				if (m_deviceComboBox.SelectedItem != null)
					return m_deviceComboBox.SelectedItem.ToString();
				return "";
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool WaypointsChecked
		{
			get 
			{ 
				if (m_dataTransferType == DataTransferTypeEnum.Download)
					return m_waypointCheckbox.Checked;
				return m_waypointRadioButton.Checked; 
			}
			set
			{
				if (m_dataTransferType == DataTransferTypeEnum.Download)
					m_waypointCheckbox.Checked = value;
				else
					m_waypointRadioButton.Checked = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool RoutesChecked
		{
			get 
			{ 
				if (m_dataTransferType == DataTransferTypeEnum.Download)
					return m_routeCheckbox.Checked;
				return m_routeRadioButton.Checked; 
			}
			set
			{
				if (m_dataTransferType == DataTransferTypeEnum.Download)
					m_routeCheckbox.Checked = value;
				else
					m_routeRadioButton.Checked = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool TracksChecked
		{
			get 
			{ 
				if (m_dataTransferType == DataTransferTypeEnum.Download)
					return m_trackCheckbox.Checked;
				return m_trackRadioButton.Checked; 
			}
			set
			{
				if (m_dataTransferType == DataTransferTypeEnum.Download)
					m_trackCheckbox.Checked = value;
				else
					m_trackRadioButton.Checked = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IncludeRecordsEnum RecordsToInclude
		{
			get 
			{
				// Any state other than Selected being checked, including neither button, counts as
				// All.
				if (m_selectedRadioButton.Checked)
					return IncludeRecordsEnum.Selected;
				return IncludeRecordsEnum.All;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IncludeActiveLog
		{
			// Meaningful only for track uploads; the checkbox is disabled otherwise, though its
			// last checked state can still be read.
			get { return m_activeLogCheckBox.Checked; }
		}
		#endregion

		/// <summary>
		/// Runs when the tracks radio button gains or loses its check, so the active-log option is
		/// enabled only while Tracks is the upload type.
		/// </summary>
		private void m_trackRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			m_activeLogCheckBox.Enabled = m_trackRadioButton.Checked;
		}

		#endregion
	}
}
