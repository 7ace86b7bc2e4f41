/*
 * Audits the stored table joins against the live database metadata and returns a plain-text
 * report. Execute takes the database and join collections from the session when they are there,
 * and otherwise loads them from the operation database. It then groups joins by the database of
 * their first table and writes one section per database. Each section checks simple joins for
 * missing tables, missing columns and mismatched key data types, flags multiple joins that use
 * simple joins no longer in the join list, and checks index coverage where the database supports
 * indexing. A failure inside one database's section is logged and noted in the report, so later
 * databases are still audited; any failure outside that loop is logged and rethrown.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using PelneRex.Shared;
using PelneRex.Shared.Logging;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

/// <summary>
/// Runs as a client job; its only member here is the Execute override, which builds the whole
/// report in a single pass.
/// </summary>
public class JoinsAuditJob : ClientJobBase
{
    [SuppressMessage("sonar", "csharpsquid:S2376", Justification = "Exceptions are redirected to specific messages instead.")]
    public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
    {
        try
        {
            Databases? dbs = null;
            TableJoinList? joins = null;
            // Session copies take priority; each collection is read only if the session holds one
            // of that type, so either, both or neither may come from the session.
            if (Session != null)
            {
                if (Session.ContainsSerializationCollection(typeof(Databases)))
                {
                    dbs = (Databases)Session.GetSerializationCollection(typeof(Databases));
                }
                if (Session.ContainsSerializationCollection(typeof(TableJoinList)))
                {
                    joins = (TableJoinList)Session.GetSerializationCollection(typeof(TableJoinList));
                }
            }

            // The database collection is loaded from the operation database only when the session
            // did not supply it, so dbs is never null below this point.
            if (dbs == null)
            {
                dbs = CollectionPersistence.GetObjectCollection<Databases>(
                    connectionDetails.ConnectionStrings.OperationDatabase,
                    false);
            }
            if (joins == null)
            {
                joins = CollectionPersistence.GetObjectCollection<TableJoinList>(
                    connectionDetails.ConnectionStrings.OperationDatabase,
                    false);
                // Freshly loaded joins are passed the database collection through a temporary
                // SessionObjects that holds only dbs; joins taken from the session skip this step.
                var sessionObjects = new SessionObjects();
                sessionObjects.AddSerializationCollection(dbs);
                joins.UpdateFromSessionObjects(sessionObjects);
            }

            // Covers every join type, simple and multiple, but leaves out auxiliary joins and
            // joins with no first table; Distinct means each database gets exactly one section, in
            // first-seen order.
            var databaseIDs = joins
                .Where(j => j.Table1 != null && !j.IsAuxiliaryToPrimaryJoin)
                .Select(j => j.Table1!.DatabaseID)
                .Distinct();

            // 128 is only the starting capacity; the builder grows as lines are appended.
            var output = new StringBuilder(128);
            output.AppendLine("JOINS REPORT");
            output.AppendLine("");

            foreach (var databaseID in databaseIDs)
            {
                // Each database gets its own try, so an error in one section adds an error line
                // and the loop moves on to the next database.
                try
                {
                    var schemas = new List<string>();
                    // For the main database the caller's connection details are used as they are;
                    // for any other database td is replaced with details built for that database.
                    var td = connectionDetails;
                    string tdName = "Data Warehouse";
                    // The main database audits its default schema, plus its write schema when the
                    // two differ; the comparison ignores case, so "Sales" and "SALES" give a
                    // single schema.
                    if (databaseID == DatabaseAdapterFactory.MainDatabaseID)
                    {
                        schemas.Add(td.DatabaseObjects.QueryGenerator.DefaultSchema);
                        if (!connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema.Equals(
                            connectionDetails.DatabaseObjects.QueryGenerator.DefaultSchema,
                            StringComparison.InvariantCultureIgnoreCase))
                        {
                            schemas.Add(connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema);
                        }
                    }
                    else
                    {
                        // The details for another database are built before it is looked up in
                        // dbs; if the lookup then fails, the whole database is skipped and writes
                        // no section at all, not even a heading.
                        td = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                            connectionDetails.ConnectionStrings.ClientID,
                            databaseID,
                            false,
                            connectionDetails?.ConnectionContext?.Clone(databaseID));
                        schemas.Add(td.DatabaseObjects.QueryGenerator.DefaultSchema);
                        var db = dbs.GetObject(databaseID);
                        if (db == null)
                        {
                            continue;
                        }
                        tdName = db.Name;
                    }

                    output.AppendLine($"Database: {tdName}");
                    output.AppendLine("");

                    // Only simple joins are audited here, sorted by name; ToList makes a mutable
                    // list because joins with a missing table are removed from it later.
                    var joinsInDatabase = joins
                        .Where(j => j is TableJoinSimple &&
                            j.Table1 != null &&
                            !j.IsAuxiliaryToPrimaryJoin &&
                            j.Table1.DatabaseID == databaseID)
                        .OrderBy(j => j.Name)
                        .ToList();

                    // With no simple joins the section ends here, so the multiple-join and index
                    // checks are also skipped; a database whose only joins are multiple joins gets
                    // just the "No joins found" line.
                    if (!joinsInDatabase.Any())
                    {
                        output.AppendLine($" - No joins found");
                        output.AppendLine("");
                        output.AppendLine("");
                        continue;
                    }

                    // The table list is gathered once per database from every audited schema, and
                    // each join is matched against it by schema and table name, ignoring case.
                    var tableList = new List<DatabaseTable>();
                    foreach (var schema in schemas)
                    {
                        tableList.AddRange(td.DatabaseObjects.DatabaseMapping.GetTableList(schema));
                    }
                    // Keyed by lowercase "schema.table", so each table's columns are fetched at
                    // most once per database, however many joins use it.
                    var tableCache = new Dictionary<string, List<DatabaseColumn>>();

                    var hasIssues = false;

                    // Iterates over a copy because joinsInDatabase.Remove is called inside the
                    // loop, and changing a list while iterating it directly would throw.
                    foreach (var j in joinsInDatabase.ToList())
                    {
                        var join = (TableJoinSimple)j;
                        // If the first table is missing, the second is not checked and only one
                        // "Missing table" line is written; a null schema or table name skips this
                        // test rather than counting as missing.
                        if (join.Table1 != null &&
                            join.Table1.Schema != null &&
                            join.Table1.TableName != null &&
                            !tableList.Where(t => join.Table1.TableName.Equals(t.TableName, StringComparison.InvariantCultureIgnoreCase)
                                && join.Table1.Schema.Equals(t.Schema, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            output.AppendLine($" - Missing table  - {join.Name} - {join.Table1.TableName}");
                            // Removing the join keeps it out of the index checks, since index
                            // lookups on a table that does not exist would only add noise.
                            joinsInDatabase.Remove(join);
                            hasIssues = true;
                        }
                        else if (join.Table2 != null &&
                            join.Table2.Schema != null &&
                            join.Table2.TableName != null &&
                            !tableList.Where(t => join.Table2.TableName.Equals(t.TableName, StringComparison.InvariantCultureIgnoreCase)
                                && join.Table2.Schema.Equals(t.Schema, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            output.AppendLine($" - Missing table  - {join.Name} - {join.Table2.TableName}");
                            joinsInDatabase.Remove(join);
                            hasIssues = true;
                        }
                        else
                        {
                            // Reached only when neither table is reported missing; the column
                            // lists of both tables are fetched into the cache before the key pairs
                            // are checked.
                            if (join.Table1 != null &&
                                join.Table1.Schema != null &&
                                join.Table1.TableName != null)
                            {
                                var table1Key = $"{join.Table1.Schema}.{join.Table1.TableName}".ToLower();
                                if (!tableCache.ContainsKey(table1Key))
                                {
                                    tableCache.Add(table1Key, td.DatabaseObjects.DatabaseMapping.GeTableColumns(join.Table1.Schema, join.Table1.TableName));
                                }
                            }
                            if (join.Table2 != null &&
                                join.Table2.Schema != null &&
                                join.Table2.TableName != null)
                            {
                                var table2Key = $"{join.Table2.Schema}.{join.Table2.TableName}".ToLower();
                                if (!tableCache.ContainsKey(table2Key))
                                {
                                    tableCache.Add(table2Key, td.DatabaseObjects.DatabaseMapping.GeTableColumns(join.Table2.Schema, join.Table2.TableName));
                                }
                            }
                            // Each key pair is checked on both sides; valid turns false if either
                            // column is absent, and that blocks the data type comparison for that
                            // pair.
                            foreach (var item in join.JoinKeyPairs)
                            {
                                var valid = true;
                                if (item.JoinKey1 != null)
                                {
                                    // Builds the key in the same format as the cache key; if a
                                    // table was never cached because its schema or name was null,
                                    // the column check for that side is skipped.
                                    var table1Key = $"{join.Table1!.Schema}.{join.Table1!.TableName}".ToLower();
                                    if (tableCache.ContainsKey(table1Key))
                                    {
                                        var table1Columns = tableCache[table1Key];
                                        if (table1Columns != null &&
                                            !table1Columns
                                                .Where(c => c.ColumnName != null && c.ColumnName.Equals(item.JoinKey1!.ColumnName, StringComparison.InvariantCultureIgnoreCase))
                                                .Any())
                                        {
                                            output.AppendLine($" - Missing column  - {join.Name} - {join.Table1.TableName}.{item.JoinKey1.ColumnName}");
                                            hasIssues = true;
                                            valid = false;
                                        }
                                    }
                                }
                                if (item.JoinKey2 != null)
                                {
                                    var table2Key = $"{join.Table2!.Schema}.{join.Table2!.TableName}".ToLower();
                                    if (tableCache.ContainsKey(table2Key))
                                    {
                                        var table2Columns = tableCache[table2Key];
                                        if (table2Columns != null &&
                                            !table2Columns
                                                .Where(c => c.ColumnName != null && c.ColumnName.Equals(item.JoinKey2!.ColumnName, StringComparison.InvariantCultureIgnoreCase))
                                                .Any())
                                        {
                                            output.AppendLine($" - Missing column  - {join.Name} - {join.Table2.TableName}.{item.JoinKey2.ColumnName}");
                                            hasIssues = true;
                                            valid = false;
                                        }
                                    }
                                }
                                // Compares the data types stored on the join keys, not the live
                                // column types, and only when both columns were found and both
                                // types are non-blank; "INT" against "int" passes, while "int"
                                // against "bigint" is reported.
                                if (valid && 
                                    item.JoinKey1 != null &&
                                    item.JoinKey2 != null &&
                                    !string.IsNullOrWhiteSpace(item.JoinKey1.DatabaseDataType) &&
                                    !string.IsNullOrWhiteSpace(item.JoinKey2.DatabaseDataType) &&
                                    !item.JoinKey1.DatabaseDataType.Equals(item.JoinKey2.DatabaseDataType, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    output.AppendLine($" - Data type mismatch  - {join.Name} - {item.JoinKey1.ColumnName} ({item.JoinKey1.DatabaseDataType}) - {item.JoinKey2.ColumnName} ({item.JoinKey2.DatabaseDataType})");
                                    hasIssues = true;
                                }
                            }
                        }
                    }

                    // Like the simple-join query above, this filter skips multiple joins whose
                    // Table1 is null.
                    foreach (TableJoinMultiple tableJoinMultiple in joins
                        .Where(j => j is TableJoinMultiple &&
                            j.Table1 != null &&
                            !j.IsAuxiliaryToPrimaryJoin &&
                            j.Table1!.DatabaseID == databaseID)
                        .OrderBy(j => j.Name)
                        .ToList()
                        .ToList())
                    {
                        // Every simple join inside a multiple join is looked up in joins.Objects,
                        // and any that is not there is reported as orphaned.
                        foreach (TableJoinSimple tableJoinSimple in tableJoinMultiple.TableJoinList)
                        {
                            if (!joins.Objects.Contains(tableJoinSimple))
                            {
                                output.AppendLine($" - Orphaned simple join used in multiple join - {tableJoinMultiple.Name} - {tableJoinSimple.Name} - Please rebuild");
                            }
                        }
                    }

                    // Index coverage is checked only when this database's query generator reports
                    // that it supports indexing.
                    if (td.DatabaseObjects.QueryGenerator.IsIndexingSupported)
                    {
                        // Indexes are read through td, so each database's indexes come from that
                        // database with its own schema list.
                        var existingIndexes = td.DatabaseObjects.DatabaseMapping.GetAllColumnIndexes(
                            td.DatabaseObjects.DatabaseAccess,
                            schemas);
                        // A null index list skips every index check for this database.
                        if (existingIndexes != null)
                        {
                            // Joins removed for a missing table are no longer in this list, so
                            // only joins whose tables exist are checked.
                            foreach (TableJoinSimple join in joinsInDatabase)
                            {
                                if (join.Table1 != null &&
                                    join.JoinKeyPairs != null)
                                {
                                    // Candidates are indexes on the first table whose column count
                                    // equals the number of key pairs, or any columnstore index;
                                    // for example, a two-pair join matches a two-column index but
                                    // not a three-column one.
                                    var matches = existingIndexes
                                        .Where(i => i.Schema != null &&
                                            i.TableName != null &&
                                            i.ColumnNames != null &&
                                            i.Schema.Equals(join.Table1.Schema, StringComparison.InvariantCultureIgnoreCase) &&
                                            i.TableName.Equals(join.Table1.TableName, StringComparison.InvariantCultureIgnoreCase) &&
                                            (i.ColumnNames.Count == join.JoinKeyPairs.Count || i.IsColumnStore))
                                        .ToList();
                                    var good = false;
                                    foreach (var m in matches)
                                    {
                                        var allFound = true;
                                        // A columnstore index is accepted without checking its
                                        // columns, so any columnstore index on the table satisfies
                                        // the join.
                                        if (!m.IsColumnStore)
                                        {
                                            foreach (var jkp in join.JoinKeyPairs)
                                            {
                                                if (jkp.JoinKey1 != null)
                                                {
                                                    // Each JoinKey1 column must appear in the index,
                                                    // ignoring case and order, so an index on (B, A)
                                                    // covers keys A and B.
                                                    if (!m.ColumnNames.Where(c => c != null && c.Equals(jkp.JoinKey1.ColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                                    {
                                                        allFound = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        if (allFound)
                                        {
                                            good = true;
                                            break;
                                        }
                                    }
                                    // The report lists every non-null JoinKey1 column, which shows
                                    // the index the join would need.
                                    if (!good)
                                    {
                                        output.AppendLine($" - No index found  - {join.Name} - Table : {join.Table1.TableName} - Columns : {string.Join(", ", join.JoinKeyPairs.Where(j => j.JoinKey1 != null).Select(j => j.JoinKey1!.ColumnName).ToArray())}");
                                        hasIssues = true;
                                    }
                                }
                                // The second table is checked in the same way using JoinKey2,
                                // independently of the first, so one join can produce two "No
                                // index found" lines.
                                if (join.Table2 != null &&
                                    join.JoinKeyPairs != null)
                                {
                                    var matches = existingIndexes
                                        .Where(i => i.Schema != null &&
                                            i.TableName != null &&
                                            i.ColumnNames != null &&
                                            i.Schema.Equals(join.Table2.Schema, StringComparison.InvariantCultureIgnoreCase) &&
                                            i.TableName.Equals(join.Table2.TableName, StringComparison.InvariantCultureIgnoreCase) &&
                                            (i.ColumnNames.Count == join.JoinKeyPairs.Count || i.IsColumnStore))
                                        .ToList();
                                    var good = false;
                                    foreach (var m in matches)
                                    {
                                        var allFound = true;
                                        if (!m.IsColumnStore)
                                        {
                                            foreach (var jkp in join.JoinKeyPairs)
                                            {
                                                if (jkp.JoinKey2 != null)
                                                {
                                                    if (!m.ColumnNames.Where(c => c != null && c.Equals(jkp.JoinKey2.ColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                                    {
                                                        allFound = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        if (allFound)
                                        {
                                            good = true;
                                            break;
                                        }
                                    }
                                    if (!good)
                                    {
                                        output.AppendLine($" - No index found  - {join.Name} - Table : {join.Table2.TableName} - Columns : {string.Join(", ", join.JoinKeyPairs.Where(j => j.JoinKey2 != null).Select(j => j.JoinKey2!.ColumnName).ToArray())}");
                                        hasIssues = true;
                                    }
                                }
                            }
                        }
                    }

                    // hasIssues is set by the missing-table, missing-column, type-mismatch and
                    // index checks.
                    if (!hasIssues)
                    {
                        output.AppendLine(" - No issues have been identified");
                    }
                    output.AppendLine("");
                    output.AppendLine("");
                }
                catch (Exception ex)
                {
                    // The exception is logged here and the report line points to the server logs
                    // instead of repeating the error text.
                    LoggerHelper.HandleException(ex, "Business Error");
                    output.AppendLine("  - Error generating join audit report. See server logs for details");
                    output.AppendLine("");
                    output.AppendLine("");
                }
            }

            // The report text is returned even when some database sections ended in errors.
            return new JoinsAuditResults
            {
                Results = output.ToString(),
            };
        }
        catch (Exception ex)
        {
            // Errors outside the per-database loop, such as failures while loading the
            // collections, are logged and then rethrown to the caller.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
