using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Defines an index to create at the database level.
    /// </summary>
    public class DatabaseIndex
    {
        /// <summary>
        /// Contructor creates an index on one database column. The name of the column is the same as the index field name.
        /// </summary>
        public DatabaseIndex(string columnName)
        {
            // All flags start false, so a new index is non-unique, non-clustered and ascending
            // until changed.
            IsUnique = false;
            IsClustered = false;
            IsDescending = false;

            ColumnNames = new List<string>()
            {
                columnName
            };

            // With one column the index name and column name match, e.g. "Region" gives
            // IndexFieldName "Region" and ColumnNames ["Region"].
            IndexFieldName = columnName;

            IncludeColumns = new List<string>();
        }

        /// <summary>
        /// Contructor creates an index on potentially multiple database columns; indexFieldName can differ from the DB column name.
        /// </summary>
        public DatabaseIndex(string indexFieldName, List<string> columnNames)
        {
            IsUnique = false;
            IsClustered = false;
            IsDescending = false;

            IndexFieldName = indexFieldName;
            // Stores the caller's list itself rather than a copy, so later changes to that list
            // change this index, and a null list stays null.
            ColumnNames = columnNames;

            // Starts empty rather than null, so included columns can be added without a null
            // check.
            IncludeColumns = new List<string>();
        }

        /// <summary>
        /// The name of the index. If there's a single column, this will most likely be the column name.
        /// </summary>
        public string IndexFieldName { get; set; }

        /// <summary>
        /// True if this index is unique.
        /// </summary>
        public bool IsUnique { get; set; }

        /// <summary>
        /// True if this index is clustered.
        /// </summary>
        public bool IsClustered { get; set; }

        /// <summary>
        /// The names of the columns to include in this index.
        /// </summary>
        public List<string> ColumnNames { get; set; }

        /// <summary>
        /// True if this index should be descending
        /// </summary>
        public bool IsDescending { get; set; }

        /// <summary>
        /// The columns to include in the index.
        /// </summary>
        public List<string> IncludeColumns { get; set; }
    }
}
