/*
 * A custom list that reads its items through database connection details, takes a list through
 * SetLatestList, and exposes LatestList. Load listeners can be added and removed, and each one is
 * called with the list and a property name. ExpectedDataType, ExpectedLength and LatestList are
 * marked new, so callers using this interface bind to these declarations.
 */
namespace PelneRex.Resonance.Shared.Lists
{
    using System.Collections.Generic;
    using PelneRex.Resonance.DatabaseMapping;
	using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Shared.Serialization;
	using PelneRex.Shared.Storage;

    public interface IManagedList : ICustomList, ISerializationCollectionItem
	{
        List<ListItem> GetLatestList(DatabaseConnectionDetails connectionDetails);
        new ColumnDataType ExpectedDataType { get; }
        new int ExpectedLength { get; }
        new List<ListItem> LatestList { get; }
        void SetLatestList(List<ListItem> latestList);
        bool IsFilterValuesSupported { get; }

        void AddLoadListener(IManagedListLoadListener listener);
        void RemoveLoadListener(IManagedListLoadListener listener);
    }

    public interface IManagedListLoadListener
    {
        void OnManagedListChanged(IManagedList list, string propertyName);
    }
    
}
