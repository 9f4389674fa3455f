using Prism.Events;

namespace Common.Core.Events.DocumentEvents
{
    /// <summary>
    /// Carries the ID of the layer that gets a luminosity mask.
    /// </summary>
    public class LuminosityMaskSet : PubSubEvent<uint>
    {
    }
}
