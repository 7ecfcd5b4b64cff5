/*
 * Contract for a modem that is given an IEventAggregator and can publish its configuration.
 */
namespace InterfacesLib
{
    public interface IEventModem
    {
        void SetEventAggregator( IEventAggregator eventAggregator );
        void PublishConfiguration();
    }
}
