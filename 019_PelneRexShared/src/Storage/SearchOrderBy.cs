namespace PelneRex.Shared.Storage;

/// <summary>
/// The default value TypeAndName sorts by type first, then by name.
/// </summary>
public enum SearchOrderBy
{
    TypeAndName,
    FolderName,
    DateModified,
    DateCreated,
    /// <summary>By file name alone, alphabetically (the file search's results as the client asks for them).</summary>
    FileNameAlphabetical
}
