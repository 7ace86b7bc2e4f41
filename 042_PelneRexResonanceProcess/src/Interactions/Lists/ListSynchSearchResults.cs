/*
 * Holds one page of list-sync items with the current page number and the total page count for
 * DataContract serialization.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Lists;

[DataContract]
public class ListSynchSearchResults
{
    [DataMember]
    public int CurrentPage { get; set; }

    [DataMember]
    public int TotalPages { get; set; }

    [DataMember]
    public List<ListSynchItem> Items { get; set; } = null!;
}
