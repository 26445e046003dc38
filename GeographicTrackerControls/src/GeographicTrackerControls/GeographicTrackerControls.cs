/*
 * Three Windows Forms controls: a panel of serial-port settings, a tab control that paints
 * gradient bitmaps behind its pages, and a panel for picking a log folder and file prefix. Each
 * panel builds its child controls in InitializeComponent inside a TableLayoutPanel. Its public
 * properties read and write those child controls directly, so a value is whatever the UI currently
 * shows. FirstColumnWidth on both panels lets a host form line up their label columns. The tab
 * control rebuilds its page bitmaps whenever a colour changes and on every paint.
 */
using System;
using GeographicTrackerLibrary;
using GeoTrackNET;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace GeographicTrackerControls
{
    // Communications port selection control
    public class CommPortControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel m_tableLayoutPanel;
        private ComboBox m_stopBitsComboBox;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private ComboBox m_portComboBox;
        private ComboBox m_baudRateComboBox;
        private ComboBox m_dataBitsComboBox;
        private ComboBox m_parityComboBox;

        public CommPortControl()
        {
            InitializeComponent();

            // Maps display text to port number, e.g. "COM3" to 3; the loop adds COM1 through
            // COM12.
            Dictionary<string, int> comPorts = new Dictionary<string, int>();

            for (int port = 1; port <= 12; port++)
                comPorts.Add("COM" + port.ToString(), port);

            // Binding a dictionary yields KeyValuePair items, so Key is shown and Value becomes
            // SelectedValue, which the Port property reads.
            m_portComboBox.DisplayMember = "Key";
            m_portComboBox.ValueMember = "Value";
            m_portComboBox.DataSource = new BindingSource(comPorts, null);

            Utilities.PopulateComboBox(m_stopBitsComboBox, typeof(GPSStopBits), GPSStopBits.GPSStopBitsOnePointFive);
            Utilities.PopulateComboBox(m_parityComboBox, typeof(GPSParity));
            
            // Setup default communication paramaters
            m_portComboBox.SelectedValue = 1;
            // Baud rate and data bits hold plain string items, so these defaults select only
            // because the strings equal the list entries exactly.
            m_baudRateComboBox.SelectedItem = "9600";
            m_stopBitsComboBox.SelectedItem = "1";
            m_dataBitsComboBox.SelectedItem = "8";
            m_parityComboBox.SelectedItem = "None";
        }

        public int Port
        {
            get
            {
                // SelectedValue is the boxed int from the dictionary; with no selection it is null
                // and the cast throws.
                return (int)m_portComboBox.SelectedValue;
            }
            set
            {
                m_portComboBox.SelectedValue = value;
            }
        }

        public int BaudRate
        {
            get
            {
                // Items are strings, so "9600" parses to 9600; the setter uses ToString, so only
                // rates present in the list can be selected.
                return Convert.ToInt32(m_baudRateComboBox.SelectedItem);
            }
            set
            {
                m_baudRateComboBox.SelectedItem = value.ToString();
            }
        }

        public GPSStopBits StopBits
        {
            get
            {
                return (GPSStopBits)m_stopBitsComboBox.SelectedValue;
            }
            set
            {
                m_stopBitsComboBox.SelectedValue = (int)value;
            }
        }

        public short DataBits
        {
            get
            {
                // Parses the selected string as a byte, e.g. "8" to 8, then widens it to the short
                // return type.
                return Convert.ToByte(m_dataBitsComboBox.SelectedItem);
            }
            set
            {
                m_dataBitsComboBox.SelectedItem = value.ToString();
            }
        }

        public GPSParity Parity
        {
            get
            {
                return (GPSParity)m_parityComboBox.SelectedValue;
            }
            set
            {
                m_parityComboBox.SelectedValue = (int)value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public float FirstColumnWidth
        {
            get
            {
                // Measures where the second column starts; with the designer layout this is 59
                // minus the panel's default left margin of 3, giving 56.
                return m_portComboBox.Left - m_tableLayoutPanel.Margin.Left;
            }

            set
            {
                // An auto-sized column ignores Width, so the style must become Absolute before the
                // width takes effect.
                m_tableLayoutPanel.ColumnStyles[0].SizeType = SizeType.Absolute;
                m_tableLayoutPanel.ColumnStyles[0].Width = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_tableLayoutPanel = new TableLayoutPanel();
            m_stopBitsComboBox = new ComboBox();
            label6 = new Label();
            m_parityComboBox = new ComboBox();
            label5 = new Label();
            m_dataBitsComboBox = new ComboBox();
            m_baudRateComboBox = new ComboBox();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            m_portComboBox = new ComboBox();
            m_tableLayoutPanel.SuspendLayout();
            SuspendLayout();

            // m_tableLayoutPanel
            m_tableLayoutPanel.ColumnCount = 4;
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_tableLayoutPanel.Controls.Add(m_stopBitsComboBox, 1, 2);
            m_tableLayoutPanel.Controls.Add(label6, 0, 2);
            m_tableLayoutPanel.Controls.Add(m_parityComboBox, 3, 1);
            m_tableLayoutPanel.Controls.Add(label5, 2, 1);
            m_tableLayoutPanel.Controls.Add(m_dataBitsComboBox, 1, 1);
            m_tableLayoutPanel.Controls.Add(m_baudRateComboBox, 3, 0);
            m_tableLayoutPanel.Controls.Add(label4, 0, 1);
            m_tableLayoutPanel.Controls.Add(label3, 2, 0);
            m_tableLayoutPanel.Controls.Add(label2, 0, 0);
            m_tableLayoutPanel.Controls.Add(m_portComboBox, 1, 0);
            m_tableLayoutPanel.Dock = DockStyle.Fill;
            m_tableLayoutPanel.Location = new Point(0, 0);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            m_tableLayoutPanel.RowCount = 4;
            m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_tableLayoutPanel.Size = new Size(302, 82);
            m_tableLayoutPanel.TabIndex = 0;

            // m_stopBitsComboBox
            m_stopBitsComboBox.Dock = DockStyle.Fill;
            m_stopBitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_stopBitsComboBox.FormattingEnabled = true;
            m_stopBitsComboBox.Location = new Point(59, 57);
            m_stopBitsComboBox.Name = "m_stopBitsComboBox";
            m_stopBitsComboBox.Size = new Size(85, 21);
            m_stopBitsComboBox.TabIndex = 5;

            // label6
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new Point(3, 61);
            label6.Name = "label6";
            label6.Size = new Size(49, 13);
            label6.TabIndex = 11;
            label6.Text = "Stop Bits";

            // m_parityComboBox
            m_parityComboBox.Dock = DockStyle.Fill;
            m_parityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_parityComboBox.FormattingEnabled = true;
            m_parityComboBox.Items.AddRange(new object[] { "None", "Odd", "Even" });
            m_parityComboBox.Location = new Point(214, 30);
            m_parityComboBox.Name = "m_parityComboBox";
            m_parityComboBox.Size = new Size(85, 21);
            m_parityComboBox.TabIndex = 4;

            // label5
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Location = new Point(150, 34);
            label5.Name = "label5";
            label5.Size = new Size(33, 13);
            label5.TabIndex = 10;
            label5.Text = "Parity";

            // m_dataBitsComboBox
            m_dataBitsComboBox.Dock = DockStyle.Fill;
            m_dataBitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_dataBitsComboBox.FormattingEnabled = true;
            m_dataBitsComboBox.Items.AddRange(new object[] { "7", "8" });
            m_dataBitsComboBox.Location = new Point(59, 30);
            m_dataBitsComboBox.Name = "m_dataBitsComboBox";
            m_dataBitsComboBox.Size = new Size(85, 21);
            m_dataBitsComboBox.TabIndex = 3;

            // m_baudRateComboBox
            m_baudRateComboBox.Dock = DockStyle.Fill;
            m_baudRateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_baudRateComboBox.FormattingEnabled = true;
            m_baudRateComboBox.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600" });
            m_baudRateComboBox.Location = new Point(214, 3);
            m_baudRateComboBox.Name = "m_baudRateComboBox";
            m_baudRateComboBox.Size = new Size(85, 21);
            m_baudRateComboBox.TabIndex = 2;

            // label4
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new Point(3, 34);
            label4.Name = "label4";
            label4.Size = new Size(50, 13);
            label4.TabIndex = 9;
            label4.Text = "Data Bits";

            // label3
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new Point(150, 7);
            label3.Name = "label3";
            label3.Size = new Size(58, 13);
            label3.TabIndex = 8;
            label3.Text = "Baud Rate";

            // label2
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new Point(3, 7);
            label2.Name = "label2";
            label2.Size = new Size(26, 13);
            label2.TabIndex = 7;
            label2.Text = "Port";

            // m_portComboBox
            m_portComboBox.Dock = DockStyle.Fill;
            m_portComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_portComboBox.FormattingEnabled = true;
            m_portComboBox.Location = new Point(59, 3);
            m_portComboBox.Name = "m_portComboBox";
            m_portComboBox.Size = new Size(85, 21);
            m_portComboBox.TabIndex = 1;

            // CommPortControl
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_tableLayoutPanel);
            Margin = new Padding(3, 0, 3, 0);
            Name = "CommPortControl";
            Size = new Size(302, 82);
            m_tableLayoutPanel.ResumeLayout(false);
            m_tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Tab control that shows a horizontal two-colour gradient behind each page by setting the
    /// page's BackgroundImage to a generated bitmap.
    /// </summary>
    public class GradientTabControl : TabControl
    {
        private IContainer components;
        private Color m_gradientColor1 = Color.DarkGray;
        private Color m_gradientColor2 = Color.LightGray;

        public GradientTabControl()
        {
            InitializeComponent();

            // Together with ResizeRedraw, a resize triggers a repaint, and the repaint rebuilds
            // the bitmaps at the new page sizes.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            ResizeRedraw = true;
            // Pages added after construction receive their bitmap on the next paint.
            PaintTabPages();
        }

        public Color GradientColor1
        {
            get
            {
                return m_gradientColor1;
            }
            set
            {
                m_gradientColor1 = value;
                // Rebuilds the page bitmaps immediately, so a colour change shows without waiting
                // for a paint.
                PaintTabPages();
            }
        }

        public Color GradientColor2
        {
            get
            {
                return m_gradientColor2;
            }
            set
            {
                m_gradientColor2 = value;
                PaintTabPages();
            }
        }

        /// <summary>
        /// Regenerates every page bitmap on each paint, so the bitmaps track the current page
        /// sizes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            SuspendLayout();
            PaintTabPages();
            ResumeLayout();
        }

        private void PaintTabPages()
        {
            foreach (TabPage page in TabPages)
            {
                // Bitmap rejects a zero or negative size, so pages that have not been laid out yet
                // are skipped.
                if (page.Width <= 0 || page.Height <= 0)
                    continue;

                Rectangle rect = new Rectangle(0, 0, page.Width, page.Height);
                // Angle 0 runs the gradient left to right, with GradientColor1 at the left edge.
                LinearGradientBrush brush = new LinearGradientBrush(rect, m_gradientColor1, m_gradientColor2, 0F);
                // The bitmap matches the page size exactly; the Stretch layout set below rescales
                // it until the next rebuild.
                Bitmap image = new Bitmap(page.Width, page.Height);
                Graphics graphics = Graphics.FromImage(image);

                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillRectangle(brush, rect);
                // The Graphics object is disposed before the bitmap is handed to the page.
                graphics.Dispose();

                // The previous bitmap is disposed only after the page points to the new one, so
                // the page never refers to a disposed image.
                Image oldImage = page.BackgroundImage;
                page.BackgroundImage = image;
                if (oldImage != null)
                    oldImage.Dispose();
                page.BackgroundImageLayout = ImageLayout.Stretch;

                brush.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }
    }

    // Log folder control
    public class LogFolderControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_defaultPrefixLabel;
        private TextBox m_defaultFolderTextBox;
        private Label m_defaultFolderLabel;
        private Button m_browseFolderButton;
        private TextBox m_defaultPrefixTextBox;

        public LogFolderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption text for the folder row; the designer's default is "Default folder".
        /// </summary>
        public string FolderLabel
        {
            get
            {
                return m_defaultFolderLabel.Text;
            }
            set
            {
                m_defaultFolderLabel.Text = value;
            }
        }

        public string PrefixLabel
        {
            get
            {
                return m_defaultPrefixLabel.Text;
            }
            set
            {
                m_defaultPrefixLabel.Text = value;
            }
        }

        /// <summary>
        /// Hidden from designer serialization, so a folder typed in at run time is not written into
        /// the host form's generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string Folder
        {
            get
            {
                return m_defaultFolderTextBox.Text;
            }
            set
            {
                m_defaultFolderTextBox.Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string Prefix
        {
            get
            {
                return m_defaultPrefixTextBox.Text;
            }
            set
            {
                m_defaultPrefixTextBox.Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public float FirstColumnWidth
        {
            get
            {
                // Same column measure as CommPortControl, here 79 minus a margin of 3, giving 76.
                return m_defaultFolderTextBox.Left - m_tableLayoutPanel.Margin.Left;
            }

            set
            {
                // Must switch to Absolute, as in CommPortControl, or the auto-sized first column
                // ignores the width.
                m_tableLayoutPanel.ColumnStyles[0].SizeType = SizeType.Absolute;
                m_tableLayoutPanel.ColumnStyles[0].Width = value;
            }
        }

        /// <summary>
        /// Opens a folder picker, using the current text box value as its starting path.
        /// </summary>
        private void m_browseFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();

            // An empty text box leaves the dialog at its own default location.
            if (m_defaultFolderTextBox.Text != "")
                folderBrowser.SelectedPath = m_defaultFolderTextBox.Text;

            // Only an OK result copies the chosen path into the text box; Cancel keeps the
            // existing text.
            if (folderBrowser.ShowDialog() == DialogResult.OK)
                m_defaultFolderTextBox.Text = folderBrowser.SelectedPath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_tableLayoutPanel = new TableLayoutPanel();
            m_defaultPrefixLabel = new Label();
            m_defaultFolderTextBox = new TextBox();
            m_defaultFolderLabel = new Label();
            m_browseFolderButton = new Button();
            m_defaultPrefixTextBox = new TextBox();
            m_tableLayoutPanel.SuspendLayout();
            SuspendLayout();

            // m_tableLayoutPanel
            m_tableLayoutPanel.ColumnCount = 3;
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_tableLayoutPanel.Controls.Add(m_defaultPrefixLabel, 0, 1);
            m_tableLayoutPanel.Controls.Add(m_defaultFolderTextBox, 1, 0);
            m_tableLayoutPanel.Controls.Add(m_defaultFolderLabel, 0, 0);
            m_tableLayoutPanel.Controls.Add(m_browseFolderButton, 2, 0);
            m_tableLayoutPanel.Controls.Add(m_defaultPrefixTextBox, 1, 1);
            m_tableLayoutPanel.Dock = DockStyle.Fill;
            m_tableLayoutPanel.Location = new Point(0, 0);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            m_tableLayoutPanel.RowCount = 3;
            m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_tableLayoutPanel.Size = new Size(310, 60);
            m_tableLayoutPanel.TabIndex = 0;

            // m_defaultPrefixLabel
            m_defaultPrefixLabel.Anchor = AnchorStyles.Left;
            m_defaultPrefixLabel.AutoSize = true;
            m_defaultPrefixLabel.Location = new Point(3, 34);
            m_defaultPrefixLabel.Name = "m_defaultPrefixLabel";
            m_defaultPrefixLabel.Size = new Size(69, 13);
            m_defaultPrefixLabel.TabIndex = 9;
            m_defaultPrefixLabel.Text = "Default prefix";

            // m_defaultFolderTextBox
            m_defaultFolderTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_defaultFolderTextBox.Location = new Point(79, 4);
            m_defaultFolderTextBox.Name = "m_defaultFolderTextBox";
            m_defaultFolderTextBox.Size = new Size(198, 20);
            m_defaultFolderTextBox.TabIndex = 0;

            // m_defaultFolderLabel
            m_defaultFolderLabel.Anchor = AnchorStyles.Left;
            m_defaultFolderLabel.AutoSize = true;
            m_defaultFolderLabel.Location = new Point(3, 7);
            m_defaultFolderLabel.Name = "m_defaultFolderLabel";
            m_defaultFolderLabel.Size = new Size(70, 13);
            m_defaultFolderLabel.TabIndex = 5;
            m_defaultFolderLabel.Text = "Default folder";

            // m_browseFolderButton
            m_browseFolderButton.Dock = DockStyle.Fill;
            m_browseFolderButton.Location = new Point(283, 3);
            m_browseFolderButton.Name = "m_browseFolderButton";
            m_browseFolderButton.Size = new Size(24, 22);
            m_browseFolderButton.TabIndex = 1;
            m_browseFolderButton.Text = "...";
            m_browseFolderButton.UseVisualStyleBackColor = true;
            m_browseFolderButton.Click += new EventHandler(m_browseFolderButton_Click);

            // m_defaultPrefixTextBox
            m_defaultPrefixTextBox.Anchor = AnchorStyles.Left;
            m_defaultPrefixTextBox.Location = new Point(79, 31);
            m_defaultPrefixTextBox.Name = "m_defaultPrefixTextBox";
            m_defaultPrefixTextBox.Size = new Size(66, 20);
            m_defaultPrefixTextBox.TabIndex = 2;

            // LogFolderControl
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_tableLayoutPanel);
            Name = "LogFolderControl";
            Size = new Size(310, 60);
            m_tableLayoutPanel.ResumeLayout(false);
            m_tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
