using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using AuxiliaryDatabase = PelneRex.Shared.DataModels.Client.AuxiliaryDatabase;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// The database catalog kept in a tenant's operational database (op_DatabaseTables,
    /// op_DatabaseColumns, op_AuxiliaryDatabases), read and written through the ClientOpsContext.
    /// Rows handed out are tracked: changes made to them are saved by SubmitChanges.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public sealed class DatabaseObjectsDataContext : IDisposable
    {
        /// <summary>
        /// Creates and owns its own context, so Dispose releases it.
        /// </summary>
        public DatabaseObjectsDataContext(string connectionString)
            : this(connectionString, true)
        {
        }

        public DatabaseObjectsDataContext(string connectionString, bool isAutomaticallyReplicating)
        {
            Context = ContextHelper.GetClientOpsContext(connectionString);
            CanDispose = true;
            IsAutomaticallyReplicating = isAutomaticallyReplicating;
        }

        /// <summary>
        /// Borrows a context owned by the caller, which must dispose it; Dispose leaves it open.
        /// </summary>
        public DatabaseObjectsDataContext(ClientOpsContext context)
        {
            Context = context;
            CanDispose = false;
            IsAutomaticallyReplicating = true;
        }

        public bool CanDispose { get; set; }

        public bool IsAutomaticallyReplicating { get; }

        public ClientOpsContext Context { get; }

        public DbSet<AuxiliaryDatabase> op_AuxiliaryDatabases => Context.AuxiliaryDatabases;

        public DbSet<DBDatabaseTable> op_DatabaseTables => Context.DatabaseTables;

        public DbSet<DBDatabaseColumn> op_DatabaseColumns => Context.DatabaseColumns;

        /// <summary>The cached value lists of attributes (by table), with their refresh state.</summary>
        public DbSet<PelneRex.Shared.DataModels.Client.AttributeValues> db_AttributeValues => Context.AttributeValues;

        /// <summary>The catalog rows of the tables of a database.</summary>
        public List<DBDatabaseTable> GetDBTables(Guid databaseID)
        {
            return Context.DatabaseTables.Where(t => t.DatabaseID == databaseID).ToList();
        }

        /// <summary>The catalog rows of the tables of one schema of a database.</summary>
        public List<DBDatabaseTable> GetDBTables(Guid databaseID, string schema)
        {
            return Context.DatabaseTables.Where(t => t.DatabaseID == databaseID && t.Schema == schema).ToList();
        }

        /// <summary>
        /// The catalogued column of a table (names compared without case), on a table that holds
        /// the catalogued table's name, schema, database and primary key. A missing column gives
        /// null, or an error when throwNotExistsException is set.
        /// </summary>
        public DatabaseColumn? GetColumn(string tableName, string columnName, bool throwNotExistsException)
        {
            var row = Context.DatabaseColumns.AsNoTracking()
                .Include(c => c.DatabaseTable)
                .Where(c => c.TableName.ToLower() == tableName.ToLower() && c.ColumnName.ToLower() == columnName.ToLower())
                .FirstOrDefault();
            if (row == null)
            {
                if (throwNotExistsException)
                {
                    throw PelneRexException.ArgumentException($"{tableName}.{columnName}");
                }
                return null;
            }

            var table = new DatabaseTable
            {
                TableName = row.TableName,
                Schema = row.Schema,
                DatabaseID = row.DatabaseID,
            };
            if (row.DatabaseTable != null)
            {
                table.PrimaryKey = row.DatabaseTable.PrimaryKey ?? string.Empty;
                if (!string.IsNullOrEmpty(row.DatabaseTable.DisplayName))
                {
                    table.DisplayName = row.DatabaseTable.DisplayName;
                }
            }
            return table.AddColumn(row.ColumnName, (ColumnDataType)row.DataTypeInt, row.DatabaseDataType, row.Length ?? 0);
        }

        /// <summary>
        /// The catalogued table of the main database, with its columns; see
        /// <see cref="GetTable(ConnectionStrings, Guid, string, string, bool, bool)"/>.
        /// </summary>
        public DatabaseTable? GetTable(ConnectionStrings connectionStrings, string schema, string tableName, bool ignoreCase = false, bool throwNotExistsException = false)
        {
            return GetTable(connectionStrings, DatabaseAdapterFactory.MainDatabaseID, schema, tableName, ignoreCase, throwNotExistsException);
        }

        /// <summary>
        /// The catalogued table of a database (schema and name; the schema is not compared when empty), with its
        /// columns, as the database mappings last wrote it. Names are compared without case when
        /// <paramref name="ignoreCase"/> is set (standardized names of offer history tables). A table not in the
        /// catalog gives null, or an error when <paramref name="throwNotExistsException"/> is set.
        /// </summary>
        public DatabaseTable? GetTable(ConnectionStrings connectionStrings, Guid databaseID, string schema, string tableName, bool ignoreCase, bool throwNotExistsException)
        {
            IQueryable<DBDatabaseTable> rows = Context.DatabaseTables.AsNoTracking().Include(t => t.DatabaseColumns).Where(t => t.DatabaseID == databaseID);
            if (ignoreCase)
            {
                rows = rows.Where(t => t.TableName.ToLower() == tableName.ToLower());
                if (!string.IsNullOrEmpty(schema))
                {
                    rows = rows.Where(t => t.Schema.ToLower() == schema.ToLower());
                }
            }
            else
            {
                rows = rows.Where(t => t.TableName == tableName);
                if (!string.IsNullOrEmpty(schema))
                {
                    rows = rows.Where(t => t.Schema == schema);
                }
            }
            var row = rows.FirstOrDefault();
            if (row == null)
            {
                if (throwNotExistsException)
                {
                    throw PelneRexException.ArgumentException(string.IsNullOrEmpty(schema) ? tableName : $"{schema}.{tableName}");
                }
                return null;
            }
            return ToDatabaseTable(row);
        }

        /// <summary>The catalogued tables of a database, with their columns; LastUpdated is the newest table change.</summary>
        public DatabaseTableCollection GetTableCollection(Guid databaseID)
        {
            var rows = Context.DatabaseTables.AsNoTracking().Include(t => t.DatabaseColumns).Where(t => t.DatabaseID == databaseID).ToList();
            var collection = new DatabaseTableCollection { DatabaseID = databaseID };
            collection.AddRange(rows.Select(ToDatabaseTable));
            collection.LastUpdated = rows.Count == 0 ? DateTime.MinValue : rows.Max(r => r.ModifiedDate);
            return collection;
        }

        /// <summary>The catalogued tables of a database (see <see cref="GetTableCollection(Guid)"/>), each pointing back to it.</summary>
        public DatabaseTableCollection GetTableCollection(Database database)
        {
            var collection = GetTableCollection(database.ID);
            foreach (var table in collection)
            {
                table.SourceDatabase = database;
            }
            return collection;
        }

        /// <summary>The newest change to the catalogued tables of the databases; null when they have none.</summary>
        public DateTime? GetLatestUpdateDate(List<Guid> databaseIDs)
        {
            return Context.DatabaseTables.Where(t => databaseIDs.Contains(t.DatabaseID)).Max(t => (DateTime?)t.ModifiedDate);
        }

        private static DatabaseTable ToDatabaseTable(DBDatabaseTable row)
        {
            var table = new DatabaseTable
            {
                TableName = row.TableName,
                Schema = row.Schema,
                DatabaseID = row.DatabaseID,
                PrimaryKey = row.PrimaryKey ?? string.Empty,
            };
            if (!string.IsNullOrEmpty(row.DisplayName))
            {
                table.DisplayName = row.DisplayName;
            }
            foreach (var column in row.DatabaseColumns ?? new List<DBDatabaseColumn>())
            {
                table.AddColumn(column.ColumnName, (ColumnDataType)column.DataTypeInt, column.DatabaseDataType, column.Length ?? 0);
            }
            return table;
        }

        /// <summary>
        /// Does nothing while Context is null.
        /// </summary>
        public void SubmitChanges()
        {
            Context?.SaveChanges();
        }

        /// <summary>
        /// Disposes only a context this instance created.
        /// </summary>
        public void Dispose()
        {
            if (CanDispose)
            {
                Context?.Dispose();
            }
        }
    }
}
