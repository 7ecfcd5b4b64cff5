/*
 * Final step of the current-loop analog-output test. It compares the measured currents named 22
 * and 36 with their reference values against a 0.16 mA tolerance, and shows them in a table. It
 * stores the verdict and a BaseReport in the shared ProofTestModel. Both are recorded in the
 * constructor, so building the step is enough to add the report, and Previous removes it again
 * before going back to Check36Step. Next and Cancel both call WriteDefoultMode, and Next then ends
 * the wizard.
 */
using System;
using System.Collections.Generic;

using CommonWizard;

using Mpc5CommandsLib;

using SilProofTestPlugin.Properties;
using SilProofTestPlugin.Report;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    /// <summary>
    ///     Final step of test.
    /// </summary>
    internal class SummaryStep : IStep, IDisposable
    {
        /// <summary>
        /// Allowed difference in mA between a measured current and its reference value; a
        /// difference must be strictly below it to pass.
        /// </summary>
        private const double PviretTolerance = 0.16;
        private readonly WriteHartModeModel _baseHartMode;
        private readonly Mpc5Device _device;
        private readonly OutputTestModel _outputTestModel;
        private readonly Plugin _plugin;
        private readonly ProofTestModel _proofTestModel;
        private readonly string _succesSummary = Resources.CurrentLoopAnalogOutputTest_SummaryStep_Success;
        private readonly string _failedSummary = Resources.CurrentLoopAnalogOutputTest_SummaryStep_Failed;
        private readonly WriteProtectModel _writeProtectModel;

        private readonly SummaryScreen _view;
        private readonly BaseReport _report;
        private IWizard _wizard;

        /// <summary>
        ///     Инициализирует новый экземпляр <see cref="SummaryStep" />.
        /// </summary>
        public SummaryStep(WriteHartModeModel baseHartMode, Plugin plugin, Mpc5Device device, WriteProtectModel writeProtectModel, OutputTestModel outputTestModel, ProofTestModel proofTestModel)
        {
            _baseHartMode = baseHartMode;
            _plugin = plugin;
            _device = device;
            _writeProtectModel = writeProtectModel;
            _outputTestModel = outputTestModel;
            _proofTestModel = proofTestModel;

            // The first pair is the column heading. Each later pair holds the measured value in mA
            // with three decimals, prefixed with ! when out of tolerance, then the reference
            // value.
            List<KeyValuePair<string, string>> sumaryResults = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(Resources.CurrentLoopAnalogOutputTest_SummaryStep_ValueRead, Resources.CurrentLoopAnalogOutputTest_SumaryStep_PviretValue),
                new KeyValuePair<string, string>(Valid22 ? outputTestModel.MeasuredCurrentFor22.ToString("F3") + " mA" : "!" + outputTestModel.MeasuredCurrentFor22.ToString("F3") + " mA", outputTestModel.PviretFor22.ToString("F3") + " mA"),
                new KeyValuePair<string, string>(Valid36 ? outputTestModel.MeasuredCurrentFor36.ToString("F3") + " mA" : "!" + outputTestModel.MeasuredCurrentFor36.ToString("F3") + " mA", outputTestModel.PviretFor36.ToString("F3") + " mA")
            };

            _view = new SummaryScreen { Table = sumaryResults };
            // The pass or fail result and the report entry are recorded when the step is built,
            // not when it is shown. Previous removes this step's report from ExecutedReports.
            _proofTestModel.CurrentLoopAnalogOutputTest = IsPassTheTest() ? TestStatus.Success : TestStatus.Failed;
            // BonusInfo names the permissible error followed by the tolerance in mA. When
            // OutputCalibration is set, it appends the after-calibration note.
            _report = new BaseReport(ProofTestModel.CurrentLoopAnalogOutputTestName, _proofTestModel.CurrentLoopAnalogOutputTest, sumaryResults)
            {
                BonusInfo = _proofTestModel.OutputCalibration
                    ? string.Format(Resources.CurrentLoopAnalogOutputTest_SummaryView_PermissablePviretError + " = {0} mA; " + Resources.CurrentLoopAnalogOutputTest_SummaryStep_TestAfterCalibration, PviretTolerance)
                    : string.Format(Resources.CurrentLoopAnalogOutputTest_SummaryView_PermissablePviretError + " = {0} mA", PviretTolerance)
            };
            _proofTestModel.ExecutedReports.Add(_report);
            _view.Load += ViewOnLoad;
        }

        /// <summary>
        ///     Gets wizard.
        /// </summary>
        public IWizard Wizard
        {
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextText = Resources.Exit;
            }
        }

        /// <summary>
        ///     Returns GUI.
        /// </summary>
        public System.Windows.Forms.Control Gui
        {
            get { return _view; }
        }

        public void Cancel()
        {
            // Restores default HART mode but leaves the report that the constructor added in
            // ExecutedReports.
            _baseHartMode.WriteDefoultMode();
        }

        /// <summary>
        ///     Gets the step description.
        /// </summary>
        public string StepDescription
        {
            get { return Resources.Summary; }
        }

        public void Next()
        {
            // Leaves the device in default HART mode before the wizard closes.
            _baseHartMode.WriteDefoultMode();
            _wizard.EndWizard();
        }

        public void Previous()
        {
            _proofTestModel.ExecutedReports.Remove(_report);
            _wizard.SetStep(new Check36Step(_baseHartMode, _plugin, _device, _writeProtectModel, _outputTestModel, _proofTestModel));
        }

        public void Dispose()
        {
            // Unhooks the Load handler attached in the constructor.
            _view.Load -= ViewOnLoad;
        }

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            // Recomputes the verdict from the same properties the constructor used, so the shown
            // text matches the stored status.
            _view.Summary = IsPassTheTest() ? _succesSummary : _failedSummary;
        }

        private bool IsPassTheTest()
        {
            return Valid22 && Valid36;
        }

        /// <summary>
        ///     Показывает верное измерил после 2 проверки
        /// </summary>
        public bool Valid36
        {
            // The difference is rounded to three decimals before the strict comparison. So 22.160
            // minus 22.000, about 0.16000000000000014 in floating point, becomes 0.16 and fails.
            // 22.150 against 22.000 gives 0.15 and passes.
            get { return Math.Round(Math.Abs(_outputTestModel.MeasuredCurrentFor36 - _outputTestModel.PviretFor36), 3) < PviretTolerance; }
        }


        public bool Valid22
        {
            // Same rule as Valid36, applied to the 22 measurement; IsPassTheTest needs both to
            // hold.
            get { return Math.Round(Math.Abs(_outputTestModel.MeasuredCurrentFor22 - _outputTestModel.PviretFor22), 3) < PviretTolerance; }
        }
    }
}
