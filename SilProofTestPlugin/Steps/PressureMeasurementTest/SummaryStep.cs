/*
 * Checks the three pressure-test readings against expected loop currents of 4, 12 and 20 mA, shows
 * them in a table and records the outcome. The constructor builds the table, sets the proof test's
 * pressure status to Success or Failed, and adds a BaseReport with the same table to the executed
 * reports. The view's Load handler then picks the summary text. Next ends the wizard. Previous
 * drops the report and goes back to the 100 percent step with the same readings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonWizard;
using InterfacesLib;
using Mpc5CommandsLib;
using SilProofTestPlugin.Report;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin.Steps.PressureMeasurementTest
{
    public class SummaryStep : IStep, IDisposable
    {
        private readonly IPluginHost _pluginHost;
        private readonly Mpc5Device _device;
        private readonly WriteProtectModel _writeProtectModel;
        private readonly PressureTestModel _pressureTestModel;
        private readonly ProofTestModel _proofTestModel;
        readonly SummaryScreen _view;
        private readonly BaseReport _report;
        private IWizard _wizard;
        /// <summary>
        /// Serves both as the pass limit for each reading and as the maximum error printed in the
        /// report's extra information.
        /// </summary>
        private const double PressureTolerance = 0.012; //mA
        private readonly string SuccesSummary = Properties.Resources.PressureTest_SummaryStep_Success;
        private readonly string FailedSummary = Properties.Resources.PressureTest_SummaryStep_Failed;

        public SummaryStep(IPluginHost pluginHost, Mpc5Device device, WriteProtectModel writeProtectModel, PressureTestModel pressureTestModel, ProofTestModel proofTestModel)
        {
            _pluginHost = pluginHost;
            _device = device;
            _writeProtectModel = writeProtectModel;
            _pressureTestModel = pressureTestModel;
            _proofTestModel = proofTestModel;

            // The first pair is a header row, so both the screen and the report show expected and
            // measured labels above the three data rows.
            var table = new List<KeyValuePair<string, string>>
                            {
                                new KeyValuePair<string, string>(Properties.Resources.ExpectedValue, Properties.Resources.MeasuredValue)
                            };

            // A failing reading gets a leading "!", so a measured 4.015 against 4.000 becomes
            // "!4.015 mA". The F3 values use the current culture's decimal separator.
            table.Add(new KeyValuePair<string, string>(4d.ToString("F3") + " mA", Valid0 ? _pressureTestModel.PercentOfRange0.ToString("F3") + " mA" : "!" + _pressureTestModel.PercentOfRange0.ToString("F3") + " mA"));
            table.Add(new KeyValuePair<string, string>(12.0.ToString("F3") + " mA", Valid50 ? _pressureTestModel.PercentOfRange50.ToString("F3") + " mA" : "!" + _pressureTestModel.PercentOfRange50.ToString("F3") + " mA"));
            table.Add(new KeyValuePair<string, string>(20.0.ToString("F3") + " mA", Valid100 ? _pressureTestModel.PercentOfRange100.ToString("F3") + " mA" : "!" + _pressureTestModel.PercentOfRange100.ToString("F3") + " mA"));

            _view = new SummaryScreen { Table = table };
            // Every construction adds a report entry, and Previous removes it again.
            _proofTestModel.PressureMeasurementTest = (IsPassTheTest() ? TestStatus.Success : TestStatus.Failed);
            // BonusInfo states the tolerance, and adds the after-calibration note when
            // ProofTestModel.InputCalibration is set.
            _report = new BaseReport(ProofTestModel.PressureMeasurementTestName, _proofTestModel.PressureMeasurementTest,
                                   table) { BonusInfo = _proofTestModel.InputCalibration ? String.Format(Properties.Resources.MaxCurrentError + " = {0} mA; " + Properties.Resources.CurrentLoopAnalogOutputTest_SummaryStep_TestAfterCalibration, PressureTolerance) : String.Format(Properties.Resources.MaxCurrentError + " = {0} mA", PressureTolerance) };
            _proofTestModel.ExecutedReports.Add(_report);
            _view.Load += ViewOnLoad;
        }

        public IWizard Wizard
        {
            private get { return _wizard; }
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextText = Properties.Resources.Exit;
            }
        }

        public Control Gui
        {
            get { return _view; }
        }

        public void Cancel() { }

        public string StepDescription
        {
            get { return Properties.Resources.Summary; }
        }

        public void Next()
        {
            _wizard.EndWizard();
        }

        public void Previous()
        {
            // Removal depends on this exact _report instance still being in the list. The status
            // set by the constructor stays until a later summary or the 0 percent step's Load
            // changes it.
            _proofTestModel.ExecutedReports.Remove(_report);
            Wizard.SetStep(new PercentOfRange100TestStep(_pluginHost, _device, _writeProtectModel, _proofTestModel, _pressureTestModel));
        }

        public void Dispose()
        {
            _view.Load -= ViewOnLoad;
        }

        void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            _view.Summary = IsPassTheTest() ? SuccesSummary : FailedSummary;
        }

        bool IsPassTheTest()
        {
            return Valid0 && Valid50 && Valid100;
        }

        public bool Valid100
        {
            // The difference is rounded to three decimals before the strict comparison with 0.012.
            // So 20.011 passes, while 20.012 fails even when float error leaves the raw difference
            // just under 0.012.
            get { return Math.Round(Math.Abs(_pressureTestModel.PercentOfRange100 - 20.0f), 3) < PressureTolerance; }
        }

        public bool Valid50
        {
            get { return Math.Round(Math.Abs(_pressureTestModel.PercentOfRange50 - 12.0f), 3) < PressureTolerance; }
        }

        public bool Valid0
        {
            get { return Math.Round(Math.Abs(_pressureTestModel.PercentOfRange0 - 4.0f), 3) < PressureTolerance; }
        }
    }
}
