using System.Collections.Concurrent;
using System.Data;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling;

/// <summary>
/// Persists Twilio status events into a tenant's <c>NORTALIA_TwilioEvents</c> table, one row per event.
/// </summary>
/// <remarks>
/// <c>NORTALIA_TwilioEvents</c> columns cover the Twilio status-callback fields, so an event lands as one
/// extracted row. The table definition is declared here and written through the shared query generator
/// and bulk-insert path.
/// </remarks>
public sealed class TwilioEventStore : ITwilioEventStore
{
    /// <summary>Initializes a new <see cref="TwilioEventStore"/>.</summary>
    public TwilioEventStore(Func<Guid, DatabaseAdapterObjects> tenantResolver, ILogger<TwilioEventStore> logger)
    {
        this.TenantResolver = tenantResolver;
        this.Logger = logger;
    }

    /// <summary>Resolves the database adapter objects for the given client id; replaceable in tests.</summary>
    private Func<Guid, DatabaseAdapterObjects> TenantResolver { get; }

    /// <summary>The logger.</summary>
    private ILogger<TwilioEventStore> Logger { get; }

    /// <summary>
    /// The tenants this process has written Twilio event rows to.
    /// </summary>
    private ConcurrentDictionary<Guid, byte> WrittenTenantsSet { get; } = new();

    /// <summary>
    /// Tenants whose <c>NORTALIA_TwilioEvents</c> schema has already been ensured in this process (the
    /// value holds the factory's outcome), so each tenant's table is probed once per process
    /// rather than on every batch.
    /// </summary>
    private ConcurrentDictionary<Guid, Lazy<bool>> SchemaEnsuredTenants { get; } = new();

    /// <summary>Tenants this process has seen configured for a document database — dropped with a warning, once each.</summary>
    private ConcurrentDictionary<Guid, byte> ReportedDocumentModeTenants { get; } = new();

    /// <summary>
    /// Snapshot of the tenants this process has written Twilio event rows to.
    /// </summary>
    public IReadOnlyCollection<Guid> WrittenTenants => [.. this.WrittenTenantsSet.Keys];

    /// <summary>
    /// Resolves a tenant's per-client connection strings and builds a full
    /// <see cref="DatabaseAdapterObjects"/> from them. Used as the default when no other resolver is injected.
    /// </summary>
    public static DatabaseAdapterObjects DefaultTenantResolver(Guid clientId)
    {
        // Document mode is always passed as false here, so whether a tenant counts as document
        // mode is up to the adapter factory.
        return DatabaseAdapterFactory.CreateDatabaseObjects(
            ClientAccessHelper.GetConnectionStrings(clientId),
            tenantId: null,
            traceId: null,
            isDocumentDb: false,
            connectionContext: null);
    }

    /// <summary>
    /// Declarative <c>NORTALIA_TwilioEvents</c> table definition.
    /// </summary>
    public static DatabaseTable CreateTwilioEventsDatabaseTable(IQueryGenerator queryGenerator)
    {
        // This definition is rebuilt on every call and is the single source for the table
        // creation, the shape check and the DataTable column order, so a column added here reaches
        // all three.
        var definition = new DatabaseTable
        {
            TableName = "NORTALIA_TwilioEvents",
            Schema = queryGenerator.WriteSchema,
        };

        definition.AddColumn("MessagingServiceSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, unlimitedHint: true));
        definition.AddColumn("ApiVersion", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("MessageStatus", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("SmsSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, unlimitedHint: true));
        definition.AddColumn("SmsStatus", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("To", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("From", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("MessageSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("AccountSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("ErrorMessage", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500, unlimitedHint: true));
        definition.AddColumn("ErrorCode", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("EventType", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, unlimitedHint: true));
        definition.AddColumn("MessagingServiceSidFromEvent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, unlimitedHint: true));
        definition.AddColumn("ClickTime", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, unlimitedHint: true));
        definition.AddColumn("SmsSidFromEvent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, unlimitedHint: true));
        definition.AddColumn("Link", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500, unlimitedHint: true));
        definition.AddColumn("AccountSidFromEvent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("StatusCallback", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500, unlimitedHint: true));
        definition.AddColumn("UserAgent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500, unlimitedHint: true));
        definition.AddColumn("ToCountry", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("ToState", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("SmsMessageSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, unlimitedHint: true));
        definition.AddColumn("NumMedia", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 10, unlimitedHint: true));
        definition.AddColumn("ToCity", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("FromZip", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("FromState", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("FromCity", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("Body", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500, unlimitedHint: true));
        definition.AddColumn("FromCountry", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("ToZip", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, unlimitedHint: true));
        definition.AddColumn("NumSegments", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 10, unlimitedHint: true));

        // Pipeline columns: the processed flag, the event key, the timestamps, the correlation and contact
        // ids, the trigger record id and the row id.
        definition.AddColumn("IsProcessed", ColumnDataType.Bool, queryGenerator.GetDatabaseType(ColumnDataType.Bool, 0, unlimitedHint: true));
        // EventKey holds the result of BuildEventKey over message id, status and contact id; the
        // 300 limit must cover that combined length.
        definition.AddColumn("EventKey", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 300, unlimitedHint: true));
        definition.AddColumn("CreatedUtc", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, unlimitedHint: true));
        definition.AddColumn("ReceivedUtc", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, unlimitedHint: true));
        definition.AddColumn("CorrelationID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, unlimitedHint: true));
        definition.AddColumn("RPContactID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 30, unlimitedHint: true));
        definition.AddColumn("TriggerRecordId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 20, unlimitedHint: true));
        // NortaliaTwilioEventsId is the only column asked for without the unlimited hint, and 36 is the
        // length of a Guid's default string form, which is what each row gets.
        definition.AddColumn("NortaliaTwilioEventsId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, unlimitedHint: false));

        return definition;
    }

    /// <summary>
    /// Extracts each event's Twilio columns into an <c>NORTALIA_TwilioEvents</c> row in the tenant's DB.
    /// <para>
    /// A batch can be the first write in a client database, so this ensures the <c>NORTALIA_TwilioEvents</c>
    /// schema first - see <see cref="EnsureNortaliaTwilioEventsSchema"/>.
    /// </para>
    /// </summary>
    public Task WriteNortaliaTwilioEventsAsync(Guid clientId, IReadOnlyList<NortaliaTwilioEvent> rows)
    {
        // An empty batch returns before the tenant is resolved, so it never creates the schema or
        // counts the client as written.
        if (rows.Count == 0)
        {
            return Task.CompletedTask;
        }

        var dbObjects = this.TenantResolver(clientId);
        // Document-mode tenants are checked before the schema step, so no table is ever created
        // for them and their rows are discarded.
        if (dbObjects.IsDocumentDatabaseMode)
        {
            this.ReportDocumentModeTenant(clientId);
            return Task.CompletedTask;
        }

        // The schema is ensured before the client is recorded in WrittenTenantsSet, so a failure
        // here leaves the client unrecorded.
        this.EnsureNortaliaTwilioEventsSchema(clientId, dbObjects);

        // The client is recorded before BulkInsert runs, so it appears in WrittenTenants even if
        // that insert then throws.
        this.WrittenTenantsSet.TryAdd(clientId, 0);

        // Build a fresh DataTable and bulk insert it per write.
        var dataTable = BuildNortaliaTwilioEventsDataTable(dbObjects.QueryGenerator, rows);
        // BulkInsert runs synchronously; the method completes its work before returning an
        // already-completed Task.
        dbObjects.DatabaseAccess.BulkInsert(
            dbObjects.QueryGenerator,
            dbObjects.QueryGenerator.WriteSchema,
            "NORTALIA_TwilioEvents",
            dataTable);
        return Task.CompletedTask;
    }

    /// <summary>The staging table only runs against relational tenant databases, so a document-mode tenant is dropped — logged once per tenant.</summary>
    private void ReportDocumentModeTenant(Guid clientId)
    {
        // TryAdd succeeds only for the first caller per client, so the warning is logged at most
        // once per client per process even under concurrent batches.
        if (!this.ReportedDocumentModeTenants.TryAdd(clientId, 0))
        {
            return;
        }

        this.Logger.LogWarning(
            "Tenant {ClientId} uses a document database, which the Twilio channel does not support. Its Twilio events are being discarded.",
            clientId);
    }

    /// <summary>
    /// Ensures <c>NORTALIA_TwilioEvents</c> exists in the tenant's database in the current shape, once per tenant
    /// per process (<see cref="CreateNortaliaTwilioEventsSchema"/>).
    /// </summary>
    private void EnsureNortaliaTwilioEventsSchema(Guid clientId, DatabaseAdapterObjects dbObjects)
    {
        // GetOrAdd may run its value factory more than once under contention, but only one Lazy is
        // stored and ExecutionAndPublication lets only one thread run the schema work; the others
        // wait on the same Value.
        var ensured = this.SchemaEnsuredTenants.GetOrAdd(
            clientId,
            _ => new Lazy<bool>(
                () =>
                {
                    // The dbObjects captured here come from the first caller for this client;
                    // later callers reuse the stored Lazy and never pass their own adapter objects
                    // in.
                    CreateNortaliaTwilioEventsSchema(dbObjects);
                    return true;
                },
                LazyThreadSafetyMode.ExecutionAndPublication));

        try
        {
            // A Lazy caches a thrown exception, so without the removal below every later batch for
            // this client would rethrow the same failure and never try the schema again.
            _ = ensured.Value;
        }
        catch
        {
            // Drop the failed attempt so the next batch retries.
            this.SchemaEnsuredTenants.TryRemove(clientId, out _);
            // The exception is rethrown after removal, so the batch that hit the failure is not
            // written.
            throw;
        }
    }

    /// <summary>
    /// Creates <c>NORTALIA_TwilioEvents</c> with its columns, a unique <c>NortaliaTwilioEventsId</c> index and
    /// non-unique <c>(CorrelationID, IsProcessed, CreatedUtc)</c> and <c>(CorrelationID, EventKey)</c> indexes.
    /// </summary>
    private static void CreateNortaliaTwilioEventsSchema(DatabaseAdapterObjects dbObjects)
    {
        var queryGenerator = dbObjects.QueryGenerator;
        var schema = queryGenerator.WriteSchema;
        var definition = CreateTwilioEventsDatabaseTable(queryGenerator);

        void CreateIfAbsent()
        {
            var query = new List<string>();
            queryGenerator.GetQueryStrings_CreateTable(query, definition, null, string.Empty, unlimitedMax: true);
            dbObjects.DatabaseAccess.Execute(query);
        }

        CreateIfAbsent();

        // A table that lacks any of the current columns is an older shape: drop it and create it again.
        if (!NortaliaTwilioEventsHasCurrentSchema(dbObjects))
        {
            var query = new List<string>();
            queryGenerator.GetQueryStrings_DropTable(query, schema, "NORTALIA_TwilioEvents");
            dbObjects.DatabaseAccess.Execute(query);
            // The second CreateIfAbsent builds the table fresh after the drop, so a table that was
            // stale always ends up in the current shape before the indexes are built.
            CreateIfAbsent();
        }

        // All three index statements are batched into one Execute, so they are issued on every
        // schema ensure, including when the table already existed.
        var indexQuery = new List<string>();
        queryGenerator.GetQueryStrings_IndexColumn(
            indexQuery,
            schema,
            "NORTALIA_TwilioEvents",
            new DatabaseIndex("NortaliaTwilioEventsId") { IsUnique = true });
        queryGenerator.GetQueryStrings_IndexColumn(
            indexQuery,
            schema,
            "NORTALIA_TwilioEvents",
            new DatabaseIndex("Corr_Proc_Created", ["CorrelationID", "IsProcessed", "CreatedUtc"]));
        queryGenerator.GetQueryStrings_IndexColumn(
            indexQuery,
            schema,
            "NORTALIA_TwilioEvents",
            new DatabaseIndex("Corr_EventKey", ["CorrelationID", "EventKey"]));

        dbObjects.DatabaseAccess.Execute(indexQuery);
    }

    /// <summary>
    /// Whether the table has every column this plugin writes - the extracted-column shape.
    /// </summary>
    private static bool NortaliaTwilioEventsHasCurrentSchema(DatabaseAdapterObjects dbObjects)
    {
        var queryGenerator = dbObjects.QueryGenerator;
        var schema = queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema);
        var identifier = queryGenerator.GetDatabaseObjectIndentifier("NORTALIA_TwilioEvents");

        // A zero-row read is enough for the columns and also costs nothing on a table with events in it.
        var columns = dbObjects.DatabaseAccess.GetDatatable($"SELECT * FROM {schema}.{identifier} WHERE 1 = 0");

        // Test against the real definition rather than a pinned list, so a column added later cannot make a
        // healthy table look stale.
        var definition = CreateTwilioEventsDatabaseTable(queryGenerator);
        // Only missing columns count as stale; extra columns in the table or a changed column type
        // pass this check.
        return definition.DatabaseColumns.All(col => columns.Columns.Contains(col.ColumnName));
    }

    /// <summary>
    /// Builds a DataTable for BulkInsert matching the NORTALIA_TwilioEvents schema. Column ordering and data types
    /// are sourced from the matching <see cref="DatabaseTable"/> definition.
    /// </summary>
    private static DataTable BuildNortaliaTwilioEventsDataTable(IQueryGenerator queryGenerator, IReadOnlyList<NortaliaTwilioEvent> rows)
    {
        var definition = CreateTwilioEventsDatabaseTable(queryGenerator);
        var dataTable = new DataTable();
        foreach (var col in definition.DatabaseColumns)
        {
            Type dotnetType = col.DataType switch
            {
                ColumnDataType.DateTime => typeof(DateTime),
                ColumnDataType.Bool => typeof(bool),
                _ => typeof(string),
            };
            // Every column allows DBNull, so any field the event leaves null is stored as a
            // database null rather than failing the insert.
            dataTable.Columns.Add(col.ColumnName, dotnetType).AllowDBNull = true;
        }

        foreach (var ev in rows)
        {
            // Always stamp the assigned NortaliaTwilioEventsId/CreatedUtc.
            var valueByColumnName = ToValueMap(ev);
            // A new id and timestamp are set on every row, overwriting whatever ToValueMap
            // produced, so each stored row gets its own NortaliaTwilioEventsId and the unique index on
            // it holds.
            valueByColumnName["NortaliaTwilioEventsId"] = Guid.NewGuid().ToString();
            // CreatedUtc is the time the row was built for insert, distinct from ReceivedUtc taken
            // from the event.
            valueByColumnName["CreatedUtc"] = DateTime.UtcNow;

            var fields = new object[dataTable.Columns.Count];
            // Fields are filled in the DataTable's column order, which is the definition's order;
            // a column with no entry in the map or a null value becomes DBNull.
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                var columnName = dataTable.Columns[i].ColumnName;
                fields[i] = valueByColumnName.TryGetValue(columnName, out var mapped) && mapped is not null
                    ? mapped
                    : DBNull.Value;
            }

            dataTable.Rows.Add(fields);
        }

        return dataTable;
    }

    /// <summary>
    /// Twilio's form-encoded MessageStatusCallback fields parsed into DataTable column values, keyed by the
    /// storage column name. A null value becomes <see cref="DBNull"/> when the row is built.
    /// </summary>
    private static Dictionary<string, object?> ToValueMap(NortaliaTwilioEvent row) => new()
    {
        // Twilio message-timeline fields.
        ["MessagingServiceSid"] = row.MessagingServiceSid,
        ["ApiVersion"] = row.ApiVersion,
        ["MessageStatus"] = row.MessageStatus,
        ["SmsSid"] = row.SmsSid,
        ["SmsStatus"] = row.SmsStatus,
        ["To"] = row.To,
        ["From"] = row.From,
        ["MessageSid"] = row.MessageSid,
        ["AccountSid"] = row.AccountSid,
        ["ErrorMessage"] = row.ErrorMessage,
        ["ErrorCode"] = row.ErrorCode,
        ["EventType"] = row.EventType,
        ["MessagingServiceSidFromEvent"] = row.MessagingServiceSidFromEvent,
        ["ClickTime"] = row.ClickTime,
        ["SmsSidFromEvent"] = row.SmsSidFromEvent,
        ["Link"] = row.Link,
        ["AccountSidFromEvent"] = row.AccountSidFromEvent,
        ["StatusCallback"] = row.StatusCallback,
        ["UserAgent"] = row.UserAgent,
        ["ToCountry"] = row.ToCountry,
        ["ToState"] = row.ToState,
        ["SmsMessageSid"] = row.SmsMessageSid,
        ["NumMedia"] = row.NumMedia,
        ["ToCity"] = row.ToCity,
        ["FromZip"] = row.FromZip,
        ["FromState"] = row.FromState,
        ["FromCity"] = row.FromCity,
        ["Body"] = row.Body,
        ["FromCountry"] = row.FromCountry,
        ["ToZip"] = row.ToZip,
        ["NumSegments"] = row.NumSegments,

        // Pipeline column values.
        ["IsProcessed"] = row.IsProcessed ?? false,
        ["EventKey"] = TwilioInboxEvent.BuildEventKey(row.MessageSid, row.MessageStatus, row.RpContactId),
        ["CorrelationID"] = row.CorrelationId,
        ["RPContactID"] = row.RpContactId,
        ["ReceivedUtc"] = row.ReceivedUtc,
        ["TriggerRecordId"] = row.TriggerRecordId?.ToString(System.Globalization.CultureInfo.InvariantCulture),
    };
}

/// <summary>
/// Logging for events that cannot be stored.
/// </summary>
internal static class UnusableEvent
{
    /// <summary>
    /// Logs a dropped event: one that could not be decoded or that failed its own checks.
    /// </summary>
    public static void LogDropped<T>(ILogger logger, PelneRex.Resonance.Interactions.Channels.Twilio.Models.ParseResult<T> result)
    {
        // Only Malformed and Invalid are dropped; passing an Ok result or any other subtype throws
        // instead of logging.
        switch (result)
        {
            case PelneRex.Resonance.Interactions.Channels.Twilio.Models.ParseResult<T>.Malformed malformed:
                // Malformed carries its Cause exception, which is logged with the warning; Invalid
                // has none.
                logger.LogWarning(malformed.Cause, "Dropping a {EventType} event that could not be decoded: {Reason} The plugin and TMS disagree on the wire contract.", typeof(T).Name, malformed.Reason);
                break;
            case PelneRex.Resonance.Interactions.Channels.Twilio.Models.ParseResult<T>.Invalid invalid:
                logger.LogWarning("Dropping a {EventType} event that decoded but failed its own checks: {Reason}", typeof(T).Name, invalid.Reason);
                break;
            case PelneRex.Resonance.Interactions.Channels.Twilio.Models.ParseResult<T>.Ok:
                throw new System.Diagnostics.UnreachableException("An event that parsed is not dropped.");
            default:
                throw new System.Diagnostics.UnreachableException("Unhandled ParseResult subtype.");
        }
    }
}
