namespace GeographicTrackerControls
{
    partial class ValueBarControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ValueBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "ValueBarControl";
            this.Size = new System.Drawing.Size(84, 17);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
