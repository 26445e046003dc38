using System.Windows.Forms;

namespace GeographicTrackerControls
{
	partial class ColorConfigDialog
	{
		System.ComponentModel.IContainer components;
		PropertyGrid m_propGrid;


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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorConfigDialog));
			this.m_propGrid = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// m_propGrid
			// 
			this.m_propGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_propGrid.Location = new System.Drawing.Point(0, 0);
			this.m_propGrid.Name = "m_propGrid";
			this.m_propGrid.PropertySort = PropertySort.Categorized;
			this.m_propGrid.Size = new System.Drawing.Size(352, 479);
			this.m_propGrid.TabIndex = 0;
			this.m_propGrid.ToolbarVisible = false;
			// 
			// ColorConfigDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(352, 479);
			this.Controls.Add(this.m_propGrid);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ColorConfigDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Color Config";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
