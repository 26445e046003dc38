/*
 * A user control that paints a labelled horizontal bar: the ValueName text across the top, then a
 * gradient bar filled in proportion to where Value lies between MinimumValue and MaximumValue,
 * with Value printed over it to two decimals. Every property setter only stores its field and
 * calls Invalidate, so all layout and clamping happen in OnPaint from the current fields. The
 * font, text brush, format and pen are created once and reused, while gradient brushes are built
 * on each paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using GeographicTrackerLibrary;
using System.IO.Ports;

namespace GeographicTrackerControls
{
    public partial class ValueBarControl : UserControl
    {
        #region - Member Variables -

        /// <summary>
        /// Shown unclamped in the value text; only the bar width is clamped to the range.
        /// </summary>
        private double m_value;
        private double m_minValue;
        /// <summary>
        /// OnPaint raises this to m_minValue when it is lower, so MaximumValue can read back a
        /// different value than was set.
        /// </summary>
        private double m_maxValue;
        /// <summary>
        /// Unscaled height; OnPaint multiplies it by Utilities.HeightMultiplier before use.
        /// </summary>
        private int m_barHeight;
        private string m_valueName;
        private Color m_fullBarColor;
        private Color m_valueBarColor;
        private Color m_minValueColor;
        private ValueBarAlignmentEnum m_valueBarAlignment;
        private Font m_textFont;
        private SolidBrush m_textBrush;
        private StringFormat m_textFormat;
        private Pen m_barPen;

        #endregion

        #region - Constructor -

        public ValueBarControl()
        {
            InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make OnPaint draw
            // everything into an off-screen buffer, avoiding flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            m_valueBarAlignment = ValueBarAlignmentEnum.Left;

            // Size 8 is scaled, then truncated: a multiplier of 1.3 gives 10.
            m_textFont = new Font("Arial", (int)(8 * Utilities.HeightMultiplier));
            m_textBrush = new SolidBrush(Color.Black);
            m_textFormat = new StringFormat();
            m_textFormat.Alignment = StringAlignment.Center;
            m_textFormat.LineAlignment = StringAlignment.Center;

            m_barPen = new Pen(Color.White, 1.0F);
            m_barHeight = 18;
            m_valueName = "";
        }

        #endregion

        #region - Public Properties -

        public string ValueName
        {
            get
            {
                return m_valueName;
            }
            set
            {
                m_valueName = value;
                this.Invalidate();
            }
        }

        public double Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// There is no check against MaximumValue; if a paint happens while the minimum exceeds the
        /// maximum, the maximum is raised to match.
        /// </summary>
        public double MinimumValue
        {
            get
            {
                return m_minValue;
            }
            set
            {
                m_minValue = value;
                this.Invalidate();
            }
        }

        public double MaximumValue
        {
            get
            {
                return m_maxValue;
            }
            set
            {
                m_maxValue = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The control must be taller than 1.2 times the scaled height, or OnPaint leaves no room
        /// for the name above the bar.
        /// </summary>
        public int BarHeight
        {
            get
            {
                return m_barHeight;
            }
            set
            {
                m_barHeight = value;
                this.Invalidate();
            }
        }

        public Color FullBarColor
        {
            get
            {
                return m_fullBarColor;
            }
            set
            {
                m_fullBarColor = value;
                this.Invalidate();
            }
        }

        public Color ValueBarColor
        {
            get
            {
                return m_valueBarColor;
            }
            set
            {
                m_valueBarColor = value;
                this.Invalidate();
            }
        }

        public Color MinValueColor
        {
            get
            {
                return m_minValueColor;
            }
            set
            {
                m_minValueColor = value;
                this.Invalidate();
            }
        }

        public ValueBarAlignmentEnum ValueBarAlignment
        {
            get
            {
                return m_valueBarAlignment;
            }
            set
            {
                m_valueBarAlignment = value;
                this.Invalidate();
            }
        }

        #endregion

        #region - Custom Event Handlers -

        protected override void OnPaint(PaintEventArgs e)
        {

            // Stays 0 when no branch below matches, as with a NaN value, so the bar is drawn
            // empty.
            double valueToDraw = 0.0;
            int x, y;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            int barHeight = (int)(m_barHeight * Utilities.HeightMultiplier);
            // The name gets the height left after reserving 1.2 bar heights: a Height of 40 and an
            // 18-pixel bar give 40 - 21 = 19.
            int textHeight = this.Height - (int)(barHeight * 1.2);

            //Draw Name
            e.Graphics.DrawString(m_valueName, m_textFont, m_textBrush, new RectangleF(0, 0f, this.Width, textHeight), m_textFormat);

            // If the Maximum value is somehow less than the minimum value, simply set it equal to the minimum value.
            if (m_maxValue < m_minValue)
                m_maxValue = m_minValue;

            // Depending on the value relative to the min and max, figure out how far along the bar we should draw the value bar
            if (m_value > m_minValue && m_value < m_maxValue)
                valueToDraw = m_value - m_minValue;
            else if (m_value >= m_maxValue)
                valueToDraw = m_maxValue - m_minValue;
            else if (m_value <= m_minValue)
                valueToDraw = 0.0;

            // Get how many width units wide the value bar will be.
            int valueBarWidth = (int)((valueToDraw / (m_maxValue - m_minValue)) * this.Width);

            // For the width just computed, min 0, max 50, value 20 and Width 84 give (20 / 50) *
            // 84 = 33.6, truncated to 33.
            x = 0;
            y = textHeight;

            // The minimum color is used when the value is at or below the minimum, so an empty bar
            // looks different from a normal unfilled bar.
            Color fullBarColor = m_fullBarColor;
            if (m_value <= m_minValue)
                fullBarColor = m_minValueColor;

            // Draw the entire bar
            LinearGradientBrush unfilledBrush = new LinearGradientBrush(new Rectangle(x, y, this.Width, barHeight), fullBarColor, Color.FromArgb((int)(fullBarColor.R * .75), (int)(fullBarColor.G * .75), (int)(fullBarColor.B * .75)), 180.0f);
            // Angle 180 puts the chosen color at the right and an opaque 75% darker shade at the
            // left; the filled part uses angle 0, the reverse.
            e.Graphics.FillRectangle(unfilledBrush, x, y, this.Width, barHeight);
            unfilledBrush.Dispose();

            // Right alignment anchors the fill to the right edge: Width 84 and a 33-pixel fill
            // give x = 51.
            if (m_valueBarAlignment == ValueBarAlignmentEnum.Right)
                x = this.Width - valueBarWidth;

            // Over top of that, draw the "filled" portion of the bar as full color
            if (valueBarWidth > 0)
            {
                // The width check is needed because a LinearGradientBrush cannot be built from a
                // rectangle of zero width.
                LinearGradientBrush filledBrush = new LinearGradientBrush(new Rectangle(x, y, valueBarWidth, barHeight), m_valueBarColor, Color.FromArgb((int)(m_valueBarColor.R * .75), (int)(m_valueBarColor.G * .75), (int)(m_valueBarColor.B * .75)), 0.0F);
                e.Graphics.FillRectangle(filledBrush, x, y, valueBarWidth, barHeight);
                filledBrush.Dispose();
            }

            // Draw bar edges
            m_barPen.Color = Color.White;
            // White top and left edges with dark gray right and bottom edges give a raised look;
            // the right edge sits at Width - 1, the last visible column.
            e.Graphics.DrawLine(m_barPen, 0, y, 0, y + barHeight);
            e.Graphics.DrawLine(m_barPen, 0, y, this.Width, y);
            m_barPen.Color = Color.DarkGray;
            e.Graphics.DrawLine(m_barPen, this.Width - 1, y, this.Width - 1, y + barHeight);
            // This line falls one row below the last filled row; the value text is then centered
            // over the bar.
            e.Graphics.DrawLine(m_barPen, 0, y + barHeight, this.Width, y + barHeight);

            //Draw Value
            e.Graphics.DrawString(m_value.ToString("0.00"), m_textFont, m_textBrush, (RectangleF)(new Rectangle(0, y, this.Width, barHeight)), m_textFormat);

            // Now call the base class's OnPaint method which is responsible for drawing the embedded controls.
            base.OnPaint(e);
        }

        #endregion

        #region - Housekeeping -

        /// <summary>
        /// Besides the designer components, this releases the font, text brush and pen made in the
        /// constructor before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_textFont != null)
            {
                m_textFont.Dispose();
            }
            if (m_textBrush != null)
            {
                m_textBrush.Dispose();
            }
            if (m_barPen != null)
            {
                m_barPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region - Enumerations -

        /// <summary>
        /// Left fills from x = 0; Right fills back from the control's right edge.
        /// </summary>
        public enum ValueBarAlignmentEnum
        {
            Left,
            Right
        }

        #endregion
    }
}
