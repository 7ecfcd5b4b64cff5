using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ApplicationCore.CommandExecuting;
using ApplicationCore.MainForm;
using ApplicationCore.Properties;
using CommandTransactionLib;
using CommonsLib;

namespace ApplicationCore.Search
{
    /// <summary>
    /// Runs the identification commands of one search mode behind the progress window until a
    /// device answers, and makes that device the current one.
    /// </summary>
    public class SearchDeviceFinder
    {
        private readonly IViewFactory _viewFactory;
        private readonly DeviceManager _deviceManager;
        private readonly ISearchCommandStrategy _strategy;
        private IDevice _device;
        private Exception _exception;

        public SearchDeviceFinder(IViewFactory viewFactory, DeviceManager deviceManager, ISearchCommandStrategy strategy)
        {
            _viewFactory = viewFactory;
            _deviceManager = deviceManager;
            _strategy = strategy;
        }

        /// <summary>
        /// True when a device answered; it is then set in the device manager. When none answers
        /// the user is told so (nothing is said when there was nothing to search for).
        /// </summary>
        public bool Search()
        {
            List<ICommand> commands = _strategy.GetCommands().ToList();
            if (commands.Count == 0)
            {
                return false;
            }
            _device = null;
            _exception = null;
            IProgressView progressView = _viewFactory.CreateProgressWindow();
            progressView.Text = Resources.Search;
            ThreadFactory.GetThread(() => Run(progressView, commands)).Start();
            progressView.ShowDialog();

            if (_exception != null)
            {
                MessageGenerator.DisplayErrorMessage(_exception);
                return false;
            }
            if (_device == null)
            {
                MessageGenerator.DisplayMessage(Resources.DeviceNotFound, Resources.Search, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            _deviceManager.SetDevice(_device);
            return true;
        }

        private void Run(IProgressView progressView, List<ICommand> commands)
        {
            try
            {
                progressView.Begin(0, commands.Count);
                foreach (ICommand command in commands)
                {
                    if (progressView.IsAborting)
                    {
                        break;
                    }
                    command.Execute();
                    if (!command.Status.IsError)
                    {
                        _device = (command as CommandTransaction)?.Device;
                        break;
                    }
                    progressView.Increment(1);
                }
            }
            catch (Exception ex)
            {
                _exception = ex;
            }
            finally
            {
                progressView.End(_device != null ? DialogResult.OK : DialogResult.Cancel);
            }
        }
    }
}
