/*
 * Enumerates load states for a result, from a requested load through loading to loaded.
 */
namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public enum ResultLoadState
    {
        LoadRequested,
        PendingLoadRequest,
        Loading,
        Loaded,
        NotLoaded,
        EmulateComplete,
    }
}
