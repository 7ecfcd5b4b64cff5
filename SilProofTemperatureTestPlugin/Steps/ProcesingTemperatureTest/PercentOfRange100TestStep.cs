/*
 * Collects the current read at 100 % of range into a ProcesingTempeartureTestModel passed in by
 * the caller. Unlike the 0 % step, it passes that model to both the next and the previous factory,
 * so going back keeps the values already entered. Each edit of the screen text is parsed as a
 * float, and a parsable value enables Send. Send writes PercentOfRange100 and enables Next.
 * Assigning the wizard also resets the Next caption.
 */
namespace SilProofTemperatureTestPlugin.Steps.ProcesingTemperatureTest
{
    #region usng

    using System;
    using System.Windows.Forms;
    using CommonControls;
    using CommonWizard;
    using Model;
    using Properties;
    using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;
    using SilProofTemperatureTestPlugin.Steps.WriteProtect;

    #endregion

    internal class PercentOfRange100TestStep : IStep
    {
        private readonly ProcesingTempeartureTestModel _procesingTempeartureTestModel;
        private readonly Func<ProcesingTempeartureTestModel, IStep> _nextStep;
        private readonly Func<ProcesingTempeartureTestModel, IStep> _previousStep;
        private readonly ICheckStepScreen _view;
        private IWizard _wizard;
        /// <summary>
        /// Overwritten on every edit, and set to 0 when parsing fails. Send stays disabled then, so
        /// that 0 is never stored.
        /// </summary>
        private float _curr;

        public PercentOfRange100TestStep(
            ISilLiDeviceProvide device,
            ProcesingTempeartureTestModel procesingTempeartureTestModel,
            Func<ProcesingTempeartureTestModel, IStep> nextStep,
            Func<ProcesingTempeartureTestModel, IStep> previousStep)
        {
            _procesingTempeartureTestModel = procesingTempeartureTestModel;
            _nextStep = nextStep;
            _previousStep = previousStep;
            _view = new CheckStepScreen
            {
                SendButtonEnabled = false,
                Description = device.IsAlw ? string.Format(Resources.PercentOfRangeTestStep_DescriptionForAlw, 20, 100) : string.Format(Resources.PercentOfRangeTestStep_Description, 20, 100)
            };
            _view.Load += ViewOnLoad;
            _view.SendClicked += ViewOnSendClicked;
            _view.CurrentChanged += ViewOnCurrentChanged;
        }

        Control IStep.Gui
        {
            get { return _view.Control; }
        }

        string IStep.StepDescription { get { return Resources.PercentOfRangeTestStep_StepDescription; } }

        /// <summary>
        /// Every assignment disables Next and sets its caption to the Next resource. Re-entering
        /// the step therefore always needs a new Send.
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
                _wizard.ButtonNextText = Resources.Next;
            }
        }

        IWizard IStep.Wizard
        {
            set
            {
                Wizard = value;
            }
        }

        void IStep.Next()
        {
            // The same model instance goes forward, so the following step sees all values set so
            // far.
            Wizard.SetStep(_nextStep(_procesingTempeartureTestModel));
        }

        void IStep.Previous()
        {
            // The previous factory also receives the model, so the earlier step can be rebuilt
            // around the values already filled in.
            Wizard.SetStep(_previousStep(_procesingTempeartureTestModel));
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// Unlike the 0 % step, loading leaves the proof-test status untouched.
        /// </summary>
        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            _wizard.ButtonPreviousEnabled = true;

        }
        
        private void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            // Parsing uses the current culture and has no range check. For example, "-3" is
            // accepted and enables Send.
            var isValid = float.TryParse(_view.Current, out _curr);
            _view.IsNotValid = !isValid;
            _view.SendButtonEnabled = isValid;
        }

        private void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            // Stores the value parsed at the last edit into the shared model, then allows moving
            // on.
            _procesingTempeartureTestModel.PercentOfRange100 = _curr;
            _wizard.ButtonNextEnabled = true;
        }
    }
}
