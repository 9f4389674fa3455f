/*
 * Anything identified by a uint ID, such as a document layer.
 */
namespace Common.Core.Interfaces
{
    public interface ILayout
    {
        uint ID { get; }
    }
}
