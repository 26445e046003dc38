namespace GeographicTracker
{
    partial class PreferencesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesDialog));
            this.m_prefsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_prefsTabControl = new System.Windows.Forms.TabControl();
            this.m_locFormatTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_geodeticExample = new GeographicTrackerControls.GeodeticExample();
            this.m_geodeticFormatControl = new GeographicTrackerControls.GeodeticFormatControl();
            this.m_settingsTabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_timestampRadioButton = new System.Windows.Forms.RadioButton();
            this.m_overwriteRadioButton = new System.Windows.Forms.RadioButton();
            this.m_minimizeCheckBox = new System.Windows.Forms.CheckBox();
            this.m_locSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.m_locTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.m_offsetHoursLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_offsetHoursComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_speedUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.m_timeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_elevationUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.m_headingComboBox = new System.Windows.Forms.ComboBox();
            this.m_autoGenerateNameCheckbox = new System.Windows.Forms.CheckBox();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_helpButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_prefsTableLayoutPanel.SuspendLayout();
            this.m_prefsTabControl.SuspendLayout();
            this.m_locFormatTabPage.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.m_settingsTabPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_locSettingGroupBox.SuspendLayout();
            this.m_locTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_prefsTableLayoutPanel
            // 
            this.m_prefsTableLayoutPanel.AutoSize = true;
            this.m_prefsTableLayoutPanel.ColumnCount = 3;
            this.m_prefsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_prefsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_prefsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_prefsTableLayoutPanel.Controls.Add(this.m_prefsTabControl, 0, 0);
            this.m_prefsTableLayoutPanel.Controls.Add(this.m_okButton, 0, 1);
            this.m_prefsTableLayoutPanel.Controls.Add(this.m_helpButton, 2, 1);
            this.m_prefsTableLayoutPanel.Controls.Add(this.m_cancelButton, 1, 1);
            this.m_prefsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_prefsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_prefsTableLayoutPanel.Name = "m_prefsTableLayoutPanel";
            this.m_prefsTableLayoutPanel.RowCount = 2;
            this.m_prefsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_prefsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_prefsTableLayoutPanel.Size = new System.Drawing.Size(297, 370);
            this.m_prefsTableLayoutPanel.TabIndex = 0;
            // 
            // m_prefsTabControl
            // 
            this.m_prefsTableLayoutPanel.SetColumnSpan(this.m_prefsTabControl, 3);
            this.m_prefsTabControl.Controls.Add(this.m_locFormatTabPage);
            this.m_prefsTabControl.Controls.Add(this.m_settingsTabPage);
            this.m_prefsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_prefsTabControl.Location = new System.Drawing.Point(3, 3);
            this.m_prefsTabControl.MinimumSize = new System.Drawing.Size(291, 275);
            this.m_prefsTabControl.Name = "m_prefsTabControl";
            this.m_prefsTabControl.SelectedIndex = 0;
            this.m_prefsTabControl.Size = new System.Drawing.Size(291, 332);
            this.m_prefsTabControl.TabIndex = 0;
            // 
            // m_locFormatTabPage
            // 
            this.m_locFormatTabPage.Controls.Add(this.tableLayoutPanel2);
            this.m_locFormatTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_locFormatTabPage.Name = "m_locFormatTabPage";
            this.m_locFormatTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_locFormatTabPage.Size = new System.Drawing.Size(283, 306);
            this.m_locFormatTabPage.TabIndex = 0;
            this.m_locFormatTabPage.Text = "Location Format";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.m_geodeticExample, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_geodeticFormatControl, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(277, 300);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // m_geodeticExample
            // 
            this.m_geodeticExample.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_geodeticExample.Format = null;
            this.m_geodeticExample.Location = new System.Drawing.Point(3, 159);
            this.m_geodeticExample.Name = "m_geodeticExample";
            this.m_geodeticExample.Padding = new System.Windows.Forms.Padding(3);
            this.m_geodeticExample.Size = new System.Drawing.Size(271, 80);
            this.m_geodeticExample.TabIndex = 1;
            // 
            // m_geodeticFormatControl
            // 
            this.m_geodeticFormatControl.DecimalPrecision = 0;
            this.m_geodeticFormatControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_geodeticFormatControl.HemiDesignator = GeographicTrackerControls.AngleFormatComboBox.Designator.LetterPrefix;
            this.m_geodeticFormatControl.Location = new System.Drawing.Point(3, 3);
            this.m_geodeticFormatControl.Name = "m_geodeticFormatControl";
            this.m_geodeticFormatControl.Size = new System.Drawing.Size(271, 150);
            this.m_geodeticFormatControl.Space = false;
            this.m_geodeticFormatControl.Symbols = false;
            this.m_geodeticFormatControl.TabIndex = 0;
            this.m_geodeticFormatControl.FormatChanged += new System.EventHandler(this.m_geodeticFormatControl_FormatChanged);
            // 
            // m_settingsTabPage
            // 
            this.m_settingsTabPage.Controls.Add(this.tableLayoutPanel1);
            this.m_settingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_settingsTabPage.Name = "m_settingsTabPage";
            this.m_settingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_settingsTabPage.Size = new System.Drawing.Size(283, 306);
            this.m_settingsTabPage.TabIndex = 1;
            this.m_settingsTabPage.Text = "Settings";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_minimizeCheckBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_locSettingGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_autoGenerateNameCheckbox, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(277, 300);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 2);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_timestampRadioButton);
            this.groupBox2.Controls.Add(this.m_overwriteRadioButton);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 186);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(271, 47);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Logging Type";
            // 
            // m_timestampRadioButton
            // 
            this.m_timestampRadioButton.AutoSize = true;
            this.m_timestampRadioButton.Location = new System.Drawing.Point(163, 22);
            this.m_timestampRadioButton.Name = "m_timestampRadioButton";
            this.m_timestampRadioButton.Size = new System.Drawing.Size(76, 17);
            this.m_timestampRadioButton.TabIndex = 2;
            this.m_timestampRadioButton.Text = "Timestamp";
            this.m_timestampRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_overwriteRadioButton
            // 
            this.m_overwriteRadioButton.AutoSize = true;
            this.m_overwriteRadioButton.Location = new System.Drawing.Point(37, 22);
            this.m_overwriteRadioButton.Name = "m_overwriteRadioButton";
            this.m_overwriteRadioButton.Size = new System.Drawing.Size(70, 17);
            this.m_overwriteRadioButton.TabIndex = 1;
            this.m_overwriteRadioButton.Text = "Overwrite";
            this.m_overwriteRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_minimizeCheckBox
            // 
            this.m_minimizeCheckBox.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.m_minimizeCheckBox, 2);
            this.m_minimizeCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_minimizeCheckBox.Location = new System.Drawing.Point(3, 280);
            this.m_minimizeCheckBox.Name = "m_minimizeCheckBox";
            this.m_minimizeCheckBox.Size = new System.Drawing.Size(271, 17);
            this.m_minimizeCheckBox.TabIndex = 3;
            this.m_minimizeCheckBox.Text = "Minimize at startup";
            this.m_minimizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_locSettingGroupBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.m_locSettingGroupBox, 2);
            this.m_locSettingGroupBox.Controls.Add(this.m_locTableLayoutPanel);
            this.m_locSettingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_locSettingGroupBox.Location = new System.Drawing.Point(3, 3);
            this.m_locSettingGroupBox.Name = "m_locSettingGroupBox";
            this.m_locSettingGroupBox.Size = new System.Drawing.Size(271, 177);
            this.m_locSettingGroupBox.TabIndex = 0;
            this.m_locSettingGroupBox.TabStop = false;
            this.m_locSettingGroupBox.Text = "Location";
            // 
            // m_locTableLayoutPanel
            // 
            this.m_locTableLayoutPanel.ColumnCount = 2;
            this.m_locTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_locTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_locTableLayoutPanel.Controls.Add(this.label5, 0, 5);
            this.m_locTableLayoutPanel.Controls.Add(this.m_offsetHoursLabel, 0, 4);
            this.m_locTableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.m_locTableLayoutPanel.Controls.Add(this.m_offsetHoursComboBox, 1, 4);
            this.m_locTableLayoutPanel.Controls.Add(this.label4, 0, 3);
            this.m_locTableLayoutPanel.Controls.Add(this.m_speedUnitsComboBox, 1, 1);
            this.m_locTableLayoutPanel.Controls.Add(this.m_timeComboBox, 1, 3);
            this.m_locTableLayoutPanel.Controls.Add(this.label3, 0, 2);
            this.m_locTableLayoutPanel.Controls.Add(this.label2, 0, 1);
            this.m_locTableLayoutPanel.Controls.Add(this.m_elevationUnitsComboBox, 1, 0);
            this.m_locTableLayoutPanel.Controls.Add(this.m_headingComboBox, 1, 2);
            this.m_locTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_locTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.m_locTableLayoutPanel.Name = "m_locTableLayoutPanel";
            this.m_locTableLayoutPanel.RowCount = 6;
            this.m_locTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_locTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_locTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_locTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_locTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_locTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_locTableLayoutPanel.Size = new System.Drawing.Size(265, 158);
            this.m_locTableLayoutPanel.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.m_locTableLayoutPanel.SetColumnSpan(this.label5, 2);
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 141);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(259, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "(UTC Time + UTC Offset = Local Time)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_offsetHoursLabel
            // 
            this.m_offsetHoursLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_offsetHoursLabel.AutoSize = true;
            this.m_offsetHoursLabel.Enabled = false;
            this.m_offsetHoursLabel.Location = new System.Drawing.Point(3, 115);
            this.m_offsetHoursLabel.Name = "m_offsetHoursLabel";
            this.m_offsetHoursLabel.Size = new System.Drawing.Size(91, 13);
            this.m_offsetHoursLabel.TabIndex = 9;
            this.m_offsetHoursLabel.Text = "UTC Offset Hours";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Elevation Units";
            // 
            // m_offsetHoursComboBox
            // 
            this.m_offsetHoursComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_offsetHoursComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_offsetHoursComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_offsetHoursComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetHoursComboBox.Enabled = false;
            this.m_offsetHoursComboBox.FormattingEnabled = true;
            this.m_offsetHoursComboBox.Location = new System.Drawing.Point(135, 111);
            this.m_offsetHoursComboBox.Name = "m_offsetHoursComboBox";
            this.m_offsetHoursComboBox.Size = new System.Drawing.Size(127, 21);
            this.m_offsetHoursComboBox.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Time";
            // 
            // m_speedUnitsComboBox
            // 
            this.m_speedUnitsComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_speedUnitsComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_speedUnitsComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_speedUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_speedUnitsComboBox.FormattingEnabled = true;
            this.m_speedUnitsComboBox.Location = new System.Drawing.Point(135, 30);
            this.m_speedUnitsComboBox.Name = "m_speedUnitsComboBox";
            this.m_speedUnitsComboBox.Size = new System.Drawing.Size(127, 21);
            this.m_speedUnitsComboBox.TabIndex = 1;
            // 
            // m_timeComboBox
            // 
            this.m_timeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_timeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_timeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_timeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_timeComboBox.FormattingEnabled = true;
            this.m_timeComboBox.Location = new System.Drawing.Point(135, 84);
            this.m_timeComboBox.Name = "m_timeComboBox";
            this.m_timeComboBox.Size = new System.Drawing.Size(127, 21);
            this.m_timeComboBox.TabIndex = 3;
            this.m_timeComboBox.SelectedValueChanged += new System.EventHandler(this.m_timeComboBox_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Heading";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Speed Units";
            // 
            // m_elevationUnitsComboBox
            // 
            this.m_elevationUnitsComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_elevationUnitsComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_elevationUnitsComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_elevationUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_elevationUnitsComboBox.FormattingEnabled = true;
            this.m_elevationUnitsComboBox.Location = new System.Drawing.Point(135, 3);
            this.m_elevationUnitsComboBox.Name = "m_elevationUnitsComboBox";
            this.m_elevationUnitsComboBox.Size = new System.Drawing.Size(127, 21);
            this.m_elevationUnitsComboBox.TabIndex = 0;
            // 
            // m_headingComboBox
            // 
            this.m_headingComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_headingComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_headingComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_headingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_headingComboBox.FormattingEnabled = true;
            this.m_headingComboBox.Location = new System.Drawing.Point(135, 57);
            this.m_headingComboBox.Name = "m_headingComboBox";
            this.m_headingComboBox.Size = new System.Drawing.Size(127, 21);
            this.m_headingComboBox.TabIndex = 2;
            // 
            // m_autoGenerateNameCheckbox
            // 
            this.m_autoGenerateNameCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_autoGenerateNameCheckbox.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.m_autoGenerateNameCheckbox, 2);
            this.m_autoGenerateNameCheckbox.Location = new System.Drawing.Point(3, 256);
            this.m_autoGenerateNameCheckbox.Name = "m_autoGenerateNameCheckbox";
            this.m_autoGenerateNameCheckbox.Size = new System.Drawing.Size(239, 17);
            this.m_autoGenerateNameCheckbox.TabIndex = 2;
            this.m_autoGenerateNameCheckbox.Text = "Auto-label unnamed records in Path Manager";
            this.m_autoGenerateNameCheckbox.UseVisualStyleBackColor = true;
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.Location = new System.Drawing.Point(87, 341);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(65, 26);
            this.m_okButton.TabIndex = 2;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
            // 
            // m_helpButton
            // 
            this.m_helpButton.Location = new System.Drawing.Point(229, 341);
            this.m_helpButton.Name = "m_helpButton";
            this.m_helpButton.Size = new System.Drawing.Size(65, 26);
            this.m_helpButton.TabIndex = 4;
            this.m_helpButton.Text = "Help";
            this.m_helpButton.UseVisualStyleBackColor = true;
            this.m_helpButton.Click += new System.EventHandler(this.m_helpButton_Click);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(158, 341);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(65, 26);
            this.m_cancelButton.TabIndex = 3;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
            // 
            // PreferencesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(297, 370);
            this.ControlBox = false;
            this.Controls.Add(this.m_prefsTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PreferencesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.PreferencesDialog_Load);
            this.m_prefsTableLayoutPanel.ResumeLayout(false);
            this.m_prefsTabControl.ResumeLayout(false);
            this.m_locFormatTabPage.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.m_settingsTabPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_locSettingGroupBox.ResumeLayout(false);
            this.m_locTableLayoutPanel.ResumeLayout(false);
            this.m_locTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_prefsTableLayoutPanel;
        private System.Windows.Forms.Button m_helpButton;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private GeographicTrackerControls.GeodeticFormatControl m_geodeticFormatControl;
        private GeographicTrackerControls.GeodeticExample m_geodeticExample;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox m_headingComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox m_speedUnitsComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_elevationUnitsComboBox;
        private System.Windows.Forms.Label m_offsetHoursLabel;
        private System.Windows.Forms.ComboBox m_offsetHoursComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox m_timeComboBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox m_minimizeCheckBox;
        private System.Windows.Forms.TabControl m_prefsTabControl;
        private System.Windows.Forms.TabPage m_locFormatTabPage;
        private System.Windows.Forms.TabPage m_settingsTabPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox m_locSettingGroupBox;
        private System.Windows.Forms.TableLayoutPanel m_locTableLayoutPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton m_timestampRadioButton;
        private System.Windows.Forms.RadioButton m_overwriteRadioButton;
        private System.Windows.Forms.CheckBox m_autoGenerateNameCheckbox;
    }
}
