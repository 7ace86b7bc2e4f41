/*
 * A serializable, ordered item that reports which database it comes from.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
namespace PelneRex.Resonance.DatabaseObjects
{
    public interface IDatabaseResolution : ISerializationCollectionItem, IOrderedObject
    {
        Database SourceDatabase { get; }
    }
}
