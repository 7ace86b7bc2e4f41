using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Defines an index to create at the database level.
    /// </summary>
    public class PrimaryKeyIndex
    {
        /// <summary>
        /// Contructor creates an index on potentially multiple database columns.
        /// </summary>
        public PrimaryKeyIndex(List<string> columnNames)
        {
            // Primary keys default to clustered, unlike DatabaseIndex, so IsClustered must be set
            // to false for a nonclustered key.
            IsClustered = true;
            // Keeps the caller's list reference; a null list is allowed and makes ContainsColumn
            // return false.
            ColumnNames = columnNames;
        }

        /// <summary>
        /// Contructor creates an index on one database column.
        /// </summary>
        public PrimaryKeyIndex(string columnName)
        {
            IsClustered = true;
            ColumnNames = new List<string>
            {
                columnName
            };
        }

        /// <summary>
        /// True if this index is clustered.
        /// </summary>
        public bool IsClustered { get; set; }

        /// <summary>
        /// The names of the columns to include in this index.
        /// </summary>
        public List<string> ColumnNames { get; set; }

        /// <summary>
        /// Check if the list of column names contains the specified column name.
        /// </summary>
        public bool ContainsColumn(string columnName)
        {
            if (this.ColumnNames == null)
            {
                return false;
            }

            // Matching ignores case under the invariant culture, so "OrderId" matches "ORDERID".
            return this
                .ColumnNames
                .Where(col => col.Equals(columnName, System.StringComparison.InvariantCultureIgnoreCase))
                .Any();
        }
    }
}
