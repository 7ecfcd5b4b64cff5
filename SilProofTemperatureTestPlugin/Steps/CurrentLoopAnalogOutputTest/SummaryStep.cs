/*
 * Grades the current-loop output test by comparing three measured currents with their matching
 * Pviret values from the output test model. Each rounded difference must be below 0.32 mA. The
 * grade and a report entry are written to the proof-test model at construction. The report carries
 * the tolerance and, when the model marks output calibration, the after-calibration note. Loading
 * the screen shows the pass or fail text and sends command 40 with 0 through the host provider;
 * going back removes the report entry, while Next and Cancel keep it.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using CommonWizard;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Report;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;
using Control = System.Windows.Forms.Control;

namespace SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    internal class SummaryStep : IStep, IDisposable
    {
        /// <summary>
        /// Tolerance in mA for every comparison, also printed in the report's extra info.
        /// </summary>
        private const double _pviretTolerance = 0.32;
        private readonly IHostProvider _hostProvider;
        private readonly OutputTestModel _outputTestModel;
        private readonly IProofTestModel _proofTestModel;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly Func<IStep> _previousStep;
        private readonly SummaryScreen _view;
        private readonly BaseReport _report;
        private IWizard _wizard;
        private readonly string _succesSummary = Resources.CurrentLoopAnalogOutputTest_SummaryStep_Success;
        private readonly string _failedSummary = Resources.CurrentLoopAnalogOutputTest_SummaryStep_Failed;

        public SummaryStep(IHostProvider hostProvider, OutputTestModel outputTestModel, ICommandTransactionBuilder commandBuilder, IProofTestModel proofTestModel, Func<IStep> previousStep)
        {
            _hostProvider = hostProvider;
            _outputTestModel = outputTestModel;
            _proofTestModel = proofTestModel;
            _commandBuilder = commandBuilder;
            _previousStep = previousStep;

            var table = BuildTable();

            _view = new SummaryScreen()
            {
                Table = table
            };

            // The result is graded and the report entry added in the constructor, once, from the
            // values already in the model; stepping back removes this step's report entry.
            proofTestModel.CurrentLoopAnalogOutputTest = IsPassTheTest() ? TestStatus.Success : TestStatus.Failed;
            _report = new BaseReport(proofTestModel.CurrentLoopAnalogOutputTestName, proofTestModel.CurrentLoopAnalogOutputTest, table)
            {
                BonusInfo = proofTestModel.OutputCalibration ? string.Format(Resources.CurrentLoopAnalogOutputTest_SummaryView_PermissablePviretError + " = {0} mA; " +
                Resources.CurrentLoopAnalogOutputTest_SummaryStep_TestAfterCalibration, _pviretTolerance) : string.Format(Resources.CurrentLoopAnalogOutputTest_SummaryView_PermissablePviretError + " = {0} mA", _pviretTolerance)
            };
            proofTestModel.ExecutedReports.Add(_report);

            _view.Load += ViewOnLoad;
        }

        /// <summary>
        /// Only Next's text is changed here, not whether it is enabled.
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

        public Control Gui
        {
            get
            {
                return _view;
            }
        }

        public string StepDescription
        {
            get
            {
                return Resources.Summary;
            }
        }

        public bool Valid36
        {
            get
            {
                // The difference is rounded to three decimals before the strict comparison.
                // Example: measured 20.100 against 20.000 gives 0.100 and passes; a difference
                // that rounds to 0.320 fails.
                return Math.Round(Math.Abs(_outputTestModel.MeasuredCurrentFor36 - _outputTestModel.PviretFor36), 3) < _pviretTolerance;
            }
        }

        public bool Valid30
        {
            get
            {
                return Math.Round(Math.Abs(_outputTestModel.MeasuredCurrentFor30 - _outputTestModel.PviretFor30), 3) < _pviretTolerance;
            }
        }

        public bool Valid22
        {
            get
            {
                return Math.Round(Math.Abs(_outputTestModel.MeasuredCurrentFor22 - _outputTestModel.PviretFor22), 3) < _pviretTolerance;
            }
        }

        /// <summary>
        /// The report entry added in the constructor is kept when the wizard is cancelled.
        /// </summary>
        public void Cancel()
        {
        }

        public void Next()
        {
            _wizard.EndWizard();
        }

        public void Previous()
        {
            // Removing the entry undoes the constructor's addition, so only a step that is left
            // forwards keeps its report.
            _proofTestModel.ExecutedReports.Remove(_report);
            _wizard.SetStep(_previousStep());
        }

        public void Dispose()
        {
            _view.Load -= ViewOnLoad;
        }

        /// <summary>
        /// The summary text uses the same checks as the constructor; command 40 is built before the
        /// text is set and sent after it.
        /// </summary>
        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            var command = _commandBuilder.Command40Build(0f);
            _view.Summary = IsPassTheTest() ? _succesSummary : _failedSummary;
            _hostProvider.DoCommands(command);
        }

        private bool IsPassTheTest()
        {
            // All three readings must pass; one value out of tolerance fails the whole test.
            return (Valid22 && Valid36 && Valid30);
        }

        /// <summary>
        /// The first row holds the column headings, followed by one row per test point in the order
        /// 22, 30, 36.
        /// </summary>
        private List<KeyValuePair<string, string>> BuildTable()
        {
            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(Resources.CurrentLoopAnalogOutputTest_SummaryStep_ValueRead,
                    Resources.CurrentLoopAnalogOutputTest_SumaryStep_PviretValue), ToTableRecord(_outputTestModel.MeasuredCurrentFor22,
                        _outputTestModel.PviretFor22),
                    ToTableRecord(_outputTestModel.MeasuredCurrentFor30,
                        _outputTestModel.PviretFor30),
                    ToTableRecord(_outputTestModel.MeasuredCurrentFor36,
                        _outputTestModel.PviretFor36),
            };
        }

        /// <summary>
        /// Uses the same tolerance check as the Valid properties and puts a "!" before the measured
        /// value when it fails. Example: 20.1f and 20f give a pair of 20.100 mA and 20.000 mA with
        /// no marker.
        /// </summary>
        private KeyValuePair<string, string> ToTableRecord(float measuredValue, float pviret)
        {
            bool valid = Math.Round(Math.Abs(measuredValue - pviret), 3) < _pviretTolerance;
            string first = valid ? $"{measuredValue:F3} mA" : $"!{measuredValue:F3} mA";
            string second = $"{pviret:F3} mA";

            return new KeyValuePair<string, string>(first, second);
        }
    }
}
