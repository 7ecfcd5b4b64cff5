/*
 * Grades the processing temperature test when the step is built. The constructor checks three
 * measured loop currents, stores pass or fail in the proof test model and adds a report entry, so
 * the result is recorded as soon as the step exists. The view's Load handler sets the summary
 * text. Going back removes the report and hands the wizard a previous step built from the same
 * model. Dispose unhooks the Load handler.
 */
namespace SilProofTemperatureTestPlugin.Steps.ProcesingTemperatureTest
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CommonWizard;
    using Properties;
    using SilProofTemperatureTestPlugin.Report;
    using SilProofTemperatureTestPlugin.Steps.WriteProtect;

    #endregion

    /// <summary>
    /// Grades the loop currents read at 0, 50 and 100 % of range against 4, 12 and 20 mA; the
    /// status and the report entry are written when the step is built.
    /// </summary>
    internal class SummaryStep : IStep, IDisposable
    {
        /// <summary>
        /// Strict limit on the deviation from the expected current, in mA.
        /// </summary>
        private const double CurrentTolerance = 0.012;
        private readonly ProcesingTempeartureTestModel _testModel;
        private readonly IProofTestModel _proofTestModel;
        private readonly Func<ProcesingTempeartureTestModel, IStep> _previousStep;
        private readonly SummaryScreen _view;
        private readonly BaseReport _report;
        private IWizard _wizard;

        public SummaryStep(ProcesingTempeartureTestModel testModel, IProofTestModel proofTestModel, Func<ProcesingTempeartureTestModel, IStep> previousStep)
        {
            _testModel = testModel;
            _proofTestModel = proofTestModel;
            _previousStep = previousStep;

            // The first pair is a header row of column titles. Each row after it pairs an expected
            // current with the measured one.
            var table = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(Resources.ExpectedValue, Resources.MeasuredValue),
                ToTableRecord(4.0f, _testModel.PercentOfRange0),
                ToTableRecord(12.0f, _testModel.PercentOfRange50),
                ToTableRecord(20.0f, _testModel.PercentOfRange100)
            };

            _view = new SummaryScreen { Table = table };
            // The status must be set before the report is built, because the report reads it back
            // from the model.
            proofTestModel.ProcesingTemperatureTest = IsPassTheTest() ? TestStatus.Success : TestStatus.Failed;
            // BonusInfo states the tolerance, and adds a note when the input calibration flag is
            // set.
            _report = new BaseReport(proofTestModel.ProcesingTempeartureTestName, proofTestModel.ProcesingTemperatureTest, table)
            {
                BonusInfo = proofTestModel.InputCalibration
                    ? string.Format(Resources.MaxCurrentError + " = {0} mA; " + Resources.CurrentLoopAnalogOutputTest_SummaryStep_TestAfterCalibration, CurrentTolerance)
                    : string.Format(Resources.MaxCurrentError + " = {0} mA", CurrentTolerance)
            };
            proofTestModel.ExecutedReports.Add(_report);
            _view.Load += ViewOnLoad;
        }

        IWizard IStep.Wizard
        {
            set
            {
                _wizard = value;
                // Next ends the wizard on this step, so its caption is changed to Exit.
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = true;
                _wizard.ButtonNextText = Resources.Exit;
            }
        }

        public Control Gui
        {
            get { return _view; }
        }

        public string StepDescription
        {
            get { return Resources.Summary; }
        }

        public void Next()
        {
            _wizard.EndWizard();
        }

        public void Previous()
        {
            // Removing the report keeps the model's report list from holding this step's entry
            // after the user goes back.
            _proofTestModel.ExecutedReports.Remove(_report);
            _wizard.SetStep(_previousStep(_testModel));
        }

        public void Cancel()
        {
        }

        public void Dispose()
        {
            _view.Load -= ViewOnLoad;
        }

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            // The pass check is evaluated again here, and gives the constructor's result as long
            // as the model's three currents are unchanged.
            _view.Summary = IsPassTheTest() ? Resources.PressureTest_SummaryStep_Success : Resources.PressureTest_SummaryStep_Failed;
        }

        private bool IsPassTheTest()
        {
            return IsValid(4.0f, _testModel.PercentOfRange0) && IsValid(12.0f, _testModel.PercentOfRange50) && IsValid(20.0f, _testModel.PercentOfRange100);
        }

        /// <summary>
        /// The deviation is rounded to three decimals and compared strictly: 0.011 passes, 0.012
        /// fails.
        /// </summary>
        private static bool IsValid(float expected, float measured)
        {
            // The float difference is rounded as a double. For example, measured 4.0118 gives a
            // deviation of 0.0118, which rounds to 0.012 and fails.
            return Math.Round(Math.Abs(measured - expected), 3) < CurrentTolerance;
        }

        private static KeyValuePair<string, string> ToTableRecord(float expected, float measured)
        {
            // Both values are shown with three decimals, and a failed reading is prefixed with
            // "!", e.g. "!4.013 mA".
            string value = measured.ToString("F3") + " mA";
            return new KeyValuePair<string, string>(expected.ToString("F3") + " mA", IsValid(expected, measured) ? value : "!" + value);
        }
    }
}
