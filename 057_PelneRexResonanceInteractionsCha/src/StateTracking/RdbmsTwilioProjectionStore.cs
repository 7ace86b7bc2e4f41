/*
 * Reads and writes Twilio event projection data in a relational database by building SQL text
 * through the query generator and running it through the database access object. Unprocessed rows
 * in the events table are found per correlation id and read by ReadInbox. CommitProjection then
 * inserts derived state rows into the execution's "_States" table and flags the read rows
 * processed, sending both sets of statements in one Execute call. Processed rows can be looked up
 * by event key for deduplication and later deleted by age. The count methods and trigger-contact
 * resolution read the results table and its "_States" companion, and literals are embedded through
 * the helpers at the end.
 */
using System.Data;
using System.Globalization;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Enums;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

public sealed class RdbmsTwilioProjectionStore : ITwilioProjectionStore
{
    /// <summary>
    /// Upper bound on how many keys go into one IN list, so a large key set becomes several queries
    /// rather than one unbounded statement.
    /// </summary>
    private const int KeyChunkSize = 1000;
    /// <summary>
    /// Rows per INSERT statement; each chunk becomes one UNION ALL derived table.
    /// </summary>
    private const int StateInsertChunkSize = 1000;

    public RdbmsTwilioProjectionStore(
        PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects)
    {
        DatabaseObjects = databaseObjects;
    }

    private PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects DatabaseObjects { get; }

    #region Inbox read

    /// <summary>
    /// Returns at most maxRows unprocessed events of the three handled event types for one
    /// correlation id. The cap is applied by wrapping the finished query with the generator's top-N
    /// form, and each row is mapped with TwilioInboxEvent.FromDataRow in the order the database
    /// returns them.
    /// </summary>
    public List<TwilioInboxEvent> ReadInbox(string correlationId, int maxRows)
    {
        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier(DeploymentObjects.TableName_TwilioEvents);
        var columns = string.Join(", ",
            (new[]
            {
                DeploymentObjects.ColumnName_EventType,
                DeploymentObjects.ColumnName_MessageSid,
                DeploymentObjects.ColumnName_MessageStatus,
                DeploymentObjects.ColumnName_RPContactID,
                DeploymentObjects.ColumnName_ErrorCode,
                DeploymentObjects.ColumnName_ErrorMessage,
                DeploymentObjects.ColumnName_Body,
                DeploymentObjects.ColumnName_From,
                DeploymentObjects.ColumnName_To,
                DeploymentObjects.ColumnName_MessagingServiceSid,
                DeploymentObjects.ColumnName_ReceivedUtc,
                DeploymentObjects.ColumnName_NortaliaTwilioEventsId,
                DeploymentObjects.ColumnName_TriggerRecordId
            }).Select(qg.GetDatabaseObjectIndentifier));

        // Event-type values are embedded as quoted literals, giving a list like 'a', 'b', 'c' for
        // the IN clause.
        var eventTypes = string.Join(", ",
            (new[]
            {
                ApplicationEventTypes.DeliveryStatus,
                ApplicationEventTypes.SendResult,
                ApplicationEventTypes.InboundMessage
            }).Select(SqlString));
        var isProcessedColQ = qg.GetDatabaseObjectIndentifier(DeploymentObjects.ColumnName_IsProcessed);
        var rawQuery =
            $"SELECT {columns} FROM {schemaQ}.{tableQ} " +
            $"WHERE {qg.GetDatabaseObjectIndentifier(DeploymentObjects.ColumnName_CorrelationID)} = {SqlString(correlationId)} " +
            $"AND {qg.GetDatabaseObjectIndentifier(DeploymentObjects.ColumnName_EventType)} IN ({eventTypes}) " +
            $"AND {isProcessedColQ} = {qg.GetBoolConstantValue(false)}";
        var query = qg.GetQueryString_TakeTop(rawQuery, maxRows);

        var table = DatabaseObjects.DatabaseAccess.GetDatatable(query);
        var result = new List<TwilioInboxEvent>(table.Rows.Count);
        foreach (DataRow row in table.Rows)
        {
            result.Add(TwilioInboxEvent.FromDataRow(row));
        }
        return result;
    }

    #endregion

    #region Pending correlations and dedup

    /// <summary>
    /// Lists each correlation id that still has at least one unprocessed event of the handled
    /// types, so the caller knows which correlations need a ReadInbox pass.
    /// </summary>
    public IReadOnlyList<string> ReadPendingCorrelationIds()
    {
        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier("NORTALIA_TwilioEvents");
        var correlationColQ = qg.GetDatabaseObjectIndentifier("CorrelationID");
        var eventTypeColQ = qg.GetDatabaseObjectIndentifier("EventType");
        var isProcessedColQ = qg.GetDatabaseObjectIndentifier("IsProcessed");
        var eventTypes = string.Join(", ",
            (new[]
            {
                "delivery-status",
                "send-result",
                "inbound-message"
            }).Select(SqlString));

        var rawQuery =
            $"SELECT DISTINCT {correlationColQ} FROM {schemaQ}.{tableQ} " +
            $"WHERE {correlationColQ} IS NOT NULL AND {eventTypeColQ} IN ({eventTypes}) " +
            $"AND {isProcessedColQ} = {qg.GetBoolConstantValue(false)}";
        var table = DatabaseObjects.DatabaseAccess.GetDatatable(rawQuery);
        var result = new List<string>(table.Rows.Count);
        foreach (DataRow row in table.Rows)
        {
            var value = row["CorrelationID"];
            // NULL values are already excluded by the query, but the row is still checked, and
            // values that are blank or whitespace after ToString are dropped too.
            if (value is null || value == DBNull.Value)
            {
                continue;
            }
            var text = value.ToString();
            if (!string.IsNullOrWhiteSpace(text))
            {
                result.Add(text);
            }
        }
        return result;
    }

    #endregion

    #region Storage dedup

    /// <summary>
    /// Returns the subset of eventKeys that already exist as processed rows for this correlation,
    /// compared ordinally. An empty input returns an empty set with no database call.
    /// </summary>
    public System.Collections.Generic.ISet<string> FindProcessedEventKeys(
        string correlationId,
        IReadOnlyCollection<string> eventKeys)
    {
        var found = new HashSet<string>(StringComparer.Ordinal);
        if (eventKeys.Count == 0)
        {
            return found;
        }

        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier("NORTALIA_TwilioEvents");
        var correlationColQ = qg.GetDatabaseObjectIndentifier("CorrelationID");
        var eventKeyColQ = qg.GetDatabaseObjectIndentifier("EventKey");
        var isProcessedColQ = qg.GetDatabaseObjectIndentifier("IsProcessed");

        // Empty keys are dropped and duplicates removed before chunking. For example, 2500
        // distinct keys give three queries of 1000, 1000 and 500 keys, and all their results are
        // merged into one set.
        foreach (var chunk in eventKeys
            .Where(k => !string.IsNullOrEmpty(k))
            .Distinct(StringComparer.Ordinal)
            .Chunk(KeyChunkSize))
        {
            var keyList = string.Join(", ", chunk.Select(SqlString));
            var rawQuery =
                $"SELECT DISTINCT {eventKeyColQ} FROM {schemaQ}.{tableQ} " +
                $"WHERE {correlationColQ} = {SqlString(correlationId)} AND {isProcessedColQ} = {qg.GetBoolConstantValue(true)} " +
                $"AND {eventKeyColQ} IN ({keyList})";
            var table = DatabaseObjects.DatabaseAccess.GetDatatable(rawQuery);
            foreach (DataRow row in table.Rows)
            {
                var value = row["EventKey"];
                if (value is null || value == DBNull.Value)
                {
                    continue;
                }
                var text = value.ToString();
                if (!string.IsNullOrEmpty(text))
                {
                    found.Add(text);
                }
            }
        }

        return found;
    }

    #endregion

    #region Atomic batch commit

    /// <summary>
    /// Adds INSERT statements for the state rows to the shared query list without running them.
    /// With no rows, nothing is added.
    /// </summary>
    private void AppendStateInsertQueries(
        List<string> queries,
        IReadOnlyList<TwilioState> rows,
        ChannelExecution channelExecution)
    {
        if (rows.Count == 0)
        {
            return;
        }

        var qg = DatabaseObjects.QueryGenerator;
        // The target table is the execution's results table name with "_States" appended, the same
        // table the count methods read.
        var tableName = channelExecution.ResultsTableName + "_States";
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier(tableName);
        var rpColQ = qg.GetDatabaseObjectIndentifier("RPContactID");
        var cxColQ = qg.GetDatabaseObjectIndentifier("ChannelExecutionID");
        var fsColQ = qg.GetDatabaseObjectIndentifier("FulfillmentState");
        var enColQ = qg.GetDatabaseObjectIndentifier("EventName");
        var tsColQ = qg.GetDatabaseObjectIndentifier("Timestamp");
        var mvColQ = qg.GetDatabaseObjectIndentifier("MetricValue");
        // The flag is true when the generator reports identity fields as unsupported. In that case
        // EventID is listed explicitly and filled by the generator's identity function, and the
        // generator's initialization and finalization queries are added around each chunk's
        // insert.
        var hasIdentity = !qg.IsIdentityFieldSupported;
        var eventIdColInsert = hasIdentity
            ? qg.GetDatabaseObjectIndentifier("EventID") + ", "
            : string.Empty;
        var identityFuncCol = hasIdentity
            ? qg.GetIdentityFunction(qg.WriteSchema, tableName, "EventID") + ", "
            : string.Empty;
        // Target types for the CAST below: a string with length 0 for the contact id, a 255-length
        // string for the event name, and a DateTime for the timestamp.
        var rpTarget = qg.GetDatabaseType(ColumnDataType.String, 0, true);
        var enTarget = qg.GetDatabaseType(ColumnDataType.String, 255, true);
        var tsTarget = qg.GetDatabaseType(ColumnDataType.DateTime, 0, true);

        foreach (var chunk in rows.Chunk(StateInsertChunkSize))
        {
            // Each state row becomes a SELECT of literal values, and MetricValue is always written
            // as 0. ChannelExecutionID is interpolated as a number, not quoted.
            var selectParts = chunk.Select(f =>
                $"SELECT {SqlString(f.RpContactId)} AS {rpColQ}, " +
                $"{f.ChannelExecutionID} AS {cxColQ}, " +
                $"{SqlString(f.FulfillmentState)} AS {fsColQ}, " +
                $"{SqlNullableString(f.EventName)} AS {enColQ}, " +
                $"{SqlTimestamp(qg, f.Timestamp)} AS {tsColQ}, " +
                $"0 AS {mvColQ}");
            var bulk = string.Join(" UNION ALL ", selectParts);

            // CAST each bulk-select column to its target type.
            var rawQuery =
                $"INSERT INTO {schemaQ}.{tableQ} ({eventIdColInsert}{rpColQ}, {cxColQ}, {fsColQ}, {enColQ}, {tsColQ}, {mvColQ}) " +
                $"SELECT {identityFuncCol}CAST(a1.{rpColQ} AS {rpTarget}), a1.{cxColQ}, a1.{fsColQ}, CAST(a1.{enColQ} AS {enTarget}), CAST(a1.{tsColQ} AS {tsTarget}), a1.{mvColQ} " +
                $"FROM ({bulk}) a1";

            // The order within the list matters: initialization, then the insert, then
            // finalization, repeated for every chunk, so each insert has its identity setup right
            // before it.
            if (hasIdentity)
            {
                qg.AddIdentityInitializationQueries(queries, qg.WriteSchema, tableName, "EventID");
            }

            queries.Add(rawQuery);

            if (hasIdentity)
            {
                qg.AddIdentityFinalizationQueries(queries, qg.WriteSchema, tableName, "EventID");
            }
        }
    }

    /// <summary>
    /// Marks inbox rows processed by NortaliaTwilioEventsId, taken from RowKey. Blank and duplicate keys
    /// are skipped.
    /// </summary>
    private void AppendMarkProcessedQueries(List<string> queries, IReadOnlyList<TwilioInboxEvent> readRows)
    {
        if (readRows.Count == 0)
        {
            return;
        }

        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier("NORTALIA_TwilioEvents");
        var nortaliaIdColQ = qg.GetDatabaseObjectIndentifier("NortaliaTwilioEventsId");
        var isProcessedColQ = qg.GetDatabaseObjectIndentifier("IsProcessed");
        foreach (var chunk in readRows.Select(r => r.RowKey).Where(k => !string.IsNullOrEmpty(k)).Distinct(StringComparer.Ordinal).Chunk(KeyChunkSize))
        {
            var keyList = string.Join(", ", chunk.Select(k => SqlString(k)));
            queries.Add(
                $"UPDATE {schemaQ}.{tableQ} SET {isProcessedColQ} = {qg.GetBoolConstantValue(true)} " +
                $"WHERE {nortaliaIdColQ} IN ({keyList})");
        }
    }

    /// <summary>
    /// Builds the state inserts first and the mark-processed updates second, then runs the whole
    /// list through one Execute call. When there are neither state rows nor read rows, the database
    /// is not called at all.
    /// </summary>
    public void CommitProjection(
        IReadOnlyList<TwilioState> stateRows,
        IReadOnlyList<TwilioInboxEvent> readRows,
        ChannelExecution channelExecution)
    {
        var queries = new List<string>();
        AppendStateInsertQueries(queries, stateRows, channelExecution);
        AppendMarkProcessedQueries(queries, readRows);
        if (queries.Count == 0)
        {
            return;
        }

        DatabaseObjects.DatabaseAccess.Execute(queries);
    }

    #endregion

    #region Retention purge

    /// <summary>
    /// Deletes only rows that are both processed and tied to this correlation id, with CreatedUtc
    /// strictly before olderThanUtc. Rows at exactly the cutoff are kept.
    /// </summary>
    public void PurgeProcessed(string correlationId, DateTime olderThanUtc)
    {
        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier("NORTALIA_TwilioEvents");
        var correlationColQ = qg.GetDatabaseObjectIndentifier("CorrelationID");
        var isProcessedColQ = qg.GetDatabaseObjectIndentifier("IsProcessed");
        var createdUtcColQ = qg.GetDatabaseObjectIndentifier("CreatedUtc");

        var rawQuery =
            $"DELETE FROM {schemaQ}.{tableQ} " +
            $"WHERE {correlationColQ} = {SqlString(correlationId)} AND {isProcessedColQ} = {qg.GetBoolConstantValue(true)} " +
            $"AND {createdUtcColQ} < {SqlTimestamp(qg, olderThanUtc)}";
        DatabaseObjects.DatabaseAccess.Execute(rawQuery);
    }

    #endregion

    #region Export state enumeration

    /// <summary>
    /// Returns a count per requested state name. A state with no matching rows is absent from the
    /// result rather than mapped to zero, and an empty stateNames returns an empty dictionary
    /// without a query.
    /// </summary>
    public IReadOnlyDictionary<string, long> CountStatesByName(
        ChannelExecution channelExecution,
        IReadOnlyCollection<string> stateNames)
    {
        if (stateNames.Count == 0)
        {
            return new Dictionary<string, long>(StringComparer.Ordinal);
        }

        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier(channelExecution.ResultsTableName + "_States");
        var fsColQ = qg.GetDatabaseObjectIndentifier("FulfillmentState");
        var cxColQ = qg.GetDatabaseObjectIndentifier("ChannelExecutionID");
        var rpColQ = qg.GetDatabaseObjectIndentifier("RPContactID");
        var cntColQ = qg.GetDatabaseObjectIndentifier("Cnt");
        var stateList = string.Join(", ", stateNames.Select(SqlString));
        // Count distinct contacts (not rows) per FulfillmentState.
        var rawQuery =
            $"SELECT {fsColQ}, COUNT(DISTINCT {rpColQ}) AS {cntColQ} FROM {schemaQ}.{tableQ} " +
            $"WHERE {cxColQ} = {channelExecution.ChannelExecutionID} AND {fsColQ} IN ({stateList}) " +
            $"GROUP BY {fsColQ}";
        var table = DatabaseObjects.DatabaseAccess.GetDatatable(rawQuery);
        var result = new Dictionary<string, long>(StringComparer.Ordinal);
        foreach (DataRow row in table.Rows)
        {
            var name = row["FulfillmentState"];
            // Groups whose FulfillmentState is NULL are skipped.
            if (name is null || name == DBNull.Value)
            {
                continue;
            }
            result[name.ToString()!] = Convert.ToInt64(row["Cnt"]);
        }
        return result;
    }

    /// <summary>
    /// Counts SurveyResponse rows per EventName for one channel execution.
    /// </summary>
    public IReadOnlyDictionary<string, long> CountSurveyResponsesByKeyword(ChannelExecution channelExecution)
    {
        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier(channelExecution.ResultsTableName + "_States");
        var fsColQ = qg.GetDatabaseObjectIndentifier("FulfillmentState");
        var cxColQ = qg.GetDatabaseObjectIndentifier("ChannelExecutionID");
        var enColQ = qg.GetDatabaseObjectIndentifier("EventName");
        var cntColQ = qg.GetDatabaseObjectIndentifier("Cnt");
        // EventName carries the matched survey keyword on SurveyResponse rows.
        var rawQuery =
            $"SELECT {enColQ}, COUNT(*) AS {cntColQ} FROM {schemaQ}.{tableQ} " +
            $"WHERE {cxColQ} = {channelExecution.ChannelExecutionID} " +
            $"AND {fsColQ} = {SqlString("SurveyResponse")} GROUP BY {enColQ}";
        var table = DatabaseObjects.DatabaseAccess.GetDatatable(rawQuery);
        var result = new Dictionary<string, long>(StringComparer.Ordinal);
        foreach (DataRow row in table.Rows)
        {
            // A NULL EventName becomes the empty-string key, and values are added rather than
            // assigned. If the query returns a NULL group of 3 and an empty-string group of 2,
            // both merge into "" with a total of 5.
            var keyword = row["EventName"] as string ?? string.Empty;
            result[keyword] = result.GetValueOrDefault(keyword) + Convert.ToInt64(row["Cnt"]);
        }
        return result;
    }

    /// <summary>
    /// Counts rows, not distinct contacts, so a contact recorded twice in the same state counts
    /// twice, unlike CountStatesByName.
    /// </summary>
    public long CountStateRows(ChannelExecution channelExecution, string stateName)
    {
        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier(channelExecution.ResultsTableName + "_States");
        var fsColQ = qg.GetDatabaseObjectIndentifier("FulfillmentState");
        var cxColQ = qg.GetDatabaseObjectIndentifier("ChannelExecutionID");
        var rawQuery =
            $"SELECT COUNT(*) FROM {schemaQ}.{tableQ} " +
            $"WHERE {cxColQ} = {channelExecution.ChannelExecutionID} AND {fsColQ} = {SqlString(stateName)}";
        return DatabaseObjects.DatabaseAccess.GetCount(rawQuery);
    }

    /// <summary>
    /// Resolves contacts from the batch hydration by OperationalResolutionKey, chunked for parameter
    /// limits.
    /// </summary>
    public IReadOnlyDictionary<long, string> ResolveTriggerContacts(
        ChannelExecution channelExecution,
        IReadOnlyCollection<long> recordIds,
        DateTime sinceLocal)
    {
        var found = new Dictionary<long, string>();
        if (recordIds.Count == 0 || string.IsNullOrWhiteSpace(channelExecution.ResultsTableName))
        {
            return found;
        }

        var qg = DatabaseObjects.QueryGenerator;
        var schemaQ = qg.GetDatabaseObjectIndentifier(qg.WriteSchema);
        var tableQ = qg.GetDatabaseObjectIndentifier(channelExecution.ResultsTableName!);
        var rpCol = qg.GetDatabaseObjectIndentifier("RPContactID");
        var keyCol = qg.GetDatabaseObjectIndentifier(DataflowTemplateDefinition.OperationalResolutionKeyName);
        var cxColQ = qg.GetDatabaseObjectIndentifier("ChannelExecutionID");
        var tsColQ = qg.GetDatabaseObjectIndentifier("Timestamp");
        foreach (var chunk in recordIds.Distinct().Chunk(KeyChunkSize))
        {
            // Ids are formatted with the invariant culture so the SQL numbers never pick up
            // culture-specific digit grouping.
            var idList = string.Join(", ", chunk.Select(id => id.ToString(CultureInfo.InvariantCulture)));
            var rawQuery =
                $"SELECT {rpCol}, {keyCol} FROM {schemaQ}.{tableQ} " +
                $"WHERE {cxColQ} = {channelExecution.ChannelExecutionID} " +
                $"AND {tsColQ} >= {SqlTimestamp(qg, sinceLocal)} " +
                $"AND {keyCol} IN ({idList})";
            var table = DatabaseObjects.DatabaseAccess.GetDatatable(rawQuery);
            foreach (DataRow row in table.Rows)
            {
                var key = row[DataflowTemplateDefinition.OperationalResolutionKeyName];
                var contact = row["RPContactID"];
                // Rows missing either the key or the contact are skipped. When several rows share
                // a key, the one read last overwrites the earlier ones.
                if (key == DBNull.Value || contact == DBNull.Value)
                {
                    continue;
                }
                found[Convert.ToInt64(key, CultureInfo.InvariantCulture)] = Convert.ToString(contact, CultureInfo.InvariantCulture)!;
            }
        }
        return found;
    }

    #endregion

    #region SQL literal helpers

    /// <summary>
    /// Wraps the generator's validated form of the value in single quotes to form a SQL string
    /// literal.
    /// </summary>
    private string SqlString(string s)
    {
        return "'" + DatabaseObjects.QueryGenerator.ValidateStringConstant(s) + "'";
    }

    private string SqlNullableString(string? s)
    {
        // A null value becomes the bare NULL keyword, so the column stores SQL NULL rather than
        // quoted text.
        return s is null ? "NULL" : SqlString(s);
    }

    /// <summary>
    /// Shared timestamp literal formatting, delegated to the bulk-insert extension so every query
    /// here renders dates the same way.
    /// </summary>
    private static string SqlTimestamp(PelneRex.Resonance.QueryGenerator.IQueryGenerator qg, DateTime ts)
    {
        return DatabaseAccessBulkInsertExtensions.SqlTimestamp(qg, ts);
    }

    #endregion
}
