using System.Drawing;
using System.Windows.Forms;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Tool strip drawn with TransparentColors, so only its buttons show over the parent's
    /// background. The borders of hovered and pressed buttons can be given their own colour.
    /// </summary>
    public class TransparentToolStrip : ToolStrip
    {
        private BorderColors m_colorTable;

        public TransparentToolStrip()
        {
            m_colorTable = new BorderColors();
            this.Renderer = new ToolStripProfessionalRenderer(m_colorTable);
            this.BackColor = Color.Transparent;
        }

        public Color ButtonPressedBorderColor
        {
            get { return m_colorTable.PressedBorder; }
            set
            {
                m_colorTable.PressedBorder = value;
                this.Invalidate();
            }
        }

        public Color ButtonSelectedBorderColor
        {
            get { return m_colorTable.SelectedBorder; }
            set
            {
                m_colorTable.SelectedBorder = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The transparent table with settable button borders; they start as the base table's.
        /// </summary>
        private class BorderColors : TransparentColors
        {
            public Color PressedBorder;
            public Color SelectedBorder;

            public BorderColors()
            {
                PressedBorder = base.ButtonPressedBorder;
                SelectedBorder = base.ButtonSelectedBorder;
            }

            public override Color ButtonPressedBorder
            {
                get { return PressedBorder; }
            }

            public override Color ButtonSelectedBorder
            {
                get { return SelectedBorder; }
            }
        }
    }
}
