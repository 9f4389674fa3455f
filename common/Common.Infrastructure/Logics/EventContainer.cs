using Prism.Events;

namespace Common.Infrastructure.Logics
{
    public class EventContainer
    {
        private static EventContainer _eventInstance;

        /// <summary>
        /// Made at first use, so the aggregator keeps the SynchronizationContext of the thread that
        /// first asks for it (the UI thread) for UIThread subscriptions.
        /// </summary>
        public static EventContainer EventInstance => _eventInstance ??= new EventContainer();

        public IEventAggregator EventAggregator { get; } = new EventAggregator();
    }
}
