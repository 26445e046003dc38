namespace GeographicTrackerControls {
    partial class DeviceSettingsControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
			if ( m_logFilenameControl != null ) {
				m_logFilenameControl.Dispose();
				m_logFilenameControl = null;
			}
			if ( m_filenameControl != null ) {
				m_filenameControl.Dispose();
				m_filenameControl = null;
			}
			if ( m_pollIntervalUpDown != null ) {
				m_pollIntervalUpDown.Dispose();
				m_pollIntervalUpDown = null;
			}
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.m_gpsTabControl = new System.Windows.Forms.TabControl();
			this.m_basicSettingsTabPage = new System.Windows.Forms.TabPage();
			this.m_basicSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_logFilenameControl = new GeographicTrackerControls.FilenameControl();
			this.m_filenameControl = new GeographicTrackerControls.FilenameControl();
			this.label1 = new System.Windows.Forms.Label();
			this.m_separatorLabel = new System.Windows.Forms.Label();
			this.m_deviceProtocolComboBox = new System.Windows.Forms.ComboBox();
			this.m_connMethodLabel = new System.Windows.Forms.Label();
			this.m_pollIntervalLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.m_pollIntervalUpDown = new System.Windows.Forms.NumericUpDown();
			this.m_connMethodComboBox = new System.Windows.Forms.ComboBox();
			this.m_beepCheckBox = new System.Windows.Forms.CheckBox();
			this.m_commPortControl = new GeographicTrackerControls.CommPortControl();
			this.m_deviceNameLabel = new System.Windows.Forms.Label();
			this.m_deviceNameTextBox = new System.Windows.Forms.TextBox();
			this.m_advancedSettingsTabPage = new System.Windows.Forms.TabPage();
			this.m_advancedSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.m_rotationTextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.m_distanceTextBox = new System.Windows.Forms.TextBox();
			this.m_distanceUnitsComboBox = new System.Windows.Forms.ComboBox();
			this.m_referenceComboBox = new System.Windows.Forms.ComboBox();
			this.m_useOffsetCheckBox = new System.Windows.Forms.CheckBox();
			this.m_gpsTabControl.SuspendLayout();
			this.m_basicSettingsTabPage.SuspendLayout();
			this.m_basicSettingsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pollIntervalUpDown)).BeginInit();
			this.m_advancedSettingsTabPage.SuspendLayout();
			this.m_advancedSettingsTableLayoutPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_gpsTabControl
			// 
			this.m_gpsTabControl.Controls.Add(this.m_basicSettingsTabPage);
			this.m_gpsTabControl.Controls.Add(this.m_advancedSettingsTabPage);
			this.m_gpsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_gpsTabControl.Location = new System.Drawing.Point(0, 0);
			this.m_gpsTabControl.Name = "m_gpsTabControl";
			this.m_gpsTabControl.SelectedIndex = 0;
			this.m_gpsTabControl.Size = new System.Drawing.Size(289, 288);
			this.m_gpsTabControl.TabIndex = 0;
			this.m_gpsTabControl.Resize += new System.EventHandler(this.m_gpsTabControl_Resize);
			// 
			// m_basicSettingsTabPage
			// 
			this.m_basicSettingsTabPage.Controls.Add(this.m_basicSettingsTableLayoutPanel);
			this.m_basicSettingsTabPage.Location = new System.Drawing.Point(4, 22);
			this.m_basicSettingsTabPage.Name = "m_basicSettingsTabPage";
			this.m_basicSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.m_basicSettingsTabPage.Size = new System.Drawing.Size(281, 262);
			this.m_basicSettingsTabPage.TabIndex = 0;
			this.m_basicSettingsTabPage.Text = "Basic Settings";
			// 
			// m_basicSettingsTableLayoutPanel
			// 
			this.m_basicSettingsTableLayoutPanel.AutoSize = true;
			this.m_basicSettingsTableLayoutPanel.ColumnCount = 4;
			this.m_basicSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_basicSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_basicSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_basicSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_logFilenameControl, 0, 7);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_filenameControl, 0, 6);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.label1, 0, 1);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_separatorLabel, 0, 4);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_deviceProtocolComboBox, 1, 1);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_connMethodLabel, 0, 2);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_pollIntervalLabel, 0, 3);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.label2, 2, 3);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_pollIntervalUpDown, 1, 3);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_connMethodComboBox, 1, 2);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_beepCheckBox, 3, 3);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_commPortControl, 0, 5);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_deviceNameLabel, 0, 0);
			this.m_basicSettingsTableLayoutPanel.Controls.Add(this.m_deviceNameTextBox, 1, 0);
			this.m_basicSettingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_basicSettingsTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this.m_basicSettingsTableLayoutPanel.Name = "m_basicSettingsTableLayoutPanel";
			this.m_basicSettingsTableLayoutPanel.RowCount = 8;
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.m_basicSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_basicSettingsTableLayoutPanel.Size = new System.Drawing.Size(275, 256);
			this.m_basicSettingsTableLayoutPanel.TabIndex = 0;
			// 
			// m_logFilenameControl
			// 
			this.m_logFilenameControl.AutoSize = true;
			this.m_logFilenameControl.BrowseButtonSize = new System.Drawing.Size(24, 22);
			this.m_basicSettingsTableLayoutPanel.SetColumnSpan(this.m_logFilenameControl, 4);
			this.m_logFilenameControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_logFilenameControl.Filename = "";
			this.m_logFilenameControl.LabelText = "Log File";
			this.m_logFilenameControl.Location = new System.Drawing.Point(0, 208);
			this.m_logFilenameControl.Margin = new System.Windows.Forms.Padding(0);
			this.m_logFilenameControl.MaximumSize = new System.Drawing.Size(700, 28);
			this.m_logFilenameControl.MinimumSize = new System.Drawing.Size(0, 28);
			this.m_logFilenameControl.Name = "m_logFilenameControl";
			this.m_logFilenameControl.Operation = GeographicTrackerControls.FileOperation.Save;
			this.m_logFilenameControl.Size = new System.Drawing.Size(275, 28);
			this.m_logFilenameControl.TabIndex = 11;
			this.m_logFilenameControl.FilenameChanged += new System.EventHandler(this.m_logFilenameControl_FilenameChanged);
			// 
			// m_filenameControl
			// 
			this.m_filenameControl.AutoSize = true;
			this.m_filenameControl.BrowseButtonSize = new System.Drawing.Size(24, 22);
			this.m_basicSettingsTableLayoutPanel.SetColumnSpan(this.m_filenameControl, 4);
			this.m_filenameControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_filenameControl.Filename = "";
			this.m_filenameControl.LabelText = "File";
			this.m_filenameControl.Location = new System.Drawing.Point(0, 160);
			this.m_filenameControl.Margin = new System.Windows.Forms.Padding(0);
			this.m_filenameControl.MaximumSize = new System.Drawing.Size(700, 28);
			this.m_filenameControl.MinimumSize = new System.Drawing.Size(0, 28);
			this.m_filenameControl.Name = "m_filenameControl";
			this.m_filenameControl.Operation = GeographicTrackerControls.FileOperation.Open;
			this.m_filenameControl.Size = new System.Drawing.Size(275, 28);
			this.m_filenameControl.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Protocol";
			// 
			// m_separatorLabel
			// 
			this.m_separatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_basicSettingsTableLayoutPanel.SetColumnSpan(this.m_separatorLabel, 4);
			this.m_separatorLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_separatorLabel.Location = new System.Drawing.Point(0, 108);
			this.m_separatorLabel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.m_separatorLabel.Name = "m_separatorLabel";
			this.m_separatorLabel.Size = new System.Drawing.Size(275, 2);
			this.m_separatorLabel.TabIndex = 8;
			this.m_separatorLabel.Text = "label4";
			// 
			// m_deviceProtocolComboBox
			// 
			this.m_basicSettingsTableLayoutPanel.SetColumnSpan(this.m_deviceProtocolComboBox, 2);
			this.m_deviceProtocolComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_deviceProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_deviceProtocolComboBox.FormattingEnabled = true;
			this.m_deviceProtocolComboBox.Location = new System.Drawing.Point(109, 29);
			this.m_deviceProtocolComboBox.Name = "m_deviceProtocolComboBox";
			this.m_deviceProtocolComboBox.Size = new System.Drawing.Size(106, 21);
			this.m_deviceProtocolComboBox.TabIndex = 1;
			this.m_deviceProtocolComboBox.SelectionChangeCommitted += new System.EventHandler(this.m_deviceProtocolComboBox_SelectionChangeCommitted);
			// 
			// m_connMethodLabel
			// 
			this.m_connMethodLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.m_connMethodLabel.AutoSize = true;
			this.m_connMethodLabel.Location = new System.Drawing.Point(3, 60);
			this.m_connMethodLabel.Name = "m_connMethodLabel";
			this.m_connMethodLabel.Size = new System.Drawing.Size(100, 13);
			this.m_connMethodLabel.TabIndex = 5;
			this.m_connMethodLabel.Text = "Connection Method";
			// 
			// m_pollIntervalLabel
			// 
			this.m_pollIntervalLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.m_pollIntervalLabel.AutoSize = true;
			this.m_pollIntervalLabel.Location = new System.Drawing.Point(3, 86);
			this.m_pollIntervalLabel.Name = "m_pollIntervalLabel";
			this.m_pollIntervalLabel.Size = new System.Drawing.Size(62, 13);
			this.m_pollIntervalLabel.TabIndex = 9;
			this.m_pollIntervalLabel.Text = "Poll Interval";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(167, 86);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "seconds";
			// 
			// m_pollIntervalUpDown
			// 
			this.m_pollIntervalUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pollIntervalUpDown.Location = new System.Drawing.Point(109, 83);
			this.m_pollIntervalUpDown.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.m_pollIntervalUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.m_pollIntervalUpDown.Name = "m_pollIntervalUpDown";
			this.m_pollIntervalUpDown.Size = new System.Drawing.Size(52, 20);
			this.m_pollIntervalUpDown.TabIndex = 3;
			this.m_pollIntervalUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// m_connMethodComboBox
			// 
			this.m_basicSettingsTableLayoutPanel.SetColumnSpan(this.m_connMethodComboBox, 2);
			this.m_connMethodComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_connMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_connMethodComboBox.FormattingEnabled = true;
			this.m_connMethodComboBox.Location = new System.Drawing.Point(109, 56);
			this.m_connMethodComboBox.Name = "m_connMethodComboBox";
			this.m_connMethodComboBox.Size = new System.Drawing.Size(106, 21);
			this.m_connMethodComboBox.TabIndex = 2;
			this.m_connMethodComboBox.SelectionChangeCommitted += new System.EventHandler(this.m_connMethodComboBox_SelectionChangeCommitted);
			// 
			// m_beepCheckBox
			// 
			this.m_beepCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.m_beepCheckBox.AutoSize = true;
			this.m_beepCheckBox.Location = new System.Drawing.Point(221, 84);
			this.m_beepCheckBox.Name = "m_beepCheckBox";
			this.m_beepCheckBox.Size = new System.Drawing.Size(51, 17);
			this.m_beepCheckBox.TabIndex = 4;
			this.m_beepCheckBox.Text = "Beep";
			this.m_beepCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_commPortControl
			// 
			this.m_commPortControl.AutoSize = true;
			this.m_commPortControl.BaudRate = 9600;
			this.m_basicSettingsTableLayoutPanel.SetColumnSpan(this.m_commPortControl, 4);
			this.m_commPortControl.DataBits = 8;
			this.m_commPortControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_commPortControl.Location = new System.Drawing.Point(0, 112);
			this.m_commPortControl.Margin = new System.Windows.Forms.Padding(0);
			this.m_commPortControl.MinimumSize = new System.Drawing.Size(0, 82);
			this.m_commPortControl.Name = "m_commPortControl";
			this.m_commPortControl.Parity = GeoTrackNET.GPSParity.GPSParityNone;
			this.m_commPortControl.Port = 1;
			this.m_commPortControl.Size = new System.Drawing.Size(275, 82);
			this.m_commPortControl.StopBits = GeoTrackNET.GPSStopBits.GPSStopBitsOne;
			this.m_commPortControl.TabIndex = 5;
			// 
			// m_deviceNameLabel
			// 
			this.m_deviceNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.m_deviceNameLabel.AutoSize = true;
			this.m_deviceNameLabel.Location = new System.Drawing.Point(3, 6);
			this.m_deviceNameLabel.Name = "m_deviceNameLabel";
			this.m_deviceNameLabel.Size = new System.Drawing.Size(35, 13);
			this.m_deviceNameLabel.TabIndex = 12;
			this.m_deviceNameLabel.Text = "Name";
			// 
			// m_deviceNameTextBox
			// 
			this.m_basicSettingsTableLayoutPanel.SetColumnSpan(this.m_deviceNameTextBox, 3);
			this.m_deviceNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_deviceNameTextBox.Location = new System.Drawing.Point(109, 3);
			this.m_deviceNameTextBox.Name = "m_deviceNameTextBox";
			this.m_deviceNameTextBox.Size = new System.Drawing.Size(163, 20);
			this.m_deviceNameTextBox.TabIndex = 0;
			// 
			// m_advancedSettingsTabPage
			// 
			this.m_advancedSettingsTabPage.Controls.Add(this.m_advancedSettingsTableLayoutPanel);
			this.m_advancedSettingsTabPage.Location = new System.Drawing.Point(4, 22);
			this.m_advancedSettingsTabPage.Name = "m_advancedSettingsTabPage";
			this.m_advancedSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.m_advancedSettingsTabPage.Size = new System.Drawing.Size(281, 262);
			this.m_advancedSettingsTabPage.TabIndex = 1;
			this.m_advancedSettingsTabPage.Text = "Advanced Settings";
			// 
			// m_advancedSettingsTableLayoutPanel
			// 
			this.m_advancedSettingsTableLayoutPanel.ColumnCount = 2;
			this.m_advancedSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_advancedSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_advancedSettingsTableLayoutPanel.Controls.Add(this.groupBox1, 0, 1);
			this.m_advancedSettingsTableLayoutPanel.Controls.Add(this.m_useOffsetCheckBox, 0, 0);
			this.m_advancedSettingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_advancedSettingsTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this.m_advancedSettingsTableLayoutPanel.Name = "m_advancedSettingsTableLayoutPanel";
			this.m_advancedSettingsTableLayoutPanel.RowCount = 3;
			this.m_advancedSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_advancedSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_advancedSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_advancedSettingsTableLayoutPanel.Size = new System.Drawing.Size(275, 256);
			this.m_advancedSettingsTableLayoutPanel.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.m_advancedSettingsTableLayoutPanel.SetColumnSpan(this.groupBox1, 2);
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(3, 26);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(269, 74);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Offset";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.label3, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.m_rotationTextBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label6, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.m_distanceTextBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.m_distanceUnitsComboBox, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.m_referenceComboBox, 5, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(263, 55);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(166, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Reference";
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Rotation";
			// 
			// m_rotationTextBox
			// 
			this.m_rotationTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_rotationTextBox.Enabled = false;
			this.m_rotationTextBox.Location = new System.Drawing.Point(58, 3);
			this.m_rotationTextBox.MaxLength = 6;
			this.m_rotationTextBox.Name = "m_rotationTextBox";
			this.m_rotationTextBox.Size = new System.Drawing.Size(38, 20);
			this.m_rotationTextBox.TabIndex = 1;
			this.m_rotationTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_rotationTextBox_KeyPress);
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(102, 7);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(25, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "deg";
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 34);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(49, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "Distance";
			// 
			// m_distanceTextBox
			// 
			this.m_distanceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_distanceTextBox.Enabled = false;
			this.m_distanceTextBox.Location = new System.Drawing.Point(58, 30);
			this.m_distanceTextBox.MaxLength = 6;
			this.m_distanceTextBox.Name = "m_distanceTextBox";
			this.m_distanceTextBox.Size = new System.Drawing.Size(38, 20);
			this.m_distanceTextBox.TabIndex = 3;
			this.m_distanceTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_distanceTextBox_KeyPress);
			// 
			// m_distanceUnitsComboBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.m_distanceUnitsComboBox, 2);
			this.m_distanceUnitsComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_distanceUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_distanceUnitsComboBox.Enabled = false;
			this.m_distanceUnitsComboBox.FormattingEnabled = true;
			this.m_distanceUnitsComboBox.Location = new System.Drawing.Point(102, 30);
			this.m_distanceUnitsComboBox.Name = "m_distanceUnitsComboBox";
			this.m_distanceUnitsComboBox.Size = new System.Drawing.Size(58, 21);
			this.m_distanceUnitsComboBox.TabIndex = 4;
			// 
			// m_referenceComboBox
			// 
			this.m_referenceComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_referenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_referenceComboBox.Enabled = false;
			this.m_referenceComboBox.FormattingEnabled = true;
			this.m_referenceComboBox.Location = new System.Drawing.Point(229, 3);
			this.m_referenceComboBox.Name = "m_referenceComboBox";
			this.m_referenceComboBox.Size = new System.Drawing.Size(31, 21);
			this.m_referenceComboBox.TabIndex = 2;
			// 
			// m_useOffsetCheckBox
			// 
			this.m_useOffsetCheckBox.AutoSize = true;
			this.m_useOffsetCheckBox.Location = new System.Drawing.Point(3, 3);
			this.m_useOffsetCheckBox.Name = "m_useOffsetCheckBox";
			this.m_useOffsetCheckBox.Size = new System.Drawing.Size(76, 17);
			this.m_useOffsetCheckBox.TabIndex = 0;
			this.m_useOffsetCheckBox.Text = "Use Offset";
			this.m_useOffsetCheckBox.UseVisualStyleBackColor = true;
			this.m_useOffsetCheckBox.CheckedChanged += new System.EventHandler(this.m_useOffsetCheckBox_CheckedChanged);
			// 
			// DeviceSettingsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_gpsTabControl);
			this.Name = "DeviceSettingsControl";
			this.Size = new System.Drawing.Size(289, 288);
			this.Load += new System.EventHandler(this.DeviceSettingsControl_Load);
			this.m_gpsTabControl.ResumeLayout(false);
			this.m_basicSettingsTabPage.ResumeLayout(false);
			this.m_basicSettingsTabPage.PerformLayout();
			this.m_basicSettingsTableLayoutPanel.ResumeLayout(false);
			this.m_basicSettingsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pollIntervalUpDown)).EndInit();
			this.m_advancedSettingsTabPage.ResumeLayout(false);
			this.m_advancedSettingsTableLayoutPanel.ResumeLayout(false);
			this.m_advancedSettingsTableLayoutPanel.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

		private System.Windows.Forms.TabControl m_gpsTabControl;
		private System.Windows.Forms.TabPage m_basicSettingsTabPage;
		private System.Windows.Forms.TableLayoutPanel m_basicSettingsTableLayoutPanel;
		private FilenameControl m_filenameControl;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label m_separatorLabel;
		private System.Windows.Forms.ComboBox m_deviceProtocolComboBox;
		private System.Windows.Forms.Label m_connMethodLabel;
		private System.Windows.Forms.Label m_pollIntervalLabel;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_pollIntervalUpDown;
		private System.Windows.Forms.ComboBox m_connMethodComboBox;
		private System.Windows.Forms.CheckBox m_beepCheckBox;
		private FilenameControl m_logFilenameControl;
		private CommPortControl m_commPortControl;
		private System.Windows.Forms.TabPage m_advancedSettingsTabPage;
		private System.Windows.Forms.TableLayoutPanel m_advancedSettingsTableLayoutPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox m_rotationTextBox;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox m_distanceTextBox;
		public System.Windows.Forms.ComboBox m_distanceUnitsComboBox;
		public System.Windows.Forms.ComboBox m_referenceComboBox;
		private System.Windows.Forms.CheckBox m_useOffsetCheckBox;
		private System.Windows.Forms.Label m_deviceNameLabel;
		private System.Windows.Forms.TextBox m_deviceNameTextBox;
    }
}
