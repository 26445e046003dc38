using System;

using System.Windows.Forms;

namespace GeographicTracker
{
   partial class DataTransferDialog
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.Button m_cancelButton;
      private System.Windows.Forms.Button m_actionButton;
      private CheckBox m_waypointCheckbox;
      private CheckBox m_routeCheckbox;
      private CheckBox m_trackCheckbox;
      private GroupBox m_downloadGroupBox;
      private ComboBox m_deviceComboBox;
      private TableLayoutPanel tableLayoutPanel1;
      private Panel panel1;
      private Label label1;
      private GroupBox m_recordsGroupBox;
      private RadioButton m_selectedRadioButton;
      private RadioButton m_allRadioButton;
      private GroupBox m_uploadGroupBox;
      private RadioButton m_trackRadioButton;
      private RadioButton m_routeRadioButton;
      private RadioButton m_waypointRadioButton;
      private CheckBox m_activeLogCheckBox;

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTransferDialog));
         this.m_cancelButton = new System.Windows.Forms.Button();
         this.m_actionButton = new System.Windows.Forms.Button();
         this.m_waypointCheckbox = new System.Windows.Forms.CheckBox();
         this.m_routeCheckbox = new System.Windows.Forms.CheckBox();
         this.m_trackCheckbox = new System.Windows.Forms.CheckBox();
         this.m_downloadGroupBox = new System.Windows.Forms.GroupBox();
         this.m_deviceComboBox = new System.Windows.Forms.ComboBox();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.label1 = new System.Windows.Forms.Label();
         this.m_recordsGroupBox = new System.Windows.Forms.GroupBox();
         this.m_selectedRadioButton = new System.Windows.Forms.RadioButton();
         this.m_allRadioButton = new System.Windows.Forms.RadioButton();
         this.m_uploadGroupBox = new System.Windows.Forms.GroupBox();
         this.m_trackRadioButton = new System.Windows.Forms.RadioButton();
         this.m_routeRadioButton = new System.Windows.Forms.RadioButton();
         this.m_waypointRadioButton = new System.Windows.Forms.RadioButton();
         this.m_activeLogCheckBox = new System.Windows.Forms.CheckBox();
         this.m_downloadGroupBox.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.panel1.SuspendLayout();
         this.m_recordsGroupBox.SuspendLayout();
         this.m_uploadGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // m_cancelButton
         // 
         this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.m_cancelButton.Location = new System.Drawing.Point(155, 193);
         this.m_cancelButton.Name = "m_cancelButton";
         this.m_cancelButton.Size = new System.Drawing.Size(77, 23);
         this.m_cancelButton.TabIndex = 5;
         this.m_cancelButton.Text = "Cancel";
         this.m_cancelButton.UseVisualStyleBackColor = true;
         this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
         // 
         // m_actionButton
         // 
         this.m_actionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.m_actionButton.Location = new System.Drawing.Point(72, 193);
         this.m_actionButton.Name = "m_actionButton";
         this.m_actionButton.Size = new System.Drawing.Size(77, 23);
         this.m_actionButton.TabIndex = 4;
         this.m_actionButton.Text = "Action";
         this.m_actionButton.UseVisualStyleBackColor = true;
         this.m_actionButton.Click += new System.EventHandler(this.m_actionButton_Click);
         // 
         // m_waypointCheckbox
         // 
         this.m_waypointCheckbox.Checked = true;
         this.m_waypointCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.m_waypointCheckbox.Location = new System.Drawing.Point(19, 21);
         this.m_waypointCheckbox.Name = "m_waypointCheckbox";
         this.m_waypointCheckbox.Size = new System.Drawing.Size(80, 17);
         this.m_waypointCheckbox.TabIndex = 0;
         this.m_waypointCheckbox.Text = "Waypoints";
         this.m_waypointCheckbox.UseVisualStyleBackColor = true;
         // 
         // m_routeCheckbox
         // 
         this.m_routeCheckbox.Checked = true;
         this.m_routeCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.m_routeCheckbox.Location = new System.Drawing.Point(105, 21);
         this.m_routeCheckbox.Name = "m_routeCheckbox";
         this.m_routeCheckbox.Size = new System.Drawing.Size(60, 17);
         this.m_routeCheckbox.TabIndex = 1;
         this.m_routeCheckbox.Text = "Routes";
         this.m_routeCheckbox.UseVisualStyleBackColor = true;
         // 
         // m_trackCheckbox
         // 
         this.m_trackCheckbox.Checked = true;
         this.m_trackCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.m_trackCheckbox.Location = new System.Drawing.Point(182, 21);
         this.m_trackCheckbox.Name = "m_trackCheckbox";
         this.m_trackCheckbox.Size = new System.Drawing.Size(59, 17);
         this.m_trackCheckbox.TabIndex = 2;
         this.m_trackCheckbox.Text = "Tracks";
         this.m_trackCheckbox.UseVisualStyleBackColor = true;
         // 
         // m_downloadGroupBox
         // 
         this.tableLayoutPanel1.SetColumnSpan(this.m_downloadGroupBox, 2);
         this.m_downloadGroupBox.Controls.Add(this.m_trackCheckbox);
         this.m_downloadGroupBox.Controls.Add(this.m_routeCheckbox);
         this.m_downloadGroupBox.Controls.Add(this.m_waypointCheckbox);
         this.m_downloadGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_downloadGroupBox.Location = new System.Drawing.Point(6, 6);
         this.m_downloadGroupBox.Name = "m_downloadGroupBox";
         this.m_downloadGroupBox.Padding = new System.Windows.Forms.Padding(3, 5, 3, 3);
         this.m_downloadGroupBox.Size = new System.Drawing.Size(292, 44);
         this.m_downloadGroupBox.TabIndex = 0;
         this.m_downloadGroupBox.TabStop = false;
         this.m_downloadGroupBox.Text = "Download Data";
         // 
         // m_deviceComboBox
         // 
         this.m_deviceComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.m_deviceComboBox.FormattingEnabled = true;
         this.m_deviceComboBox.Location = new System.Drawing.Point(81, 5);
         this.m_deviceComboBox.Name = "m_deviceComboBox";
         this.m_deviceComboBox.Size = new System.Drawing.Size(205, 21);
         this.m_deviceComboBox.TabIndex = 0;
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.AutoSize = true;
         this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.tableLayoutPanel1.ColumnCount = 2;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1.Controls.Add(this.m_downloadGroupBox, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.m_cancelButton, 1, 4);
         this.tableLayoutPanel1.Controls.Add(this.m_actionButton, 0, 4);
         this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
         this.tableLayoutPanel1.Controls.Add(this.m_recordsGroupBox, 0, 2);
         this.tableLayoutPanel1.Controls.Add(this.m_uploadGroupBox, 0, 1);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
         this.tableLayoutPanel1.RowCount = 5;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 222);
         this.tableLayoutPanel1.TabIndex = 0;
         // 
         // panel1
         // 
         this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
         this.panel1.Controls.Add(this.label1);
         this.panel1.Controls.Add(this.m_deviceComboBox);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel1.Location = new System.Drawing.Point(6, 156);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(292, 31);
         this.panel1.TabIndex = 3;
         // 
         // label1
         // 
         this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(6, 8);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(69, 13);
         this.label1.TabIndex = 9;
         this.label1.Text = "GPS Device:";
         // 
         // m_recordsGroupBox
         // 
         this.tableLayoutPanel1.SetColumnSpan(this.m_recordsGroupBox, 2);
         this.m_recordsGroupBox.Controls.Add(this.m_activeLogCheckBox);
         this.m_recordsGroupBox.Controls.Add(this.m_selectedRadioButton);
         this.m_recordsGroupBox.Controls.Add(this.m_allRadioButton);
         this.m_recordsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
         this.m_recordsGroupBox.Location = new System.Drawing.Point(6, 106);
         this.m_recordsGroupBox.Name = "m_recordsGroupBox";
         this.m_recordsGroupBox.Size = new System.Drawing.Size(292, 44);
         this.m_recordsGroupBox.TabIndex = 2;
         this.m_recordsGroupBox.TabStop = false;
         this.m_recordsGroupBox.Text = "Records";
         // 
         // m_selectedRadioButton
         // 
         this.m_selectedRadioButton.AutoSize = true;
         this.m_selectedRadioButton.Location = new System.Drawing.Point(81, 18);
         this.m_selectedRadioButton.Name = "m_selectedRadioButton";
         this.m_selectedRadioButton.Size = new System.Drawing.Size(67, 17);
         this.m_selectedRadioButton.TabIndex = 1;
         this.m_selectedRadioButton.TabStop = true;
         this.m_selectedRadioButton.Text = "Selected";
         this.m_selectedRadioButton.UseVisualStyleBackColor = true;
         // 
         // m_allRadioButton
         // 
         this.m_allRadioButton.AutoSize = true;
         this.m_allRadioButton.Location = new System.Drawing.Point(19, 18);
         this.m_allRadioButton.Name = "m_allRadioButton";
         this.m_allRadioButton.Size = new System.Drawing.Size(36, 17);
         this.m_allRadioButton.TabIndex = 0;
         this.m_allRadioButton.TabStop = true;
         this.m_allRadioButton.Text = "All";
         this.m_allRadioButton.UseVisualStyleBackColor = true;
         // 
         // m_uploadGroupBox
         // 
         this.tableLayoutPanel1.SetColumnSpan(this.m_uploadGroupBox, 2);
         this.m_uploadGroupBox.Controls.Add(this.m_trackRadioButton);
         this.m_uploadGroupBox.Controls.Add(this.m_routeRadioButton);
         this.m_uploadGroupBox.Controls.Add(this.m_waypointRadioButton);
         this.m_uploadGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_uploadGroupBox.Location = new System.Drawing.Point(6, 56);
         this.m_uploadGroupBox.Name = "m_uploadGroupBox";
         this.m_uploadGroupBox.Size = new System.Drawing.Size(292, 44);
         this.m_uploadGroupBox.TabIndex = 1;
         this.m_uploadGroupBox.TabStop = false;
         this.m_uploadGroupBox.Text = "Upload Data";
         // 
         // m_trackRadioButton
         // 
         this.m_trackRadioButton.AutoSize = true;
         this.m_trackRadioButton.Location = new System.Drawing.Point(182, 19);
         this.m_trackRadioButton.Name = "m_trackRadioButton";
         this.m_trackRadioButton.Size = new System.Drawing.Size(58, 17);
         this.m_trackRadioButton.TabIndex = 2;
         this.m_trackRadioButton.Text = "Tracks";
         this.m_trackRadioButton.UseVisualStyleBackColor = true;
         this.m_trackRadioButton.CheckedChanged += new System.EventHandler(this.m_trackRadioButton_CheckedChanged);
         // 
         // m_routeRadioButton
         // 
         this.m_routeRadioButton.AutoSize = true;
         this.m_routeRadioButton.Location = new System.Drawing.Point(105, 19);
         this.m_routeRadioButton.Name = "m_routeRadioButton";
         this.m_routeRadioButton.Size = new System.Drawing.Size(59, 17);
         this.m_routeRadioButton.TabIndex = 1;
         this.m_routeRadioButton.Text = "Routes";
         this.m_routeRadioButton.UseVisualStyleBackColor = true;
         // 
         // m_waypointRadioButton
         // 
         this.m_waypointRadioButton.AutoSize = true;
         this.m_waypointRadioButton.Checked = true;
         this.m_waypointRadioButton.Location = new System.Drawing.Point(19, 19);
         this.m_waypointRadioButton.Name = "m_waypointRadioButton";
         this.m_waypointRadioButton.Size = new System.Drawing.Size(75, 17);
         this.m_waypointRadioButton.TabIndex = 0;
         this.m_waypointRadioButton.TabStop = true;
         this.m_waypointRadioButton.Text = "Waypoints";
         this.m_waypointRadioButton.UseVisualStyleBackColor = true;
         // 
         // m_activeLogCheckBox
         // 
         this.m_activeLogCheckBox.AutoSize = true;
         this.m_activeLogCheckBox.Enabled = false;
         this.m_activeLogCheckBox.Location = new System.Drawing.Point(171, 19);
         this.m_activeLogCheckBox.Name = "m_activeLogCheckBox";
         this.m_activeLogCheckBox.Size = new System.Drawing.Size(115, 17);
         this.m_activeLogCheckBox.TabIndex = 2;
         this.m_activeLogCheckBox.Text = "Include Active Log";
         this.m_activeLogCheckBox.UseVisualStyleBackColor = true;
         // 
         // DataTransferDialog
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.ClientSize = new System.Drawing.Size(304, 222);
         this.ControlBox = false;
         this.Controls.Add(this.tableLayoutPanel1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MaximumSize = new System.Drawing.Size(310, 254);
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(310, 175);
         this.Name = "DataTransferDialog";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Data Transfer";
         this.m_downloadGroupBox.ResumeLayout(false);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.m_recordsGroupBox.ResumeLayout(false);
         this.m_recordsGroupBox.PerformLayout();
         this.m_uploadGroupBox.ResumeLayout(false);
         this.m_uploadGroupBox.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

	}
}
