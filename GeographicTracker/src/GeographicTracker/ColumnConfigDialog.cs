/*
 * Builds a two-column grid of labelled drop-down lists, one row per target field, and reads the
 * choices back as target-to-source maps. The constructor picks the target names from the transfer
 * type and the path data type. AddTargets then creates each row's combo box, preselects a source
 * column whose name matches, and records the box in the master or detail dictionary.
 * MasterColumnMap and DetailColumnMap call BuildMap on each read, so they reflect the combo boxes'
 * current selections rather than a stored copy. OK and Cancel only set DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeographicTrackerLibrary;

namespace GeographicTracker
{
	/// <summary>
	/// Lets the user choose, for every field an export or upload writes, the Path Manager column
	/// that supplies it. MasterColumnMap and DetailColumnMap map each target field name to a
	/// source column name, "" where the field is left unmapped.
	/// </summary>
	public class ColumnConfigDialog : Form
	{
		// target field name -> the combo box listing the source columns for it
		private Dictionary<string, ComboBox> m_masterComboBoxes = new Dictionary<string, ComboBox>();
		/// <summary>
		/// Same shape as the master dictionary. It stays empty for waypoint uploads and exports, so
		/// DetailColumnMap is then an empty map.
		/// </summary>
		private Dictionary<string, ComboBox> m_detailComboBoxes = new Dictionary<string, ComboBox>();

		private TableLayoutPanel m_mapTableLayoutPanel;
		private Button m_okButton;
		private Button m_cancelButton;

		#region Construction

		/// <summary>
		/// An upload maps the device's fields (DeviceWaypoint/Route/TrackFieldNameEnum); an export
		/// maps the coordinates (CoreWaypointFieldNameEnum), then the format's own metadata fields
		/// (GPX), and for an optimized format (KML) the feature name. Waypoint fields are master
		/// fields; for routes and tracks the point fields are detail fields. Each target starts on
		/// the column of the same name (any case), else unmapped.
		/// </summary>
		public ColumnConfigDialog(PathDataTypeEnum pathDataType, ColumnConfigTransferTypeEnum transferType, bool optimized,
			List<string> masterColumns, List<string> detailColumns, List<string> metadataColumns,
			Dictionary<string, string> columnMap)
		{
			// Must run first, because AddTargets adds rows to m_mapTableLayoutPanel, which
			// InitializeComponent creates.
			InitializeComponent();

			List<string> masterTargets = new List<string>();
			List<string> detailTargets = new List<string>();
			if (transferType == ColumnConfigTransferTypeEnum.Upload)
			{
				// Any path data type outside these three cases adds no targets, which leaves the
				// grid empty.
				switch (pathDataType)
				{
					case PathDataTypeEnum.Waypoints:
						masterTargets.AddRange(Enum.GetNames(typeof(DeviceWaypointFieldNameEnum)));
						break;
					case PathDataTypeEnum.Routes:
						masterTargets.AddRange(Enum.GetNames(typeof(DeviceRouteFieldNameEnum)));
						detailTargets.AddRange(Enum.GetNames(typeof(DeviceWaypointFieldNameEnum)));
						break;
					case PathDataTypeEnum.Tracks:
						masterTargets.AddRange(Enum.GetNames(typeof(DeviceTrackFieldNameEnum)));
						detailTargets.AddRange(Enum.GetNames(typeof(DeviceWaypointFieldNameEnum)));
						break;
				}
			}
			else
			{
				// The feature name is added before the coordinates, so it becomes the first row of
				// the grid.
				if (optimized)
					masterTargets.Add(Utilities.FeatureNameString);
				if (pathDataType == PathDataTypeEnum.Waypoints)
					masterTargets.AddRange(Enum.GetNames(typeof(CoreWaypointFieldNameEnum)));
				else
					detailTargets.AddRange(Enum.GetNames(typeof(CoreWaypointFieldNameEnum)));
				// Metadata names join the master targets after the coordinates or the feature
				// name.
				if (metadataColumns != null)
					masterTargets.AddRange(metadataColumns);
			}

			// For waypoints the master label is "Waypoint". For routes and tracks the points are
			// labelled "Point", and the path itself is "Route" or, for any other type, "Track".
			string pointName = (pathDataType == PathDataTypeEnum.Waypoints) ? "Waypoint" : "Point";
			string pathName = (pathDataType == PathDataTypeEnum.Routes) ? "Route" : "Track";
			AddTargets(pathDataType == PathDataTypeEnum.Waypoints ? pointName : pathName, masterTargets, masterColumns, m_masterComboBoxes);
			AddTargets(pointName, detailTargets, detailColumns, m_detailComboBoxes);
			Text = (transferType == ColumnConfigTransferTypeEnum.Upload ? "Upload " : "Export ") + "Column Configuration";
		}

		#endregion

		#region Coding

		private void AddTargets(string group, List<string> targets, List<string> columns, Dictionary<string, ComboBox> comboBoxes)
		{
			foreach (string target in targets)
			{
				ComboBox comboBox = new ComboBox();
				comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				comboBox.Dock = DockStyle.Fill;
				// The empty first item stands for unmapped and is selected unless a column
				// matches, so SelectedItem is never null when BuildMap reads it.
				comboBox.Items.Add("");
				comboBox.SelectedIndex = 0;
				foreach (string column in columns)
				{
					int index = comboBox.Items.Add(column);
					// The match ignores case, and when several columns match, the last one stays
					// selected. For example, target "Latitude" with columns ["Name", "latitude"]
					// selects index 2, because index 0 is the empty item.
					if (string.Compare(column, target, true) == 0)
						comboBox.SelectedIndex = index;
				}

				Label label = new Label();
				label.AutoSize = true;
				label.Anchor = AnchorStyles.Left;
				label.Text = group + " " + target + ":";
				// Each target adds one auto-sized row; with two columns, the label fills the left
				// cell and the combo box the right.
				m_mapTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				m_mapTableLayoutPanel.Controls.Add(label);
				m_mapTableLayoutPanel.Controls.Add(comboBox);
				// Each target is a dictionary key, so a target name listed twice throws an
				// ArgumentException here. This can happen when a metadata name equals a coordinate
				// name.
				comboBoxes.Add(target, comboBox);
			}
		}

		private static Dictionary<string, string> BuildMap(Dictionary<string, ComboBox> comboBoxes)
		{
			Dictionary<string, string> map = new Dictionary<string, string>();
			foreach (KeyValuePair<string, ComboBox> item in comboBoxes)
				map.Add(item.Key, item.Value.SelectedItem.ToString());
			return map;
		}

		private void m_okButton_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and the caller then reads the maps.
			DialogResult = DialogResult.OK;
		}

		private void m_cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		#endregion

		#region Properties

		public Dictionary<string, string> MasterColumnMap
		{
			get { return BuildMap(m_masterComboBoxes); }
		}

		public Dictionary<string, string> DetailColumnMap
		{
			get { return BuildMap(m_detailComboBoxes); }
		}

		#endregion

		#region Designer

		private void InitializeComponent()
		{
			m_mapTableLayoutPanel = new TableLayoutPanel();
			m_okButton = new Button();
			m_cancelButton = new Button();
			SuspendLayout();

			m_mapTableLayoutPanel.AutoScroll = true;
			m_mapTableLayoutPanel.ColumnCount = 2;
			m_mapTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_mapTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			m_mapTableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_mapTableLayoutPanel.Location = new System.Drawing.Point(12, 12);
			m_mapTableLayoutPanel.Size = new System.Drawing.Size(336, 250);

			m_okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_okButton.Location = new System.Drawing.Point(192, 272);
			m_okButton.Size = new System.Drawing.Size(75, 23);
			m_okButton.Text = "OK";
			m_okButton.Click += new EventHandler(m_okButton_Click);
			m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_cancelButton.Location = new System.Drawing.Point(273, 272);
			m_cancelButton.Size = new System.Drawing.Size(75, 23);
			m_cancelButton.Text = "Cancel";
			m_cancelButton.Click += new EventHandler(m_cancelButton_Click);

			AcceptButton = m_okButton;
			CancelButton = m_cancelButton;
			ClientSize = new System.Drawing.Size(360, 307);
			Controls.AddRange(new Control[] { m_mapTableLayoutPanel, m_okButton, m_cancelButton });
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}

		#endregion
	}
}
