/*
 * Displays a fixed sample latitude, with both signs, in a MyFormat so the user can see the effect
 * of a format choice. Setting Format rewrites the label text right away.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Shows a northern and a southern sample latitude in Format, or nothing while Format is null.
    /// </summary>
    public class GeodeticExample : UserControl
    {
        /// <summary>
        /// Formatted once positive and once negated, so the two lines show how the format marks the
        /// two hemispheres.
        /// </summary>
        private const double SampleValue = 38.8976763;

        private MyFormat m_format;
        private GroupBox m_groupBox;
        private Label m_exampleLabel;

        public GeodeticExample()
        {
            InitializeComponent();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyFormat Format
        {
            get
            {
                return m_format;
            }
            set
            {
                m_format = value;

                if (m_format == null)
                    m_exampleLabel.Text = "";
                else
                    m_exampleLabel.Text = m_format.GetFormattedValue(SampleValue) + "\n" + m_format.GetFormattedValue(-SampleValue);
            }
        }

        private void InitializeComponent()
        {
            m_groupBox = new GroupBox();
            m_exampleLabel = new Label();
            m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBox
            // 
            m_groupBox.Controls.Add(m_exampleLabel);
            m_groupBox.Dock = DockStyle.Fill;
            m_groupBox.Name = "m_groupBox";
            m_groupBox.TabIndex = 0;
            m_groupBox.TabStop = false;
            m_groupBox.Text = "Example";
            // 
            // m_exampleLabel
            // 
            m_exampleLabel.Dock = DockStyle.Fill;
            m_exampleLabel.Name = "m_exampleLabel";
            m_exampleLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // GeodeticExample
            // 
            this.Controls.Add(m_groupBox);
            this.Name = "GeodeticExample";
            this.Size = new Size(271, 80);
            m_groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
