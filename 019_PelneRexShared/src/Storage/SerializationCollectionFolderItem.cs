/*
 * Folder item subtype that adds no members, so it behaves exactly like FolderStorageItem.
 */
namespace PelneRex.Shared.Storage;

using System.Runtime.Serialization;

[DataContract]
public class SerializationCollectionFolderItem : FolderStorageItem
{
}
