using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// A column of a <see cref="DatabaseTable"/>: its name, the Resonance data type and the
    /// database's own type name.
    /// </summary>
    [Serializable]
    public class DatabaseColumn : SerializorBase, PelneRex.Shared.DatabaseAccess.IDatabaseCatalogItem
    {
        private string _columnName = string.Empty;
        private ColumnDataType _dataType;
        private string _databaseDataType = string.Empty;
        private int _length;
        private bool _isNullable = true;
        private string? _resolvedDisplayName;
        private List<PelneRex.Resonance.Attribute.NestedDataType> _nestedDataTypes = new List<PelneRex.Resonance.Attribute.NestedDataType>();

        public DatabaseColumn()
        {
        }

        public DatabaseColumn(DatabaseTable table, string columnName, ColumnDataType dataType, string databaseDataType, int length)
        {
            DatabaseTable = table;
            _columnName = columnName;
            _dataType = dataType;
            _databaseDataType = databaseDataType ?? string.Empty;
            _length = length;
        }

        [SerializorProperty("cn")]
        public string ColumnName
        {
            get { return _columnName; }
            set
            {
                if (_columnName == value)
                {
                    return;
                }
                _columnName = value;
                RaisePropertyChanged("ColumnName");
            }
        }

        [SerializorProperty("dt")]
        public ColumnDataType DataType
        {
            get { return _dataType; }
            set
            {
                if (_dataType == value)
                {
                    return;
                }
                _dataType = value;
                RaisePropertyChanged("DataType");
            }
        }

        /// <summary>Callers use both spellings for the data type.</summary>
        public ColumnDataType Datatype
        {
            get { return DataType; }
            set { DataType = value; }
        }

        /// <summary>The data type as its number; the database mappings set it from the type they read.</summary>
        public int DataTypeInt
        {
            get { return (int)_dataType; }
            set { DataType = (ColumnDataType)value; }
        }

        /// <summary>The type name the database itself reports (e.g. "nvarchar").</summary>
        [SerializorProperty("ddt")]
        public string DatabaseDataType
        {
            get { return _databaseDataType; }
            set
            {
                if (_databaseDataType == value)
                {
                    return;
                }
                _databaseDataType = value;
                RaisePropertyChanged("DatabaseDataType");
            }
        }

        [SerializorProperty("l")]
        public int Length
        {
            get { return _length; }
            set
            {
                if (_length == value)
                {
                    return;
                }
                _length = value;
                RaisePropertyChanged("Length");
            }
        }

        public int MaxLength => _length;

        [SerializorProperty("n")]
        public bool IsNullable
        {
            get { return _isNullable; }
            set
            {
                if (_isNullable == value)
                {
                    return;
                }
                _isNullable = value;
                RaisePropertyChanged("IsNullable");
            }
        }

        /// <summary>
        /// The fractional-second digits a date and time column keeps (0: whole seconds); null leaves the
        /// database type's own precision.
        /// </summary>
        public int? DateTimePrecision { get; set; }

        /// <summary>The element types of a nested (map, list or tuple) column.</summary>
        [SerializorProperty("ndt")]
        public List<PelneRex.Resonance.Attribute.NestedDataType> NestedDataTypes
        {
            get { return _nestedDataTypes; }
            set { _nestedDataTypes = value ?? new List<PelneRex.Resonance.Attribute.NestedDataType>(); }
        }

        /// <summary>The table that owns the column; set by <see cref="DatabaseTable.AddColumn(string, ColumnDataType, string, int)"/>.</summary>
        public DatabaseTable? DatabaseTable { get; set; }

        /// <summary>The owning table's name; a column with no owning table keeps the name it was given.</summary>
        public string TableName
        {
            get { return DatabaseTable?.TableName ?? _tableName ?? string.Empty; }
            set { _tableName = value; }
        }

        /// <summary>The owning table's schema; a column with no owning table keeps the schema it was given.</summary>
        public string Schema
        {
            get { return DatabaseTable?.Schema ?? _schema ?? string.Empty; }
            set { _schema = value; }
        }

        private string? _tableName;
        private string? _schema;

        /// <summary>The owning table's database; a column with no owning table keeps the database it was given.</summary>
        public Guid DatabaseID
        {
            get { return DatabaseTable?.DatabaseID ?? _databaseID; }
            set { _databaseID = value; }
        }

        private Guid _databaseID;

        /// <summary>The display name given to the column, else its column name.</summary>
        public string ResolvedDisplayName
        {
            get { return string.IsNullOrEmpty(_resolvedDisplayName) ? _columnName : _resolvedDisplayName; }
            set { _resolvedDisplayName = value; }
        }

        /// <summary>The column name as the generator's dialect quotes it.</summary>
        public string ShortDBName(IQueryGenerator queryGenerator)
        {
            return queryGenerator.GetDatabaseObjectIndentifier(_columnName);
        }

        /// <summary>The column qualified by its table's full name.</summary>
        public string FullDBName(IQueryGenerator queryGenerator)
        {
            if (DatabaseTable == null)
            {
                return ShortDBName(queryGenerator);
            }
            return DatabaseTable.FullDBName(queryGenerator) + "." + ShortDBName(queryGenerator);
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(TableName) ? _columnName : TableName + "." + _columnName;
        }
    }
}
