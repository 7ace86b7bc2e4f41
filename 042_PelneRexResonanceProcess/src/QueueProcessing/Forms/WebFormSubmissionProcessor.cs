/*
 * Imports web form submissions and writes them either to a document database collection or to
 * relational tables. Submissions arrive in batches polled from the reader's cache by ExecuteAsync,
 * or one at a time through the internal queue consumer callbacks. ProcessSubmission turns each one
 * into a queued submission-row insert plus buffered field rows or a JSON field blob, or into a
 * document, and Flush writes everything buffered, records the request audit and clears the
 * buffers. Both paths share the same buffers, stopwatch and audit record, so Initialize must run
 * before the first submission, and Finalize flushes what remains and runs end-of-run housekeeping.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Web.Shared.Queues;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RequestAuditUpdate = PelneRex.Resonance.Web.Shared.RequestAuditUpdate;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    /// <summary>
    /// Runs as a base-class message processor and also as an internal queue consumer of
    /// FormSubmission messages; both entry points funnel into ProcessSubmission and Flush and share
    /// the buffered state held in the fields below.
    /// </summary>
    internal class WebFormSubmissionProcessor : MessageProcessorBase<WebFormQueueReader>, IQueueConsumer<FormSubmission>
    {
        public WebFormSubmissionProcessor(WebFormQueueReader reader)
            : base(reader)
        {
        }

        public override string ProcessName => "Web Form Submission Importer";

        /// <summary>
        /// Table definitions built lazily by CreateOrUpdateWebFormTables on the first relational
        /// submission; while _tableWebForms is null the tables are treated as not yet created.
        /// </summary>
        private DatabaseTable _tableWebForms;
        private DatabaseTable _tableWebFormSubmissions;
        private DatabaseTable _tableWebFormFieldSubmissions;
        /// <summary>
        /// Maps a form identifier to its FormID for the lifetime of the processor, so each distinct
        /// form is looked up or created in the database at most once.
        /// </summary>
        private readonly Dictionary<string, int> _formIDS = new Dictionary<string, int>();

        /// <summary>
        /// Buffer of field rows waiting for bulk load; null between flushes, and recreated by the
        /// next relational submission that is not stored as JSON.
        /// </summary>
        private DataTable _dataToLoad = null;
        /// <summary>
        /// Local time of the last audit write; Flush uses it to skip repeat audits on the same day
        /// when nothing new was queued, and the day-rollover step resets it.
        /// </summary>
        private DateTime? _lastAuditTimestamp = null;
        /// <summary>
        /// Documents collected in document database mode; Flush bulk inserts them and sets the list
        /// back to null.
        /// </summary>
        private List<DocumentElementList> _documentUpdateElements = null;
        /// <summary>
        /// Measures time since the last flush; every flush check compares it against 30 seconds and
        /// restarts it after flushing.
        /// </summary>
        private Stopwatch _flushTimer = null;
        /// <summary>
        /// Running request and result counts for the current local day, sent to the audit helper on
        /// each flush that is not skipped.
        /// </summary>
        private RequestAuditUpdate _auditUpdate = null;
        /// <summary>
        /// UTC timestamp stamped into ImportDate on buffered field rows and used by Flush to select
        /// only rows at or after it from the persistent import table.
        /// </summary>
        private DateTime _currentImportTimestamp;
        /// <summary>
        /// Ops context used by the queue consumer path; created on the first delivered message and
        /// disposed on shutdown or cancel.
        /// </summary>
        private ClientOpsContext _opsContext = null;
        /// <summary>
        /// One-shot timer that flushes 30 seconds after the last consumer delivery if no further
        /// message arrives first.
        /// </summary>
        private Timer? _backgroundFlushTimer = null;
        /// <summary>
        /// Drop-table statements queued once for the persistent import table and run only by
        /// Finalize.
        /// </summary>
        private List<string> _finalHousekeepingQueries = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Submission-row INSERT statements queued by ProcessSubmission and executed, then cleared,
        /// by Flush.
        /// </summary>
        private List<string> _queries = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Serializes consumer deliveries with the background timer's flush so buffers are never
        /// flushed while a message is being added to them.
        /// </summary>
        private readonly object _flushLock = new object();

        /// <summary>
        /// Resets the flush stopwatch, the audit record and the import timestamp; both
        /// RegisterInternalQueueConsumer and ExecuteAsync call it before any submission, because
        /// ProcessSubmission and Flush dereference these fields.
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Starting the stopwatch here means the first time-based flush comes 30 seconds
                // after start-up.
                _flushTimer = Stopwatch.StartNew();
                // The audit record uses the first WebForms endpoint returned by the helper and is
                // dated in local time, which is what the day-rollover check in ExecuteAsync
                // compares against.
                _auditUpdate = new RequestAuditUpdate()
                {
                    Endpoint = PelneRex.Shared.Audit.RequestAuditHelper.GetAvailableEndpoints(PelneRex.Shared.Audit.RequestType.WebForms)[0],
                    RequestCount = 0,
                    ResultCount = 0,
                    RequestDate = DateTime.Now
                };
                // The import timestamp is UTC, unlike the local audit dates.
                _currentImportTimestamp = DateTime.UtcNow;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes out whatever is still buffered and then runs the queued housekeeping statements;
        /// called at the end of ExecuteAsync and when the consumer is shut down or cancelled.
        /// </summary>
        internal void Finalize(DatabaseObjectsDataContext opsContext)
        {
            try
            {
                // Flushing first keeps the persistent import table in place until its last rows
                // have been moved.
                Flush(_auditUpdate, _queries, _currentImportTimestamp, opsContext);

                // Housekeeping failures are caught on their own and logged, so they are reported
                // separately from errors in the flush above.
                if (_finalHousekeepingQueries.Count > 0)
                {
                    try
                    {
                        _reader.DatabaseObjects.DatabaseAccess.Execute(_finalHousekeepingQueries);
                    }
                    catch (Exception cleanupError)
                    {
                        PelneRex.Shared.LoggerHelper.HandleException(cleanupError, "Business Error");
                    }
                }
            }
            catch (Exception e)
            {
                LogError(e);
            }
        }

        /// <summary>
        /// Used by RequestCancelAsync to tell the queue service which consumer to cancel.
        /// </summary>
        public string ConsumerTag { get; set; } = null!;

        /// <summary>
        /// Registers this instance as a consumer of form submissions on the internal queue;
        /// Initialize runs first so deliveries find the stopwatch and audit record ready.
        /// </summary>
        public override async Task RegisterInternalQueueConsumer()
        {
            try
            {
                this.Initialize();
                // The channel ID and the cache's form submission key select which queue this
                // consumer reads from.
                await global::PelneRex.Shared.AppSettingsConfig.InternalQueueService.AddQueueConsumerAsync(_internalQueueChannelId, _reader.Cache.FormSubmissonKey, this);
            }
            catch (Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Cancels this consumer by its tag; errors are logged and rethrown to the caller.
        /// </summary>
        public override async Task RequestCancelAsync()
        {
            try
            {
                await global::PelneRex.Shared.AppSettingsConfig.InternalQueueService.CancelConsumer(_internalQueueChannelId, this.ConsumerTag);
            }
            catch (Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Handles one pushed submission: reserves a single seed, processes it and either flushes
        /// at once or arms a 30-second timer. Errors are logged rather than rethrown, and the
        /// method always returns a completed task.
        /// </summary>
        public Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, FormSubmission message)
        {
            // The lock covers the whole try/catch that follows, including error logging, and the
            // timer callback takes the same lock.
            lock (_flushLock)
            try
            {
                // Cancel any workload checker because we're handling messages now.
                _backgroundFlushTimer?.Dispose();
                // Each new message postpones the idle flush, so with steady traffic only the
                // thresholds below trigger flushes.
                _backgroundFlushTimer = null;

                // Create the ops context on demand if we're going to process any messages.
                if (_opsContext == null)
                {
                    // The context lives across messages and is reused for seeds, the form table
                    // and flushes until OnChannelShutdownAsync or OnCancelAsync disposes it.
                    _opsContext = global::PelneRex.Shared.DataModels.ContextHelper.GetClientOpsContext(_reader.ConnectionStrings.OperationDatabase, false);
                }

                // Get a new ID for the submission.
                _processorEventCounter.Register(1);
                // Reserves exactly one WebFormSubmission seed from the Pulse_Seed table per
                // message, unlike the batched reservation in ExecuteAsync.
                var nextSubmissionSeed = _opsContext.GetNextSeedWithRetry("Pulse_Seed", "SeedType", "CurrentSeed", "WebFormSubmission").NextSeedInt;
                ProcessSubmission(message, _opsContext, nextSubmissionSeed);
                // A null buffer makes the row-count test false rather than throwing. With 5 fields
                // per submission, the 1000-row threshold is reached after 200 submissions, unless
                // 30 seconds or 101 queued inserts come first.
                if (_flushTimer.Elapsed.TotalSeconds > 30
                    || _dataToLoad?.Rows.Count >= 1000
                    || _queries.Count > 100)
                {
                    // The shared ops context is wrapped in a DatabaseObjectsDataContext for table
                    // construction inside Flush.
                    Flush(_auditUpdate, _queries, _currentImportTimestamp, new Resonance.DatabaseObjects.DatabaseObjectsDataContext(_opsContext));
                    _flushTimer.Restart();
                }
                else
                {
                    // Fires once, 30 seconds from now, because the period is infinite; the next
                    // delivery disposes it before it fires.
                    _backgroundFlushTimer = new Timer((state) =>
                    {
                        lock (_flushLock)
                        {
                            // Runs on a thread-pool thread, so it takes the lock to avoid flushing
                            // while HandleDeliverPreAckAsync is adding to the buffers.
                            Flush(_auditUpdate, _queries, _currentImportTimestamp, new Resonance.DatabaseObjects.DatabaseObjectsDataContext(_opsContext));
                            _flushTimer.Restart();
                        }
                    }, null, TimeSpan.FromSeconds(30), Timeout.InfiniteTimeSpan);
                }
            }
            catch (Exception e)
            {
                LogError(e);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// All work is done before the acknowledgement, so nothing remains after it.
        /// </summary>
        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, FormSubmission message)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Finalize runs only if a delivered message created the ops context; the context is
        /// disposed afterwards.
        /// </summary>
        public Task OnChannelShutdownAsync()
        {
            if (_opsContext != null)
            {
                Finalize(new DatabaseObjectsDataContext(_opsContext));
                _opsContext.Dispose();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Same finalization as channel shutdown, for when the consumer is cancelled.
        /// </summary>
        public Task OnCancelAsync()
        {
            if (_opsContext != null)
            {
                Finalize(new DatabaseObjectsDataContext(_opsContext));
                _opsContext.Dispose();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Polls the cache every half second, processing dequeued batches and flushing on
        /// thresholds. After cancellation it keeps looping without pauses until the cache reports
        /// no outstanding results, then finalizes.
        /// </summary>
        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                this.Initialize();

                // Cancellation alone does not stop the loop; outstanding cached results are
                // drained first.
                while (!cancellationToken.IsCancellationRequested || _reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        // On a new local day, yesterday's counts are flushed under the old audit
                        // record before a fresh zeroed record is started.
                        if (_auditUpdate.RequestDate.Date != DateTime.Now.Date)
                        {
                            using (var opsContext = new DatabaseObjectsDataContext(_reader.ConnectionStrings.OperationDatabase, false))
                            {
                                Flush(_auditUpdate, _queries, _currentImportTimestamp, opsContext);
                            }
                            _auditUpdate = new RequestAuditUpdate()
                            {
                                Endpoint = PelneRex.Shared.Audit.RequestAuditHelper.GetAvailableEndpoints(PelneRex.Shared.Audit.RequestType.WebForms)[0],
                                RequestCount = 0,
                                ResultCount = 0,
                                RequestDate = DateTime.Now
                            };
                            // Clearing the timestamp makes the next Flush audit the new record
                            // even if nothing was queued.
                            _lastAuditTimestamp = null;
                        }

                        // A single list is passed to every DequeueSubmissionAsync call in this
                        // pass, and each batch it yields is processed with one seed reservation.
                        List<FormSubmission> nextSubmissions = new List<FormSubmission>();
                        while (await _reader.Cache.DequeueSubmissionAsync(nextSubmissions))
                        {
                            if (_dataToLoad == null)
                            {
                                // A null buffer means a new load is starting, so field rows
                                // buffered from here on get a fresh ImportDate.
                                _currentImportTimestamp = DateTime.UtcNow;
                            }
                            int nextSubmissionSeedBase = 0;
                            using (var dbContext = global::PelneRex.Shared.DataModels.ContextHelper.GetClientOpsContext(_reader.ConnectionStrings.OperationDatabase, false))
                            {
                                // The reservation asks for one seed per submission, and the
                                // returned value is treated as the last of the block. If 5
                                // submissions come back with 150, the base is 150 - 5 + 1 = 146,
                                // and the submissions get 146 to 150 in order.
                                nextSubmissionSeedBase = dbContext.GetNextSeedWithRetry("Pulse_Seed", "SeedType", "CurrentSeed", "WebFormSubmission", nextSubmissions.Count).NextSeedInt - nextSubmissions.Count + 1;
                                foreach (var nextSubmission in nextSubmissions)
                                {
                                    _processorEventCounter.Register(1);
                                    ProcessSubmission(nextSubmission, dbContext, nextSubmissionSeedBase);
                                    nextSubmissionSeedBase++;
                                    if (_flushTimer.Elapsed.TotalSeconds > 30
                                        || _dataToLoad?.Rows.Count >= 1000
                                        || _queries.Count > 100)
                                    {
                                        // Mid-batch flushes reuse the batch's context, so long
                                        // batches are written in pieces rather than all at the
                                        // end.
                                        Flush(_auditUpdate, _queries, _currentImportTimestamp, new Resonance.DatabaseObjects.DatabaseObjectsDataContext(dbContext));
                                        _flushTimer.Restart();
                                    }
                                }
                            }
                        }
                        // Covers idle periods: anything left buffered is written once 30 seconds
                        // have passed, even when no new submissions arrived.
                        if (_flushTimer.Elapsed.TotalSeconds > 30)
                        {
                            using (var opsContext = new DatabaseObjectsDataContext(_reader.ConnectionStrings.OperationDatabase, false))
                            {
                                Flush(_auditUpdate, _queries, _currentImportTimestamp, opsContext);
                            }
                            _flushTimer.Restart();
                        }
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }

                    // The half-second pause between polls is skipped once cancellation is
                    // requested, so the drain runs without delay.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        Thread.Sleep(500);
                    }
                }

                // A fresh context for the final flush and housekeeping after the loop ends.
                using (var opsContext = new DatabaseObjectsDataContext(_reader.ConnectionStrings.OperationDatabase, false))
                {
                    Finalize(opsContext);
                }
            }
            catch (Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds one submission to the buffers; nothing is written to submission or field tables
        /// here. Any exception is logged and the submission is dropped, but the audit counts have
        /// already been incremented.
        /// </summary>
        private void ProcessSubmission(
            FormSubmission nextSubmission,
            ClientOpsContext dbContext,
            int nextSubmissionSeed)
        {
            try
            {
                // Both counts rise before any work, so a submission that later fails is still
                // counted.
                _auditUpdate.RequestCount++;
                _auditUpdate.ResultCount++;

                if (_reader.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    ProcessWebFormsToDocumentDatabase(nextSubmission);
                }
                else
                {
                    // Table creation runs once; if it throws, _tableWebForms stays null and
                    // creation is retried on the next submission.
                    if (_tableWebForms == null)
                    {
                        _tableWebForms = CreateOrUpdateWebFormTables(
                            _reader.DatabaseObjects.QueryGenerator,
                            new PelneRex.Resonance.DatabaseObjects.DatabaseObjectsDataContext(dbContext),
                            out _tableWebFormSubmissions,
                            out _tableWebFormFieldSubmissions);
                    }

                    // The buffer's columns must stay in step with the import table Flush builds
                    // and bulk loads this DataTable into, including ImportDate only when
                    // MaintainImportTables is set.
                    if (_dataToLoad == null)
                    {
                        _dataToLoad = new DataTable(GetTempImportTableName("NORTALIA_WebFormField"));
                        _dataToLoad.Columns.Add("FormSubmissionID", typeof(int));
                        _dataToLoad.Columns.Add("FormID", typeof(int));
                        _dataToLoad.Columns.Add("FieldName", typeof(string));
                        _dataToLoad.Columns.Add("FieldValue", typeof(string));
                        if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                        {
                            _dataToLoad.Columns.Add("ImportDate", typeof(DateTime));
                        }
                    }

                    int nextFormID;
                    // Form IDs are cached per form identifier for the lifetime of the processor. A
                    // miss looks the name up in NORTALIA_WebForm, and creates a row with a new seed if
                    // none is found.
                    if (_formIDS.TryGetValue(nextSubmission.FormIdentifier, out nextFormID) == false)
                    {
                        // Identifiers are quoted by the query generator and the form name goes
                        // through ValidateStringConstant before being placed in the WHERE clause.
                        var sql = string.Format("SELECT {0} FROM {1} WHERE {2} = '{3}'",
                            _reader.DatabaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("FormID"),
                            _tableWebForms.FullDBName(_reader.DatabaseObjects.QueryGenerator),
                            _reader.DatabaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("FormName"),
                            _reader.DatabaseObjects.QueryGenerator.ValidateStringConstant(nextSubmission.FormIdentifier));
                        var existingIdObject = _reader.DatabaseObjects.DatabaseAccess.ExecuteScalar(sql);
                        if (existingIdObject == null
                            || DBNull.Value.Equals(existingIdObject))
                        {
                            // The new form row is inserted immediately rather than queued, so it
                            // exists before any queued submission row that refers to its FormID.
                            nextFormID = dbContext.GetNextSeedWithRetry("Pulse_Seed", "SeedType", "CurrentSeed", "WebForm").NextSeedInt;
                            _reader.DatabaseObjects.DatabaseAccess.Execute(_reader.DatabaseObjects.QueryGenerator.GetQueryString_InsertValueRow(
                                _tableWebForms,
                                new List<AttributeConstant>
                                {
                                    new AttributeConstant(
                                        "FormID",
                                        nextFormID,
                                        DatabaseObjects.ColumnDataType.Integer),
                                    new AttributeConstant(
                                        "FormName",
                                        nextSubmission.FormIdentifier,
                                        DatabaseObjects.ColumnDataType.String),
                                }));
                        }
                        else
                        {
                            nextFormID = Convert.ToInt32(existingIdObject);
                        }
                        // A null FormIdentifier makes the dictionary lookup above throw, and the
                        // catch below logs it and skips the submission.
                        _formIDS.Add(nextSubmission.FormIdentifier, nextFormID);
                    }

                    // SubmissionDate is the local processing time, not a time carried by the
                    // submission.
                    var tableAttributes = new List<AttributeConstant>
                    {
                        // Meta.
                        new AttributeConstant("FormSubmissionID", nextSubmissionSeed, DatabaseObjects.ColumnDataType.Integer),
                        new AttributeConstant("FormID", nextFormID, DatabaseObjects.ColumnDataType.Integer),
                        new AttributeConstant("SubmissionDate", DateTime.Now, DatabaseObjects.ColumnDataType.DateTime),
                        new AttributeConstant("EmailAddress", nextSubmission.EmailAddress, DatabaseObjects.ColumnDataType.String),
                        new AttributeConstant("VisitorID", nextSubmission.VisitorID, DatabaseObjects.ColumnDataType.String),
                    };
                    // Optional values are added only when present, so the generated INSERT names
                    // only the columns that have values.
                    if (nextSubmission.ChannelExecutionID != null)
                    {
                        tableAttributes.Add(new AttributeConstant("ChannelExecutionID", nextSubmission.ChannelExecutionID.Value, DatabaseObjects.ColumnDataType.Integer));
                    }
                    // When the generator supports incrementing ints, a numeric contact ID is
                    // stored as Int64 to match the column created for that case. Non-numeric
                    // values are stored as a string only when the column is a string.
                    if (string.IsNullOrEmpty(nextSubmission.RPContactID) == false)
                    {
                        // With incrementing ints supported, "12345" is stored as 12345 in the
                        // BigInteger column while "A-12" fails the parse and is not stored at all;
                        // without that support any non-empty value is stored as text.
                        if (_reader.DatabaseObjects.QueryGenerator.IsIncrementingIntSupported
                            && long.TryParse(nextSubmission.RPContactID, out var parsedContactID))
                        {
                            tableAttributes.Add(new AttributeConstant("RPContactID", parsedContactID, DatabaseObjects.ColumnDataType.BigInteger)); // supports legacy
                        }
                        else if (_reader.DatabaseObjects.QueryGenerator.IsIncrementingIntSupported == false)
                        {
                            tableAttributes.Add(new AttributeConstant("RPContactID", nextSubmission.RPContactID, DatabaseObjects.ColumnDataType.String));
                        }
                    }
                    if (nextSubmission.PublishHistoryID != null)
                    {
                        tableAttributes.Add(new AttributeConstant("PublishHistoryID", nextSubmission.PublishHistoryID.Value, DatabaseObjects.ColumnDataType.Integer));
                    }
                    // In JSON mode all fields go into the submission row's Fields column and no
                    // field rows are buffered.
                    if (_reader.PersistFieldsAsJSON)
                    {
                        // Fields in JSON.
                        var arrays = new Dictionary<string, JArray>();
                        var jsonFields = new JObject();
                        foreach (var fieldNameValue in nextSubmission.Values)
                        {
                            if (fieldNameValue.IsMultiSelectList)
                            {
                                if (arrays.ContainsKey(fieldNameValue.Name) == false)
                                {
                                    arrays.Add(fieldNameValue.Name, new JArray());
                                    jsonFields.Add(new JProperty(fieldNameValue.Name, arrays[fieldNameValue.Name]));
                                }
                                arrays[fieldNameValue.Name].Add(new JValue(fieldNameValue.FieldValue));
                            }
                            else
                            {
                                jsonFields.Add(new JProperty(fieldNameValue.Name, fieldNameValue.FieldValue));
                            }
                        }
                        tableAttributes.Add(new AttributeConstant("Fields", jsonFields.ToString(), DatabaseObjects.ColumnDataType.String));
                    }

                    // Queued, not executed; Flush runs the queued inserts before it moves the
                    // field rows.
                    _queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_InsertValueRow(_tableWebFormSubmissions, tableAttributes));
                    // One buffered row per field value, keyed by the submission seed and form ID;
                    // multi-select values each get their own row.
                    if (!_reader.PersistFieldsAsJSON)
                    {
                        foreach (var fieldNameValue in nextSubmission.Values)
                        {
                            var row = _dataToLoad.NewRow();
                            row["FormSubmissionID"] = nextSubmissionSeed;
                            row["FormID"] = nextFormID;
                            row["FieldName"] = fieldNameValue.Name;
                            row["FieldValue"] = fieldNameValue.FieldValue;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                row["ImportDate"] = _currentImportTimestamp;
                            }
                            _dataToLoad.Rows.Add(row);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogError(e);
            }
        }

        /// <summary>
        /// Builds one document per submission and appends it to the list Flush bulk inserts. Unlike
        /// the relational path, the date is UTC and PublishHistoryID is not stored.
        /// </summary>
        private void ProcessWebFormsToDocumentDatabase(FormSubmission nextSubmission)
        {
            if (_documentUpdateElements == null)
            {
                _documentUpdateElements = new List<DocumentElementList>();
            }

            JObject? customMetadata = null;
            // Custom metadata that fails to parse as a JSON object is silently left out rather
            // than failing the submission.
            if (string.IsNullOrWhiteSpace(nextSubmission.CustomMetaJSON) == false)
            {
                try
                {
                    customMetadata = JObject.Parse(nextSubmission.CustomMetaJSON);
                }
                catch { }
            }

            var document = new DocumentElementList();
            // The document is appended before being filled, which works because the list holds a
            // reference to the same object.
            _documentUpdateElements.Add(document);
            document.Add("FormIdentifier", nextSubmission.FormIdentifier);
            document.Add("SubmissionDate", DateTime.UtcNow);
            document.Add("EmailAddress", nextSubmission.EmailAddress);
            document.Add("VisitorID", nextSubmission.VisitorID);
            if (nextSubmission.ChannelExecutionID != null)
            {
                document.Add("ChannelExecutionID", nextSubmission.ChannelExecutionID.Value);
            }
            if (string.IsNullOrEmpty(nextSubmission.RPContactID) == false)
            {
                document.Add("RPContactID", nextSubmission.RPContactID);
            }
            var formValues = new DocumentElementList();
            foreach (var fieldNameValue in nextSubmission.Values)
            {
                formValues.Add(fieldNameValue.Name, fieldNameValue.FieldValue);
            }
            document.Add("Values", formValues);
            if (customMetadata != null)
            {
                document.Add("PublishedMeta", customMetadata);
            }
        }
        
        /// <summary>
        /// Defines the three web form tables, queues their creation statements and executes them in
        /// one batch. It returns the form table and hands back the submission and field tables
        /// through out parameters.
        /// </summary>
        private DatabaseTable CreateOrUpdateWebFormTables(IQueryGenerator queryGenerator, DatabaseObjectsDataContext dataContext, out DatabaseTable tableWebFormSubmissions, out DatabaseTable tableWebFormFieldSubmissions)
        {
            List<string> queries = new List<string>();

            // NORTALIA_WebForm.
            var tableWebForms = new DatabaseTable
            {
                DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                TableName = "NORTALIA_WebForm",
                Schema = queryGenerator.WriteSchema
            };
            tableWebForms.AddColumn("FormID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, false), 0);
            tableWebForms.AddColumn("FormName", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 100, true), 0);
            // The form table is keyed by FormID.
            queryGenerator.GetQueryStrings_CreateTable(queries, tableWebForms, new PrimaryKeyIndex("FormID"), null, true);

            // NORTALIA_WebFormSubmission.
            tableWebFormSubmissions = new DatabaseTable
            {
                DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                TableName = "NORTALIA_WebFormSubmission",
                Schema = queryGenerator.WriteSchema
            };
            tableWebFormSubmissions.AddColumn("FormSubmissionID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, false), 0);
            tableWebFormSubmissions.AddColumn("FormID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, false), 0);
            tableWebFormSubmissions.AddColumn("SubmissionDate", DatabaseObjects.ColumnDataType.DateTime, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.DateTime, 0, false), 0);
            tableWebFormSubmissions.AddColumn("EmailAddress", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 256, true), 0);
            tableWebFormSubmissions.AddColumn("VisitorID", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 36, true), 0);
            tableWebFormSubmissions.AddColumn("SessionID", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 36, true), 0);
            tableWebFormSubmissions.AddColumn("ChannelExecutionID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, true), 0);
            // The RPContactID column type must match how ProcessSubmission stores the value: a
            // 30-character string without incrementing int support, BigInteger with it.
            if (queryGenerator.IsIncrementingIntSupported == false)
            {
                tableWebFormSubmissions.AddColumn("RPContactID", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 30, true), 0);
            }
            else
            {
                tableWebFormSubmissions.AddColumn("RPContactID", DatabaseObjects.ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.BigInteger, 0, true), 0);
            }
            tableWebFormSubmissions.AddColumn("PublishHistoryID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, true), 0);
            // The 10000-length Fields column exists only when fields are kept as JSON.
            if (_reader.PersistFieldsAsJSON)
            {
                tableWebFormSubmissions.AddColumn("Fields", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 10000, true), 0);
            }

            // Submission table statements come from the shared campaign output helper, with
            // FormSubmissionID as primary key and no extra indexes.
            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                _reader.ConnectionStrings,
                tableWebFormSubmissions,
                _reader.DatabaseObjects,
                dataContext,
                new PrimaryKeyIndex("FormSubmissionID"),
                null,
                new List<DatabaseIndex>(),
                new List<string>(),
                NORTALIATableType.Other,
                null));

            // NORTALIA_WebFormFieldSubmission.
            tableWebFormFieldSubmissions = new DatabaseTable
            {
                DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                TableName = "NORTALIA_WebFormFieldSubmission",
                Schema = queryGenerator.WriteSchema
            };
            // In JSON mode the field table gets no columns and no create statement; it is never
            // used then, because Flush only moves field rows when JSON mode is off.
            if (!_reader.PersistFieldsAsJSON)
            {
                tableWebFormFieldSubmissions.AddColumn("FormFieldSubmissionID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, false), 0);
                tableWebFormFieldSubmissions.AddColumn("FormSubmissionID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, false), 0);
                tableWebFormFieldSubmissions.AddColumn("FormID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, false), 0);
                tableWebFormFieldSubmissions.AddColumn("FieldName", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 100, true), 0);
                tableWebFormFieldSubmissions.AddColumn("FieldValue", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 4000, true), 0);
                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebFormFieldSubmissions, new PrimaryKeyIndex("FormFieldSubmissionID"), "FormFieldSubmissionID", true);
            }

            _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
            return tableWebForms;
        }

        /// <summary>
        /// Audits the counts, then writes buffered data: documents by bulk insert, or queued
        /// submission inserts followed by the field rows. Field rows go through an import table and
        /// are copied into NORTALIA_WebFormFieldSubmission. Errors are logged, and whatever was not
        /// yet cleared stays buffered for the next flush.
        /// </summary>
        internal void Flush(
            RequestAuditUpdate auditUpdate,
            List<string> queries,
            DateTime currentImportTimestamp, DatabaseObjectsDataContext dataContext)
        {
            try
            {
                var addToAudit = true;
                // The audit is skipped only when nothing was queued and an audit was already
                // written today; for example a second idle flush on the same day sends nothing.
                if (queries.Any() == false && _lastAuditTimestamp != null)
                {
                    if (_lastAuditTimestamp.Value.Date == DateTime.Now.Date)
                    {
                        addToAudit = false;
                    }
                }
                if (addToAudit)
                {
                    PelneRex.Shared.Audit.RequestAuditHelper.AuditRequest(_reader.ConnectionStrings, new List<RequestAuditUpdate> { auditUpdate }, PelneRex.Shared.Audit.RequestType.WebForms);
                    _lastAuditTimestamp = DateTime.Now;
                }

                if (_reader.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    if (_documentUpdateElements != null && _documentUpdateElements.Count > 0)
                    {
                        // The list is reset only after the bulk insert succeeds; if it throws, the
                        // documents are kept for the next flush.
                        _reader.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition().PerformBulkInsert(DocumentDatabaseCatalogHelper.CollectionPelneRexWebForms, _documentUpdateElements);
                        _documentUpdateElements = null;
                    }
                }
                else
                {
                    if (queries.Count > 0)
                    {
                        // Clearing after execution means a failed batch stays queued and is
                        // retried with the next flush.
                        _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                        queries.Clear();
                    }

                    if (!_reader.PersistFieldsAsJSON && _dataToLoad != null && _dataToLoad.Rows.Count > 0)
                    {
                        // Reassigning the parameter gives the import steps their own list; the
                        // caller's queue was already cleared above.
                        queries = new List<string>();

                        var qg = _reader.DatabaseObjects.QueryGenerator;
                        var tableWebFormFields = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            TableName = GetTempImportTableName("NORTALIA_WebFormField"),
                            Schema = qg.WriteSchema
                        };

                        tableWebFormFields.AddColumn("FormSubmissionID", DatabaseObjects.ColumnDataType.Integer, qg.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, false), 0);
                        tableWebFormFields.AddColumn("FormID", DatabaseObjects.ColumnDataType.Integer, qg.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0, false), 0);
                        tableWebFormFields.AddColumn("FieldName", DatabaseObjects.ColumnDataType.String, qg.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 100, true), 0);
                        tableWebFormFields.AddColumn("FieldValue", DatabaseObjects.ColumnDataType.String, qg.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 4000, true), 0);
                        // With MaintainImportTables the import table persists across flushes with
                        // an ImportDate index; otherwise it is created for each flush and dropped
                        // at the end.
                        if (qg.MaintainImportTables)
                        {
                            tableWebFormFields.AddColumn("ImportDate", DatabaseObjects.ColumnDataType.DateTime, qg.GetDatabaseType(DatabaseObjects.ColumnDataType.DateTime, 0, false), 0);
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebFormFields,
                                _reader.DatabaseObjects,
                                dataContext,
                                null,
                                null,
                                new List<DatabaseIndex> { new DatabaseIndex("ImportDate") },
                                new List<string>(),
                                NORTALIATableType.Other,
                                null));
                            // The drop for the persistent import table is queued only once and
                            // runs at Finalize.
                            if (_finalHousekeepingQueries.Count == 0)
                            {
                                qg.GetQueryStrings_DropTable(_finalHousekeepingQueries, qg.WriteSchema, tableWebFormFields.TableName);
                            }
                        }
                        else
                        {
                            qg.GetQueryStrings_CreateTable(queries, tableWebFormFields, "", "");
                        }
                        if (queries.Any())
                        {
                            _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                        }

                        // Loads every buffered row into the import table, then disposes the buffer
                        // and sets it to null so the next submission starts a new one.
                        _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(tableWebFormFields.Schema, tableWebFormFields.TableName, _dataToLoad);
                        try
                        {
                            _dataToLoad.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                        _dataToLoad = null;

                        // Perform the insert of WebFormField.
                        queries = new List<string>();
                        SelectionRule? rule = null;
                        // The attribute group is keyed by FormSubmissionID and drives the column
                        // mapping of the insert below.
                        AttributeGroup attributes = tableWebFormFields.GetAsAttributeGroup("FormSubmissionID");
                        if (qg.MaintainImportTables)
                        {
                            // With a persistent import table only rows with ImportDate at or after
                            // the current import timestamp are copied, and ImportDate is removed
                            // from the attributes so it is not written to the target.
                            rule = new SelectionRule(string.Empty, tableWebFormFields.GetAsDefaultResolutionLevel("FormSubmissionID"));
                            var importDateAttribute = attributes.Item("ImportDate");
                            attributes.Remove(importDateAttribute);
                            rule.AddCriterion(new CriterionAttributeComparison(importDateAttribute, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.GreaterThanEqualTo));
                        }
                        // Copies from the import table into the field submission table, leaving
                        // ImportDate out of the column list and passing FormFieldSubmissionID to
                        // the generator.
                        qg.GetQueryStrings_TableInsertFromSource(
                            queries,
                            qg.WriteSchema,
                            tableWebFormFields.TableName,
                            _tableWebFormFieldSubmissions.TableName,
                            attributes,
                            tableWebFormFields.DatabaseColumns
                                .Where(col => col.ColumnName != "ImportDate")
                                .Select(col => col.ColumnName)
                                .ToList(),
                            rule,
                            new List<string>(),
                            new List<IAttribute>(),
                            "FormFieldSubmissionID",
                            false,
                            false);
                        // The persistent import table is emptied after the copy so its rows are
                        // not copied again; the per-flush table is dropped instead.
                        if (qg.MaintainImportTables)
                        {
                            queries.Add(qg.GetQueryString_TruncateTable(tableWebFormFields.Schema, tableWebFormFields.TableName));
                        }
                        else
                        {
                            qg.GetQueryStrings_DropTable(queries, tableWebFormFields.Schema, tableWebFormFields.TableName);
                        }
                        _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                    }
                }
            }
            catch (Exception e)
            {
                // A failure after the bulk load leaves the buffer already cleared, so only
                // statements not yet run are lost from this flush.
                LogError(e);
            }
        }
    }
}
