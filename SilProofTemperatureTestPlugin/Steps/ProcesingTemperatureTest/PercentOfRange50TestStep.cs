/*
 * Collects the current read at 50 % of range into a ProcesingTempeartureTestModel received from
 * the caller. Next passes that model on to the next-step factory. Previous calls a factory that
 * takes no arguments, so the earlier step is built without this model. Each text edit is parsed as
 * a float, and a parsable value enables Send. Send stores PercentOfRange50 and enables Next.
 * Loading the view only re-enables Previous.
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

    internal class PercentOfRange50TestStep : IStep
    {
        private readonly ProcesingTempeartureTestModel _procesingTempeartureTestModel;
        private readonly Func<ProcesingTempeartureTestModel, IStep> _nextStep;
        /// <summary>
        /// Takes no model, unlike the next-step factory, so values entered here are not handed
        /// backwards.
        /// </summary>
        private readonly Func<IStep> _previousStep;
        private readonly ICheckStepScreen _view;
        private IWizard _wizard;
        private float _curr;

        public PercentOfRange50TestStep(
            ISilLiDeviceProvide device,
            ProcesingTempeartureTestModel procesingTempeartureTestModel,
            Func<ProcesingTempeartureTestModel, IStep> nextStep,
            Func<IStep> previousStep)
        {
            _procesingTempeartureTestModel = procesingTempeartureTestModel;
            _nextStep = nextStep;
            _previousStep = previousStep;
            _view = new CheckStepScreen
            {
                Description = device.IsAlw ? String.Format(Resources.PercentOfRangeTestStep_DescriptionForAlw, 12, 50) : string.Format(Resources.PercentOfRangeTestStep_Description, 12, 50),
                SendButtonEnabled = false
            };

            _view.Load += ViewOnLoad;
            _view.SendClicked += ViewOnSendClicked;
            _view.CurrentChanged += ViewOnCurrentChanged;
        }

        /// <summary>
        /// Public rather than an explicit IStep member. Any holder of this class can reach the
        /// screen's control.
        /// </summary>
        public Control Gui { get { return _view.Control; } }

        /// <summary>
        /// Next starts disabled on each assignment, so the user must Send a value before
        /// continuing.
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

        string IStep.StepDescription { get { return Resources.PercentOfRangeTestStep_StepDescription; } }

        IWizard IStep.Wizard
        {
            set
            {
                Wizard = value;
            }
        }

        void IStep.Next()
        {
            Wizard.SetStep(_nextStep(_procesingTempeartureTestModel));
        }

        void IStep.Previous()
        {
            Wizard.SetStep(_previousStep());
        }

        public void Cancel()
        {
        }

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            _wizard.ButtonPreviousEnabled = true;
        }
        
        private void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            // The error flag and the Send button are updated together from one parse result.
            var isValid = CheckMeasuredCurrent(_view.Current, out _curr);
            _view.IsNotValid = !isValid;
            _view.SendButtonEnabled = isValid;
        }        

        private void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            // Writes into the model shared with the neighbouring steps, replacing any value stored
            // by an earlier Send.
            _procesingTempeartureTestModel.PercentOfRange50 = _curr;
            _wizard.ButtonNextEnabled = true;
        }

        private static bool CheckMeasuredCurrent(string current, out float curr)
        {
            // Uses float.TryParse under the current culture with no range limit. Empty text fails,
            // and Send is then disabled.
            return float.TryParse(current, out curr);
        }
    }
}
