/*
 * Opening step of the current-loop analog-output test. It carries the HART mode model, plugin,
 * device and both shared models forward to Check22Step, or back to HartSevenWarningStep.
 * Constructing it copies the device's write-protect code into the write-protect model. Cancel
 * builds a transaction that sends Command40 with 0 and hands it to WriteDefoultMode on the HART
 * mode model.
 */
using CommonWizard;

using HartUniversalCommandsLib;

using Mpc5CommandsLib;

using SilProofTestPlugin.Properties;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    internal class StartStep : IStep
    {
        private readonly WriteHartModeModel _baseHartMode;
        private readonly Mpc5Device _device;
        private readonly Plugin _plugin;
        private readonly ProofTestModel _proofTestModel;
        private readonly WriteProtectModel _writeProtectModel;
        private readonly IStartStepScreen _view;
        private IWizard _wizard;

        /// <summary>
        ///     Инициализирует новый экземпляр <see cref="StartStep" />.
        /// </summary>
        public StartStep(WriteHartModeModel baseHartMode, Plugin plugin, Mpc5Device device, WriteProtectModel writeProtectModel, ProofTestModel proofTestModel)
        {
            _baseHartMode = baseHartMode;
            _device = device;
            _plugin = plugin;
            _writeProtectModel = writeProtectModel;
            _proofTestModel = proofTestModel;
            // Done in the constructor, so the model holds the code the device reported when this
            // step was built.
            _writeProtectModel.WriteProtect = _device.WriteProtectCode;
            _view = new StartStepScreen
                        {
                            Description = Resources.CurrentLoopAnalogOutputTest_StartStep_ViewDescription
                        };
        }

        /// <summary>
        ///     Gets wizard.
        /// </summary>
        public IWizard Wizard
        {
            set
            {
                _wizard = value;
                _wizard.ButtonNextText = Resources.Next;
                _wizard.ButtonNextEnabled = true;
                // Going back to HartSevenWarningStep is offered only when the HART mode model's
                // IsNeedEnableMode holds.
                _wizard.ButtonPreviousEnabled = _baseHartMode.IsNeedEnableMode;
            }
        }

        /// <summary>
        ///     Returns GUI.
        /// </summary>
        public System.Windows.Forms.Control Gui
        {
            get { return _view.Gui; }
        }

        public void Cancel()
        {
            // The transaction is only built here; it is handed to WriteDefoultMode in an array
            // rather than executed by this step.
            HartLongCommandTransaction cancelTransaction = new HartLongCommandTransaction(_plugin.Modem, _device, new Command40(_device, 0));
            _baseHartMode.WriteDefoultMode(new[] { cancelTransaction });
        }

        /// <summary>
        ///     Gets the step description.
        /// </summary>
        public string StepDescription
        {
            get { return Resources.TestStart; }
        }

        public void Next()
        {
            // The same model instances travel on, so later steps see the write-protect code stored
            // by the constructor.
            _wizard.SetStep(new Check22Step(_baseHartMode, _plugin, _device, _writeProtectModel, _proofTestModel));
        }

        public void Previous()
        {
            _wizard.SetStep(new HartSevenWarningStep(_baseHartMode, _plugin, _device, _writeProtectModel, _proofTestModel));
        }
    }
}
