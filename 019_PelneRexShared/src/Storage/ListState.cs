/*
 * Load stages for a list, from NotLoaded (zero, the default) to LoadedAndApplied.
 */
namespace PelneRex.Shared.Storage;

public enum ListState
{
    NotLoaded = 0,
    LoadRequested,
    Loaded,
    ErrorOnLoad,
    LoadedAndApplied,
}
