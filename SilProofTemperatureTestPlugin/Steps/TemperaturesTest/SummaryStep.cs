/*
 * Evaluates the temperature measurement. Each of PV, SV, TV and FV passes when it lies within 5 °C
 * of the entered reference temperature, and the test passes only if all four do. The table rows
 * are built once in the constructor. The status, summary text and report entry are recomputed on
 * every load of the view. The report lives in the proof-test model's ExecutedReports and is
 * removed again when the user goes back. Next ends the wizard.
 */
namespace SilProofTemperatureTestPlugin.Steps.TemperaturesTest
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CommonWizard;
    using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;
    using SilProofTemperatureTestPlugin.Steps.WriteProtect;
    using Report;
    #endregion

    public class SummaryStep : IStep
    {
       
        /// <summary>
        /// Allowed difference in °C, inclusive. It is also inserted into both summary texts.
        /// </summary>
        private const float AcceptTemperatureError = 5f;
        private readonly TemperatureTestModel _temperatureTestModel;
        private readonly IProofTestModel _proofTestModel;
        private readonly Func<IStep> _previousStep;
        /// <summary>
        /// Built once at construction, so later changes to the temperature model do not alter the
        /// rows shown or reported.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _table;
        private readonly SummaryScreen _view;
        private BaseReport _report;
        private IWizard _wizard;

        internal SummaryStep(
            TemperatureTestModel temperatureTestModel,
            IProofTestModel proofTestModel,
            Func<IStep> previousStep)
        {
            _temperatureTestModel = temperatureTestModel;
            _proofTestModel = proofTestModel;
            _previousStep = previousStep;
            // ToList evaluates the iterator now, fixing the text and pass marks of every row at
            // this point.
            _table = BuildTable().ToList();
            _view = new SummaryScreen { Table = _table };
            _view.Load += ViewOnLoad;
        }

        private IWizard Wizard
        {
            get { return _wizard; }
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                // The Next button becomes Exit. Next is not re-enabled here.
                _wizard.ButtonNextText = Properties.Resources.Exit;
            }
        }

        IWizard IStep.Wizard { set { Wizard = value; } }

        Control IStep.Gui
        {
            get { return _view; }
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// Formatted once when the type is initialised, with the tolerance value 5 inserted.
        /// </summary>
        static readonly string SuccesSummary = string.Format(Properties.Resources.TemperaturesTest_SummaryStep_Success, AcceptTemperatureError);
        static readonly string FailedSummary = string.Format(Properties.Resources.TemperaturesTest_SummaryStep_Failed, AcceptTemperatureError);

        public string StepDescription
        {
            get
            {
                return Properties.Resources.Summary;
            }
        }

        void IStep.Next()
        {
            // Ends the wizard rather than moving to another step.
            _wizard.EndWizard();
        }

        void IStep.Previous()
        {
            // The entry added on load is removed before leaving, so going back does not leave a
            // report for a measurement that may be redone.
            _proofTestModel.ExecutedReports.Remove(_report);
            Wizard.SetStep(_previousStep());
        }

        private bool PvPass
        {
            get { return TemperatureValid(_temperatureTestModel.Pv); }
        }

        private bool SvPass
        {
            get { return TemperatureValid(_temperatureTestModel.Sv); }
        }

        private bool FvPass
        {
            get { return TemperatureValid(_temperatureTestModel.Fv); }
        }

        private bool TvPass
        {
            get { return TemperatureValid(_temperatureTestModel.Tv); }
        }

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            // The summary text and the stored status both require all four
            // readings to pass.
            _view.Summary = AllPass() ? SuccesSummary : FailedSummary;
            _proofTestModel.TemperatureMeasurementTest = AllPass() ? TestStatus.Success : TestStatus.Failed;
            // Runs on every load of the view, so the previous report entry is removed before the
            // new one is added.
            _proofTestModel.ExecutedReports.Remove(_report);
            _report = new BaseReport(_proofTestModel.TemperatureMeasurementTestName,
                        _proofTestModel.TemperatureMeasurementTest, _table);
            _proofTestModel.ExecutedReports.Add(_report);
        }

        private bool TemperatureValid(float value)
        {
            // Symmetric and inclusive. With a reference of 20, a reading of 25 passes (difference
            // 5), 14.9 fails (difference 5.1), and 25.1 fails.
            return Math.Abs(value - _temperatureTestModel.TransmitterTemperature) <= AcceptTemperatureError;
        }

        private bool AllPass()
        {
            // All four readings must pass, and evaluation stops at the first failure.
            return PvPass && SvPass && TvPass && FvPass;
        }

        private IEnumerable<KeyValuePair<string, string>> BuildTable()
        {
            // The first row carries the reference temperature in its key and a resource text as
            // its value, with no pass mark.
            yield return new KeyValuePair<string, string>(string.Format("T ref = {0}°C", _temperatureTestModel.TransmitterTemperature), Properties.Resources.ValueReadFromDevice);
            yield return Record(Properties.Resources.TemperaturesTest_SummaryStep_PvSensor, _temperatureTestModel.Pv, PvPass);
            // Rows map SV, TV and FV to the Tsensor, Tproc and Tdevice labels, in that order.
            yield return Record(Properties.Resources.TemperaturesTest_SummaryStep_Tsensor, _temperatureTestModel.Sv, SvPass);
            yield return Record(Properties.Resources.TemperaturesTest_SummaryStep_Tproc, _temperatureTestModel.Tv, TvPass);
            yield return Record(Properties.Resources.TemperaturesTest_SummaryStep_Tdevice, _temperatureTestModel.Fv, FvPass);
        }

        static KeyValuePair<string, string> Record(string key, float value, bool condition)
        {
            // F1 rounds to one decimal under the current culture, and failing values get a leading
            // "!". For example, 23.46 gives "23.5 °C", and a failing 30 gives "!30.0 °C".
            var message = condition ? string.Format("{0:F1} °C", value) : string.Format("!{0:F1} °C", value);

            return new KeyValuePair<string, string>(key, message);
        }
    }
}
