namespace PelneRex.Shared.Serialization;

/// <summary>
/// Unchanged is 0, so new instances default to Unchanged.
/// </summary>
public enum ePersistanceState
{
    Unchanged = 0,
    Added,
    Deleted,
    Edited,
    Unloaded,
    Readonly,
}
