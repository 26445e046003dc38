using System.Windows.Forms;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Save dialog for log files. A log name is only a starting point (a new log gets a time stamp
    /// added to it), so choosing an existing file is not questioned.
    /// </summary>
    public class CustomSaveFileDialog
    {
        private SaveFileDialog m_dialog;

        public CustomSaveFileDialog()
        {
            m_dialog = new SaveFileDialog();
            m_dialog.OverwritePrompt = false;
        }

        public string Filter
        {
            set { m_dialog.Filter = value; }
        }

        public string FileName
        {
            get { return m_dialog.FileName; }
            set { m_dialog.FileName = value; }
        }

        public DialogResult ShowDialog()
        {
            return m_dialog.ShowDialog();
        }
    }
}
