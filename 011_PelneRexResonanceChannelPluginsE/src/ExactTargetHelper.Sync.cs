/*
 * Pulls unsubscribe and tracking data from the email service and loads it into local tables. SMS
 * unsubscribes run an extract, download its CSV over SFTP and import the rows through
 * StateImportData. Additional email unsubscribes come from a Subscriber retrieve and are returned
 * for the caller to import. Send IDs of running executions go into a lookup table, and send
 * metrics go into a tracking table. The data management path runs in order: a RunJob overload puts
 * the file on the FTP, ProcessFiles downloads it and flattens it into a master CSV, and a RunDM
 * overload loads that file after Typed converts its columns.
 */
using CsvHelper;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.DataModels;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// The synchronisation steps that the tracking imports call: SMS and additional unsubscribes,
    /// the send-ID import, the email send tracking table, and the data management (file) import of
    /// the tracking extract.
    /// </summary>
    public partial class ExactTargetHelper
    {
        /// <summary>The service's published id of its tracking extract.</summary>
        private const string TrackingExtractID = "c7219016-a7f0-4c72-8657-1ec12c28a0db";

        /// <summary>The master file's columns: the staging table's, in its order.</summary>
        private static readonly string[] DMColumns = { "EMAILADDRESS", "FULFILLMENTSTATE", "EVENTNAME", "EVENTDATE", "SENDID", "DateUnsubscribed", "UnsubscribedMethod" };

        /// <summary>
        /// Runs the channel's SMS unsubscribers extract (UnsubscribersProgramExtractKey) into
        /// UnsubscribeFileName, fetches that file from the channel's FTP and imports each
        /// unsubscribed number as a "User Request" suppression of the given table.
        /// </summary>
        public static void ImportSMSUnsubscribes(InteractionWorkflowDataContext dataContext, ChannelExactTargetSMS_MT channel, IDatabaseAccess databaseAccess,
            IQueryGenerator queryGenerator, string suppressionTable, List<ChannelExecution> activeFulfillmentActivities, string opsConnection)
        {
            // Any failure, including the status check below, is logged and then rethrown with its
            // stack trace intact, so callers still see the exception.
            try
            {
                var client = GetExactTargetClient(channel);
                // The extract writes its output under UnsubscribeFileName, and the download below
                // reads that same name from the FTP's Export folder, so the two must stay in step.
                var status = client.Extract(new[]
                {
                    new ExtractRequest
                    {
                        ID = channel.UnsubscribersProgramExtractKey,
                        Parameters = new[] { new ExtractParameter { Name = "OutputFileName", Value = channel.UnsubscribeFileName } }
                    }
                }, out _, out var results);
                // The status is compared to OkStatus ignoring case; any other value stops the
                // method before any download or import.
                if (!string.Equals(status, OkStatus, StringComparison.InvariantCultureIgnoreCase))
                {
                    throw ExactTargetPelneRexException.WithMessage($"{Plugins.Globalization.Shared.ErrorGettingExactTargetUnsubscribeEvents}: {status}");
                }

                // The CSV is saved in the temp folder under its own file name, and its first row
                // is read as the header, so data starts on the second row.
                var rows = ReadCsv(DownloadFromFTP(channel, "/Export/" + channel.UnsubscribeFileName, Path.GetTempPath()));
                var stateImportData = new StateImportData(new DatabaseAdapterObjects(queryGenerator, databaseAccess, null), opsConnection, activeFulfillmentActivities, true, channel, string.Empty, suppressionTable);
                foreach (DataRow row in rows.Rows)
                {
                    // Column 0 is read as the mobile number whatever its header says; blank or
                    // whitespace values are skipped rather than imported.
                    var mobile = Convert.ToString(row[0], CultureInfo.InvariantCulture);
                    if (string.IsNullOrWhiteSpace(mobile))
                    {
                        continue;
                    }
                    // Column 1, when present, is the unsubscribe date parsed with the invariant
                    // culture; a missing column or unparsable text falls back to the current UTC
                    // time, so a one-column file stamps every row with now.
                    var date = rows.Columns.Count > 1 && DateTime.TryParse(Convert.ToString(row[1], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : DateTime.UtcNow;
                    stateImportData.Add(mobile, "Unsubscribed", 0, date, string.Empty, true, "User Request");
                }
                // Import runs once, after all rows are added, and TidyUp comes after it; when
                // Import throws, TidyUp is skipped.
                stateImportData.Import();
                stateImportData.TidyUp();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The subscribers unsubscribed at the service (not through a tracked send) since the last
        /// run, as "User Request" suppressions; null when there are none.
        /// </summary>
        public static StateImportData RetrieveAdditionalUnsubscribes(SoapClient client, int attempt, int apiCallRetryPeriod, string description,
            DatabaseAdapterObjects databaseObjects, string opsConnection, ChannelExactTargetEmail channel)
        {
            // Delegates to the shared overload with the channel's subscriber key column name, or
            // null when the channel has no SubscriberKey.
            return RetrieveAdditionalUnsubscribes(client, attempt, apiCallRetryPeriod, description, databaseObjects, opsConnection, channel, channel.SubscriberKey?.DatabaseColumnName);
        }

        /// <summary>
        /// Same as the overload above, for data transfer channels, passing their subscriber key
        /// column.
        /// </summary>
        public static StateImportData RetrieveAdditionalUnsubscribes(SoapClient client, int attempt, int apiCallRetryPeriod, string description,
            DatabaseAdapterObjects databaseObjects, string opsConnection, ChannelEmailDataTransfer channel)
        {
            return RetrieveAdditionalUnsubscribes(client, attempt, apiCallRetryPeriod, description, databaseObjects, opsConnection, channel, channel.SubscriberKey?.DatabaseColumnName);
        }

        /// <summary>
        /// Both public overloads end here; a null addressKey is passed to StateImportData as an
        /// empty string.
        /// </summary>
        private static StateImportData RetrieveAdditionalUnsubscribes(SoapClient client, int attempt, int apiCallRetryPeriod, string description,
            DatabaseAdapterObjects databaseObjects, string opsConnection, Process.Interactions.Channels.IChannelDataflow channel, string addressKey)
        {
            // The only filter is Status equal to the Unsubscribed enum name; four properties are
            // requested, including UnsubscribedDate, which is used below.
            var request = new RetrieveRequest
            {
                ObjectType = "Subscriber",
                Properties = new[] { "SubscriberKey", "EmailAddress", "Status", "UnsubscribedDate" },
                Filter = new SimpleFilterPart
                {
                    Property = "Status",
                    SimpleOperator = SimpleOperators.equals,
                    Value = new[] { SubscriberStatus.Unsubscribed.ToString() }
                }
            };
            // The results may be null, and anything that is not a Subscriber is dropped, so a null
            // or mixed result still yields a list.
            PerformRetrieveRequest(client, request, attempt, apiCallRetryPeriod, description, out var results, out _);
            var unsubscribes = results?.OfType<Subscriber>().ToList() ?? new List<Subscriber>();
            // Returning null rather than an empty import means callers must check for null before
            // importing the result.
            if (unsubscribes.Count == 0)
            {
                return null;
            }

            // An empty execution list is passed, unlike the SMS import, which passes the active
            // fulfilment executions.
            var stateData = new StateImportData(databaseObjects, opsConnection, new List<ChannelExecution>(), true, channel, addressKey ?? string.Empty);
            foreach (var subscriber in unsubscribes)
            {
                // The address is the subscriber key, falling back to the email address when the
                // key is null; UnsubscribedDateSpecified tells whether the service sent a date,
                // and without one the current UTC time is used.
                stateData.Add(subscriber.SubscriberKey ?? subscriber.EmailAddress, "Unsubscribed", 0,
                    subscriber.UnsubscribedDateSpecified ? subscriber.UnsubscribedDate : DateTime.UtcNow, string.Empty, true, "User Request");
            }
            return stateData;
        }

        /// <summary>
        /// Adds to the send-ID lookup table the send IDs of the running executions' emails (named
        /// by emailName in their details) that it does not hold yet, and stamps the import time in
        /// the sync details (lastSendIdImport).
        /// </summary>
        public static void ImportSendIds(ChannelExactTargetEmail channel, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, XElement elemDetails)
        {
            // One client is built per call and reused for every GetSendID lookup.
            var client = GetExactTargetClient(channel);
            // Runs before GetLookupSendIds reads the table and before any row is added.
            CreateSendIdLookupTable(databaseObjects);
            // Executions whose status string equals Completed are skipped; every other status is
            // processed.
            foreach (var execution in activeFulfillmentActivities.Where(e => e.ExecutionStatus != ChannelExecutionStatus.Completed.ToString()))
            {
                var details = ContextHelper.ConvertStringtoXML(execution.Details);
                // For each child of the details root that has children, only its first child's
                // emailName attribute is read; blank names are dropped and repeats merged, and
                // details that parse to null give no names.
                var emailNames = details?.Elements().Where(e => e.HasElements)
                    .Select(e => e.Elements().First().Attribute("emailName")?.Value)
                    .Where(n => !string.IsNullOrWhiteSpace(n)).Distinct() ?? Enumerable.Empty<string>();
                // The set starts with the send IDs already stored for this execution and channel,
                // as invariant strings.
                var known = GetLookupSendIds(databaseObjects, execution.ChannelExecutionID, channel.ID);
                // GetSendID can return several IDs for one name; Distinct removes repeats across
                // names.
                foreach (var sendId in emailNames.SelectMany(name => GetSendID(channel, client, name, false)).Distinct())
                {
                    // HashSet.Add returns false for an ID that is already known, so each ID is
                    // written once per execution even when it is found twice in this run.
                    if (known.Add(sendId.ToString(CultureInfo.InvariantCulture)))
                    {
                        AddSendIdToLookupTable(databaseObjects, sendId.ToString(CultureInfo.InvariantCulture), execution.ChannelExecutionID, channel.ID);
                    }
                }
            }
            // The stamp is the UTC time in round-trip ("o") format and is written even when no new
            // IDs were found; a null elemDetails is skipped.
            elemDetails?.SetAttributeValue("lastSendIdImport", DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Returns the send IDs stored for one execution and channel. In document database mode it
        /// returns an empty set, so ImportSendIds passes every ID it finds to
        /// AddSendIdToLookupTable.
        /// </summary>
        private static HashSet<string> GetLookupSendIds(DatabaseAdapterObjects databaseObjects, int channelExecutionID, Guid channelID)
        {
            var known = new HashSet<string>();
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                return known;
            }
            // Selects the SendID column at its default resolution level, filtered by
            // ChannelExecutionID as a big integer and ChannelID as its Guid string.
            var table = GetSendIdLookupTable(databaseObjects);
            var sendId = new AttributeColumn(table.GetColumn("SendID"));
            var group = new AttributeGroup(table.GetAsDefaultResolutionLevel("SendID")) { sendId };
            var rule = new SelectionRule(string.Empty, group.ResolutionLevel);
            var criteria = new CriteriaList(string.Empty, table);
            rule.AddCriteria(criteria);
            criteria.Add(new CriterionAttributeComparison(new AttributeColumn(table.GetColumn("ChannelExecutionID")), new AttributeConstant(channelExecutionID, ColumnDataType.BigInteger)));
            criteria.Add(new CriterionAttributeComparison(new AttributeColumn(table.GetColumn("ChannelID")), new AttributeConstant(channelID.ToString(), ColumnDataType.String)));
            // NoDeduplication keeps every matching row; the set removes repeats anyway.
            var sampler = new DataSamplerSelect(group) { DeduplicationRule = eDeduplicationRule.NoDeduplication };
            sampler.Filters.Add(rule);
            foreach (DataRow row in databaseObjects.DatabaseAccess.GetDatatable(databaseObjects.QueryGenerator.GetDataSampleQueries(sampler)).Rows)
            {
                // Values are converted with the invariant culture so they match the strings
                // ImportSendIds compares; for example, a stored 12345 becomes "12345".
                known.Add(Convert.ToString(row["SendID"], CultureInfo.InvariantCulture));
            }
            return known;
        }

        /// <summary>
        /// Writes one row a send into the channel's email send tracking table (created when
        /// missing): the send, its execution and email, and the counts the service holds for it.
        /// </summary>
        public static void TrackEmailSend(ChannelEmailDataTransfer channel, SoapClient client, DatabaseAdapterObjects databaseObjects, List<ExactTargetSendJob> sendJobs)
        {
            // The table definition is rebuilt on every call, and its seven columns must match the
            // seven values inserted below.
            var qg = databaseObjects.QueryGenerator;
            var table = new DatabaseTable { TableName = channel.EmailSendTrackingTableName, Schema = qg.WriteSchema };
            table.AddColumn("SendID", ColumnDataType.BigInteger, qg.GetDatabaseType(ColumnDataType.BigInteger));
            table.AddColumn("ChannelExecutionID", ColumnDataType.BigInteger, qg.GetDatabaseType(ColumnDataType.BigInteger));
            table.AddColumn("EmailName", ColumnDataType.String, qg.GetDatabaseType(ColumnDataType.String, 255));
            table.AddColumn("DateSent", ColumnDataType.DateTime, qg.GetDatabaseType(ColumnDataType.DateTime));
            table.AddColumn("NumberSent", ColumnDataType.Integer, qg.GetDatabaseType(ColumnDataType.Integer));
            table.AddColumn("NumberDelivered", ColumnDataType.Integer, qg.GetDatabaseType(ColumnDataType.Integer));
            table.AddColumn("NumberErrored", ColumnDataType.Integer, qg.GetDatabaseType(ColumnDataType.Integer));
            var queries = new List<string>();
            // The create-table queries are generated and run on every call, before any insert.
            qg.GetQueryStrings_CreateTable(queries, table, string.Empty, string.Empty);
            databaseObjects.DatabaseAccess.Execute(queries);

            // One row is inserted per job; rows are inserted, not updated, so calling again for
            // the same job adds another row.
            foreach (var job in sendJobs)
            {
                // Metrics are fetched per send ID; when the result holds no Send, the job's own
                // DateSent is used and all three counts are written as 0.
                RetrieveSendMetrics(client, job.SendID.ToString(CultureInfo.InvariantCulture), out _, out var results);
                var send = results?.OfType<Send>().FirstOrDefault();
                // A null EmailName is stored as an empty string.
                databaseObjects.DatabaseAccess.Execute(qg.GetQueryString_InsertValueRow(table, new List<AttributeConstant>
                {
                    new AttributeConstant("SendID", job.SendID, ColumnDataType.BigInteger),
                    new AttributeConstant("ChannelExecutionID", job.ChannelExecutionID, ColumnDataType.BigInteger),
                    new AttributeConstant("EmailName", job.EmailName ?? string.Empty, ColumnDataType.String),
                    new AttributeConstant("DateSent", send?.SentDate ?? job.DateSent, ColumnDataType.DateTime),
                    new AttributeConstant("NumberSent", send?.NumberSent ?? 0, ColumnDataType.Integer),
                    new AttributeConstant("NumberDelivered", send?.NumberDelivered ?? 0, ColumnDataType.Integer),
                    new AttributeConstant("NumberErrored", send?.NumberErrored ?? 0, ColumnDataType.Integer)
                }));
            }
        }

        /// <summary>
        /// Requests the tracking extract (opens, clicks, bounces, unsubscribes) of the window, as a
        /// zip of CSV files named fileName in the FTP's Export folder; times are given in the zone.
        /// </summary>
        private static void ImportEmailTrackingViaDM_RunJob(SoapClient client, string fileName, TimeZoneInfo timeZone, DateTime start, DateTime end)
        {
            // Start and end are read as UTC and shown in the given zone with an unpadded month,
            // day and 12-hour hour; for example, 13:05:09 UTC in a zone one hour ahead becomes
            // 2:05:09 PM.
            string Time(DateTime utc) => TimeZoneInfo.ConvertTimeFromUtc(utc, timeZone).ToString("M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
            // The four extract flags request opens, clicks, bounces and unsubscribes, which are
            // the four files ProcessFiles looks for; OutputFileName is the name it later
            // downloads.
            var parameters = new Dictionary<string, string>
            {
                ["OutputFileName"] = fileName, ["StartDate"] = Time(start), ["EndDate"] = Time(end), ["Format"] = "CSV",
                ["ExtractOpens"] = "true", ["ExtractClicks"] = "true", ["ExtractBounces"] = "true", ["ExtractUnsubs"] = "true"
            };
            var status = client.Extract(new[]
            {
                new ExtractRequest { ID = TrackingExtractID, Parameters = parameters.Select(p => new ExtractParameter { Name = p.Key, Value = p.Value }).ToArray() }
            }, out _, out _);
            // Only the overall status of the Extract call is checked; the per-request results are
            // discarded.
            if (!string.Equals(status, OkStatus, StringComparison.InvariantCultureIgnoreCase))
            {
                throw ExactTargetPelneRexException.WithMessage($"Tracking extract: {status}");
            }
        }

        /// <summary>
        /// Starts the channel's own file transfer activity, which delivers its (encrypted) tracking
        /// file to the FTP.
        /// </summary>
        private static void ImportEmailTrackingViaDM_RunJob(SoapClient client, IExactTargetChannel channel)
        {
            // A data transfer channel uses its ImportFileTransferActivityName and falls back to
            // FileTransferActivityName when that is null; any other channel uses
            // FileTransferActivityName.
            var activity = (channel as ChannelEmailDataTransfer)?.ImportFileTransferActivityName ?? channel.FileTransferActivityName;
            // The activity is started by its customer key, with RetryAttemptStart attempts and the
            // channel's retry period.
            PerformTaskStartRequest(null, client, new APIObject[] { new FileTransferActivity { CustomerKey = activity } }, "start", RetryAttemptStart, channel.APICallRetryPeriod, false, out var status, out var message, out _);
            if (!string.Equals(status, OkStatus, StringComparison.InvariantCultureIgnoreCase))
            {
                // The error text prefers the returned message and falls back to the status.
                throw ExactTargetPelneRexException.WithMessage($"{activity}: {message ?? status}");
            }
        }

        /// <summary>
        /// Fetches the extract into the data management upload directory, unpacks it and writes the
        /// master file (the staging table's columns) from its opens, clicks, bounces and
        /// unsubscribes; empty when the extract holds no events.
        /// </summary>
        private static string ImportEmailTrackingViaDM_ProcessFiles(Dictionary<string, object> dmOptions, IExactTargetChannel channel, string fileName, string opsConnection)
        {
            // A blank or missing DataManagementUploadDirectory falls back to the temp folder.
            var directory = Convert.ToString(dmOptions.GetValueOrDefault("DataManagementUploadDirectory"), CultureInfo.InvariantCulture);
            // Each extract gets its own subfolder named after the file without its extension; for
            // example, track.zip unpacks under a folder named track.
            directory = Path.Combine(string.IsNullOrWhiteSpace(directory) ? Path.GetTempPath() : directory, Path.GetFileNameWithoutExtension(fileName));
            Directory.CreateDirectory(directory);
            var zipPath = DownloadFromFTP(channel, "/Export/" + fileName, directory);
            // Overwrite is on, so files left by an earlier run with the same name are replaced.
            ZipFile.ExtractToDirectory(zipPath, directory, true);

            // The master file is written even when no events are found; only the return value
            // tells the caller that there is nothing to load.
            var master = Path.Combine(directory, "master.csv");
            var events = 0;
            using (var writer = new StreamWriter(master))
            using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                // The header row is DMColumns in order, and Typed later reads the file by these
                // names.
                foreach (var column in DMColumns)
                {
                    csv.WriteField(column);
                }
                csv.NextRecord();
                // Each source file maps to one fulfilment state. The file is searched for in every
                // subfolder, the first match is used, and a missing file is skipped.
                foreach (var (file, state) in new[] { ("Opens.csv", "Opened"), ("Clicks.csv", "Clicked"), ("Bounces.csv", "HardBounced"), ("Unsubs.csv", "Unsubscribed") })
                {
                    var path = Directory.GetFiles(directory, file, SearchOption.AllDirectories).FirstOrDefault();
                    if (path == null)
                    {
                        continue;
                    }
                    foreach (DataRow row in ReadCsv(path).Rows)
                    {
                        // A column missing from a source file reads as an empty string rather than
                        // failing.
                        string Field(string name) => row.Table.Columns.Contains(name) ? Convert.ToString(row[name], CultureInfo.InvariantCulture) : string.Empty;
                        var isUnsub = state == "Unsubscribed";
                        csv.WriteField(Field("EmailAddress"));
                        // A bounce counts as HardBounced only when BounceCategory equals "Hard
                        // bounce" ignoring case; any other category, or none, gives SoftBounced.
                        csv.WriteField(state == "HardBounced" && !string.Equals(Field("BounceCategory"), "Hard bounce", StringComparison.OrdinalIgnoreCase) ? "SoftBounced" : state);
                        // EVENTNAME holds the clicked URL for clicks and the state for every other
                        // event.
                        csv.WriteField(state == "Clicked" ? Field("URL") : state);
                        csv.WriteField(Field("EventDate"));
                        csv.WriteField(Field("SendID"));
                        // Only unsubscribes fill DateUnsubscribed (with the event date) and
                        // UnsubscribedMethod; other events leave both empty, and Typed turns the
                        // empty date into DBNull.
                        csv.WriteField(isUnsub ? Field("EventDate") : string.Empty);
                        csv.WriteField(isUnsub ? "User Request" : string.Empty);
                        csv.NextRecord();
                        events++;
                    }
                }
            }
            // An empty string, not null, signals that there were no events.
            return events == 0 ? string.Empty : master;
        }

        /// <summary>Loads the master file into the document collection of that name.</summary>
        private static void ImportEmailTrackingViaDM_RunDM(Dictionary<string, object> dmOptions, string masterFilePath, DatabaseAdapterObjects databaseObjects,
            IExactTargetChannel channel, string tableName, string opsConnection)
        {
            // Outside document database mode, the master is bulk-inserted into tableName in the
            // write schema.
            var data = ReadCsv(masterFilePath);
            if (!databaseObjects.IsDocumentDatabaseMode)
            {
                databaseObjects.DatabaseAccess.PerformBulkInsert(databaseObjects.QueryGenerator.WriteSchema, tableName, Typed(data));
                return;
            }
            // In document mode each row becomes one document keyed by the master's column names,
            // with DBNull stored as null; all documents go into the collection in a single insert.
            var documents = new List<DocumentElementList>();
            foreach (DataRow row in Typed(data).Rows)
            {
                var document = new DocumentElementList();
                foreach (DataColumn column in data.Columns)
                {
                    document.Add(column.ColumnName, row[column.ColumnName] == DBNull.Value ? null : row[column.ColumnName]);
                }
                documents.Add(document);
            }
            databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition().InsertIntoCollection(tableName, documents);
        }

        /// <summary>Loads the master file into the staging table.</summary>
        private static void ImportEmailTrackingViaDM_RunDM(Dictionary<string, object> dmOptions, string masterFilePath, DatabaseAdapterObjects databaseObjects,
            IExactTargetChannel channel, DatabaseTable table, string opsConnection)
        {
            // This overload uses the table's own schema and name rather than the write schema.
            databaseObjects.DatabaseAccess.PerformBulkInsert(table.Schema, table.TableName, Typed(ReadCsv(masterFilePath)));
        }

        /// <summary>The master file's text columns as the staging table's types (dates, send id).</summary>
        private static DataTable Typed(DataTable text)
        {
            var typed = new DataTable();
            foreach (var column in DMColumns)
            {
                // The two date columns become DateTime, SENDID becomes long, and the rest stay
                // strings.
                typed.Columns.Add(column, column is "EVENTDATE" or "DateUnsubscribed" ? typeof(DateTime) : column == "SENDID" ? typeof(long) : typeof(string));
            }
            foreach (DataRow row in text.Rows)
            {
                typed.Rows.Add(DMColumns.Select(c =>
                {
                    var value = Convert.ToString(row[c], CultureInfo.InvariantCulture);
                    // An empty value in a date or SENDID column becomes DBNull; empty text columns
                    // stay empty strings.
                    if (string.IsNullOrEmpty(value) && typed.Columns[c].DataType != typeof(string))
                    {
                        return (object)DBNull.Value;
                    }
                    // Non-empty values are parsed with the invariant culture, so a value that
                    // cannot be parsed, such as a SENDID of "12a", throws and stops the whole
                    // conversion.
                    return typed.Columns[c].DataType == typeof(DateTime) ? DateTime.Parse(value, CultureInfo.InvariantCulture)
                        : typed.Columns[c].DataType == typeof(long) ? long.Parse(value, CultureInfo.InvariantCulture) : value;
                }).ToArray());
            }
            return typed;
        }

        private static DataTable ReadCsv(string path)
        {
            // The first CSV row is read as the header, and DataTable.Load reads every row before
            // the readers are disposed, so the returned table no longer depends on the file.
            using var reader = new StreamReader(path);
            using var csv = new CsvReader(reader, CultureInfo.InvariantCulture);
            using var data = new CsvDataReader(csv);
            var table = new DataTable();
            table.Load(data);
            return table;
        }

        /// <summary>Downloads the file from the channel's SFTP into the directory; returns its local path.</summary>
        private static string DownloadFromFTP(IExactTargetChannel channel, string ftpPath, string directory)
        {
            // The local name is the FTP path's file name; for example, /Export/track.zip becomes
            // track.zip in the directory.
            var localPath = Path.Combine(directory, Path.GetFileName(ftpPath));
            // Host, user name and password come from the channel's FTP settings, and Execute runs
            // the download before the path is returned.
            new DownloadFromSFTPCommand
            {
                Host = GetFTPHost(channel),
                UserName = GetFTPUser(channel),
                Password = GetFTPPassword(channel),
                FTPPath = ftpPath,
                LocalPath = localPath
            }.Execute();
            return localPath;
        }
    }
}
