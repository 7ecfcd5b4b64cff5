/*
 * Runs the real WizardView and WizardPresenter with two linked test steps, clicking the view's
 * buttons from inside its modal loop. The test checks the title, the step description, the button
 * states and the panel's content. It also checks the dialog result and the order in which the
 * steps' Next, Previous and Cancel run. Each step reports through a shared log, and the Wizard
 * setter is where a step adjusts the buttons when it becomes current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonWizard;
using Xunit;

namespace BaseLibraries.Tests
{
    public class WizardTests
    {
        /// <summary>A step as the plug-ins write them: it sets its buttons and moves the wizard on.</summary>
        private class Step : IStep
        {
            private readonly string _name;
            private readonly List<string> _log;
            /// <summary>
            /// Set through Wizard; Next and Previous use it to move the wizard or end it.
            /// </summary>
            private IWizard _wizard;

            public Step(string name, List<string> log)
            {
                _name = name;
                _log = log;
                Gui = new Label { Text = name };
            }

            public Step NextStep, PreviousStep;

            /// <summary>
            /// Previous is enabled only when a previous step exists, and Next reads "End" on the
            /// last step. The button states recorded after each move rely on this running whenever
            /// the step is shown.
            /// </summary>
            public IWizard Wizard
            {
                set
                {
                    _wizard = value;
                    _wizard.ButtonPreviousEnabled = PreviousStep != null;
                    _wizard.ButtonNextText = NextStep == null ? "End" : "Next";
                }
            }

            public Control Gui { get; private set; }

            public string StepDescription => "description of " + _name;

            /// <summary>
            /// On the last step this ends the wizard, which the test expects to close the dialog
            /// with DialogResult.OK.
            /// </summary>
            public void Next()
            {
                _log.Add(_name + ".Next");
                if (NextStep == null) _wizard.EndWizard();
                else _wizard.SetStep(NextStep);
            }

            /// <summary>
            /// PreviousStep is assumed set, because the first step keeps Previous disabled.
            /// </summary>
            public void Previous()
            {
                _log.Add(_name + ".Previous");
                _wizard.SetStep(PreviousStep);
            }

            /// <summary>
            /// Only logged, so the log shows how many times the view cancels a step.
            /// </summary>
            public void Cancel()
            {
                _log.Add(_name + ".Cancel");
            }
        }

        /// <summary>
        /// Searches nested controls too; Single throws unless exactly one control has the name.
        /// </summary>
        private static Control Find(Form view, string name) => view.Controls.Find(name, true).Single();

        private static DialogResult Run(WizardView view, Action<WizardView> whenShown)
        {
            // Shown fires while ShowDialog starts its modal loop, and BeginInvoke queues the
            // clicks to run inside that loop. ShowDialog then returns the result once the clicks
            // have closed the form.
            view.Shown += (s, e) => view.BeginInvoke(new Action(() => whenShown(view)));
            return view.ShowDialog();
        }

        [Fact]
        public void NextAndPrevious_RunTheStepsInTheView_AndTheLastNextEndsWithOk()
        {
            var log = new List<string>();
            var first = new Step("first", log);
            var second = new Step("second", log) { PreviousStep = first };
            first.NextStep = second;
            var seen = new List<string>();

            using (var view = new WizardView())
            {
                // WizardTitle becomes the view's caption, seen as "Calibration" in the first
                // record.
                new WizardPresenter(view, first) { WizardTitle = "Calibration" };
                DialogResult result = Run(view, v =>
                {
                    var next = (Button)Find(v, "btnNext");
                    var previous = (Button)Find(v, "btnPrevious");
                    // Each record is caption|description|Previous enabled|Next text, taken before
                    // and after moving to the second step.
                    seen.Add(v.Text + "|" + Find(v, "lblStepDescription").Text + "|" + previous.Enabled + "|" + next.Text);
                    next.PerformClick();
                    seen.Add(Find(v, "pnlStep").Controls.Cast<Control>().Single().Text + "|" + previous.Enabled + "|" + next.Text);
                    previous.PerformClick();
                    seen.Add(Find(v, "lblStepDescription").Text);
                    // The first Next returns to the second step and the second, being the last
                    // step's Next, ends the wizard; hence four log entries.
                    next.PerformClick();
                    next.PerformClick();
                });

                Assert.Equal(DialogResult.OK, result);
            }
            Assert.Equal(new[] { "Calibration|description of first|False|Next", "second|True|End", "description of first" }, seen);
            Assert.Equal(new[] { "first.Next", "second.Previous", "first.Next", "second.Next" }, log);
        }

        [Fact]
        public void CancelAndClosingTheWindow_CancelTheCurrentStepOnce()
        {
            // Both ways out, the Cancel button and closing the window, must end with
            // DialogResult.Cancel. Each must call Cancel exactly once, on the step that is current
            // (second).
            foreach (var how in new[] { "btnCancel", "close" })
            {
                var log = new List<string>();
                var first = new Step("first", log);
                var second = new Step("second", log) { PreviousStep = first };
                first.NextStep = second;
                using (var view = new WizardView())
                {
                    new WizardPresenter(view, first);
                    DialogResult result = Run(view, v =>
                    {
                        ((Button)Find(v, "btnNext")).PerformClick();
                        // Closing the form without a button must also cancel the current step.
                        if (how == "close") v.Close();
                        else ((Button)Find(v, how)).PerformClick();
                    });

                    Assert.Equal(DialogResult.Cancel, result);
                }
                Assert.Equal(new[] { "first.Next", "second.Cancel" }, log);
            }
        }
    }
}
