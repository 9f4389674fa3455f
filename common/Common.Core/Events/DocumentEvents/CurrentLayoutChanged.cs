/*
 * Event carrying the layer newly chosen as current, as an ILayout.
 */
using Common.Core.Interfaces;
using Prism.Events;

namespace Common.Core.Events.DocumentEvents
{
    public class CurrentLayoutChanged : PubSubEvent<ILayout>
    {
    }
}
