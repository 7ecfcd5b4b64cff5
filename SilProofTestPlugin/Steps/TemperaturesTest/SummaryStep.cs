/*
 * Compares the temperatures the device reported with the reference value the user entered, and
 * records the outcome. The constructor builds a table with a header row showing the reference,
 * then one row each for SV, FV and TV. It then sets the temperature test status and adds a
 * BaseReport with the same table. The view's Load handler picks the success or failure text. Next
 * ends the wizard, and Previous removes the report and returns to the entry step with the same
 * model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonWizard;
using InterfacesLib;
using Mpc5CommandsLib;
using SilProofTestPlugin.Report;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using TemperatureTestModel = SilProofTestPlugin.Steps.WriteProtect.TemperatureTestModel;

namespace SilProofTestPlugin.Steps.TemperaturesTest
{
    public class SummaryStep : IStep
    {
        /// <summary>
        /// A device value passes when it is within 5 degrees of its reference, inclusive. The same
        /// constant is formatted into both summary texts.
        /// </summary>
        const float AcceptTemperatureError = 5;
        readonly IPluginHost _pluginHost;
        readonly Mpc5Device _device;
        readonly TemperatureTestModel _temperatureTestModel;
        readonly ProofTestModel _proofTestModel;
        readonly SummaryScreen _view;
        private readonly BaseReport _report;
        private IWizard _wizard;
        /// <summary>
        /// Static, so the text is formatted once, when the type is first used, with the constant
        /// tolerance.
        /// </summary>
        static readonly string SuccesSummary = string.Format(Properties.Resources.TemperaturesTest_SummaryStep_Success, AcceptTemperatureError);
        static readonly string FailedSummary = string.Format(Properties.Resources.TemperaturesTest_SummaryStep_Failed, AcceptTemperatureError);

        public SummaryStep(IPluginHost pluginHost, Mpc5Device device, TemperatureTestModel temperatureTestModel, ProofTestModel proofTestModel)
        {
            _pluginHost = pluginHost;
            _device = device;
            _temperatureTestModel = temperatureTestModel;
            _proofTestModel = proofTestModel;

            // The header's left cell shows MainMicrocontrollerTemperature, which the entry step
            // sets to the same typed value as the other two references. The rows below show one
            // decimal and prefix a failing value with "!", so SV 27.3 against a reference of 22
            // gives "!27.3 °C".
            var table = new List<KeyValuePair<string, string>>
                            {
                                new KeyValuePair<string, string>(string.Format("T ref = {0}°C", _temperatureTestModel.MainMicrocontrollerTemperature), Properties.Resources.ValueReadFromDevice),
                                new KeyValuePair<string, string>(Properties.Resources.TemperaturesTest_SummaryStep_Tsensor, SVPass ? _temperatureTestModel.SV.ToString("F1") + " °C" :"!" + _temperatureTestModel.SV.ToString("F1") + " °C"),
                                new KeyValuePair<string, string>(Properties.Resources.TemperaturesTest_SummaryStep_Tdevice, FVPass ? _temperatureTestModel.FV.ToString("F1") + " °C" :"!" + _temperatureTestModel.FV.ToString("F1") + " °C"),
                                new KeyValuePair<string, string>(Properties.Resources.TemperaturesTest_SummaryStep_Tproc, TVPass ? _temperatureTestModel.TV.ToString("F1") + " °C" :"!" + _temperatureTestModel.TV.ToString("F1") + " °C")
                            };

            _view = new SummaryScreen { Table = table };
            // Every construction adds a report entry, and Previous removes it again.
            _proofTestModel.TemperatureMeasurementTest = IsPassTheTest() ? TestStatus.Success : TestStatus.Failed;
            _report = new BaseReport(ProofTestModel.TemperatureMeasurementTestName, _proofTestModel.TemperatureMeasurementTest,
                    table);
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
            _proofTestModel.ExecutedReports.Remove(_report);
            // The same TemperatureTestModel is handed back, but the new entry step disables Next
            // until Send runs Command3 and stores values again.
            Wizard.SetStep(new PressureSensorTemperatureTestStep(_pluginHost, _device, _proofTestModel, _temperatureTestModel));
        }

        public void Dispose()
        {
            _view.Load -= ViewOnLoad;
        }

        void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            _view.Summary = IsPassTheTest() ? SuccesSummary : FailedSummary;
        }

        bool SVPass
        {
            get
            {
                // With a reference of 22, an SV of 27.0 differs by 5.0 and passes, because the
                // comparison is <=; an SV of 27.1 fails.
                return Math.Abs(_temperatureTestModel.SV - _temperatureTestModel.PressureSensorTemperature) <=
                       AcceptTemperatureError;
            }
        }
        bool FVPass
        {
            get
            {
                return Math.Abs(_temperatureTestModel.FV - _temperatureTestModel.TransmitterTemperature) <=
                       AcceptTemperatureError;
            }
        }        
        bool TVPass
        {
            get
            {
                return Math.Abs(_temperatureTestModel.TV - _temperatureTestModel.MainMicrocontrollerTemperature) <=
                       AcceptTemperatureError;
            }
        }

        bool IsPassTheTest()
        {
            // All three must pass. A single failure sets the status to Failed and shows the
            // failure summary.
            return SVPass && TVPass && FVPass;
        }
    }
}
