/*
 * Holds one bar's ID, value and colour, and paints that bar inside the slot rectangle its owning
 * BarGraphControl assigns. Before drawing, the owner sets BarGraph, MaximumValue, BarWidth and
 * BoundingRectangle. Draw then scales Value against MaximumValue over the slot height minus the
 * owner's label strip, draws a shaded bar centred in the slot and prints the ID underneath. Each
 * item owns its font, brush and pen, which are released in the finalizer.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using GeographicTrackerLibrary;

namespace GeographicTracker
{
    public class BarGraphItem
    {
        private Rectangle m_boundingRect;
        private int m_value;
        private int m_maximumValue;
        private int m_id;
        private int m_barWidth;
        private StringFormat m_textFormat;
        private Color m_barColor;
        private Font m_textFont;
        private SolidBrush m_textBrush;
        private Pen m_barPen;
        private BarGraphControl m_barGraph;

        /// <summary>
        /// All constructors go through Initialize; this one gives ID -1, value 50 and light green.
        /// </summary>
        public BarGraphItem()
        {
            Initialize(-1, 50, Color.LightGreen);
        }

        public BarGraphItem(int id, int value)
        {
            Initialize(id, value, Color.LightGreen);
        }

        public BarGraphItem(int id, int value, Color barColor)
        {
            Initialize(id, value, barColor);
        }

        /// <summary>
        /// Releases the GDI+ objects created in Initialize; with no Dispose method, they live until
        /// the item is collected.
        /// </summary>
        ~BarGraphItem()
        {
            if (m_barPen != null)
                m_barPen.Dispose();

            if (m_textFont != null)
                m_textFont.Dispose();

            if (m_textBrush != null)
                m_textBrush.Dispose();
        }

        /// <summary>
        /// Sets the width to 10 and the rectangle to empty, and creates new text and pen objects.
        /// It does not touch MaximumValue, which stays zero on a new item until the owner assigns
        /// it.
        /// </summary>
        public void Initialize(int id, int value, Color barColor)
        {
            m_id = id;
            m_barWidth = 10;
            m_value = value;
            m_barColor = barColor;
            m_boundingRect = new Rectangle(0, 0, 0, 0);
            // Font size scales with Utilities.HeightMultiplier and is truncated to whole points,
            // so 8 * 1.25 gives 10.
            m_textFont = new Font("Arial", (int)(8F * Utilities.HeightMultiplier));
            m_textBrush = new SolidBrush(Color.Black);
            m_barPen = new Pen(Color.White, 1.0f);
            m_textFormat = new StringFormat();
            m_textFormat.Alignment = StringAlignment.Center;
            m_textFormat.LineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Write-only link to the owner; BarHeight and Draw read its BarItemBottomOffset, so it
        /// must be set before drawing.
        /// </summary>
        public BarGraphControl BarGraph
        {
            set { m_barGraph = value; }
        }

        public Rectangle BoundingRectangle
        {
            get { return m_boundingRect; }
            set { m_boundingRect = value; }
        }

        public int Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public int BarWidth
        {
            get { return m_barWidth; }
            set { m_barWidth = value; }
        }

        public int MaximumValue
        {
            get { return m_maximumValue; }
            set { m_maximumValue = value; }
        }

        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public Color BarColor
        {
            get { return m_barColor; }
            set { m_barColor = value; }
        }

        private int BarHeight()
        {
            // Multiplies before dividing so integer math keeps precision: value 50, slot height
            // 243, offset 20 and maximum 100 give 50 * 223 / 100 = 111 pixels. Values above the
            // maximum yield bars taller than the space, which Draw clips.
            return m_value * (m_boundingRect.Height - m_barGraph.BarItemBottomOffset) / m_maximumValue;
        }

        public void Draw(Graphics g)
        {
            int barHeight = BarHeight();
            int barWidth = (int)(m_barWidth * Utilities.WidthMultiplier);
            // Centres the scaled bar in its slot: a 30-pixel slot and a 15-pixel bar put the bar 7
            // pixels in from the slot's left edge.
            int barLeft = m_boundingRect.Left + (m_boundingRect.Width - barWidth) / 2;
            int barTop = m_boundingRect.Bottom - m_barGraph.BarItemBottomOffset - barHeight;

            // A bar taller than the space above the baseline is clipped at the top: with slot
            // height 243, offset 20 and bar height 263, barTop is -40, so the height becomes 223
            // and barTop becomes 0.
            if (barTop < 0)
            {
                barHeight += barTop;
                barTop = 0;
            }

            // Draw bar
            if (barHeight > 0)
            {
                // Vertical gradient running from the bar colour at the top to the same colour at
                // 75 percent of each channel at the bottom, fully opaque.
                LinearGradientBrush barBrush = new LinearGradientBrush(new Rectangle(barLeft, barTop, barWidth, barHeight),
                    m_barColor, Color.FromArgb((int)(m_barColor.R * 0.75), (int)(m_barColor.G * 0.75), (int)(m_barColor.B * 0.75)), 90);
                g.FillRectangle(barBrush, barLeft, barTop, barWidth, barHeight);
                barBrush.Dispose();

                // One pen is recoloured between strokes: white on the left and top edges, dark
                // grey on the right edge.
                m_barPen.Color = Color.White;
                g.DrawLine(m_barPen, barLeft, barTop, barLeft, barTop + barHeight);
                g.DrawLine(m_barPen, barLeft, barTop, barLeft + barWidth, barTop);


                m_barPen.Color = Color.DarkGray;
                g.DrawLine(m_barPen, barLeft + barWidth, barTop, barLeft + barWidth, barTop + barHeight);
            }

            // Draw text
            g.DrawString(m_id.ToString(), m_textFont, m_textBrush,
                new Rectangle(m_boundingRect.Left,
                              m_boundingRect.Height - m_barGraph.BarItemBottomOffset,
                              m_boundingRect.Width,
                              m_barGraph.BarItemBottomOffset), m_textFormat);
        }
    }
}
