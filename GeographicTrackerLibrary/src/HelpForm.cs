using System.Windows.Forms;

namespace GeographicTrackerLibrary
{
    /// <summary>
    /// The form that owns the help window opened by Utilities.OpenHelp.
    /// </summary>
    public class HelpForm : Form
    {
    }
}
