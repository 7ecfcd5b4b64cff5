/*
 * Gives access to the modem and sends any number of commands in one DoCommands call.
 */
using CommandTransactionLib;

namespace SilProofTemperatureTestPlugin.Model {
    public interface IHostProvider {
        IModem Modem { get; }
        void DoCommands(params ICommand[] commands);
    }
}
