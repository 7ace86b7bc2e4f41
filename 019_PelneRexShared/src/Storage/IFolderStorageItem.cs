using PelneRex.Shared.Serialization;
using PelneRex.Shared.Security;
using System.Collections.ObjectModel;
namespace PelneRex.Shared.Storage;
/// <summary>
/// Specifies a folder item - this is typically configured to have a secondary
/// collection ( "Contents" ) which contain references to other child folders / files.
/// </summary>
public interface IFolderStorageItem : IStorageItem
{
    #region Contents
    /// <summary>
    /// Holds both child folders and files.
    /// </summary>
    ObservableCollection<IStorageItem> Contents { get; set; }
    /// <summary>
    /// Looks up a direct child by ID.
    /// </summary>
    IStorageItem GetStorageItem(Guid iD);
    #endregion
}
