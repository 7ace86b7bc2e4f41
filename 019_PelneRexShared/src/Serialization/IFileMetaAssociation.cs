/*
 * Exposes the custom file metadata list attached to an object, without a setter.
 */
using PelneRex.Shared.Storage;

namespace PelneRex.Shared.Serialization
{
    public interface IFileMetaAssociation
    {
        IMetadataList CustomMetaData { get; }
    }
}
