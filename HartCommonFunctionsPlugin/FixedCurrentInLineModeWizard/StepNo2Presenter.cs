/*
 * Runs the wizard step where the user sets a fixed current. It builds its view and starts polling
 * the device with one repeated command, which updates the current reading and, once the
 * output-fixed flag is set, a fixed-mode picture. The typed value is parsed on each text change
 * and sent with the button. Next, Previous and Cancel stop polling through the shared progress
 * callback before moving on or closing.
 */
using System;
using System.Windows.Forms;
using CommonWizard;
using Progress;

using CommonControls;
using CommandExeLib;
using HartCommonFunctionsPlugin.Properties;

namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    public class StepNo2Presenter : IStep
    {
        IStepNo2View view; //presenter talks to step via interface
        private IWizard wizard;

        private readonly IProgressCallback nullProgressView; //wiadomość nikt nie patrzy - krokek jest za glupi...zawsze musze cos dac...
        
        private CommandsLoopExecutor exec;

        private bool currentValueInvalid;
        float currentValue;

        WizardLogic logic;

        public StepNo2Presenter(WizardLogic logic)
        {
            this.logic = logic;
            view = new StepNo2();

            // The callback wraps the view. Calling End on it is how every path here stops the
            // polling loop.
            nullProgressView = new NullProgressView((Control)view);
            view.OnBtnSendClicked += view_OnBtnSendClicked;

            view.CurrentValueChange += view_CurrentValueChange;

            SetupWorker();
            StartWorker();
        }

        private void SetupWorker()
        {
            // The single command from GetCommand2 is repeated, and all four outcome events write
            // to the same view.
            exec = new CommandsLoopExecutor(nullProgressView, new[] { logic.GetCommand2() });
            exec.OnCommandExecuted += OnCommandExecuted;
            exec.OnCommandException += OnCommandException;
            exec.OnCommandError += OnCommandError;
            exec.OnCommandWarning += OnCommandWarning;
        }

        private void StartWorker()
        {
            exec.Execute();
        }

        private void StopWorker()
        {
            nullProgressView.End();
        }

        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            SetStatusOnView(args);
        }

        private void SetStatusOnView(CommandExeEventArgs args)
        {
            // Warnings and errors replace the reading with the command's status text, so the box
            // shows either a number or a status.
            string str = args.Command.Status.ToString();
            view.CurrentValue = str;
        }


        private void OnCommandError(object sender, CommandExeEventArgs args)
        {
            SetStatusOnView(args);
        }

        private void OnCommandException(object sender, CommandExceptionEventArgs args)
        {
            
            // Retry returns and leaves polling alone. Cancel stops it and closes the whole wizard.
            if(ShowMessageBox(args.Exception.Message) == DialogResult.Cancel)
            {
                StopWorker();
                wizard.EndWizard();
            }
        }

        private DialogResult ShowMessageBox(string message)
        {
            return MessageBox.Show(message, 
                                   Resource.ErrorWhileExecutingCommand, 
                                   MessageBoxButtons.RetryCancel, 
                                   MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1);
        }

        private void OnCommandExecuted(object sender,  CommandExecutedEventArgs args)
        {
            // Once fixed mode is seen, polling stops, so the last reading stays on screen until a
            // send restarts it.
            if (logic.IsOutputFixedFlagSet())
            {
                view.FixedModeImage = Resource.fix_current;
                StopWorker();
            }
            else
            {
                view.FixedModeImage = null;
            }

            // Uses three decimals, e.g. 4.0 shows as 4.000 with the current culture's separator.
            view.CurrentValue = logic.Device.Current.ToString("0.000");
        }

        #region IStep Members

        public IWizard Wizard
        {
            set
            {
                wizard = value;
                wizard.ButtonPreviousEnabled = true;
            }
        }

        public Control Gui
        {
            get { return view as Control;}
        }


        void view_CurrentValueChange(object sender, TextEventArgs e)
        {
            // Text that fails to parse marks the box invalid, and the view then shows its
            // not-valid colour.
            currentValueInvalid = !Raport2.Float.TryParse(e.Value, out currentValue);
            view.CurrentValueInvalid = currentValueInvalid;
        }

        private void view_OnBtnSendClicked(object sender, EventArgs e)
        {
            // The wizard is disabled while the command runs, so no navigation happens during it.
            wizard.WizardEnabled = false;
            logic.DoCommand40(currentValue);
            wizard.WizardEnabled = true;
            // After a send, polling restarts only if the callback reports aborting, as after
            // StopWorker.
            if (nullProgressView.IsAborting)
            {
                StartWorker();
            }
        }

        public void Next()
        {
            // Cancels fixed-current mode first, and moves to step three only if the output-fixed
            // flag is then clear; otherwise the step stays shown.
            logic.Cancel_FixedCurrentInLineModeWizard();
            if(!logic.IsOutputFixedFlagSet())
            {
                StopWorker();
                wizard.SetStep(new StepNo3Presenter(logic));
            }
        }

        public void Previous()
        {
            StopWorker();
            wizard.SetStep(new StepNo1Presenter(logic));
        }

        public void Cancel()
        {
            StopWorker();
            // Dropping the executor after End leaves nothing here to restart.
            exec = null;
            logic.Cancel_FixedCurrentInLineModeWizard();
        }

        public string StepDescription
        {
            get { return Resource.SetCurrent; }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {

        }

        #endregion


    }
}
