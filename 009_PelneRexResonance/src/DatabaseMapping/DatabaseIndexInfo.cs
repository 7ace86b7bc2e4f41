using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// One index of the database catalog: where it is, its columns in order, and whether it is a columnstore index.
    /// </summary>
    public class DatabaseIndexInfo
    {
        public string Schema { get; set; } = string.Empty;

        public string TableName { get; set; } = string.Empty;

        public string IndexName { get; set; } = string.Empty;

        public List<string> ColumnNames { get; set; } = new List<string>();

        public bool IsColumnStore { get; set; }
    }
}
