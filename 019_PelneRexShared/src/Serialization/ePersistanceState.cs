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
    /// <summary>Saved: the same state as Unchanged, under the name the selection rule panel reads.</summary>
    saved = Unchanged,
    /// <summary>Attached: saved on the server, the same state as Unchanged, under the name the interaction designer's workflow commands read.</summary>
    Attached = Unchanged,
    /// <summary>Edited, its edits flushed to the session: the same state as Edited, under the name the dataflow designer reads.</summary>
    ModifiedAndFlushed = Edited,
}
