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
    /// <summary>An object that is saved every time, whatever its edits (it has no stored versions to open).</summary>
    AlwaysSave,
    /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
    Current,
    Load,
    Hidden
}
