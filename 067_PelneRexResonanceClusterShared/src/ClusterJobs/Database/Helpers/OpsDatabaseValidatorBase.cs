/*
 * Base for provider-specific database validators: subclasses supply connections, commands, SQL
 * text and schema reads, and the base uses them to check database existence. The base also loads
 * JSON files that describe tables to create and rows to insert, and throws when a path is missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public abstract class OpsDatabaseValidatorBase : IOpsDatabaseValidator
    {
        public abstract OpDatabaseType DatabaseType { get; }
        public abstract string GetDatabaseName(string connectionString);
        public abstract OperationalTables GetOperationalTables(IDbConnection connection);
        public abstract List<TableInsertDataValue> GetTableInsertValues(IDbConnection connection, string tablename, string primaryKey);

        public abstract IDbConnection GetConnection(string connectionString);
        public abstract IDbCommand GetCommand(IDbConnection connection, string commandSQL);
        protected abstract string GetSQL_DatabaseExists(string dbName);
        protected abstract string GetSQL_GetTableContents(string tablename, string primaryKey);

        public bool DatabaseExists(IDbConnection connection, string dbName)
        {
            using var c = GetCommand(connection, GetSQL_DatabaseExists(dbName));
            // The query's scalar result is read as a count, and any value above zero means the
            // database exists.
            var count = Convert.ToInt32(c.ExecuteScalar());
            return count > 0;
        }

        /// <summary>
        /// Nullable values are compared exactly, so two nulls count as equal; subclasses can
        /// override this to accept equivalent types.
        /// </summary>
        public virtual bool ValidateFieldType(FieldType? actual, FieldType? expected)
        {
            return actual == expected;
        }

        public abstract bool ValidateIndexDirection { get; }

        public CreateTableConfig GetCreateTableDoc(string filePath)
        {
            if (!File.Exists(filePath))
                throw PelneRexException.WithMessage($"{filePath} not found");
            var fileContent = File.ReadAllText(filePath);
                return JsonConvert.DeserializeObject<CreateTableConfig>(fileContent);
        }

        public TableInsertData GetTableInsertData(string filePath)
        {
            if (!File.Exists(filePath))
                throw PelneRexException.WithMessage($"{filePath} not found");

            // The file name sets the table name, so Users.json yields table Users. The whole file
            // must parse as a single JSON object.
            string tableName = Path.GetFileNameWithoutExtension(filePath);
            var insertValues = JObject.Parse(File.ReadAllText(filePath));

            return new TableInsertData { TableName = tableName, InsertObject = insertValues };
        }
    }
}
