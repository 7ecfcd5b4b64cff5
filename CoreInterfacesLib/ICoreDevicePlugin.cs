/*
 * Defines the contract between a device plugin and its host. The host sets Device and PluginHost
 * on the plugin, and the plugin supplies its read and write commands, a GUI object and a report
 * section, and raises DataChanged. The host runs batches of commands, optionally with callbacks,
 * and raises events as reads and writes start and end.
 */
using System;
using System.Collections.Generic;
using InterfacesLib;
using Hart.CommandTransaction;

namespace CoreInterfacesLib
{
    public interface ICoreDevicePlugin:IPlugin, IAcceptable
    {
        IDevice Device { set; }

        String Name { get; }

        Object Gui { get; }

        IEnumerable<ICommand> GetReadCommands();

        IEnumerable<ICommand> GetWriteCommands();

        ICorePluginHost PluginHost { set; }

        ReportSection GetReportSection();

        event EventHandler DataChanged;
    }

    public interface ICorePluginHost
    {
        event EventHandler OnStartRead;
        event EventHandler OnEndRead;
        event EventHandler OnStartWrite;
        event EventHandler OnEndWrite;

        IModem Modem { get; set; }

        void DoCommands(params ICommand[] commands);
        void DoCommands(Action callback, params ICommand[] commands);
        void DoCommands(Action callback, Action updateAfterFailure, params ICommand[] commands);

        void DoCommandsInBackground(out Action stopWorker, Action callback, params ICommand[] commands);
    }
}
