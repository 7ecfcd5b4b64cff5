using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SilPlugins.Tests
{
    /// <summary>
    /// Plays the operator's part in the modal windows a plug-in opens (wizards, message boxes,
    /// dialogs): each action waits until its window is shown, then runs on the window's message loop.
    /// </summary>
    internal class Script
    {
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> _actions = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly List<string> _log = new List<string>();

        /// <summary>Adds an action on the first visible window that <paramref name="find"/> accepts.</summary>
        public Script On(Func<Form, bool> find, Action<Form> action)
        {
            _actions.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(find, action));
            return this;
        }

        public Script OnWizard(Action<Form> action) => On(f => f.GetType().Name == "WizardView", action);

        /// <summary>Waits until the wizard's step area shows a control of the given type, then acts.</summary>
        public Script OnStep(string screenType, Action<Form> action) =>
            On(f => f.GetType().Name == "WizardView" && Ui.All(f).Any(c => c.GetType().Name == screenType && c.Visible), action);

        public Script Next() => OnWizard(f => Ui.Click(f, "btnNext"));

        /// <summary>Waits until Next is enabled (work of another thread finished) and presses it.</summary>
        public Script NextWhenEnabled() =>
            On(f => f.GetType().Name == "WizardView" && Ui.Find<Control>(f, "btnNext").Enabled, f => Ui.Click(f, "btnNext"));

        /// <summary>Types a reading into a check screen and sends it.</summary>
        public Script Enter(string value) => OnStep("CheckStepScreen", f =>
        {
            var screen = Ui.All(f).First(c => c.GetType().Name == "CheckStepScreen");
            Ui.Find<Control>(screen, "txtCurrent").Text = value;
            Ui.Click(screen, "btnSend");
        });

        public Script Answer(string button) => On(f => f.GetType().Name.Contains("MessageBox"), box =>
        {
            _log.Add("MessageBox: " + Ui.All(box).OfType<Label>().Select(l => l.Text).FirstOrDefault());
            Ui.All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        });

        public Script Do(Func<Form, bool> find, Action<Form> action) => On(find, action);

        /// <summary>Saves a picture of the screen while the window is shown (for looking at it).</summary>
        public Script Shot(string typeName, string path) => On(f => f.GetType().Name == typeName, f =>
        {
            Application.DoEvents();
            using (var p = System.Diagnostics.Process.Start("import", "-window root " + path))
                p.WaitForExit();
        });

        public IList<string> Log => _log;

        /// <summary>Runs <paramref name="open"/> (which shows the windows) and plays the actions.</summary>
        public void Run(Action open, int timeoutMs = 60000)
        {
            var timer = new Timer { Interval = 50 };
            bool pending = false;
            Exception failure = null;
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            timer.Tick += (s, e) =>
            {
                if (pending || _actions.Count == 0) return;
                if (DateTime.Now > end)
                {
                    failure = new TimeoutException("Waiting for a window; " + _actions.Count + " actions left; open: " +
                        string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name + " '" + f.Text + "'")));
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).Reverse().ToList())
                        f.BeginInvoke((Action)f.Close);
                    _actions.Clear();
                    return;
                }
                var next = _actions.Peek();
                var form = Application.OpenForms.Cast<Form>().Where(f => f.Visible).LastOrDefault(next.Key);
                if (form == null) return;
                _actions.Dequeue();
                pending = true;
                form.BeginInvoke((Action)(() =>
                {
                    pending = false;
                    try { next.Value(form); }
                    catch (Exception ex) { failure = failure ?? ex; }
                }));
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw new Exception("Script failed", failure);
            Assert.True(_actions.Count == 0, _actions.Count + " actions were not played");
        }
    }
}
