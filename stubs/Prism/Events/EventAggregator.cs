// Stand-in for Prism's IEventAggregator and EventAggregator: one event object per event type,
// each handed the SynchronizationContext that was current when the aggregator was made.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEvent GetEvent<TEvent>() where TEvent : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

        public TEvent GetEvent<TEvent>() where TEvent : EventBase, new()
        {
            if (!_events.TryGetValue(typeof(TEvent), out var existing))
            {
                existing = new TEvent { SynchronizationContext = _synchronizationContext };
                _events.Add(typeof(TEvent), existing);
            }
            return (TEvent)existing;
        }
    }
}
