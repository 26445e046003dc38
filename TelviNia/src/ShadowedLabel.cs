/*
 * Paints a label's text itself, with a shadow reaching two pixels down and right. Inline markup
 * lets a segment from "[^]" through "[/^]" be drawn in a smaller font. OnPaint gets the segments
 * from BuildCaptionStringList, measures each one, places the whole run by TextAlign, then draws
 * the segments left to right with the shadow first. Setting Text or ShadowColor repaints at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TelviNia
{
    public partial class ShadowedLabel : Label
    {
        private Color m_shadowColor = Color.Black;

        public ShadowedLabel()
		{
			InitializeComponent();
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				this.Refresh();
			}
		}

		public Color ShadowColor
		{
			get { return m_shadowColor; }
			set
			{
				m_shadowColor = value;
				this.Refresh();
			}
		}

		/// <summary>
		/// Does not call base.OnPaint, so the code below replaces the Label's own text drawing.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			SuspendLayout();

			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			List<CaptionString> csList = BuildCaptionStringList();

			// The small font is the label size divided by 2.25, with a floor of 4: 12pt gives
			// about 5.33pt, and 8pt gives 4.
			Font sFont = new Font(Font.Name, Math.Max((float)(Font.SizeInPoints / 2.25), 4f), Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont);

			int ttWidth = 0;
			int ttHeight = 0;

			for (int i = 0; i < csList.Count; i++)
			{
				// The markers are stripped before measuring, so their brackets add no width.
				if (csList[i].StringText.StartsWith("[^]"))
				{
					string stmp = csList[i].StringText.Replace("[^]", "");
					stmp = stmp.Replace("[/^]", "");
					csList[i].StringSize = e.Graphics.MeasureString(stmp, sFont);
				}
				else
				{
					csList[i].StringSize = e.Graphics.MeasureString(csList[i].StringText, Font);
				}

				// The total width sums the truncated segment widths, and the height is that of the
				// tallest segment.
				ttWidth += (int)csList[i].StringSize.Width;
				ttHeight = ((int)csList[i].StringSize.Height > ttHeight) ? (int)csList[i].StringSize.Height : ttHeight;
			}

			int xOff = 0;
			int yOff = 0;

			// Centered alignments split the leftover width: a 410-pixel label with 200 pixels of
			// text gets xOff 105. Left alignments keep 0.
			if (this.TextAlign == ContentAlignment.BottomCenter || this.TextAlign == ContentAlignment.MiddleCenter || this.TextAlign == ContentAlignment.TopCenter)
				xOff = (Width - ttWidth) / 2;
			else if (this.TextAlign == ContentAlignment.BottomRight || this.TextAlign == ContentAlignment.MiddleRight || this.TextAlign == ContentAlignment.TopRight)
				xOff = Width - ttWidth;

			if (this.TextAlign == ContentAlignment.MiddleRight || this.TextAlign == ContentAlignment.MiddleCenter || this.TextAlign == ContentAlignment.MiddleLeft)
				yOff = (Height - ttHeight) / 2;
			else if (this.TextAlign == ContentAlignment.BottomRight || this.TextAlign == ContentAlignment.BottomCenter || this.TextAlign == ContentAlignment.BottomLeft)
				yOff = Height - ttHeight;

			SolidBrush shBrush = new SolidBrush(m_shadowColor);
			SolidBrush curBrush = new SolidBrush(ForeColor);

			int ttX = 0;

			foreach (CaptionString cs in csList)
			{
				bool special = cs.StringText.StartsWith("[^]");

				string text = cs.StringText.Replace("[^]", "");
				text = text.Replace("[/^]", "");

				// Draws the shadow at offsets 2, 1 and 0, and the foreground then covers the
				// offset-0 copy.
				for (int i = 2; i >= 0; i--)
				{
					e.Graphics.DrawString(text, special ? sFont : Font, shBrush, new PointF(xOff + ttX + i, yOff + i));
				}

				e.Graphics.DrawString(text, special ? sFont : Font, curBrush, new PointF(xOff + ttX, yOff));

				ttX += (int)cs.StringSize.Width;
			}

			ResumeLayout();
		}

		/// <summary>
		/// Each "[^]" ends the plain run before it and starts a marked segment. That segment ends
		/// after the next "[/^]" found from lastPos, or at the end of Text if there is none. For
		/// "Grid[^]TM[/^]2.0": sPos is 4 and ePos 9 becomes 13, giving "Grid" and "[^]TM[/^]", then
		/// "2.0".
		/// </summary>
		private List<CaptionString> BuildCaptionStringList()
		{
			List<CaptionString> result = new List<CaptionString>();

			if (Text.Length > 0)
			{
				int lastPos = 0;

				while (lastPos < Text.Length)
				{
					int sPos = Text.IndexOf("[^]", lastPos);
					int ePos = Text.IndexOf("[/^]", lastPos);

					if (sPos == -1)
					{
						result.Add(new CaptionString(Text.Substring(lastPos), new SizeF()));
						lastPos = Text.Length + 1;
					}
					else
					{
						if (ePos == -1)
						{
							ePos = Text.Length;
						}
						else
						{
							// Adding 4, the length of "[/^]", keeps the closing marker inside the
							// marked segment.
							ePos = ePos + 4;
						}

						result.Add(new CaptionString(Text.Substring(lastPos, sPos - lastPos), new SizeF()));
						result.Add(new CaptionString(Text.Substring(sPos, ePos - sPos), new SizeF()));

						lastPos = ePos;
					}
				}
			}
			// Empty Text gives an empty list, so OnPaint draws nothing.
			return result;
		}
    }
}
