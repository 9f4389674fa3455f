// Stand-in for Prism's EventBase, PubSubEvent<T> and ThreadOption: subscribers get each payload at
// once, or through the aggregator's SynchronizationContext for ThreadOption.UIThread.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Prism.Events
{
    public enum ThreadOption
    {
        PublisherThread,
        UIThread
    }

    public abstract class EventBase
    {
        public SynchronizationContext SynchronizationContext { get; set; }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<(Action<TPayload> Action, ThreadOption ThreadOption)> _subscriptions =
            new List<(Action<TPayload> Action, ThreadOption ThreadOption)>();

        public void Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            _subscriptions.Add((action, threadOption));
        }

        public void Publish(TPayload payload)
        {
            foreach (var (action, threadOption) in _subscriptions.ToArray())
            {
                // With no SynchronizationContext, a UIThread subscriber runs at once on the
                // publisher thread here, unlike Prism, which throws when such a subscription is
                // made.
                if (threadOption == ThreadOption.UIThread && SynchronizationContext != null)
                {
                    SynchronizationContext.Post(_ => action(payload), null);
                }
                else
                {
                    action(payload);
                }
            }
        }
    }
}
