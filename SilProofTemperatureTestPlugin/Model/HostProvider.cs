/*
 * A thin adapter over the plugin host that exposes its modem, forwards command batches to it and
 * publishes events through it. SetPluginHost must be called first, because Modem and DoCommands
 * dereference the host without a check.
 */
using CommandTransactionLib;
using InterfacesLib;

namespace SilProofTemperatureTestPlugin.Model
{
    public class HostProvider : IHostProvider
    {
        private IPluginHost _host;
        
        public IModem Modem
        {
            get { return _host.Modem; }
        }

        public void SetPluginHost(IPluginHost host)
        {
            _host = host;
        }

        public void Publish<Tvalue>(Tvalue objectToPublic)
        {
            var eventAggregator = _host as IEventAggregator;

            // When the host does not implement IEventAggregator, Publish does nothing.
            eventAggregator?.Publish(objectToPublic, null);
        }

        public void DoCommands(params ICommand[] commands)
        {
            _host.DoCommands(commands);
        }
    }
}
