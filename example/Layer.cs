/*
 * Example layer whose ID lets it travel as an ILayout payload.
 */
using Common.Core.Interfaces;

namespace Example
{
    public class Layer : ILayout
    {
        public uint ID { get; set; }

        public bool IsEdited { get; set; }
    }
}
