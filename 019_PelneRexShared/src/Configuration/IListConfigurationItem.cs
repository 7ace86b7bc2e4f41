/*
 * Lets a configuration item hand out its current list collection and take a replacement
 * collection.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Configuration
{
    public interface IListConfigurationItem
	{
        ISerializationCollectionItem GetCurrentListCollection();
        void SetListCollection(ISerializationCollectionItem newList);
	}
}
