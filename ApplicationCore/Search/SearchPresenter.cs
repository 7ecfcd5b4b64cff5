using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandTransactionLib;
using CommonsLib;

namespace ApplicationCore.Search
{
    /// <summary>
    /// Runs every identification command in the background and lists each device that answers in
    /// the search dialog, from which the user picks one.
    /// </summary>
    public class SearchPresenter
    {
        private readonly ISearchView _view;
        private readonly List<ICommand> _commands;
        private readonly List<IDevice> _devices = new List<IDevice>();

        public SearchPresenter(ISearchView view, List<ICommand> commands)
        {
            _view = view;
            _commands = commands;
            _view.OkButtonEnabled = false;
            _view.OnChooseDevice += ViewOnChooseDevice;
        }

        /// <summary>
        /// The device listed at the index the user chose; null before a choice.
        /// </summary>
        public IDevice SelectedDevice
        {
            get
            {
                int index = _view.SelectedDeviceIndex;
                return index >= 0 && index < _devices.Count ? _devices[index] : null;
            }
        }

        /// <summary>
        /// Returns at once; the commands run on a worker thread and the dialog fills while it is
        /// shown.
        /// </summary>
        public void Search()
        {
            ThreadFactory.GetThread(Run).Start();
        }

        private void Run()
        {
            try
            {
                _view.Begin(0, _commands.Count);
                foreach (ICommand command in _commands)
                {
                    if (_view.IsAborting)
                    {
                        break;
                    }
                    try
                    {
                        command.Execute();
                        IDevice device = (command as CommandTransaction)?.Device;
                        if (!command.Status.IsError && device != null)
                        {
                            _view.Invoke(new Action(() => AddDevice(device)));
                        }
                    }
                    catch (Exception ex)
                    {
                        _view.Invoke(new Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult>(MessageGenerator.DisplayMessage),
                                     _view, ex.Message, _view.ExceptionIn + " " + command.Description, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    _view.Increment(1);
                }
            }
            finally
            {
                _view.End();
            }
        }

        private void AddDevice(IDevice device)
        {
            _devices.Add(device);
            _view.AddDevice(device.ToString());
        }

        private void ViewOnChooseDevice(object sender, EventArgs e)
        {
            _view.OkButtonEnabled = SelectedDevice != null;
        }
    }
}
