/*
 * Connects the plug-in view to five proof test processes. Each link click runs its process through
 * the shared test-with-decorators builder, then reads the result back from the shared proof test
 * model to decide on a message box or a calibration retry. The handlers built here copy each
 * result from the model to the view and unlock the test that follows it. One write-protect model
 * is shared by the command builder, the current loop process and the decorators builder. Dispose
 * unhooks the view events and disposes the handlers.
 */
namespace SilProofTemperatureTestPlugin {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CalibrationRuner;
    using CommandTransactionLib;
    using CommonWizard;
    using Li24SilSpecificLib;
    using HartProcessVariablePlugin;
    using HartUniversalCommandsLib;
    using Li24HartCommandsLib;
    using PluginGuiInterface;
    using SilProofTemperatureTestPlugin.Model;
    using SilProofTemperatureTestPlugin.Model.FluentTest;
    using SilProofTemperatureTestPlugin.Model.ProcessBuilders;
    using SilProofTemperatureTestPlugin.Report;
    using SilProofTemperatureTestPlugin.Steps;
    using SilProofTemperatureTestPlugin.Steps.WriteProtect;
    using WriteProtectCommandsLib;

    public class Presenter : IDisposable {
        private readonly IProofTestModel _proofTestModel;
        private readonly ISilLiDeviceProvide _deviceProvider;
        private readonly HostProvider _hostProvider;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly List<Handler> _handlers;
        private readonly TestWithDecoratorsBuilder _testWithDecorators;
        private readonly IPluginView _view;
        private readonly ITestProcessBuilder _currentLoopTestProcess;
        private readonly ITestProcessBuilder _alertTestProcess;
        private readonly ITestProcessBuilder _sensorTestProcess;
        private readonly ITestProcessBuilder _processingTemperatureProcess;
        private readonly ITestProcessBuilder _temperatureTestProcess;

        internal Presenter(IPluginView v, ISilLiDeviceProvide deviceProvider, HostProvider hostProvider) {
            // Created once and passed to three objects, so the current loop process and the
            // decorators builder work on the same write-protect state as the command builder.
            WriteProtectModel writeProtectModel = new WriteProtectModel();
            this._proofTestModel = new ProofTestModel();
            this._view = v;
            this._deviceProvider = deviceProvider;
            this._hostProvider = hostProvider;
            this._commandBuilder = new CommandTransactionBuilder(this._deviceProvider, this._hostProvider, writeProtectModel);
            this._currentLoopTestProcess = new CurrentLoopTestProcessBuilder(this._hostProvider, this._commandBuilder, this._deviceProvider, this._proofTestModel, writeProtectModel);
            this._alertTestProcess = new AlertTestProcessBuilder(this._deviceProvider, this._hostProvider, this._commandBuilder, this._proofTestModel);
            this._processingTemperatureProcess = new ProcesingTemperatureTestProcessBuilder(this._deviceProvider, this._proofTestModel);
            this._sensorTestProcess = new SensorTestProcessBuilder(this._hostProvider, this._commandBuilder, this._deviceProvider, this._proofTestModel);
            this._temperatureTestProcess = new TemperaturesTestProcessBuilder(this._deviceProvider, this._hostProvider, this._commandBuilder, this._proofTestModel);
            // Must be created before the next line, which passes it on; the Show report handler
            // checks this same instance, as does SetPluginContinousReading.
            this._continousReading=new ContinousReadingOn();
            this._testWithDecorators =new TestWithDecoratorsBuilder(writeProtectModel, deviceProvider, hostProvider, _commandBuilder,_continousReading, v);
            // As their code shows, a recorded current loop result enables the processing
            // temperature test, that result enables the temperature measurement test, and an alarm
            // result enables the sensor connection test.
            this._handlers = new List<Handler>{
                new CurrentLoopAnalogOutputTestHandler(this._proofTestModel, this._view),
                new ProcesingTemperatureTestHandler(this._proofTestModel, this._view),
                new TemperatureMeasurementTestHandler(this._proofTestModel, this._view),
                new AlarmTestHandler(this._proofTestModel, this._view),
                new SensorConnectionTestHandler(this._proofTestModel, this._view),
            };
            this._view.CurrentLoopAnalogOutputTestClicked += this.ViewOnCurrentLoopAnalogOutputTestClicked;
            // The view's pressure measurement link runs the processing temperature test.
            this._view.PressureMeasurementTestClicked += this.ViewOnProcesingTemperatureTestClicked;
            this._view.TemperatureMeasurementTestClicked += this.ViewOnTemperatureMeasurementTestClicked;
            this._view.SensorConnectionTestClicked += this.ViewOnSensorConnectionTestClicked;
            this._view.AlarmTestClicked += this.ViewOnAlarmTestClicked;
            this._view.ShowReportClicked += this.ViewOnShowReportClicked;
        }
        /// <summary>
        /// Returns default(ReportSection) and builds nothing; the report is built only through the
        /// Show report link.
        /// </summary>
        public InterfacesLib.ReportSection GetReportSection() {
            return default(InterfacesLib.ReportSection);
        }
        /// <summary>
        /// An iterator, so command 234 is built only when the caller enumerates; each enumeration
        /// yields that single command.
        /// </summary>
        public IEnumerable<ICommand> GetReadCommands() {
             yield return this._commandBuilder.Command234Build();
        }

        /// <summary>
        /// Detaches every view handler hooked up in the constructor, so later clicks no longer
        /// reach this presenter.
        /// </summary>
        public void Dispose() {
            this._handlers.ForEach((h) => h.Dispose());
            this._view.CurrentLoopAnalogOutputTestClicked -= this.ViewOnCurrentLoopAnalogOutputTestClicked;
            this._view.PressureMeasurementTestClicked -= this.ViewOnProcesingTemperatureTestClicked;
            this._view.TemperatureMeasurementTestClicked -= this.ViewOnTemperatureMeasurementTestClicked;
            this._view.AlarmTestClicked -= this.ViewOnAlarmTestClicked;
            this._view.SensorConnectionTestClicked -= this.ViewOnSensorConnectionTestClicked;
            this._view.ShowReportClicked -= this.ViewOnShowReportClicked;
        }

        public void UpdateView(IHartUniversalDevice device) {
            UpdateView(device, this._view);
        }

        public void UpdateView(IPluginView view) {
            UpdateView(this._deviceProvider.GetDevice<HartUniversalDevice>(), view);
        }
        /// <summary>
        /// Only a present device changes the view; a null device leaves ControlEnabled as it was,
        /// and nothing here sets it back to false.
        /// </summary>
        private static void UpdateView(IHartUniversalDevice device, IPluginView view) {
            if(device != null) {
                view.ControlEnabled = true;
            }
        }

        /// <summary>
        /// ExecuteTest runs synchronously here, since the status is read right after it; only
        /// Failed shows the message, and Passed or NotRun shows nothing.
        /// </summary>
        protected virtual void ViewOnTemperatureMeasurementTestClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs) {
            this._testWithDecorators.ExecuteTest(this._temperatureTestProcess);
           
            if(this._proofTestModel.TemperatureMeasurementTest == TestStatus.Failed) {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.MainGui_TestFailedContactWithManufacturer, "Test", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        protected virtual void ViewOnAlarmTestClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs) {
            this._testWithDecorators.ExecuteTest(this._alertTestProcess);
           
            if(this._proofTestModel.AlarmTest == TestStatus.Failed) {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.MainGui_TestFailedContactWithManufacturer, "Test", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        readonly ContinousReadingOn _continousReading;
        /// <summary>
        /// No report is built while continuous reading is on. Otherwise BuildHtml first opens the
        /// device details dialog, and then the report dialog opens modally.
        /// </summary>
        public virtual void ViewOnShowReportClicked(object sender, EventArgs eventArgs) {
            if (this._continousReading.IsContinousReading()) {
                return;
            }
            ReportView view = new ReportView();
            CustomReportPresenter presenter = new CustomReportPresenter(this._deviceProvider, this._proofTestModel);
            string html = presenter.BuildHtml();
            view.SetHtml(html);
            view.ShowDialog();
        }

        /// <summary>
        /// Assumes GetDevice returns a device, since its ID and type code are read without a null
        /// check. The calibration is requested by publishing to the host and is not waited for.
        /// </summary>
        private void InputCalibration() {
            HartUniversalDevice hartUniversalDevice = this._deviceProvider.GetDevice<HartUniversalDevice>();
            int deviceIdNumber = hartUniversalDevice.DeviceIdNumber;
            byte manufacturerDeviceTypeCode = hartUniversalDevice.ManufacturerDeviceTypeCode;

            CalibrationRunerStruct runerStruct =
                new CalibrationRunerStruct(
                    CalibrationRuner.CalibrationType.CHANGE_SENSOR_TYPE, deviceIdNumber, manufacturerDeviceTypeCode, null);

            this._hostProvider.Publish(runerStruct);
        }

        private void ViewOnProcesingTemperatureTestClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs) {
            this.ProcesingTemperatureTest(true);
        }

        /// <summary>
        /// At most one retry. For example, a first run fails with firsttime true, and the user
        /// answers Yes. The calibration request is published, InputCalibration becomes true, and
        /// the test reruns with false. If that run fails too, only the contact-manufacturer message
        /// shows. Answering No sets InputCalibration to false and stops.
        /// </summary>
        private void ProcesingTemperatureTest(bool firsttime) {
            this._testWithDecorators.ExecuteTest(this._processingTemperatureProcess);
            if(this._proofTestModel.ProcesingTemperatureTest == TestStatus.Failed) {
                if(firsttime) {
                    // Uses the MessageBox in scope here; the two-argument-plus-buttons overload
                    // asks Yes/No.
                    DialogResult dialogResult = MessageBox.Show(Properties.Resources.MainPresenter_PressureTestFailedMessage, Properties.Resources.Calibration,
    MessageBoxButtons.YesNo);
                    if(dialogResult == DialogResult.Yes) {
                        this.InputCalibration();
                        this._proofTestModel.InputCalibration = true;

                        this.ProcesingTemperatureTest(false);

                    } else {
                        this._proofTestModel.InputCalibration = false;
                    }
                } else {
                    MessageBox.Show(Properties.Resources.MainGui_TestFailedContactWithManufacturerOrTryAgain, "Test", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// No message follows this test; its result reaches the view only through the handlers.
        /// </summary>
        private void ViewOnSensorConnectionTestClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            this._testWithDecorators.ExecuteTest(this._sensorTestProcess);
        }

        protected virtual void ViewOnCurrentLoopAnalogOutputTestClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs) {
            this.CurrentLoopAnalogOutputTest(true);
        }

        /// <summary>
        /// Same retry pattern as the processing temperature test, but Yes only sets
        /// OutputCalibration to true and reruns at once; no calibration request is published. A
        /// second failure ends with the try-again message.
        /// </summary>
        protected void CurrentLoopAnalogOutputTest(bool firsttime) {
            this._testWithDecorators.ExecuteTest(this._currentLoopTestProcess);
            if(this._proofTestModel.CurrentLoopAnalogOutputTest == TestStatus.Failed) {
                if(firsttime) {
                    DialogResult dialogResult = MessageBox.Show(Properties.Resources.MainPresenter_AnalogOutputTestFailedMessage, Properties.Resources.Calibration,
                                        MessageBoxButtons.YesNo);
                    if(dialogResult == DialogResult.Yes) {
                        this._proofTestModel.OutputCalibration = true;
                        this.CurrentLoopAnalogOutputTest(false);

                    } else {
                        this._proofTestModel.OutputCalibration = false;
                    }
                } else {
                    MessageBox.Show(Properties.Resources.MainGui_TestFailedContactWithManufacturerOrTryAgain, "Test", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Replaces the plug-in inside the shared continuous reading object, so the decorators
        /// builder sees the new plug-in as well as ShowReport.
        /// </summary>
        public void SetPluginContinousReading(IHartProcessVariablePluginAPI hartProcessVariablePluginApi) {
            this._continousReading.PluginContinousReading = hartProcessVariablePluginApi;
        }
    }
}
