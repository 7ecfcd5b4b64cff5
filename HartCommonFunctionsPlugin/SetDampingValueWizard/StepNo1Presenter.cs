/*
 * Presenter for the one-step damping wizard. On construction it builds the view, wires its events
 * and starts Command15 asynchronously; CommandFinished then shows either the device's damping
 * value or the error status. Each edit of the provided value is parsed and gated to at most 60.
 * The button sends Command34 through the logic and refreshes the display. In the wizard, Previous
 * is disabled and Next ends the wizard.
 */
using System;
using System.Windows.Forms;
using CommandExeLib;
using CommandTransactionLib;
using CommonWizard;
using HartUniversalCommandsLib;
using Raport2;

namespace HartCommonFunctionsPlugin.SetDampingValueWizard
{
    internal class StepNo1Presenter : IStep
    {
        private IWizard wizard;
        private WizardLogic logic;
        private IStepNo1 view;
        ExecuteCommandAsynchronously executor;
        /// <summary>
        /// Keeps the last text that parsed, even above 60. The button is disabled in that case, so
        /// such a value cannot be sent.
        /// </summary>
        float dampingValue;

        public StepNo1Presenter(WizardLogic logic)
        {
            view = new StepNo1();
            this.logic = logic;
            view.BtnSetDampingValueClicked += view_BtnSetDampingValueClicked;
            view.ProvidedDampingValueChanged += view_ProvidedDampingValueChanged;
            executor = new ExecuteCommandAsynchronously(logic.GetCommand15(), ExceptionHandle);
            // The executor itself is passed as the async state.
            executor.BeginExecute(CommandFinished, executor);
        }

        void view_ProvidedDampingValueChanged(object sender, CommonControls.TextEventArgs e)
        {
            float val;
            // For example, "75" parses and is stored, but validity becomes false. "abc" leaves
            // dampingValue unchanged and also marks the input invalid.
            bool valid = Float.TryParse(e.Value, out val);
            if(valid)
                dampingValue = val;
            view.ProvidedDampingValueIsValid = valid && val <= 60;
        }

        void view_BtnSetDampingValueClicked(object sender, EventArgs e)
        {
           // UpdateView then formats Device.DampingValue with "0.00", so 2.5 is shown as "2.50".
           logic.DoCommand34(dampingValue);
           UpdateView();
        }

        void UpdateView()
        {
            view.CurrentDampingValue = logic.Device.DampingValue.ToString("0.00");
        }

        /// <summary>
        /// Shows the error with Retry and Cancel buttons and returns the user's choice to the
        /// executor.
        /// </summary>
        public DialogResult ExceptionHandle(Exception ex)
        {
            return System.Windows.Forms.MessageBox.Show(ex.Message, HartCommonFunctionsPlugin.Properties.Resource.ErrorWhileExecutingCommand,
                                MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        void CommandFinished(IAsyncResult ar)
        {
            ICommandStatus status = executor.EndExecute(ar);
            if (status.IsError)
            {
                // The current-value box shows the status text in place of a number.
                view.CurrentDampingValue = status.ToString();
                return;
            }
            UpdateView();
        }

        #region IStep Members
        public IWizard Wizard
        {
            set
            {
                this.wizard = value;
                this.wizard.ButtonPreviousEnabled = false;
                wizard.ButtonNextText = HartCommonFunctionsPlugin.Properties.Resource.EndButtonText;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return view as Control; }
        }

        public void Next()
        {
            this.wizard.EndWizard();
        }

        public void Previous()
        {
        }

        public void Cancel()
        {
        }

        public string StepDescription
        {
            get { return DampingValueWizard.DampingValueWizardStepNo1Desc; }
        }
        #endregion
    }
}
