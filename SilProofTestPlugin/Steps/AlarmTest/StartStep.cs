/*
 * Opening step of the alarm test. It shows a description chosen by IsSil212 and has no Cancel work
 * of its own. On Next, it hands the same plugin, device and models to a new AlarmTestStep.
 * Previous is disabled on entry.
 */
using CommonWizard;

using Mpc5CommandsLib;

using SilProofTestPlugin.Properties;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin.Steps.AlarmTest
{
    internal class StartStep : IStep
    {
        private readonly IStartStepScreen _view;
        private readonly Plugin _plugin;
        private readonly Mpc5Device _device;
        private readonly WriteProtectModel _writeProtectModel;
        private readonly ProofTestModel _proofTestModel;
        private IWizard _wizard;

        public StartStep(Plugin plugin, Mpc5Device device, ProofTestModel proofTestModel, WriteProtectModel writeProtectModel)
        {
            _device = device;
            _plugin = plugin;
            _proofTestModel = proofTestModel;
            _writeProtectModel = writeProtectModel;
            // The description text is switched to a separate resource when the plugin reports
            // IsSil212.
            _view = new StartStepScreen
                        {
                            Description = plugin.IsSil212() ? Resources.AlarmTest_StartStepDescription_r212 : Resources.AlarmTest_StartStepDescription
                        };
        }

        public IWizard Wizard
        {
            private get { return _wizard; }
            set
            {
                // Next is enabled at once, since this step only shows text and needs no input.
                _wizard = value;
                _wizard.ButtonPreviousEnabled = false;
                _wizard.ButtonNextEnabled = true;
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
        }

        /// <summary>
        ///     Gets the step description.
        /// </summary>
        public string StepDescription
        {
            get { return Resources.TestStart; }
        }

        /// <summary>
        /// Passes the shared model instances on, so the alarm result lands in the same
        /// ProofTestModel that later steps report from.
        /// </summary>
        public void Next()
        {
            _wizard.SetStep(new AlarmTestStep(_plugin, _device, _proofTestModel, _writeProtectModel));
        }

        /// <summary>
        /// Rebuilds this same start step rather than going to an earlier one; the Wizard setter
        /// leaves the button disabled anyway.
        /// </summary>
        public void Previous()
        {
            Wizard.SetStep(new StartStep(_plugin, _device, _proofTestModel, _writeProtectModel));
        }
    }
}
