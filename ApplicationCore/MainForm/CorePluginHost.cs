/*
 * Hosts core device plugins and runs HART command batches for them, either with a modal progress
 * window or in a repeating background loop. Modal runs wrap each command in an adapter, hand the
 * batch to a presenter and show the window. When the dialog closes, the result decides which
 * injected callbacks run: device status refresh, the caller's callback and the data-changed
 * action. The host also acts as an event aggregator by forwarding to the one it was given.
 * Background loops report faults by publishing them through that aggregator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ApplicationCore.MainForm
{
    /// <summary>
    /// Callers that hold an ICorePluginHost can also subscribe and publish, because every
    /// IEventAggregator member forwards to the injected aggregator.
    /// </summary>
    public class CorePluginHost : InterfacesLib.IEventAggregator, CoreInterfacesLib.ICorePluginHost
    {
        private readonly InterfacesLib.IEventAggregator _eventAggregator;
        private readonly IViewFactory _viewFactory;
        private readonly Action _viewDeviceStatus;
        private readonly Action _afterDataChanged;

        public event EventHandler OnStartRead;

        public event EventHandler OnEndRead;

        public event EventHandler OnStartWrite;

        public event EventHandler OnEndWrite;

        /// <summary>
        /// The two Action arguments are called after command batches. The overload taking one
        /// callback calls them without a null check, so it needs both of them set.
        /// </summary>
        public CorePluginHost(InterfacesLib.IEventAggregator eventAggregator, IViewFactory viewFactory, Action viewDeviceStatus, Action afterDataChanged)
        {
            _eventAggregator = eventAggregator;
            _viewFactory = viewFactory;
            _viewDeviceStatus = viewDeviceStatus;
            _afterDataChanged = afterDataChanged;

            // The list is created empty and the property has no setter, so plugins are added
            // through the list itself.
            CoreDevicePlugins = new List<CoreInterfacesLib.ICoreDevicePlugin>();
        }

        #region ICorePluginHost
        public Hart.CommandTransaction.IModem Modem { get; set; }

        public IList<CoreInterfacesLib.ICoreDevicePlugin> CoreDevicePlugins { get; }

        public Hart.CommandTransaction.IDevice CoreDevice { get; internal set; }

        /// <summary>
        /// Execute is called on the presenter before ShowDialog, which blocks until the progress
        /// window closes. Only a DialogResult.OK leads to the status refresh and the data-changed
        /// action.
        /// </summary>
        public void DoCommands(params Hart.CommandTransaction.ICommand[] commands)
        {
            CommandExecuting.IProgressView progressView = _viewFactory.CreateProgressWindow();
            progressView.Text = Properties.Resources.DataTransfer;

            CoreInterfacesLib.Adapters.CommandTransactionAdapter[] ExeCommands = commands.Select(c => new CoreInterfacesLib.Adapters.CommandTransactionAdapter(c)).ToArray();

            var CommandExecutePresenter = new CommandExecuting.CommandExecutePresenter(progressView, ExeCommands);
            CommandExecutePresenter.Execute();

            // Any other result, for example a cancelled or failed transfer, returns without
            // refreshing the status or signalling changed data.
            if(DialogResult.OK != progressView.ShowDialog())
            {
                return;
            }

            _viewDeviceStatus?.Invoke();
            _afterDataChanged?.Invoke();
        }

        public void DoCommands(Action callBack, params Hart.CommandTransaction.ICommand[] commands)
        {
            CommandExecuting.IProgressView progressView = _viewFactory.CreateProgressWindow();
            progressView.Text = Properties.Resources.DataTransfer;

            CoreInterfacesLib.Adapters.CommandTransactionAdapter[] ExeCommands = commands.Select(c => new CoreInterfacesLib.Adapters.CommandTransactionAdapter(c)).ToArray();

            var CommandExecutePresenter = new CommandExecuting.CommandExecutePresenter(progressView, ExeCommands);
            CommandExecutePresenter.Execute();

            if(DialogResult.OK == progressView.ShowDialog())
            {
                // Status is refreshed before the callback and again after the data-changed action,
                // so the view shows any changes made by either of them.
                _viewDeviceStatus();
                callBack?.Invoke();
                _afterDataChanged();
                _viewDeviceStatus();
            }
        }

        /// <summary>
        /// Behaves like the previous overload on OK. On any other result it runs updateAfterFailure
        /// inside the same refresh and notify steps. That argument is invoked without a null check.
        /// </summary>
        public void DoCommands(Action callback, Action updateAfterFailure, params Hart.CommandTransaction.ICommand[] commands)
        {
            CommandExecuting.IProgressView progressView = _viewFactory.CreateProgressWindow();
            progressView.Text = Properties.Resources.DataTransfer;

            CoreInterfacesLib.Adapters.CommandTransactionAdapter[] ExeCommands = commands.Select(c => new CoreInterfacesLib.Adapters.CommandTransactionAdapter(c)).ToArray();

            CommandExecuting.CommandExecutePresenter CommandExecutePresenter = new CommandExecuting.CommandExecutePresenter(progressView, ExeCommands);
            CommandExecutePresenter.Execute();

            if(DialogResult.OK == progressView.ShowDialog())
            {
                _viewDeviceStatus?.Invoke();
                callback?.Invoke();
                _afterDataChanged?.Invoke();
                _viewDeviceStatus?.Invoke();
            }
            else
            {
                _viewDeviceStatus?.Invoke();
                updateAfterFailure();
                _afterDataChanged?.Invoke();
                _viewDeviceStatus?.Invoke();
            }
        }

        /// <summary>
        /// Runs the whole command list again and again on a worker task until stopWorker is
        /// invoked. Cancellation is checked only after each Execute returns, so a running command
        /// always finishes. The callback still runs after a pass that was cut short. If
        /// cancellation happens before the task starts, the task ends Canceled and the continuation
        /// is skipped. Otherwise the body returns normally, so the task completes or faults and the
        /// continuation runs.
        /// </summary>
        public void DoCommandsInBackground(out Action stopWorker, Action callback, params Hart.CommandTransaction.ICommand[] commands)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            stopWorker = new Action(cancellationTokenSource.Cancel);
            Task.Factory.StartNew(() =>
            {
                do
                {
                    foreach(Hart.CommandTransaction.ICommand command in commands)
                    {
                        command.Execute();
                        if(cancellationTokenSource.IsCancellationRequested)
                        {
                            break;
                        }
                    }
                    callback?.Invoke();
                }
                while(!cancellationTokenSource.IsCancellationRequested);
            }, cancellationTokenSource.Token).ContinueWith((t) =>
            {
                // The source is also cancelled when the loop ends because of an exception, so
                // later stopWorker calls do nothing.
                cancellationTokenSource.Cancel();
                if(t.IsFaulted)
                {
                    // TEventType is inferred as Exception here, so only ISubscriber<Exception>
                    // subscribers are reached. This host is passed as the publisher.
                    Publish(t.Exception.GetBaseException(), this);
                }
            }, TaskContinuationOptions.NotOnCanceled);
        }

        #endregion ICorePluginHost

        #region IEventAggregator

        /// <summary>
        /// The IEventAggregator members below only forward to the injected aggregator.
        /// </summary>
        public IDisposable Subscribe(object item)
        {
            return _eventAggregator.Subscribe(item);
        }

        public void Publish<TEventType>(TEventType item, object publisher = null)
        {
            _eventAggregator.Publish(item, publisher);
        }

        public async Task PublishAsync<TEventType>(TEventType item)
        {
            await _eventAggregator.PublishAsync(item);
        }

        #endregion IEventAggregator
    }
}
