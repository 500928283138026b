// Stand-in for the composite framework's events and event broker, which this repository does not
// hold: only the members the execution-control service and its host call.
using System;
using System.Collections.Generic;

namespace Intel.Composite.Interface
{
    /// <summary>
    /// An event that hands each published payload to every subscriber.
    /// </summary>
    public class CompositeEvent<TPayload>
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            foreach (Action<TPayload> action in subscribers.ToArray())
            {
                action(payload);
            }
        }
    }

    /// <summary>
    /// Keeps one event instance per event type, so subscribers of one event never receive another's.
    /// </summary>
    public class EventBroker
    {
        private readonly Dictionary<Type, object> events = new Dictionary<Type, object>();

        public TEvent GetEvent<TEvent>() where TEvent : new()
        {
            if (!events.TryGetValue(typeof(TEvent), out object ev))
            {
                ev = new TEvent();
                events.Add(typeof(TEvent), ev);
            }
            return (TEvent)ev;
        }
    }
}
