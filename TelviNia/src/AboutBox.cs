/*
 * Shows a fixed-size about dialog, with a caption and large title built from the product name and
 * up to three product lines drawn by ShadowedLabel. The constructors set the title and store the
 * product list. The static ShowAbout helpers create the dialog, show it modally and dispose it.
 * The Layout handler writes the product lines and embeds a "[^]TM[/^]" segment, which
 * ShadowedLabel draws in a smaller font.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelviNia
{
    public partial class AboutBox : Form
    {
        /// <summary>
        /// Passes an empty list, so the layout handler leaves all three product labels blank.
        /// </summary>
        public AboutBox()
            : this("The Northwind Desktop", new List<Product>())
        {
        }

        public AboutBox(string SELVOVANProductName, List<Product> products)
        {
            InitializeComponent();
            this.Text = "About " + SELVOVANProductName;
            this.m_appNameLabel.Text = SELVOVANProductName + "™";
            this.m_products = products;
        }

        public AboutBox(string SELVOVANProductName, string version)
        {
            InitializeComponent();
            this.Text = "About " + SELVOVANProductName;
            this.m_appNameLabel.Text = SELVOVANProductName + "™ " + version;
            m_products = new List<Product>();
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and its result is returned after the dialog
        /// is disposed.
        /// </summary>
        public static DialogResult ShowAbout(IWin32Window owner, string SELVOVANProductName, List<Product> products)
        {
            DialogResult result = DialogResult.Cancel;
            AboutBox dlg = new AboutBox(SELVOVANProductName, products);
            result = dlg.ShowDialog(owner);
            dlg.Dispose();
            return result;
        }

        public static DialogResult ShowAbout(IWin32Window owner, string SELVOVANProductName, string version)
        {
            DialogResult result = DialogResult.Cancel;
            AboutBox dlg = new AboutBox(SELVOVANProductName, version);
            result = dlg.ShowDialog(owner);
            dlg.Dispose();
            return result;
        }

        /// <summary>
        /// Rewrites the product labels on every layout pass, and entries past the third are
        /// ignored. With two products, labels 1 and 2 are set and label 3 keeps its empty designer
        /// text.
        /// </summary>
        private void AboutBox_Layout(object sender, LayoutEventArgs e)
        {
            if (m_products.Count > 0)
            {
                Product p1 = m_products[0];
                // For name "Grid" and version "2.0" this gives "Grid[^]TM[/^]2.0", which
                // ShadowedLabel splits into "Grid", "[^]TM[/^]" and "2.0".
                this.m_productNameLabel1.Text = p1.ProductName + "[^]TM[/^]" + p1.ProductVersion;
                if (p1.Evaluation) this.m_productNameLabel1.Text += " (Evaluation)";
            }

            if (m_products.Count > 1)
            {
                Product p2 = m_products[1];
                this.m_productNameLabel2.Text = p2.ProductName + "[^]TM[/^]" + p2.ProductVersion;
                if (p2.Evaluation) this.m_productNameLabel2.Text += " (Evaluation)";
            }

            if (m_products.Count > 2)
            {
                Product p3 = m_products[2];
                this.m_productNameLabel3.Text = p3.ProductName + "[^]TM[/^]" + p3.ProductVersion;
                if (p3.Evaluation) this.m_productNameLabel3.Text += " (Evaluation)";
            }

            Application.DoEvents();
        }

        private List<Product> m_products;
    }
}
