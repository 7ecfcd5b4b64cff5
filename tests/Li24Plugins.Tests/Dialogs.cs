using System;
using System.Linq;
using System.Windows.Forms;

namespace Li24Plugins.Tests
{
    /// <summary>
    /// Answers the message box a step opens, as the user would (a timer of its modal loop finds it).
    /// </summary>
    internal static class Dialogs
    {
        public static string AnswerMessageBox(Action open, string answer)
        {
            string seen = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null)
                    return;
                var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                seen = box.Text + ": " + field?.GetValue(box);
                Button button = All(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
                if (button == null)
                    return;
                timer.Stop();
                button.PerformClick();
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }
    }
}
