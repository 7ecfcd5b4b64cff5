/*
 * Drives the temperature-measurement step against a HART device. On load it resets the test
 * status, writes a fixed sensor configuration and sends command 40 with argument 4. The user then
 * enters a reference temperature, which is accepted only between 15 and _maxTemp. Send issues
 * command 3 and copies the device's four variables and the reference into a new
 * TemperatureTestModel. Next sends command 40 with 0, writes the saved configuration back and
 * hands the model to the next-step factory. Previous and Cancel send only command 40 with 0.
 */
namespace SilProofTemperatureTestPlugin.Steps.TemperaturesTest
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CommandTransactionLib;
    using CommonWizard;
    using HartUniversalCommandsLib;
    using Li24HartCommandsLib;
    using Model;
    using Properties;
    using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;
    using SilProofTemperatureTestPlugin.Steps.WriteProtect;
    using Report;

    #endregion

    public class SensorTemperatureTestStep : IStep, IDisposable
    {
        /// <summary>
        /// Lower limit of the accepted reference temperature. With the default _maxTemp of 25,
        /// inputs from 15 to 25 inclusive pass: 14.9 is rejected and 25 accepted.
        /// </summary>
        private const float _minTemp = 15;
        private readonly ICheckStepScreen _view;
        private readonly float _maxTemp;
        private readonly IHostProvider _pluginHost;
        private readonly ISilLiDeviceProvide _deviceProvide;
        private readonly IProofTestModel _proofTestModel;
        /// <summary>
        /// Last parse result. It is written even when the value is out of range, but Send is
        /// disabled in that case, so only an accepted value reaches the model.
        /// </summary>
        private float _temp = 0;
        private readonly TemperatureTestModel _temperatureTestModel;
        private readonly ICommandTransactionBuilder _commandBuilder;
        /// <summary>
        /// Saved device configuration. Its fields are written back in Next by
        /// GetWriteBackupCommand.
        /// </summary>
        private readonly BackUpParams _backup;
        private readonly Func<TemperatureTestModel, IStep> _nextStep;
        private readonly Func<IStep> _previousStep;
        private IWizard _wizard;

        internal SensorTemperatureTestStep(
            IHostProvider pluginHost,
            ISilLiDeviceProvide deviceProvide,
            IProofTestModel proofTestModel,
            ICommandTransactionBuilder commandBuilder,
            BackUpParams backup,
            Func<TemperatureTestModel, IStep> nextStep,
            Func<IStep> previousStep,
            float maxTemp = 25)
        {
            _pluginHost = pluginHost;
            _deviceProvide = deviceProvide;
            _proofTestModel = proofTestModel;
            _temperatureTestModel = new TemperatureTestModel();
            _commandBuilder = commandBuilder;
            _backup = backup;
            _nextStep = nextStep;
            _previousStep = previousStep;
            _view = new CheckStepScreen
            {
                Description = Resources.TemperaturesTest_TestStep_Description,
                ButtonText = @"OK",
                TextBoxDescription = Resources.MeasuredTemperature,
                SendButtonEnabled = false,
            };
            _view.SendClicked += ViewOnSendClicked;
            _view.CurrentChanged += ViewOnCurrentChanged;
            _view.Load += ViewOnLoad;
            _maxTemp = maxTemp;
        }

        private IWizard Wizard
        {
            set
            {
                _wizard = value;
                _wizard.ButtonNextText = Resources.Next;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = false;
            }
        }

        IWizard IStep.Wizard
        {
            set { Wizard = value; }
        }

        public Control Gui
        {
            get { return _view.Control; }
        }

        public string StepDescription
        {
            get { return Resources.TemperatureMeasurement; }
        }

        public void Previous()
        {
            // Going back sends command 40 with 0 but does not write the backup values.
            TurnOffFixedCurrent();
            _wizard.SetStep(_previousStep());
        }

        public void Cancel()
        {
            // Cancel sends the same command 40 with 0 as TurnOffFixedCurrent, without restoring
            // the backup.
            var command40 = _commandBuilder.Command40Build(0);
            _pluginHost.DoCommands(command40);
        }

        public void Next()
        {
            // Command 40 with 0 goes first, then the five backup writes. Only after both is the
            // next step built from the filled model.
            TurnOffFixedCurrent();
            BackDefoultValues();
            _wizard.SetStep(_nextStep(_temperatureTestModel));
        }

        /// <summary>
        /// Unhooks the three view handlers attached in the constructor.
        /// </summary>
        public void Dispose()
        {
            _view.SendClicked -= ViewOnSendClicked;
            _view.CurrentChanged -= ViewOnCurrentChanged;
            _view.Load -= ViewOnLoad;
        }

        private void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            // The range check runs in the same call as parsing, so text such as "30" parses but
            // still marks the input invalid.
            var isValid = CheckMeasuredCurrent(_view.Current, out _temp);
            _view.IsNotValid = !isValid;
            _view.SendButtonEnabled = isValid;
        }

        private void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            // The four variables are copied from this device object only after command 3 has been
            // sent.
            var hartDevice = _deviceProvide.GetDevice<HartUniversalDevice>();

            var command3 = _commandBuilder.Command3Build();
            _pluginHost.DoCommands(command3);
            _temperatureTestModel.Pv = hartDevice.PrimaryVariable;
            _temperatureTestModel.Sv = hartDevice.SecondVariable;
            _temperatureTestModel.Tv = hartDevice.ThirdVariable;
            _temperatureTestModel.Fv = hartDevice.FourthVariable;
            // The entered reference is stored alongside the device readings. The summary step
            // compares each reading against it.
            _temperatureTestModel.TransmitterTemperature = _temp;
            _wizard.ButtonNextEnabled = true;
        }

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            _proofTestModel.TemperatureMeasurementTest = TestStatus.NotRun;
            
            // The test configuration is written before command 40 with 4 is sent.
            WriteTestParams();

            var command40 = _commandBuilder.Command40Build(4);
            _pluginHost.DoCommands(command40);
        }

        private bool CheckMeasuredCurrent(string current, out float curr)
        {
            // Parses first and then checks the range, both bounds inclusive. For example, "20"
            // passes, "26" fails against the default maximum, and unparsable text fails.
            return float.TryParse(current, out curr) && curr <= _maxTemp && curr >= _minTemp;
        }

        private void TurnOffFixedCurrent()
        {
            var command40 = _commandBuilder.Command40Build(0);
            _pluginHost.DoCommands(command40);
        }

        private void WriteTestParams()
        {
            // ToArray builds all five commands before any is sent, and the whole batch goes in a
            // single DoCommands call.
            var params1 = GetTestParams().ToArray();
            _pluginHost.DoCommands(params1);
        }

        private void BackDefoultValues()
        {
            var backCommands = GetWriteBackupCommand().ToArray();
            _pluginHost.DoCommands(backCommands);
        }

        /// <summary>
        /// Yields the same five commands, in the same order, as GetTestParams, filled from _backup.
        /// Both command 44 and command 35 use _backup.Unit.
        /// </summary>
        private IEnumerable<ICommand> GetWriteBackupCommand()
        {
            yield return _commandBuilder.Command146Build(_backup.InputRange, _backup.SensorConnection, _backup.CjcType, _backup.SensorType, _backup.MeasureType);
            yield return _commandBuilder.Command144Build(_backup.CjcUnit, _backup.CjcValue, _backup.BiasUnit, _backup.Bias0, _backup.Bias1, _backup.Wire0, _backup.Wire1);
            yield return _commandBuilder.Command34Build(_backup.Damping);
            yield return _commandBuilder.Command44Build(_backup.Unit);
            yield return _commandBuilder.Command35Build(_backup.LowerRange, _backup.UpperRange, _backup.Unit);
        }

        private IEnumerable<ICommand> GetTestParams()
        {
            // The fixed test configuration is a normal input range, four-wire connection, external
            // CJC and the enum's RTD__Sensor_Type____11_ sensor type. It also sets Celsius with
            // zero CJC, bias and wire values, damping 1 and a range of -40 to 85 °C.
            yield return _commandBuilder.Command146Build(InputRanges.Normal, SensorConnections.Four_Wires, CJCTypes.External, SensorTypes.RTD__Sensor_Type____11_, MeasureTypeCodes.T);
            yield return _commandBuilder.Command144Build(UnitsCodes.Celsius, 0, UnitsCodes.Celsius, 0, 0, 0, 0);
            yield return _commandBuilder.Command34Build(1);
            yield return _commandBuilder.Command44Build(UnitsCodes.Celsius);
            yield return _commandBuilder.Command35Build(-40, 85, UnitsCodes.Celsius);
        }
    }
}
