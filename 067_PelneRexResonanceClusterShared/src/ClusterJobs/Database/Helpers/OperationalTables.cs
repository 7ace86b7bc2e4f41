/*
 * Keeps a mutable list of table details and finds one by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public class OperationalTables
    {
        public TableDetails GetTable(string tableName)
        {
            // The match is case-insensitive under invariant culture; entries with a null name
            // never match, and no match returns null.
            return Tables.FirstOrDefault(t => t.Name?.Equals(tableName, StringComparison.InvariantCultureIgnoreCase) ?? false);
        }

        public List<TableDetails> Tables { get; set; } = new List<TableDetails>();
    }
}
