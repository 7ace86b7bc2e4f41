using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// What a rule counts or selects: rows of <see cref="DefaultTable"/> told apart by
    /// <see cref="ResolutionKey"/> (e.g. one contact per customer ID).
    /// </summary>
    [Serializable]
    public class ResolutionLevel : SerializationCollectionItem, IDatabaseResolution
    {
        private DatabaseTable? _defaultTable;
        private DatabaseColumn? _resolutionKey;

        public ResolutionLevel()
        {
        }

        public override Type GetParentCollectionType() => typeof(ResolutionLevels);

        public override bool HasDependentObject(ISerializationCollectionItem depObj) => false;

        /// <summary>A resolution level of the table keyed on its primary key.</summary>
        public ResolutionLevel(DatabaseTable table)
            : this(table?.TableName ?? string.Empty, table, table?.PrimaryKeyColumn)
        {
        }

        public ResolutionLevel(DatabaseTable table, DatabaseColumn? resolutionKey)
            : this(table?.TableName ?? string.Empty, table, resolutionKey)
        {
        }

        public ResolutionLevel(string name, DatabaseTable table)
            : this(name, table, table?.PrimaryKeyColumn)
        {
        }

        public ResolutionLevel(string name, DatabaseTable? table, DatabaseColumn? resolutionKey)
        {
            Name = name;
            _defaultTable = table;
            _resolutionKey = resolutionKey;
        }

        /// <summary>
        /// A level that resolves on a database key: its column is the key's column of the table, and
        /// the key itself is kept as the level's ResolutionDatabaseKey.
        /// </summary>
        public ResolutionLevel(string name, DatabaseTable table, DatabaseKey resolutionDatabaseKey)
            : this(name, table, table.GetColumn(resolutionDatabaseKey.DatabaseColumnName))
        {
            _resolutionDatabaseKey = resolutionDatabaseKey;
        }

        [SerializorProperty("dt")]
        public DatabaseTable? DefaultTable
        {
            get { return _defaultTable; }
            set
            {
                if (_defaultTable == value)
                {
                    return;
                }
                _defaultTable = value;
                RaisePropertyChanged("DefaultTable");
            }
        }

        /// <summary>The column that tells the rows apart; null when none is set.</summary>
        [SerializorProperty("rk")]
        public DatabaseColumn? ResolutionKey
        {
            get { return _resolutionKey; }
            set
            {
                if (_resolutionKey == value)
                {
                    return;
                }
                _resolutionKey = value;
                RaisePropertyChanged("ResolutionKey");
            }
        }

        /// <summary>The resolution level that new audiences and channels use when none is chosen.</summary>
        [SerializorProperty("def")]
        public bool IsDefault { get; set; }

        private DatabaseKey? _resolutionDatabaseKey;

        /// <summary>
        /// The database key the level resolves on: the one set (an audience's key override), else
        /// one named after the key column; null when there is neither.
        /// </summary>
        public DatabaseKey? ResolutionDatabaseKey
        {
            get => _resolutionDatabaseKey ?? (_resolutionKey == null ? null : new DatabaseKey { Name = _resolutionKey.ColumnName, DatabaseColumnName = _resolutionKey.ColumnName });
            set => _resolutionDatabaseKey = value;
        }

        /// <summary>The database of the default table; null when there is no default table.</summary>
        public Guid? DatabaseID => _defaultTable?.DatabaseID;

        public Database SourceDatabase => _defaultTable?.SourceDatabase!;

        /// <summary>True when the key names one row of the default table (it is the table's primary key), so a join on it is one to one.</summary>
        public bool IsKeyUnique => _resolutionKey != null && _defaultTable != null &&
            string.Equals(_defaultTable.PrimaryKey, _resolutionKey.ColumnName, StringComparison.OrdinalIgnoreCase);

        public ResolutionLevel Copy()
        {
            return new ResolutionLevel(Name, _defaultTable, _resolutionKey) { ID = ID, Description = Description, ResolutionDatabaseKey = _resolutionDatabaseKey };
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
