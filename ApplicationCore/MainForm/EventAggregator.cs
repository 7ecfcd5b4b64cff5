/*
 * Routes events to objects by the closed ISubscriber<T> interfaces they implement. Subscribe adds
 * the object to one list per such interface and returns a token whose Dispose removes it from
 * those same lists. Publish and PublishAsync copy the list for ISubscriber<TEventType> under the
 * lock. They then call each handler through the synchronization context captured at construction.
 * All access to the dictionary goes through one lock object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ApplicationCore.MainForm
{
    public class EventAggregator : InterfacesLib.IEventAggregator
    {
        private readonly Dictionary<Type, List<object>> _eventSubscribers;
        private readonly object _lockSubscriberDictionary;
        /// <summary>
        /// This is captured in the constructor. If the aggregator is built on a UI thread, handlers
        /// run on that thread. Otherwise the default context is used: Send runs the handler inline
        /// on the caller, and Post queues it to the thread pool.
        /// </summary>
        private readonly SynchronizationContext _syncContext;

        private class Subscriber : IDisposable
        {
            private readonly Action<object> _unsubscribe;
            private readonly object _item;

            public Subscriber(object item, Action<object> unsubscribe)
            {
                _item = item;
                _unsubscribe = unsubscribe;
            }

            public void Dispose()
            {
                _unsubscribe?.Invoke(_item);
            }
        }

        public EventAggregator()
        {
            _eventSubscribers = new Dictionary<Type, List<object>>();
            _lockSubscriberDictionary = new object();
            _syncContext = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        public IDisposable Subscribe(object subscriber)
        {
            lock(_lockSubscriberDictionary)
            {
                // An object that implements no ISubscriber<> is added nowhere but still receives a
                // token. Subscribing the same object twice adds it twice to each list, and each
                // Dispose removes one occurrence.
                var subscriptions = SubscriptionTypes(subscriber);

                foreach(Type type in subscriptions)
                {
                    GetSubscriberList(type).Add(subscriber);
                }

                return new Subscriber(subscriber, Unsubscribe);
            }
        }

        public void Publish<TEventType>(TEventType eventToPublish, object publisher = null)
        {
            // The lookup uses the exact TEventType inferred at the call site. A subscriber to
            // ISubscriber<Base> does not receive Publish<Derived>.
            var type = (typeof(InterfacesLib.ISubscriber<>).MakeGenericType(typeof(TEventType)));
            var subscribers = CopySubscriberList(type);

            foreach(object subscriber in subscribers)
            {
                var sub = ((InterfacesLib.ISubscriber<TEventType>)subscriber);
                // Skips every subscriber whose runtime type equals the publisher's runtime type.
                // This covers any instance of the same class, not only the publisher object
                // itself.
                if(publisher == null || publisher.GetType() != subscriber.GetType())
                {
                    // Send waits for each handler to finish, so handlers run one after another in
                    // subscription order.
                    _syncContext.Send(s => sub.OnEventHandler(eventToPublish), null);
                }
            }
        }

        public async Task PublishAsync<TEventType>(TEventType eventToPublish)
        {
            var type = (typeof(InterfacesLib.ISubscriber<>).MakeGenericType(typeof(TEventType)));
            var subscribers = CopySubscriberList(type);

            // There is no publisher filtering here. Post does not wait, so the returned task
            // completes once every handler has been queued, not when the handlers finish. The
            // queuing order is not fixed.
            await Task.Run(() => Parallel.ForEach(subscribers, subscriber =>
                                                                {
                                                                    var sub = ((InterfacesLib.ISubscriber<TEventType>)subscriber);
                                                                    _syncContext.Post(s => sub.OnEventHandler(eventToPublish), null);
                                                                })).ConfigureAwait(false);
        }

        private static IEnumerable<Type> SubscriptionTypes(object subscriber)
        {
            return subscriber.GetType()
                             .GetInterfaces()
                             .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(InterfacesLib.ISubscriber<>))
                             .ToArray();
        }

        /// <summary>
        /// The interface list is recomputed from the item, so removal reaches the same lists that
        /// Subscribe added it to.
        /// </summary>
        private void Unsubscribe(object item)
        {
            lock(_lockSubscriberDictionary)
            {
                var subscriptions = SubscriptionTypes(item);

                foreach(Type type in subscriptions)
                {
                    GetSubscriberList(type).Remove(item);
                }
            }
        }

        /// <summary>
        /// A copy taken under the lock, so subscribing or unsubscribing while a publish is in
        /// progress does not change the set being enumerated.
        /// </summary>
        private object[] CopySubscriberList(Type subscriberType)
        {
            lock(_lockSubscriberDictionary)
            {
                return GetSubscriberList(subscriberType).ToArray();
            }
        }

        private IList<object> GetSubscriberList(Type subscriberType)
        {
            // The lock is reentrant, so taking it again from Subscribe, Unsubscribe or
            // CopySubscriberList does not block.
            lock(_lockSubscriberDictionary)
            {
                List<object> typeList;

                // The list is created on first lookup. Publishing an event type that has no
                // subscribers therefore leaves an empty entry behind.
                if(!_eventSubscribers.TryGetValue(subscriberType, out typeList))
                {
                    typeList = new List<object>();
                    _eventSubscribers.Add(subscriberType, typeList);
                }

                return typeList;
            }
        }
    }
}
