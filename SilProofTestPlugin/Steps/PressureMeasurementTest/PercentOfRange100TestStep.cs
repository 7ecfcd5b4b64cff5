/*
 * Collects the current reading at the upper end of the range, the last of the three pressure
 * readings. Typed text is parsed as a float on each change, and Send is enabled only while it
 * parses. Send stores the value in PercentOfRange100 and enables Next. Next builds the summary
 * from the shared models. Previous returns to the 50 percent step with the same models, so earlier
 * readings are kept.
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
    public class PercentOfRange100TestStep : IStep
    {
        private readonly IPluginHost _pluginHost;
        private readonly Mpc5Device _device;
        private readonly WriteProtectModel _writeProtectModel;
        private readonly ProofTestModel _proofTestModel;
        private readonly PressureTestModel _pressureTestModel;
        private readonly ICheckStepScreen _view;
        private IWizard _wizard;
        private float _curr;

        public PercentOfRange100TestStep(IPluginHost pluginHost, Mpc5Device device, WriteProtectModel writeProtectModel, ProofTestModel proofTestModel, PressureTestModel pressureTestModel)
        {
            _pluginHost = pluginHost;
            _device = device;
            _writeProtectModel = writeProtectModel;
            _proofTestModel = proofTestModel;
            _pressureTestModel = pressureTestModel;
            _view = new CheckStepScreen
            {
                Description = Properties.Resources.PercentOfRange100TestStep_Description,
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
            // The SummaryStep constructor evaluates all three readings and adds a report entry at
            // once, so this call fixes the test result.
            Wizard.SetStep(new SummaryStep(_pluginHost, _device, _writeProtectModel, _pressureTestModel, _proofTestModel));
        }

        public void Previous()
        {
            Wizard.SetStep(new PercentOfRange50TestStep(_pluginHost, _device, _writeProtectModel, _proofTestModel, _pressureTestModel));
        }

        public void Cancel() { }

        public string StepDescription
        {
            get
            {
                var upv = _device.UpperRangeValue;
                return String.Format(Properties.Resources.PercentOfRange100TestStep_StepDescription);
            }
        }

        public IWizard Wizard
        {
            private get { return _wizard; }
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = false;
                // Resets the Next label, which the following SummaryStep changes to Exit. The 0
                // and 50 percent steps do not set it.
                _wizard.ButtonNextText = Properties.Resources.Next;
            }
        }

        void ViewOnLoad(object sender, EventArgs eventArgs)
        {
        }

        void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            // Parsing uses the current culture's number format. Any text that parses enables Send,
            // including values far from 20 mA; the range check happens only in the summary.
            var isValid = CheckMeasuredCurrent(_view.Current, out _curr);
            _view.IsNotValid = !isValid;
            _view.SendButtonEnabled = isValid;
        }

        void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            // Only the value from the last text change is stored. Editing the text and clicking
            // Send again overwrites it.
            _pressureTestModel.PercentOfRange100 = _curr;
            _wizard.ButtonNextEnabled = true;
        }

        bool CheckMeasuredCurrent(string current, out float curr)
        {
            return Single.TryParse(current, out curr);
        }
    }
}
