using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PluginTests;
using Xunit;

namespace SilPlugins.Tests
{
    /// <summary>
    /// Plays the operator's part in the modal windows a plug-in opens (wizards, message boxes,
    /// dialogs): each action waits until its window is shown, then runs on the window's message loop.
    /// An action on the wizard that acted last waits until the wizard shows another step, unless it
    /// is meant for the same step.
    /// </summary>
    internal class Script
    {
        private class Step
        {
            public Func<Form, bool> Find;
            public Action<Form> Action;
            public bool SameStep;
            public bool Passive;
            public Func<Form, bool> RepeatWhile;
        }

        private readonly Queue<Step> _steps = new Queue<Step>();
        private readonly List<string> _log = new List<string>();

        public IList<string> Log => _log;

        public Script On(Func<Form, bool> find, Action<Form> action, bool sameStep = false, bool passive = false)
        {
            _steps.Enqueue(new Step { Find = find, Action = action, SameStep = sameStep, Passive = passive });
            return this;
        }

        private static bool IsWizard(Form f) => f.GetType().Name == "WizardView";

        private static Control StepControl(Form f) =>
            IsWizard(f) ? Ui.Find<Control>(f, "pnlStep").Controls.Cast<Control>().FirstOrDefault() : null;

        /// <summary>Presses Next on the wizard's next step.</summary>
        public Script Next() => On(IsWizard, f => Ui.Click(f, "btnNext"));

        /// <summary>Clicks a button of the wizard's next step.</summary>
        public Script Click(string button) => On(IsWizard, f => Ui.Click(StepControl(f), button));

        /// <summary>Waits until Next is enabled (work of another thread finished) and presses it.</summary>
        public Script NextWhenEnabled() =>
            On(f => IsWizard(f) && Ui.Find<Control>(f, "btnNext").Enabled, f => Ui.Click(f, "btnNext"), sameStep: true);

        /// <summary>Waits for a step showing <paramref name="text"/> somewhere on it.</summary>
        public Script WaitForText(string text) =>
            On(f => IsWizard(f) && Ui.All(f).Any(c => c.Text == text), f => { }, sameStep: true, passive: true);

        /// <summary>Types a reading into a check screen and sends it.</summary>
        public Script Enter(string value) => On(f => IsWizard(f) && StepControl(f)?.GetType().Name == "CheckStepScreen", f =>
        {
            var screen = StepControl(f);
            Ui.Find<Control>(screen, "txtCurrent").Text = value;
            Ui.Click(screen, "btnSend");
        });

        /// <summary>
        /// Answers every message box with <paramref name="button"/> until a window that
        /// <paramref name="until"/> accepts is shown (a test that reports each of several failures).
        /// </summary>
        public Script AnswerUntil(string button, Func<Form, bool> until)
        {
            Func<Form, bool> isBox = f => f.GetType().Name.Contains("MessageBox");
            _steps.Enqueue(new Step
            {
                Find = f => isBox(f) || until(f),
                RepeatWhile = isBox,
                Passive = true,
                SameStep = true,
                Action = box => Ui.All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick()
            });
            return this;
        }

        public static bool NextEnabled(Form f) => IsWizard(f) && Ui.Find<Control>(f, "btnNext").Enabled;

        public Script Answer(string button) => On(f => f.GetType().Name.Contains("MessageBox"), box =>
        {
            _log.Add(string.Join(" ", Ui.All(box).OfType<Label>().Select(l => l.Text)));
            Ui.All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        });

        /// <summary>Runs <paramref name="open"/> (which shows the windows) and plays the actions.</summary>
        public void Run(Action open, int timeoutMs = 60000)
        {
            var timer = new Timer { Interval = 50 };
            bool pending = false;
            Exception failure = null;
            Form lastForm = null;
            Control lastStep = null;
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > end)
                {
                    if (failure == null)
                    {
                        failure = new TimeoutException("Waiting for a window; " + _steps.Count + " actions left; open: " +
                            string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name + " '" + f.Text + "'")));
                    }
                    _steps.Clear();
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList())
                        f.Close();
                    return;
                }
                if (pending || _steps.Count == 0) return;
                var next = _steps.Peek();
                var form = Application.OpenForms.Cast<Form>().Where(f => f.Visible && next.Find(f)
                    && (next.SameStep || f != lastForm || (IsWizard(f) && StepControl(f) != lastStep))).LastOrDefault();
                if (form == null) return;
                if (next.RepeatWhile != null && !next.RepeatWhile(form))
                {
                    _steps.Dequeue();
                    return;
                }
                if (next.RepeatWhile == null)
                    _steps.Dequeue();
                else if (form == lastForm)
                    return;
                else
                    lastForm = form;
                pending = true;
                form.BeginInvoke((Action)(() =>
                {
                    pending = false;
                    if (!next.Passive)
                    {
                        lastForm = form;
                        lastStep = StepControl(form);
                    }
                    try { next.Action(form); }
                    catch (Exception ex) { failure = failure ?? ex; }
                }));
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw new Exception("Script failed", failure);
            Assert.True(_steps.Count == 0, _steps.Count + " actions were not played");
        }
    }
}
