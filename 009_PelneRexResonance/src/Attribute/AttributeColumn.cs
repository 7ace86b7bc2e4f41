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

        public override string DatabaseColumnName => _column?.ColumnName ?? base.DatabaseColumnName;

        public override bool IsDatabaseColumnNameDerivedFromName => false;

        public override bool IsDatabaseColumn => true;

        public override bool IsGetValueListSupported => true;
    }
}
