using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GeographicTracker.Tests
{
    /// <summary>
    /// Answers the modal forms (message boxes, dialogs) that open on this thread while it lives: records
    /// each as "caption: text" and closes it with what the answer function returns (None leaves it open).
    /// </summary>
    internal sealed class Modals : IDisposable
    {
        private readonly Timer m_timer = new Timer();
        private readonly HashSet<Form> m_open = new HashSet<Form>();
        public readonly List<string> Seen = new List<string>();

        public Modals(Func<Form, DialogResult> answer)
        {
            m_timer.Interval = 50;
            m_timer.Tick += delegate
            {
                m_open.RemoveWhere(f => !f.Visible);
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || !m_open.Add(form))
                        continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Seen.Add(form.Text + ": " + (text == null ? "" : text.GetValue(form)));
                    // answered after this tick returns, so that what the answer opens is answered in turn
                    form.BeginInvoke((Action)delegate
                    {
                        DialogResult result;
                        try
                        {
                            result = answer(form);
                        }
                        catch (Exception ex)
                        {
                            // a failing answer closes the form and is reported, rather than hanging
                            Seen.Add(ex.ToString());
                            result = DialogResult.Cancel;
                        }
                        if (result != DialogResult.None)
                            form.DialogResult = result;
                    });
                }
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
