/*
 * Runs one command on a separate thread behind the Begin/End pair of the Asynchronous Programming
 * Model, using a progress view that shows nothing. BeginExecute sets up a ManualResetEvent and an
 * AsyncResult and starts the thread. Run executes the command, then signals the event and calls
 * the callback. EndExecute waits on that event and returns the command status, and AsyncResult
 * exposes the same event as its wait handle.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using CommonsLib;
using Progress;
using CommandTransactionLib;

namespace CommandExeLib
{
    /// <summary>
    /// Maps an exception to the DialogResult that decides whether the executor retries.
    /// </summary>
    public delegate DialogResult ExceptionHandler(Exception ex);

    /// <summary>
    /// Classe per eseguire un comando in asincrono.
    /// Utilizza il pattern Asynchronous Programming Model con due metodi il BeginExecute e l'EndExecute.
    /// BeginExecute fa partire il Thread mentre l'EndExecute ritorna il controllo al chiamante quando il comando è stato eseguito.
    /// </summary>
    public class ExecuteCommandAsynchronously
    {
        private IProgressCallback view;
        private CommandExecutor command;
        private ManualResetEvent resetEvent;

        private AsyncCallback callback;
        private AsyncResult result;

        private ExceptionHandler exceptionHandler;

        public ExecuteCommandAsynchronously(ICommand command)
        {
            view = new NullProgressView();
            this.command = new CommandExecutor(view, command);
        }

        public ExecuteCommandAsynchronously(ICommand command, ExceptionHandler exceptionHandler)
        {
            view = new NullProgressView();
            this.command = new CommandExecutor(view, command);
            this.exceptionHandler = exceptionHandler;
            // The handler's return value becomes the executor's result, so returning Retry makes
            // the command run again.
            this.command.OnCommandException += (sender, args) => args.Result = exceptionHandler(args.Exception);
        }

        public IAsyncResult BeginExecute(AsyncCallback callback, object state)
        {
            this.callback = callback;

            var thread = ThreadFactory.GetThread(Run);

            // Created before the thread starts, so Run and EndExecute always see the event and
            // result for this call; a second BeginExecute replaces both.
            resetEvent = new ManualResetEvent(false);
            result = new AsyncResult(this, state);
            thread.Start();

            return result;
        }

        public ICommandStatus EndExecute(IAsyncResult asyncResult)
        {
            // Blocks until the finally block in Run sets the event, so it returns even when the
            // command threw.
            resetEvent.WaitOne();
            return command.Status;
        }

        private void Run()
        {
            try
            {
                while (!view.IsAborting)
                {
                    command.Execute();

                    if (command.Result != DialogResult.Retry)
                        break;
                }
            }
            finally
            {
                // Signals before calling the callback, so a callback that calls EndExecute does
                // not block.
                resetEvent.Set();

                if (callback != null)
                    callback(result);
            }
        }

        public class AsyncResult : IAsyncResult
        {
            private ExecuteCommandAsynchronously owner;
            private object asyncState;

            internal AsyncResult(ExecuteCommandAsynchronously owner, object asyncState)
            {
                this.owner = owner;
                this.asyncState = asyncState;
            }

            public object AsyncState
            {
                get { return asyncState; }
            }

            public System.Threading.WaitHandle AsyncWaitHandle
            {
                get { return owner.resetEvent; }
            }

            public bool CompletedSynchronously
            {
                // Always false, since the work runs on its own thread.
                get { return false; }
            }

            public bool IsCompleted
            {
                // Polls the event with a zero timeout, without blocking.
                get { return owner.resetEvent.WaitOne(0, true); }
            }
        }
    }
    
    /// <summary>
    /// Implementa un progress bar stupido da usare dove non serve la view per andare avanti
    /// </summary>
    public class NullProgressView : IProgressCallback
    {       
        /// <summary>
        /// Unset means not aborting. End sets it and Begin clears it, so IsAborting is true only
        /// between End and the next Begin.
        /// </summary>
        private ManualResetEvent abortEvent = new ManualResetEvent(false);

        #region IProgressCallback Members

        /// <summary>
        /// Returns null without calling the delegate.
        /// </summary>
        public object Invoke(Delegate delegat, params object[] args)
        {
            return null;
        }

        public void Begin(int minimum, int maximum)
        {
            Begin();
        }

        public void Begin()
        {
            abortEvent.Reset();
        }

        public void SetRange(int minimum, int maximum)
        {
        }

        public void SetText(string text)
        {
        }

        public void StepTo(int val)
        {
        }

        public void Increment(int val)
        {
        }

        public bool IsAborting
        {
            get { return abortEvent.WaitOne(0, false); }
        }

        public void End()
        {
            AbortWork();
        }

        public void End(DialogResult result)
        {
            AbortWork();
        }

        private void AbortWork()
        {
            abortEvent.Set();
        }

        #endregion

        public IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }
    }
}
