/*
 * Plain data records that describe a database table's columns and constraints, and that pair a
 * table name with a JSON object for inserting a row; they hold values only and contain no logic.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public record TableDetails
    {
        public string? Name { get; set; }
        public string? PrimaryKey { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add columns without a null check; record
        /// equality compares this list by reference, not by its contents.
        /// </summary>
        public List<TableColumn> Fields { get; set; } = new List<TableColumn>();
        public List<TableConstraint> Constraints { get; set; } = new List<TableConstraint>();
    }

    public record TableColumn
    {
        public string? Name { get; set; }
        public bool IsNullable { get; set; }
        public string? DataType { get; set; }
        public int? MaxCharacterLength { get; set; }
        public bool IsMaxLength { get; set; }
        public byte? NumericPrecision { get; set; }
    }

    /// <summary>
    /// Each instance holds only one field name and one sort direction, alongside the constraint's
    /// flags.
    /// </summary>
    public record TableConstraint
    {
        public string? Name { get; set; }
        public bool IsClustered { get; set; }
        public bool IsUnique { get; set; }
        public bool IsPrimaryKey { get; set; }
        public string? FieldName { get; set; }
        public bool IsAsc { get; set; }
    }

    public record ConstraintField
    {
        public string? FieldName { get; set; }
        public bool IsAsc { get; set; }
    }

    public record TableInsertData
    {
        public string? TableName { get; set; }
        /// <summary>
        /// A Newtonsoft JObject, so the row's values stay as untyped JSON tokens.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject? InsertObject { get; set; }
    }

    public record TableInsertDataValue
    {
        public string? PrimaryKey { get; set; }
        public string? Value { get; set; }
    }
}
