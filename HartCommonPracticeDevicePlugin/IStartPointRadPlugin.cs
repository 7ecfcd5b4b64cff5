/*
 * Declares an optional start point plugin and its visitor. The plugin supplies read and write
 * commands for the start point, checks whether a text value is invalid or changed, decides
 * visibility from a transfer function code, and raises Disposed.
 */
using System;
using CommandTransactionLib;
using InterfacesLib;
using System.Resources;

namespace HartCommonPracticeDevicePlugin
{
    public interface IStartPointRadPluginVisitor : PluginVisitor
    {
        void Visit(IStartPointRadPlugin plugin);
    }

    public interface IStartPointRadPlugin
    {
        ICommand GetStartPointRadReadCommand();

        ICommand GetStartPointRadWriteCommand(string value);

        string StartPointRad { get; }

        bool StartPointRadInvalid(string value);

        bool StartPointRadIsChanged(string value);

        bool IsStartPointRadVisibled(HartUniversalCommandsLib.TransferFunctionCodes functionCode);

        event EventHandler Disposed;
    }
}
