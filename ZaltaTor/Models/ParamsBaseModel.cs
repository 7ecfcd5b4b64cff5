/*
 * Base for parameter models tied to one DeviceModel: subclasses supply the read and write
 * commands, and CommandToProperties applies results on the UI thread.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using ZaltaTor.Devices;

namespace ZaltaTor.Models
{
    public abstract class ParamsBaseModel : OnPropertyChangeBase
    {
        protected ParamsBaseModel(DeviceModel device)
        {
            Device = device;
        }
        public DeviceModel Device { get; }

        public abstract IEnumerable<ICommand> GetReadCommands();
        public abstract IEnumerable<ICommand> GetWriteCommands();

        /// <summary>
        /// Invoke is used only when pluginGui is a UserControl whose InvokeRequired is true, and it
        /// blocks until the action finishes; otherwise the action runs on the calling thread.
        /// </summary>
        protected void CommandToProperties(Action action, object pluginGui)
        {
            var control = pluginGui as System.Windows.Forms.UserControl;
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(action);
                return;
            }
            action();
        }
    }
}
