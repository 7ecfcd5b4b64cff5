/*
 * Publish/subscribe contract in which Subscribe returns an IDisposable, Publish takes an optional
 * publisher, and PublishAsync returns a Task.
 */
using System;
using System.Threading.Tasks;

namespace InterfacesLib
{
    public interface IEventAggregator
    {
        IDisposable Subscribe(Object item);
        void Publish<TEventType>(TEventType item, Object publisher = null);
        Task PublishAsync<TEventType>(TEventType item);
    }
}
