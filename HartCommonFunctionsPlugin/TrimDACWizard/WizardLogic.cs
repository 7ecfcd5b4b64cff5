/*
 * Carries out the device commands behind the DAC trim pages. Each public DoCommand method wraps
 * one HART command for the shared device in a HartLongCommandTransaction and runs it through
 * DoCommand. It reports success as the transaction status not being an error. DoCommand starts the
 * executor on a worker thread and shows a modal progress window. The three handlers it registers
 * report warnings, errors and exceptions on that window and answer with Abort.
 */
using System;
using HartUniversalCommandsLib;
using CommonWizard;
using Raport2;
using TrimDACWizard.Progress;
using CommandTransactionLib;
using InterfacesLib;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    public class WizardLogic
    {
        #region managed objects
        HartUniversalDevice device;
        IModem modem;
        #endregion

        IPluginHost host;

        public WizardLogic(IModem modem, HartUniversalDevice device, IPluginHost host)
        {
            this.modem = modem;
            this.device = device;
            this.host = host;
        }

        /// <summary>
        /// This checks the device's stored field status and does not query the device. If the
        /// analog output fixed bit is set, command 40 is sent with 0 to leave the mode and its
        /// success is returned; otherwise no command is sent and true is returned.
        /// </summary>
        public bool ExitFixedCurrentMode()
        {            
            //exit fixed mode
            if ((device.FieldDeviceStatus.Value & HartFrameLib.FieldDeviceStatusFlags.PrimaryVariableAnalogOutputFixed) != 0)
                return DoCommand40(0);
            else
                return true;
        }

        public bool DoCommand40(float fixedCurrent)
        {
            ICommand command = new HartLongCommandTransaction(this.host.Modem, device, new Command40(device, fixedCurrent));
            // Command 40 gets 3 as both its error and exception limit, while the trim commands
            // below get only 1.
            DoCommand(command, 3);

            return (!command.Status.IsError);
        }

        public void Cancel_FixedCurrentInLineModeWizard()
        {
            // The result is ignored, so a failed exit does not stop the cancel.
            ExitFixedCurrentMode();
        }

        #region FixedCurrentInLineMode
        
        public bool DoCommand45(float trimDacZero)
        {
            ICommand command = new HartLongCommandTransaction(modem, device, new Command45(device, trimDacZero));
            DoCommand(command, 1);

            return (!command.Status.IsError);
        }

        public bool DoCommand46(float trimDacGain)
        {
            ICommand command = new HartLongCommandTransaction(modem, device, new Command46(device, trimDacGain));
            DoCommand(command, 1);

            return (!command.Status.IsError);
        }

        /// <summary>
        /// Each call replaces the view field with a fresh window, so the handlers below check and
        /// draw on the window of the run in progress. ShowDialog blocks the caller until that
        /// window closes, so callers read the command status only after the run ends.
        /// </summary>
        private void DoCommand(ICommand command, int repeatTimes)
        {
            //Trim DAC settings
            view = new ProgressWindow();

            CommandExeLib.CommandsExecutor CommandExecutor = new CommandExeLib.CommandsExecutor(view, new ICommand[] { command });
            CommandExecutor.MaxReplyAfterErrorBeforeMessageIt = repeatTimes;
            CommandExecutor.MaxReplyAfterExceptionBeforeMessageIt = repeatTimes;
            CommandExecutor.OnCommandError += OnCommandErrorHandler;
            CommandExecutor.OnCommandException += OnExceptionHandler;
            CommandExecutor.OnCommandWarning += OnCommandWarning;

            // Execute runs off the UI thread, so the modal window below can keep pumping messages
            // while it waits.
            CommonsLib.ThreadFactory.GetThread(new System.Threading.ThreadStart(CommandExecutor.Execute)).Start();

            view.ShowDialog();
        }

        private void OnCommandWarning(object sender, CommandExeLib.CommandExeEventArgs args)
        {
            if (!view.IsAborting)
            {
                // The executor runs on a worker thread, so the message box is marshalled onto the
                // window's thread with Invoke.
                view.Invoke
                    (new MessageBoxInvoker(CommonsLib.MessageGenerator.DisplayMessage),
                    view, args.Command.Status.ToString(), HartCommonFunctionsPlugin.Properties.Resource.Warning,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);

                // Result is set to Abort only when the window is not already aborting; otherwise
                // it is left untouched.
                args.Result = System.Windows.Forms.DialogResult.Abort;
            }
        }

        private void OnCommandErrorHandler(object sender, CommandExeLib.CommandExeEventArgs args)
        {
            if (!view.IsAborting)
            {
                view.Invoke
                    (new MessageBoxInvoker(CommonsLib.MessageGenerator.DisplayMessage),
                    view, args.Command.Status.ToString(), HartCommonFunctionsPlugin.Properties.Resource.Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);

                args.Result = System.Windows.Forms.DialogResult.Abort;
            }
        }
        private void OnExceptionHandler(object sender, CommandExeLib.CommandExceptionEventArgs args)
        {
            if (!view.IsAborting)
            {
                view.Invoke
                    (new MessageBoxInvoker(CommonsLib.MessageGenerator.DisplayMessage),
                    view, args.Exception.Message, HartCommonFunctionsPlugin.Properties.Resource.Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);

                args.Result = System.Windows.Forms.DialogResult.Abort;
            }
        }

        /// <summary>
        /// DoCommand replaces this window before each run, so the handlers always see the current
        /// run's window.
        /// </summary>
        ProgressWindow view = new ProgressWindow();

        private delegate System.Windows.Forms.DialogResult ExceptionInvoker(Progress.IProgressCallback owner, Exception ex);
        private delegate System.Windows.Forms.DialogResult MessageBoxInvoker(Progress.IProgressCallback owner, string message, string caption,
            System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon);
        #endregion //FixedCurrentInLineMode
    }    
}
