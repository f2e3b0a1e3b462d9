using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ScheduleFileVerifier.Tests
{
    /// <summary>
    /// Answers the dialogs that a window opens while an action runs, as a user would: each message
    /// box is read and closed, and each open or save dialog takes the next of the given paths, or
    /// is cancelled when none is left. Reads Mono's own dialog forms.
    /// </summary>
    static class Dialogs
    {
        public static List<string> Answer(Action action, params string[] paths)
        {
            var messages = new List<string>();
            var answered = new HashSet<Form>();
            var nextPaths = new Queue<string>(paths);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
                {
                    if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                        dialog.Close();
                    }
                    else if (nextPaths.Count == 0)
                    {
                        dialog.Close();
                    }
                    else
                    {
                        dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = nextPaths.Dequeue();
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }
    }
}
