/*
 * Wraps a DataGridView with a row of buttons and passes its user actions on as this control's own
 * events, with this control as sender. The owner binds and changes the data through DataGrid.
 * AllowSorting applies its rule to the existing columns, and ColumnAdded applies it to every
 * column added later. The constructor sets the defaults through the properties so the buttons and
 * columns match the fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    /// <summary>
    /// A grid of path records with Select All, Deselect All and Clear buttons. The buttons only
    /// raise their events; the owner changes the data behind the grid.
    /// </summary>
    public class PathDataGridControl : UserControl
    {
        #region [ Member Variables ]

        /// <summary>
        /// Each of these flags is changed through its property, which also updates the matching
        /// buttons or columns.
        /// </summary>
        private bool m_allowSelection;
        private bool m_allowSorting;
        private bool m_clearButtonVisible;
        /// <summary>
        /// Stored only; nothing in this control reads it.
        /// </summary>
        private bool m_showAddDeleteButtons;
        private PathDataTypeEnum m_pathDataType;

        private DataGridView m_dataGrid;
        private FlowLayoutPanel m_buttonPanel;
        private Button m_selectAllButton;
        private Button m_deselectAllButton;
        private Button m_clearButton;

        #endregion

        #region [ Events ]

        public event EventHandler SelectAllClicked;
        public event EventHandler DeselectAllClicked;
        public event EventHandler ClearClicked;
        /// <summary>
        /// Raised for each grid cell change, passing the grid's row and column indexes in e
        /// unchanged.
        /// </summary>
        public event DataGridViewCellEventHandler CellValueChanged;

        #endregion

        #region [ Constructors ]

        public PathDataGridControl()
        {
            InitializeComponent();
            // Goes through the properties, not the fields, so the buttons are shown and columns
            // added later become sortable.
            AllowSelection = true;
            AllowSorting = true;
            ClearButtonVisible = true;
        }

        #endregion

        #region [ Properties ]

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridView DataGrid
        {
            // The owner binds data and adds columns through this; new columns pick up the sort
            // rule from ColumnAdded.
            get { return m_dataGrid; }
        }

        /// <summary>
        /// Shows the Select All and Deselect All buttons.
        /// </summary>
        public bool AllowSelection
        {
            get { return m_allowSelection; }
            set
            {
                m_allowSelection = value;
                m_selectAllButton.Visible = value;
                m_deselectAllButton.Visible = value;
            }
        }

        /// <summary>
        /// Whether the columns, including those added later, sort when their header is clicked.
        /// </summary>
        public bool AllowSorting
        {
            get { return m_allowSorting; }
            set
            {
                m_allowSorting = value;
                foreach (DataGridViewColumn column in m_dataGrid.Columns)
                    SetSortMode(column);
            }
        }

        public bool ClearButtonVisible
        {
            get { return m_clearButtonVisible; }
            set
            {
                m_clearButtonVisible = value;
                m_clearButton.Visible = value;
            }
        }

        /// <summary>
        /// Kept for the forms that set it; this grid has no add or delete buttons.
        /// </summary>
        public bool ShowAddDeleteButtons
        {
            get { return m_showAddDeleteButtons; }
            set { m_showAddDeleteButtons = value; }
        }

        /// <summary>
        /// The kind of path record the grid holds.
        /// </summary>
        public PathDataTypeEnum PathDataType
        {
            get { return m_pathDataType; }
            // Stored only; the grid does not use it.
            set { m_pathDataType = value; }
        }

        #endregion

        #region [ Methods ]

        private void SetSortMode(DataGridViewColumn column)
        {
            // For example, with AllowSorting false each column becomes NotSortable and header
            // clicks do not reorder rows.
            column.SortMode = m_allowSorting ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        private void m_dataGrid_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            SetSortMode(e.Column);
        }

        /// <summary>
        /// A ticked check box is committed at once, so CellValueChanged follows the click rather
        /// than waiting for the cell to be left.
        /// </summary>
        private void m_dataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only check box cells are committed early; text cells still commit when they are
            // left.
            if (m_dataGrid.IsCurrentCellDirty && m_dataGrid.CurrentCell is DataGridViewCheckBoxCell)
                m_dataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void m_dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards the grid's event with this control as sender.
            if (CellValueChanged != null)
                CellValueChanged(this, e);
        }

        private void m_selectAllButton_Click(object sender, EventArgs e)
        {
            // Forwards the button's click args with this control as sender; the owner decides what
            // selecting means.
            if (SelectAllClicked != null)
                SelectAllClicked(this, e);
        }

        private void m_deselectAllButton_Click(object sender, EventArgs e)
        {
            if (DeselectAllClicked != null)
                DeselectAllClicked(this, e);
        }

        private void m_clearButton_Click(object sender, EventArgs e)
        {
            if (ClearClicked != null)
                ClearClicked(this, e);
        }

        /// <summary>
        /// The button panel is added last, so it docks first along the bottom, sized to its
        /// buttons, and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            m_dataGrid = new DataGridView();
            m_buttonPanel = new FlowLayoutPanel();
            m_selectAllButton = new Button();
            m_deselectAllButton = new Button();
            m_clearButton = new Button();
            ((ISupportInitialize)(m_dataGrid)).BeginInit();
            m_buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGrid
            // 
            // Rows come only from the bound data, so Rows.Count is the record count.
            m_dataGrid.AllowUserToAddRows = false;
            m_dataGrid.AllowUserToDeleteRows = false;
            m_dataGrid.Dock = DockStyle.Fill;
            m_dataGrid.Name = "m_dataGrid";
            m_dataGrid.TabIndex = 0;
            m_dataGrid.ColumnAdded += new DataGridViewColumnEventHandler(m_dataGrid_ColumnAdded);
            m_dataGrid.CurrentCellDirtyStateChanged += new EventHandler(m_dataGrid_CurrentCellDirtyStateChanged);
            m_dataGrid.CellValueChanged += new DataGridViewCellEventHandler(m_dataGrid_CellValueChanged);
            // 
            // m_buttonPanel
            // 
            m_buttonPanel.AutoSize = true;
            m_buttonPanel.Controls.Add(m_selectAllButton);
            m_buttonPanel.Controls.Add(m_deselectAllButton);
            m_buttonPanel.Controls.Add(m_clearButton);
            m_buttonPanel.Dock = DockStyle.Bottom;
            m_buttonPanel.Name = "m_buttonPanel";
            m_buttonPanel.TabIndex = 1;
            // 
            // m_selectAllButton
            // 
            m_selectAllButton.Name = "m_selectAllButton";
            m_selectAllButton.Size = new Size(80, 23);
            m_selectAllButton.TabIndex = 0;
            m_selectAllButton.Text = "Select All";
            m_selectAllButton.UseVisualStyleBackColor = true;
            m_selectAllButton.Click += new EventHandler(m_selectAllButton_Click);
            // 
            // m_deselectAllButton
            // 
            m_deselectAllButton.Name = "m_deselectAllButton";
            m_deselectAllButton.Size = new Size(80, 23);
            m_deselectAllButton.TabIndex = 1;
            m_deselectAllButton.Text = "Deselect All";
            m_deselectAllButton.UseVisualStyleBackColor = true;
            m_deselectAllButton.Click += new EventHandler(m_deselectAllButton_Click);
            // 
            // m_clearButton
            // 
            m_clearButton.Name = "m_clearButton";
            m_clearButton.Size = new Size(80, 23);
            m_clearButton.TabIndex = 2;
            m_clearButton.Text = "Clear";
            m_clearButton.UseVisualStyleBackColor = true;
            m_clearButton.Click += new EventHandler(m_clearButton_Click);
            // 
            // PathDataGridControl
            // 
            this.Controls.Add(m_dataGrid);
            this.Controls.Add(m_buttonPanel);
            this.Name = "PathDataGridControl";
            this.Size = new Size(530, 212);
            ((ISupportInitialize)(m_dataGrid)).EndInit();
            m_buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
