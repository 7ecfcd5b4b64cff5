using System.Collections.Generic;
using System.Linq;
using ApplicationCore.MainForm;
using CommandTransactionLib;

namespace ApplicationCore.Search
{
    /// <summary>
    /// Asks the identity plugin for one identification command per polling address, from 0 up.
    /// </summary>
    public class AddressSearchStrategy : ISearchCommandStrategy
    {
        private readonly IPluginLoader _pluginLoader;
        private readonly int _addresses;

        public AddressSearchStrategy(IPluginLoader pluginLoader, int addresses)
        {
            _pluginLoader = pluginLoader;
            _addresses = addresses;
        }

        public IEnumerable<ICommand> GetCommands()
        {
            return _pluginLoader.DeviceIdentityPlugin.GetIdentificationCommands(Enumerable.Range(0, _addresses).ToArray());
        }
    }
}
