/*
 * Collects a file name, a path data type and, for exports, an all-or-selected choice, and lets the
 * dialog close with OK only when they are usable. Browse opens an open or save dialog whose filter
 * depends on the data type checked at that moment. The action button checks that a name was given
 * and, for exports, asks the PathDataProcessor whether matching records exist. The properties read
 * and write the controls directly, so each value is whatever the controls show when it is read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GeographicTrackerLibrary;

namespace GeographicTracker
{
	/// <summary>
	/// Asks which file, which type of path data and (on export) which records the Path Manager
	/// imports or exports. The Path Manager builds one and reuses it, setting FileTransferType,
	/// Filename and PathDataType before each ShowDialog.
	/// </summary>
	public class FileTransferDialog : Form
	{
		private FileTransferTypeEnum m_fileTransferType;
		/// <summary>
		/// Used only to check, on export, that records of the chosen type and scope exist.
		/// </summary>
		private PathDataProcessor m_processor;

		private Label m_filenameLabel;
		private TextBox m_filenameTextBox;
		private Button m_browseButton;
		private GroupBox m_typeGroupBox;
		private RadioButton m_waypointRadioButton;
		private RadioButton m_routeRadioButton;
		private RadioButton m_trackRadioButton;
		private GroupBox m_recordsGroupBox;
		private RadioButton m_allRadioButton;
		private RadioButton m_selectedRadioButton;
		private Button m_actionButton;
		private Button m_cancelButton;

		#region Construction

		public FileTransferDialog(PathDataProcessor processor)
		{
			InitializeComponent();

			m_processor = processor;
			// Set through the property after InitializeComponent, so the caption, the action
			// button text and the hidden records box all match an import.
			FileTransferType = FileTransferTypeEnum.Import;
			m_waypointRadioButton.Checked = true;
			m_allRadioButton.Checked = true;
		}

		#endregion

		#region Coding

		private void m_browseButton_Click(object sender, EventArgs e)
		{
			// CSV and XLS hold waypoints as tables, so they are offered for waypoints only.
			bool includeNonVector = (PathDataType == PathDataTypeEnum.Waypoints);
			FileDialog dialog;
			if (m_fileTransferType == FileTransferTypeEnum.Import)
			{
				dialog = FileDialogs.GetPathOpenDialog(includeNonVector);
			}
			else
			{
				dialog = new SaveFileDialog();
				dialog.Filter = FileDialogs.GetPathSaveFilter(includeNonVector);
			}
			// Starts the browser on the current name; cancelling leaves the name unchanged.
			dialog.FileName = Filename;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				Filename = dialog.FileName;
			}
			// Disposed after each use, whichever button closed it.
			dialog.Dispose();
		}

		private void m_actionButton_Click(object sender, EventArgs e)
		{
			// Filename is trimmed, so a name made only of spaces counts as none.
			if (Filename == "")
			{
				MessageBox.Show("Please select a file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// As in the device upload, an export needs records of the chosen type to write.
			if (m_fileTransferType == FileTransferTypeEnum.Export &&
				!m_processor.PathDataIsAvailable(PathDataType, RecordsToInclude))
			{
				// With Selected chosen, the message reads "There are no selected records for the
				// specified export data type."
				string records = RecordsToInclude == IncludeRecordsEnum.Selected ? "selected " : "";
				MessageBox.Show("There are no " + records + "records for the specified export data type.",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		private void m_cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		#endregion

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public FileTransferTypeEnum FileTransferType
		{
			get { return m_fileTransferType; }
			set
			{
				m_fileTransferType = value;
				Text = (value == FileTransferTypeEnum.Import) ? "Import File" : "Export File";
				// The button caption is the enum name, "Import" or "Export".
				m_actionButton.Text = value.ToString();
				// Only an export chooses between all and selected records.
				m_recordsGroupBox.Visible = (value == FileTransferTypeEnum.Export);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string Filename
		{
			get { return m_filenameTextBox.Text.Trim(); }
			set { m_filenameTextBox.Text = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public PathDataTypeEnum PathDataType
		{
			get
			{
				if (m_routeRadioButton.Checked)
					return PathDataTypeEnum.Routes;
				if (m_trackRadioButton.Checked)
					return PathDataTypeEnum.Tracks;
				return PathDataTypeEnum.Waypoints;
			}
			set
			{
				// Each button is set explicitly, so a value outside the three leaves none checked,
				// and the getter then reports Waypoints.
				m_waypointRadioButton.Checked = (value == PathDataTypeEnum.Waypoints);
				m_routeRadioButton.Checked = (value == PathDataTypeEnum.Routes);
				m_trackRadioButton.Checked = (value == PathDataTypeEnum.Tracks);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IncludeRecordsEnum RecordsToInclude
		{
			// Reads the radio buttons even while the group is hidden on import, so an import still
			// returns the last choice.
			get
			{
				if (m_selectedRadioButton.Checked)
					return IncludeRecordsEnum.Selected;
				return IncludeRecordsEnum.All;
			}
		}

		#endregion

		#region Designer

		private void InitializeComponent()
		{
			m_filenameLabel = new Label();
			m_filenameTextBox = new TextBox();
			m_browseButton = new Button();
			m_typeGroupBox = new GroupBox();
			m_waypointRadioButton = new RadioButton();
			m_routeRadioButton = new RadioButton();
			m_trackRadioButton = new RadioButton();
			m_recordsGroupBox = new GroupBox();
			m_allRadioButton = new RadioButton();
			m_selectedRadioButton = new RadioButton();
			m_actionButton = new Button();
			m_cancelButton = new Button();
			SuspendLayout();

			m_filenameLabel.AutoSize = true;
			m_filenameLabel.Location = new System.Drawing.Point(12, 15);
			m_filenameLabel.Text = "File:";
			m_filenameTextBox.Location = new System.Drawing.Point(48, 12);
			m_filenameTextBox.Size = new System.Drawing.Size(246, 20);
			m_browseButton.Location = new System.Drawing.Point(300, 10);
			m_browseButton.Size = new System.Drawing.Size(75, 23);
			m_browseButton.Text = "Browse...";
			m_browseButton.Click += new EventHandler(m_browseButton_Click);

			m_typeGroupBox.Location = new System.Drawing.Point(12, 44);
			m_typeGroupBox.Size = new System.Drawing.Size(175, 95);
			m_typeGroupBox.Text = "Data Type";
			m_waypointRadioButton.Location = new System.Drawing.Point(12, 20);
			m_waypointRadioButton.Text = "Waypoints";
			m_routeRadioButton.Location = new System.Drawing.Point(12, 44);
			m_routeRadioButton.Text = "Routes";
			m_trackRadioButton.Location = new System.Drawing.Point(12, 68);
			m_trackRadioButton.Text = "Tracks";
			m_typeGroupBox.Controls.AddRange(new Control[] { m_waypointRadioButton, m_routeRadioButton, m_trackRadioButton });

			m_recordsGroupBox.Location = new System.Drawing.Point(200, 44);
			m_recordsGroupBox.Size = new System.Drawing.Size(175, 95);
			m_recordsGroupBox.Text = "Records";
			m_allRadioButton.Location = new System.Drawing.Point(12, 20);
			m_allRadioButton.Text = "All";
			m_selectedRadioButton.Location = new System.Drawing.Point(12, 44);
			m_selectedRadioButton.Text = "Selected only";
			m_recordsGroupBox.Controls.AddRange(new Control[] { m_allRadioButton, m_selectedRadioButton });

			m_actionButton.Location = new System.Drawing.Point(219, 151);
			m_actionButton.Size = new System.Drawing.Size(75, 23);
			m_actionButton.Click += new EventHandler(m_actionButton_Click);
			m_cancelButton.Location = new System.Drawing.Point(300, 151);
			m_cancelButton.Size = new System.Drawing.Size(75, 23);
			m_cancelButton.Text = "Cancel";
			m_cancelButton.Click += new EventHandler(m_cancelButton_Click);

			AcceptButton = m_actionButton;
			CancelButton = m_cancelButton;
			ClientSize = new System.Drawing.Size(387, 186);
			Controls.AddRange(new Control[] { m_filenameLabel, m_filenameTextBox, m_browseButton, m_typeGroupBox,
				m_recordsGroupBox, m_actionButton, m_cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
