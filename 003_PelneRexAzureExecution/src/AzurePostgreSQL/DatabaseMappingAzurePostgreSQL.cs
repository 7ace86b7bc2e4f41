/*
 * Reads schema metadata from a PostgreSQL database and turns it into the mapping layer's table,
 * column, index, join and primary-key objects. Each overriding method builds a catalog query,
 * either inline or from an embedded SQL template filled in with string.Format, runs it through a
 * database access object, and walks the returned DataTable rows. Column rows pass through one
 * shared converter that splits a declared type such as "numeric(10,2)" into a base name, a size
 * and a column category. Schema and table names go into the SQL as literals with single quotes
 * doubled, and the overrides log any exception before rethrowing it.
 */
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Reflection;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ClientAccess;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseMapping;

namespace PelneRex.Azure.Execution.AzurePostgreSQL;

/// <summary>
/// PostgreSQL flavour of the database mapping; the inherited MainDBAccess and DatabaseID are used
/// by the queries and stamped on each produced object.
/// </summary>
[Serializable]
public class DatabaseMappingAzurePostgreSQL : DatabaseMappingBase
{
    public DatabaseMappingAzurePostgreSQL(ConnectionStrings connectionStrings, IDatabaseAccess mainDatabaseAccess, Guid databaseId)
        : base(connectionStrings, mainDatabaseAccess, databaseId)
    {
    }

    /// <summary>
    /// Returns one DatabaseTable per row of the table-and-view template for the given schema; an
    /// empty result gives an empty list.
    /// </summary>
    public override List<DatabaseTable> GetTableList(string tableSchema)
    {
        try
        {
            List<DatabaseTable> databaseTableList = new List<DatabaseTable>();

            //Simple query to get all tables
            string queryString = string.Format(EmbeddedResourceManager.GetResourceContent("NonTranslatable.sql_alltablesandviews.sql"), tableSchema?.Replace("'", "''"));

            // The template above has a {0} placeholder for the schema, so any literal brace in it
            // must be doubled for string.Format, and a null schema is inserted as an empty string.
            DataTable tableNames = this.MainDBAccess.GetDatatable(queryString);

            foreach (DataRow row in tableNames.Rows)
            {
                // Schema comes from the argument rather than the row, and ModifiedDate is the
                // local time of the read; a DBNull TableName makes the cast throw, which the catch
                // logs and rethrows.
                databaseTableList.Add(new DatabaseTable()
                {
                    TableName = (string)row["TableName"],
                    Schema = tableSchema,
                    ModifiedDate = DateTime.Now,
                    DatabaseID = DatabaseID
                });
            }
            return databaseTableList;
        }
        catch (Exception e)
        {
            // Rethrowing with "throw;" keeps the original exception and stack trace for callers;
            // the other overrides end the same way.
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Lists, for the given schemas, each index on an ordinary table together with the names of its
    /// columns, one DatabaseIndexInfo per index.
    /// </summary>
    [Localizable(false)]
    public override List<DatabaseIndexInfo> GetAllColumnIndexes(IDatabaseAccess databaseAccess, List<string> schemas)
    {
        try
        {
            var idxInfos = new List<DatabaseIndexInfo>();

            StringBuilder sql = new StringBuilder(128);
            // The catalog tables are joined implicitly: pg_index links a table (indrelid) to its
            // index (indexrelid), and a pg_attribute row matches when its attnum is one of the
            // index key numbers in indkey.
            sql.Append("SELECT n.nspname AS \"SchemaName\", t.relname AS \"TableName\", i.relname AS \"IndexName\", a.attname AS \"ColumnName\"");
            sql.Append(" FROM pg_class t, pg_class i, pg_index ix, pg_attribute a, pg_namespace n");
            sql.Append(" WHERE n.nspname IN (");
            var first = true;
            // Writes each schema as a quoted literal, comma separated, so ["public","sales"]
            // becomes IN ('public', 'sales') and a name like o'hara becomes 'o''hara'.
            foreach (var schema in schemas)
            {
                if (!first)
                {
                    sql.Append(", ");
                }
                sql.Append($"'{schema?.Replace("'", "''")}'");
                first = false;
            }
            sql.Append(")");
            sql.Append(" AND t.relkind = 'r'"); //Get only Tables.
            sql.Append(" AND n.oid = t.relnamespace");
            sql.Append(" AND t.oid = ix.indrelid");
            sql.Append(" AND i.oid = ix.indexrelid");
            sql.Append(" AND a.attrelid = t.oid");
            sql.Append(" AND a.attnum = ANY(ix.indkey)");
            // This ordering places all rows of one index next to each other, which the grouping
            // loop below depends on.
            sql.Append(" ORDER BY  n.nspname, t.relname, i.relname, a.attname");

            var result = databaseAccess.GetDatatable(sql.ToString());
            // Holds the index being filled; a new one starts whenever schema, table or index name
            // differs from the previous row. Rows (public, orders, orders_pkey, id), (public,
            // orders, ix_c, a), (public, orders, ix_c, b) give two entries, the second with
            // columns [a, b].
            DatabaseIndexInfo? idxInfo = null;
            foreach (DataRow r in result.Rows)
            {
                // Rows with any null field are skipped and do not end the current group.
                if (!DBNull.Value.Equals(r["SchemaName"]) &&
                    !DBNull.Value.Equals(r["TableName"]) &&
                    !DBNull.Value.Equals(r["IndexName"]) &&
                    !DBNull.Value.Equals(r["ColumnName"]))
                {
                    var schemaName = (string)r["SchemaName"];
                    var tableName = (string)r["TableName"];
                    var idxName = (string)r["IndexName"];
                    if (idxInfo == null
                        || schemaName != idxInfo.Schema
                        || tableName != idxInfo.TableName
                        || idxName != idxInfo.IndexName)
                    {
                        idxInfo = new DatabaseIndexInfo
                        {
                            Schema = schemaName,
                            TableName = tableName,
                            IndexName = idxName,
                        };
                        idxInfos.Add(idxInfo);
                    }
                    idxInfo.ColumnNames.Add((string)r["ColumnName"]);
                }
            }

            return idxInfos;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns every column of the schema through the all-columns template, converting each row
    /// with CreateDBColumnMappings; a null DataTable yields an empty list.
    /// </summary>
    public override List<DatabaseColumn> GetColumnList(string tableSchema)
    {
        try
        {
            List<DatabaseColumn> columnList = new List<DatabaseColumn>();

            string queryString = string.Format(EmbeddedResourceManager.GetResourceContent("NonTranslatable.sql_allcolumns.sql"), tableSchema?.Replace("'", "''"));

            var result = this.MainDBAccess.GetDatatable(queryString);

            if (result != null)
            {
                columnList.AddRange(result.Rows.OfType<DataRow>().Select(row =>
                {
                    // If the converter throws, for example on a size parameter that is not a
                    // number, the whole list is abandoned through the catch below, whereas
                    // GetTableColumns only drops that one column.
                    CreateDBColumnMappings(row, out int? length, out ColumnDataType nortaliaDataType,
                        out string databaseType);

                    // DatabaseDataType is whatever text the converter hands back, and
                    // Convert.ToInt16 turns a null length into 0.
                    return new DatabaseColumn
                    {
                        TableName = ((string)row["TableName"]).Trim(),
                        Schema = tableSchema,
                        ColumnName = ((string)row["ColumnName"]).Trim(),
                        DatabaseDataType = databaseType,
                        DataType = nortaliaDataType,
                        DatabaseID = this.DatabaseID,
                        Length = Convert.ToInt16(length)
                    };
                }));
            }
            return columnList;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Same conversion as GetColumnList but limited to one table, with schema and table filled into
    /// {0} and {1} of the filtered template.
    /// </summary>
    protected override List<DatabaseColumn> GetTableColumns(IDatabaseAccess databaseAccess, string tableSchema, string tableName)
    {
        try
        {
            List<DatabaseColumn> tableColumns = new List<DatabaseColumn>();

            string queryString = string.Format(EmbeddedResourceManager.GetResourceContent("NonTranslatable.sql_allcolumnsfilterebytable.sql"), tableSchema?.Replace("'", "''"), tableName?.Replace("'", "''"));

            var resultTable = this.MainDBAccess.GetDatatable(queryString);
            if (resultTable == null)
            {
                return tableColumns;
            }

            foreach (DataRow columnResult in resultTable.Rows)
            {
                // A row whose conversion throws comes back as null with hasError set, so that
                // column is left out while the remaining columns still load.
                DatabaseColumn currentColumn = RetrieveDatabaseColumn(columnResult, tableSchema, out var hasError);

                //If dataType is not supported then is not added to the database
                if (!hasError && currentColumn != null)
                {
                    tableColumns.Add(currentColumn);
                }
            }

            return tableColumns;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Adds a single-column join for each foreign key in the schema whose two tables are in the
    /// supplied collection and are not yet joined, and returns the same currentJoins list it was
    /// given.
    /// </summary>
    [Localizable(false)]
    protected override TableJoinList RefreshSimpleJoins(string tableSchema, TableJoinList currentJoins, DatabaseTableCollection tables)
    {
        try
        {
            //### FOREIGN KEY REFERENCES ###
            string reftableClause = @"CASE WHEN pg_get_constraintdef(c.oid) LIKE 'FOREIGN KEY %' THEN substring(pg_get_constraintdef(c.oid), 14, position(')' in pg_get_constraintdef(c.oid))-14) END AS ""ChildColumnName""";
            // The clause above cuts the referencing column out of the pg_get_constraintdef text:
            // after the 13 characters "FOREIGN KEY (", it reads from position 14 up to the first
            // ')'. For "FOREIGN KEY (order_id) REFERENCES orders(id)" the ')' is at 22, so
            // substring(…, 14, 8) gives order_id; this clause resolves the referenced table
            // through confrelid.
            string refColumnClause = @"CASE WHEN pg_get_constraintdef(c.oid) LIKE 'FOREIGN KEY %' THEN (SELECT p.relname FROM pg_class p WHERE p.oid = c.confrelid) END AS ""ParentTableName""";
            // Finds the referenced column by locating '(' in the text after position 14 and adding
            // 14 to land just after it, then reading up to the next ')'. In the example, '(' is at
            // 28 of the tail, reading starts at 42 and "id)" gives length 2, so id; a composite
            // key yields "a, b", which matches no single column.
            string joinKeysClause = @"CASE WHEN pg_get_constraintdef(c.oid) LIKE 'FOREIGN KEY %' THEN substring(pg_get_constraintdef(c.oid), position('(' in substring(pg_get_constraintdef(c.oid), 14))+14, position(')' in substring(pg_get_constraintdef(c.oid), position('(' in substring(pg_get_constraintdef(c.oid), 14))+14))-1) END AS ""ParentColumnName""";

            StringBuilder sql = new StringBuilder(128);
            // The constrained table's name comes from pg_class.relname, so names are unqualified
            // and both tables are looked up in tableSchema.
            sql.Append("SELECT (SELECT t.relname FROM pg_class t WHERE t.oid = c.conrelid) AS \"ChildTableName\"");
            sql.Append($", {reftableClause}");
            sql.Append($", {refColumnClause}");
            sql.Append($", {joinKeysClause}");
            sql.Append("FROM   pg_constraint c JOIN   pg_namespace n ON n.oid = c.connamespace ");
            sql.Append($"WHERE  contype IN ('f') AND pg_get_constraintdef(c.oid) LIKE 'FOREIGN KEY %' AND n.nspname = '{tableSchema?.Replace("'", "''")}' ");
            // Sorting by the definition text fixes the processing order, which decides which of
            // several foreign keys between the same two tables becomes the join.
            sql.Append("ORDER  BY pg_get_constraintdef(c.oid), conrelid::regclass::text, contype DESC;");

            var result = this.MainDBAccess.GetDatatable(sql.ToString());

            if (result != null)
            {
                //create joins
                foreach (DataRow row in result.Rows)
                {
                    if (row["ParentTableName"] != DBNull.Value && row["ChildTableName"] != DBNull.Value)
                    {
                        // Names are trimmed of whitespace and double quotes before the lookup in
                        // the supplied table collection.
                        DatabaseTable? parentTable = tables.ItemByTableName(tableSchema, row["ParentTableName"].ToString()?.Trim().Trim('"'));
                        DatabaseTable? childTable = tables.ItemByTableName(tableSchema, row["ChildTableName"].ToString()?.Trim().Trim('"'));
                        // JoinExists is checked by table names, so once a parent and child are
                        // joined, further foreign keys between them are ignored.
                        if (parentTable != null && childTable != null && !currentJoins.JoinExists(parentTable.TableName, childTable.TableName))
                        {
                            if (row["ParentColumnName"] != DBNull.Value && row["ChildColumnName"] != DBNull.Value)
                            {
                                // These names come from the constraint text, where PostgreSQL
                                // quotes identifiers that need it, which is why the surrounding
                                // double quotes are stripped.
                                DatabaseColumn? parentColumn = parentTable.GetColumn(row["ParentColumnName"].ToString()?.Trim().Trim('"'));
                                DatabaseColumn? childColumn = childTable.GetColumn(row["ChildColumnName"].ToString()?.Trim().Trim('"'));
                                // GetColumn may return null when the parsed name does not match a
                                // column exactly; no join is created in that case.
                                if (parentColumn != null && childColumn != null)
                                {
                                    // The referenced table is passed first and keyed by the
                                    // referenced column; the referencing table comes second with
                                    // its own column.
                                    TableJoinSimple j1 = new TableJoinSimple(parentTable, childTable);
                                    j1.AddJoinKeyPair(parentColumn, childColumn);

                                    //add join
                                    currentJoins.Add(j1);
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
        return currentJoins;
    }

    /// <summary>
    /// Fills in PrimaryKey for stored tables of the schema that have none, taking it from
    /// PostgreSQL's primary-key indexes; tables that already have a value are left unchanged.
    /// </summary>
    [Localizable(false)]
    public override void UpdateAllPrimaryKeys(DatabaseObjectsDataContext databaseContext, string tableSchema, string databaseName)
    {
        try
        {
            // Returns one row per column of each primary-key index on ordinary tables; pg_tables
            // is joined by name only to filter on schemaname.
            var queryResult = this.MainDBAccess.GetDatatable("SELECT t.relname as TableName, a.attname as ColumnName FROM pg_class t INNER JOIN pg_index ix ON(ix.indrelid = t.oid) INNER JOIN  pg_class i ON(i.oid = ix.indexrelid) INNER JOIN pg_attribute a ON(a.attrelid = t.oid) INNER JOIN pg_tables tbl on(tbl.tablename = t.relname) WHERE a.attnum = ANY(ix.indkey) AND t.relkind = 'r' AND ix.indisprimary = true AND tbl.schemaname = '" + tableSchema?.Replace("'", "''") + "'");
            if (queryResult == null)
            {
                return;
            }

            // Despite the variable name, this holds every stored table for the database and
            // schema; the blank check below picks the ones to fill.
            List<DBDatabaseTable> tablesWithNoPK = databaseContext.GetDBTables(this.DatabaseID, tableSchema);
            foreach (var table in tablesWithNoPK)
            {
                if (string.IsNullOrWhiteSpace(table.PrimaryKey))
                {
                    // The first row whose table name matches case-insensitively wins and the loop
                    // breaks, so a composite key records only one of its columns, the first in
                    // result order.
                    foreach (DataRow row in queryResult.Rows)
                    {
                        var tableName = Convert.ToString(row["TableName"]);
                        var primaryKeyName = Convert.ToString(row["ColumnName"]);

                        if (string.Equals(table.TableName, tableName, StringComparison.InvariantCultureIgnoreCase)
                            && !string.Equals(primaryKeyName, table.PrimaryKey))
                        {
                            // The change is made on the objects obtained from databaseContext;
                            // nothing here saves them.
                            table.PrimaryKey = primaryKeyName;
                            table.ModifiedDate = DateTime.Now;
                            break;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Converts one row's DATA_TYPE text into a lowercase declared type, a byte length and a
    /// ColumnDataType. The base name, the text before '(', drives both the length table and the
    /// category switch, and on exit databaseType is the full declared text again, except for
    /// numeric and real.
    /// </summary>
    [Localizable(false)]
    private void CreateDBColumnMappings(DataRow columnInfo, out int? length, out ColumnDataType nortaliaDataType, out string databaseType)
    {
        int intMaximumLength = 0;
        int intMaximumLengthPrecision = 0;
        // ToString on DBNull gives an empty string, so a missing type falls through to length 100
        // and the Binary category.
        var dataType = columnInfo["DATA_TYPE"].ToString()?.ToLower().Trim();
        databaseType = dataType?.ToLower();
        // IndexOf returns -1 when there is no '(', and a null index compares false with 0, so
        // plain types skip both parameter blocks.
        var startindex = dataType?.IndexOf('(', 0);

        //Type with length and precision
        if (startindex > 0)
        {
            var endIndex = dataType.IndexOf(')', startindex.Value);
            int delimiterIndex = dataType.IndexOf(',', startindex.Value);

            // Only a two-part parameter list is parsed here, into intMaximumLength and
            // intMaximumLengthPrecision; TryParse leaves 0 for text that is not a number.
            if (delimiterIndex > 0)
            {
                int.TryParse(dataType.Substring(startindex.Value + 1, delimiterIndex - startindex.Value - 1), out intMaximumLength);
                int.TryParse(dataType.Substring(delimiterIndex + 1, endIndex - delimiterIndex - 1), out intMaximumLengthPrecision);
            }
        }

        string maximumLength = string.Empty;

        // For "character varying(50)", maximumLength becomes "(50)", databaseType becomes
        // "character varying", and the trimmed "50" gives length 50. For "numeric(10,2)" the split
        // gives 10 and 2 and maximumLength is cleared, so the size comes from the type table
        // instead.
        if (startindex > 0)
        {
            //Type with parameters
            maximumLength = dataType.Substring(startindex.Value);
            databaseType = dataType.Replace(maximumLength, string.Empty).TrimEnd();
            maximumLength = maximumLength.TrimStart('(').TrimEnd(')');

            int delimiterIndex = maximumLength.IndexOf(",", StringComparison.Ordinal);
            //Type with length and precision
            if (delimiterIndex > 0)
            {
                var lengthsSplit = maximumLength.Split(',');
                int.TryParse(lengthsSplit[0], out intMaximumLength);
                int.TryParse(lengthsSplit[1], out intMaximumLengthPrecision);

                maximumLength = null;
            }
        }

        if (!string.IsNullOrEmpty(maximumLength))
        {
            // A single parameter is taken as the length itself; Convert.ToInt16 throws for text
            // that is not a number or exceeds 32767.
            length = Convert.ToInt16(maximumLength);
        }
        else
        {
            // Fixed storage sizes in bytes per base type name; geometric and network types get
            // their own sizes, and any unlisted type gets 100.
            if ("boolean".Equals(databaseType))
            {
                length = 1;
            }
            else if ("smallint".Equals(databaseType) || "smallserial".Equals(databaseType))
            {
                length = 2;
            }
            else if ("integer".Equals(databaseType) || "oid".Equals(databaseType) || "serial".Equals(databaseType) || "real".Equals(databaseType) || "date".Equals(databaseType)
                || "bytea".Equals(databaseType))
            {
                length = 4;
            }
            else if ("macaddr".Equals(databaseType))
            //MAC address source: https://www.postgresql.org/docs/8.3/datatype-net-types.html
            {
                length = 6;
            }
            else if ("bigint".Equals(databaseType) || "bigserial".Equals(databaseType) || "double precision".Equals(databaseType) || "pg_lsn".Equals(databaseType)
                    || "money".Equals(databaseType) || "abstime".Equals(databaseType) || "timestamp".Equals(databaseType) || "timestamptz".Equals(databaseType) || "time".Equals(databaseType)
                    || "timestamp without time zone".Equals(databaseType) || "timestamp with time zone".Equals(databaseType) || "time without time zone".Equals(databaseType))
            {
                length = 8;
            }
            else if ("timetz".Equals(databaseType) || "time with time zone".Equals(databaseType))
            {
                length = 12;
            }
            else if ("integer".Equals(databaseType) || "numeric".Equals(databaseType) || "point".Equals(databaseType))
            {
                length = 16;
            }
            else if ("cid".Equals(databaseType)
                || "cidr".Equals(databaseType)
                || "inet".Equals(databaseType))
            //Ipv4 address: source: https://www.postgresql.org/docs/8.3/datatype-net-types.html
            {
                length = 19;
            }
            else if ("circle".Equals(databaseType))
            {
                length = 24;
            }
            else if ("box".Equals(databaseType) ||
                    "line".Equals(databaseType) ||
                    "lseg".Equals(databaseType) ||
                    "path".Equals(databaseType))
            {
                length = 32;
            }
            else if ("polygon".Equals(databaseType))
            {
                length = 56;
            }
            else if ("json".Equals(databaseType) || "jsonb".Equals(databaseType))
            {
                // JSON types get 8000, the same value the cap below applies.
                length = 8000;
            }
            else
            {
                length = 100;
            }

            if (length > 8000)
            {
                length = 8000;
            }
        }


        // Picks the category from the base name: 64-bit integer types go to Double, money to
        // Decimal, and geometric, network, range, bit and text types to String. Anything not
        // listed, including names with an array suffix such as "integer[]", becomes Binary.
        switch (databaseType)
        {
            case "integer":
            case "oid":
            case "smallint":
            case "smallserial":
            case "serial":
                nortaliaDataType = ColumnDataType.Integer;
                break;
            case "bigint":
            case "pg_lsn":
            case "bigserial":
            case "double precision":
                nortaliaDataType = ColumnDataType.Double;
                break;
            case "money":
                nortaliaDataType = ColumnDataType.Decimal;
                break;
            case "numeric":
            case "real":
                nortaliaDataType = ColumnDataType.Double;
                // Rebuilds the type from its parsed parameters, so "numeric(10,2)" comes back as
                // "numeric(10, 2)" with a space. The non-empty name then returns early, skipping
                // the restore below, so these two types keep this rebuilt form.
                databaseType = intMaximumLength > 0 ? (intMaximumLengthPrecision > 0 ? databaseType + "(" + intMaximumLength + ", " + intMaximumLengthPrecision + ")" : databaseType + "(" + intMaximumLength + ")") : databaseType;
                if (!string.IsNullOrEmpty(databaseType))
                {
                    return;
                }
                break;
            case "boolean":
                nortaliaDataType = ColumnDataType.Bool;
                break;
            case "date":
                nortaliaDataType = ColumnDataType.Date;
                break;
            case "abstime":
            case "timestamptz":
            case "timestamp":
            case "timestamp with time zone":
            case "timestamp without time zone":
                nortaliaDataType = ColumnDataType.DateTime;
                break;
            case "timetz":
            case "time":
            case "time with time zone":
            case "time without time zone":
                nortaliaDataType = ColumnDataType.Time;
                break;
            case "macaddr":
            case "polygon":
            case "bit":
            case "box":
            case "cid":
            case "interval":
            case "numrange":
            case "bit varying":
            case "circle":
            case "character":
            case "daterange":
            case "int4range":
            case "int8range":
            case "bytea":
            case "jsonb":
            case "point":
            case "text":
            case "cidr":
            case "inet":
            case "json":
            case "line":
            case "lseg":
            case "path":
            case "character varying":
                nortaliaDataType = ColumnDataType.String;
                break;
            default:
                nortaliaDataType = ColumnDataType.Binary;
                break;
        }

        //Restore original database type
        databaseType = dataType;
    }

    /// <summary>
    /// Builds a DatabaseColumn from one row of the per-table template; any exception is logged and
    /// turned into a null result with hasError true instead of being rethrown.
    /// </summary>
    private DatabaseColumn RetrieveDatabaseColumn(DataRow columnResult, string schema, out bool hasError)
    {
        hasError = false;
        var currentColumn = new DatabaseColumn();
        try
        {
            currentColumn.ColumnName = columnResult["ColumnName"].ToString()?.Trim();
            currentColumn.TableName = columnResult["TableName"].ToString()?.Trim();
            currentColumn.Schema = schema;
            currentColumn.DatabaseID = this.DatabaseID;

            CreateDBColumnMappings(columnResult, out int? length, out ColumnDataType nortaliaDataType, out string databaseType);

            currentColumn.DataType = nortaliaDataType;
            currentColumn.DataTypeInt = (int)nortaliaDataType;
            currentColumn.DatabaseDataType = databaseType;

            // The converter sets length on every path, so this check holds whenever no exception
            // occurred.
            if (length.HasValue)
            {
                currentColumn.Length = length.Value;
            }

        }
        catch (Exception e)
        {
            hasError = true;
            LoggerHelper.HandleException(e, "Business Error");
            return null;
        }

        return currentColumn;
    }

}

/// <summary>
/// Reads SQL templates shipped inside this assembly as embedded resources.
/// </summary>
internal static class EmbeddedResourceManager
{
    public static string GetResourceContent(string resourceName)
    {
        Assembly assembly = Assembly.GetExecutingAssembly();

        // The name is prefixed with this class's namespace, so
        // "NonTranslatable.sql_allcolumns.sql" resolves to
        // "PelneRex.Azure.Execution.AzurePostgreSQL.NonTranslatable.sql_allcolumns.sql"; the
        // resource must be embedded under exactly that name.
        string resourcePath = typeof(EmbeddedResourceManager).Namespace + "." + resourceName;

        using (Stream stream = assembly.GetManifestResourceStream(resourcePath))
        {
            // A missing resource gives a null stream, which is turned into an exception naming the
            // path searched.
            if (stream == null)
            {
                throw PelneRexException.NullReferenceException(resourcePath);
            }

            using (StreamReader reader = new StreamReader(stream))
            {
                // The whole resource is returned as one string, decoded by StreamReader's default
                // UTF-8 handling.
                return reader.ReadToEnd();
            }
        }
    }
}
