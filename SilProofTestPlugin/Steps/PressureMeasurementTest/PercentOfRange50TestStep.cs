/*
 * Collects the current reading at the middle of the range, the second of the three pressure
 * readings, and stores it in PercentOfRange50. The text is parsed on every change, and Send is
 * enabled only while it parses. Send stores the value and unlocks Next. Next moves to the 100
 * percent step and Previous to the 0 percent step, both with the same model objects, so values
 * already stored are kept.
 */
using System;
using System.Windows.Forms;
using CommonControls;
using CommonWizard;
using InterfacesLib;
using Mpc5CommandsLib;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin.Steps.PressureMeasurementTest
{
    public class PercentOfRange50TestStep : IStep
    {
        private readonly IPluginHost _pluginHost;
        private readonly Mpc5Device _device;
        private readonly WriteProtectModel _writeProtectModel;
        private readonly ProofTestModel _proofTestModel;
        private readonly PressureTestModel _pressureTestModel;
        private readonly ICheckStepScreen _view;
        private IWizard _wizard;
        private float _curr;

        public PercentOfRange50TestStep(IPluginHost pluginHost, Mpc5Device device, WriteProtectModel writeProtectModel, ProofTestModel proofTestModel, PressureTestModel pressureTestModel)
        {
            _pluginHost = pluginHost;
            _device = device;
            _writeProtectModel = writeProtectModel;
            _proofTestModel = proofTestModel;
            _pressureTestModel = pressureTestModel;
            _view = new CheckStepScreen()
            {
                Description = Properties.Resources.PercentOfRange50TestStep_Description,
                SendButtonEnabled = false
            };
            _view.Load += ViewOnLoad;
            _view.SendClicked += ViewOnSendClicked;
            _view.CurrentChanged += ViewOnCurrentChanged;
        }

        public Control Gui
        {
            get { return _view.Control; }
        }

        public void Next()
        {
            Wizard.SetStep(new PercentOfRange100TestStep(_pluginHost, _device, _writeProtectModel, _proofTestModel, _pressureTestModel));
        }

        public void Previous()
        {
            // Going back builds a new 0 percent step, whose Load handler sets the pressure test
            // status to NotRun again.
            Wizard.SetStep(new PercentOfRange0TestStep(_pluginHost, _device, _writeProtectModel, _proofTestModel, _pressureTestModel));
        }

        public void Cancel() { }

        public string StepDescription
        {
            get
            {
                // Midpoint of the range; for a range of 0 to 10 this gives 5.
                var c = (_device.UpperRangeValue + _device.LowerRangeValue) / 2;
                return String.Format(Properties.Resources.PercentOfRange50TestStep_StepDescription);
            }
        }

        public IWizard Wizard
        {
            private get { return _wizard; }
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                // Next is disabled each time a wizard is assigned. Returning to this step
                // therefore requires sending a reading again, even if the model already holds one.
                _wizard.ButtonNextEnabled = false;
            }
        }

        void ViewOnLoad(object sender, EventArgs eventArgs)
        {
        }

        void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            var isValid = CheckMeasuredCurrent(_view.Current, out _curr);
            _view.IsNotValid = !isValid;
            // The button follows the parse result on every change, so clearing the box disables
            // Send again.
            _view.SendButtonEnabled = isValid;
        }

        void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            _pressureTestModel.PercentOfRange50 = _curr;
            _wizard.ButtonNextEnabled = true;
        }

        bool CheckMeasuredCurrent(string current, out float curr)
        {
            return Single.TryParse(current, out curr);
        }
    }
}
