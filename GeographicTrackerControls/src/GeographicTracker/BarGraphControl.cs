/*
 * Draws a row of vertical bars, one per BarGraphItem, in equal-width slots laid out left to right
 * in list order, standing on a baseline that sits BarItemBottomOffset pixels above the bottom
 * edge. The control owns the item list. Every add, insert or removal hands the item this control,
 * the current maximum and the bar width. It then recomputes the slot rectangles of items whose
 * position changed and invalidates, so that OnPaint asks each item to draw itself into its
 * rectangle. UpdateBarGraphItem merges incoming values by ID and inserts unknown IDs in ascending
 * ID order. A docked label can show a message across the whole control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GeographicTrackerLibrary;
using System.ComponentModel;

namespace GeographicTracker
{
    public class BarGraphControl : UserControl
    {
        private bool m_showGridLines;
        private int m_maximumValue;
        private int m_barWidth;
        private int m_barSpacing;
        private int m_maximumBarCount;
        private Pen m_linePen;

        private List<BarGraphItem> m_items;
        /// <summary>
        /// Height of the strip under the baseline where item IDs are printed: 20 pixels scaled by
        /// Utilities.HeightMultiplier, fixed at construction, and subtracted from the slot height
        /// both here and in each item.
        /// </summary>
        private int m_barItemBottomOffset = (int)(20F * Utilities.HeightMultiplier);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.Label m_messageLabel;


        public BarGraphControl()
        {
            this.InitializeComponent();

            // Painting is double-buffered and fully owner-drawn. SupportsTransparentBackColor has
            // to be enabled before BackColor can be set to Color.Transparent, which is why this
            // call comes first.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;

            m_items = new List<BarGraphItem>();
            m_showGridLines = true;
            m_maximumValue = 100;
            m_barWidth = 10;
            m_barSpacing = 10;
            m_maximumBarCount = 10;
            m_linePen = new Pen(Color.DimGray);
        }

        /// <summary>
        /// Read-only and hidden from the designer, so it is never serialized; items read it while
        /// drawing to size their bars and to place the ID text.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BarItemBottomOffset
        {
            get { return m_barItemBottomOffset; }
        }

        public bool ShowGridLines
        {
            get { return m_showGridLines; }
            set
            {
                if (m_showGridLines != value)
                {
                    m_showGridLines = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Each item keeps its own copy of the width and reads it when drawing, so a change is
        /// copied into every current item; items added later receive it in AddBarGraphItem or
        /// InsertBarGraphItem.
        /// </summary>
        public int BarWidth
        {
            get { return m_barWidth; }
            set
            {
                if (m_barWidth != value)
                {
                    m_barWidth = value;
                    // "Force" change to bar item bounds
                    foreach (BarGraphItem barItem in m_items)
                    {
                        barItem.BarWidth = value;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Items scale bar height by their own MaximumValue, so every current item gets the new
        /// value; it must stay non-zero because BarGraphItem divides by it.
        /// </summary>
        public int MaximumValue
        {
            get { return m_maximumValue; }
            set
            {
                if (m_maximumValue != value)
                {
                    m_maximumValue = value;
                    // "Force" change to bar item bounds
                    foreach (BarGraphItem barItem in m_items)
                    {
                        barItem.MaximumValue = value;
                    }
                    Invalidate();
                }
            }
        }

        public int MaximumBarCount
        {
            get { return m_maximumBarCount; }
            set
            {
                if (m_maximumBarCount != value)
                {
                    m_maximumBarCount = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Passes straight through to the label, which is docked to fill the whole control when it
        /// is visible.
        /// </summary>
        public bool MessageLabelVisible
        {
            get { return m_messageLabel.Visible; }
            set { m_messageLabel.Visible = value; }
        }

        public string MessageText
        {
            get { return m_messageLabel.Text; }
            set { m_messageLabel.Text = value; }
        }

        /// <summary>
        /// Returns a new list of IDs in the current left-to-right display order.
        /// </summary>
        public List<int> GetCurrentBarItemIDs()
        {
            List<int> result = new List<int>();
            foreach (BarGraphItem bar in m_items)
            {
                result.Add(bar.ID);
            }

            return result;
        }

        /// <summary>
        /// Matches on ID. An existing bar takes only the incoming Value and BarColor and keeps its
        /// own slot, and only the first match is updated. An unknown ID causes the incoming object
        /// itself to be inserted in ascending ID order.
        /// </summary>
        public void UpdateBarGraphItem(BarGraphItem item)
        {
            bool itemFound = false;

            // Find curresponding item
            foreach (BarGraphItem bar in m_items)
            {
                if (bar.ID == item.ID)
                {
                    bar.Value = item.Value;
                    bar.BarColor = item.BarColor;
                    itemFound = true;
                    Invalidate(item.BoundingRectangle);
                    break;
                }
            }

            // Add item, if new
            if (!itemFound)
            {
                InsertBarGraphItemIDOrder(item);
            }
        }

        /// <summary>
        /// Appends at the right end, using the current count as the slot index; with 3 items and
        /// 20-pixel slots the new item gets X = 60.
        /// </summary>
        public void AddBarGraphItem(BarGraphItem item)
        {
            item.BarGraph = this;
            item.MaximumValue = this.MaximumValue;
            item.BarWidth = this.BarWidth;
            item.BoundingRectangle = GetBoundingRectangle(m_items.Count);

            m_items.Add(item);
            Invalidate();
        }

        /// <summary>
        /// Places the item at index and shifts every later item one slot to the right by
        /// recomputing rectangles from index + 1. The index must lie between 0 and Count, as
        /// List.Insert requires.
        /// </summary>
        public void InsertBarGraphItem(int index, BarGraphItem item)
        {
            item.BarGraph = this;
            item.MaximumValue = this.MaximumValue;
            item.BarWidth = this.BarWidth;
            item.BoundingRectangle = GetBoundingRectangle(index);

            m_items.Insert(index, item);
            UpdateBarGraphItemBounds(index + 1);
            Invalidate();
        }

        /// <summary>
        /// Inserts before the first item whose ID is greater than or equal to the new ID, and
        /// appends when there is none. With IDs 2, 5, 9, a new ID 6 goes to index 2, while a
        /// duplicate 5 lands at index 1, before the existing 5.
        /// </summary>
        public void InsertBarGraphItemIDOrder(BarGraphItem item)
        {
            int index = -1;
            for (int i = 0; i < m_items.Count; i++)
            {
                if (m_items[i].ID >= item.ID)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
                index = m_items.Count;

            InsertBarGraphItem(index, item);
        }

        /// <summary>
        /// An index at or past Count throws a plain Exception before anything changes.
        /// </summary>
        public void RemoveBarGraphItemAt(int index)
        {
            if (index >= m_items.Count)
                throw new Exception("Index out of bounds.");

            Invalidate(m_items[index].BoundingRectangle);
            m_items.RemoveAt(index);
            // Later items shift one slot left, so the whole control is repainted.
            UpdateBarGraphItemBounds(index);
            Invalidate();
        }

        /// <summary>
        /// Removes only the first item with the given ID and does nothing when none matches; later
        /// items move one slot to the left.
        /// </summary>
        public void RemoveBarGraphItemByID(int id)
        {
            for (int i = 0; i < m_items.Count; i++)
            {
                if (m_items[i].ID == id)
                {
                    Invalidate(m_items[i].BoundingRectangle);
                    m_items.RemoveAt(i);
                    UpdateBarGraphItemBounds(i);
                    Invalidate();
                    break;
                }
            }
        }

        /// <summary>
        /// No slot recomputation is needed because no items remain.
        /// </summary>
        public void ClearItems()
        {
            m_items.Clear();
            Invalidate();
        }

        /// <summary>
        /// Slots sit edge to edge. Each is bar width plus spacing, scaled by
        /// Utilities.WidthMultiplier and truncated, and is as tall as the control is at the moment
        /// of the call. With width 10, spacing 10 and a multiplier of 1.5, slots are 30 pixels wide
        /// and index 2 starts at X = 60.
        /// </summary>
        private Rectangle GetBoundingRectangle(int index)
        {
            Rectangle newBounds = new Rectangle();
            newBounds.Width = (int)((m_barSpacing + m_barWidth) * Utilities.WidthMultiplier);
            newBounds.Height = this.Height;
            newBounds.Y = 0;
            newBounds.X =  index * newBounds.Width;
            return newBounds;
        }

        /// <summary>
        /// Slot X depends on list position, so this has to run from the changed index to the end
        /// after any insert or removal.
        /// </summary>
        private void UpdateBarGraphItemBounds(int startingIndex)
        {
            for (int i = startingIndex; i < m_items.Count; i++)
            {
                m_items[i].BoundingRectangle = GetBoundingRectangle(i);
            }
        }

        /// <summary>
        /// Grid lines are drawn first so bars cover them, then each item in list order, then the
        /// baseline over the bars' bottom ends.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.SuspendLayout();

            // Baseline Y: bars stand on it and IDs are printed below it.
            int lineTop = this.Height - m_barItemBottomOffset;

            if (ShowGridLines)
            {
                // Two grid lines split the space above the baseline in halves. With lineTop 223,
                // gridSpacing is 111 and the lines fall at Y = 112 and Y = 1.
                int gridSpacing = lineTop / 2;
                int gridLineY = lineTop - gridSpacing;

                for (int i = 1; i < 3; i++)
                {
                    // The line span is in the control's own client coordinates.
                    e.Graphics.DrawLine(m_linePen, 3, gridLineY, this.Width - 6, gridLineY);
                    gridLineY -= gridSpacing;
                }
            }

            for (int i = 0; i < m_items.Count; i++)
            {
                m_items[i].Draw(e.Graphics);
            }

            // Draw bottom line
            e.Graphics.DrawLine(m_linePen, 3, lineTop, this.Width - 6, lineTop);

            this.ResumeLayout();
        }

        /// <summary>
        /// Releases the designer container, the grid pen and the tooltip, and empties the list;
        /// items have no Dispose and are left to their finalizers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_linePen != null)
                m_linePen.Dispose();

            if (m_items != null)
                m_items.Clear();

            if (m_toolTip != null)
                m_toolTip.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tooltip inside the components container, plus a bold, centred message label
        /// docked to fill the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_messageLabel
            // 
            this.m_messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_messageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_messageLabel.ForeColor = System.Drawing.Color.Black;
            this.m_messageLabel.Location = new System.Drawing.Point(0, 0);
            this.m_messageLabel.Name = "m_messageLabel";
            this.m_messageLabel.Size = new System.Drawing.Size(256, 243);
            this.m_messageLabel.TabIndex = 0;
            this.m_messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BarGraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_messageLabel);
            this.Name = "BarGraphControl";
            this.Size = new System.Drawing.Size(256, 243);
            this.ResumeLayout(false);

        }
    }
}
