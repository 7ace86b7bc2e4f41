using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Dataflow;

/// <summary>
/// Represents a column in the Contact table that is used to track status for this execution
/// </summary>
public struct ContactColumn
{
    /// <summary>
    /// Name of the column in the Contact table.
    /// </summary>
    public string ColumnName;
    public ColumnDataType Datatype;
    /// <summary>
    /// Length applies to sized types.
    /// </summary>
    public int Length;
    /// <summary>
    /// Database type name, separate from the ColumnDataType value.
    /// </summary>
    public string DatabaseDataType;
    public bool IsNullable;
}
