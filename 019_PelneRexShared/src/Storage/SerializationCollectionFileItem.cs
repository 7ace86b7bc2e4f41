/*
 * File item with an extra CollectionType string; it has no DataMember, so data-contract
 * serialization leaves it out.
 */
namespace PelneRex.Shared.Storage;

using System.Runtime.Serialization;

[DataContract]
public class SerializationCollectionFileItem : FileStorageItem
{
    public string CollectionType { get; set; }
}
