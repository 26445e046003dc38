namespace TelviNia
{
    partial class SplashScreen
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_loadingLabel = new TelviNia.ShadowedLabel();
            this.m_productNameLabel = new TelviNia.ShadowedLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.m_loadingLabel);
            this.panel1.Controls.Add(this.m_productNameLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 389);
            this.panel1.TabIndex = 13;
            // 
            // m_loadingLabel
            // 
            this.m_loadingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_loadingLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_loadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_loadingLabel.ForeColor = System.Drawing.Color.White;
            this.m_loadingLabel.Location = new System.Drawing.Point(12, 178);
            this.m_loadingLabel.Name = "m_loadingLabel";
            this.m_loadingLabel.ShadowColor = System.Drawing.Color.Black;
            this.m_loadingLabel.Size = new System.Drawing.Size(410, 22);
            this.m_loadingLabel.TabIndex = 1;
            this.m_loadingLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_loadingLabel.Visible = false;
            // 
            // m_productNameLabel
            // 
            this.m_productNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_productNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_productNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_productNameLabel.ForeColor = System.Drawing.Color.White;
            this.m_productNameLabel.Location = new System.Drawing.Point(12, 120);
            this.m_productNameLabel.Name = "m_productNameLabel";
            this.m_productNameLabel.ShadowColor = System.Drawing.Color.Black;
            this.m_productNameLabel.Size = new System.Drawing.Size(410, 38);
            this.m_productNameLabel.TabIndex = 0;
            this.m_productNameLabel.Text = "Product Name";
            this.m_productNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_productNameLabel.Visible = false;
            // 
            // SplashScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(434, 389);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.SplashScreen_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private ShadowedLabel m_loadingLabel;
        private ShadowedLabel m_productNameLabel;
    }
}
