namespace TelviNia
{
    partial class AboutBox
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_productNameLabel3 = new TelviNia.ShadowedLabel();
            this.m_productNameLabel2 = new TelviNia.ShadowedLabel();
            this.m_productNameLabel1 = new TelviNia.ShadowedLabel();
            this.m_appNameLabel = new TelviNia.ShadowedLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.m_productNameLabel3);
            this.panel1.Controls.Add(this.m_productNameLabel2);
            this.panel1.Controls.Add(this.m_productNameLabel1);
            this.panel1.Controls.Add(this.m_appNameLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 389);
            this.panel1.TabIndex = 12;
            // 
            // m_productNameLabel3
            // 
            this.m_productNameLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_productNameLabel3.BackColor = System.Drawing.Color.Transparent;
            this.m_productNameLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_productNameLabel3.ForeColor = System.Drawing.Color.White;
            this.m_productNameLabel3.Location = new System.Drawing.Point(12, 214);
            this.m_productNameLabel3.Name = "m_productNameLabel3";
            this.m_productNameLabel3.ShadowColor = System.Drawing.Color.Black;
            this.m_productNameLabel3.Size = new System.Drawing.Size(410, 23);
            this.m_productNameLabel3.TabIndex = 24;
            this.m_productNameLabel3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_productNameLabel2
            // 
            this.m_productNameLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_productNameLabel2.BackColor = System.Drawing.Color.Transparent;
            this.m_productNameLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_productNameLabel2.ForeColor = System.Drawing.Color.White;
            this.m_productNameLabel2.Location = new System.Drawing.Point(12, 186);
            this.m_productNameLabel2.Name = "m_productNameLabel2";
            this.m_productNameLabel2.ShadowColor = System.Drawing.Color.Black;
            this.m_productNameLabel2.Size = new System.Drawing.Size(410, 23);
            this.m_productNameLabel2.TabIndex = 22;
            this.m_productNameLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_productNameLabel1
            // 
            this.m_productNameLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_productNameLabel1.BackColor = System.Drawing.Color.Transparent;
            this.m_productNameLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_productNameLabel1.ForeColor = System.Drawing.Color.White;
            this.m_productNameLabel1.Location = new System.Drawing.Point(12, 158);
            this.m_productNameLabel1.Name = "m_productNameLabel1";
            this.m_productNameLabel1.ShadowColor = System.Drawing.Color.Black;
            this.m_productNameLabel1.Size = new System.Drawing.Size(410, 23);
            this.m_productNameLabel1.TabIndex = 20;
            this.m_productNameLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_appNameLabel
            // 
            this.m_appNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_appNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_appNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_appNameLabel.ForeColor = System.Drawing.Color.White;
            this.m_appNameLabel.Location = new System.Drawing.Point(12, 119);
            this.m_appNameLabel.Name = "m_appNameLabel";
            this.m_appNameLabel.ShadowColor = System.Drawing.Color.Black;
            this.m_appNameLabel.Size = new System.Drawing.Size(410, 36);
            this.m_appNameLabel.TabIndex = 19;
            this.m_appNameLabel.Text = "Application Name";
            this.m_appNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AboutBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(434, 389);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AboutBox_Layout);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private ShadowedLabel m_productNameLabel3;
        private ShadowedLabel m_productNameLabel2;
        private ShadowedLabel m_productNameLabel1;
        private ShadowedLabel m_appNameLabel;
    }
}
