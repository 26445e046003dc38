namespace GeographicTracker
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.m_mainMenu = new System.Windows.Forms.MenuStrip();
            this.m_fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_fileActivateAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_fileDeactivateAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_runLogFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_loadSessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_saveSessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_fileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_optionsDeviceSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_optionsPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pathManagerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_colorConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_helpContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_helpTechSupportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_helpWebsiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_helpDownloadsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_helpOnlineSupportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_helpAboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_gpsTabControl = new GeographicTrackerControls.GradientTabControl();
            this.m_deviceLocationTabPage = new System.Windows.Forms.TabPage();
            this.m_locDataRoundedPanel = new GeographicTrackerControls.RoundedPanelControl();
            this.m_locDataTableLayoutPanel = new GeographicTrackerControls.DoubleBufferedTableLayoutPanel(this.components);
            this.m_timeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_headingLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_speedLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_elevationLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_longitudeLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_latitudeLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_satConfigTabPage = new System.Windows.Forms.TabPage();
            this.m_satConfigTableLayoutPanel = new GeographicTrackerControls.DoubleBufferedTableLayoutPanel(this.components);
            this.m_signalStrengthControl = new BarGraphControl();
            this.m_pdopControl = new GeographicTrackerControls.ValueBarControl();
            this.m_hdopControl = new GeographicTrackerControls.ValueBarControl();
            this.m_vdopControl = new GeographicTrackerControls.ValueBarControl();
            this.m_tdopControl = new GeographicTrackerControls.ValueBarControl();
            this.m_satConfigLatLabel = new System.Windows.Forms.Label();
            this.m_satConfigLonLabel = new System.Windows.Forms.Label();
            this.m_satConfigControl = new GeographicTrackerControls.SatelliteConfigurationControl();
            this.m_deviceListTabPage = new System.Windows.Forms.TabPage();
            this.m_deviceListControl = new GeographicTrackerControls.DeviceListControl();
            this.m_statusRoundedPanelControl = new GeographicTrackerControls.RoundedPanelControl();
            this.m_statusTableLayoutPanel = new GeographicTrackerControls.DoubleBufferedTableLayoutPanel(this.components);
            this.m_statusLabel = new System.Windows.Forms.Label();
            this.m_deviceNameLabel = new System.Windows.Forms.Label();
            this.m_nextToolStrip = new GeographicTrackerControls.TransparentToolStrip();
            this.m_nextDeviceButton = new System.Windows.Forms.ToolStripButton();
            this.m_prevToolStrip = new GeographicTrackerControls.TransparentToolStrip();
            this.m_prevDeviceButton = new System.Windows.Forms.ToolStripButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_ixbeVoComponent = new DrariDex.IxbeVoComponent(this.components);
            this.m_mainMenu.SuspendLayout();
            this.m_mainTableLayoutPanel.SuspendLayout();
            this.m_gpsTabControl.SuspendLayout();
            this.m_deviceLocationTabPage.SuspendLayout();
            this.m_locDataRoundedPanel.SuspendLayout();
            this.m_locDataTableLayoutPanel.SuspendLayout();
            this.m_satConfigTabPage.SuspendLayout();
            this.m_satConfigTableLayoutPanel.SuspendLayout();
            this.m_deviceListTabPage.SuspendLayout();
            this.m_statusRoundedPanelControl.SuspendLayout();
            this.m_statusTableLayoutPanel.SuspendLayout();
            this.m_nextToolStrip.SuspendLayout();
            this.m_prevToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mainMenu
            // 
            this.m_mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_fileMenuItem,
            this.m_optionsMenuItem,
            this.toolsToolStripMenuItem,
            this.m_helpMenuItem});
            this.m_mainMenu.Location = new System.Drawing.Point(0, 0);
            this.m_mainMenu.Name = "m_mainMenu";
            this.m_mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_mainMenu.Size = new System.Drawing.Size(372, 24);
            this.m_mainMenu.TabIndex = 1;
            // 
            // m_fileMenuItem
            // 
            this.m_fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_fileActivateAllMenuItem,
            this.m_fileDeactivateAllMenuItem,
            this.m_runLogFileMenuItem,
            this.toolStripMenuItem1,
            this.m_loadSessionMenuItem,
            this.m_saveSessionMenuItem,
            this.toolStripMenuItem3,
            this.m_fileExitMenuItem});
            this.m_fileMenuItem.Name = "m_fileMenuItem";
            this.m_fileMenuItem.Size = new System.Drawing.Size(35, 20);
            this.m_fileMenuItem.Text = "&File";
            // 
            // m_fileActivateAllMenuItem
            // 
            this.m_fileActivateAllMenuItem.Name = "m_fileActivateAllMenuItem";
            this.m_fileActivateAllMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.m_fileActivateAllMenuItem.Size = new System.Drawing.Size(210, 22);
            this.m_fileActivateAllMenuItem.Text = "&Activate All Devices";
            this.m_fileActivateAllMenuItem.Click += new System.EventHandler(this.m_fileActivateAllMenuItem_Click);
            // 
            // m_fileDeactivateAllMenuItem
            // 
            this.m_fileDeactivateAllMenuItem.Name = "m_fileDeactivateAllMenuItem";
            this.m_fileDeactivateAllMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_fileDeactivateAllMenuItem.Size = new System.Drawing.Size(210, 22);
            this.m_fileDeactivateAllMenuItem.Text = "&Deactivate All Devices";
            this.m_fileDeactivateAllMenuItem.Click += new System.EventHandler(this.m_fileDeactivateAllMenuItem_Click);
            // 
            // m_runLogFileMenuItem
            // 
            this.m_runLogFileMenuItem.Name = "m_runLogFileMenuItem";
            this.m_runLogFileMenuItem.Size = new System.Drawing.Size(210, 22);
            this.m_runLogFileMenuItem.Text = "&Run Log File...";
            this.m_runLogFileMenuItem.Click += new System.EventHandler(this.m_runLogFileMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(207, 6);
            // 
            // m_loadSessionMenuItem
            // 
            this.m_loadSessionMenuItem.Name = "m_loadSessionMenuItem";
            this.m_loadSessionMenuItem.Size = new System.Drawing.Size(210, 22);
            this.m_loadSessionMenuItem.Text = "&Load Session...";
            this.m_loadSessionMenuItem.Click += new System.EventHandler(this.m_loadSessionMenuItem_Click);
            // 
            // m_saveSessionMenuItem
            // 
            this.m_saveSessionMenuItem.Name = "m_saveSessionMenuItem";
            this.m_saveSessionMenuItem.Size = new System.Drawing.Size(210, 22);
            this.m_saveSessionMenuItem.Text = "&Save Session...";
            this.m_saveSessionMenuItem.Click += new System.EventHandler(this.m_saveSessionMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(207, 6);
            // 
            // m_fileExitMenuItem
            // 
            this.m_fileExitMenuItem.Name = "m_fileExitMenuItem";
            this.m_fileExitMenuItem.Size = new System.Drawing.Size(210, 22);
            this.m_fileExitMenuItem.Text = "E&xit";
            this.m_fileExitMenuItem.Click += new System.EventHandler(this.m_fileExitMenuItem_Click);
            // 
            // m_optionsMenuItem
            // 
            this.m_optionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_optionsDeviceSettingsMenuItem,
            this.m_optionsPreferencesMenuItem});
            this.m_optionsMenuItem.Name = "m_optionsMenuItem";
            this.m_optionsMenuItem.Size = new System.Drawing.Size(56, 20);
            this.m_optionsMenuItem.Text = "&Options";
            // 
            // m_optionsDeviceSettingsMenuItem
            // 
            this.m_optionsDeviceSettingsMenuItem.Name = "m_optionsDeviceSettingsMenuItem";
            this.m_optionsDeviceSettingsMenuItem.Size = new System.Drawing.Size(159, 22);
            this.m_optionsDeviceSettingsMenuItem.Text = "&Device Settings";
            this.m_optionsDeviceSettingsMenuItem.Click += new System.EventHandler(this.m_optionsDeviceSettingsMenuItem_Click);
            // 
            // m_optionsPreferencesMenuItem
            // 
            this.m_optionsPreferencesMenuItem.Name = "m_optionsPreferencesMenuItem";
            this.m_optionsPreferencesMenuItem.Size = new System.Drawing.Size(159, 22);
            this.m_optionsPreferencesMenuItem.Text = "&Preferences";
            this.m_optionsPreferencesMenuItem.Click += new System.EventHandler(this.m_optionsPreferencesMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_pathManagerMenuItem,
            this.m_colorConfigMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // m_pathManagerMenuItem
            // 
            this.m_pathManagerMenuItem.Name = "m_pathManagerMenuItem";
            this.m_pathManagerMenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_pathManagerMenuItem.Text = "&Path Manager";
            this.m_pathManagerMenuItem.Click += new System.EventHandler(this.m_pathManagerMenuItem_Click);
            // 
            // m_colorConfigMenuItem
            // 
            this.m_colorConfigMenuItem.Name = "m_colorConfigMenuItem";
            this.m_colorConfigMenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_colorConfigMenuItem.Text = "UI Color Configuration";
            this.m_colorConfigMenuItem.Visible = false;
            this.m_colorConfigMenuItem.Click += new System.EventHandler(this.m_colorConfigMenuItem_Click);
            // 
            // m_helpMenuItem
            // 
            this.m_helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_helpContentsMenuItem,
            this.m_helpTechSupportMenuItem,
            this.toolStripMenuItem5,
            this.m_helpWebsiteMenuItem,
            this.m_helpDownloadsMenuItem,
            this.m_helpOnlineSupportMenuItem,
            this.toolStripMenuItem6,
            this.m_helpAboutMenuItem});
            this.m_helpMenuItem.Name = "m_helpMenuItem";
            this.m_helpMenuItem.Size = new System.Drawing.Size(40, 20);
            this.m_helpMenuItem.Text = "&Help";
            // 
            // m_helpContentsMenuItem
            // 
            this.m_helpContentsMenuItem.Name = "m_helpContentsMenuItem";
            this.m_helpContentsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.m_helpContentsMenuItem.Size = new System.Drawing.Size(261, 22);
            this.m_helpContentsMenuItem.Text = "&Contents";
            this.m_helpContentsMenuItem.Click += new System.EventHandler(this.m_helpContentsMenuItem_Click);
            // 
            // m_helpTechSupportMenuItem
            // 
            this.m_helpTechSupportMenuItem.Name = "m_helpTechSupportMenuItem";
            this.m_helpTechSupportMenuItem.Size = new System.Drawing.Size(261, 22);
            this.m_helpTechSupportMenuItem.Text = "Obtaining &Technical Support";
            this.m_helpTechSupportMenuItem.Click += new System.EventHandler(this.m_helpTechSupportMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(258, 6);
            // 
            // m_helpWebsiteMenuItem
            // 
            this.m_helpWebsiteMenuItem.Name = "m_helpWebsiteMenuItem";
            this.m_helpWebsiteMenuItem.Size = new System.Drawing.Size(261, 22);
            this.m_helpWebsiteMenuItem.Text = "&Skyline Cartography on the Web";
            this.m_helpWebsiteMenuItem.Click += new System.EventHandler(this.m_helpWebsiteMenuItem_Click);
            // 
            // m_helpDownloadsMenuItem
            // 
            this.m_helpDownloadsMenuItem.Name = "m_helpDownloadsMenuItem";
            this.m_helpDownloadsMenuItem.Size = new System.Drawing.Size(261, 22);
            this.m_helpDownloadsMenuItem.Text = "&Downloads";
            this.m_helpDownloadsMenuItem.Click += new System.EventHandler(this.m_helpDownloadsMenuItem_Click);
            // 
            // m_helpOnlineSupportMenuItem
            // 
            this.m_helpOnlineSupportMenuItem.Name = "m_helpOnlineSupportMenuItem";
            this.m_helpOnlineSupportMenuItem.Size = new System.Drawing.Size(261, 22);
            this.m_helpOnlineSupportMenuItem.Text = "&Online Support";
            this.m_helpOnlineSupportMenuItem.Click += new System.EventHandler(this.m_helpOnlineSupportMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(258, 6);
            // 
            // m_helpAboutMenuItem
            // 
            this.m_helpAboutMenuItem.Name = "m_helpAboutMenuItem";
            this.m_helpAboutMenuItem.Size = new System.Drawing.Size(261, 22);
            this.m_helpAboutMenuItem.Text = "&About the Geographic Tracker";
            this.m_helpAboutMenuItem.Click += new System.EventHandler(this.m_helpAboutMenuItem_Click);
            // 
            // m_mainTableLayoutPanel
            // 
            this.m_mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_mainTableLayoutPanel.ColumnCount = 3;
            this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_mainTableLayoutPanel.Controls.Add(this.m_gpsTabControl, 0, 0);
            this.m_mainTableLayoutPanel.Controls.Add(this.m_statusRoundedPanelControl, 1, 1);
            this.m_mainTableLayoutPanel.Controls.Add(this.m_nextToolStrip, 2, 1);
            this.m_mainTableLayoutPanel.Controls.Add(this.m_prevToolStrip, 0, 1);
            this.m_mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainTableLayoutPanel.Location = new System.Drawing.Point(0, 24);
            this.m_mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_mainTableLayoutPanel.Name = "m_mainTableLayoutPanel";
            this.m_mainTableLayoutPanel.RowCount = 2;
            this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_mainTableLayoutPanel.Size = new System.Drawing.Size(372, 340);
            this.m_mainTableLayoutPanel.TabIndex = 3;
            // 
            // m_gpsTabControl
            // 
            this.m_mainTableLayoutPanel.SetColumnSpan(this.m_gpsTabControl, 3);
            this.m_gpsTabControl.Controls.Add(this.m_deviceLocationTabPage);
            this.m_gpsTabControl.Controls.Add(this.m_satConfigTabPage);
            this.m_gpsTabControl.Controls.Add(this.m_deviceListTabPage);
            this.m_gpsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gpsTabControl.GradientColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this.m_gpsTabControl.GradientColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(218)))), ((int)(((byte)(250)))));
            this.m_gpsTabControl.Location = new System.Drawing.Point(0, 0);
            this.m_gpsTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_gpsTabControl.Multiline = true;
            this.m_gpsTabControl.Name = "m_gpsTabControl";
            this.m_gpsTabControl.SelectedIndex = 0;
            this.m_gpsTabControl.Size = new System.Drawing.Size(372, 299);
            this.m_gpsTabControl.TabIndex = 0;
            // 
            // m_deviceLocationTabPage
            // 
            this.m_deviceLocationTabPage.Controls.Add(this.m_locDataRoundedPanel);
            this.m_deviceLocationTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_deviceLocationTabPage.Name = "m_deviceLocationTabPage";
            this.m_deviceLocationTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_deviceLocationTabPage.Size = new System.Drawing.Size(364, 273);
            this.m_deviceLocationTabPage.TabIndex = 6;
            this.m_deviceLocationTabPage.Text = "Location";
            // 
            // m_locDataRoundedPanel
            // 
            this.m_locDataRoundedPanel.BackColor = System.Drawing.Color.GhostWhite;
            this.m_locDataRoundedPanel.Controls.Add(this.m_locDataTableLayoutPanel);
            this.m_locDataRoundedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_locDataRoundedPanel.Location = new System.Drawing.Point(3, 3);
            this.m_locDataRoundedPanel.Name = "m_locDataRoundedPanel";
            this.m_locDataRoundedPanel.Padding = new System.Windows.Forms.Padding(3);
            this.m_locDataRoundedPanel.Size = new System.Drawing.Size(358, 267);
            this.m_locDataRoundedPanel.TabIndex = 3;
            // 
            // m_locDataTableLayoutPanel
            // 
            this.m_locDataTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_locDataTableLayoutPanel.ColumnCount = 2;
            this.m_locDataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_locDataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_locDataTableLayoutPanel.Controls.Add(this.m_timeLabel, 1, 5);
            this.m_locDataTableLayoutPanel.Controls.Add(this.label2, 0, 5);
            this.m_locDataTableLayoutPanel.Controls.Add(this.m_headingLabel, 1, 4);
            this.m_locDataTableLayoutPanel.Controls.Add(this.label9, 0, 4);
            this.m_locDataTableLayoutPanel.Controls.Add(this.m_speedLabel, 1, 3);
            this.m_locDataTableLayoutPanel.Controls.Add(this.label7, 0, 3);
            this.m_locDataTableLayoutPanel.Controls.Add(this.m_elevationLabel, 1, 2);
            this.m_locDataTableLayoutPanel.Controls.Add(this.label5, 0, 2);
            this.m_locDataTableLayoutPanel.Controls.Add(this.m_longitudeLabel, 1, 1);
            this.m_locDataTableLayoutPanel.Controls.Add(this.label4, 0, 1);
            this.m_locDataTableLayoutPanel.Controls.Add(this.m_latitudeLabel, 1, 0);
            this.m_locDataTableLayoutPanel.Controls.Add(this.label6, 0, 0);
            this.m_locDataTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_locDataTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.m_locDataTableLayoutPanel.Name = "m_locDataTableLayoutPanel";
            this.m_locDataTableLayoutPanel.RowCount = 6;
            this.m_locDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_locDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_locDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_locDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_locDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_locDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_locDataTableLayoutPanel.Size = new System.Drawing.Size(352, 261);
            this.m_locDataTableLayoutPanel.TabIndex = 2;
            // 
            // m_timeLabel
            // 
            this.m_timeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_timeLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_timeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.m_timeLabel.Location = new System.Drawing.Point(109, 215);
            this.m_timeLabel.Name = "m_timeLabel";
            this.m_timeLabel.Size = new System.Drawing.Size(240, 46);
            this.m_timeLabel.TabIndex = 11;
            this.m_timeLabel.Text = "00:00:00 am";
            this.m_timeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Garamond", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(3, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 46);
            this.label2.TabIndex = 10;
            this.label2.Text = "Time:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_headingLabel
            // 
            this.m_headingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_headingLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_headingLabel.ForeColor = System.Drawing.Color.DimGray;
            this.m_headingLabel.Location = new System.Drawing.Point(109, 172);
            this.m_headingLabel.Name = "m_headingLabel";
            this.m_headingLabel.Size = new System.Drawing.Size(240, 43);
            this.m_headingLabel.TabIndex = 9;
            this.m_headingLabel.Text = "0.0º";
            this.m_headingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("Garamond", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(3, 172);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 43);
            this.label9.TabIndex = 8;
            this.label9.Text = "Heading:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_speedLabel
            // 
            this.m_speedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_speedLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_speedLabel.ForeColor = System.Drawing.Color.DimGray;
            this.m_speedLabel.Location = new System.Drawing.Point(109, 129);
            this.m_speedLabel.Name = "m_speedLabel";
            this.m_speedLabel.Size = new System.Drawing.Size(240, 43);
            this.m_speedLabel.TabIndex = 7;
            this.m_speedLabel.Text = "0.0";
            this.m_speedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Garamond", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(3, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 43);
            this.label7.TabIndex = 6;
            this.label7.Text = "Speed:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_elevationLabel
            // 
            this.m_elevationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_elevationLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_elevationLabel.ForeColor = System.Drawing.Color.DimGray;
            this.m_elevationLabel.Location = new System.Drawing.Point(109, 86);
            this.m_elevationLabel.Name = "m_elevationLabel";
            this.m_elevationLabel.Size = new System.Drawing.Size(240, 43);
            this.m_elevationLabel.TabIndex = 5;
            this.m_elevationLabel.Text = "0.00";
            this.m_elevationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Garamond", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(3, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 43);
            this.label5.TabIndex = 4;
            this.label5.Text = "Elevation:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_longitudeLabel
            // 
            this.m_longitudeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_longitudeLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_longitudeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.m_longitudeLabel.Location = new System.Drawing.Point(109, 43);
            this.m_longitudeLabel.Name = "m_longitudeLabel";
            this.m_longitudeLabel.Size = new System.Drawing.Size(240, 43);
            this.m_longitudeLabel.TabIndex = 3;
            this.m_longitudeLabel.Text = "0º 0\' 0.0\" E";
            this.m_longitudeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Garamond", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(3, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 43);
            this.label4.TabIndex = 2;
            this.label4.Text = "Longitude:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_latitudeLabel
            // 
            this.m_latitudeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_latitudeLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_latitudeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.m_latitudeLabel.Location = new System.Drawing.Point(109, 0);
            this.m_latitudeLabel.Name = "m_latitudeLabel";
            this.m_latitudeLabel.Size = new System.Drawing.Size(240, 43);
            this.m_latitudeLabel.TabIndex = 1;
            this.m_latitudeLabel.Text = "0º 0\' 0.0\" N";
            this.m_latitudeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Garamond", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 43);
            this.label6.TabIndex = 0;
            this.label6.Text = "Latitude:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_satConfigTabPage
            // 
            this.m_satConfigTabPage.Controls.Add(this.m_satConfigTableLayoutPanel);
            this.m_satConfigTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_satConfigTabPage.Name = "m_satConfigTabPage";
            this.m_satConfigTabPage.Size = new System.Drawing.Size(364, 273);
            this.m_satConfigTabPage.TabIndex = 4;
            this.m_satConfigTabPage.Text = "Satellites";
            // 
            // m_satConfigTableLayoutPanel
            // 
            this.m_satConfigTableLayoutPanel.AutoSize = true;
            this.m_satConfigTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_satConfigTableLayoutPanel.ColumnCount = 2;
            this.m_satConfigTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_satConfigTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_satConfigTableLayoutPanel.Controls.Add(this.m_signalStrengthControl, 0, 6);
            this.m_satConfigTableLayoutPanel.Controls.Add(this.m_pdopControl, 1, 0);
            this.m_satConfigTableLayoutPanel.Controls.Add(this.m_hdopControl, 1, 1);
            this.m_satConfigTableLayoutPanel.Controls.Add(this.m_vdopControl, 1, 2);
            this.m_satConfigTableLayoutPanel.Controls.Add(this.m_tdopControl, 1, 3);
            this.m_satConfigTableLayoutPanel.Controls.Add(this.m_satConfigLatLabel, 1, 4);
            this.m_satConfigTableLayoutPanel.Controls.Add(this.m_satConfigLonLabel, 1, 5);
            this.m_satConfigTableLayoutPanel.Controls.Add(this.m_satConfigControl, 0, 0);
            this.m_satConfigTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_satConfigTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_satConfigTableLayoutPanel.Name = "m_satConfigTableLayoutPanel";
            this.m_satConfigTableLayoutPanel.RowCount = 7;
            this.m_satConfigTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_satConfigTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_satConfigTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_satConfigTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_satConfigTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_satConfigTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_satConfigTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_satConfigTableLayoutPanel.Size = new System.Drawing.Size(364, 273);
            this.m_satConfigTableLayoutPanel.TabIndex = 0;
            // 
            // m_signalStrengthControl
            // 
            this.m_signalStrengthControl.BackColor = System.Drawing.Color.Transparent;
            this.m_signalStrengthControl.BarWidth = 15;
            this.m_satConfigTableLayoutPanel.SetColumnSpan(this.m_signalStrengthControl, 2);
            this.m_signalStrengthControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_signalStrengthControl.Location = new System.Drawing.Point(3, 211);
            this.m_signalStrengthControl.MaximumBarCount = 16;
            this.m_signalStrengthControl.MaximumValue = 100;
            this.m_signalStrengthControl.MessageLabelVisible = true;
            this.m_signalStrengthControl.MessageText = "No satellite details available";
            this.m_signalStrengthControl.Name = "m_signalStrengthControl";
            this.m_signalStrengthControl.ShowGridLines = true;
            this.m_signalStrengthControl.Size = new System.Drawing.Size(358, 59);
            this.m_signalStrengthControl.TabIndex = 2;
            // 
            // m_pdopControl
            // 
            this.m_pdopControl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_pdopControl.BackColor = System.Drawing.Color.Transparent;
            this.m_pdopControl.BarHeight = 18;
            this.m_pdopControl.FullBarColor = System.Drawing.Color.LightGreen;
            this.m_pdopControl.Location = new System.Drawing.Point(234, 3);
            this.m_pdopControl.MaximumValue = 30;
            this.m_pdopControl.MinimumValue = 0;
            this.m_pdopControl.MinValueColor = System.Drawing.Color.LightGray;
            this.m_pdopControl.Name = "m_pdopControl";
            this.m_pdopControl.Size = new System.Drawing.Size(104, 37);
            this.m_pdopControl.TabIndex = 3;
            this.m_pdopControl.Value = 0D;
            this.m_pdopControl.ValueBarAlignment = GeographicTrackerControls.ValueBarControl.ValueBarAlignmentEnum.Left;
            this.m_pdopControl.ValueBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_pdopControl.ValueName = "PDOP";
            // 
            // m_hdopControl
            // 
            this.m_hdopControl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_hdopControl.BackColor = System.Drawing.Color.Transparent;
            this.m_hdopControl.BarHeight = 18;
            this.m_hdopControl.ForeColor = System.Drawing.Color.Black;
            this.m_hdopControl.FullBarColor = System.Drawing.Color.LightGreen;
            this.m_hdopControl.Location = new System.Drawing.Point(234, 46);
            this.m_hdopControl.MaximumValue = 30;
            this.m_hdopControl.MinimumValue = 0;
            this.m_hdopControl.MinValueColor = System.Drawing.Color.LightGray;
            this.m_hdopControl.Name = "m_hdopControl";
            this.m_hdopControl.Size = new System.Drawing.Size(104, 37);
            this.m_hdopControl.TabIndex = 4;
            this.m_hdopControl.Value = 0D;
            this.m_hdopControl.ValueBarAlignment = GeographicTrackerControls.ValueBarControl.ValueBarAlignmentEnum.Left;
            this.m_hdopControl.ValueBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_hdopControl.ValueName = "HDOP";
            // 
            // m_vdopControl
            // 
            this.m_vdopControl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_vdopControl.BackColor = System.Drawing.Color.Transparent;
            this.m_vdopControl.BarHeight = 18;
            this.m_vdopControl.FullBarColor = System.Drawing.Color.LightGreen;
            this.m_vdopControl.Location = new System.Drawing.Point(234, 89);
            this.m_vdopControl.MaximumValue = 30;
            this.m_vdopControl.MinimumValue = 0;
            this.m_vdopControl.MinValueColor = System.Drawing.Color.LightGray;
            this.m_vdopControl.Name = "m_vdopControl";
            this.m_vdopControl.Size = new System.Drawing.Size(104, 37);
            this.m_vdopControl.TabIndex = 5;
            this.m_vdopControl.Value = 0D;
            this.m_vdopControl.ValueBarAlignment = GeographicTrackerControls.ValueBarControl.ValueBarAlignmentEnum.Left;
            this.m_vdopControl.ValueBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_vdopControl.ValueName = "VDOP";
            // 
            // m_tdopControl
            // 
            this.m_tdopControl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_tdopControl.BackColor = System.Drawing.Color.Transparent;
            this.m_tdopControl.BarHeight = 18;
            this.m_tdopControl.FullBarColor = System.Drawing.Color.LightGreen;
            this.m_tdopControl.Location = new System.Drawing.Point(234, 132);
            this.m_tdopControl.MaximumValue = 30;
            this.m_tdopControl.MinimumValue = 0;
            this.m_tdopControl.MinValueColor = System.Drawing.Color.LightGray;
            this.m_tdopControl.Name = "m_tdopControl";
            this.m_tdopControl.Size = new System.Drawing.Size(104, 37);
            this.m_tdopControl.TabIndex = 6;
            this.m_tdopControl.Value = 0D;
            this.m_tdopControl.ValueBarAlignment = GeographicTrackerControls.ValueBarControl.ValueBarAlignmentEnum.Left;
            this.m_tdopControl.ValueBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_tdopControl.ValueName = "TDOP";
            // 
            // m_satConfigLatLabel
            // 
            this.m_satConfigLatLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_satConfigLatLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_satConfigLatLabel.Location = new System.Drawing.Point(208, 172);
            this.m_satConfigLatLabel.Margin = new System.Windows.Forms.Padding(0);
            this.m_satConfigLatLabel.Name = "m_satConfigLatLabel";
            this.m_satConfigLatLabel.Size = new System.Drawing.Size(156, 18);
            this.m_satConfigLatLabel.TabIndex = 7;
            this.m_satConfigLatLabel.Text = "Lat: 0º 0\' 0.0\" N";
            this.m_satConfigLatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_satConfigLonLabel
            // 
            this.m_satConfigLonLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_satConfigLonLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_satConfigLonLabel.Location = new System.Drawing.Point(208, 190);
            this.m_satConfigLonLabel.Margin = new System.Windows.Forms.Padding(0);
            this.m_satConfigLonLabel.Name = "m_satConfigLonLabel";
            this.m_satConfigLonLabel.Size = new System.Drawing.Size(156, 18);
            this.m_satConfigLonLabel.TabIndex = 8;
            this.m_satConfigLonLabel.Text = "Lon: 0º 0\' 0.0\" E";
            this.m_satConfigLonLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_satConfigControl
            // 
            this.m_satConfigControl.BackColor = System.Drawing.Color.Transparent;
            this.m_satConfigControl.CompassInnerColor = System.Drawing.Color.DarkGray;
            this.m_satConfigControl.CompassInnerLineColor = System.Drawing.Color.DarkGray;
            this.m_satConfigControl.CompassOuterColor = System.Drawing.Color.DimGray;
            this.m_satConfigControl.CompassOutlineColor = System.Drawing.Color.Black;
            this.m_satConfigControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_satConfigControl.Location = new System.Drawing.Point(3, 3);
            this.m_satConfigControl.Name = "m_satConfigControl";
            this.m_satConfigTableLayoutPanel.SetRowSpan(this.m_satConfigControl, 6);
            this.m_satConfigControl.Size = new System.Drawing.Size(202, 202);
            this.m_satConfigControl.TabIndex = 9;
            // 
            // m_deviceListTabPage
            // 
            this.m_deviceListTabPage.Controls.Add(this.m_deviceListControl);
            this.m_deviceListTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_deviceListTabPage.Name = "m_deviceListTabPage";
            this.m_deviceListTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_deviceListTabPage.Size = new System.Drawing.Size(364, 273);
            this.m_deviceListTabPage.TabIndex = 7;
            this.m_deviceListTabPage.Text = "Device List";
            // 
            // m_deviceListControl
            // 
            this.m_deviceListControl.AutoScroll = true;
            this.m_deviceListControl.AutoScrollMinSize = new System.Drawing.Size(229, 30);
            this.m_deviceListControl.AutoSize = true;
            this.m_deviceListControl.BackColor = System.Drawing.Color.Transparent;
            this.m_deviceListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_deviceListControl.Location = new System.Drawing.Point(3, 3);
            this.m_deviceListControl.Name = "m_deviceListControl";
            this.m_deviceListControl.Size = new System.Drawing.Size(358, 267);
            this.m_deviceListControl.TabIndex = 0;
            this.m_deviceListControl.DeviceAdded += new System.EventHandler(this.m_deviceListControl_DeviceAdded);
            this.m_deviceListControl.DeviceRemoved += new System.EventHandler(this.m_deviceListControl_DeviceRemoved);
            this.m_deviceListControl.DevicePollingPaused += new GeoTrackNET.GPSListItemPollingChangedHandler(this.m_deviceListControl_DevicePollingPaused);
            this.m_deviceListControl.DevicePVTInfoChanged += new GeoTrackNET.GPSListItemPVTInfoChangedHandler(this.m_deviceListControl_DevicePVTInfoChanged);
            this.m_deviceListControl.DevicePollingStopped += new GeoTrackNET.GPSListItemPollingChangedHandler(this.m_deviceListControl_DevicePollingStopped);
            this.m_deviceListControl.DevicePollingTimeout += new GeoTrackNET.GPSListItemPollingChangedHandler(this.m_deviceListControl_DevicePollingTimeout);
            this.m_deviceListControl.DeviceConnectionClosed += new GeoTrackNET.GPSListItemConnectionChangedHandler(this.m_deviceListControl_DeviceConnectionClosed);
            this.m_deviceListControl.SelectedDeviceChanged += new GeographicTrackerControls.DeviceEventHandler(this.m_deviceListControl_SelectedDeviceChanged);
            this.m_deviceListControl.DevicePollingStarted += new GeoTrackNET.GPSListItemPollingChangedHandler(this.m_deviceListControl_DevicePollingStarted);
            // 
            // m_statusRoundedPanelControl
            // 
            this.m_statusRoundedPanelControl.BackColor = System.Drawing.Color.GhostWhite;
            this.m_statusRoundedPanelControl.Controls.Add(this.m_statusTableLayoutPanel);
            this.m_statusRoundedPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_statusRoundedPanelControl.Location = new System.Drawing.Point(39, 300);
            this.m_statusRoundedPanelControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.m_statusRoundedPanelControl.Name = "m_statusRoundedPanelControl";
            this.m_statusRoundedPanelControl.Padding = new System.Windows.Forms.Padding(5);
            this.m_statusRoundedPanelControl.Size = new System.Drawing.Size(293, 38);
            this.m_statusRoundedPanelControl.TabIndex = 7;
            // 
            // m_statusTableLayoutPanel
            // 
            this.m_statusTableLayoutPanel.ColumnCount = 3;
            this.m_statusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_statusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_statusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_statusTableLayoutPanel.Controls.Add(this.m_statusLabel, 1, 1);
            this.m_statusTableLayoutPanel.Controls.Add(this.m_deviceNameLabel, 1, 0);
            this.m_statusTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_statusTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.m_statusTableLayoutPanel.Name = "m_statusTableLayoutPanel";
            this.m_statusTableLayoutPanel.RowCount = 2;
            this.m_statusTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_statusTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_statusTableLayoutPanel.Size = new System.Drawing.Size(283, 28);
            this.m_statusTableLayoutPanel.TabIndex = 0;
            // 
            // m_statusLabel
            // 
            this.m_statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_statusLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_statusLabel.Location = new System.Drawing.Point(3, 14);
            this.m_statusLabel.Name = "m_statusLabel";
            this.m_statusLabel.Size = new System.Drawing.Size(277, 14);
            this.m_statusLabel.TabIndex = 6;
            this.m_statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_deviceNameLabel
            // 
            this.m_deviceNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_deviceNameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_deviceNameLabel.Location = new System.Drawing.Point(3, 0);
            this.m_deviceNameLabel.Name = "m_deviceNameLabel";
            this.m_deviceNameLabel.Size = new System.Drawing.Size(277, 14);
            this.m_deviceNameLabel.TabIndex = 5;
            this.m_deviceNameLabel.Text = "<No device selected>";
            this.m_deviceNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_nextToolStrip
            // 
            this.m_nextToolStrip.AllowMerge = false;
            this.m_nextToolStrip.CanOverflow = false;
            this.m_nextToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nextToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_nextToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_nextDeviceButton});
            this.m_nextToolStrip.Location = new System.Drawing.Point(337, 302);
            this.m_nextToolStrip.Margin = new System.Windows.Forms.Padding(4, 3, 0, 3);
            this.m_nextToolStrip.Name = "m_nextToolStrip";
            this.m_nextToolStrip.Size = new System.Drawing.Size(35, 35);
            this.m_nextToolStrip.TabIndex = 8;
            // 
            // m_nextDeviceButton
            // 
            this.m_nextDeviceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_nextDeviceButton.Image = ((System.Drawing.Image)(resources.GetObject("m_nextDeviceButton.Image")));
            this.m_nextDeviceButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_nextDeviceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_nextDeviceButton.Margin = new System.Windows.Forms.Padding(0);
            this.m_nextDeviceButton.Name = "m_nextDeviceButton";
            this.m_nextDeviceButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.m_nextDeviceButton.Size = new System.Drawing.Size(32, 35);
            this.m_nextDeviceButton.ToolTipText = "Next Device";
            this.m_nextDeviceButton.Click += new System.EventHandler(this.m_nextDeviceButton_Click);
            // 
            // m_prevToolStrip
            // 
            this.m_prevToolStrip.AllowMerge = false;
            this.m_prevToolStrip.CanOverflow = false;
            this.m_prevToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_prevToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_prevToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_prevDeviceButton});
            this.m_prevToolStrip.Location = new System.Drawing.Point(3, 302);
            this.m_prevToolStrip.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_prevToolStrip.Name = "m_prevToolStrip";
            this.m_prevToolStrip.Size = new System.Drawing.Size(35, 35);
            this.m_prevToolStrip.TabIndex = 9;
            // 
            // m_prevDeviceButton
            // 
            this.m_prevDeviceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_prevDeviceButton.Image = ((System.Drawing.Image)(resources.GetObject("m_prevDeviceButton.Image")));
            this.m_prevDeviceButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_prevDeviceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_prevDeviceButton.Margin = new System.Windows.Forms.Padding(0);
            this.m_prevDeviceButton.Name = "m_prevDeviceButton";
            this.m_prevDeviceButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.m_prevDeviceButton.Size = new System.Drawing.Size(32, 35);
            this.m_prevDeviceButton.ToolTipText = "Previous Device";
            this.m_prevDeviceButton.Click += new System.EventHandler(this.m_prevDeviceButton_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(3, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(58, 20);
            this.label11.TabIndex = 10;
            this.label11.Text = "Time:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(73, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.TabIndex = 11;
            this.label1.Text = "00:00:00 am";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Lucida Fax", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(3, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "Time:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(101, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(176, 18);
            this.label8.TabIndex = 9;
            this.label8.Text = "0.0º";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(372, 364);
            this.Controls.Add(this.m_mainTableLayoutPanel);
            this.Controls.Add(this.m_mainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.m_mainMenu;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Geographic Tracker";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.m_mainMenu.ResumeLayout(false);
            this.m_mainMenu.PerformLayout();
            this.m_mainTableLayoutPanel.ResumeLayout(false);
            this.m_mainTableLayoutPanel.PerformLayout();
            this.m_gpsTabControl.ResumeLayout(false);
            this.m_deviceLocationTabPage.ResumeLayout(false);
            this.m_locDataRoundedPanel.ResumeLayout(false);
            this.m_locDataTableLayoutPanel.ResumeLayout(false);
            this.m_locDataTableLayoutPanel.PerformLayout();
            this.m_satConfigTabPage.ResumeLayout(false);
            this.m_satConfigTabPage.PerformLayout();
            this.m_satConfigTableLayoutPanel.ResumeLayout(false);
            this.m_deviceListTabPage.ResumeLayout(false);
            this.m_deviceListTabPage.PerformLayout();
            this.m_statusRoundedPanelControl.ResumeLayout(false);
            this.m_statusTableLayoutPanel.ResumeLayout(false);
            this.m_nextToolStrip.ResumeLayout(false);
            this.m_nextToolStrip.PerformLayout();
            this.m_prevToolStrip.ResumeLayout(false);
            this.m_prevToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip m_mainMenu;
        private System.Windows.Forms.ToolStripMenuItem m_fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_optionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_fileExitMenuItem;
        private System.Windows.Forms.TableLayoutPanel m_mainTableLayoutPanel;
        private System.Windows.Forms.ToolStripMenuItem m_fileActivateAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_fileDeactivateAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem m_optionsDeviceSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_optionsPreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_helpContentsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_helpTechSupportMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem m_helpWebsiteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_helpDownloadsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_helpOnlineSupportMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem m_helpAboutMenuItem;
        private GeographicTrackerControls.GradientTabControl m_gpsTabControl;
        private System.Windows.Forms.TabPage m_satConfigTabPage;
        private GeographicTrackerControls.DoubleBufferedTableLayoutPanel m_satConfigTableLayoutPanel;
        private BarGraphControl m_signalStrengthControl;
        private GeographicTrackerControls.ValueBarControl m_pdopControl;
        private GeographicTrackerControls.ValueBarControl m_hdopControl;
        private System.Windows.Forms.TabPage m_deviceLocationTabPage;
        private GeographicTrackerControls.ValueBarControl m_vdopControl;
        private GeographicTrackerControls.ValueBarControl m_tdopControl;
        private GeographicTrackerControls.DoubleBufferedTableLayoutPanel m_locDataTableLayoutPanel;
        private System.Windows.Forms.Label m_speedLabel;
        private System.Windows.Forms.Label m_elevationLabel;
        private System.Windows.Forms.Label m_longitudeLabel;
        private System.Windows.Forms.Label m_latitudeLabel;
        private System.Windows.Forms.Label m_timeLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label m_headingLabel;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_pathManagerMenuItem;
        private System.Windows.Forms.Label m_satConfigLatLabel;
        private System.Windows.Forms.Label m_satConfigLonLabel;
        private System.Windows.Forms.TabPage m_deviceListTabPage;
        private System.Windows.Forms.Label m_deviceNameLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem m_saveSessionMenuItem;
        private GeographicTrackerControls.DeviceListControl m_deviceListControl;
        private System.Windows.Forms.Label m_statusLabel;
        private System.Windows.Forms.ToolStripMenuItem m_loadSessionMenuItem;
        private GeographicTrackerControls.RoundedPanelControl m_locDataRoundedPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private GeographicTrackerControls.RoundedPanelControl m_statusRoundedPanelControl;
        private GeographicTrackerControls.DoubleBufferedTableLayoutPanel m_statusTableLayoutPanel;
        private GeographicTrackerControls.SatelliteConfigurationControl m_satConfigControl;
        private GeographicTrackerControls.TransparentToolStrip m_nextToolStrip;
        private System.Windows.Forms.ToolStripButton m_nextDeviceButton;
        private GeographicTrackerControls.TransparentToolStrip m_prevToolStrip;
        private System.Windows.Forms.ToolStripButton m_prevDeviceButton;
        private System.Windows.Forms.ToolStripMenuItem m_colorConfigMenuItem;
        private DrariDex.IxbeVoComponent m_ixbeVoComponent;
        private System.Windows.Forms.ToolStripMenuItem m_runLogFileMenuItem;
    }
}
