using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using ApplicationCore.CommandExecuting;
using CommandExeLib;
using CommandTransactionLib;
using CommonsLib;
using InterfacesLib;
using Progress;

namespace ApplicationCore.MainForm
{
    /// <summary>
    /// Host given to device plugins: the modem, the event aggregator, command batches run behind a
    /// progress dialog, and the start/end events of reading and writing.
    /// </summary>
    public class PluginHost : IPluginHost, IEventAggregator
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IViewFactory _viewFactory;
        private readonly Action _viewDeviceStatus;
        private readonly Action _afterDataChanged;

        public PluginHost(IEventAggregator eventAggregator, IViewFactory viewFactory, Action viewDeviceStatus, Action afterDataChanged)
        {
            _eventAggregator = eventAggregator;
            _viewFactory = viewFactory;
            _viewDeviceStatus = viewDeviceStatus;
            _afterDataChanged = afterDataChanged;
        }

        public event StartReadHandler OnStartRead;

        public event EndReadHandler OnEndRead;

        public event StartWriteHandler OnStartWrite;

        public event EndWriteHandler OnEndWrite;

        /// <summary>
        /// Set by the plugin loader when a modem plugin is chosen.
        /// </summary>
        public IModem Modem { get; set; }

        public IntPtr WindowPtr
        {
            get { return _viewFactory.GetMainView().Handle; }
        }

        public void InvokeOnStartReadEvent()
        {
            OnStartRead?.Invoke(this);
        }

        public void InvokeOnEndReadEvent()
        {
            OnEndRead?.Invoke(this);
        }

        public void InvokeOnStartWriteEvent()
        {
            OnStartWrite?.Invoke(this);
        }

        public void InvokeOnEndWriteEvent()
        {
            OnEndWrite?.Invoke(this);
        }

        public void DoCommands(ICollection<ICommand> commands)
        {
            DoCommands(commands, null, (MethodInvokerAfterFailure)null);
        }

        public void DoCommands(ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateMethod)
        {
            DoCommands(commands, updateMethod, (MethodInvokerAfterFailure)null);
        }

        /// <summary>
        /// Runs the batch behind the progress window; on success the status is refreshed, the
        /// update method runs and the plugins are told their data changed. On abort only
        /// updateAfterFailure runs.
        /// </summary>
        public void DoCommands(ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateMethod, MethodInvokerAfterFailure updateAfterFailure)
        {
            IProgressView progressView = _viewFactory.CreateProgressWindow();
            progressView.Text = Properties.Resources.DataTransfer;

            var presenter = new CommandExecutePresenter(progressView, commands);
            presenter.Execute();

            if (DialogResult.OK == progressView.ShowDialog())
            {
                _viewDeviceStatus?.Invoke();
                updateMethod?.Invoke();
                _afterDataChanged?.Invoke();
            }
            else
            {
                updateAfterFailure?.Invoke();
            }
        }

        /// <summary>
        /// The plugin brings its own progress view; the update method runs on the worker thread
        /// after the batch.
        /// </summary>
        public void DoCommands(ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateMethod, IProgressCallback view)
        {
            var presenter = new CommandExecutePresenter(view, commands, updateMethod);
            presenter.Execute();
        }

        /// <summary>
        /// Repeats the batch on a worker thread until the view reports that it is aborting; the
        /// update method runs after every pass.
        /// </summary>
        public void DoCommandsInBackground(IProgressCallback view, ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateMethod)
        {
            var executor = new CommandsLoopExecutor(view, commands);
            int executed = 0;
            executor.OnCommandExecuted += (sender, args) =>
            {
                if (++executed % commands.Count == 0)
                {
                    updateMethod?.Invoke();
                }
            };
            executor.Execute();
        }

        #region IEventAggregator

        public IDisposable Subscribe(object item)
        {
            return _eventAggregator.Subscribe(item);
        }

        public void Publish<TEventType>(TEventType item, object publisher = null)
        {
            _eventAggregator.Publish(item, publisher);
        }

        public Task PublishAsync<TEventType>(TEventType item)
        {
            return _eventAggregator.PublishAsync(item);
        }

        #endregion IEventAggregator
    }
}
