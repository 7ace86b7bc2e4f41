using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>The catalogued tables of one database.</summary>
    [Serializable]
    public class DatabaseTableCollection : List<DatabaseTable>
    {
        public DatabaseTableCollection()
        {
        }

        public Guid DatabaseID { get; set; }

        public DateTime LastUpdated { get; set; }

        /// <summary>The table of that name (compared without case), or null.</summary>
        public DatabaseTable? ItemByTableName(string tableName)
        {
            return this.FirstOrDefault(t => string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
