/*
 * Lets the user pick a file path with a browse button and shows it in a read-only text box beside
 * a label. Clicking the button opens an open or a custom save dialog, chosen by Operation and
 * seeded with the current text and Filter. Accepting the dialog writes the path back and raises
 * FilenameChanged. Every text change also copies the path into the tooltip, so a long path can be
 * read on hover.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    #region FilenameControl

    public class FilenameControl : System.Windows.Forms.UserControl
    {
        #region Private Declarations

        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel m_tableLayoutPanel;
        private System.Windows.Forms.Label m_fileLabel;
        private System.Windows.Forms.TextBox m_filenameTextBox;
        private System.Windows.Forms.Button m_browseButton;
        private FileOperation m_operation;  
        private string m_filter;
        private System.Windows.Forms.ToolTip m_toolTip;

        #endregion

        #region FilenameControl Events

        /// <summary>
        /// Raised only when a dialog is accepted, not when Filename is set from code.
        /// </summary>
        public event EventHandler FilenameChanged;

        #endregion

        #region FilenameControl Constructors

        public FilenameControl()
        {
            this.InitializeComponent();

            m_operation = FileOperation.Open;
            m_filter = "";

            // InitializeComponent has to run first, because it creates the tooltip and text box
            // used here.
            m_toolTip.SetToolTip(this.m_filenameTextBox, m_filenameTextBox.Text);
        }

        #endregion

        #region FilenameControl Properties

        public FileOperation Operation
        {
            get
            {
                return m_operation;
            }
            set
            {
                m_operation = value;
            }

        }   

        public string  Filename
        {
            get
            {
                // Only the getter trims, so setting "  a.txt " reads back as "a.txt". Setting
                // still fires TextChanged, which refreshes the tooltip.
                return m_filenameTextBox.Text.Trim();
            }
            set
            {
                m_filenameTextBox.Text = value;
            }
        }

        public string LabelText
        {
            get
            {
                return m_fileLabel.Text;
            }
            set
            {
                m_fileLabel.Text = value;
            }
        }

        public System.Drawing.Size BrowseButtonSize
        {
            get
            {
                return m_browseButton.Size;
            }
            set
            {
                m_browseButton.Size = value;
            }
        }

        /// <summary>
        /// Passed unchanged to the dialog's Filter, which throws ArgumentException if the pattern
        /// is malformed.
        /// </summary>
        public string Filter
        {
            set
            {
                m_filter = value;
            }
        }

        /// <summary>
        /// Hidden from the designer and never serialized, so it can only be set from code at
        /// runtime.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
        Browsable(false)
        ]  
        public float FirstColumnWidth
        {
            get
            {
                // Read back from the text box's measured position rather than the stored width.
                // For example, with Left at 58 and a margin of 3, it returns 55.
                return m_filenameTextBox.Left - m_tableLayoutPanel.Margin.Left;
            }
            set
            {
                // Changing column 0 to Absolute stops it from auto-sizing to the label, so the
                // width set here is what takes effect.
                m_tableLayoutPanel.ColumnStyles[0].SizeType = System.Windows.Forms.SizeType.Absolute;
                m_tableLayoutPanel.ColumnStyles[0].Width = value;
            }
        }

        #endregion

        #region FilenameControl Event Handlers

        private void m_browseButton_Click(object sender, System.EventArgs e)
        {
            // Any value other than Open leads to the save dialog.
            if (m_operation == FileOperation.Open)
            {
                ShowOpenFileDialog();
            }
            else
            {
                ShowSaveFileDialog(); 
            }
        }

        #endregion

        #region FilenameControl Methods

        private void ShowOpenFileDialog()
        { 
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = m_filter;
            // Seeding the dialog with the current path lets it start from the file already chosen.
            openFileDialog.FileName = m_filenameTextBox.Text;
            DialogResult result = openFileDialog.ShowDialog();
       
            // On cancel the text stays unchanged and no event is raised.
            if (result == DialogResult.OK)
            {
                m_filenameTextBox.Text = openFileDialog.FileName;

                if (this.FilenameChanged != null)
                    FilenameChanged(this, new EventArgs());
            }     
        }

        private void ShowSaveFileDialog()
        { 
            CustomSaveFileDialog saveFileDialog = new CustomSaveFileDialog();

            saveFileDialog.Filter = m_filter;
            saveFileDialog.FileName = m_filenameTextBox.Text;
            DialogResult result = saveFileDialog.ShowDialog();
       
            if (result == DialogResult.OK)
            {
                m_filenameTextBox.Text = saveFileDialog.FileName;

                if (this.FilenameChanged != null)
                    FilenameChanged(this, new EventArgs());
            }
        }

        #endregion

        #region FilenameControl Overridden Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs whatever the value of disposing. Clearing the field makes a later call skip
            // this step.
            if (m_toolTip != null)
            {
                m_toolTip.Dispose();
                m_toolTip = null;
            }

            base.Dispose(disposing);
        }

        #endregion
        
        #region Windows Form Designer generated code

        /// <summary>
        /// MinimumSize and MaximumSize fix the control's height at 28 pixels while its width can
        /// vary.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            m_tableLayoutPanel = new GeographicTrackerControls.DoubleBufferedTableLayoutPanel(this.components);
            m_fileLabel = new System.Windows.Forms.Label();
            m_filenameTextBox = new System.Windows.Forms.TextBox();
            m_browseButton = new System.Windows.Forms.Button();
            m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            m_tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            m_tableLayoutPanel.ColumnCount = 3;
            m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_tableLayoutPanel.Controls.Add(m_fileLabel, 0, 0);
            m_tableLayoutPanel.Controls.Add(m_filenameTextBox, 1, 0);
            m_tableLayoutPanel.Controls.Add(m_browseButton, 2, 0);
            m_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            m_tableLayoutPanel.RowCount = 1;
            m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_tableLayoutPanel.Size = new System.Drawing.Size(315, 28);
            m_tableLayoutPanel.TabIndex = 0;
            // 
            // m_fileLabel
            // 
            m_fileLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            m_fileLabel.AutoSize = true;
            m_fileLabel.Location = new System.Drawing.Point(3, 7);
            m_fileLabel.Name = "m_fileLabel";
            m_fileLabel.Size = new System.Drawing.Size(49, 13);
            m_fileLabel.TabIndex = 0;
            m_fileLabel.Text = "Filename";
            // 
            // m_filenameTextBox
            // 
            m_filenameTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            m_filenameTextBox.Location = new System.Drawing.Point(58, 4);
            m_filenameTextBox.Name = "m_filenameTextBox";
            m_filenameTextBox.ReadOnly = true;
            m_filenameTextBox.Size = new System.Drawing.Size(224, 20);
            m_filenameTextBox.TabIndex = 1;
            m_filenameTextBox.TextChanged += new System.EventHandler(this.m_filenameTextBox_TextChanged);
            // 
            // m_browseButton
            // 
            m_browseButton.Dock = System.Windows.Forms.DockStyle.Fill;
            m_browseButton.Location = new System.Drawing.Point(288, 3);
            m_browseButton.Name = "m_browseButton";
            m_browseButton.Size = new System.Drawing.Size(24, 22);
            m_browseButton.TabIndex = 2;
            m_browseButton.Text = "...";
            m_browseButton.UseVisualStyleBackColor = true;
            m_browseButton.Click += new System.EventHandler(this.m_browseButton_Click);
            // 
            // m_toolTip
            // 
            m_toolTip.ShowAlways = true;
            m_toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.m_toolTip_Popup);
            // 
            // FilenameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(m_tableLayoutPanel);
            this.MaximumSize = new System.Drawing.Size(700, 28);
            this.MinimumSize = new System.Drawing.Size(0, 28);
            this.Name = "FilenameControl";
            this.Size = new System.Drawing.Size(315, 28);
            m_tableLayoutPanel.ResumeLayout(false);
            m_tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        // A tooltip with no text is never shown, so the path is handed to it as it changes
        private void m_filenameTextBox_TextChanged(object sender, EventArgs e)
        {
            m_toolTip.SetToolTip(this.m_filenameTextBox, m_filenameTextBox.Text);
        }

        private void m_toolTip_Popup(object sender, PopupEventArgs e)
        {
            // Refreshes the text just before the tip shows, but only for the text box.
            if (e.AssociatedControl == m_filenameTextBox)
            {
                m_toolTip.SetToolTip(this.m_filenameTextBox, m_filenameTextBox.Text);
            }
        }

    }
    #endregion
}
