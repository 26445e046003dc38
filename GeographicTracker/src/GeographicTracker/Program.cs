/*
 * Before opening the main form, Main checks for another process with the same name and lets at
 * most one instance run. A hung instance can be ended at the user's choice, which frees this
 * launch to continue. A running instance with no main window ends this launch with a notice.
 * Otherwise that instance's window is restored and brought forward, and this launch exits.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using GeographicTrackerLibrary;

namespace GeographicTracker
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      Process currentProc = Process.GetCurrentProcess();
      Process[] allProcesses = Process.GetProcessesByName(currentProc.ProcessName);
      foreach (Process proc in allProcesses)
      {
        if (proc.Id != currentProc.Id)
        {
          DialogResult result = DialogResult.None;
          // A hung instance gets a Yes/No prompt; No leaves result at No, so flow continues to the
          // window checks below.
          if ( !proc.Responding )
          {
            result = MessageBox.Show("Another instance of the Geographic Tracker is already running.\nWould you like to end that instance and start a new one?", "Already Running",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if ( result == DialogResult.Yes )
            {
              proc.Kill();
            }
          }
          else
          {
            // A zero handle on a responsive process means no main window exists yet or any longer.
            if (proc.MainWindowHandle.ToInt32() == 0)
            {
              MessageBox.Show("Another instance of the Geographic Tracker is currently starting or shutting down.", "Instance Running",
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              return;
            }
          }

          // After a kill, or with no window to focus, the loop stops and this launch opens its own
          // form.
          if ( result == DialogResult.Yes )
            break;

          if (proc.MainWindowHandle.ToInt32() == 0 )
            break;

          Utilities.SetForegroundWindow(proc.MainWindowHandle);
          Utilities.ShowWindow(proc.MainWindowHandle,Utilities.SW_RESTORE);
          return;
        }
      }

      Application.Run(new MainForm());
    }
  }
}
