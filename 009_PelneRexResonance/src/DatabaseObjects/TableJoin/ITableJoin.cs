using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseObjects.TableJoin
{
    /// <summary>
    /// Describes the valid join cardinalities that are supported by the Query Generator
    /// </summary>
    public enum JoinCardinality
    {
        /// <summary>
        /// Cardinality is not known/or required.
        /// </summary>
        NotKnown,
        /// <summary>
        /// Each row in Table 1 relates 1:1 to a row in Table 2. each row in Table 2 relates 1:1 to a row in Table 1.
        /// </summary>
        OneToOne,
        /// <summary>
        /// Each row in Table 1 relates to 1 or more rows in Table 2. Each row in Table 2 relates to 0 or 1 rows in Table 1.
        /// </summary>
        OneToMany,
        /// <summary>
        /// Each row in Table 1 relates to 0 or more rows in Table 2. Each row in Table 2 relates to 1 row in Table 1.
        /// </summary>
        ManyToOne,
        /// <summary>
        /// Each row in Table 1 relate to 0 or more rows in Table 2. Each row in Table 2 relates to 0 or more rows in Table 1.
        /// </summary>
        ManyToMany,
    }
    /// <summary>
    /// Represents a join between two tables. It has an ID to quickly identify where the join is required.
    /// </summary>
    public interface ITableJoin : ISerializationCollectionItem, IOrderedObject, IValidateDatabaseObjects
    {
        #region Public Properties 
        /// <summary>
        /// Returns the first table in the join. If a collection, returns only the first member of the list
        /// </summary>
        DatabaseTable Table1 { get; set; }
        /// <summary>
        /// Returns the second table in the join. If a collection, returns only the second member of the list.
        /// </summary>
        DatabaseTable Table2 { get; set; }

        /// <summary>
        /// Create a copy of this instance, including child items and a new serialization id.
        /// </summary>
        /// <returns>Copy of the instance</returns>
        ITableJoin Copy();
        /// <summary>
        /// Create a strict duplicate of this instance, including child items but with the same serializtion id.
        /// </summary>
        /// <returns></returns>
        ITableJoin Clone();
        /// <summary>
        /// Create a new instance of this join, and swap a table with a new one. Useful for historical tables.
        /// </summary>
        /// <returns></returns>
        ITableJoin SwapTables(DatabaseTable CurrentTable, DatabaseTable TableToSwap);
        /// <summary>
        /// Gets and sets the join cardinality for Table1 and Table2
        /// </summary>
        JoinCardinality Cardinality { get; set; }
        /// <summary>
        /// Given a table, return the cardinality take from the perspective of what tables are known and joined.
        /// </summary>
        /// <param name="table">Table to get the cardinality for</param>
        /// <returns>Cardinality of the given table</returns>
        JoinCardinality GetRelativeCardinality(DatabaseTable table);

        /// <summary>
        /// Whether this join runs from an auxiliary table to the primary one.
        /// </summary>
        bool IsAuxiliaryToPrimaryJoin { get; }

        /// <summary>
        /// Database the two joined tables belong to.
        /// </summary>
        Database SourceDatabase { get; }
        #endregion
    }
}
