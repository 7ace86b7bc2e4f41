using PelneRex.Shared.Serialization;
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Linq;

namespace PelneRex.Shared.Storage;

/// <summary>
/// Enumerating the list yields its metadata items.
/// </summary>
public interface IMetadataList : ISerializationCollectionItem, IEnumerable
{
    #region Helper methods for getting fields and lists
    List<ICustomList> GetCustomListsForRefresh();
    List<ICustomList> GetCustomLists();

    /// <summary>
    /// Returns a new list with overrides applied, leaving this list unchanged.
    /// </summary>
    IMetadataList CopyAddOverrides(IMetadataList overrides);
    /// <summary>
    /// Writes the metadata into fileMeta and reports success.
    /// </summary>
    bool AddToFilemeta(XElement fileMeta);
    #endregion

    #region Events
    event NotifyCollectionChangedEventHandler CollectionChanged;
    event EventHandler<EventArgs> OnValueChange;
    #endregion

    List<SearchField> GetFileSearchFields();

    /// <summary>
    /// Refers to how the metadata field matching will occur when comparing two metadata lists - 
    /// IE if the field name and type mating or if the ID's must match even if the field name / types match
    /// </summary>
    bool MatchOverridesOnID { get; set; }

    /// <summary>
    /// Allows the metadata list to return a list of issues that prevented a script from executing against 
    /// the metadata - useful to alert the user that metadata may not have been applied as they expected
    /// </summary>
    List<string> MetadataExecutionIssues { get; }

    /// <summary>
    /// True when the list holds no items.
    /// </summary>
    bool IsEmpty { get; }
    void Clear();

    /// <summary>
    /// Returns null when no matching item exists; matching follows MatchOverridesOnID.
    /// </summary>
    IMetadataListItem? GetMetadataListItem(
        IMetadataListItem metaItem);

    void AddMetadataListItem(
        IMetadataListItem metaItem);

    void RemoveMetadataListItem(
        IMetadataListItem metaItem);

    IMetadataList CopyList();
}
