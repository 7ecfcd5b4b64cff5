/*
 * Records the reference temperature the user measures and reads the device's own temperature
 * values for comparison. When the view loads, it clears the temperature test status and sends
 * Command40 with argument 4. The typed value must fall in a 15 to 25 degree window, or 15 to 30
 * for one resource set. Send runs Command3 and, in its callback, stores the device's second, third
 * and fourth variables together with the typed value. Next, Previous and Cancel each send
 * Command40 with argument 0 before leaving.
 */
using System;
using CommandExeLib;
using CommonControls;
using CommonWizard;
using HartUniversalCommandsLib;
using InterfacesLib;
using Mpc5CommandsLib;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTestPlugin.Steps.WriteProtect;
using TemperatureTestModel = SilProofTestPlugin.Steps.WriteProtect.TemperatureTestModel;

namespace SilProofTestPlugin.Steps.TemperaturesTest
{
    public class PressureSensorTemperatureTestStep : IStep, IDisposable
    {
        readonly ICheckStepScreen _view;
        readonly IPluginHost _pluginHost;
        readonly Mpc5Device _device;
        private readonly ProofTestModel _proofTestModel;
        readonly TemperatureTestModel _temperatureTestModel;
        private IWizard _wizard;
        private float _temp;
        /// <summary>
        /// Upper limit for the accepted reference temperature. The constructor raises it to 30 when
        /// the resource base name starts with the prefix checked there.
        /// </summary>
        private float _maxTemp = 25;

        public PressureSensorTemperatureTestStep(IPluginHost pluginHost, Mpc5Device device, ProofTestModel proofTestModel, TemperatureTestModel temperatureTestModel)
        {
            _pluginHost = pluginHost;
            _device = device;
            _proofTestModel = proofTestModel;
            _temperatureTestModel = temperatureTestModel;
            _view = new CheckStepScreen
            {
                Description = Properties.Resources.TemperaturesTest_TestStep_Description,
                ButtonText = "OK",
                TextBoxDescription = Properties.Resources.MeasuredTemperature,
                SendButtonEnabled = false
            };
            _view.SendClicked += ViewOnSendClicked;
            _view.CurrentChanged += ViewOnCurrentChanged;
            _view.Load += ViewOnLoad;
            if (Properties.Resources.ResourceManager.BaseName.StartsWith("SilProofTestKjPlugin"))
            {
                _maxTemp = 30;
            }
        }

        public IWizard Wizard
        {
            private get { return _wizard; }
            set
            {
                _wizard = value;
                _wizard.ButtonNextText = Properties.Resources.Next;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = false;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return _view.Control; }
        }

        void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            var isValid = CheckMeasuredCurrent(_view.Current, out _temp);
            _view.IsNotValid = !isValid;
            _view.SendButtonEnabled = isValid;
        }

        void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            var cmd = new Command3(_device);
            // DoCommands receives the callback, so the model is filled only after the Command3
            // transaction; Next stays disabled until then.
            _pluginHost.DoCommands(new[] { new HartLongCommandTransaction(_pluginHost.Modem, _device, cmd) }, () =>
            {
                _temperatureTestModel.SV = _device.SecondVariable;
                // The one typed value is stored as the reference for all three temperatures, so
                // each device variable is later compared with the same number.
                _temperatureTestModel.PressureSensorTemperature = _temp;

                _temperatureTestModel.TV = _device.ThirdVariable;
                _temperatureTestModel.MainMicrocontrollerTemperature = _temp;

                _temperatureTestModel.FV = _device.FourthVariable;
                _temperatureTestModel.TransmitterTemperature = _temp;
                _wizard.ButtonNextEnabled = true;
            });
        }

        void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            _proofTestModel.TemperatureMeasurementTest = TestStatus.NotRun;
            var cmd = new Command40(_device, 4);
            _pluginHost.DoCommands(new[] { new HartLongCommandTransaction(_pluginHost.Modem, _device, cmd) });
        }

        bool CheckMeasuredCurrent(string current, out float curr)
        {
            // Both bounds are inclusive. With the default limit, 15 and 25 are accepted, while
            // 25.1 or 14.9 disable Send; text that does not parse also disables it.
            return float.TryParse(current, out curr) && curr <= _maxTemp && curr >= 15;
        }

        public void Next()
        {
            TurnOffFixedCurrent();
            // The summary is built from _temperatureTestModel as it stands, so it uses the values
            // stored by the last completed Send.
            _wizard.SetStep(new SummaryStep(_pluginHost, _device, _temperatureTestModel, _proofTestModel));
        }

        private void TurnOffFixedCurrent()
        {
            var cmd = new Command40(_device, 0);
            _pluginHost.DoCommands(new[] { new HartLongCommandTransaction(_pluginHost.Modem, _device, cmd) });
        }

        public void Previous() 
        {
            TurnOffFixedCurrent();
            _wizard.SetStep(new StartStep(_device, _pluginHost, _proofTestModel));
        }

        public void Cancel() 
        {
            // Sends the same Command40 with 0 that TurnOffFixedCurrent sends, written inline.
            var cmd = new Command40(_device, 0);
            _pluginHost.DoCommands(new[] { new HartLongCommandTransaction(_pluginHost.Modem, _device, cmd) });
        }

        public string StepDescription
        {
            get { return Properties.Resources.TemperatureMeasurement; }
        }

        public void Dispose()
        {
            // Detaching the three handlers stops the view from invoking this step's methods
            // afterwards.
            _view.SendClicked -= ViewOnSendClicked;
            _view.CurrentChanged -= ViewOnCurrentChanged;
            _view.Load -= ViewOnLoad;
        }
    }
}
