/*
 * EventColumns is the single description of a stored event. It drives the SQL table, the in-memory
 * DataTable, the document definition and the document read options, so ReadEvents must yield
 * exactly those names. Event files reach storage through AddEmailEvents followed by
 * PerformBulkInsert or InsertToCollection. ImportEmailTrackingData then reads the stored events
 * for each execution, feeds them to StateImportData, adds distinct-address counts to the results,
 * and deletes what it applied. ImportUnsubscribes keeps its own timing in attributes of the
 * task-details element. Every SQL helper opens its own connection and closes it in a finally
 * block.
 */
using System.ComponentModel;
using System.Data;
using System.Net.Mail;
using System.Net.Sockets;
using System.Xml.Linq;
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Common;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Csv;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

/// <summary>
/// The SendGrid channel's shared work: names and addresses, the Custom_Format* tags of the
/// mail-merge templates, the connectivity tests, and the event tracking. SendGrid's events (the
/// event webhook's JSON, received by the callback service or dropped as *_Events.json files in the
/// events folder) are stored in the SendGridEvents table (collection in document database mode),
/// which works as a queue: each synchronisation applies the events of the active executions to
/// their offer history states and removes them.
/// </summary>
[Localizable(false)]
public static class SendGridHelper
{
    /// <summary>
    /// The stored event: column, type and text length (the SendGridEvent clipping sizes).
    /// </summary>
    private static readonly (string Name, ColumnDataType DataType, int Length)[] EventColumns =
    [
        (SendGridEventNames.EntryDateFieldName, ColumnDataType.DateTime, 0),
        (SendGridEventNames.EventFieldName, ColumnDataType.String, 50),
        (SendGridEventNames.EmailFieldName, ColumnDataType.String, 320),
        (SendGridEventNames.CategoryFieldName, ColumnDataType.String, SendGridEvent.CategoryFieldMaxColumnSize),
        (SendGridEventNames.ResponseFieldName, ColumnDataType.String, SendGridEvent.ResponseFieldMaxColumnSize),
        (SendGridEventNames.AttemptFieldName, ColumnDataType.String, SendGridEvent.AttemptFieldMaxColumnSize),
        (SendGridEventNames.UrlFieldName, ColumnDataType.String, SendGridEvent.UrlFieldMaxColumnSize),
        (SendGridEventNames.StatusFieldName, ColumnDataType.String, 50),
        (SendGridEventNames.ReasonFieldName, ColumnDataType.String, SendGridEvent.ReasonFieldMaxColumnSize),
        (SendGridEventNames.TypeFieldName, ColumnDataType.String, 50),
        (SendGridEventNames.ChannelExecutionIdFieldName, ColumnDataType.Integer, 0),
        (SendGridEventNames.ChannelIdFieldName, ColumnDataType.String, 50),
        (SendGridEventNames.ClientIdFieldName, ColumnDataType.String, 50),
        (SendGridEventNames.TimestampFieldName, ColumnDataType.DateTime, 0),
        (SendGridEventNames.SgEventIdFieldName, ColumnDataType.String, 100),
        (SendGridEventNames.IpAddressFieldName, ColumnDataType.String, 50),
        (SendGridEventNames.UserAgentFieldName, ColumnDataType.String, SendGridEvent.UserAgentFieldMaxColumnSize),
        (SendGridEventNames.SgMachineOpenFieldName, ColumnDataType.String, 10),
    ];

    /// <summary>
    /// Offer history states (the channel's DBFieldNames) that also suppress the address, with the
    /// suppression method written for them.
    /// </summary>
    private static readonly Dictionary<string, string> SuppressionStates = new()
    {
        ["Unsubscribed"] = "Unsubscribe",
        ["ReportedAsSpam"] = "Spam Report",
        ["Bounced"] = "Hard Bounce",
    };

    /// <summary>
    /// SendGrid writes an event's category as a string for one category and as an array for
    /// several; both read into SendGridEvent's string array.
    /// </summary>
    private static readonly JsonSerializerSettings EventSerializerSettings = new() { Converters = { new StringOrArrayConverter() } };

    #region Names, addresses and formatting

    /// <summary>
    /// Spaces become underscores, then every character that is not legal in a name is removed.
    /// </summary>
    public static string ReformatAttributeName(string attributeName)
    {
        // A null name skips the replacement and goes straight to RemoveIllegalCharacters. For
        // example, "First Name" becomes "First_Name" before illegal characters are removed.
        if (attributeName?.Contains(' ') == true)
        {
            attributeName = attributeName.Replace(' ', '_');
        }

        // Spaces are replaced before the removal runs, so they survive as underscores instead of
        // being judged by the removal.
        return QueryGeneratorHelper.RemoveIllegalCharacters(attributeName);
    }

    public static bool IsValidEmailAddress(string emailAddress)
    {
        // Null, empty or blank input returns false without parsing, and surrounding whitespace is
        // trimmed before the address is parsed.
        return !string.IsNullOrWhiteSpace(emailAddress) && MailAddress.TryCreate(emailAddress.Trim(), out _);
    }

    /// <summary>
    /// The link parameter's default value when the attribute has no value and the link names one.
    /// </summary>
    public static object? TryGetLinkParameterDefaultValue(Dictionary<string, object>? personalizeLinkParameters, string attributeName, object? attributeValue)
    {
        // Only a null value is replaced; an empty string or DBNull passes through unchanged. With
        // no link parameters, the value is returned as given.
        if (personalizeLinkParameters != null && attributeValue is null && personalizeLinkParameters.TryGetValue(attributeName, out var defaultValue))
        {
            return defaultValue;
        }

        return attributeValue;
    }

    /// <summary>
    /// The SendGrid Marketing field type of a column: Number, Date, or Text.
    /// </summary>
    public static DataFieldType GetSendGridDataFieldType(ColumnDataType dataType)
    {
        // Every type not listed, such as strings or booleans, falls to Text.
        return dataType switch
        {
            ColumnDataType.Integer or ColumnDataType.BigInteger or ColumnDataType.Decimal or ColumnDataType.Money
                or ColumnDataType.Double or ColumnDataType.Derived_Percent or ColumnDataType.Derived_Percent1 => DataFieldType.Number,
            ColumnDataType.Date or ColumnDataType.DateTime or ColumnDataType.DateTimeOffset or ColumnDataType.BirthDate => DataFieldType.Date,
            _ => DataFieldType.Text,
        };
    }

    /// <summary>
    /// Replaces every Custom_Format*(field,...) call of the content with its first parameter (the
    /// field tag) and returns the calls found, so the rows can be formatted before merging.
    /// </summary>
    internal static string ReTaggedAllFormatting(string content, string contentType, out List<CustomFormattingFunc> customFormattingFunctions)
    {
        try
        {
            // The out list is set before the empty check, so callers get an empty list, not null,
            // for empty content.
            customFormattingFunctions = new List<CustomFormattingFunc>();
            if (string.IsNullOrEmpty(content))
            {
                return content;
            }

            // "Custom_FormatCurrency" does not match "Custom_FormatCurrency2(" because
            // FindAllFormatting requires '(' immediately after the name, so each function is found
            // only by its own search.
            customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatDateTime", contentType, content));
            customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatTime", contentType, content));
            customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatDecimalOrMoney", contentType, content));
            customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatCurrency", contentType, content));
            customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatCurrency2", contentType, content));

            foreach (var func in customFormattingFunctions)
            {
                // Each call's full text is replaced by its first parsed parameter's value. Replace
                // changes every identical occurrence at once, so a repeated call is handled by its
                // first entry and later identical entries find nothing left to replace.
                content = content.Replace(func.FunctionDefinition, func.Parameters.First().Value);
            }

            return content;
        }
        catch (Exception ex)
        {
            // Any failure during the search or the replacement is wrapped in one re-tagging
            // exception.
            throw SendGridPelneRexException.FailedToReTagAllCustomFormattingFunctions(ex);
        }
    }

    /// <summary>
    /// Every call of funcName (the name directly followed by '('), up to its closing ')'; nested
    /// calls come before the call that holds them.
    /// </summary>
    private static List<CustomFormattingFunc> FindAllFormatting(string funcName, string contentType, string source)
    {
        try
        {
            var functions = new List<CustomFormattingFunc>();
            var starts = new Stack<int>();
            // A single pass pushes the start index of every call and pops one at each ')'. Inner
            // calls therefore close, and are listed, before the calls that contain them.
            for (var index = 0; index < source.Length; index++)
            {
                // The length check keeps the look-ahead for '(' inside the string. A name that
                // ends the content is not a call.
                if (index + funcName.Length < source.Length
                    && string.CompareOrdinal(source, index, funcName, 0, funcName.Length) == 0
                    && source[index + funcName.Length] == '(')
                {
                    starts.Push(index);
                }

                // Each ')' closes the most recently opened call. In
                // "Custom_FormatDateTime(Custom_FormatDateTime(x),y)" the starts 0 and 22 are
                // pushed, the first ')' yields the inner call and the second yields the outer one.
                // A ')' with no open call is ignored, and a call left unclosed is never listed.
                if (source[index] == ')' && starts.Count > 0)
                {
                    var start = starts.Pop();
                    functions.Add(new CustomFormattingFunc(source.Substring(start, index - start + 1), contentType));
                }
            }

            return functions;
        }
        catch (Exception ex)
        {
            throw SendGridPelneRexException.FailedToSearchCustomFormattingFunctions(ex);
        }
    }

    public static void DeleteDirectory(string path)
    {
        // A missing path is not an error, and an existing one is deleted with everything beneath
        // it.
        if (Directory.Exists(path))
        {
            Directory.Delete(path, true);
        }
    }

    /// <summary>
    /// "prefix: message", the innermost exception's message when there is one.
    /// </summary>
    public static string GetFriendlyErrorMessage(Exception exception, string prefix)
    {
        var inner = exception;
        // Walks to the innermost exception, whose message is usually the most specific.
        while (inner.InnerException != null)
        {
            inner = inner.InnerException;
        }

        return string.IsNullOrEmpty(prefix) ? inner.Message : $"{prefix}: {inner.Message}";
    }

    #endregion

    #region Connectivity

    /// <summary>
    /// Verifies the account and API key through the Web API; false with the reason on failure.
    /// </summary>
    public static bool TestSendGridAccount(ChannelSendGrid channel, out string message)
    {
        message = string.Empty;
        try
        {
            // The constructor makes the check; the instance is not kept afterwards.
            _ = new SendGridWebAccess(channel, true);
            return true;
        }
        catch (Exception ex)
        {
            // The reason shown is the innermost exception's message under the shared
            // connectivity-failed prefix.
            message = GetFriendlyErrorMessage(ex, GlobalizationShared.ConnectivityFailed);
            return false;
        }
    }

    /// <summary>
    /// Opens a TCP connection to the SMTP server and expects its 220 greeting.
    /// </summary>
    public static bool TestSmtpServer(string server, int port, out string message)
    {
        message = string.Empty;
        if (string.IsNullOrWhiteSpace(server))
        {
            message = "No SMTP server given";
            return false;
        }

        using var client = new TcpClient();
        // The connection attempt is waited on for at most 30 seconds; when the time runs out, the
        // server and port are reported as not answering.
        if (!client.ConnectAsync(server, port).Wait(TimeSpan.FromSeconds(30)))
        {
            message = $"{server}:{port} did not answer";
            return false;
        }

        using var reader = new StreamReader(client.GetStream());
        // Only the first line the server sends is read. A closed connection gives null, which
        // fails the check below.
        var greeting = reader.ReadLine();
        // Comparing with true makes a null greeting count as a failure too.
        if (greeting?.StartsWith("220") != true)
        {
            message = $"{server}:{port}: {greeting}";
            return false;
        }

        return true;
    }

    /// <summary>
    /// The callback service's own state; on failure null and the reason.
    /// </summary>
    public static TestCallbackServiceResult? TestCallbackService(ChannelSendGrid channel, out string message)
    {
        message = string.Empty;
        try
        {
            // The callback service reports its own state; any exception becomes null plus a
            // message.
            return new SendGridWebAccess(channel, false).Instance.TestCallbackService();
        }
        catch (Exception ex)
        {
            message = GetFriendlyErrorMessage(ex, GlobalizationShared.ConnectivityFailed);
            return null;
        }
    }

    #endregion

    #region Unsubscribes

    /// <summary>
    /// Takes each address off SendGrid's global unsubscribes; returns how many were on it.
    /// </summary>
    public static int ResubscribeEmails(ChannelSendGrid channel, List<string> contactKeys)
    {
        // One Web API access is shared by every address in the loop.
        var access = new SendGridWebAccess(channel, false).Instance;
        var count = 0;
        foreach (var contactKey in contactKeys.Where(IsValidEmailAddress).Distinct(StringComparer.InvariantCultureIgnoreCase))
        {
            // An address counts only when the service returns a non-empty answer for it.
            if (!string.IsNullOrEmpty(access.Resubscribe(contactKey)))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Files SendGrid's global unsubscribes since the last import into the suppression table (in
    /// document database mode against the active executions' offer histories). The time of the
    /// last import is kept on the task details ("lastUnsubImport"); "importUnsubFrequency" (in
    /// minutes) spaces the imports out.
    /// </summary>
    public static void ImportUnsubscribes(ChannelSendGrid channel, List<ChannelExecution> activities, DatabaseAdapterObjects databaseObjects,
        string opsConnection, string suppressionTable, XElement taskDetails)
    {
        // One time is used for the frequency check, the fallback unsubscribe date and the stored
        // stamp, so the next run's window starts exactly at this run.
        var now = DateTime.UtcNow;
        DateTime? lastImport = null;
        // A missing or unreadable stamp leaves lastImport null and skips the frequency check, so
        // the import runs at once.
        if (DateTime.TryParse(taskDetails?.Attribute(CommonNames.LastUnsubImport)?.Value, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var last))
        {
            lastImport = last;
            // For example, a last import at 10:00 with a frequency of 60 and now at 10:30 gives
            // 11:00, which is later than now, so the method returns without changing the stamp. A
            // missing or non-numeric frequency never delays the import.
            if (int.TryParse(taskDetails?.Attribute(CommonNames.ImportUnsubFrequency)?.Value, out var frequency) && last.AddMinutes(frequency) > now)
            {
                return;
            }
        }

        var unsubscribes = new SendGridWebAccess(channel, false).Instance.GetUnsubscribes(lastImport)
            .Where(u => IsValidEmailAddress(u.EmailAddress)).ToList();

        // With no unsubscribes or no suppression table nothing is stored, but the stamp below
        // still moves forward.
        if (unsubscribes.Any() && !string.IsNullOrWhiteSpace(suppressionTable))
        {
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                // In document mode each unsubscribe is recorded once for every active execution,
                // so 3 addresses and 2 executions give 6 entries. With no active executions
                // nothing is recorded.
                var stateData = new StateImportData(databaseObjects, opsConnection, activities, true, channel, string.Empty, suppressionTable);
                foreach (var activity in activities)
                {
                    foreach (var unsubscribe in unsubscribes)
                    {
                        // When SendGrid gives no unsubscribe time, the run's time is used.
                        stateData.Add(unsubscribe.EmailAddress, "Unsubscribed", activity.ChannelExecutionID, unsubscribe.UnsubscribedDateTime ?? now,
                            string.Empty, true, SuppressionStates["Unsubscribed"]);
                    }
                }

                stateData.Import();
            }
            else
            {
                var qg = databaseObjects.QueryGenerator;
                // NOT EXISTS keeps an address from being inserted twice, so running the import
                // again adds only new addresses. Identifiers are quoted by the query generator,
                // and the values travel as parameters.
                var sql = $"INSERT INTO {qg.GetDatabaseObjectIndentifier(qg.WriteSchema)}.{qg.GetDatabaseObjectIndentifier(suppressionTable)} " +
                          $"({qg.GetDatabaseObjectIndentifier(CommonNames.EmailAddress)}, {qg.GetDatabaseObjectIndentifier("DateUnsubscribed")}, {qg.GetDatabaseObjectIndentifier("UnsubscribedMethod")}) " +
                          $"SELECT @email, @date, @method WHERE NOT EXISTS (SELECT * FROM {qg.GetDatabaseObjectIndentifier(qg.WriteSchema)}.{qg.GetDatabaseObjectIndentifier(suppressionTable)} " +
                          $"WHERE {qg.GetDatabaseObjectIndentifier(CommonNames.EmailAddress)} = @email)";
                foreach (var unsubscribe in unsubscribes)
                {
                    // Each address is a separate statement on its own connection through
                    // ExecuteNonQuery.
                    ExecuteNonQuery(databaseObjects, sql, ("@email", unsubscribe.EmailAddress), ("@date", unsubscribe.UnsubscribedDateTime ?? now),
                        ("@method", SuppressionStates["Unsubscribed"]));
                }
            }
        }

        // The stamp uses the round-trip "o" format, which the invariant, universal parse above
        // reads back. With no task-details element nothing is kept, so every call imports without
        // a lower bound.
        taskDetails?.SetAttributeValue(CommonNames.LastUnsubImport, now.ToString("o", System.Globalization.CultureInfo.InvariantCulture));
    }

    #endregion

    #region Events

    /// <summary>
    /// The events of the webhook's JSON body (an array of events), stamped with the time of entry.
    /// </summary>
    public static IEnumerable<SendGridEvent> RetrieveRawEmailResults(string source)
    {
        // A body of JSON null throws a missing-body error. An empty array gives no events, and
        // JSON that cannot be parsed throws from the deserializer.
        var events = JsonConvert.DeserializeObject<List<SendGridEvent>>(source, EventSerializerSettings) ?? throw SendGridPelneRexException.InvalidOrMissingHttpRequestBody();
        // Every event of one body gets the same entry time.
        var entryDate = DateTime.UtcNow;
        foreach (var sendGridEvent in events)
        {
            sendGridEvent.EntryDate = entryDate;
        }

        return events;
    }

    public static DatabaseTable CreateSendGridEventDatabaseTable(IQueryGenerator queryGenerator, string tableName)
    {
        var table = new DatabaseTable { TableName = tableName, Schema = queryGenerator.WriteSchema };
        foreach (var (name, dataType, length) in EventColumns)
        {
            // The length is passed for every column; the date and integer columns carry 0.
            table.AddColumn(name, dataType, queryGenerator.GetDatabaseType(dataType, length));
        }

        return table;
    }

    /// <summary>
    /// An empty table of the stored event's columns, for the bulk insert of imported event files.
    /// </summary>
    public static DataTable CreateSendGridDataTable()
    {
        var table = new DataTable(SendGridEventNames.SendGridEventsTableName);
        foreach (var (name, dataType, _) in EventColumns)
        {
            // Only DateTime and Integer get their own CLR types; every other column, SgMachineOpen
            // included, holds text.
            table.Columns.Add(name, dataType switch
            {
                ColumnDataType.DateTime => typeof(DateTime),
                ColumnDataType.Integer => typeof(int),
                _ => typeof(string),
            });
        }

        return table;
    }

    /// <summary>
    /// Adds the events of one event file (the webhook's JSON array) as rows.
    /// </summary>
    public static void AddEmailEvents(DataTable table, Stream eventStream)
    {
        foreach (var values in ReadEvents(eventStream))
        {
            var row = table.NewRow();
            foreach (var (name, value) in values)
            {
                // Null values are stored as DBNull.Value. Setting a column by name requires
                // ReadEvents to use only names listed in EventColumns.
                row[name] = value ?? DBNull.Value;
            }

            table.Rows.Add(row);
        }
    }

    /// <summary>
    /// Adds the events of one event file (the webhook's JSON array) as documents.
    /// </summary>
    public static void AddEmailEvents(List<DocumentElementList> documents, Stream eventStream)
    {
        foreach (var values in ReadEvents(eventStream))
        {
            var document = new DocumentElementList();
            foreach (var (name, value) in values)
            {
                // Documents keep null values as they are read.
                document.Add(name, value);
            }

            documents.Add(document);
        }
    }

    public static void InsertToCollection(ChannelSendGrid channel, IExecutionContext executionContext, string collectionName, List<DocumentElementList> documents)
    {
        // An empty list neither touches the collection nor writes a trace line.
        if (!documents.Any())
        {
            return;
        }

        executionContext.InsertIntoCollection(collectionName, documents);
        channel.TraceVerboseInformation($"{documents.Count} SendGrid events stored in {collectionName}");
    }

    /// <summary>
    /// Creates the events table when it is missing and bulk inserts the rows.
    /// </summary>
    public static void PerformBulkInsert(ChannelSendGrid channel, DatabaseAdapterObjects databaseObjects, string tableName, DataTable table)
    {
        // With no rows, the table is not even created.
        if (table.Rows.Count == 0)
        {
            return;
        }

        // The create-if-missing step runs before every bulk insert, so a fresh database can take
        // events straight away.
        EnsureEventsTable(databaseObjects, tableName);
        databaseObjects.DatabaseAccess.PerformBulkInsert(databaseObjects.QueryGenerator.WriteSchema, tableName, table);
        channel.TraceVerboseInformation($"{table.Rows.Count} SendGrid events stored in {tableName}");
    }

    /// <summary>
    /// Brings the events folder's files into the events table, then applies the stored events of
    /// each active execution to its offer history states (a suppression for unsubscribes, spam
    /// reports and hard bounces), adds their counts to the execution's state results and removes
    /// the applied events. A failure is handed back in exception.
    /// </summary>
    public static void ImportEmailTrackingData(InteractionWorkflowDataContext dataContext, ChannelSendGrid channel, DatabaseAdapterObjects databaseObjects,
        string opsConnection, string suppressionTable, List<ChannelExecution> activities, out Exception? exception)
    {
        exception = null;
        try
        {
            var tableName = SendGridEventNames.SendGridEventsTableName;
            // Files from the events folder are stored even when there are no active executions, so
            // they are waiting for a later synchronisation.
            if (channel.EventsExternalFolder != null)
            {
                // A missing connector collection or connector throws; the catch below hands that
                // back through exception.
                var connector = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsConnection)?.GetObject(channel.EventsExternalFolder.ConnectorID)
                                ?? throw SendGridPelneRexException.FailedToLoadEventsExternalProviderRootFolders();
                EmailEventsImporter.Create(channel, databaseObjects, tableName, connector).Import();
            }

            // With no active executions, stored events are left in the queue untouched.
            if (!activities.Any())
            {
                return;
            }

            if (!databaseObjects.IsDocumentDatabaseMode)
            {
                // The table is made sure of before the reads and deletes below, which assume it
                // exists.
                EnsureEventsTable(databaseObjects, tableName);
            }

            var stateData = new StateImportData(databaseObjects, opsConnection, activities, true, channel, string.Empty, suppressionTable);
            var appliedEventIds = new List<string>();
            foreach (var activity in activities)
            {
                var events = databaseObjects.IsDocumentDatabaseMode
                    ? ReadEventDocuments(databaseObjects, opsConnection, channel, activity.ChannelExecutionID, delete: false)
                    : ReadEventRows(databaseObjects, tableName, channel, activity.ChannelExecutionID);

                var counts = new Dictionary<string, HashSet<string>>();
                foreach (var sendGridEvent in events)
                {
                    // The ids of every event read are collected, including events skipped below,
                    // so skipped events leave the queue too.
                    appliedEventIds.Add(sendGridEvent.SgEventId);
                    var state = GetStateName(sendGridEvent);
                    if (state == null || !IsValidEmailAddress(sendGridEvent.Email))
                    {
                        continue;
                    }

                    // Only Unsubscribed, ReportedAsSpam and Bounced are suppressions; every other
                    // state gets an empty method.
                    var isSuppression = SuppressionStates.TryGetValue(state, out var method);
                    // The event time falls back from SendGrid's timestamp, to the entry time, to
                    // now. The detail is the URL for clicks and the reason for every other state.
                    stateData.Add(sendGridEvent.Email, state, activity.ChannelExecutionID, sendGridEvent.Timestamp ?? sendGridEvent.EntryDate ?? DateTime.UtcNow,
                        state == "ClickThrough" ? sendGridEvent.Url : sendGridEvent.Reason, isSuppression, method ?? string.Empty);

                    if (!counts.TryGetValue(state, out var addresses))
                    {
                        counts[state] = addresses = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                    }

                    addresses.Add(sendGridEvent.Email);
                }

                foreach (var (state, addresses) in counts)
                {
                    // Counts are added per execution and per state, using only the states that
                    // occurred.
                    UpdateResults(channel, dataContext, activity, state, addresses.Count);
                }
            }

            // The suppression mapping is passed only when a suppression table is configured; a
            // copy is passed, so the shared dictionary cannot be changed through it.
            stateData.Import(string.IsNullOrWhiteSpace(suppressionTable) ? null : new Dictionary<string, string>(SuppressionStates), false, CommonNames.EmailAddress);
            stateData.TidyUp();

            // The applied events leave the queue.
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                foreach (var activity in activities)
                {
                    // Document mode removes events by execution and channel, with the same filter
                    // used to read them.
                    ReadEventDocuments(databaseObjects, opsConnection, channel, activity.ChannelExecutionID, delete: true);
                }
            }
            else
            {
                // SQL mode removes only the event ids collected while reading.
                DeleteEventRows(databaseObjects, tableName, appliedEventIds);
            }
        }
        catch (Exception ex)
        {
            // The method never throws: every failure is logged and returned through exception.
            LoggerHelper.HandleException(ex, "Business Error");
            exception = ex;
        }
    }

    /// <summary>
    /// The offer history state (the channel's DBFieldName) of an event; null for events that set
    /// none. A bounce of type "blocked" is a soft bounce.
    /// </summary>
    private static string? GetStateName(SendGridEvent sendGridEvent)
    {
        // Event names are matched in lower case, and a null event gives no state. A bounce of any
        // type other than "blocked", including none, is a hard bounce; "group_unsubscribe" counts
        // as an unsubscribe.
        return sendGridEvent.Event?.ToLowerInvariant() switch
        {
            "processed" => "Processed",
            "dropped" => "Dropped",
            "delivered" => "Delivered",
            "deferred" => "Deferred",
            "bounce" => string.Equals(sendGridEvent.Type, "blocked", StringComparison.InvariantCultureIgnoreCase) ? "SoftBounced" : "Bounced",
            "open" => "Opened",
            "click" => "ClickThrough",
            "spamreport" => "ReportedAsSpam",
            "unsubscribe" or "group_unsubscribe" => "Unsubscribed",
            _ => null,
        };
    }

    /// <summary>
    /// Adds the count to the execution's result of the channel state whose DBFieldName is state.
    /// </summary>
    private static void UpdateResults(ChannelSendGrid channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string state, long count)
    {
        // The stored state name is turned into the localized state name that the channel's
        // fulfillment states are looked up by; an unknown name is used unchanged.
        var stateName = state switch
        {
            "Processed" => GlobalizationShared.Processed,
            "Dropped" => GlobalizationShared.Dropped,
            "Delivered" => GlobalizationShared.Delivered,
            "Deferred" => GlobalizationShared.Deferred,
            "SoftBounced" => GlobalizationShared.SoftBounce,
            "Bounced" => GlobalizationShared.Bounced,
            "Opened" => GlobalizationShared.Opened,
            "ClickThrough" => GlobalizationShared.ClickThrough,
            "ReportedAsSpam" => GlobalizationShared.ReportedAsSpam,
            "Unsubscribed" => GlobalizationShared.Unsubscribed,
            _ => state,
        };

        var fulfillmentState = channel.ChannelFulfillmentStates.GetState(stateName);
        // When the channel has no state under that name, the count is not recorded anywhere.
        if (fulfillmentState != null)
        {
            PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentState.ID, stateName, channel.Name, count, DateTime.UtcNow, true);
        }
    }

    /// <summary>
    /// Reads one event file: the JSON array of the event webhook, as column values.
    /// </summary>
    private static IEnumerable<List<(string Name, object? Value)>> ReadEvents(Stream eventStream)
    {
        // leaveOpen leaves the stream to the caller to dispose.
        using var reader = new StreamReader(eventStream, leaveOpen: true);
        // A file holding JSON null gives no events; JSON that cannot be parsed throws from the
        // deserializer.
        var events = JsonConvert.DeserializeObject<List<SendGridEvent>>(reader.ReadToEnd(), EventSerializerSettings) ?? [];
        // All events of one file share one entry time.
        var entryDate = DateTime.UtcNow;
        foreach (var e in events)
        {
            // Names and order follow EventColumns; a name missing from that list would fail when
            // AddEmailEvents sets the DataRow column by name.
            yield return
            [
                (SendGridEventNames.EntryDateFieldName, entryDate),
                (SendGridEventNames.EventFieldName, e.Event),
                (SendGridEventNames.EmailFieldName, e.Email),
                (SendGridEventNames.CategoryFieldName, e.Category),
                (SendGridEventNames.ResponseFieldName, e.Response),
                (SendGridEventNames.AttemptFieldName, e.Attempt),
                (SendGridEventNames.UrlFieldName, e.Url),
                (SendGridEventNames.StatusFieldName, e.Status),
                (SendGridEventNames.ReasonFieldName, e.Reason),
                (SendGridEventNames.TypeFieldName, e.Type),
                (SendGridEventNames.ChannelExecutionIdFieldName, e.ChannelExecutionId),
                (SendGridEventNames.ChannelIdFieldName, e.ChannelId),
                (SendGridEventNames.ClientIdFieldName, e.ClientId),
                (SendGridEventNames.TimestampFieldName, e.Timestamp),
                (SendGridEventNames.SgEventIdFieldName, e.SgEventId),
                (SendGridEventNames.IpAddressFieldName, e.IpAddress),
                (SendGridEventNames.UserAgentFieldName, e.UserAgent),
                (SendGridEventNames.SgMachineOpenFieldName, e.SgMachineOpen.ToString()),
            ];
        }
    }

    /// <summary>
    /// Creates the events table when it is missing.
    /// </summary>
    private static void EnsureEventsTable(DatabaseAdapterObjects databaseObjects, string tableName)
    {
        var queries = new List<string>();
        // The table definition comes from EventColumns, so the column set matches what is bulk
        // inserted.
        databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, CreateSendGridEventDatabaseTable(databaseObjects.QueryGenerator, tableName), null!, string.Empty, true);
        databaseObjects.DatabaseAccess.Execute(queries);
    }

    private static List<SendGridEvent> ReadEventRows(DatabaseAdapterObjects databaseObjects, string tableName, ChannelSendGrid channel, int channelExecutionId)
    {
        var qg = databaseObjects.QueryGenerator;
        // Both the execution id and the channel id must match; the channel id is compared as text.
        var sql = $"SELECT * FROM {qg.GetDatabaseObjectIndentifier(qg.WriteSchema)}.{qg.GetDatabaseObjectIndentifier(tableName)} " +
                  $"WHERE {qg.GetDatabaseObjectIndentifier(SendGridEventNames.ChannelExecutionIdFieldName)} = @executionId " +
                  $"AND {qg.GetDatabaseObjectIndentifier(SendGridEventNames.ChannelIdFieldName)} = @channelId";
        var result = new List<SendGridEvent>();
        var connection = databaseObjects.DatabaseAccess.GetConnection();
        try
        {
            using var command = CreateCommand(databaseObjects, connection, sql, ("@executionId", channelExecutionId), ("@channelId", channel.ID.ToString()));
            using var reader = command.ExecuteReader();
            // The reader's column names map to their ordinals ignoring case, so
            // SendGridEvent.Create does not depend on column order or the case of names.
            var columnMap = Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => i, StringComparer.InvariantCultureIgnoreCase);
            while (reader.Read())
            {
                result.Add(SendGridEvent.Create(reader, columnMap));
            }
        }
        finally
        {
            // The connection is closed whether reading succeeds or throws.
            connection.Close();
        }

        return result;
    }

    private static void DeleteEventRows(DatabaseAdapterObjects databaseObjects, string tableName, List<string> eventIds)
    {
        var qg = databaseObjects.QueryGenerator;
        var sql = $"DELETE FROM {qg.GetDatabaseObjectIndentifier(qg.WriteSchema)}.{qg.GetDatabaseObjectIndentifier(tableName)} " +
                  $"WHERE {qg.GetDatabaseObjectIndentifier(SendGridEventNames.SgEventIdFieldName)} = @eventId";
        // Blank ids are skipped and repeated ids are deleted once; each delete runs on its own
        // connection.
        foreach (var eventId in eventIds.Where(id => !string.IsNullOrEmpty(id)).Distinct())
        {
            ExecuteNonQuery(databaseObjects, sql, ("@eventId", eventId));
        }
    }

    /// <summary>
    /// The stored events of one execution of this channel (document database mode); with delete,
    /// removes them instead.
    /// </summary>
    private static List<SendGridEvent> ReadEventDocuments(DatabaseAdapterObjects databaseObjects, string opsConnection, ChannelSendGrid channel, int channelExecutionId, bool delete)
    {
        var definition = GetEventsDocumentDefinition();
        var decision = new DocumentDatabaseDecision { DocumentDefinition = definition };
        // The filter matches one execution of this channel, as the SQL read does.
        decision.AddDecisionItem(SendGridEventNames.ChannelExecutionIdFieldName, null, channelExecutionId, DecisionAttributeNumericOperator.IsEqualTo);
        decision.AddDecisionItem(SendGridEventNames.ChannelIdFieldName, null, channel.ID.ToString(), DecisionAttributeNumericOperator.IsEqualTo);

        // DocumentDatabaseFactory must be set in document database mode; the filter applies to
        // both the delete and the read.
        var context = databaseObjects.DocumentDatabaseFactory!.GetDatabaseConnector().GetNewExecutionContext(definition);
        context.AddFilterRule(decision);
        if (delete)
        {
            context.DeleteManyDocuments();
            // A delete returns an empty list, which callers ignore.
            return [];
        }

        var options = new DataReaderOptions();
        // The attributes read are exactly the stored event's columns.
        foreach (var (name, _, _) in EventColumns)
        {
            options.Attributes.Add(new Attribute.AttributeParameter { Name = name });
        }

        var result = new List<SendGridEvent>();
        foreach (var row in context.ReadAllRows(opsConnection, options, 100000))
        {
            result.Add(SendGridEvent.Create(row));
        }

        return result;
    }

    private static DocumentDatabaseDefinition GetEventsDocumentDefinition()
    {
        // The definition is rebuilt on every call from EventColumns; its collection carries the
        // same name as the SQL events table.
        var definition = new DocumentDatabaseDefinition
        {
            Name = SendGridEventNames.SendGridEventsTableName,
            CollectionName = SendGridEventNames.SendGridEventsTableName
        };
        var rootObject = new DocumentDatabaseObject
        {
            DisplayName = SendGridEventNames.SendGridEventsTableName,
            Name = SendGridEventNames.SendGridEventsTableName,
            Elements = new System.Collections.ObjectModel.ObservableCollection<DocumentElement>(),
            EmbeddedObjects = new System.Collections.ObjectModel.ObservableCollection<DocumentDatabaseObject>()
        };
        foreach (var (name, dataType, _) in EventColumns)
        {
            rootObject.Elements.Add(new DocumentElement { DisplayName = name, Name = name, DataType = dataType, PathName = name });
        }

        // The root object's element list is stored in the definition as JSON.
        definition.JSONDocumentDefinition = JsonConvert.SerializeObject(rootObject);
        return definition;
    }

    private static void ExecuteNonQuery(DatabaseAdapterObjects databaseObjects, string sql, params (string Name, object Value)[] parameters)
    {
        var connection = databaseObjects.DatabaseAccess.GetConnection();
        try
        {
            // CreateCommand opens the connection if needed, and the finally block closes it even
            // when the statement fails.
            using var command = CreateCommand(databaseObjects, connection, sql, parameters);
            command.ExecuteNonQuery();
        }
        finally
        {
            connection.Close();
        }
    }

    private static IDbCommand CreateCommand(DatabaseAdapterObjects databaseObjects, IDbConnection connection, string sql, params (string Name, object Value)[] parameters)
    {
        // An already-open connection is used as it is.
        if (connection.State != ConnectionState.Open)
        {
            connection.Open();
        }

        var command = databaseObjects.DatabaseAccess.GetDbCommand(sql, connection);
        foreach (var (name, value) in parameters)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null values are sent as DBNull.Value.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        return command;
    }

    #endregion

    private sealed class StringOrArrayConverter : JsonConverter<string[]>
    {
        public override string[]? ReadJson(JsonReader reader, Type objectType, string[]? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A JSON null gives a null array, not an empty one.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // Any single value becomes a one-element array, converted with the invariant culture.
            // For example, "newsletter" gives ["newsletter"] and 5 gives ["5"].
            if (reader.TokenType != JsonToken.StartArray)
            {
                return [Convert.ToString(reader.Value, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty];
            }

            var items = new List<string>();
            // Items are read until the closing bracket; a null item becomes an empty string.
            while (reader.Read() && reader.TokenType != JsonToken.EndArray)
            {
                items.Add(Convert.ToString(reader.Value, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty);
            }

            return items.ToArray();
        }

        public override void WriteJson(JsonWriter writer, string[]? value, JsonSerializer serializer)
        {
            // An array is always written, so a null value comes out as [].
            writer.WriteStartArray();
            foreach (var item in value ?? [])
            {
                writer.WriteValue(item);
            }

            writer.WriteEndArray();
        }
    }
}
