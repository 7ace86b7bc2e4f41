/*
 * Carries list-sync search filters and paging choices. Unset values mean page 1 of 20 items,
 * descending order, no name ordering and no result-status filter.
 */
namespace PelneRex.Resonance.Process.Interactions.Lists;

public class ListSynchSearchArgs
{
    public string? SearchString { get; set; }

    public bool? IsNew { get; set; }

    public bool OrderByName { get; set; } = false;

    public int PageSize { get; set; } = 20;
    
    public Guid? PageToWorkflowAssociationID { get; set; }

    public int PageNumber { get; set; } = 1;

    public SearchSortDirection SortDirection { get; set; } = SearchSortDirection.Descending;
    
    public ListSynchResultStatus? ResultStatus { get; set; }
}
