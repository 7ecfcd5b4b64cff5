/*
 * Drives the second set-range page. It creates the SecondStep view, wraps it in a
 * NullProgressView, and starts a CommandsLoopExecutor over the logic's first two commands during
 * construction. Executor events update the view. A successful command shows the device's PV, unit,
 * current and percent of range; errors and warnings put the command status into the value fields;
 * exceptions offer Retry or Cancel. Leaving through Next, Previous or Cancel calls End on the
 * progress view, which sets its abort flag.
 */
using System;
using System.Windows.Forms;
using CommandExeLib;
using CommandTransactionLib;
using Progress;
using HartUniversalCommandsLib;
using CommonWizard;
using ConvertersLib;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
    class SecondStepPresenter : IStep, IDisposable
    {
        IWizard wizard;
        readonly WizardLogic logic;
        readonly IProgressCallback nullProgressView;
        readonly ISecondStep view;
        private CommandsLoopExecutor exec;

        public SecondStepPresenter(WizardLogic logic)
        {
            this.logic = logic;
            this.view = new SecondStep();
            this.view.BtnSetText = SetRangeWizardResource.BtnSetText2Step;
            this.view.Description = SetRangeWizardResource.lblInfoText2Step;
            // The view is the progress view's owner, so the executor's Invoke calls run on the
            // page's UI thread.
            nullProgressView = new NullProgressView((Control)this.view);
            view.SetValuesClicked += new EventHandler(view_SetValuesClicked);
            // The commands come from logic.GetCommand1 and GetCommand2. Execute is called only
            // after all four handlers are attached.
            this.exec = new CommandsLoopExecutor(this.nullProgressView,
                new ICommand[] { this.logic.GetCommand1(), this.logic.GetCommand2()});

            this.exec.OnCommandExecuted += new EventHandler<CommandExecutedEventArgs>(OnCommandExecuted);
            this.exec.OnCommandException += new EventHandler<CommandExceptionEventArgs>(OnCommandException);
            this.exec.OnCommandError += new EventHandler<CommandExeEventArgs>(OnCommandError);
            this.exec.OnCommandWarning += new EventHandler<CommandExeEventArgs>(OnCommandWarning);
            this.exec.Execute();
        }

        void view_SetValuesClicked(object sender, EventArgs e)
        {
            // The button's click only calls DoCommand37 on the shared logic.
            this.logic.DoCommand37();
        }

        #region IStep Members

        public IWizard Wizard
        {
            set 
            {
                this.wizard = value;
                wizard.ButtonPreviousEnabled = true;
            }
        }

        public Control Gui
        {
            get { return this.view as Control; }
        }

        public void Next()
        {
            // End sets the abort flag, so IsAborting reports true to the executor before the next
            // page is shown.
            this.nullProgressView.End();
            IStep step = new ThirdStepPresenter(logic);
            wizard.SetStep(step);
        }

        public void Previous()
        {
            this.nullProgressView.End();
            IStep step = new FirstStepPresenter(logic);
            this.wizard.SetStep(step);
        }

        public void Cancel()
        {
            // Signals abort and drops this presenter's reference to the executor.
            this.nullProgressView.End();
            this.exec = null;
        }

        public string StepDescription
        {
            get { return SetRangeWizardResource.Step2Description; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.exec = null;
        }

        #endregion

        void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            SetStatusOnView(args);
        }

        private void SetStatusOnView(CommandExeEventArgs args)
        {
            // Errors and warnings put the same status text in the PV, current and percent fields.
            // The unit label keeps its previous text.
            string status = args.Command.Status.ToString();
            view.PV = status;
            view.Current = status;
            view.PercentRange = status;
        }

        void OnCommandError(object sender, CommandExeEventArgs args)
        {
            SetStatusOnView(args);
        }

        void OnCommandException(object sender, CommandExceptionEventArgs args)
        {
            // Retry only dismisses the box. Cancel signals abort and ends the whole wizard.
            if (this.ShowMessageBox(args.Exception.Message) == DialogResult.Cancel)
            {
                this.nullProgressView.End();
                this.wizard.EndWizard();
            }
        }

        private DialogResult ShowMessageBox(string message)
        {
            return MessageBox.Show(message,
                Properties.Resource.ErrorWhileExecutingCommand,
                MessageBoxButtons.RetryCancel,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
        }

        void OnCommandExecuted(object sender, CommandExecutedEventArgs args)
        {
            // Values are read from logic.Device. PV and current use three decimals and percent
            // two, so 4.2 shows as "4.200" and 37.456 shows as "37.46".
            this.view.PV = this.logic.Device.PrimaryVariable.ToString("0.000");
            // The unit label shows the description text of the PVUnitsCode enum value.
            this.view.PVUnit = ConvertersLib.Enum.GetDescription(logic.Device.PVUnitsCode);
            this.view.Current = logic.Device.Current.ToString("0.000");
            this.view.PercentRange = this.logic.Device.PercentOfRange.ToString("0.00");
        }
    }
}
