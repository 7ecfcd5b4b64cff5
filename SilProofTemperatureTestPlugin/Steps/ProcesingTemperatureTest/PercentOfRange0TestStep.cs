/*
 * Runs the wizard step of the processing-temperature test where the user types the current read at
 * 0 % of range. Each edit is parsed as a float, and only a parsable value enables Send. Send
 * copies the value into a ProcesingTempeartureTestModel that this step creates and then enables
 * Next. Next hands that model to the next-step factory, so it reaches later steps only through
 * that call. Loading the view also resets the processing test status in the proof-test model to
 * NotRun.
 */
namespace SilProofTemperatureTestPlugin.Steps.ProcesingTemperatureTest
{
    #region using

    using System;
    using System.Windows.Forms;
    using CommonWizard;
    using CommonControls;
    using Model;
    using Properties;
    using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;
    using SilProofTemperatureTestPlugin.Steps.WriteProtect;

    #endregion
    
    internal class PercentOfRange0TestStep : IStep
    {
        private readonly IProofTestModel _proofTestModel;
        private readonly Func<IStep> _previousStep;
        private readonly Func<ProcesingTempeartureTestModel, IStep> _nextStep;
        private readonly ProcesingTempeartureTestModel _procesingTempeartureTestModel;
        private readonly ICheckStepScreen _view;
        private IWizard _wizard;
        /// <summary>
        /// Holds the last parse result, which is 0 when the text does not parse. Send is disabled
        /// in that case, so only a parsed value is ever stored.
        /// </summary>
        private float _curr;
        
        public PercentOfRange0TestStep(
            ISilLiDeviceProvide device,
            IProofTestModel proofTestModel,
            Func<IStep> previousStep,
            Func<ProcesingTempeartureTestModel, IStep> nextStep)
        {
            _proofTestModel = proofTestModel;
            _previousStep = previousStep;
            _nextStep = nextStep;
            // Created once per step instance. Going back and forward again therefore reuses this
            // same model rather than starting a new one.
            _procesingTempeartureTestModel = new ProcesingTempeartureTestModel();
            _view = new CheckStepScreen
            {
                Description = device.IsAlw ? string.Format(Resources.PercentOfRangeTestStep_DescriptionForAlw, 4, 0) : string.Format(Resources.PercentOfRangeTestStep_Description, 4, 0),
                SendButtonEnabled = false,
            };
            _view.Load += ViewOnLoad;
            _view.SendClicked += ViewOnSendClicked;
            _view.CurrentChanged += ViewOnCurrentChanged;
        }

        void IStep.Next()
        {
            // Calls the factory on every Next, so each forward move builds a fresh following step
            // around this model.
            Wizard.SetStep(_nextStep(_procesingTempeartureTestModel));
        }

        void IStep.Previous()
        {
            Wizard.SetStep(_previousStep());
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// Assigning the wizard always disables Next. Entering the step requires a Send before the
        /// user can continue.
        /// </summary>
        private IWizard Wizard
        {
            get
            {
                return _wizard;
            }
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = false;
            }
        }

        IWizard IStep.Wizard
        {
            set
            {
                Wizard = value;
            }
        }

        Control IStep.Gui
        {
            get { return _view.Control; }
        }

        string IStep.StepDescription { get { return Resources.PercentOfRangeTestStep_StepDescription; } }

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            _wizard.ButtonPreviousEnabled = true;
            _proofTestModel.ProcesingTemperatureTest = TestStatus.NotRun;
        }

        private void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            // Runs on every text change, so the error flag and the Send button always follow the
            // latest text.
            var isValid = CheckMeasuredCurrent(_view.Current, out _curr);
            _view.IsNotValid = !isValid;
            _view.SendButtonEnabled = isValid;
        }      

        private void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            // Copies the value parsed at the last edit. Text typed after a valid edit replaces
            // _curr before Send can be pressed again.
            _procesingTempeartureTestModel.PercentOfRange0 = _curr;
            _wizard.ButtonNextEnabled = true;
        }

        private static bool CheckMeasuredCurrent(string current, out float curr)
        {
            // Accepts anything float.TryParse accepts under the current culture, including
            // negative numbers. No range limit is applied.
            return float.TryParse(current, out curr);
        }
    }
}
