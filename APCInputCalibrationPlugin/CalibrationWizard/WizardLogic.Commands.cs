using CommandExeLib;
using CommandTransactionLib;
using Progress;

namespace APCInputCalibrationPlugin.CalibrationWizard
{
    public partial class WizardLogic
    {
        /// <summary>
        /// Runs one command through a CommandExecutor shown in <paramref name="view"/>; errors,
        /// warnings and exceptions are reported by the handlers of this class after
        /// <paramref name="repeatTimes"/> attempts.
        /// </summary>
        private void DoCommand(IProgressCallback view, ICommand command, int repeatTimes)
        {
            this.view = view;
            var commandExecutor = new CommandExecutor(view, command)
            {
                MaxReplyAfterErrorBeforeMessageIt = repeatTimes,
                MaxReplyAfterExceptionBeforeMessageIt = repeatTimes
            };
            commandExecutor.OnCommandError += OnCommandErrorHandler;
            commandExecutor.OnCommandException += OnExceptionHandler;
            commandExecutor.OnCommandWarning += OnCommandWarning;
            commandExecutor.Execute();
        }
    }
}
