/*
 * Runs a set of commands through a CommandsExecutor and turns its warning, error and exception
 * events into Abort/Retry/Ignore message boxes shown through the progress view. Both constructors
 * build the executor and subscribe the handlers, so Execute can be called right after
 * construction. Execute starts Run on a thread from ThreadFactory. Each handler calls its message
 * box through the view's Invoke and stores the pressed button in the event's Result. An optional
 * callback runs after the executor finishes.
 */
namespace ApplicationCore.CommandExecuting
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using CommandExeLib;

    using CommonsLib;

    using CommandTransactionLib;

    using InterfacesLib;

    using Progress;

    internal class CommandExecutePresenter
    {
        /// <summary>
        /// Passed to the executor, and used here to check IsAborting and to invoke the message
        /// boxes.
        /// </summary>
        private readonly IProgressCallback _view;

        /// <summary>
        /// Stays null when the two-argument constructor is used, and Run then skips it.
        /// </summary>
        private readonly InterfacesLib.MethodInvoker _updateInvoker;

        private readonly CommandsExecutor _cmdsExecutor;

        public CommandExecutePresenter(IProgressCallback view, ICollection<ICommand> commands)
        {
            _view = view;
            _cmdsExecutor = new CommandsExecutor(view, commands);
            SetupHandlers();
        }

        public CommandExecutePresenter(IProgressCallback view, ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateInvoker)
        {
            _view = view;
            _updateInvoker = updateInvoker;
            _cmdsExecutor = new CommandsExecutor(view, commands);
            SetupHandlers();
        }

        public void Execute()
        {
            ThreadFactory.GetThread(Run).Start();
        }

        private delegate DialogResult ExceptionInvoker(IProgressCallback owner, Exception ex);

        private delegate DialogResult MessageBoxInvoker(IProgressCallback owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// Every instance handles all three executor events, because both constructors call this
        /// method.
        /// </summary>
        private void SetupHandlers()
        {
            _cmdsExecutor.OnCommandWarning += OnCommandWarning;
            _cmdsExecutor.OnCommandError += OnCommandErrorHandler;
            _cmdsExecutor.OnCommandException += OnExceptionHandler;
        }

        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            // While the view is aborting, no box is shown and args.Result keeps the value it
            // already had.
            if (!_view.IsAborting)
            {
                // The command's status text becomes the message, and the value returned by Invoke
                // is cast straight to DialogResult.
                args.Result = (DialogResult)
                              _view.Invoke(
                                           new MessageBoxInvoker(MessageGenerator.DisplayMessage),
                                           _view,
                                           args.Command.Status.ToString(),
                                           Properties.Resources.Warning,
                                           MessageBoxButtons.AbortRetryIgnore,
                                           MessageBoxIcon.Asterisk);
            }
        }

        private void OnCommandErrorHandler(object sender, CommandExeEventArgs args)
        {
            if (!_view.IsAborting)
            {
                args.Result = (DialogResult)
                              _view.Invoke(new MessageBoxInvoker(MessageGenerator.DisplayMessage),
                                           _view,
                                           args.Command.Status.ToString(),
                                           Properties.Resources.Error,
                                           MessageBoxButtons.AbortRetryIgnore,
                                           MessageBoxIcon.Exclamation);
            }
        }

        private void OnExceptionHandler(object sender, CommandExceptionEventArgs args)
        {
            if (!_view.IsAborting)
            {
                object result = _view.Invoke(new MessageBoxInvoker(MessageGenerator.DisplayMessage),
                                             _view,
                                             args.Exception.Message,
                                             Properties.Resources.Error, 
                                             MessageBoxButtons.AbortRetryIgnore, 
                                             MessageBoxIcon.Hand);
                // A null return from Invoke is stored as DialogResult.None.
                args.Result = (DialogResult)(result ?? DialogResult.None);
            }
        }

        private void Run()
        {
            _cmdsExecutor.Execute();

            // Runs on the same thread as Run, and only after the executor's Execute has returned.
            if (_updateInvoker != null)
            {
                _updateInvoker();
            }
        }
    }
}
