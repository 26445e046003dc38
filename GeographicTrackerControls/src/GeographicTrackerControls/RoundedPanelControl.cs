/*
 * A panel that paints itself as a rounded rectangle with a horizontal dark-to-light gradient fill
 * and an optional two-pen border. The parent shows through the corners outside the curve. The
 * BackColor property and both ConfigureBorder overloads update the stored colours and pens, then
 * call OnPropertyChanged. That call moves onto the UI thread if needed and forces a repaint.
 * OnPaint rebuilds the path from the client rectangle on every paint.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class RoundedPanelControl : UserControl
    {

        /// <summary>
        /// The corner radius scales with the shared width multiplier, so a multiplier of 1.5 gives
        /// 15 pixels.
        /// </summary>
        private int m_curveRadius = (int)(10 * Utilities.WidthMultiplier);
        private Pen m_borderPen;
        private Pen m_borderHighlightPen;

        private Color m_panelColor;
        private bool m_highlightBorder;

        private IContainer components;

        private delegate void PropertyChangedHandler();

        public RoundedPanelControl()
        {
            InitializeComponent();

            // Painting is done entirely in OnPaint, double-buffered, and the real base BackColor
            // stays Transparent so the area outside the rounded corners shows the parent.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            base.BackColor = Color.Transparent;

            m_panelColor = SystemColors.Control;

            m_highlightBorder = false;

            m_borderPen = new Pen(Color.Black, 1);
            m_borderHighlightPen = new Pen(Color.Black, 3);
        }

        /// <summary>
        /// Hides the base BackColor, so the colour set here is used only for the gradient fill and
        /// the control's own background stays transparent.
        /// </summary>
        new public Color BackColor
        {
            get { return m_panelColor; }
            set 
            { 
                m_panelColor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The highlight pen is 2 pixels wider than the border pen. Because it is drawn first and
        /// the border is drawn over it, about 1 pixel of highlight shows on each side of the
        /// border.
        /// </summary>
        public void ConfigureBorder(Color borderColor, int borderWidth, Color borderHighlightColor)
        {
            m_borderPen.Width = borderWidth;
            m_borderHighlightPen.Width = (borderWidth + 2);

            m_borderPen.Color = borderColor;
            m_borderHighlightPen.Color = borderHighlightColor;

            m_highlightBorder = true;

            OnPropertyChanged();
        }

        /// <summary>
        /// Turns off the highlight, so only the plain border is drawn.
        /// </summary>
        public void ConfigureBorder(Color borderColor, int borderWidth)
        {
            m_borderPen.Width = borderWidth;
            m_borderPen.Color = borderColor;

            m_highlightBorder = false;

            OnPropertyChanged();
        }

        private void OnPropertyChanged()
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the same method, and the return
                // prevents a second Refresh on the calling thread.
                Invoke(new PropertyChangedHandler(OnPropertyChanged));
                return;
            }

            Refresh();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            int diameter = 2 * m_curveRadius;

            SuspendLayout();

            try
            {
                Rectangle rect = ClientRectangle;

                // Skips drawing when the control is too small, though base.OnPaint still runs.
                if ((rect.Height > 2) && (rect.Width > 2))
                {
                    pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    // Shrinks the shape by 3 pixels on every side so the default 3-pixel highlight
                    // pen fits inside the control. For example, a 100×50 client area becomes a
                    // 94×44 rectangle at (3,3).
                    rect.Inflate(-3, -3);

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        // Corners are added clockwise starting at the top left, each as a
                        // 90-degree arc inside a square of size diameter, and straight edges join
                        // them.
                        path.AddArc(new Rectangle(rect.Left, rect.Top, diameter, diameter), 180, 90);
                        path.AddLine(rect.Left + m_curveRadius, rect.Top, rect.Right - m_curveRadius, rect.Top);
                        path.AddArc(new Rectangle(rect.Right - diameter, rect.Top, diameter, diameter), 270, 90);
                        path.AddLine(rect.Right, rect.Top + m_curveRadius, rect.Right, rect.Bottom - m_curveRadius);
                        path.AddArc(new Rectangle(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter), 0, 90);
                        path.AddLine(rect.Right - m_curveRadius, rect.Bottom, rect.Left + m_curveRadius, rect.Bottom);
                        path.AddArc(new Rectangle(rect.Left, rect.Bottom - diameter, diameter, diameter), 90, 90);
                        path.AddLine(rect.Left, rect.Bottom - m_curveRadius, rect.Left, rect.Top + m_curveRadius);

                        // The gradient runs left to right, from each RGB channel scaled to 75%
                        // (for example, R=200 becomes 150) to the full panel colour. The alpha is
                        // always opaque.
                        using (LinearGradientBrush darkLightBrush = new LinearGradientBrush(rect, Color.FromArgb((int)(m_panelColor.R * 0.75), (int)(m_panelColor.G * 0.75), (int)(m_panelColor.B * 0.75)), m_panelColor, 0f))
                        {
                            pe.Graphics.FillPath(darkLightBrush, path);
                        }

                        if (m_highlightBorder)
                        {
                            pe.Graphics.DrawPath(m_borderHighlightPen, path);
                        }

                        pe.Graphics.DrawPath(m_borderPen, path);
                    }
                }
            }
            catch {}

            base.OnPaint(pe);

            ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The pens are created in the constructor and owned by this control. They are
                // released here only when components exists.
                if (m_borderPen != null)
                    m_borderPen.Dispose();

                if (m_borderHighlightPen != null)
                    m_borderHighlightPen.Dispose();

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
