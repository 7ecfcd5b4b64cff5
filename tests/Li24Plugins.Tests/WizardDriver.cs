using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonWizard;
using PluginTests;

namespace Li24Plugins.Tests
{
    /// <summary>
    /// Plays steps into the modal wizard window a menu item opens, as a user would: each step is
    /// retried on a timer of the modal loop until it reports done.
    /// </summary>
    internal class WizardDriver
    {
        private readonly List<Func<WizardView, bool>> _steps = new List<Func<WizardView, bool>>();

        public WizardDriver Step(Func<WizardView, bool> step)
        {
            _steps.Add(step);
            return this;
        }


        public WizardDriver Do(Action<WizardView> action) => Step(w => { action(w); return true; });

        /// <summary>Clicks Next and waits until the wizard shows the following step.</summary>
        public WizardDriver Next()
        {
            object shown = null;
            return Do(w => { shown = CurrentStep(w); Click(w, "btnNext"); })
                .Step(w => CurrentStep(w) != shown);
        }

        /// <summary>Runs <paramref name="open"/> and plays the steps; true when the wizard closed after all of them.</summary>
        public bool Play(Action open, int seconds = 30)
        {
            int next = 0;
            Exception failure = null;
            var started = DateTime.Now;
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                var view = Application.OpenForms.OfType<WizardView>().FirstOrDefault(f => f.Visible);
                if (view == null)
                    return;
                if (DateTime.Now - started > TimeSpan.FromSeconds(seconds))
                {
                    timer.Stop();
                    view.Close();
                    return;
                }
                try
                {
                    while (next < _steps.Count && _steps[next](view))
                        next++;
                }
                catch (Exception ex)
                {
                    failure = ex;
                    timer.Stop();
                    view.Close();
                    return;
                }
                if (next == _steps.Count)
                    timer.Stop();
            };
            System.Threading.ThreadExceptionEventHandler onError = (s, e) => failure = failure ?? e.Exception;
            Application.ThreadException += onError;
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); Application.ThreadException -= onError; }
            if (failure != null)
                throw new Exception("Step " + next + " failed: " + failure.Message, failure);
            return next == _steps.Count;
        }

        public static T Find<T>(Control root, string name) where T : Control =>
            root.Controls.Find(name, true).OfType<T>().FirstOrDefault();

        /// <summary>Clicks after the timer's tick returns, so a dialog the click opens does not stop the script.</summary>
        public static void Click(Control root, string name) =>
            root.BeginInvoke((Action)(() => Ui.Click(root, name)));

        /// <summary>The step the wizard shows (the presenter behind its Next button).</summary>
        public static object CurrentStep(WizardView view)
        {
            var next = (Delegate)typeof(WizardView).GetField("NextClicked", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            object closure = next.Target;
            var presenter = closure as WizardPresenter
                            ?? closure.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                                      .Select(f => f.GetValue(closure)).OfType<WizardPresenter>().First();
            return typeof(WizardPresenter).GetField("_currentStep", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(presenter);
        }

        /// <summary>The code the protection step drew into its picture, which the user reads off it.</summary>
        public static string Captcha(WizardView view)
        {
            object step = CurrentStep(view);
            return (string)step.GetType().GetField("captchaString", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(step);
        }
    }
}
