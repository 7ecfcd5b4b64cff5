/*
 * Contract for plugins that build device identification commands from a string tag.
 */
using System.Collections.Generic;
using CommandTransactionLib;

namespace InterfacesLib
{
    public interface IDeviceTagIdentificationPlugin
    {
        IList<ICommand> GetIdentificationCommands(string tag);
    }
}
