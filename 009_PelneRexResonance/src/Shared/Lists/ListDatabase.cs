using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data;

namespace PelneRex.Resonance.Shared.Lists
{
    /// <summary>
    /// A managed list read from a database: the distinct values of a table's column, each shown by
    /// the name column where one is set, and belonging under the filter column's value where one is
    /// set. Its values are cached (op_ValueListCache) and kept fresh by DatabaseListCacheTask unless
    /// DisableValueCache is set.
    /// </summary>
    public class ListDatabase : ManagedListBase
    {
        private Guid? _databaseID;
        private string _tableSchema;
        private string _tableName;
        private string _valueColumn;
        private string _nameColumn;
        private string _filterColumn;
        private bool _disableValueCache;

        /// <summary>
        /// The database the table is in; null for the client's main database.
        /// </summary>
        [SerializorProperty("dbID")]
        public Guid? ListDatabaseID
        {
            get { return _databaseID; }
            set { if (_databaseID != value) { _databaseID = value; RaisePropertyChanged("ListDatabaseID"); } }
        }

        public override Guid? DatabaseID => _databaseID ?? DatabaseAdapterFactory.MainDatabaseID;

        [SerializorProperty("sch")]
        public string TableSchema
        {
            get { return _tableSchema; }
            set { if (_tableSchema != value) { _tableSchema = value; RaisePropertyChanged("TableSchema"); } }
        }

        [SerializorProperty("tbl")]
        public string TableName
        {
            get { return _tableName; }
            set { if (_tableName != value) { _tableName = value; RaisePropertyChanged("TableName"); } }
        }

        [SerializorProperty("vCol")]
        public string ValueColumn
        {
            get { return _valueColumn; }
            set { if (_valueColumn != value) { _valueColumn = value; RaisePropertyChanged("ValueColumn"); } }
        }

        [SerializorProperty("nCol")]
        public string NameColumn
        {
            get { return _nameColumn; }
            set { if (_nameColumn != value) { _nameColumn = value; RaisePropertyChanged("NameColumn"); } }
        }

        [SerializorProperty("fCol")]
        public string FilterColumn
        {
            get { return _filterColumn; }
            set { if (_filterColumn != value) { _filterColumn = value; RaisePropertyChanged("FilterColumn"); RaisePropertyChanged(this, "IsFilterValuesSupported", false); } }
        }

        /// <summary>
        /// Values are read from the database each time rather than kept in the value list cache.
        /// </summary>
        [SerializorProperty("dVC")]
        public bool DisableValueCache
        {
            get { return _disableValueCache; }
            set { if (_disableValueCache != value) { _disableValueCache = value; RaisePropertyChanged("DisableValueCache"); } }
        }

        public override bool IsFilterValuesSupported => !string.IsNullOrEmpty(_filterColumn);

        /// <summary>
        /// Reads the column's distinct values (with their names and filter values) through the
        /// adapter of the list's database, ordered by name.
        /// </summary>
        public override List<ListItem> GetLatestList(DatabaseConnectionDetails connectionDetails)
        {
            var objects = connectionDetails.DatabaseObjects;
            if (DatabaseID != connectionDetails.DatabaseID && connectionDetails.ClientID.HasValue)
            {
                objects = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(connectionDetails.ClientID.Value, DatabaseID).DatabaseObjects;
            }

            var qg = objects.QueryGenerator;
            var value = qg.GetDatabaseObjectIndentifier(_valueColumn);
            var name = string.IsNullOrEmpty(_nameColumn) ? value : qg.GetDatabaseObjectIndentifier(_nameColumn);
            var columns = string.Format("{0} AS ListValue, {1} AS ListName", value, name);
            if (IsFilterValuesSupported)
            {
                columns += string.Format(", {0} AS ListFilter", qg.GetDatabaseObjectIndentifier(_filterColumn));
            }
            var table = string.IsNullOrEmpty(_tableSchema)
                ? qg.GetDatabaseObjectIndentifier(_tableName)
                : qg.GetDatabaseObjectIndentifier(_tableSchema) + "." + qg.GetDatabaseObjectIndentifier(_tableName);
            var query = string.Format("SELECT DISTINCT {0} FROM {1} ORDER BY ListName, ListValue", columns, table);

            var items = new List<ListItem>();
            foreach (DataRow row in objects.DatabaseAccess.GetDatatable(new List<string> { query }).Rows)
            {
                items.Add(new ListItem
                {
                    Value = row["ListValue"] == DBNull.Value ? null : Convert.ToString(row["ListValue"]),
                    Name = row["ListName"] == DBNull.Value ? string.Empty : Convert.ToString(row["ListName"]),
                    FilterValue = IsFilterValuesSupported && row["ListFilter"] != DBNull.Value ? row["ListFilter"] : null
                });
            }
            return items;
        }
    }
}
