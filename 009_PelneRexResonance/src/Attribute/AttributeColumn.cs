using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// An attribute that is one column of a table; in a query it is the column under the table's alias.
    /// </summary>
    [Serializable]
    public class AttributeColumn : AttributeBase
    {
        private DatabaseColumn? _column;

        public AttributeColumn()
        {
        }

        public AttributeColumn(DatabaseColumn column)
            : base(column.ColumnName, column.DatabaseTable, column.DataType)
        {
            _column = column;
            Length = column.Length;
        }

        /// <summary>An attribute of that name for the column.</summary>
        public AttributeColumn(string name, DatabaseColumn column)
            : this(column)
        {
            Name = name;
        }

        [SerializorProperty("col")]
        public DatabaseColumn DatabaseColumn
        {
            get { return _column!; }
            set
            {
                _column = value;
                RaisePropertyChanged("DatabaseColumn");
            }
        }

        /// <summary>The column the attribute is (the same as <see cref="DatabaseColumn"/>).</summary>
        public DatabaseColumn Column => DatabaseColumn;

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            string column = _column!.ShortDBName(queryGenerator);
            return string.IsNullOrEmpty(alias) ? column : alias + "." + column;
        }

        /// <summary>
        /// True (the default) when the attribute's output column is named as its database column; false when it
        /// is named after the attribute's own Name (a renamed output, or one column taken from two tables).
        /// </summary>
        [SerializorProperty("udn")]
        public bool UseDBNaming { get; set; } = true;

        public override string DatabaseColumnName => UseDBNaming ? _column?.ColumnName ?? base.DatabaseColumnName : base.DatabaseColumnName;

        public override bool IsDatabaseColumnNameDerivedFromName => !UseDBNaming;

        public override bool IsDatabaseColumn => true;

        public override bool IsGetValueListSupported => true;
    }
}
