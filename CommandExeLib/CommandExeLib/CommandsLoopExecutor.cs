/*
 * Runs a fixed list of commands over and over on a background thread until the view reports
 * aborting. One CommandExecutor is built per command at construction and kept for the life of the
 * object, so their retry counters persist between rounds. Event subscriptions and retry limits are
 * forwarded to every executor. Progress steps to the index of the command just run, and End
 * receives the last command's result.
 */
using System;
using System.Collections.Generic;
using CommonsLib;
using CommandTransactionLib;
using Progress;

namespace CommandExeLib
{
    // Esegue un ciclo infinito di comandi
    public class CommandsLoopExecutor
    {
        private List<CommandExecutor> _commandExecutors;
        private readonly IProgressCallback _view;

        public CommandsLoopExecutor(IProgressCallback view, ICollection<ICommand> commands)
        {
            _view = view;
            // Builds the executors before any event or limit can be set, since the forwarding
            // accessors and setters work on this list.
            SetupCommandExecutors(commands);
        }

        private void SetupCommandExecutors(IEnumerable<ICommand> commands)
        {
            _commandExecutors = new List<CommandExecutor>();
            foreach (ICommand command in commands)
            {
                // The backing fields still hold their initial 3 here, because field initializers
                // run before the constructor body.
                var commandExecutor = new CommandExecutor(_view, command)
                                          {
                                              MaxReplyAfterErrorBeforeMessageIt =
                                                  _maxReplyAfterErrorBeforeMessageIt,
                                              MaxReplyAfterExceptionBeforeMessageIt =
                                                  _maxReplyAfterExceptionBeforeMessageIt
                                          };
                _commandExecutors.Add(commandExecutor);
            }
        }

        public event EventHandler<CommandExeEventArgs> OnCommandError
        {
            // Subscribes the handler on each executor, so it fires once per command event; the
            // list never changes after construction, so all commands are covered.
            add { _commandExecutors.ForEach(c => c.OnCommandError += value); }
            remove { _commandExecutors.ForEach(c => c.OnCommandError -= value); }
        }

        public event EventHandler<CommandExeEventArgs> OnEachCommandError
        {
            add { _commandExecutors.ForEach(c => c.OnEachCommandError += value); }
            remove { _commandExecutors.ForEach(c => c.OnEachCommandError -= value); }
        }

        public event EventHandler<CommandExeEventArgs> OnCommandWarning
        {
            add { _commandExecutors.ForEach(c => c.OnCommandWarning += value); }
            remove { _commandExecutors.ForEach(c => c.OnCommandWarning -= value); }
        }

        public event EventHandler<CommandExceptionEventArgs> OnCommandException
        {
            add { _commandExecutors.ForEach(c => c.OnCommandException += value); }
            remove { _commandExecutors.ForEach(c => c.OnCommandException -= value); }
        }

        public event EventHandler<CommandExceptionEventArgs> OnEachCommandException
        {
            add { _commandExecutors.ForEach(c => c.OnEachCommandException += value); }
            remove { _commandExecutors.ForEach(c => c.OnEachCommandException -= value); }
        }
        public event EventHandler<CommandExecutedEventArgs> OnCommandExecuted
        {
            add { _commandExecutors.ForEach(c => c.OnCommandExecuted += value); }
            remove { _commandExecutors.ForEach(c => c.OnCommandExecuted -= value); }
        }

        private int _maxReplyAfterErrorBeforeMessageIt = 3;

        /// <summary>
        /// Stores the value and pushes it to every existing executor.
        /// </summary>
        public int MaxReplyAfterErrorBeforeMessageIt
        {
            get { return _maxReplyAfterErrorBeforeMessageIt; }
            set
            {
                _maxReplyAfterErrorBeforeMessageIt = value;
                foreach (var commandExecutor in _commandExecutors)
                    commandExecutor.MaxReplyAfterErrorBeforeMessageIt = value;
            }
        }
        
        private int _maxReplyAfterExceptionBeforeMessageIt = 3;
        public int MaxReplyAfterExceptionBeforeMessageIt
        {
            get { return _maxReplyAfterExceptionBeforeMessageIt; }
            set
            {
                _maxReplyAfterExceptionBeforeMessageIt = value;
                foreach (var commandExecutor in _commandExecutors)
                    commandExecutor.MaxReplyAfterExceptionBeforeMessageIt = value;
            }
        }

        public void Execute()
        {
            // Returns right after starting the thread; Run reports completion only through the
            // view.
            ThreadFactory.GetThread(Run).Start();
        }

        private void Run()
        {
            var viewResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                _view.Begin(0, _commandExecutors.Count);

                var counter = 0;
                // The only exits are an abort of the view or an exception; a command's result,
                // even Abort or Cancel, never stops the cycle.
                while (!_view.IsAborting)
                {
                    // With no commands this index throws on the first pass, and the finally block
                    // ends the view with OK.
                    var commandExecutor = _commandExecutors[counter];
                    commandExecutor.Execute();
                    viewResult = commandExecutor.Result;
                    // Steps to the index before it is incremented, then wraps: with three commands
                    // the view sees 0, 1, 2, 0, 1, and so on.
                    _view.StepTo(counter++);
                    counter %= _commandExecutors.Count;
                }
            }
            finally
            {
                _view.End(viewResult);
            }
        }
    }
}
