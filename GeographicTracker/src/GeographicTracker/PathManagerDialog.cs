using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GeographicTrackerControls;
using GeographicTrackerLibrary;
using DrariDex;
using GeoTrackNET;
using NamedPipes;

namespace GeographicTracker
{
	/// <summary>
	/// This dialog allows the user to edit, delete, import from, and export to any number of 
	/// GPS/GIS file formats containing waypoints, routes and tracks. It also serves
	/// as the user interface to the GPS upload download functionality (UDA) contained in the 
	/// GeoTrackNET managed wrapper.
	/// </summary>
	public class PathManagerDialog : Form
	{
		#region [ Members ]
		/// <summary>
		/// These are bit flags tested through DataWriter.HasCapabilities. The first seven are
		/// distinct powers of two, from 1 to 64.
		/// </summary>
		private const uint CAP_READ_FROM_FILE = 1;
		private const uint CAP_READ_FROM_DIRECTORY = 2;
		private const uint CAP_READ_FROM_FILE_LIST = 4;
		private const uint CAP_WRITE_TO_FILE = 8;
		private const uint CAP_WRITE_TO_DIRECTORY = 16;
		private const uint CAP_TEXT_FEATURES = 32;
		private const uint CAP_WRITE_TO_FILE_OPTIMIZED = 64;
		private const uint CAP_DATABASE = 16777216;
		/// <summary>
		/// This is CAP_DATABASE plus 128: 16777216 + 128 = 16777344.
		/// </summary>
		private const uint CAP_READ_FROM_DATABASE = 16777344;
		/// <summary>
		/// This is CAP_DATABASE plus 256: 16777216 + 256 = 16777472.
		/// </summary>
		private const uint CAP_WRITE_TO_DATABASE = 16777472;
		private const uint CAP_SUPPORT_VECTOR = 512;
		private const uint CAP_SUPPORT_RASTER = 1024;

		private BMGGPSDeviceList m_devices;
		private FileTransferDialog m_fileTransferDialog;
		private PathDataProcessor m_processor;

		private IContainer components = null;
		private MenuStrip m_mainMenu;
		private ToolStripMenuItem m_fileMenuItem;
		private ToolStripMenuItem m_importMenuItem;
		private ToolStripMenuItem m_exportMenuItem;
		private ToolStripMenuItem m_transferMenuItem;
		private ToolStripMenuItem m_uploadMenuItem;
		private ToolStripMenuItem m_downloadMenuItem;
		private TabControl m_pathTabControl;
		private TabPage m_waypointTabPage;
		private TabPage m_routeTabPage;
		private TabPage m_trackTabPage;
		private SplitContainer m_trackSplitContainer;
		private SplitContainer m_routeSplitContainer;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem m_fileExitMenuItem;
		private ToolStripSeparator m_transferMenuSeparator1;
		private ToolStripMenuItem m_mapInfoImportMenuItem;
		private ToolStripMenuItem m_mapInfoExportMenuItem;
		private PathDataGridControl m_waypointDataControl;
		private PathDataGridControl m_routeHeaderDataControl;
		private PathDataGridControl m_routeDetailDataControl;
		private PathDataGridControl m_trackHeaderDataControl;
		private PathDataGridControl m_trackDetailDataControl;

		/// <summary>
		/// This value is passed to the Configure methods to record where the displayed rows came
		/// from.
		/// </summary>
		private enum PathDisplayType
		{
			GeometryLayer = 0,
			NonGeometryLayer,
			List,
			Table
		}
		#endregion

		#region [ Constructor ]
		/// <summary>
		/// Default constructor of the PathManagerDialog object.
		/// </summary>
		public PathManagerDialog()
		{
			InitializeComponent();
			m_processor = new PathDataProcessor();
			// These lines run after InitializeComponent, so they override the designer, which
			// leaves the route and track header clear buttons hidden. Detail grids get no clear
			// button because clearing a header also clears its details.
			m_waypointDataControl.ClearButtonVisible = true;
			m_routeHeaderDataControl.ClearButtonVisible = true;
			m_routeDetailDataControl.ClearButtonVisible = false;
			m_trackHeaderDataControl.ClearButtonVisible = true;
			m_trackDetailDataControl.ClearButtonVisible = false;
			this.DoubleBuffered = true;
			m_devices = null;
			// One transfer dialog is built, and it is reused for every import and export. It
			// shares m_processor, and its Filename is reset before each use.
			m_fileTransferDialog = new FileTransferDialog(m_processor);
		}
		#endregion

		#region [ Properties ]
		/// <summary>
		/// Sets the device list to be used for upload and download.
		/// </summary>
		public BMGGPSDeviceList DeviceList
		{
			set
			{
				// This must be set before an upload or download. Until then m_devices is null, the
				// device lookup fails, and the catch shows the resulting error.
				m_devices = value;
			}
		}

		/// <summary>
		/// Sets a value indicating whether the MapInfo interface information menu items are visible; 
		/// otherwise, <value>false</value>.
		/// </summary>
		public bool MapInfoInterfaceEnabled
		{
			set
			{
				m_transferMenuSeparator1.Visible = value;
				m_mapInfoImportMenuItem.Visible = value;
				m_mapInfoExportMenuItem.Visible = value;
			}
		}

		/// <summary>
		/// Sets a value indicating whether a transfer operation is currently being performed; 
		/// otherwise, <value>false</value>.
		/// </summary>
		public bool Transferring
		{
			set
			{
				m_importMenuItem.Enabled = !value;
				m_exportMenuItem.Enabled = !value;
				m_uploadMenuItem.Enabled = !value;
				m_downloadMenuItem.Enabled = !value;
				m_mapInfoImportMenuItem.Enabled = !value;
				m_mapInfoExportMenuItem.Enabled = !value;
				this.UseWaitCursor = value;
				// DoEvents lets the menu state and the wait cursor appear before the caller
				// continues.
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Gets the <see cref="PathDataSet"/> that the user has edited via the user interface.
		/// </summary>
		public PathDataSet DataSet
		{
			get
			{
				return m_processor.Dataset;
			}
		}
		#endregion

		#region [ Event Handlers ]

		#region [ Main Menu Strip Events ]
		private void m_uploadMenuItem_Click(object sender, EventArgs e)
		{
			UploadToDevice(SelectedTabPathType());
		}

		private void m_downloadMenuItem_Click(object sender, EventArgs e)
		{
			DownloadFromDevice();
		}

		private void m_importMenuItem_Click(object sender, EventArgs e)
		{
			ImportFile(SelectedTabPathType());
		}

		private void m_exportMenuItem_Click(object sender, EventArgs e)
		{
			ExportFile(SelectedTabPathType());
		}

		private void m_fileExitMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void m_mapInfoImportMenuItem_Click(object sender, EventArgs e)
		{
			List<String> messageContents = new List<string>();
			TrackerPipeMessage message;

			// The only content of the message is this form's window handle, as a decimal Int64
			// string.
			messageContents.Add(Handle.ToInt64().ToString());
			// "MapInfoInterface" must match the pipe name under which the connection was
			// registered with PipeManager.
			if (PipeManager.Instance.IsConnected("MapInfoInterface"))
			{
				message = new TrackerPipeMessage("Notify:ImportPathData", 
					messageContents, null);
				PipeManager.Instance.SendMessage("MapInfoInterface", message.ToMessage());
			}
			else
			{
				// A lost connection hides all three MapInfo menu entries until
				// MapInfoInterfaceEnabled is set to true again.
				MapInfoInterfaceEnabled = false;
				MessageBox.Show("The MapInfo connection has been terminated.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void m_mapInfoExportMenuItem_Click(object sender, EventArgs e)
		{
			List<String> messageContents = new List<string>();
			TrackerPipeMessage message;

			messageContents.Add(Handle.ToInt64().ToString());
			if (PipeManager.Instance.IsConnected("MapInfoInterface"))
			{
				message = new TrackerPipeMessage("Notify:ExportPathData", 
					messageContents, null);
				PipeManager.Instance.SendMessage("MapInfoInterface", message.ToMessage());
			}
			else
			{
				MapInfoInterfaceEnabled = false;
				MessageBox.Show("The MapInfo connection has been terminated.",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		#endregion

		#region [ Data Control Events ]
		private void m_waypointDataControl_ClearClicked(object sender, EventArgs e)
		{
			// The row count is tested first, so an empty grid never prompts.
			if (m_waypointDataControl.DataGrid.Rows.Count > 0 &&
				MessageBox.Show("Are you sure you want to clear all Waypoint information?",
				"Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == 
				DialogResult.Yes)
			{
				m_processor.Dataset.Waypoint.Rows.Clear();
				// The grid is unbound before Rows.Clear, because clearing the rows of a data-bound
				// DataGridView throws.
				m_waypointDataControl.DataGrid.DataSource = null;
				m_waypointDataControl.DataGrid.Rows.Clear();
				m_waypointDataControl.DataGrid.Columns.Clear();
			}
		}

		private void m_routeHeaderDataControl_ClearClicked(object sender, EventArgs e)
		{
			if (m_routeHeaderDataControl.DataGrid.Rows.Count > 0 &&
				MessageBox.Show("Are you sure you want to clear all Route information?",
				"Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
				DialogResult.Yes)
			{
				m_processor.Dataset.RouteHeader.Rows.Clear();
				// Route details are cleared together with their headers. The detail grid reaches
				// points only through a header row, so no points would remain reachable.
				m_processor.Dataset.RouteDetail.Rows.Clear();
				m_routeHeaderDataControl.DataGrid.DataSource = null;
				m_routeHeaderDataControl.DataGrid.Rows.Clear();
				m_routeHeaderDataControl.DataGrid.Columns.Clear();
				m_routeDetailDataControl.DataGrid.DataSource = null;
				m_routeDetailDataControl.DataGrid.Rows.Clear();
				m_routeDetailDataControl.DataGrid.Columns.Clear();
			}
		}

		private void m_trackHeaderDataControl_ClearClicked(object sender, EventArgs e)
		{
			if (m_trackHeaderDataControl.DataGrid.Rows.Count > 0 &&
				MessageBox.Show("Are you sure you want to clear all Track information?",
				"Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
				DialogResult.Yes)
			{
				m_processor.Dataset.TrackHeader.Rows.Clear();
				// Track points are cleared with their headers for the same reason as routes.
				m_processor.Dataset.TrackDetail.Rows.Clear();
				m_trackHeaderDataControl.DataGrid.DataSource = null;
				m_trackHeaderDataControl.DataGrid.Rows.Clear();
				m_trackHeaderDataControl.DataGrid.Columns.Clear();
				m_trackDetailDataControl.DataGrid.DataSource = null;
				m_trackDetailDataControl.DataGrid.Rows.Clear();
				m_trackDetailDataControl.DataGrid.Columns.Clear();
			}
		}

		private void m_waypointDataControl_DeselectAllClicked(object sender, EventArgs e)
		{
			// Saving and restoring the first visible row keeps the grid from jumping when every
			// selection flag changes at once.
			int firstRow = m_waypointDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

			m_processor.SelectAllWaypoints(false);
			m_waypointDataControl.DataGrid.FirstDisplayedScrollingRowIndex = firstRow;
		}

		private void m_waypointDataControl_SelectAllClicked(object sender, EventArgs e)
		{
			int firstRow = m_waypointDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

			m_processor.SelectAllWaypoints(true);
			m_waypointDataControl.DataGrid.FirstDisplayedScrollingRowIndex = firstRow;
		}	

		private void m_routeHeaderDataControl_DeselectAllClicked(object sender, EventArgs e)
		{
			int firstRow = m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

			m_processor.SelectAllRoutes(false);
			m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = firstRow;
		}

		private void m_routeHeaderDataControl_SelectAllClicked(object sender, EventArgs e)
		{
			int firstRow = m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

			m_processor.SelectAllRoutes(true);
			m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = firstRow;
		}

		private void m_routeHeaderDataControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			int selectedColumn, idColumn, routeId, headerFirstRow, detailFirstRow;

			selectedColumn = m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.SelectedColumn.ColumnName].Index;
			idColumn = m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.IDColumn.ColumnName].Index;
			if (e.ColumnIndex == selectedColumn && e.RowIndex != -1)
			{
				// The route ID is read from the hidden ID column. The unboxing cast requires that
				// column to hold Int32 values.
				routeId = (int)m_routeHeaderDataControl.DataGrid[idColumn, e.RowIndex].Value;
				// Both grids' first visible rows are saved before the selection flags change and
				// restored afterwards, so neither grid jumps when the bound rows are rewritten.
				headerFirstRow = m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
				detailFirstRow = m_routeDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

				// Checking or unchecking a route sets every one of its points to the same value.
				m_processor.SelectRouteDetails(routeId, (bool)m_routeHeaderDataControl.DataGrid[e.ColumnIndex, e.RowIndex].Value);
				m_routeDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex = detailFirstRow;
				m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = headerFirstRow;
			}
		}

		private void m_routeDetailDataControl_DeselectAllClicked(object sender, EventArgs e)
		{
			// The detail grid shows only the points of the current route row, so that row's ID
			// decides which points change. With no current row, nothing happens.
			if (m_routeHeaderDataControl.DataGrid.CurrentRow != null)
			{
				int id, headerFirstRow, detailFirstRow;

				id = (int)m_routeHeaderDataControl.DataGrid.CurrentRow.Cells[m_processor.Dataset.RouteHeader.IDColumn.ColumnName].Value;
				headerFirstRow = m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
				detailFirstRow = m_routeDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

				m_processor.SelectRouteDetails(id, false);
				m_routeDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex = detailFirstRow;
				m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = headerFirstRow;
			}
		}

		private void m_routeDetailDataControl_SelectAllClicked(object sender, EventArgs e)
		{
			if (m_routeHeaderDataControl.DataGrid.CurrentRow != null)
			{
				int id, headerFirstRow, detailFirstRow;

				id = (int)m_routeHeaderDataControl.DataGrid.CurrentRow.Cells[m_processor.Dataset.RouteHeader.IDColumn.ColumnName].Value;
				headerFirstRow = m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
				detailFirstRow = m_routeDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

				m_processor.SelectRouteDetails(id, true);
				m_processor.SelectRoute(id);
				m_routeDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex = detailFirstRow;
				m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = headerFirstRow;
			}
		}

		private void m_routeDetailDataControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			int selectedColumn, routeIdColumn, routeId, headerFirstRow, detailFirstRow;

			selectedColumn = m_routeDetailDataControl.DataGrid.Columns[m_processor.Dataset.RouteDetail.SelectedColumn.ColumnName].Index;
			routeIdColumn = m_routeDetailDataControl.DataGrid.Columns[m_processor.Dataset.RouteDetail.RouteIDColumn.ColumnName].Index;
			// Only a point being checked acts here. Checking it also checks its parent route;
			// unchecking a point leaves the route as it is.
			if (e.ColumnIndex == selectedColumn && e.RowIndex != -1 && 
				(bool)m_routeDetailDataControl.DataGrid[e.ColumnIndex, e.RowIndex].Value == true)
			{
				routeId = (int)m_routeDetailDataControl.DataGrid[routeIdColumn, e.RowIndex].Value;
				headerFirstRow = m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
				detailFirstRow = m_routeDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

				m_processor.SelectRoute(routeId);
				m_routeDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex = detailFirstRow;
				m_routeHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = headerFirstRow;
			}
		}

		private void m_trackHeaderDataControl_DeselectAllClicked(object sender, EventArgs e)
		{
			int firstRow = m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
			
			m_processor.SelectAllTracks(false);
			m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = firstRow;
		}

		private void m_trackHeaderDataControl_SelectAllClicked(object sender, EventArgs e)
		{
			int firstRow = m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
			
			m_processor.SelectAllTracks(true);
			m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = firstRow;
		}

		/// <summary>
		/// This mirrors the route header handler: checking or unchecking a track sets all of its
		/// points to the same value.
		/// </summary>
		private void m_trackHeaderDataControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			int selectedColumn, idColumn, trackId, headerFirstRow, detailFirstRow;

			selectedColumn = m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.SelectedColumn.ColumnName].Index;
			idColumn = m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.IDColumn.ColumnName].Index;
			if (e.ColumnIndex == selectedColumn && e.RowIndex != -1)
			{
				trackId = (int)m_trackHeaderDataControl.DataGrid[idColumn, e.RowIndex].Value;
				headerFirstRow = m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
				detailFirstRow = m_trackDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

				m_processor.SelectTrackDetails(trackId, (bool)m_trackHeaderDataControl.DataGrid[e.ColumnIndex, e.RowIndex].Value);
				m_trackDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex = detailFirstRow;
				m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = headerFirstRow;
			}
		}

		private void m_trackDetailDataControl_DeselectAllClicked(object sender, EventArgs e)
		{
			// The track detail grid shows only the current track's points, so that row's ID
			// decides which points change. With no current row, nothing happens.
			if (m_trackHeaderDataControl.DataGrid.CurrentRow != null)
			{
				int id, headerFirstRow, detailFirstRow;

				id = (int)m_trackHeaderDataControl.DataGrid.CurrentRow.Cells[m_processor.Dataset.TrackHeader.IDColumn.ColumnName].Value;
				headerFirstRow = m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
				detailFirstRow = m_trackDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

				m_processor.SelectTrackDetails(id, false);
				m_trackDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex = detailFirstRow;
				m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = headerFirstRow;
			}
		}

		private void m_trackDetailDataControl_SelectAllClicked(object sender, EventArgs e)
		{
			if (m_trackHeaderDataControl.DataGrid.CurrentRow != null)
			{
				int id, headerFirstRow, detailFirstRow;

				id = (int)m_trackHeaderDataControl.DataGrid.CurrentRow.Cells[m_processor.Dataset.TrackHeader.IDColumn.ColumnName].Value;
				headerFirstRow = m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
				detailFirstRow = m_trackDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

				m_processor.SelectTrackDetails(id, true);
				m_processor.SelectTrack(id);
				m_trackDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex = detailFirstRow;
				m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = headerFirstRow;
			}
		}

		/// <summary>
		/// Checking a point also checks its track; unchecking a point leaves the track as it is.
		/// </summary>
		private void m_trackDetailDataControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			int selectedColumn, trackIdColumn, trackId, headerFirstRow, detailFirstRow;

			selectedColumn = m_trackDetailDataControl.DataGrid.Columns[m_processor.Dataset.TrackDetail.SelectedColumn.ColumnName].Index;
			trackIdColumn = m_trackDetailDataControl.DataGrid.Columns[m_processor.Dataset.TrackDetail.TrackIDColumn.ColumnName].Index;
			if (e.ColumnIndex == selectedColumn && e.RowIndex != -1 &&
				(bool)m_trackDetailDataControl.DataGrid[e.ColumnIndex, e.RowIndex].Value == true)
			{
				trackId = (int)m_trackDetailDataControl.DataGrid[trackIdColumn, e.RowIndex].Value;
				headerFirstRow = m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex;
				detailFirstRow = m_trackDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex;

				m_processor.SelectTrack(trackId);
				m_trackDetailDataControl.DataGrid.FirstDisplayedScrollingRowIndex = detailFirstRow;
				m_trackHeaderDataControl.DataGrid.FirstDisplayedScrollingRowIndex = headerFirstRow;
			}
		}
		#endregion

		#region [ Dialog Events ]
		/// <summary>
		/// Size is applied before CheckFormLocation, so the bounds check uses both the saved
		/// location and the saved size.
		/// </summary>
		private void PathManagerDialog_Load(object sender, EventArgs e)
		{
			// Set the location of the dialog
			Location = Utilities.Settings.PathManagerLocation;

			// Set the size of the dialog; until one is saved (-999) it keeps the designer's size
			if (Utilities.Settings.PathManagerSize.Width != -999)
				Size = Utilities.Settings.PathManagerSize;

			// Check to make sure the dialog is within the bounds of the screen
			Utilities.CheckFormLocation(this);	
		}

		/// <summary>
		/// Location and Size are saved on every close, including the Exit menu item.
		/// </summary>
		private void PathManagerDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Save the dialog location in the app settings
			Utilities.Settings.PathManagerLocation = Location;

			// Save the dialog size in the app settings
			Utilities.Settings.PathManagerSize = Size;
		}
		#endregion

		#region [ Private method/functions ]

		#region [ Waypoint Methods - Display ]
		/// <summary>
		/// Displays waypoints from the specified layer into the user interface.
		/// </summary>
		/// <param name="layer">The vector layer to display in the user interface.</param>
		/// <exception cref="Exception">
		/// The layer parameter was null; or
		/// The layer parameter did not contain any features; or
		/// The waypoint datatable did not contain any waypoints after transferring the 
		/// geometries from the vector layer.
		/// </exception>
		private void DisplayWaypointsFromLayer(VectorLayer layer)
		{
			// Release any previous data source before rebinding
			m_waypointDataControl.DataGrid.DataSource = null;
			// The grid is emptied before the argument checks, so after any exception it shows
			// nothing rather than the previous data.
			m_waypointDataControl.DataGrid.Rows.Clear();
			m_waypointDataControl.DataGrid.Columns.Clear();
			if (layer == null)
			{
				throw new Exception("Layer parameter is null.");
			}
			if (layer.Features == null || layer.Features.Count == 0)
			{
				throw new Exception("The layer did not contain any valid waypoints.");
			}
			// A layer with features but no geometries is loaded as attribute rows only.
			if (layer.Features.GeometryCounts.TotalCount > 0)
			{
				// Update the waypoint datatable with the data from the vector layer,
				// automatically generating waypoint names
				m_processor.PopulateWaypointsFromGeometryLayer(layer, Utilities.Settings.AutoGeneratePathNames); 

				// Initializes the binding source with the waypoint datatable
				m_waypointDataControl.DataGrid.AutoGenerateColumns = true;
				m_waypointDataControl.DataGrid.DataSource = m_processor.Dataset.Waypoint;

				// Makes appropriate columns read only and hides the ID column
				ConfigureWaypointGrid(PathDisplayType.GeometryLayer);
			}
			else
			{
				// Update the waypoint datatable with the data from the vector layer,
				// automatically generating waypoint names
				m_processor.PopulateWaypointsFromNonGeometryLayer(layer, Utilities.Settings.AutoGeneratePathNames);

				// Initializes the binding source with the waypoint datatable
				m_waypointDataControl.DataGrid.AutoGenerateColumns = true;
				m_waypointDataControl.DataGrid.DataSource = m_processor.Dataset.Waypoint;
				
				// Makes appropriate columns read only and hides the ID column
				ConfigureWaypointGrid(PathDisplayType.NonGeometryLayer);
			}
			// The columns are removed so an empty result leaves a blank grid rather than column
			// headers with no rows.
			if (m_waypointDataControl.DataGrid.Rows.Count == 0)
			{
				m_waypointDataControl.DataGrid.Columns.Clear();
				throw new Exception("The layer did not contain any valid waypoints.");
			}
			m_waypointDataControl.DataGrid.ClearSelection();

			// DoEvents lets the grid paint before the modal message box blocks.
			Application.DoEvents();
			MessageBox.Show(m_waypointDataControl.DataGrid.Rows.Count + " waypoints loaded successfully.",
				"Waypoints Loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Displays the waypoints contained in the waypoint list in the user interface.
		/// </summary>
		/// <param name="waypoints">The waypoint list to display in the user interface.</param>
		/// <exception cref="Exception">
		/// The waypoints parameter was null.
		/// </exception>
		private void DisplayWaypointsFromList(List<SELVOVANWaypoint> waypoints)
		{
			// Release any previous data source before rebinding
			m_waypointDataControl.DataGrid.DataSource = null;
			m_waypointDataControl.DataGrid.Rows.Clear();
			m_waypointDataControl.DataGrid.Columns.Clear();
			// An empty list is not an error here: it yields an empty bound grid and no message,
			// unlike the layer path.
			if (waypoints == null)
			{
				throw new Exception("Waypoint list parameter is null.");
			}
			// Update the waypoint datatable with the data from the waypoint list
			m_processor.PopulateWaypointsFromList(waypoints); 

			// Initializes the binding source with the waypoint datatable
			m_waypointDataControl.DataGrid.DataSource = m_processor.Dataset.Waypoint;
			m_waypointDataControl.DataGrid.ClearSelection();
	
			// Makes appropriate columns read only and hides the ID column
			ConfigureWaypointGrid(PathDisplayType.List);
		}

		/// <summary>
		/// Re-initializes the data source to display the values contained in the 
		/// waypoint datatable.
		/// </summary>
		/// <exception cref="Exception">
		/// The waypoint datatable was null.
		/// </exception>
		private void RefreshWaypointDatasource()
		{
			// Release any previous data source before rebinding
			m_waypointDataControl.DataGrid.DataSource = null;
			m_waypointDataControl.DataGrid.Rows.Clear();
			m_waypointDataControl.DataGrid.Columns.Clear();
			// This method throws only for missing tables. An empty waypoint table binds normally.
			if (m_processor.Dataset == null || m_processor.Dataset.Waypoint == null)
			{
				throw new Exception("Waypoint table is null.");
			}
			// Initializes the binding source with the waypoint datatable
			m_waypointDataControl.DataGrid.DataSource = m_processor.Dataset.Waypoint;
			m_waypointDataControl.DataGrid.ClearSelection();
	
			// Makes appropriate columns read only and hides the ID column
			ConfigureWaypointGrid(PathDisplayType.Table);
		}

		/// <summary>
		/// Configures the waypoint grid by making all columns read only except for the 
		/// 'selected' checkbox column, which is used to select/deselect the waypoint.
		/// </summary>
		/// <param name="type">The <see cref="PathDisplayType"/> enumeration that specifies
		/// where the data was loaded from.</param>
		private void ConfigureWaypointGrid(PathDisplayType type)
		{
			foreach (DataGridViewColumn c in m_waypointDataControl.DataGrid.Columns)
			{
				if (c.Name != m_processor.Dataset.Waypoint.SelectedColumn.ColumnName)
				{
					c.ReadOnly = true;
				}
				else
				{
					c.ReadOnly = false;
				}
			}
			m_waypointDataControl.DataGrid.Columns[m_processor.Dataset.Waypoint.IDColumn.ColumnName].Visible = false;
			m_waypointDataControl.DataGrid.Columns[m_processor.Dataset.Waypoint.SelectedColumn.ColumnName].HeaderText = "";
			// 21 pixels fits the checkbox column once its header text is removed.
			m_waypointDataControl.DataGrid.Columns[m_processor.Dataset.Waypoint.SelectedColumn.ColumnName].Width = 21;
			// When a Name column exists, it is moved to sit directly after the checkbox column.
			// This changes display order only; the bound column order stays the same.
			if (m_waypointDataControl.DataGrid.Columns.Contains("Name"))
			{
				m_waypointDataControl.DataGrid.Columns["Name"].DisplayIndex = 
					m_waypointDataControl.DataGrid.Columns[m_processor.Dataset.Waypoint.SelectedColumn.ColumnName].DisplayIndex + 1;
			}
		}
		#endregion

		#region [ Route Methods - Display ]
		/// <summary>
		/// Displays the routes from the specified layer in the user interface.
		/// </summary>
		/// <param name="layer">The layer containing the routes to display in the user interface.</param>
		/// <exception cref="Exception">
		/// The layer parameter was null; or
		/// The layer parameter did not contain any features; or
		/// The route datatable did not contain any routes after transferring the geometries 
		/// from the vector layer.
		/// </exception>
		private void DisplayRoutesFromLayer(VectorLayer layer)
		{
			// Release any previous data sources before rebinding
			m_routeHeaderDataControl.DataGrid.DataSource = null;
			m_routeHeaderDataControl.DataGrid.Rows.Clear();
			m_routeHeaderDataControl.DataGrid.Columns.Clear();

			m_routeDetailDataControl.DataGrid.DataSource = null;
			m_routeDetailDataControl.DataGrid.Rows.Clear();
			m_routeDetailDataControl.DataGrid.Columns.Clear();
			if (layer == null)
			{
				throw new Exception("Layer parameter is null");
			}
			if (layer.Features == null || layer.Features.Count == 0)
			{
				throw new Exception("The layer did not contain any valid routes.");
			}
			// A layer with no geometries binds nothing, so the row count below is 0 and the method
			// throws. Routes never come from an attribute-only layer.
			if (layer.Features.GeometryCounts.TotalCount > 0)
			{
				BindingSource rhBinder = new BindingSource();
				BindingSource rdBinder = new BindingSource();

				// Update the route datatables with the data from the vector layer,
				// automatically generating route names
				m_processor.PopulateRoutesFromLayer(layer, Utilities.Settings.AutoGeneratePathNames);

				// Initializes the binding sources with the route datatables
				rhBinder.DataSource = m_processor.Dataset;
				rhBinder.DataMember = m_processor.Dataset.RouteHeader.TableName;
				rdBinder.DataSource = rhBinder;
				// This must be the name of the DataRelation in PathDataSet. Because rdBinder is
				// bound to the header BindingSource through the relation, the detail grid shows
				// only the points of the header row that is current.
				rdBinder.DataMember = "RouteHeader_RouteDetail";
				m_routeHeaderDataControl.DataGrid.AutoGenerateColumns = true;
				m_routeHeaderDataControl.DataGrid.DataSource = rhBinder;
				m_routeDetailDataControl.DataGrid.AutoGenerateColumns = true;
				m_routeDetailDataControl.DataGrid.DataSource = rdBinder;

				// Makes appropriate columns read only and hides the ID columns
				ConfigureRouteGrids(PathDisplayType.GeometryLayer);
			}
			if (m_routeHeaderDataControl.DataGrid.Rows.Count == 0)
			{
				m_routeHeaderDataControl.DataGrid.Columns.Clear();
				m_routeDetailDataControl.DataGrid.Columns.Clear();
				throw new Exception("The specified file did not contain any valid routes.");
			}
			else
			{
				// CurrentCell cannot be set to a hidden cell, so the first visible column (Selected) is used.
				// ConfigureRouteGrids must run before this, because it hides the ID column. Making
				// row 0 current fills the detail grid with the first route's points.
				int col = m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.SelectedColumn.ColumnName].Index;
				m_routeHeaderDataControl.DataGrid.CurrentCell = m_routeHeaderDataControl.DataGrid[col, 0];
				Application.DoEvents();
				MessageBox.Show(m_routeHeaderDataControl.DataGrid.Rows.Count + " route(s) loaded successfully.",
					"Routes Loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Displays the routes from the route list in the user interface.
		/// </summary>
		/// <param name="routes">The route list to display in the user interface.</param>
		/// <exception cref="Exception">
		/// The routes parameter was null.
		/// </exception>
		private void DisplayRoutesFromList(List<SELVOVANRoute> routes)
		{
			// Release any previous data sources before rebinding
			m_routeHeaderDataControl.DataGrid.DataSource = null;
			m_routeHeaderDataControl.DataGrid.Rows.Clear();
			m_routeHeaderDataControl.DataGrid.Columns.Clear();

			m_routeDetailDataControl.DataGrid.DataSource = null;
			m_routeDetailDataControl.DataGrid.Rows.Clear();
			m_routeDetailDataControl.DataGrid.Columns.Clear();
			if (routes == null)
			{
				throw new Exception("Route list parameter is null.");
			}

			BindingSource rhBinder = new BindingSource();
			BindingSource rdBinder = new BindingSource();

			// Update the route datatables with the data from the route list
			m_processor.PopulateRoutesFromList(routes); 

			// Initializes the binding sources with the route datatables
			rhBinder.DataSource = m_processor.Dataset;
			rhBinder.DataMember = m_processor.Dataset.RouteHeader.TableName;
			// Under Mono a list chained to a header list with no row gives IBindingList's properties
			// rather than the detail columns, so with no route the detail grid is bound to its own, empty, table.
			rdBinder.DataSource = m_processor.Dataset.RouteHeader.Rows.Count > 0 ? (object)rhBinder : m_processor.Dataset.RouteDetail;
			rdBinder.DataMember = m_processor.Dataset.RouteHeader.Rows.Count > 0 ? "RouteHeader_RouteDetail" : "";
			m_routeHeaderDataControl.DataGrid.AutoGenerateColumns = true;
			m_routeHeaderDataControl.DataGrid.DataSource = rhBinder;
			m_routeDetailDataControl.DataGrid.AutoGenerateColumns = true;
			m_routeDetailDataControl.DataGrid.DataSource = rdBinder;
		
			// Makes appropriate columns read only and hides the ID columns
			ConfigureRouteGrids(PathDisplayType.List);
			// An empty route list is not an error here, unlike the layer path. Both grids are then
			// left with no selection.
			if (m_routeHeaderDataControl.DataGrid.Rows.Count > 0)
			{
				int col = m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.SelectedColumn.ColumnName].Index;

				m_routeHeaderDataControl.DataGrid.CurrentCell = m_routeHeaderDataControl.DataGrid[col, 0];
			}
			else
			{
				m_routeHeaderDataControl.DataGrid.ClearSelection();
				m_routeDetailDataControl.DataGrid.ClearSelection();
			}
		}

		/// <summary>
		/// Re-initializes the data source to display the values contained in the 
		/// route datatables.
		/// </summary>
		/// <exception cref="Exception">
		/// The route datatable was null.
		/// </exception>
		private void RefreshRouteDatasource()
		{
			// Release any previous data sources before rebinding
			m_routeHeaderDataControl.DataGrid.DataSource = null;
			m_routeHeaderDataControl.DataGrid.Rows.Clear();
			m_routeHeaderDataControl.DataGrid.Columns.Clear();

			m_routeDetailDataControl.DataGrid.DataSource = null;
			m_routeDetailDataControl.DataGrid.Rows.Clear();
			m_routeDetailDataControl.DataGrid.Columns.Clear();
			if (m_processor.Dataset == null || m_processor.Dataset.RouteHeader == null ||
				m_processor.Dataset.RouteDetail == null)
			{
				throw new Exception("Route tables are null.");
			}

			BindingSource rhBinder = new BindingSource();
			BindingSource rdBinder = new BindingSource();

			// Initializes the binding sources with the route datatables
			rhBinder.DataSource = m_processor.Dataset;
			rhBinder.DataMember = m_processor.Dataset.RouteHeader.TableName;
			// Under Mono a list chained to a header list with no row gives IBindingList's properties
			// rather than the detail columns, so with no route the detail grid is bound to its own, empty, table.
			rdBinder.DataSource = m_processor.Dataset.RouteHeader.Rows.Count > 0 ? (object)rhBinder : m_processor.Dataset.RouteDetail;
			rdBinder.DataMember = m_processor.Dataset.RouteHeader.Rows.Count > 0 ? "RouteHeader_RouteDetail" : "";
			m_routeHeaderDataControl.DataGrid.AutoGenerateColumns = true;
			m_routeHeaderDataControl.DataGrid.DataSource = rhBinder;
			m_routeDetailDataControl.DataGrid.AutoGenerateColumns = true;
			m_routeDetailDataControl.DataGrid.DataSource = rdBinder;

			// Makes appropriate columns read only and hides the ID columns
			ConfigureRouteGrids(PathDisplayType.Table);
			if (m_routeHeaderDataControl.DataGrid.Rows.Count > 0)
			{
				int col = m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.SelectedColumn.ColumnName].Index;

				m_routeHeaderDataControl.DataGrid.CurrentCell = m_routeHeaderDataControl.DataGrid[col, 0];
			}
			else
			{
				m_routeHeaderDataControl.DataGrid.ClearSelection();
				m_routeDetailDataControl.DataGrid.ClearSelection();
			}
		}

		/// <summary>
		/// Configures the route grids by making all columns read only except for the 
		/// 'selected' checkbox columns, which are used to select/deselect the route/detail row.
		/// </summary>
		/// <param name="type">The <see cref="PathDisplayType"/> enumeration that specifies
		/// where the data was loaded from.</param>
		private void ConfigureRouteGrids(PathDisplayType type)
		{
			foreach (DataGridViewColumn c in m_routeHeaderDataControl.DataGrid.Columns)
			{
				if (c.Name != m_processor.Dataset.RouteHeader.SelectedColumn.ColumnName)
				{
					c.ReadOnly = true;
				}
				else
				{
					c.ReadOnly = false;
				}
			}
			foreach (DataGridViewColumn c in m_routeDetailDataControl.DataGrid.Columns)
			{
				if (c.Name != m_processor.Dataset.RouteDetail.SelectedColumn.ColumnName)
				{
					c.ReadOnly = true;
				}
				else
				{
					c.ReadOnly = false;
				}
			}
			m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.IDColumn.ColumnName].Visible = false;
			m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.SelectedColumn.ColumnName].HeaderText = "";
			m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.SelectedColumn.ColumnName].Width = 21;
			m_routeDetailDataControl.DataGrid.Columns[m_processor.Dataset.RouteDetail.IDColumn.ColumnName].Visible = false;
			// RouteID is hidden as well, because the detail grid shows the points of one route at
			// a time.
			m_routeDetailDataControl.DataGrid.Columns[m_processor.Dataset.RouteDetail.RouteIDColumn.ColumnName].Visible = false;
			m_routeDetailDataControl.DataGrid.Columns[m_processor.Dataset.RouteDetail.SelectedColumn.ColumnName].HeaderText = "";
			m_routeDetailDataControl.DataGrid.Columns[m_processor.Dataset.RouteDetail.SelectedColumn.ColumnName].Width = 21;
			// Make the points count column the last column in the grid
			m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.PointsColumn.ColumnName].DisplayIndex = m_routeHeaderDataControl.DataGrid.Columns.Count - 1;
			if (m_routeHeaderDataControl.DataGrid.Columns.Contains("Name"))
			{
				m_routeHeaderDataControl.DataGrid.Columns["Name"].DisplayIndex = 
					m_routeHeaderDataControl.DataGrid.Columns[m_processor.Dataset.RouteHeader.SelectedColumn.ColumnName].DisplayIndex + 1;
			}
			if (m_routeDetailDataControl.DataGrid.Columns.Contains("Name"))
			{
				m_routeDetailDataControl.DataGrid.Columns["Name"].DisplayIndex = 
					m_routeDetailDataControl.DataGrid.Columns[m_processor.Dataset.RouteDetail.SelectedColumn.ColumnName].DisplayIndex + 1;
			}
		}
		#endregion

		#region [ Track Methods - Display ]
		/// <summary>
		/// Displays the tracks from the specified layer in the user interface.
		/// </summary>
		/// <param name="layer">The layer containing the tracks to display in the user interface.</param>
		/// <exception cref="Exception">
		/// The layer parameter was null; or
		/// The layer parameter did not contain any features; or
		/// The track datatable did not contain any tracks after transferring the geometries 
		/// from the vector layer.
		/// </exception>
		private void DisplayTracksFromLayer(VectorLayer layer)
		{
			// Release any previous data sources before rebinding
			m_trackHeaderDataControl.DataGrid.DataSource = null;
			m_trackHeaderDataControl.DataGrid.Rows.Clear();
			m_trackHeaderDataControl.DataGrid.Columns.Clear();

			m_trackDetailDataControl.DataGrid.DataSource = null;
			m_trackDetailDataControl.DataGrid.Rows.Clear();
			m_trackDetailDataControl.DataGrid.Columns.Clear();
			if (layer == null)
			{
				throw new Exception("Layer parameter is null");
			}
			if (layer.Features == null || layer.Features.Count == 0)
			{
				throw new Exception("The layer did not contain any valid tracks.");
			}
			if (layer.Features.GeometryCounts.TotalCount > 0)
			{
				BindingSource thBinder = new BindingSource();
				BindingSource tdBinder = new BindingSource();

				// Update the track datatables with the data from the vector layer,
				// automatically generating track names
				m_processor.PopulateTracksFromLayer(layer, Utilities.Settings.AutoGeneratePathNames);

				// Initializes the binding sources with the track datatables
				thBinder.DataSource = m_processor.Dataset;
				thBinder.DataMember = m_processor.Dataset.TrackHeader.TableName;
				tdBinder.DataSource = thBinder;
				tdBinder.DataMember = "TrackHeader_TrackDetail";
				m_trackHeaderDataControl.DataGrid.AutoGenerateColumns = true;
				m_trackHeaderDataControl.DataGrid.DataSource = thBinder;
				m_trackDetailDataControl.DataGrid.AutoGenerateColumns = true;
				m_trackDetailDataControl.DataGrid.DataSource = tdBinder;

				// Makes appropriate columns read only and hides the ID columns
				ConfigureTrackGrids(PathDisplayType.GeometryLayer);
			}
			// A layer without geometries binds nothing, so this throws. Tracks never come from an
			// attribute-only layer.
			if (m_trackHeaderDataControl.DataGrid.Rows.Count == 0)
			{
				m_trackHeaderDataControl.DataGrid.Columns.Clear();
				m_trackDetailDataControl.DataGrid.Columns.Clear();
				throw new Exception("The specified file did not contain any valid tracks.");
			}
			else
			{
				// The first visible column (Selected) is used because a hidden cell cannot be made current.
				// Row 0 fills the detail grid with the first track's points.
				int col = m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.SelectedColumn.ColumnName].Index;

				m_trackHeaderDataControl.DataGrid.CurrentCell = m_trackHeaderDataControl.DataGrid[col, 0];
				Application.DoEvents();
				MessageBox.Show(m_trackHeaderDataControl.DataGrid.Rows.Count + " track(s) loaded successfully.",
					"Tracks Loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Displays the tracks from the track list in the user interface.
		/// </summary>
		/// <param name="tracks">The track list to display in the user interface.</param>
		/// <exception cref="Exception">
		/// The tracks parameter was null.
		/// </exception>
		private void DisplayTracksFromList(List<SELVOVANTrack> tracks)
		{
			// Release any previous data sources before rebinding
			m_trackHeaderDataControl.DataGrid.DataSource = null;
			m_trackHeaderDataControl.DataGrid.Rows.Clear();
			m_trackHeaderDataControl.DataGrid.Columns.Clear();

			m_trackDetailDataControl.DataGrid.DataSource = null;
			m_trackDetailDataControl.DataGrid.Rows.Clear();
			m_trackDetailDataControl.DataGrid.Columns.Clear();
			if (tracks == null)
			{
				throw new Exception("Track list parameter is null.");
			}

			BindingSource thBinder = new BindingSource();
			BindingSource tdBinder = new BindingSource();

			// Update the track datatables with the data from the track list
			m_processor.PopulateTracksFromList(tracks); 

			// Initializes the binding sources with the track datatables
			thBinder.DataSource = m_processor.Dataset;
			thBinder.DataMember = m_processor.Dataset.TrackHeader.TableName;
			// Under Mono a list chained to a header list with no row gives IBindingList's properties
			// rather than the detail columns, so with no track the detail grid is bound to its own, empty, table.
			tdBinder.DataSource = m_processor.Dataset.TrackHeader.Rows.Count > 0 ? (object)thBinder : m_processor.Dataset.TrackDetail;
			tdBinder.DataMember = m_processor.Dataset.TrackHeader.Rows.Count > 0 ? "TrackHeader_TrackDetail" : "";
			m_trackHeaderDataControl.DataGrid.AutoGenerateColumns = true;
			m_trackHeaderDataControl.DataGrid.DataSource = thBinder;
			m_trackDetailDataControl.DataGrid.AutoGenerateColumns = true;
			m_trackDetailDataControl.DataGrid.DataSource = tdBinder;
		
			// Makes appropriate columns read only and hides the ID columns
			ConfigureTrackGrids(PathDisplayType.List);
			if (m_trackHeaderDataControl.DataGrid.Rows.Count > 0)
			{
				int col = m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.SelectedColumn.ColumnName].Index;

				m_trackHeaderDataControl.DataGrid.CurrentCell = m_trackHeaderDataControl.DataGrid[col, 0];
			}
			else
			{
				m_trackHeaderDataControl.DataGrid.ClearSelection();
				m_trackDetailDataControl.DataGrid.ClearSelection();
			}
		}

		/// <summary>
		/// Re-initializes the data source to display the values contained in the 
		/// track datatables.
		/// </summary>
		/// <exception cref="Exception">
		/// The track datatable was null.
		/// </exception>
		private void RefreshTrackDatasource()
		{
			// Release any previous data sources before rebinding
			m_trackHeaderDataControl.DataGrid.DataSource = null;
			m_trackHeaderDataControl.DataGrid.Rows.Clear();
			m_trackHeaderDataControl.DataGrid.Columns.Clear();

			m_trackDetailDataControl.DataGrid.DataSource = null;
			m_trackDetailDataControl.DataGrid.Rows.Clear();
			m_trackDetailDataControl.DataGrid.Columns.Clear();
			if (m_processor.Dataset == null || m_processor.Dataset.TrackHeader == null ||
				m_processor.Dataset.TrackDetail == null)
			{
				throw new Exception("Track tables are null.");
			}

			BindingSource thBinder = new BindingSource();
			BindingSource tdBinder = new BindingSource();

			// Initializes the binding sources with the track datatables
			thBinder.DataSource = m_processor.Dataset;
			thBinder.DataMember = m_processor.Dataset.TrackHeader.TableName;
			// Under Mono a list chained to a header list with no row gives IBindingList's properties
			// rather than the detail columns, so with no track the detail grid is bound to its own, empty, table.
			tdBinder.DataSource = m_processor.Dataset.TrackHeader.Rows.Count > 0 ? (object)thBinder : m_processor.Dataset.TrackDetail;
			tdBinder.DataMember = m_processor.Dataset.TrackHeader.Rows.Count > 0 ? "TrackHeader_TrackDetail" : "";
			m_trackHeaderDataControl.DataGrid.AutoGenerateColumns = true;
			m_trackHeaderDataControl.DataGrid.DataSource = thBinder;
			m_trackDetailDataControl.DataGrid.AutoGenerateColumns = true;
			m_trackDetailDataControl.DataGrid.DataSource = tdBinder;

			// Makes appropriate columns read only and hides the ID columns
			ConfigureTrackGrids(PathDisplayType.Table);
			if (m_trackHeaderDataControl.DataGrid.Rows.Count > 0)
			{
				int col = m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.SelectedColumn.ColumnName].Index;

				m_trackHeaderDataControl.DataGrid.CurrentCell = m_trackHeaderDataControl.DataGrid[col, 0];
			}
			else
			{
				m_trackHeaderDataControl.DataGrid.ClearSelection();
				m_trackDetailDataControl.DataGrid.ClearSelection();
			}
		}

		/// <summary>
		/// Configures the track grids by making all columns read only except for the 
		/// 'selected' checkbox columns, which are used to select/deselect the track/detail row.
		/// </summary>
		/// <param name="type">The <see cref="PathDisplayType"/> enumeration that specifies
		/// where the data was loaded from.</param>
		private void ConfigureTrackGrids(PathDisplayType type)
		{
			foreach (DataGridViewColumn c in m_trackHeaderDataControl.DataGrid.Columns)
			{
				if (c.Name != m_processor.Dataset.TrackHeader.SelectedColumn.ColumnName)
				{
					c.ReadOnly = true;
				}
				else
				{
					c.ReadOnly = false;
				}
			}
			foreach (DataGridViewColumn c in m_trackDetailDataControl.DataGrid.Columns)
			{
				if (c.Name != m_processor.Dataset.TrackDetail.SelectedColumn.ColumnName)
				{
					c.ReadOnly = true;
				}
				else
				{
					c.ReadOnly = false;
				}
			}
			m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.IDColumn.ColumnName].Visible = false;
			m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.SelectedColumn.ColumnName].HeaderText = "";
			m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.SelectedColumn.ColumnName].Width = 21;
			m_trackDetailDataControl.DataGrid.Columns[m_processor.Dataset.TrackDetail.IDColumn.ColumnName].Visible = false;
			// TrackID is hidden for the same reason as RouteID in the route detail grid.
			m_trackDetailDataControl.DataGrid.Columns[m_processor.Dataset.TrackDetail.TrackIDColumn.ColumnName].Visible = false;
			m_trackDetailDataControl.DataGrid.Columns[m_processor.Dataset.TrackDetail.SelectedColumn.ColumnName].HeaderText = "";
			m_trackDetailDataControl.DataGrid.Columns[m_processor.Dataset.TrackDetail.SelectedColumn.ColumnName].Width = 21;
			// Make the points count column the last column in the grid
			m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.PointsColumn.ColumnName].DisplayIndex = m_trackHeaderDataControl.DataGrid.Columns.Count - 1;
			if (m_trackHeaderDataControl.DataGrid.Columns.Contains("Name"))
			{
				m_trackHeaderDataControl.DataGrid.Columns["Name"].DisplayIndex = 
					m_trackHeaderDataControl.DataGrid.Columns[m_processor.Dataset.TrackHeader.SelectedColumn.ColumnName].DisplayIndex + 1;
			}
		}
		#endregion

		#region [ File Transfer ]
		/// <summary>
		/// Performs the actual file import into the path manager.
		/// </summary>
		private void ImportFile(PathDataTypeEnum defaultType)
		{
			bool isSupported = false;

			try
			{
				m_fileTransferDialog.FileTransferType = FileTransferTypeEnum.Import;
				// The file name is reset so a path from the previous import or export is not
				// offered again.
				m_fileTransferDialog.Filename = "";
				m_fileTransferDialog.PathDataType = defaultType;

				if (m_fileTransferDialog.ShowDialog() == DialogResult.OK)
				{
					// The wait cursor is set only after the file dialog closes. The finally block
					// clears it on every path, including cancel.
					Application.UseWaitCursor = true;
					Application.DoEvents();

					List<VectorLayer> layers = m_processor.LoadPathData(m_fileTransferDialog.PathDataType, 
						m_fileTransferDialog.Filename);

					Application.DoEvents();

					// A null or empty layer list ends the import with no message.
					if (layers != null && layers.Count > 0)
					{
						switch (m_fileTransferDialog.PathDataType)
						{
							case PathDataTypeEnum.Waypoints:
							{
								// Check to see if any of the layers match the waypoint type
								foreach (VectorLayer wpLayer in layers)
								{
									// Layers without any geometry count as waypoint sources, which
									// sends DisplayWaypointsFromLayer down its non-geometry path.
									// Only the first matching layer is shown; later layers in the
									// file are ignored.
									if (!wpLayer.HasGeometries ||
										wpLayer.HasGeometryType(GeometryType.GeometryType_Point) ||
										wpLayer.HasGeometryType(GeometryType.GeometryType_NonLinearText))
									{
										DisplayWaypointsFromLayer(wpLayer);
										isSupported = true;
										break;
									}
								}
								break;
							}
							case PathDataTypeEnum.Routes:
							{
								foreach (VectorLayer rtLayer in layers)
								{
									// Routes and tracks accept the same geometry types, so the
									// type chosen in the transfer dialog decides which tables
									// receive a polyline layer. Routes take the first one.
									if (rtLayer.HasGeometryType(GeometryType.GeometryType_Polyline) ||
										rtLayer.HasGeometryType(GeometryType.GeometryType_LinearText))
									{
										DisplayRoutesFromLayer(rtLayer);
										isSupported = true;
										break;
									}
								}
								break;
							}
							case PathDataTypeEnum.Tracks:
							{
								// Layers of aggregate lines (tracks with segments) are tried first, so a GPX's
								// tracks are taken rather than its routes; else the first polyline layer is.
								List<VectorLayer> trackLayers = layers.FindAll(l => l.HasGeometryType(GeometryType.GeometryType_AggregateLinear));
								trackLayers.AddRange(layers);
								foreach (VectorLayer trkLayer in trackLayers)
								{
									if (trkLayer.HasGeometryType(GeometryType.GeometryType_Polyline) ||
										trkLayer.HasGeometryType(GeometryType.GeometryType_LinearText))
									{
										DisplayTracksFromLayer(trkLayer);
										isSupported = true;
										break;
									}
								}
								break;
							}
						}
						// This is not reached when a Display method throws. That error goes to the
						// catch and is shown with its own message.
						if (!isSupported)
						{
							MessageBox.Show(m_fileTransferDialog.Filename +
								" did not contain any " + 
								m_fileTransferDialog.PathDataType.ToString() + ".",
								"Error",
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				Application.UseWaitCursor = false;
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Performs the actual file export of the path manager.
		/// </summary>
		private void ExportFile(PathDataTypeEnum defaultType)
		{
			// This list stays empty unless the file is GPX.
			ParameterList exportParameters = new ParameterList();
			List<string> metadatacolumns = null;

			try
			{
				m_fileTransferDialog.FileTransferType = FileTransferTypeEnum.Export;
				m_fileTransferDialog.Filename = "";
				m_fileTransferDialog.PathDataType = defaultType;

				if (m_fileTransferDialog.ShowDialog() == DialogResult.OK)
				{
					String fileType = DataManager.DetermineFileType(m_fileTransferDialog.Filename);
					
					// "NONE" means the file type was not recognised. The export then ends without
					// writing and without a message.
					if (fileType != "NONE")
					{
						VectorLayer exportLayer = null;

						// CSV and XLS skip the column mapping dialog and use the BuildExportLayer
						// overload that takes no column maps.
						if (fileType != "CSV" && fileType != "XLS")
						{
							#region [ Vector Data ]
							// Create the column configuration dialog for vector layers
							List<string> masterColumns = new List<string>();
							List<string> detailColumns = new List<string>();
							DataTable masterTable = null;
							DataTable detailTable = null;
							
							// DataSet.Waypoint, DataSet.RouteHeader, and DataSet.TrackHeader
							// will contain all of the columns for all supported geospatial formats
							switch (m_fileTransferDialog.PathDataType)
							{
								case PathDataTypeEnum.Routes:
								{
									masterTable = m_processor.Dataset.RouteHeader;
									detailTable = m_processor.Dataset.RouteDetail;
									break;
								}
								case PathDataTypeEnum.Tracks:
								{
									masterTable = m_processor.Dataset.TrackHeader;
									detailTable = m_processor.Dataset.TrackDetail;
									break;
								}
								case PathDataTypeEnum.Waypoints:
								{
									masterTable = m_processor.Dataset.Waypoint;
									break;
								}
							}
							// This requires PathDataType to be Waypoint, Route or Track, since
							// masterTable is set only in those cases. Waypoints have no detail
							// table, so detailColumns stays empty for them.
							foreach (DataColumn c in masterTable.Columns)
							{
								// Columns carrying the "ExcludeFromMapping" extended property are
								// never offered for mapping. Upload and GetColumnNames apply the
								// same test.
								if (!c.ExtendedProperties.Contains("ExcludeFromMapping"))
								{
									masterColumns.Add(c.ColumnName);
								}
							}
							if (detailTable != null)
							{
								foreach (DataColumn c in detailTable.Columns)
								{
									if (!c.ExtendedProperties.Contains("ExcludeFromMapping"))
									{
										detailColumns.Add(c.ColumnName);
									}
								}
							}
							
							// Check to see if the file type is GPX
							// If it is, we have a dedicated list of columns we need to pass
							// to the column map dialog
							bool optimizedFile = false;
							if (fileType == "GPX")
							{
								switch (m_fileTransferDialog.PathDataType)
								{
									case PathDataTypeEnum.Routes:
									case PathDataTypeEnum.Tracks:
									{
										metadatacolumns = BuildGPXRouteTrackColumns();
										break;
									}
									case PathDataTypeEnum.Waypoints:
									{
										metadatacolumns = BuildGPXWaypointColumns();
										break;
									}
								}
							}
							// KML sets the optimized flag passed to the column dialog. For non-GPX
							// vector formats, metadatacolumns stays null.
							if (fileType == "KML")
							{
								optimizedFile = true;
							}
							ColumnConfigDialog ccDialog = new ColumnConfigDialog(
								m_fileTransferDialog.PathDataType,
								ColumnConfigTransferTypeEnum.ExportToFile,
								optimizedFile,
								masterColumns, detailColumns,
								metadatacolumns, null);
							if (ccDialog.ShowDialog() == DialogResult.Cancel)
							{
								return;
							}

							Application.UseWaitCursor = true;
							Application.DoEvents();

							exportLayer = m_processor.BuildExportLayer(
								m_fileTransferDialog.PathDataType,
								m_fileTransferDialog.RecordsToInclude,
								ccDialog.MasterColumnMap,
								ccDialog.DetailColumnMap);
							// The GPX parameters are built from the same master column map that
							// was used for the layer.
							if (fileType == "GPX")
							{
								exportParameters = m_processor.BuildGPXParameters(
									m_fileTransferDialog.PathDataType,
									ccDialog.MasterColumnMap);
							}
							#endregion
						}
						else
						{
							Application.UseWaitCursor = true;
							Application.DoEvents();

							exportLayer = m_processor.BuildExportLayer(
								m_fileTransferDialog.PathDataType,
								m_fileTransferDialog.RecordsToInclude);
						}
						// A null export layer skips writing and shows no message.
						if (exportLayer != null)
						{
							// The writer is created with an empty parameter list. The GPX options
							// built above reach it only through Open. For every other format,
							// exportParameters is still the empty list made at the top of the
							// method.
							DataWriter writer = DataWriter.Create(fileType, new ParameterList());

							// A writer without CAP_WRITE_TO_FILE is opened on the folder, not the
							// file, and the layer is named after the file name without its
							// extension. For a chosen path ending in "trips.shp", the writer opens
							// the containing folder and the layer is named "trips". A file-capable
							// writer names the layer after the path type instead, for example
							// "Routes".
							if (writer.HasCapabilities(CAP_WRITE_TO_FILE))
							{
								exportLayer.Name = m_fileTransferDialog.PathDataType.ToString();
								writer.Open(m_fileTransferDialog.Filename, exportParameters);
							}
							else
							{
								exportLayer.Name = Path.GetFileNameWithoutExtension(m_fileTransferDialog.Filename);
								writer.Open(Path.GetDirectoryName(m_fileTransferDialog.Filename), exportParameters);
							}
							writer.Layers.Add(exportLayer);
							writer.Write();
							writer.Close();
							MessageBox.Show("The " + m_fileTransferDialog.PathDataType.ToString().ToLower() + 
								" have been exported successfully.", "Export Complete", 
								MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// This runs on every exit, including the early return when the column dialog is
				// cancelled, because a return inside try still passes through finally.
				m_processor.ResetExportExclusionFlags();
				Application.UseWaitCursor = false;
				Application.DoEvents();
			}
		}

		/// <summary>
		/// These are fixed GPX waypoint field names, handed to the column map dialog as the
		/// metadata targets in this order.
		/// </summary>
		private List<String> BuildGPXWaypointColumns()
		{
			List<string> columns = new List<string>();

			columns.Add("Name");
			columns.Add("Comment");
			columns.Add("Description");
			columns.Add("Time");
			columns.Add("Magnetic_Variation");
			columns.Add("Geoid_Height");
			columns.Add("Src");
			columns.Add("Symbol");
			columns.Add("Type");
			columns.Add("Link");

			return columns;
		}

		/// <summary>
		/// Routes and tracks share this one GPX field list; Number appears here but not in the
		/// waypoint list.
		/// </summary>
		private List<String> BuildGPXRouteTrackColumns()
		{
			List<string> columns = new List<string>();

			columns.Add("Name");
			columns.Add("Comment");
			columns.Add("Description");
			columns.Add("Number");
			columns.Add("Src");
			columns.Add("Type");
			columns.Add("Link");
  
			return columns;
		}

		/// <summary>
		/// Downloads waypoints, routes and tracks from a compatible GPS device and saves them
		/// into the PathDataSet datatables.
		/// </summary>
		private void DownloadFromDevice()
		{
			bool connectionOpened = false;
			BMGGPSDevice device = null;
			string results = "";

			try
			{
				DataTransferDialog transferDialog = new DataTransferDialog(
					DataTransferTypeEnum.Download, m_devices, m_processor);
				if (transferDialog.ShowDialog() == DialogResult.OK)
				{
					Application.UseWaitCursor = true;
					Application.DoEvents();

					// FindByName returns null when no device has the chosen name. The return below
					// still passes through finally, which clears the wait cursor.
					device = m_devices.FindByName(transferDialog.DeviceName);
					if (device == null)
					{
						MessageBox.Show("No valid device was selected.", "Error",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					// connectionOpened records that this method opened the connection. The finally
					// block closes only a connection opened here and leaves one that was already
					// open as it was.
					if (device.IsConnectionOpen() == false)
					{
						connectionOpened = true;
						device.Open();
					}
					bool isSupported = false;

					// This passes if any one checked type is supported by the device. The blocks
					// below still run for every checked type.
					isSupported =
						((transferDialog.WaypointsChecked && device.SupportsReadWaypoints) ||
						(transferDialog.RoutesChecked && device.SupportsReadRoutes) ||
						(transferDialog.TracksChecked && device.SupportsReadTracks));
					if (isSupported == false)
					{
						MessageBox.Show("The device you selected does not support downloading the selected data type(s).",
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					if (transferDialog.WaypointsChecked)
					{
						List<SELVOVANWaypoint> waypoints = device.GetWaypoints();

						// A null list from the device is reported as 0, and the waypoint grid is
						// left as it was.
						if (waypoints != null)
						{
							DisplayWaypointsFromList(waypoints);
							results += waypoints.Count + " waypoint(s) downloaded.\n";
						}
						else
						{
							results += "0 waypoint(s) downloaded.\n";
						}
					}
					if (transferDialog.RoutesChecked)
					{
						List<SELVOVANRoute> routes = device.GetRoutes();

						if (routes != null)
						{
							DisplayRoutesFromList(routes);
							results += routes.Count + " route(s) downloaded.\n";
						}
						else
						{
							results += "0 route(s) downloaded.\n";
						}
					}
					if (transferDialog.TracksChecked)
					{
						List<SELVOVANTrack> tracks = device.GetTracks();

						if (tracks != null)
						{
							DisplayTracksFromList(tracks);
							results += tracks.Count + " track(s) downloaded.\n";
						}
						else
						{
							results += "0 track(s) downloaded.\n";
						}
					}
					MessageBox.Show(results, "Download Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Errors from Close are swallowed, so a failing close never raises a second error
				// after the catch has already reported one.
				if (connectionOpened && device != null && device.IsConnectionOpen())
				{
					try
					{
						device.Close();
					}
					catch 
					{
					}
				}
				Application.UseWaitCursor = false;
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Uploads the specified data type from the path manager datasource to the specified
		/// device.
		/// </summary>
		private void UploadToDevice(PathDataTypeEnum defaultType)
		{
			bool connectionOpened = false;
			BMGGPSDevice device = null;
			string results = "";

			try
			{
				DataTransferDialog transferDialog = new DataTransferDialog(DataTransferTypeEnum.Upload, m_devices, m_processor);
				// This only pre-checks the box for the current tab; the user can change the choice
				// in the dialog.
				switch (defaultType)
				{
					case PathDataTypeEnum.Waypoints:
					{
						transferDialog.WaypointsChecked = true;
						break;
					}
					case PathDataTypeEnum.Routes:
					{
						transferDialog.RoutesChecked = true;
						break;
					}
					case PathDataTypeEnum.Tracks:
					{
						transferDialog.TracksChecked = true;
						break;
					}
				}
				if (transferDialog.ShowDialog() == DialogResult.OK)
				{
					List<string> masterCols = new List<string>();
					List<string> detailCols = new List<string>();
					DataTable masterTable = null;
					DataTable detailTable = null;
					PathDataTypeEnum type = PathDataTypeEnum.Waypoints;
					
					// When several types are checked, routes take precedence over tracks, and
					// tracks over waypoints, in choosing the tables and the type whose write
					// support is tested.
					if (transferDialog.RoutesChecked)
					{
						masterTable = m_processor.Dataset.RouteHeader;
						detailTable = m_processor.Dataset.RouteDetail;
						type = PathDataTypeEnum.Routes;
					}
					else if (transferDialog.TracksChecked)
					{
						masterTable = m_processor.Dataset.TrackHeader;
						detailTable = m_processor.Dataset.TrackDetail;
						type = PathDataTypeEnum.Tracks;
					}
					else if (transferDialog.WaypointsChecked)
					{
						masterTable = m_processor.Dataset.Waypoint;
						type = PathDataTypeEnum.Waypoints;
					}
					device = m_devices.FindByName(transferDialog.DeviceName);
					if (device == null)
					{
						MessageBox.Show("No valid device was selected.", "Error",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					if (device.IsConnectionOpen() == false)
					{
						connectionOpened = true;
						device.Open();
					}

					bool deviceSupports = false;
					switch (type)
					{
						case PathDataTypeEnum.Waypoints:
						{
							deviceSupports = device.SupportsWriteWaypoints;
							break;
						}
						case PathDataTypeEnum.Routes:
						{
							deviceSupports = device.SupportsWriteRoutes;
							break;
						}
						case PathDataTypeEnum.Tracks:
						{
							deviceSupports = device.SupportsWriteTracks;
							break;
						}
					}
					if (deviceSupports == false)
					{
						MessageBox.Show("The device you selected does not support uploading " + 
							type.ToString() + ".",
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					// A table with no columns is treated as having no data for that type. && binds
					// tighter than ||, so the detail test applies only when there is a detail
					// table.
					if (masterTable.Columns.Count == 0 ||
						detailTable != null && detailTable.Columns.Count == 0)
					{
						throw new Exception("No data exists for the specified upload type.");
					}

					foreach (DataColumn c in masterTable.Columns)
					{
						if (!c.ExtendedProperties.Contains("ExcludeFromMapping"))
						{
							masterCols.Add(c.ColumnName);
						}
					}
					if (detailTable != null)
					{
						foreach (DataColumn c in detailTable.Columns)
						{
							if (!c.ExtendedProperties.Contains("ExcludeFromMapping"))
							{
								detailCols.Add(c.ColumnName);
							}
						}
					}
					// Upload mapping never uses the optimized layout or a fixed metadata column
					// list.
					ColumnConfigDialog ccDialog = new ColumnConfigDialog(type,
						ColumnConfigTransferTypeEnum.Upload, false, masterCols, detailCols, 
						null, null);												 
					if (ccDialog.ShowDialog() == DialogResult.Cancel)
					{
						return;
					}
					Application.UseWaitCursor = true;
					Application.DoEvents();

					if (transferDialog.WaypointsChecked)
					{
						List<SELVOVANWaypoint> points = m_processor.BuildWaypointList(
							transferDialog.RecordsToInclude,
							ccDialog.MasterColumnMap);

						// A null list is raised as an error for the catch to show, and the device
						// is not called.
						if (points == null)
						{
							throw new Exception("No waypoints were uploaded.");
						}
						device.SendWaypoints(points);

						results = points.Count + " waypoint(s) uploaded.\n";
					}
					else if (transferDialog.RoutesChecked)
					{
						List<SELVOVANRoute> routes = m_processor.BuildRouteList(
							transferDialog.RecordsToInclude,
							ccDialog.MasterColumnMap,
							ccDialog.DetailColumnMap);

						if (routes == null)
						{
							throw new Exception("No routes were uploaded.");
						}
						device.SendRoutes(routes);

						results = routes.Count + " route(s) uploaded.\n";
					}
					else if (transferDialog.TracksChecked)
					{
						// IncludeActiveLog is passed only for tracks.
						List<SELVOVANTrack> tracks = m_processor.BuildTrackList(
							transferDialog.RecordsToInclude,
							ccDialog.MasterColumnMap,
							ccDialog.DetailColumnMap,
							transferDialog.IncludeActiveLog);

						if (tracks == null)
						{
							throw new Exception("No tracks were uploaded.");
						}
						device.SendTracks(tracks);

						results = tracks.Count + " track(s) uploaded.\n";
					}
					MessageBox.Show(results, "Upload Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				if (connectionOpened && device != null && device.IsConnectionOpen())
				{
					try
					{
						device.Close();
					}
					catch 
					{
					}
				}
				Application.UseWaitCursor = false;
				Application.DoEvents();
			}
		}
		#endregion

		#region [ Misc/Utility ]
		/// <summary>
		/// Gets the point count for the specified data type and record set.
		/// </summary>
		/// <param name="pathDataType">A value from the <see cref="PathDataTypeEnum"/> 
		/// enumeration specifying the type of path data point count is being requested.</param>
		/// <param name="includeRecords">A value from the <see cref="IncludeRecordsEnum"/>
		/// enumeration specifying which records in the database should be used to count
		/// the number of waypoint, route or track points.</param>
		/// <returns>A <see cref="System.Int32"/> containing the point count.</returns>
		public int GetPointCount(PathDataTypeEnum pathDataType,
			IncludeRecordsEnum includeRecords)
		{
			return m_processor.GetPointCount(pathDataType, includeRecords);
		}

		/// <summary>
		/// dt starts as an empty table, so a type other than the three listed returns an empty
		/// list.
		/// </summary>
		public List<string> GetColumnNames(PathDataTypeEnum pathDataType)
		{
			DataTable dt = new DataTable();
			List<string> columnNames = new List<string>();

			switch (pathDataType)
			{
				case PathDataTypeEnum.Waypoints:
				{
					dt = m_processor.Dataset.Waypoint;
					break;
				}
				case PathDataTypeEnum.Routes:
				{
					dt = m_processor.Dataset.RouteHeader;
					break;
				}
				case PathDataTypeEnum.Tracks:
				{
					dt = m_processor.Dataset.TrackHeader;
					break;
				}
			}
			foreach (DataColumn c in dt.Columns)
			{
				if (!c.ExtendedProperties.Contains("ExcludeFromMapping"))
				{
					columnNames.Add(c.ColumnName);
				}
			}
			return columnNames;
		}

		/// <summary>
		/// Returns a value indicating whether the specified type of path data exists in the 
		/// path management user interface.
		/// </summary>
		/// <param name="dataType">A value from the <see cref="PathDataTypeEnum"/> enumeration
		/// specifying which type of path data should be checked for existence.</param>
		/// <param name="records">A value from the <see cref="IncludeRecordsEnum"/> enumeration
		/// specifying which rows in the path data datatable should be checked for records.</param>
		/// <returns><value>True</value> if the specified type of path data exists in the 
		/// <see cref="PathDataSet"/> and the passed-in parameters indicate that there are 
		/// passable points as well; otherwise, <value>False</value>.</returns>
		public bool PathDataIsAvailable(PathDataTypeEnum dataType, IncludeRecordsEnum records)
		{
			// This returns false rather than throwing when there is no processor.
			if (m_processor != null)
			{
				return m_processor.PathDataIsAvailable(dataType, records);
			}
			return false;
		}

		/// <summary>
		/// Updates the path datasource with the specified dataset and returns the number of 
		/// path data entries the specified type of path data has after updating the 
		/// datasource.
		/// </summary>
		/// <param name="pathDataType">The path type of the dataset to update (must be either
		/// waypoints, routes or tracks.</param>
		/// <param name="dataSet">The <see cref="PathDataSet"/> object that contains the 
		/// updated path datasource information.</param>
		/// <returns>The number of entries that the specified route datatable has after 
		/// updating the datasource.</returns>
		public int UpdatePathData(PathDataTypeEnum pathDataType, PathDataSet dataSet)
		{
			// For routes and tracks, the count is header rows, not points. After any error, the
			// method shows it and returns 0.
			int dataCount = 0;

			try
			{
				m_processor.UpdatePathData(pathDataType, dataSet);
				switch (pathDataType)
				{
					case PathDataTypeEnum.Waypoints:
					{
						RefreshWaypointDatasource();
						dataCount = m_processor.Dataset.Waypoint.Rows.Count;
						break;
					}
					case PathDataTypeEnum.Routes:
					{
						RefreshRouteDatasource();
						dataCount = m_processor.Dataset.RouteHeader.Rows.Count;
						break;
					}
					case PathDataTypeEnum.Tracks:
					{
						RefreshTrackDatasource();
						dataCount = m_processor.Dataset.TrackHeader.Rows.Count;
						break;
					}
				}
				return dataCount;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return 0;
			}
			finally
			{
				// This re-enables the transfer menus and clears the wait cursor whether or not the
				// update succeeded.
				Transferring = false;
			}
		}
		#endregion

		#region [ Miscellaneous ]
		private PathDataTypeEnum SelectedTabPathType()
		{
			// Waypoint is the fallback when no known tab is selected.
			PathDataTypeEnum type = PathDataTypeEnum.Waypoints;

			if (m_pathTabControl.SelectedTab == m_waypointTabPage)
			{
				type = PathDataTypeEnum.Waypoints;
			}
			else if (m_pathTabControl.SelectedTab == m_routeTabPage)
			{
				type = PathDataTypeEnum.Routes;
			}
			else if (m_pathTabControl.SelectedTab == m_trackTabPage)
			{
				type = PathDataTypeEnum.Tracks;
			}
			return type;
		}
		#endregion
		#endregion

		#endregion

		#region [ Designer ]
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathManagerDialog));
			this.m_mainMenu = new System.Windows.Forms.MenuStrip();
			this.m_fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_fileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_transferMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_uploadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_transferMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_mapInfoImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_mapInfoExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_pathTabControl = new System.Windows.Forms.TabControl();
			this.m_waypointTabPage = new System.Windows.Forms.TabPage();
			this.m_routeTabPage = new System.Windows.Forms.TabPage();
			this.m_routeSplitContainer = new System.Windows.Forms.SplitContainer();
			this.m_trackTabPage = new System.Windows.Forms.TabPage();
			this.m_waypointDataControl = new GeographicTrackerControls.PathDataGridControl();
			this.m_routeHeaderDataControl = new GeographicTrackerControls.PathDataGridControl();
			this.m_routeDetailDataControl = new GeographicTrackerControls.PathDataGridControl();
			this.m_trackSplitContainer = new System.Windows.Forms.SplitContainer();
			this.m_trackHeaderDataControl = new GeographicTrackerControls.PathDataGridControl();
			this.m_trackDetailDataControl = new GeographicTrackerControls.PathDataGridControl();
			this.m_mainMenu.SuspendLayout();
			this.m_pathTabControl.SuspendLayout();
			this.m_waypointTabPage.SuspendLayout();
			this.m_routeTabPage.SuspendLayout();
			this.m_routeSplitContainer.Panel1.SuspendLayout();
			this.m_routeSplitContainer.Panel2.SuspendLayout();
			this.m_routeSplitContainer.SuspendLayout();
			this.m_trackTabPage.SuspendLayout();
			this.m_trackSplitContainer.Panel1.SuspendLayout();
			this.m_trackSplitContainer.Panel2.SuspendLayout();
			this.m_trackSplitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_mainMenu
			// 
			this.m_mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_fileMenuItem,
				this.m_transferMenuItem});
			this.m_mainMenu.Location = new System.Drawing.Point(0, 0);
			this.m_mainMenu.Name = "m_mainMenu";
			this.m_mainMenu.Size = new System.Drawing.Size(542, 24);
			this.m_mainMenu.TabIndex = 3;
			// 
			// m_fileMenuItem
			// 
			this.m_fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_importMenuItem,
				this.m_exportMenuItem,
				this.toolStripMenuItem1,
				this.m_fileExitMenuItem});
			this.m_fileMenuItem.Name = "m_fileMenuItem";
			this.m_fileMenuItem.Size = new System.Drawing.Size(35, 20);
			this.m_fileMenuItem.Text = "&File";
			// 
			// m_importMenuItem
			// 
			this.m_importMenuItem.Name = "m_importMenuItem";
			this.m_importMenuItem.Size = new System.Drawing.Size(173, 22);
			this.m_importMenuItem.Text = "&Import";
			this.m_importMenuItem.Click += new System.EventHandler(this.m_importMenuItem_Click);
			// 
			// m_exportMenuItem
			// 
			this.m_exportMenuItem.Name = "m_exportMenuItem";
			this.m_exportMenuItem.Size = new System.Drawing.Size(173, 22);
			this.m_exportMenuItem.Text = "&Export";
			this.m_exportMenuItem.Click += new System.EventHandler(this.m_exportMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(170, 6);
			// 
			// m_fileExitMenuItem
			// 
			this.m_fileExitMenuItem.Name = "m_fileExitMenuItem";
			this.m_fileExitMenuItem.Size = new System.Drawing.Size(173, 22);
			this.m_fileExitMenuItem.Text = "E&xit Path Manager";
			this.m_fileExitMenuItem.Click += new System.EventHandler(this.m_fileExitMenuItem_Click);
			// 
			// m_transferMenuItem
			// 
			this.m_transferMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_uploadMenuItem,
				this.m_downloadMenuItem,
				this.m_transferMenuSeparator1,
				this.m_mapInfoImportMenuItem,
				this.m_mapInfoExportMenuItem});
			this.m_transferMenuItem.Name = "m_transferMenuItem";
			this.m_transferMenuItem.Size = new System.Drawing.Size(60, 20);
			this.m_transferMenuItem.Text = "&Transfer";
			// 
			// m_uploadMenuItem
			// 
			this.m_uploadMenuItem.Name = "m_uploadMenuItem";
			this.m_uploadMenuItem.Size = new System.Drawing.Size(185, 22);
			this.m_uploadMenuItem.Text = "&Upload to GPS";
			this.m_uploadMenuItem.Click += new System.EventHandler(this.m_uploadMenuItem_Click);
			// 
			// m_downloadMenuItem
			// 
			this.m_downloadMenuItem.Name = "m_downloadMenuItem";
			this.m_downloadMenuItem.Size = new System.Drawing.Size(185, 22);
			this.m_downloadMenuItem.Text = "&Download from GPS";
			this.m_downloadMenuItem.Click += new System.EventHandler(this.m_downloadMenuItem_Click);
			// 
			// m_transferMenuSeparator1
			// 
			this.m_transferMenuSeparator1.Name = "m_transferMenuSeparator1";
			this.m_transferMenuSeparator1.Size = new System.Drawing.Size(182, 6);
			this.m_transferMenuSeparator1.Visible = false;
			// 
			// m_mapInfoImportMenuItem
			// 
			this.m_mapInfoImportMenuItem.Name = "m_mapInfoImportMenuItem";
			this.m_mapInfoImportMenuItem.Size = new System.Drawing.Size(185, 22);
			this.m_mapInfoImportMenuItem.Text = "&Import from MapInfo";
			this.m_mapInfoImportMenuItem.Visible = false;
			this.m_mapInfoImportMenuItem.Click += new System.EventHandler(this.m_mapInfoImportMenuItem_Click);
			// 
			// m_mapInfoExportMenuItem
			// 
			this.m_mapInfoExportMenuItem.Name = "m_mapInfoExportMenuItem";
			this.m_mapInfoExportMenuItem.Size = new System.Drawing.Size(185, 22);
			this.m_mapInfoExportMenuItem.Text = "&Export to MapInfo";
			this.m_mapInfoExportMenuItem.Visible = false;
			this.m_mapInfoExportMenuItem.Click += new System.EventHandler(this.m_mapInfoExportMenuItem_Click);
			// 
			// m_pathTabControl
			// 
			this.m_pathTabControl.Controls.Add(this.m_waypointTabPage);
			this.m_pathTabControl.Controls.Add(this.m_routeTabPage);
			this.m_pathTabControl.Controls.Add(this.m_trackTabPage);
			this.m_pathTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pathTabControl.Location = new System.Drawing.Point(0, 24);
			this.m_pathTabControl.Name = "m_pathTabControl";
			this.m_pathTabControl.SelectedIndex = 0;
			this.m_pathTabControl.Size = new System.Drawing.Size(542, 242);
			this.m_pathTabControl.TabIndex = 4;
			// 
			// m_waypointTabPage
			// 
			this.m_waypointTabPage.Controls.Add(this.m_waypointDataControl);
			this.m_waypointTabPage.Location = new System.Drawing.Point(4, 22);
			this.m_waypointTabPage.Name = "m_waypointTabPage";
			this.m_waypointTabPage.Padding = new System.Windows.Forms.Padding(2);
			this.m_waypointTabPage.Size = new System.Drawing.Size(534, 216);
			this.m_waypointTabPage.TabIndex = 0;
			this.m_waypointTabPage.Text = "Waypoints";
			// 
			// m_routeTabPage
			// 
			this.m_routeTabPage.Controls.Add(this.m_routeSplitContainer);
			this.m_routeTabPage.Location = new System.Drawing.Point(4, 22);
			this.m_routeTabPage.Name = "m_routeTabPage";
			this.m_routeTabPage.Size = new System.Drawing.Size(534, 216);
			this.m_routeTabPage.TabIndex = 1;
			this.m_routeTabPage.Text = "Routes";
			// 
			// m_routeSplitContainer
			// 
			this.m_routeSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_routeSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_routeSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.m_routeSplitContainer.Name = "m_routeSplitContainer";
			this.m_routeSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.m_routeSplitContainer.Panel1.Controls.Add(this.m_routeHeaderDataControl);
			this.m_routeSplitContainer.Panel2.Controls.Add(this.m_routeDetailDataControl);
			this.m_routeSplitContainer.Size = new System.Drawing.Size(534, 216);
			this.m_routeSplitContainer.SplitterDistance = 109;
			this.m_routeSplitContainer.TabIndex = 0;
			// 
			// m_trackTabPage
			// 
			this.m_trackTabPage.Controls.Add(this.m_trackSplitContainer);
			this.m_trackTabPage.Location = new System.Drawing.Point(4, 22);
			this.m_trackTabPage.Name = "m_trackTabPage";
			this.m_trackTabPage.Size = new System.Drawing.Size(534, 216);
			this.m_trackTabPage.TabIndex = 2;
			this.m_trackTabPage.Text = "Tracks";
			// 
			// m_waypointDataControl
			// 
			this.m_waypointDataControl.AllowSelection = true;
			this.m_waypointDataControl.AllowSorting = true;
			this.m_waypointDataControl.ClearButtonVisible = true;
			this.m_waypointDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_waypointDataControl.Location = new System.Drawing.Point(2, 2);
			this.m_waypointDataControl.Name = "m_waypointDataControl";
			this.m_waypointDataControl.PathDataType = GeographicTrackerLibrary.PathDataTypeEnum.Waypoints;
			this.m_waypointDataControl.ShowAddDeleteButtons = false;
			this.m_waypointDataControl.Size = new System.Drawing.Size(530, 212);
			this.m_waypointDataControl.TabIndex = 0;
			this.m_waypointDataControl.SelectAllClicked += new System.EventHandler(this.m_waypointDataControl_SelectAllClicked);
			this.m_waypointDataControl.ClearClicked += new System.EventHandler(this.m_waypointDataControl_ClearClicked);
			this.m_waypointDataControl.DeselectAllClicked += new System.EventHandler(this.m_waypointDataControl_DeselectAllClicked);
			// 
			// m_routeHeaderDataControl
			// 
			this.m_routeHeaderDataControl.AllowSelection = true;
			this.m_routeHeaderDataControl.AllowSorting = true;
			this.m_routeHeaderDataControl.ClearButtonVisible = false;
			this.m_routeHeaderDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_routeHeaderDataControl.Location = new System.Drawing.Point(0, 0);
			this.m_routeHeaderDataControl.Name = "m_routeHeaderDataControl";
			this.m_routeHeaderDataControl.PathDataType = GeographicTrackerLibrary.PathDataTypeEnum.Routes;
			this.m_routeHeaderDataControl.ShowAddDeleteButtons = false;
			this.m_routeHeaderDataControl.Size = new System.Drawing.Size(530, 105);
			this.m_routeHeaderDataControl.TabIndex = 1;
			this.m_routeHeaderDataControl.SelectAllClicked += new System.EventHandler(this.m_routeHeaderDataControl_SelectAllClicked);
			this.m_routeHeaderDataControl.ClearClicked += new System.EventHandler(this.m_routeHeaderDataControl_ClearClicked);
			this.m_routeHeaderDataControl.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_routeHeaderDataControl_CellValueChanged);
			this.m_routeHeaderDataControl.DeselectAllClicked += new System.EventHandler(this.m_routeHeaderDataControl_DeselectAllClicked);
			// 
			// m_routeDetailDataControl
			// 
			this.m_routeDetailDataControl.AllowSelection = true;
			this.m_routeDetailDataControl.AllowSorting = false;
			this.m_routeDetailDataControl.ClearButtonVisible = false;
			this.m_routeDetailDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_routeDetailDataControl.Location = new System.Drawing.Point(0, 0);
			this.m_routeDetailDataControl.Name = "m_routeDetailDataControl";
			this.m_routeDetailDataControl.PathDataType = GeographicTrackerLibrary.PathDataTypeEnum.Waypoints;
			this.m_routeDetailDataControl.ShowAddDeleteButtons = false;
			this.m_routeDetailDataControl.Size = new System.Drawing.Size(530, 99);
			this.m_routeDetailDataControl.TabIndex = 1;
			this.m_routeDetailDataControl.SelectAllClicked += new System.EventHandler(this.m_routeDetailDataControl_SelectAllClicked);
			this.m_routeDetailDataControl.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_routeDetailDataControl_CellValueChanged);
			this.m_routeDetailDataControl.DeselectAllClicked += new System.EventHandler(this.m_routeDetailDataControl_DeselectAllClicked);
			// 
			// m_trackSplitContainer
			// 
			this.m_trackSplitContainer.BackColor = System.Drawing.Color.Transparent;
			this.m_trackSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_trackSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_trackSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.m_trackSplitContainer.Name = "m_trackSplitContainer";
			this.m_trackSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.m_trackSplitContainer.Panel1.Controls.Add(this.m_trackHeaderDataControl);
			this.m_trackSplitContainer.Panel2.Controls.Add(this.m_trackDetailDataControl);
			this.m_trackSplitContainer.Size = new System.Drawing.Size(534, 216);
			this.m_trackSplitContainer.SplitterDistance = 109;
			this.m_trackSplitContainer.TabIndex = 1;
			// 
			// m_trackHeaderDataControl
			// 
			this.m_trackHeaderDataControl.AllowSelection = true;
			this.m_trackHeaderDataControl.AllowSorting = true;
			this.m_trackHeaderDataControl.ClearButtonVisible = false;
			this.m_trackHeaderDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_trackHeaderDataControl.Location = new System.Drawing.Point(0, 0);
			this.m_trackHeaderDataControl.Name = "m_trackHeaderDataControl";
			this.m_trackHeaderDataControl.PathDataType = GeographicTrackerLibrary.PathDataTypeEnum.Tracks;
			this.m_trackHeaderDataControl.ShowAddDeleteButtons = false;
			this.m_trackHeaderDataControl.Size = new System.Drawing.Size(530, 105);
			this.m_trackHeaderDataControl.TabIndex = 1;
			this.m_trackHeaderDataControl.SelectAllClicked += new System.EventHandler(this.m_trackHeaderDataControl_SelectAllClicked);
			this.m_trackHeaderDataControl.ClearClicked += new System.EventHandler(this.m_trackHeaderDataControl_ClearClicked);
			this.m_trackHeaderDataControl.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_trackHeaderDataControl_CellValueChanged);
			this.m_trackHeaderDataControl.DeselectAllClicked += new System.EventHandler(this.m_trackHeaderDataControl_DeselectAllClicked);
			// 
			// m_trackDetailDataControl
			// 
			this.m_trackDetailDataControl.AllowSelection = true;
			this.m_trackDetailDataControl.AllowSorting = false;
			this.m_trackDetailDataControl.ClearButtonVisible = false;
			this.m_trackDetailDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_trackDetailDataControl.Location = new System.Drawing.Point(0, 0);
			this.m_trackDetailDataControl.Name = "m_trackDetailDataControl";
			this.m_trackDetailDataControl.PathDataType = GeographicTrackerLibrary.PathDataTypeEnum.Trackpoints;
			this.m_trackDetailDataControl.ShowAddDeleteButtons = false;
			this.m_trackDetailDataControl.Size = new System.Drawing.Size(530, 99);
			this.m_trackDetailDataControl.TabIndex = 1;
			this.m_trackDetailDataControl.SelectAllClicked += new System.EventHandler(this.m_trackDetailDataControl_SelectAllClicked);
			this.m_trackDetailDataControl.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_trackDetailDataControl_CellValueChanged);
			this.m_trackDetailDataControl.DeselectAllClicked += new System.EventHandler(this.m_trackDetailDataControl_DeselectAllClicked);
			// 
			// PathManagerDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(542, 266);
			this.Controls.Add(this.m_pathTabControl);
			this.Controls.Add(this.m_mainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(550, 300);
			this.Name = "PathManagerDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Path Manager";
			this.Load += new System.EventHandler(this.PathManagerDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PathManagerDialog_FormClosing);
			this.m_mainMenu.ResumeLayout(false);
			this.m_mainMenu.PerformLayout();
			this.m_pathTabControl.ResumeLayout(false);
			this.m_waypointTabPage.ResumeLayout(false);
			this.m_routeTabPage.ResumeLayout(false);
			this.m_routeSplitContainer.Panel1.ResumeLayout(false);
			this.m_routeSplitContainer.Panel2.ResumeLayout(false);
			this.m_routeSplitContainer.ResumeLayout(false);
			this.m_trackTabPage.ResumeLayout(false);
			this.m_trackSplitContainer.Panel1.ResumeLayout(false);
			this.m_trackSplitContainer.Panel2.ResumeLayout(false);
			this.m_trackSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
