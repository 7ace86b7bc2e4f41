namespace PelneRex.Shared.Storage;

/// <summary>
/// Expected order is NotLoaded, LoadRequested, then Loaded or ErrorOnLoad, and finally
/// LoadedAndApplied.
/// </summary>
public enum ListState
{
    NotLoaded = 0,
    LoadRequested,
    Loaded,
    ErrorOnLoad,
    LoadedAndApplied,
    /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
    LoadedFallback,
    ListLoadedCached
}
