/*
 * Handler for events of type TEventType; the in modifier makes it contravariant, so a subscriber
 * to a base type also accepts derived events.
 */
namespace InterfacesLib
{
    public interface ISubscriber<in TEventType>
    {
        void OnEventHandler(TEventType e);
    }
}
