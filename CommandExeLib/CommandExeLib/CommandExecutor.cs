/*
 * Runs one wrapped command and turns its outcome into a DialogResult, retrying automatically a
 * bounded number of times on error status or exception before raising a final event. Execute loops
 * while ExecuteCommand returns Retry. TryExecuteCommand inspects the command status and
 * HandleException covers throws; both use two counters that persist across attempts. Event
 * handlers steer the flow by writing Result on the shared args object.
 */
using System;
using System.ComponentModel;
using CommandTransactionLib;

namespace CommandExeLib
{
    public class CommandExeEventArgs : EventArgs
    {
        public CommandExeEventArgs(ICommand command)
        {
            Command = command;
        }

        public ICommand Command { get; private set; }
        /// <summary>
        /// Starts as DialogResult.None; a handler writes it to tell the executor what to do next.
        /// </summary>
        public System.Windows.Forms.DialogResult Result { get; set; }
    }

    public class CommandExceptionEventArgs : EventArgs
    {
        public CommandExceptionEventArgs(ICommand command, Exception exception) 
        {
            Command = command;
            Exception = exception;
        }

        public ICommand Command { get; private set; }
        public Exception Exception { get; private set; }
        public System.Windows.Forms.DialogResult Result { get; set; }
    }

    public class CommandExecutedEventArgs : EventArgs
    {
        public CommandExecutedEventArgs(ICommand command)
        {
            Command = command;
        }
 
        public ICommand Command { get; private set; }
    }

    /// <summary>
    /// Implements ICommand itself and passes Status and Description through, so it can stand in for
    /// the command it wraps.
    /// </summary>
    public class CommandExecutor : ICommand
    {
        private readonly Progress.IProgressCallback _view;
        private readonly ICommand _command;

        public CommandExecutor(Progress.IProgressCallback view, ICommand command)
        {
            _view = view;
            _command = command;

            MaxReplyAfterErrorBeforeMessageIt = 3;
            MaxReplyAfterExceptionBeforeMessageIt = 3;
        }

        public event EventHandler<CommandExeEventArgs> OnCommandError;
        public event EventHandler<CommandExeEventArgs> OnEachCommandError;
        public event EventHandler<CommandExeEventArgs> OnCommandWarning;
        
        public event EventHandler<CommandExceptionEventArgs> OnCommandException;
        public event EventHandler<CommandExceptionEventArgs> OnEachCommandException;

        public event EventHandler<CommandExecutedEventArgs> OnCommandExecuted;

        public System.Windows.Forms.DialogResult Result { get; set; }
        public int MaxReplyAfterErrorBeforeMessageIt { get; set; }
        public int MaxReplyAfterExceptionBeforeMessageIt { get; set; }

        /// <summary>
        /// Count consecutive automatic retries. They reset when a limit is reached or when a run
        /// ends with warning or success, so they carry across repeated Execute calls on the same
        /// instance.
        /// </summary>
        private int _errorsCounter;
        private int _exceptionsCounter;

        public ICommandStatus Status
        {
            get { return _command.Status; }
        }

        public string Description
        {
            get { return _command.Description; }
        }

        public void Execute()
        {
            // Repeats only while the result is Retry, whether chosen automatically or returned by
            // a handler; any other value, or an abort of the view, ends the loop.
            while (!_view.IsAborting)
            {
                _view.SetText(_command.Description);
                Result = ExecuteCommand(_command);

                if (Result != System.Windows.Forms.DialogResult.Retry)
                    break;
            }
        }

        protected System.Windows.Forms.DialogResult ExecuteCommand(ICommand command)
        {
            try
            {
                return TryExecuteCommand(command);
            }
            catch (Exception exception)
            {
                return HandleException(exception);
            }
        }

        private System.Windows.Forms.DialogResult RaiseEvent(EventHandler<CommandExeEventArgs> e)
        {
            if (e != null)
            {
                var args = new CommandExeEventArgs(_command);
                e.Invoke(this, args);

                // With several subscribers they all share one args object, so the last one to
                // write Result decides.
                return args.Result;
            }

            // No subscriber counts as None, which the callers treat as no decision and so as a
            // request for an automatic retry.
            return System.Windows.Forms.DialogResult.None;
        }
        
        private System.Windows.Forms.DialogResult RaiseEvent(EventHandler<CommandExceptionEventArgs> e, Exception exception)
        {
            if (e != null)
            {
                var args = new CommandExceptionEventArgs(_command, exception);
                e.Invoke(this, args);

                return args.Result;
            }

            return System.Windows.Forms.DialogResult.None;
        }

        private void RaiseEvent(EventHandler<CommandExecutedEventArgs> e)
        {
            if (e != null)
            {
                var args = new CommandExecutedEventArgs(_command);
                e.Invoke(this, args);
            }
        }

        private System.Windows.Forms.DialogResult TryExecuteCommand(ICommand command)
        {
            command.Execute();

            // Checked before the status, so an abort during the run yields Cancel whatever the
            // command reported.
            if (_view.IsAborting)
                return System.Windows.Forms.DialogResult.Cancel;

            if (command.Status.IsError)
            {
                // Only a None answer from OnEachCommandError counts toward an automatic retry; any
                // other answer skips straight to OnCommandError, and that answer itself is
                // discarded. With the limit at 3, failures one and two return Retry (counter 1,
                // then 2), and the third reaches 3 and raises OnCommandError. A limit of 1 or less
                // never retries automatically.
                if (RaiseEvent(OnEachCommandError) == System.Windows.Forms.DialogResult.None)
                    if (++_errorsCounter < MaxReplyAfterErrorBeforeMessageIt) 
                        return System.Windows.Forms.DialogResult.Retry;

                _errorsCounter = 0;
                // Returns the handler's choice, or None with no subscriber, which makes Execute
                // stop.
                return RaiseEvent(OnCommandError);
            }

            if (command.Status.IsWarning)
            {
                _errorsCounter = 0;
                _exceptionsCounter = 0;

                // Warnings never retry automatically; the handler's Result is returned as is.
                return RaiseEvent(OnCommandWarning);
            }

            RaiseEvent(OnCommandExecuted);

            _errorsCounter = 0;
            _exceptionsCounter = 0;
            return System.Windows.Forms.DialogResult.OK;
        }

        private System.Windows.Forms.DialogResult HandleException(Exception exception)
        {
            // Same scheme as for error status but with its own counter, so errors and exceptions
            // are counted separately.
            if (RaiseEvent(OnEachCommandException, exception) == System.Windows.Forms.DialogResult.None)
                if (++_exceptionsCounter < MaxReplyAfterExceptionBeforeMessageIt)
                    return System.Windows.Forms.DialogResult.Retry;

            _exceptionsCounter = 0;
            return RaiseEvent(OnCommandException, exception);
        }
    }
}
