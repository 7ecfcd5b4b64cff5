/*
 * Collects the loop current the user measures at the lower end of the device's range, the first of
 * three readings in the pressure measurement test. The typed text is parsed into a float on every
 * change, and Send is enabled only while it parses. Send copies the value into the shared
 * PressureTestModel and unlocks Next. Next and Previous hand the same model objects to the
 * neighbouring steps, so stored readings survive moving back and forth.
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
    public class PercentOfRange0TestStep : IStep
    {
        private readonly IPluginHost _pluginHost;
        private readonly Mpc5Device _device;
        private readonly WriteProtectModel _writeProtectModel;
        private readonly ProofTestModel _proofTestModel;
        private readonly PressureTestModel _pressureTestModel;
        private readonly ICheckStepScreen _view;
        private IWizard _wizard;
        private float _curr;
        private bool _isSil212;
        public PercentOfRange0TestStep(IPluginHost pluginHost, Mpc5Device device, WriteProtectModel writeProtectModel, ProofTestModel proofTestModel, PressureTestModel pressureTestModel)
        {
            _pluginHost = pluginHost;
            _device = device;
            _writeProtectModel = writeProtectModel;
            _proofTestModel = proofTestModel;
            _pressureTestModel = pressureTestModel;
            // Evaluated once here, so the description chosen below stays fixed while this step
            // exists.
            _isSil212 = _proofTestModel.CheckIsSil212();
            _view = new CheckStepScreen
            {
                Description = _isSil212? Properties.Resources.PercentOfRange0TestStep_Description_r212: Properties.Resources.PercentOfRange0TestStep_Description,
                SendButtonEnabled = false
            };
            _view.Load += ViewOnLoad;
            _view.SendClicked += ViewOnSendClicked;
            _view.CurrentChanged += ViewOnCurrentChanged;
        }

        /// <summary>
        /// The same PressureTestModel is passed on, so the value stored by Send is still there when
        /// the summary is built.
        /// </summary>
        public void Next()
        {
            Wizard.SetStep(new PercentOfRange50TestStep(_pluginHost, _device, _writeProtectModel, _proofTestModel, _pressureTestModel));
        }

        public void Previous()
        {
            Wizard.SetStep(new StartStep(_device, _pluginHost, _writeProtectModel, _proofTestModel));
        }

        public void Cancel() { }

        public IWizard Wizard
        {
            private get { return _wizard; }
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                // Next stays disabled until ViewOnSendClicked has stored a parsed reading.
                _wizard.ButtonNextEnabled = false;
            }
        }

        public Control Gui
        {
            get { return _view.Control; }
        }

        public string StepDescription
        {
            get
            {
                var lrv = _device.LowerRangeValue;
                return String.Format(Properties.Resources.PercentOfRange0TestStep_StepDescription);
            }
        }

        void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            // Entering this step marks the pressure test as not run. A status left from an earlier
            // pass stays cleared until the summary sets Success or Failed.
            _proofTestModel.PressureMeasurementTest = TestStatus.NotRun;
        }

        void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            // TryParse writes 0 into _curr when the text does not parse. That value cannot reach
            // the model, because Send is disabled in the same case.
            var isValid = CheckMeasuredCurrent(_view.Current, out _curr);
            _view.IsNotValid = !isValid;
            _view.SendButtonEnabled = isValid;
        }

        void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            _pressureTestModel.PercentOfRange0 = _curr;
            _wizard.ButtonNextEnabled = true;
        }

        bool CheckMeasuredCurrent(string current, out float curr)
        {
            return Single.TryParse(current, out curr);
        }
    }
}
