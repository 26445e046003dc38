using System.ComponentModel;
using System.Windows.Forms;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Table layout panel that paints through a back buffer, so panels redrawn on every status
    /// update do not flicker.
    /// </summary>
    public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferedTableLayoutPanel(IContainer container)
        {
            this.DoubleBuffered = true;
            container.Add(this);
        }
    }
}
