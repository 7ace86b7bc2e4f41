/*
 * A collection item that also tracks its list load status and load error message.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Storage;

public interface ICustomList : ISerializationCollectionItem
{
    Guid? DatabaseID { get; }

    ListState LoadStatus { get; set; }
    string LoadErrorMessage { get; set; }
}
