using System;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// A table or column that an object refers to and the current catalogue no longer holds
    /// (filled by IValidateDatabaseObjects.ValidateDatabaseObjects).
    /// </summary>
    [Serializable]
    public class MissingDatabaseObject
    {
        public string TableName { get; set; } = string.Empty;

        public string? ColumnName { get; set; }

        public string? SourceName { get; set; }
    }
}
