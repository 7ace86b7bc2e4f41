using System;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>The flags a column is added with (<see cref="DatabaseTable.AddColumn(string, ColumnDataType, string, DatabaseColumnFlags)"/>).</summary>
    [Flags]
    public enum DatabaseColumnFlags
    {
        /// <summary>No flag: a plain column.</summary>
        None = 0,
    }
}
