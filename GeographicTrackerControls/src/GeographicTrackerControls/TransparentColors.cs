/*
 * A color table for the standard professional tool strip renderer. It returns Color.Transparent
 * for the tool strip, panel, overflow button and menu strip colors, and for the checked and
 * pressed button colors, so those surfaces show whatever lies behind them. Each override is a
 * constant getter. Every other color comes from the base table, which the constructor switches to
 * system colors.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GeographicTrackerControls {
    public class TransparentColors : ProfessionalColorTable {
        /// <summary>
        /// UseSystemColors makes every color not overridden below come from system colors rather
        /// than from the current visual style.
        /// </summary>
        public TransparentColors()
            : base() {
            this.UseSystemColors = true;
        }

        // Make entire toolstrip transparent
        public override Color ToolStripGradientBegin {
            get {
                return Color.Transparent;
            }
        }

        public override Color ToolStripGradientMiddle {
            get {
                return Color.Transparent;
            }
        }

        public override Color ToolStripGradientEnd {
            get {
                return Color.Transparent;
            }
        }

        public override Color ToolStripPanelGradientBegin {
            get {
                return Color.Transparent;
            }
        }

        public override Color ToolStripPanelGradientEnd {
            get {
                return Color.Transparent;
            }
        }

        public override Color ToolStripBorder {
            get {
                return Color.Transparent;
            }
        }

        /// <summary>
        /// The overflow button gradients are cleared too, so the overflow chevron at the strip's
        /// end paints no background of its own.
        /// </summary>
        public override Color OverflowButtonGradientBegin {
            get {
                return Color.Transparent;
            }
        }

        public override Color OverflowButtonGradientMiddle {
            get {
                return Color.Transparent;
            }
        }

        public override Color OverflowButtonGradientEnd {
            get {
                return Color.Transparent;
            }
        }

        // Menu strip specific (menu strip inherits toolstrip which is redundant)
        public override Color MenuStripGradientBegin {
            get {
                return Color.Transparent;
            }
        }

        public override Color MenuStripGradientEnd {
            get {
                return Color.Transparent;
            }
        }

        public override Color MenuBorder {
            get {
                return Color.Transparent;
            }
        }

        /// <summary>
        /// The border around a highlighted menu item; transparent leaves the highlight fill without
        /// an outline.
        /// </summary>
        public override Color MenuItemBorder {
            get {
                return Color.Transparent;
            }
        }

        /// <summary>
        /// The checked and pressed button colors from here down make checked buttons on the strip
        /// render without a visible background or border.
        /// </summary>
        public override Color ButtonCheckedHighlight {
            get {
                return Color.Transparent;
            }
        }

        public override Color ButtonCheckedHighlightBorder {
            get {
                return Color.Transparent;
            }
        }

        /// <summary>
        /// The fill behind the check mark or image of checked items.
        /// </summary>
        public override Color CheckBackground {
            get {
                return Color.Transparent;
            }
        }

        public override Color ButtonCheckedGradientBegin {
            get {
                return Color.Transparent;
            }
        }

        public override Color ButtonCheckedGradientMiddle {
            get {
                return Color.Transparent;
            }
        }

        public override Color ButtonCheckedGradientEnd {
            get {
                return Color.Transparent;
            }
        }

        public override Color ButtonPressedHighlightBorder {
            get {
                return Color.Transparent;
            }
        }
    }
}
