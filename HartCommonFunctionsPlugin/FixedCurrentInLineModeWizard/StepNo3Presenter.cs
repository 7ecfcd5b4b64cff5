/*
 * Runs the wizard's last step. It polls the device with the same repeated command as step two and
 * shows the current and a picture tied to one status bit. On Next it tries to leave fixed-current
 * mode before closing. Every exit path ends the progress callback to stop polling.
 */
using System;
using System.Windows.Forms;
using CommonWizard;
using Progress;
using HartCommonFunctionsPlugin.Properties;
using CommandExeLib;

namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    public class StepNo3Presenter : IStep
    {
        private readonly WizardLogic logic;
        private readonly IProgressCallback nullProgressView;
        readonly IStepNo3View view; //presenter talks to step via interface

        private CommandsLoopExecutor exec;

        private IWizard wizard;

        public StepNo3Presenter(WizardLogic logic)
        {
            view = new StepNo3();
            this.logic = logic;
            
            nullProgressView = new NullProgressView((Control)view);

            // Polling begins in the constructor, so readings appear as soon as the step is built.
            exec = new CommandsLoopExecutor(nullProgressView, new[] { logic.GetCommand2() });
            exec.OnCommandExecuted += OnCommandExecuted;
            exec.OnCommandException += OnCommandException;
            exec.OnCommandError += OnCommandError;
            exec.OnCommandWarning += OnCommandWarning;
            exec.Execute();
        }

        public void Dispose()
        {
        }

        public IWizard Wizard
        {
            set
            {
                wizard = value;
                // The Next button reads End on this step; Previous sets it back to Next after
                // changing steps.
                wizard.ButtonNextText = Resource.End;
            }
        }

        public Control Gui
        {
            get { return view as Control; }
        }

        public void Next()
        {
            nullProgressView.End();
            // The wizard closes only when ExitFixedCurrentMode returns true; otherwise the step
            // stays shown with polling ended.
            if (logic.ExitFixedCurrentMode())
            {
                wizard.EndWizard();
            }
        }

        public void Previous()
        {
            nullProgressView.End();
            wizard.SetStep(new StepNo2Presenter(logic));
            wizard.ButtonNextText = Resource.Next;
        }

        public void Cancel()
        {
            nullProgressView.End();
            exec = null;
            logic.Cancel_FixedCurrentInLineModeWizard();
        }

        public string StepDescription
        {
            get { return Resource.EndCurrentWizard; }
        }


        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            SetStatusOnView(args);
        }

        private void SetStatusOnView(CommandExeEventArgs args)
        {
            // Warnings and errors put the command's status text where the current reading goes.
            string str = args.Command.Status.ToString();
            view.CurrentValue = str;
        }


        private void OnCommandError(object sender, CommandExeEventArgs args)
        {
            SetStatusOnView(args);
        }

        private void OnCommandException(object sender, CommandExceptionEventArgs args)
        {

            // Retry leaves the loop running. Cancel ends polling and closes the wizard.
            if (ShowMessageBox(args.Exception.Message) == DialogResult.Cancel)
            {
                nullProgressView.End();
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


        private void OnCommandExecuted(object sender, CommandExecutedEventArgs args)
        {
            // Only bit 0x8 of the status is tested. A status of 0x0C gives 0x08 and shows the
            // picture; 0x04 gives 0 and clears it.
            if (((int)logic.Device.FieldDeviceStatus.Value & (0x8)) != 0)
            {
                view.FixedModeImage = Resource.fix_current;
            }
            else
            {
                view.FixedModeImage = null;
            }
            // Uses three decimals, e.g. 12.5 shows as 12.500.
            view.CurrentValue = logic.Device.Current.ToString("0.000");
        }
    }
}
