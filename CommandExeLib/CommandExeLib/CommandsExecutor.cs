/*
 * Runs a collection of commands in order, each through its own CommandExecutor, while driving the
 * view as a progress bar from Begin to End. Events and retry limits set on this object are copied
 * onto every per-command executor. The loop stops at the end of the collection, when the view
 * reports aborting, or when a command result is Abort; End always runs, with Abort or OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Progress;
using CommandTransactionLib;

namespace CommandExeLib
{
    // Esegue una lista di comandi usando una view come progress bar
    public class CommandsExecutor
    {
        private readonly IProgressCallback _view;
        private readonly ICollection<ICommand> _commands;
        private EventHandler<CommandExeEventArgs> _onCommandErrorEvent;

        public CommandsExecutor(IProgressCallback view, ICollection<ICommand> commands)
        {
            _view = view;
            _commands = commands;

            MaxReplyAfterErrorBeforeMessageIt = 3;
            MaxReplyAfterExceptionBeforeMessageIt = 3;
        }

        public event EventHandler<CommandExeEventArgs> OnCommandError;
        public event EventHandler<CommandExeEventArgs> OnEachCommandError;
        public event EventHandler<CommandExeEventArgs> OnCommandWarning;
        
        public event EventHandler<CommandExceptionEventArgs> OnCommandException;
        public event EventHandler<CommandExceptionEventArgs> OnEachCommandException;
        public event EventHandler<CommandExecutedEventArgs> OnCommandExecuted;

        public int MaxReplyAfterErrorBeforeMessageIt { get; set; }
        public int MaxReplyAfterExceptionBeforeMessageIt { get; set; }

        public void Execute()
        {
            try
            {
                TryExecute();
            }
            catch (Exception exception)
            {
                // An ObjectDisposedException is swallowed; any other exception is rethrown after
                // Finally has ended the view.
                if (!HandleException(exception))
                    throw;
            }
            finally
            {
                Finally();
            }
        }

        private void TryExecute()
        {
            _view.Begin(0, _commands.Count);

            var enumerator = _commands.GetEnumerator();
            // An empty collection returns at once, and the finally block still ends the view with
            // OK.
            if (!enumerator.MoveNext())
                return;

            while (!_view.IsAborting)
            {
                var command = enumerator.Current as ICommand;
                switch (ExecuteCommand(command))
                {
                    case DialogResult.Abort: _viewDialogResult = DialogResult.Abort; return;
                    // Re-runs the same command, since the enumerator has not been advanced.
                    case DialogResult.Retry: continue;
                }

                // Reached for every other result, including Cancel, None and OK, so all of these
                // move on to the next command.
                _view.Increment(1);

                if (!enumerator.MoveNext())
                    break;
            }
        }

        private DialogResult ExecuteCommand(ICommand command)
        {
            // A fresh executor per call means retry counters start at zero for each command and
            // for each attempt made from this loop.
            var executor = new CommandExecutor(_view, command);

            executor.OnCommandError += OnCommandError;
            executor.OnEachCommandError += OnEachCommandError;
            executor.OnCommandWarning += OnCommandWarning;
          
            executor.OnCommandException += OnCommandException;
            executor.OnEachCommandException += OnEachCommandException;
            
            executor.OnCommandExecuted += OnCommandExecuted;

            executor.MaxReplyAfterErrorBeforeMessageIt = MaxReplyAfterErrorBeforeMessageIt;
            executor.MaxReplyAfterExceptionBeforeMessageIt = MaxReplyAfterExceptionBeforeMessageIt;

            executor.Execute();
            
            return executor.Result;
        }

        private bool HandleException(Exception e)
        {
            return e is ObjectDisposedException ? true : false;
        }

        private void Finally()
        {
            _view.End(_viewDialogResult);
        }

        /// <summary>
        /// Stays OK unless a command returns Abort; Finally passes it to the view.
        /// </summary>
        private DialogResult _viewDialogResult = DialogResult.OK;
    }
}
