/*
 * Moves personalized channel content through a message queue. Create checks the channel and
 * database, finds the named queue connector, proves a send and read round trip, and opens a send
 * instance at QueuePath. Producers push rendered content with SendMessage. ProcessQueue then
 * starts parallel readers that drain the queue and hand each content string to the action
 * instance's SendFulfillment. Messages whose sending fails are copied to a numbered failed queue
 * for a later attempt. Processed contact ID ranges are tracked in a local and a shared cache, and
 * Close deletes the queues.
 */
using Microsoft.Extensions.Caching.Memory;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Queues;
using PelneRex.Shared.SessionStorage;
using System.Collections.Concurrent;
using System.Text.Json;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

public class ChannelSendQueueReader
{
    /// <summary>
    /// Static, so every reader instance shares it: Close and UpdateBatchTrackerCache calls on
    /// different readers also run one at a time.
    /// </summary>
    static readonly object Locker = new();

    /// <summary>
    /// Private because the queue setup in Initialize must run before any send or read, and Create
    /// guarantees that order; Channel may be null here, leaving label and name null.
    /// </summary>
    private ChannelSendQueueReader(ActionInstanceChannelExecutionTemplatingBase actionInstance, ChannelSendQueueReaderOptions options)
    {
        this._actionInstance = actionInstance;
        _errorLogs = new();
        var processAction = (ActionChannelExecution) this._actionInstance.ProcessAction;
        ChannelLabel = processAction.Channel?.ChannelLabel;
        ChannelName = processAction.Channel?.Name;
        ChannelExecutionID = actionInstance.ChannelExecutionID;
        QueuePath = actionInstance.PersonalizeContentQueuePath;
        // Falls back to the current thread's client when the process instance or its database
        // objects are null; ReadQueueAsync later copies this value onto each worker thread.
        ClientID = this._actionInstance.ProcessInstance?.DatabaseObjects?.ClientID ?? ClientDetails.ThreadClientID;
        GenerateSinglePersonalizeContentForBatch = processAction.Channel?.GenerateSinglePersonalizeContentForBatch ?? false;
        CurrentOptions = options ?? new ChannelSendQueueReaderOptions();

        // Label and name are stripped of illegal characters and shortened through the helper using
        // MaxNameLength, which keeps the cache key below compact.
        _trimmedChannelLabel = QueryGeneratorHelper.GetDBLimitedFieldName(QueryGeneratorHelper.RemoveIllegalCharacters(ChannelLabel, true), MaxNameLength);
        _trimmedChannelName = QueryGeneratorHelper.GetDBLimitedFieldName(QueryGeneratorHelper.RemoveIllegalCharacters(ChannelName, true), MaxNameLength);
        _failedQueuePath = null;
        _batchTrackerCache = new(new MemoryCacheOptions());
    }

    /// <summary>
    /// Combines channel, client and execution, so readers of different executions or clients keep
    /// separate batch histories in both caches.
    /// </summary>
    internal string ProcessedBatchesCacheKey => $"{_trimmedChannelLabel}_ProcessedBatches_{_trimmedChannelName}_{ClientID}_{ChannelExecutionID}";


    public static ChannelSendQueueReader Create(ActionInstanceChannelExecutionTemplatingBase actionInstance, ChannelSendQueueReaderOptions options)
    {
        var queueReader = new ChannelSendQueueReader(actionInstance, options);
        queueReader.Initialize();
        return queueReader;
    }

    public const string PersonalizeContentName = "NORTALIA_PersonalizeContents";
    public virtual string QueueType => "Personalized content queue";

    public bool GenerateSinglePersonalizeContentForBatch { get; }

    public string ChannelLabel { get; }

    public string ChannelName { get; }

    public string QueuePath { get; }

    public int ChannelExecutionID { get; }

    public Guid ClientID { get; }

    public ChannelSendQueueReaderOptions CurrentOptions { get; }

    public IQueueConnector QueueConnector { get; private set; }

    /// <summary>
    /// Returns null when the queue provider does not report send results; throws if Initialize
    /// never opened the send instance.
    /// </summary>
    public SendQueueResults? GetSendQueueResults()
    {
        try
        {
            ValidateQueueProviderInstance();

            if (_sendMessageQueueInstance.IsSendQueueResultSupported is false)
            {
                return null;
            }

            return (SendQueueResults?) _sendMessageQueueInstance.GetSendQueueResults(QueuePath);
        }
        catch (Exception ex)
        {
            ex.HandleException();
            throw;
        }
    }

    public void SendMessage(string content)
    {
        try
        {
            ValidateQueueProviderInstance();
            // Each message expires after the options' MaxQueueMessageExpiry and is tagged with
            // QueueType.
            _sendMessageQueueInstance.SendMessage(content, this.CurrentOptions.MaxQueueMessageExpiry, QueueType, null);
        }
        catch (Exception ex)
        {
            ex.HandleException();
            throw;
        }
    }

    /// <summary>
    /// Also serves as the repeat count in LogError below which every occurrence of an error type is
    /// reported.
    /// </summary>
    const int MaxNameLength = 10;
    private readonly ActionInstanceChannelExecutionTemplatingBase _actionInstance;
    /// <summary>
    /// Keyed by exception type full name, so repeated failures of one type share a counter across
    /// all reader threads.
    /// </summary>
    private readonly ConcurrentDictionary<string, ErrorLog> _errorLogs;
    readonly string _trimmedChannelLabel;
    readonly string _trimmedChannelName;
    readonly MemoryCache _batchTrackerCache;
    /// <summary>
    /// Set on the first failed fulfillment and then reused, so all failures of this reader go to
    /// one queue.
    /// </summary>
    private string? _failedQueuePath;
    private IQueueInstance? _sendMessageQueueInstance;
    /// <summary>
    /// Non-null only after at least one failed message was written and before Close, which is what
    /// HasQueuedFailedFulfillment reports.
    /// </summary>
    private IQueueInstance? _sendErrorMessageQueueInstance;

    /// <summary>
    /// Throttles reporting per exception type; any exception raised while logging is swallowed so a
    /// reader loop is never broken by its own error reporting.
    /// </summary>
    internal void LogError(string methodName, Exception ex)
    {
        try
        {
            var exType = ex.GetType().FullName;
            if (!string.IsNullOrWhiteSpace(exType) &&
                _errorLogs.TryGetValue(exType, out var existingError))
            {
                existingError.ErrorCount += 1;
                // The count is incremented before the check, so occurrences 2 to 9 are each
                // reported; from the tenth on, one is reported only when more than 60 seconds have
                // passed since the last report, and only a report moves LastErrorReported.
                if (existingError.ErrorCount < MaxNameLength || DateTime.Now.Subtract(existingError.LastErrorReported).TotalSeconds > 60)
                {
                    existingError.LastErrorReported = DateTime.Now;
                    new PelneRexException($"Error processing {QueueType} in method {methodName}. This error type {exType} has been raised {existingError.ErrorCount} times", ex).HandleException();
                }
            }
            else
            {
                // First occurrence of this type: start the counter at 1 and report immediately
                // without a count.
                _errorLogs.TryAdd(exType, new ErrorLog
                {
                    ErrorCount = 1,
                    LastErrorReported = DateTime.Now
                });
                new PelneRexException($"Error processing {QueueType} in method {methodName}", ex).HandleException();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Guards public calls that need Initialize to have completed.
    /// </summary>
    private void ValidateQueueProviderInstance()
    {
        if (QueueConnector is null)
        {
            throw new PelneRexException("Personalized content queue provider not found");
        }

        if (_sendMessageQueueInstance is null)
        {
            throw new PelneRexException("Send message queue instance not found");
        }
    }

    /// <summary>
    /// One reader's loop: it keeps reading batches until the queue stays empty, a queue error
    /// occurs, or cancellation is requested, and returns its own counters for ProcessQueue to sum.
    /// </summary>
    private static async Task<SendQueueReaderResult> ReadQueueAsync(ChannelSendQueueReader queueReader, string messageQueue, Guid clientId, CancellationToken cancellationToken)
    {
        var result = new SendQueueReaderResult();
        try
        {
            // The reader runs on a pool thread, so the client context must be set again here.
            ClientDetails.ThreadClientID = clientId;

            // On a failed-fulfillment retry run, the reader drains the failed queue of the current
            // attempt instead of the normal queue.
            if (queueReader.ShouldProcessFailedFulfillment(out var failedQueuePath))
            {
                messageQueue = failedQueuePath;
            }

            var queueInstance = queueReader.QueueConnector.GetInstance(messageQueue, QueueFunction.Read, 1);
            var canContinue = true;
            while (canContinue)
            {
                try
                {
                    QueueMessageBatch? messageBatch = null;
                    var retry = 0;
                    // An empty read is retried after a 100 ms pause; with MaxReadQueueRetryAttempt
                    // of 5, an empty queue is given up after about half a second, and with 0 no
                    // read happens, so the null batch counts as empty and the reader stops.
                    while (retry < queueReader.CurrentOptions.MaxReadQueueRetryAttempt)
                    {
                        messageBatch = await queueInstance.ReadBatchAsync(queueReader.CurrentOptions.MaxQueueReadMessageSize, 0);
                        if ((messageBatch?.IsQueueEmpty ?? true) is false)
                        {
                            break;
                        }
                        retry += 1;
                        Thread.Sleep(100);
                        if (cancellationToken.IsCancellationRequested)
                        {
                            canContinue = false;
                            break;
                        }
                    }

                    // A provider error ends this reader and is passed back in the result rather
                    // than thrown.
                    if (messageBatch?.QueueException != null)
                    {
                        canContinue = false;
                        result.QueueException = messageBatch.QueueException;
                    }
                    else if (messageBatch?.IsQueueEmpty ?? true)
                    {
                        canContinue = false;
                    }
                    else
                    {
                        // Each failing message is counted and logged on its own, so one bad
                        // message does not stop the rest of the batch.
                        foreach (var msg in messageBatch.Messages)
                        {
                            if (!msg.IsParsedOK)
                            {
                                queueReader.LogError("ChannelSendQueueReader.ReadQueue", new QueueMessageParseException($"(Thread #{Environment.CurrentManagedThreadId})|Unable to parse personalized content:- '{msg.ParseError}'"));
                                result.ErrorCount += 1;
                                continue;
                            }

                            try
                            {
                                // Messages without a usable package are skipped silently and count
                                // neither as read nor as errors.
                                if (TryGetSendQueuePackage(msg.MessageBodyString, out var contents, out var logMessage) is false)
                                {
                                    continue;
                                }
                                result.NumberOfMessagesRead += 1;
                                queueReader._actionInstance.LogCurrentActivity($"(Thread #{Environment.CurrentManagedThreadId})|Sending {contents.Count} batch(es) to the provider, {logMessage}");
                                foreach (var content in contents)
                                {
                                    // Empty content is thrown outside the inner try, so it is
                                    // counted as an error but not copied to the failed queue.
                                    if (String.IsNullOrWhiteSpace(content))
                                    {
                                        throw new PelneRexException("The fulfillment request cannot be processed due to missing content");
                                    }
                                    try
                                    {
                                        queueReader.ReadJsonMessage(content);
                                        result.TotalBatchSent += 1;
                                    }
                                    catch (Exception processMessageEx)
                                    {
                                        processMessageEx.HandleException();
                                        // The whole original message body goes to the failed
                                        // queue, including contents of it already sent, and the
                                        // rethrow skips its remaining contents.
                                        queueReader.QueueFailedFulfillment(msg.MessageBodyString);
                                        throw;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                result.ErrorCount += 1;
                                queueReader.LogError("ChannelSendQueueReader.ReadQueue", new QueueMessageProcessException($"(Thread #{Environment.CurrentManagedThreadId})|Error sending batch to the provider", ex));
                            }
                        }
                    }

                    // Cancellation is also checked after a full batch, so a busy queue does not
                    // keep the reader running.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        canContinue = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any unexpected error ends this reader; the counts gathered so far are still
                    // returned.
                    ex.HandleException();
                    result.QueueException = ex;
                    canContinue = false;
                }
            }
        }
        catch (Exception ex)
        {
            ex.HandleException();
        }
        return result;
    }

    /// <summary>
    /// The message is a JSON envelope whose Content is itself a JSON array of strings, one per
    /// batch; for example Content of ["a","b"] yields two contents. Parse failures, non-string
    /// elements, or an empty array all give false.
    /// </summary>
    private static bool TryGetSendQueuePackage(string json, out List<string> contents, out string logMessage)
    {
        contents = [];
        logMessage = "";
        try
        {
            var item = Newtonsoft.Json.JsonConvert.DeserializeObject<PersonalizeContentRenderedOutput>(json);
            if (item == null)
            {
                return false;
            }

            logMessage = item.LogMessage;

            var content = item.Content ?? string.Empty;
            if (string.IsNullOrWhiteSpace(content))
            {
                return false;
            }

            var arrayContents = System.Text.Json.Nodes.JsonNode.Parse(content)?.AsArray();
            if (arrayContents == null)
            {
                return false;
            }

            contents.AddRange(arrayContents.Select(item => item.GetValue<string>()));
            return contents.Count > 0;
        }
        catch (Exception) { }
        return false;
    }

    /// <summary>
    /// Order matters: the channel and database are checked, the connector is found, and a round
    /// trip is tested before the lasting send instance is opened; any failure is reported and
    /// rethrown so Create fails.
    /// </summary>
    private void Initialize()
    {
        try
        {
            ValidateChannelSendQueue();
            SetupDefaultQueue();
            TestChannelSendQueue();

            _sendMessageQueueInstance = QueueConnector.GetInstance(QueuePath, QueueFunction.Send, 1);
            _actionInstance.LogCurrentActivity("Personalized Content Queue created successfully:- " + QueuePath);
        }
        catch (Exception ex)
        {
            ex.HandleException();
            throw;
        }
    }

    /// <summary>
    /// Fails early when the channel cannot use a send queue; it also touches the database so an
    /// unreachable store surfaces during setup.
    /// </summary>
    private void ValidateChannelSendQueue()
    {
        var processAction = (ActionChannelExecution) this._actionInstance.ProcessAction;
        if (processAction.Channel.IsPersonalizeContentSendQueueSupported is false)
        {
            throw new PelneRexException("Sending personalized content to the queue provider is not supported by this channel");
        }

        if (processAction.Channel.PersonalizeContentSendQueueConnector is null)
        {
            throw new PelneRexException("Personalized content queue provider not found");
        }

        if (this._actionInstance.ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
        {
            this._actionInstance.ProcessInstance.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector();
        }
        else
        {
            // The connection is only obtained and closed, acting as a reachability check.
            using var sqlConnection = this._actionInstance.ProcessInstance.DatabaseObjects.DatabaseAccess.GetConnection();
            sqlConnection.Close();
        }
    }

    private void SetupDefaultQueue()
    {
        this._actionInstance.LogCurrentActivity("Retrieving personalized content queue provider", true);
        var action = (ActionChannelExecution) this._actionInstance.ProcessAction;
        // Connectors are loaded from the operation database and matched by name to the channel's
        // configured connector; the first match wins.
        var queueConnectors = CollectionPersistence.GetObjectCollection<QueueConnectors>(this._actionInstance.ProcessInstance.ConnectionStrings.OperationDatabase, false);
        QueueConnector = queueConnectors.Where(q => q.Name == action.Channel.PersonalizeContentSendQueueConnector?.Name).FirstOrDefault();
        if (QueueConnector is null)
        {
            throw new PelneRexException("Personalized content queue provider not found");
        }
        this._actionInstance.LogCurrentActivity($"Personalized content queue provider found:- '{QueueConnector.Name}'", true);
    }

    /// <summary>
    /// Proves the connector works before use: one short-lived test message is sent, then a read is
    /// attempted on the same path.
    /// </summary>
    private void TestChannelSendQueue()
    {
        if (QueueConnector is null)
        {
            throw new PelneRexException("Testing failed, Personalized content queue provider not found");
        }

        IQueueInstance? instance = null;
        try
        {
            instance = QueueConnector.GetInstance(QueuePath, QueueFunction.Send, 1);
            instance.SendMessage("test", 1, QueueType);
        }
        catch (Exception ex)
        {
            ex.HandleException();
            throw;
        }
        finally
        {
            // Close errors are swallowed so they cannot replace the exception from the test
            // itself.
            try
            {
                instance?.Close();
            }
            catch (Exception) { }
        }

        try
        {
            instance = QueueConnector.GetInstance(QueuePath, QueueFunction.Read, 1);
            instance.ReadNext(0);
        }
        catch (Exception ex)
        {
            ex.HandleException();
            throw;
        }
        finally
        {
            try
            {
                instance?.Close();
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Deletes the read and send sides of the main queue and closes both instances, then deletes
    /// the failed queue this run was draining; each step swallows its own errors so the rest still
    /// run.
    /// </summary>
    public void Close()
    {
        lock (Locker)
        {
            try
            {
                _batchTrackerCache?.Dispose();
            }
            catch (Exception) { }

            try
            {
                // Both queue functions at QueuePath are deleted because the path is specific to
                // this execution.
                _sendMessageQueueInstance?.DeleteQueue(QueuePath, QueueFunction.Read);
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }

            try
            {
                _sendMessageQueueInstance?.DeleteQueue(QueuePath, QueueFunction.Send);
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }

            try
            {
                _sendMessageQueueInstance?.Close();
                if (_sendMessageQueueInstance is not null)
                {
                    _actionInstance.LogCurrentActivity("Personalized Content Queue deleted successfully:- " + QueuePath);
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
            finally
            {
                // Cleared even when Close fails, so later calls see the reader as closed and
                // validation throws.
                _sendMessageQueueInstance = null;
            }

            try
            {
                _sendErrorMessageQueueInstance?.Close();
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
            finally
            {
                _sendErrorMessageQueueInstance = null;
            }

            try
            {
                // Only the failed queue read in this attempt (number N) is removed; the queue
                // written for the next attempt (N+1) is kept for the retry.
                var hasQueuedFailedFulfillment = this.ShouldProcessFailedFulfillment(out var failedQueuePath);
                if (hasQueuedFailedFulfillment is false)
                {
                    return;
                }

                var queueInstance = this.QueueConnector.GetInstance(failedQueuePath, QueueFunction.Read, 1);
                queueInstance.DeleteQueue(failedQueuePath, QueueFunction.Read);
                queueInstance.Close();
                _actionInstance.LogCurrentActivity("Personalized Content Queue deleted successfully:- " + failedQueuePath, true);
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
        }
    }

    /// <summary>
    /// With FulfillmentFailedAttempt of 2 and retries enabled, the queue is QueuePath followed by
    /// Failed_2; an attempt of 0 or less means a normal run.
    /// </summary>
    public bool ShouldProcessFailedFulfillment(out string queue)
    {
        queue = null!;
        if (!this.CurrentOptions.ProcessFailedFulfillment || this.CurrentOptions.FulfillmentFailedAttempt <= 0)
        {
            return false;
        }
        queue = $"{QueuePath}Failed_{CurrentOptions.FulfillmentFailedAttempt}";
        return true;
    }

    /// <summary>
    /// Returns false after Close, because Close clears the error queue instance even when messages
    /// were written.
    /// </summary>
    public bool HasQueuedFailedFulfillment(out string queuePath)
    {
        queuePath = _failedQueuePath ?? string.Empty;
        return _sendErrorMessageQueueInstance != null;
    }

    /// <summary>
    /// Writes go to the next attempt's queue: on attempt 0 failures go to Failed_1, on attempt 2 to
    /// Failed_3, matching what ShouldProcessFailedFulfillment reads next time.
    /// </summary>
    private void QueueFailedFulfillment(string content)
    {
        if (string.IsNullOrWhiteSpace(content))
        {
            return;
        }

        if (_failedQueuePath is null)
        {
            _failedQueuePath = $"{QueuePath}Failed_{CurrentOptions.FulfillmentFailedAttempt + 1}";
        }
        // The send instance is created lazily on the first failure and reused afterwards.
        _sendErrorMessageQueueInstance ??= this.QueueConnector.GetInstance(_failedQueuePath, QueueFunction.Send, 1);
        _sendErrorMessageQueueInstance.SendMessage(content, 1, this.QueueType);
    }

    /// <summary>
    /// Reads the shared cache's list of processed batches for this execution; a missing entry is
    /// seeded so the next call finds a value, and an unreadable value yields an empty list.
    /// </summary>
    public List<PersonalizeContentCachedRecords> GetLastProcessedBatches()
    {
        var items = new List<PersonalizeContentCachedRecords>();
        try
        {
            if (string.IsNullOrWhiteSpace(ProcessedBatchesCacheKey))
            {
                return items;
            }

            AppSettingsConfig.InternalCacheService.TryGetValue(ProcessedBatchesCacheKey, out var lastBatches, true);
            // The seed expires after 20 seconds; because it is a JSON object and not a list, a
            // later read fails to deserialize and returns the empty list.
            if (string.IsNullOrWhiteSpace(lastBatches))
            {
                var setArgs = new global::PelneRex.Shared.Cache.CacheSetArguments { Ttl = TimeSpan.FromSeconds(20) };
                AppSettingsConfig.InternalCacheService.SetValue(ProcessedBatchesCacheKey, "{}", setArgs);
                return items;
            }
            try
            {
                var cachedBatch = JsonSerializer.Deserialize<List<PersonalizeContentCachedRecords>>(lastBatches);
                items.AddRange(cachedBatch!);
            }
            catch (Exception) { }
        }
        catch (Exception ex)
        {
            ex.HandleException();
            throw;
        }
        return items;
    }

    /// <summary>
    /// Records a processed contact ID range in a local copy and persists the whole list to the
    /// shared cache; ranges with MaxRPContactID of zero or less are ignored.
    /// </summary>
    public void UpdateBatchTrackerCache(PersonalizeContentCachedRecords batch, out string? logMessage)
    {
        logMessage = null;
        lock (Locker)
        {
            if (batch == null || batch.MaxRPContactID <= 0)
            {
                return;
            }
            // For a batch with IDs 1 to 500 the message reads "ContactIDs from 1 - 500".
            logMessage = "ContactIDs from " + batch.MinRPContactID + " - " + batch.MaxRPContactID;
            // The local cache avoids reloading the shared value on each call; on a miss the list
            // is rebuilt from the shared cache, or started empty if that value is missing or
            // unreadable.
            if (_batchTrackerCache.TryGetValue(ProcessedBatchesCacheKey, out List<PersonalizeContentCachedRecords>? cachedBatches) is false)
            {
                AppSettingsConfig.InternalCacheService.TryGetValue(ProcessedBatchesCacheKey, out var val, true);
                try
                {
                    cachedBatches = JsonSerializer.Deserialize<List<PersonalizeContentCachedRecords>>(val!);
                }
                catch (Exception) { }
                cachedBatches ??= [];
            }

            cachedBatches!.Add(batch);
            // Sliding expiry of 30 seconds keeps the local list while updates keep arriving and
            // drops it after a pause, forcing a reload from the shared cache.
            _batchTrackerCache.Set(ProcessedBatchesCacheKey, cachedBatches, new MemoryCacheEntryOptions { SlidingExpiration = TimeSpan.FromSeconds(30) });

            var saveData = JsonSerializer.Serialize(cachedBatches);
            AppSettingsConfig.InternalCacheService.SetValue(ProcessedBatchesCacheKey, saveData, true, TimeSpan.FromDays(365));
        }
    }

    /// <summary>
    /// Called once per content string by each reader; derived readers can override how a content is
    /// handled, and any exception it throws sends the message to the failed queue.
    /// </summary>
    protected virtual void ReadJsonMessage(string jsonMessage)
    {
        SendFulfillment(jsonMessage);
    }

    private void SendFulfillment(string content)
    {
        this._actionInstance.SendFulfillment(content);
    }

    /// <summary>
    /// Starts QueueReadersCount readers on the queue, waits for them, and sums their counters;
    /// queue exceptions stored by readers are not copied into the result.
    /// </summary>
    public SendFulfillmentFromQueueResult ProcessQueue(CancellationToken cancellationToken)
    {
        try
        {
            var result = new SendFulfillmentFromQueueResult();

            if (cancellationToken.IsCancellationRequested)
            {
                return result;
            }

            if (this.QueueConnector is null)
            {
                throw new PelneRexException("Personalized content queue provider not found");
            }

            var tasks = new List<Task<SendQueueReaderResult>>();
            // With QueueReadersCount of 0 no reader starts and an empty result is returned.
            for (var i = 0; i < CurrentOptions.QueueReadersCount; i++)
            {
                tasks.Add(
                    Task.Run(() =>
                    {
                        return ReadQueueAsync(this, QueuePath, ClientID, cancellationToken);
                    }, cancellationToken: cancellationToken));
            }

            var timeout = DateTime.Now.AddMinutes(60);
            // Polls every 100 ms and stops waiting after 60 minutes or on cancellation, but the
            // loop below still blocks on each task's Result.
            while (!Task.WhenAll(tasks).IsCompleted && !cancellationToken.IsCancellationRequested)
            {
                if (timeout < DateTime.Now)
                {
                    QueryComponentException.TimeoutExceededReadingMessageQueue().HandleException();
                    break;
                }

                Thread.Sleep(100);
            }

            // A task cancelled before it started makes Result throw, and the exception is reported
            // and rethrown by the catch below.
            foreach (var task in tasks)
            {
                var res = task.Result;
                result.ErrorCount += res.ErrorCount;
                result.TotalBatchSent += res.TotalBatchSent;
                result.TotalBatchReadFromQueue += res.NumberOfMessagesRead;
            }

            return result;
        }
        catch (Exception ex)
        {
            ex.HandleException();
            throw;
        }
    }
}

/// <summary>
/// Counters of one reader run; NumberOfMessagesRead counts parsed packages, TotalBatchSent counts
/// contents handed to the fulfillment, and QueueException holds the error that ended the run.
/// </summary>
public class SendQueueReaderResult
{
    public Exception? QueueException
    {
        get;
        set;
    }

    public long NumberOfMessagesRead
    {
        get;
        set;
    }

    public long ErrorCount
    {
        get;
        set;
    }

    public long TotalBatchSent
    {
        get;
        set;
    }
}
