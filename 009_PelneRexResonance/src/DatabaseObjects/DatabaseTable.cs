using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// A table (or view) of a client database: schema, name, primary key and columns. Queries
    /// name it through <see cref="FullDBName"/>, which lets the generator's dialect quote it.
    /// </summary>
    [Serializable]
    public class DatabaseTable : SerializorBase, PelneRex.Shared.DatabaseAccess.IDatabaseCatalogItem
    {
        private string _tableName = string.Empty;
        private string _schema = string.Empty;
        private string _primaryKey = string.Empty;
        private string? _displayName;
        private Guid _databaseID;
        private bool _isSynonym;
        private string _icon = string.Empty;
        private bool _isCommonTable;
        private List<DatabaseColumn> _databaseColumns = new List<DatabaseColumn>();

        public DatabaseTable()
        {
        }

        [SerializorProperty("tn")]
        public string TableName
        {
            get { return _tableName; }
            set
            {
                if (_tableName == value)
                {
                    return;
                }
                _tableName = value;
                RaisePropertyChanged("TableName");
            }
        }

        [SerializorProperty("s")]
        public string Schema
        {
            get { return _schema; }
            set
            {
                if (_schema == value)
                {
                    return;
                }
                _schema = value;
                RaisePropertyChanged("Schema");
            }
        }

        /// <summary>The name of the primary key column, empty when the table has none.</summary>
        [SerializorProperty("pk")]
        public string PrimaryKey
        {
            get { return _primaryKey; }
            set
            {
                if (_primaryKey == value)
                {
                    return;
                }
                _primaryKey = value;
                RaisePropertyChanged("PrimaryKey");
            }
        }

        /// <summary>The column named by <see cref="PrimaryKey"/>, or null.</summary>
        public DatabaseColumn? PrimaryKeyColumn => string.IsNullOrEmpty(_primaryKey) ? null : GetColumn(_primaryKey);

        [SerializorProperty("dn")]
        public string DisplayName
        {
            get { return string.IsNullOrEmpty(_displayName) ? _tableName : _displayName; }
            set
            {
                if (_displayName == value)
                {
                    return;
                }
                _displayName = value;
                RaisePropertyChanged("DisplayName");
            }
        }

        /// <summary>When the database mapping last saw the table change (its modification date where the database keeps one).</summary>
        public DateTime ModifiedDate { get; set; }

        [SerializorProperty("dbid")]
        public Guid DatabaseID
        {
            get { return _databaseID; }
            set
            {
                if (_databaseID == value)
                {
                    return;
                }
                _databaseID = value;
                RaisePropertyChanged("DatabaseID");
            }
        }

        [SerializorProperty("syn")]
        public bool IsSynonym
        {
            get { return _isSynonym; }
            set
            {
                if (_isSynonym == value)
                {
                    return;
                }
                _isSynonym = value;
                RaisePropertyChanged("IsSynonym");
            }
        }

        /// <summary>The name of the icon shown for the table (set for common tables; op_DatabaseTables.Icon).</summary>
        [SerializorProperty("ico")]
        public string Icon
        {
            get { return _icon; }
            set
            {
                if (_icon == value)
                {
                    return;
                }
                _icon = value ?? string.Empty;
                RaisePropertyChanged("Icon");
            }
        }

        /// <summary>Whether the table is one of the common tables offered first to the users (op_DatabaseTables.IsCommonTable).</summary>
        [SerializorProperty("ict")]
        public bool IsCommonTable
        {
            get { return _isCommonTable; }
            set
            {
                if (_isCommonTable == value)
                {
                    return;
                }
                _isCommonTable = value;
                RaisePropertyChanged("IsCommonTable");
            }
        }

        /// <summary>The database the table was catalogued from, when known.</summary>
        public Database? SourceDatabase { get; set; }

        [SerializorProperty("cols")]
        public List<DatabaseColumn> DatabaseColumns
        {
            get { return _databaseColumns; }
            set
            {
                _databaseColumns = value ?? new List<DatabaseColumn>();
                foreach (DatabaseColumn column in _databaseColumns)
                {
                    column.DatabaseTable = this;
                }
            }
        }

        public List<DatabaseColumn> Columns => _databaseColumns;

        /// <summary>The deserializer fills the column list in place, so each column is given its table here.</summary>
        protected override void AfterObjectDeserialization()
        {
            foreach (DatabaseColumn column in _databaseColumns)
            {
                column.DatabaseTable = this;
            }
        }

        /// <summary>The columns the table's rows are distributed on, for generators that support distribution keys.</summary>
        public List<string> DistributionKeys { get; } = new List<string>();

        /// <summary>Adds a distribution key column (once) when the generator supports distribution keys.</summary>
        public void AddDistributionKey(IQueryGenerator queryGenerator, string columnName)
        {
            if (queryGenerator.IsDistributionKeySupported && !DistributionKeys.Contains(columnName, StringComparer.OrdinalIgnoreCase))
            {
                DistributionKeys.Add(columnName);
            }
        }

        /// <summary>
        /// Adds a column to the table, or returns the column of that name (compared without case)
        /// if the table already has one.
        /// </summary>
        public DatabaseColumn AddColumn(string columnName, ColumnDataType dataType, string databaseDataType, int length)
        {
            DatabaseColumn? column = GetColumn(columnName);
            if (column != null)
            {
                return column;
            }
            column = new DatabaseColumn(this, columnName, dataType, databaseDataType, length);
            _databaseColumns.Add(column);
            RaisePropertyChanged("DatabaseColumns");
            return column;
        }

        /// <summary>As above, at the default length.</summary>
        public DatabaseColumn AddColumn(string columnName, ColumnDataType dataType, string databaseDataType)
        {
            return AddColumn(columnName, dataType, databaseDataType, 0);
        }

        /// <summary>As above, at the default length, with the column's flags (<see cref="DatabaseColumnFlags.None"/>: a plain column).</summary>
        public DatabaseColumn AddColumn(string columnName, ColumnDataType dataType, string databaseDataType, DatabaseColumnFlags flags)
        {
            return AddColumn(columnName, dataType, databaseDataType, 0);
        }

        /// <summary>
        /// As above, at the default length, with the fractional-second digits that a date and time column
        /// keeps (<see cref="DatabaseColumn.DateTimePrecision"/>; the create-table statements write it).
        /// </summary>
        public DatabaseColumn AddColumn(string name, ColumnDataType dataType, string databaseType, int? dateTimePrecision)
        {
            DatabaseColumn column = AddColumn(name, dataType, databaseType, 0);
            column.DateTimePrecision = dateTimePrecision;
            return column;
        }

        public DatabaseColumn AddColumn(string columnName, ColumnDataType dataType, int length)
        {
            return AddColumn(columnName, dataType, string.Empty, length);
        }

        /// <summary>As above, with no database type and the default length.</summary>
        public DatabaseColumn AddColumn(string columnName, ColumnDataType dataType)
        {
            return AddColumn(columnName, dataType, string.Empty, 0);
        }

        /// <summary>The column of that name (compared without case), or null.</summary>
        /// <summary>The keys of the list that are columns of this table (as <see cref="DatabaseKeys.GetKeysForTable"/>), as a key list.</summary>
        public DatabaseKeys KeysInTable(DatabaseKeys keys)
        {
            var result = new DatabaseKeys();
            foreach (DatabaseKey key in keys.GetKeysForTable(this))
            {
                result.Add(key);
            }
            return result;
        }

        public DatabaseColumn? GetColumn(string columnName)
        {
            if (string.IsNullOrEmpty(columnName))
            {
                return null;
            }
            return _databaseColumns.FirstOrDefault(c => string.Equals(c.ColumnName, columnName, StringComparison.OrdinalIgnoreCase));
        }

        public bool IsPrimaryKey(DatabaseColumn column)
        {
            return column != null && !string.IsNullOrEmpty(_primaryKey) &&
                   string.Equals(column.ColumnName, _primaryKey, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True when the named column of this table is its primary key.</summary>
        public bool IsPrimaryKey(string columnName)
        {
            return IsPrimaryKey(GetColumn(columnName));
        }

        /// <summary>The table name as the generator's dialect quotes it, without the schema.</summary>
        public string ShortDBName(IQueryGenerator queryGenerator)
        {
            return queryGenerator.GetDatabaseObjectIndentifier(_tableName);
        }

        /// <summary>Schema and table name, each quoted by the dialect; the table alone when there is no schema.</summary>
        public string FullDBName(IQueryGenerator queryGenerator)
        {
            if (string.IsNullOrEmpty(_schema))
            {
                return ShortDBName(queryGenerator);
            }
            return queryGenerator.GetDatabaseObjectIndentifier(_schema) + "." + ShortDBName(queryGenerator);
        }

        /// <summary>
        /// A resolution level of this table keyed on the named column; an empty name keys it on the
        /// primary key.
        /// </summary>
        public ResolutionLevel GetAsDefaultResolutionLevel(string? keyColumnName)
        {
            DatabaseColumn? key = string.IsNullOrEmpty(keyColumnName) ? PrimaryKeyColumn : GetColumn(keyColumnName);
            return new ResolutionLevel(_tableName, this, key);
        }

        /// <summary>
        /// Every column of this table as a column attribute, grouped at this table's resolution level
        /// keyed on the named column (the primary key when the name is empty).
        /// </summary>
        public PelneRex.Resonance.Attribute.AttributeGroup GetAsAttributeGroup(string? keyColumnName = null)
        {
            var group = new PelneRex.Resonance.Attribute.AttributeGroup(GetAsDefaultResolutionLevel(keyColumnName));
            foreach (var column in _databaseColumns)
            {
                group.Add(new PelneRex.Resonance.Attribute.AttributeColumn(column));
            }
            return group;
        }

        /// <summary>
        /// A selection rule of the given name over this table (at its primary key) holding no
        /// criteria yet, so it selects every row until criteria are added.
        /// </summary>
        public PelneRex.Resonance.SelectionRules.SelectionRule GetAsEmptySelection(string name)
        {
            return new PelneRex.Resonance.SelectionRules.SelectionRule(name, GetAsDefaultResolutionLevel(null));
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(_schema) ? _tableName : _schema + "." + _tableName;
        }
    }
}
