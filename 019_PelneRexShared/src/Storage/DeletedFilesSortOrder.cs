namespace PelneRex.Shared.Storage;

/// <summary>
/// Enables predefined sort orders for querying the deleted files list
/// </summary>
public enum DeletedFilesSortOrder
{
    /// <summary>
    /// None leaves order as the query returns it.
    /// </summary>
    None,
    DateDeletedAscending,
    DateDeletedDescending,
    Name
}
