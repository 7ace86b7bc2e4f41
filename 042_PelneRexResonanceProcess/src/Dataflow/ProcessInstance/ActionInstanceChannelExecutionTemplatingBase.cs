/*
 * Runs a channel's fulfillment as a three-stage pipeline on background tasks. One stage reads
 * contact rows from an offer data sampler and groups them into cached-record batches. A second
 * renders personalized content for each batch from stored or newly generated templates and sends
 * it to a channel send queue, and a third drains that queue once per rendered batch. The stages
 * hand work over through two concurrent queues, and each stage stops after dequeuing a completion
 * marker that may carry the exception which ended the stage before it. The calling thread polls
 * the tasks every 100 ms, cancels them all on a failed progress check or a task fault, and then
 * retries failed batches, records results and processes seeds. Template rows saved under a content
 * template group id are reused while the instance lives and are deleted on tidy-up.
 */
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Cache;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using Shared = PelneRex.Resonance.Shared;
    using ProcessAction = PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution;

    /// <summary>
    /// Subclasses supply the channel-specific parts: rendering, template generation, sending and
    /// result handling. The pipeline and its queues stay here.
    /// </summary>
    public abstract class ActionInstanceChannelExecutionTemplatingBase
        : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Carries batches from ProcessContacts to the rendering stage; a marker with isCompleted
        /// set ends that stage. It is recreated on every fulfillment run, so markers from an
        /// earlier run are never seen.
        /// </summary>
        private ConcurrentQueue<PersonalizeContentCachedRecordArgs> _personalizeContentCachedRecordQueue;
        /// <summary>
        /// Carries one signal per rendered batch from the rendering stage to
        /// SendFulfillmentFromQueue, plus a final completion or error marker; each non-completed
        /// signal triggers one ProcessQueue call.
        /// </summary>
        private ConcurrentQueue<PersonalizeContentGenerationArgs> _personalizeContentGenerationQueue;
        /// <summary>
        /// Null until the first template lookup assigns a new Guid; the same id is then used to
        /// find stored template rows and to delete them in TidyUp.
        /// </summary>
        private Guid? _contentTemplateGroupId;
        private long _offerSamplerLastRowPosition;
        /// <summary>
        /// Counts runs that ended with batches left in the failed queue; a value above zero makes
        /// ExecuteFufillment try those batches again after the pipeline finishes.
        /// </summary>
        private int _fulfillmentFailedAttempt;

        protected ActionInstanceChannelExecutionTemplatingBase()
            : base()
        {
        }

        protected ActionInstanceChannelExecutionTemplatingBase(
            PelneRex.Resonance.Process.Base.IAction action, 
            PelneRex.Resonance.Process.Base.ProcessInstance.IProcessInstance processInst)
            : base(action, processInst)
        {
        }

        [SerializorProperty("cTg")]
        public Guid? ContentTemplateGroupId
        {
            get => _contentTemplateGroupId;
            set
            {
                // Returning early on an equal value means PropertyChanged is raised only on a real
                // change, so setting the same id repeatedly raises no notifications.
                if (_contentTemplateGroupId == value)
                {
                    return;
                }
                _contentTemplateGroupId = value;
                this.RaisePropertyChanged(nameof(ContentTemplateGroupId));
            }
        }

        [SerializorProperty("oSlp")]
        public long OfferSamplerLastRowPosition
        {
            get => _offerSamplerLastRowPosition;
            set
            {
                // Same equal-value guard as the other properties: assigning the current position
                // raises no change notification.
                if (_offerSamplerLastRowPosition == value)
                {
                    return;
                }
                _offerSamplerLastRowPosition = value;
                this.RaisePropertyChanged(nameof(OfferSamplerLastRowPosition));
            }
        }

        [SerializorProperty("ffA")]
        public int FulfillmentFailedAttempt
        {
            get => _fulfillmentFailedAttempt;
            set
            {
                // Incrementing in ExecuteFufillment always changes the value, so each increment
                // raises a change notification through this setter.
                if (_fulfillmentFailedAttempt == value)
                {
                    return;
                }
                _fulfillmentFailedAttempt = value;
                this.RaisePropertyChanged(nameof(FulfillmentFailedAttempt));
            }
        }

        /// <summary>
        /// Number of valid contact rows gathered before a batch is queued; with the default 10000
        /// and 25000 valid rows, ProcessContacts queues batches of 10000, 10000 and a final 5000.
        /// </summary>
        protected virtual int MaxContactPerPersonalizeContentGeneration => 10000;

        /// <summary>
        /// These three values are copied into ChannelSendQueueReaderOptions when each run starts,
        /// so an override takes effect on the next run.
        /// </summary>
        protected virtual int PersonalizeContentQueueReadersCount => 10;

        protected virtual int MaxQueueReadMessageSize => 200;

        protected virtual int MaxReadQueueRetryAttempt => 10;

        protected override bool ExecuteFufillment()
        {
            try
            {
                // With offer history disabled, the whole pipeline, template lookup and seed step
                // are skipped, and the result comes only from FulfillDataConnector, which returns
                // false unless overridden.
                if (((ProcessAction)ProcessAction).DisableOfferHistory)
                {
                    return FulfillDataConnector();
                }

                InitializeFulfillmentExecution();

                // set up the pipe between loading data from sql and generating the personalised content
                _personalizeContentCachedRecordQueue = new ConcurrentQueue<PersonalizeContentCachedRecordArgs>();
                // Both queues must exist before the tasks below start, because every stage reads
                // or writes them straight away.
                _personalizeContentGenerationQueue = new ConcurrentQueue<PersonalizeContentGenerationArgs>();

                // set up the pipe between personalise content generation, and sending it off to the queue provider
                var queueOptions = new ChannelSendQueueReaderOptions()
                {
                    QueueReadersCount = PersonalizeContentQueueReadersCount,
                    MaxQueueReadMessageSize = MaxQueueReadMessageSize,
                    MaxReadQueueRetryAttempt = MaxReadQueueRetryAttempt,
                    FulfillmentFailedAttempt = FulfillmentFailedAttempt,
                };
                var sendQueueReader = ChannelSendQueueReader.Create(this, queueOptions);

                // One token is shared by all three stages, so cancelling for any single fault or
                // failed progress check stops every stage.
                using var taskCancellationSource = new CancellationTokenSource();
                var taskCancellationToken = taskCancellationSource.Token;

                var processContactsTask = Task.Factory.StartNew(
                    () => ProcessContacts(sendQueueReader, taskCancellationToken),
                    taskCancellationToken);
                var queueContactsPersonalizeContentTask = Task.Factory.StartNew(
                    () => QueueContactsPersonalizeContent(sendQueueReader, taskCancellationToken),
                    taskCancellationToken);
                var sendFulfillmentFromQueueTask = Task.Factory.StartNew(
                    () => SendFulfillmentFromQueue(sendQueueReader, taskCancellationToken),
                    taskCancellationToken);

                // WhenAll only builds a combined task here; polling IsCompleted lets this thread
                // run progress checks and react to faults while the stages are still running.
                while (!Task.WhenAll(processContactsTask, queueContactsPersonalizeContentTask, sendFulfillmentFromQueueTask).IsCompleted)
                {
                    // always check the progress report, who knows the Faults only get raised when
                    // another thread touch them or not.
                    if (!PerformProgressCheck())
                    {
                        // Returns straight away without waiting for the tasks; they see the
                        // cancelled token and exit their loops on their own.
                        taskCancellationSource.Cancel();
                        return false;
                    }
                    // A faulted stage does not stop the loop. It cancels the others and logs, and
                    // the loop ends once all three tasks have finished.
                    if (processContactsTask.Exception != null)
                    {
                        if (!taskCancellationSource.IsCancellationRequested)
                        {
                            taskCancellationSource.Cancel();
                        }
                        LogCurrentActivity($"Error: {processContactsTask.Exception?.GetBaseException().Message}. " +
                            $"Processing contacts have been cancelled", forceFlush: true);
                    }
                    if (queueContactsPersonalizeContentTask.Exception != null)
                    {
                        if (!taskCancellationSource.IsCancellationRequested)
                        {
                            taskCancellationSource.Cancel();
                        }
                        LogCurrentActivity($"Error: {queueContactsPersonalizeContentTask.Exception?.GetBaseException().Message}. " +
                            $"Queuing of personalized contact content has been cancelled", forceFlush: true);
                    }
                    if (sendFulfillmentFromQueueTask.Exception != null)
                    {
                        if (!taskCancellationSource.IsCancellationRequested)
                        {
                            taskCancellationSource.Cancel();
                        }
                        LogCurrentActivity($"Error: {sendFulfillmentFromQueueTask.Exception?.GetBaseException().Message}. " +
                            $"Cancelled sending personalized contact content to the provider", forceFlush: true);
                    }
                    System.Threading.Thread.Sleep(100);
                }

                // The results are read only after all tasks have finished; GetResult rethrows a
                // faulted task's exception, which the outer catch logs and rethrows.
                var readContactsResult = processContactsTask.ConfigureAwait(false).GetAwaiter().GetResult();
                var queueContactsPersonalizeContentResult = queueContactsPersonalizeContentTask.ConfigureAwait(false).GetAwaiter().GetResult();
                var sendFulfillmentFromQueueResult = sendFulfillmentFromQueueTask.ConfigureAwait(false).GetAwaiter().GetResult();

                try
                {
                    // A count above zero means an earlier run left failed batches, so the reader
                    // is switched to failed-batch mode and drained once more. Its result replaces
                    // the third stage's result in the summary.
                    if (FulfillmentFailedAttempt > 0)
                    {
                        sendQueueReader.CurrentOptions.ProcessFailedFulfillment = true;
                        LogCurrentActivity("Attempt to resend the failed batches to the provider", forceFlush: true);
                        sendFulfillmentFromQueueResult = ProcessFulfillmentFromQueue(sendQueueReader, taskCancellationSource.Token);
                    }

                    // After the retry, any batch still in a failed queue raises the counter again.
                    // A clean run leaves the counter unchanged rather than resetting it.
                    if (sendQueueReader.HasQueuedFailedFulfillment(out var failedQueueType))
                    {
                        LogCurrentActivity($"Some batches could not be sent to the provider and have been moved to the '{failedQueueType}' queue", forceFlush: true);
                        FulfillmentFailedAttempt += 1;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }

                // Reached with cancellation requested only when no task faulted; the run reports
                // failure and skips closing the reader, the result update, finalization and seeds.
                if (taskCancellationSource.IsCancellationRequested)
                {
                    return false;
                }
                sendQueueReader?.Close();

                try
                {
                    // Runs only when contacts were selected; a failure while recording results is
                    // logged and swallowed, so finalization below still runs.
                    if (SelectedCount > 0)
                    {
                        UpdateFulfillmentExecutionResult(readContactsResult);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                // Bundles the three stage results, including the send result that may have been
                // replaced by the failed-batch retry above.
                var fulfillmentExecutionSummary = new FulfillmentExecutionSummary(readContactsResult,
                                                                                  queueContactsPersonalizeContentResult,
                                                                                  sendFulfillmentFromQueueResult);
                if (SelectedCount > 0)
                {
                    FinalizeFulfillmentExecution(fulfillmentExecutionSummary);
                }
                // Seeds are processed only while the step named "tskSd" is still reported as
                // required, and the step is registered complete afterwards.
                if (IsTaskRequired("tskSd"))
                {
                    // Passing the instance binds to the private static overload below, which loads
                    // the seeds and then calls the virtual ProcessSeeds(IEnumerable<Seed>).
                    ProcessSeeds(this);
                    RegisterTaskComplete("tskSd");
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Base behaviour returns false, so an action with offer history disabled reports failure
        /// unless a subclass overrides this.
        /// </summary>
        protected virtual bool FulfillDataConnector()
        {
            return false;
        }

        protected virtual void InitializeFulfillmentExecution()
        {
        }

        /// <summary>
        /// Called at most once per run, and only after the first contact row has been read, so an
        /// empty contact list produces no log entry.
        /// </summary>
        protected virtual void InitializeProcessContacts()
        {
            LogCurrentActivity($"Maximum number of records that can be stored in the in-memory internal queue is: {MaxContactPerPersonalizeContentGeneration}", forceFlush: true);
        }

        /// <summary>
        /// Turns each sampled attribute into a cache field keyed by its database column name. A
        /// null row yields null, which ProcessContacts skips without counting it as invalid.
        /// </summary>
        protected virtual IPersonalizeContentCachedRecord GetPersonalizeContentCachedRecord(List<OfferDataSamplerAttribute> record)
        {
            return record == null ? null : new PersonalizeContentCachedRecord(
                record.Select(dataSamplerAttribute => PersonalizeContentCacheField.Create(dataSamplerAttribute.DatabaseColumnName,
                                                                                          dataSamplerAttribute.Value)).ToList());
        }

        /// <summary>
        /// The per-record overload is used when the reader does not render a single batch of
        /// content; a subclass must override whichever overload its reader calls, or the base
        /// throws.
        /// </summary>
        protected virtual IEnumerable<string> RenderPersonalizeContent(PersonalizeContentConfiguration configuration, IPersonalizeContentCachedRecord cachedRecord)
        {
            throw PelneRexException.NotImplementedException(nameof(RenderPersonalizeContent));
        }

        /// <summary>
        /// The batch overload is used when GenerateSinglePersonalizeContentForBatch is set.
        /// Returning null makes the whole batch count neither as sent nor as failed.
        /// </summary>
        protected virtual IEnumerable<string?> RenderPersonalizeContent(PersonalizeContentConfiguration configuration, IEnumerable<IPersonalizeContentCachedRecord> cachedRecords)
        {
            throw PelneRexException.NotImplementedException(nameof(RenderPersonalizeContent));
        }

        /// <summary>
        /// Called only when no template rows are stored for the group; returning an empty list
        /// makes the parameterless template lookup throw.
        /// </summary>
        protected virtual List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
        {
            return [];
        }

        protected virtual IPersonalizeContentConfigurationOptions GetPersonalizeContentConfigurationOptions(IEnumerable<PersonalizeContentTemplate> templates)
        {
            return new PersonalizeContentConfigurationOptions()
            {
                IsTest = IsTestFulfillmentInstance,
                Templates = templates,
            };
        }

        /// <summary>
        /// Public hook left empty here; nothing in this class calls it.
        /// </summary>
        public virtual void SendFulfillment(string content)
        {
        }

        /// <summary>
        /// Base tidy-up runs first; if it throws, template cleanup is skipped and the exception is
        /// only logged, never passed to the caller.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                base.TidyUp(tidyUpCurrentInstancesOnly);
                CleanupPersonalizeContentTemplates();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        protected virtual void UpdateFulfillmentExecutionResult(PersonalizeContentCachedRecordReadResult readContactsResult)
        {
        }

        protected virtual void FinalizeFulfillmentExecution(FulfillmentExecutionSummary summary)
        {
        }

        protected virtual void ProcessSeeds(IEnumerable<Seed> seeds)
        {
        }

        /// <summary>
        /// Deletes template rows for this instance's group id across all channels, because the
        /// query filters on the group only. Without a group id, or with no matching rows, nothing
        /// is deleted, and errors are logged, not thrown.
        /// </summary>
        private void CleanupPersonalizeContentTemplates()
        {
            try
            {
                var groupId = ContentTemplateGroupId?.ToString();
                if (string.IsNullOrEmpty(groupId))
                {
                    return;
                }
                using var ctx = ContextHelper.GetClientOpsContext(ProcessInstance.ConnectionStrings.OperationDatabase);
                var personalizeContentTemplateRecords = ctx.PersonalizeContentTemplateRecords.Where(p => p.ContentTemplateGroupID == groupId).ToArray();
                if (!personalizeContentTemplateRecords.Any())
                {
                    return;
                }
                ctx.PersonalizeContentTemplateRecords.RemoveRange(personalizeContentTemplateRecords);
                WorkflowHelper.SubmitChanges(ctx);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Treats a row as already sent when its RPContactID falls inside the min and max range of
        /// any tracked batch. For example, ID 1500 with a batch of 1000 to 1999 returns true.
        /// </summary>
        private static bool IsContactProcessed(
            List<OfferDataSamplerAttribute> row,
            List<PersonalizeContentCachedRecords> processedBatches)
        {
            // Null inputs or no tracked batches mean no resume information, so the row is
            // processed normally.
            if (row == null || processedBatches == null || !processedBatches.Any())
            {
                return false;
            }

            // The column name is matched with ordinal, case-sensitive comparison, so a column
            // named differently in case is not found and the row is reprocessed.
            var rpContactAttribute = row
                .Where(x => string.Equals(x.DatabaseColumnName, "RPContactID"))
                .FirstOrDefault();

            if (rpContactAttribute == null ||
                !long.TryParse(rpContactAttribute.Value?.ToString(), out var rpContactId))
            {
                return false;
            }

            foreach (var batch in processedBatches)
            {
                // Batches with a non-positive bound carry no usable range and are ignored, so they
                // never cause a row to be skipped.
                if (batch.MinRPContactID <= 0 || batch.MaxRPContactID <= 0)
                {
                    continue;
                }
                if (rpContactId >= batch.MinRPContactID &&
                    rpContactId <= batch.MaxRPContactID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// First pipeline stage: streams ordered contact rows, skips rows already sent and invalid
        /// rows, and queues batches for rendering. Every exit path enqueues a completion marker so
        /// the rendering stage can stop.
        /// </summary>
        private PersonalizeContentCachedRecordReadResult ProcessContacts(ChannelSendQueueReader queueReader, CancellationToken cancellationToken)
        {
            OfferDataSampler offerDataSampler = null;
            try
            {
                // When the step named "tskProc" is not required, no rows are read; the completion
                // marker alone lets the later stages finish with empty results.
                if (!IsTaskRequired("tskProc"))
                {
                    _personalizeContentCachedRecordQueue.Enqueue(PersonalizeContentCachedRecordArgs.Create(isCompleted: true, exception: null));
                    return new PersonalizeContentCachedRecordReadResult() { IsTaskCompleted = true };
                }

                var readResult = new PersonalizeContentCachedRecordReadResult();
                // Templates are loaded or generated even when there is no dataflow template, and
                // an empty template list throws here, which the catch turns into an error marker.
                var templates = GetPersonalizeContentTemplates();
                var personalizedContents = new List<IPersonalizeContentCachedRecord>();
                // Bounds the back-pressure wait below to 24 hours from the start of this method;
                // after that, batches are queued without waiting.
                var retryDateExpiration = DateTime.Now.AddHours(24);

                var options = GetPersonalizeContentConfigurationOptions(templates);
                var configuration = new PersonalizeContentConfiguration(templates, options);

                // Without a dataflow template no rows are read, and the method falls through to
                // the completion marker and registers the step complete.
                if (HasDataflowTemplate)
                {
                    LogCurrentActivity($"Getting contact list", forceFlush: true);
                    offerDataSampler = GetOfferDataSampler();
                    offerDataSampler.OrderByRPContactID = true;  // note: for heat map performance, PDS builder needs to order by RPContactID
                                                                 // Due to heat map caching sharding in builder, how contact row to personalize does not matter as long as it is orderded.  Dataflow transient heatmap needs to be updated to order by RPContactID as well.
                    if (!offerDataSampler.OpenReader())
                    {
                        LogCurrentActivity($"Getting contact list is empty", forceFlush: true);
                        _personalizeContentCachedRecordQueue.Enqueue(PersonalizeContentCachedRecordArgs.Create(isCompleted: true, exception: null));
                        return readResult;
                    }

                    LogCurrentActivity($"Preparing to send personalized content to the queue provider", forceFlush: true);
                    var r = offerDataSampler.ReadNextRow();

                    if (r != null)
                    {
                        // Only initialize when we receive data from OfferHistory DB
                        InitializeProcessContacts();
                    }

                    LogCurrentActivity($"Processed batches are being tracked using an internal cache key:- {queueReader.ProcessedBatchesCacheKey}", forceFlush: true);
                    // The tracked batches are read once before the loop, so batches recorded while
                    // this run sends are not consulted for skipping.
                    var processedBatches = queueReader.GetLastProcessedBatches();

                    while (r != null)
                    {
                        // Skipped rows count toward both TotalProcessed and TotalSkipped but are
                        // never added to a batch.
                        if (processedBatches.Count > 0 && IsContactProcessed(r, processedBatches))
                        {
                            r = offerDataSampler.ReadNextRow();
                            readResult.TotalProcessed++;
                            readResult.TotalSkipped++;
                            continue;
                        }

                        var personalizedContent = GetPersonalizeContentCachedRecord(r);
                        if (personalizedContent != null)
                        {
                            // A record flagged both invalid and with an invalid sender increments
                            // both counters, but TotalProcessed only once.
                            if (personalizedContent.InvalidRecord)
                            {
                                readResult.InvalidContact++;
                            }
                            if (personalizedContent.InvalidSender)
                            {
                                readResult.InvalidSender++;
                            }
                            if (personalizedContent.InvalidRecord || personalizedContent.InvalidSender)
                            {
                                r = offerDataSampler.ReadNextRow();
                                readResult.TotalProcessed++;
                                continue;
                            }
                            personalizedContents.Add(personalizedContent);
                        }

                        // The size check runs after every row, including skipped nulls; a batch is
                        // queued as soon as the count reaches the limit, and the list is replaced,
                        // not cleared, because the queued batch keeps a reference to it.
                        if (personalizedContents.Count >= MaxContactPerPersonalizeContentGeneration)
                        {
                            var cachedRecords = PersonalizeContentCachedRecords.Create(personalizedContents);
                            var args = PersonalizeContentCachedRecordArgs.Create(templates, cachedRecords, configuration);
                            _personalizeContentCachedRecordQueue.Enqueue(args);
                            personalizedContents = new List<IPersonalizeContentCachedRecord>();
                        }

                        // Pauses reading while more than 10 batches wait, so memory holds at most
                        // about 11 batches of up to MaxContactPerPersonalizeContentGeneration
                        // records each.
                        while (_personalizeContentCachedRecordQueue.Count > 10 &&
                            DateTime.Now < retryDateExpiration)
                        {
                            // Allow queueing to catch up with the generating personalize content.
                            Thread.Sleep(100);
                        }

                        r = offerDataSampler.ReadNextRow();
                        readResult.TotalProcessed++;

                        // On cancellation, contacts already gathered but not yet queued are
                        // dropped, TotalProcessed is reset to 0 and "tskProc" is not registered
                        // complete.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            readResult.TotalProcessed = 0;
                            _personalizeContentCachedRecordQueue.Enqueue(PersonalizeContentCachedRecordArgs.Create(isCompleted: true, exception: null));
                            return readResult;
                        }
                    }

                    // Queues the remaining records as a final, smaller batch; with 25000 valid
                    // rows and a limit of 10000 this is the last 5000.
                    if (personalizedContents.Count > 0)
                    {
                        var args = PersonalizeContentCachedRecordArgs.Create(templates, PersonalizeContentCachedRecords.Create(personalizedContents), configuration);
                        _personalizeContentCachedRecordQueue.Enqueue(args);
                    }
                }
                // completed
                _personalizeContentCachedRecordQueue.Enqueue(PersonalizeContentCachedRecordArgs.Create(isCompleted: true, exception: null));
                // The step is marked complete only on a run that was not cancelled, so a cancelled
                // run repeats it.
                if (!cancellationToken.IsCancellationRequested)
                {
                    RegisterTaskComplete("tskProc");
                }
                return readResult;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // The exception travels in the completion marker, so the rendering stage forwards
                // it and the send stage rethrows it, faulting all three tasks.
                _personalizeContentCachedRecordQueue.Enqueue(PersonalizeContentCachedRecordArgs.Create(isCompleted: true, ex));
                throw;
            }
            finally
            {
                try
                {
                    // Closing the reader is best effort; a failure while closing is ignored so
                    // that it cannot hide the original result or exception.
                    offerDataSampler?.CloseReader();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Second pipeline stage: dequeues cached-record batches, renders and sends them, and
        /// signals the send stage once per batch. It stops on the completion marker, on
        /// cancellation, or 24 hours after it started.
        /// </summary>
        private QueueContactsPersonalizeContentResult QueueContactsPersonalizeContent(ChannelSendQueueReader sendQueueReader, CancellationToken cancellationToken)
        {
            Stopwatch timer = null;
            try
            {
                var queueResult = new QueueContactsPersonalizeContentResult();
                var retryDateExpiration = DateTime.Now.AddHours(24);
                var completed = false;
                var initialized = true;
                while (!completed && DateTime.Now < retryDateExpiration)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    var sendQueueResults = sendQueueReader.GetSendQueueResults();
                    // Rendering waits while the reader reports sending in progress, so at most one
                    // batch's output is handed over before the send stage catches up.
                    if (sendQueueResults != null && !sendQueueResults.IsSendingCompleted)
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    if (!_personalizeContentCachedRecordQueue.TryDequeue(out var cachedRecordResult))
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    // A marker is forwarded unchanged to the send stage, so an error raised in
                    // ProcessContacts ends that stage too.
                    if (cachedRecordResult.IsCompleted || cachedRecordResult.Error != null)
                    {
                        completed = true;
                        _personalizeContentGenerationQueue.Enqueue(new PersonalizeContentGenerationArgs()
                        {
                            IsCompleted = cachedRecordResult.IsCompleted,
                            Error = cachedRecordResult.Error,
                        });

                        if (sendQueueResults != null)
                        {
                            // for once only; capture as early as possible
                            if (queueResult.ErrorCount == 0 && sendQueueResults.ErrorCount > 0)
                            {
                                queueResult.ErrorCount = sendQueueResults.ErrorCount;
                                queueResult.LastErrorMessage = sendQueueResults.LastErrorMessage;

                                //remove errored rows from the total processed
                                if (queueResult.ErrorCount > 0 &&
                                    queueResult.TotalRecordsQueued >= queueResult.ErrorCount)
                                {
                                    queueResult.TotalRecordsQueued = queueResult.TotalRecordsQueued -
                                        queueResult.ErrorCount;
                                }
                            }
                        }
                        // With completed set, this continue leaves the loop, so no batch after the
                        // marker is read.
                        continue;
                    }

                    // The timer starts at the first real batch, so waiting for the first batch is
                    // not counted in the logged duration.
                    if (initialized)
                    {
                        timer = new Stopwatch();
                        timer.Start();
                        initialized = false;
                    }

                    QueueContactsPersonalizeContent(sendQueueReader,
                                                    cachedRecordResult.Configuration,
                                                    cachedRecordResult.CachedRecords,
                                                    cancellationToken,
                                                    out var successCount, out var errorCount);
                    queueResult.TotalRecordsQueued += successCount;
                    queueResult.ErrorCount += errorCount;

                    // Signals the send stage to drain the send queue once for this batch, even
                    // when every record in it failed.
                    _personalizeContentGenerationQueue.Enqueue(new PersonalizeContentGenerationArgs() { IsCompleted = false });
                }
                return queueResult;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                _personalizeContentGenerationQueue.Enqueue(new PersonalizeContentGenerationArgs()
                {
                    IsCompleted = true,
                    Error = ex,
                });
                throw;
            }
            finally
            {
                if (timer != null)
                {
                    timer.Stop();
                    var elapsed = timer.Elapsed;
                    // Arguments are reordered so the output reads days:hours:minutes:seconds; an
                    // elapsed time of 1 day, 2 hours, 3 minutes and 4 seconds prints "1:02:03:04".
                    var durationStr = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Days);
                    LogCurrentActivity($"Sending personalize content to queue complete: duration {durationStr}");
                }
            }
        }

        /// <summary>
        /// Renders one batch and sends it as a single message, either from one call that renders
        /// the whole batch or from per-record calls run in parallel. The out counts hold the number
        /// of content items sent or failed.
        /// </summary>
        private void QueueContactsPersonalizeContent(
            ChannelSendQueueReader queueReader,
            PersonalizeContentConfiguration configuration,
            PersonalizeContentCachedRecords cachedRecords,
            CancellationToken cancellationToken,
            out int successCount,
            out int errorCount)
        {
            try
            {
                successCount = 0;
                errorCount = 0;

                var jsonArray = new JsonArray();
                if (queueReader.GenerateSinglePersonalizeContentForBatch)
                {
                    // A null render ends the method with both counts at zero, and the tracker is
                    // not updated, so the range is picked up again on resume.
                    var renderedBatch = RenderPersonalizeContent(configuration, cachedRecords.Records);
                    if (renderedBatch == null)
                    {
                        return;
                    }
                    try
                    {
                        foreach (var personalizedContent in renderedBatch)
                        {
                            jsonArray.Add(personalizedContent);
                        }
                        // The tracker cache is updated only once the message is sent, so a send
                        // that fails leaves the contact range to be sent again on resume.
                        var logMessage = cachedRecords.MaxRPContactID > 0 ? "ContactIDs from " + cachedRecords.MinRPContactID + " - " + cachedRecords.MaxRPContactID : null;
                        LogCurrentActivity_FlushOnLargeOutput($"Sending {jsonArray.Count} batch(es) to the queue, {logMessage}", 1000);
                        QueuePersonalizeContent(queueReader, isCompleted: false, jsonArray.ToJsonString(), logMessage);
                        queueReader.UpdateBatchTrackerCache(cachedRecords, out _);
                        successCount += jsonArray.Count;
                    }
                    catch (CacheNotAvailableException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        errorCount += jsonArray.Count;
                        queueReader.LogError(nameof(QueueContactsPersonalizeContent), ex);
                    }
                    return;
                }

                var personalizedContentsBag = new ConcurrentBag<string>();
                // The degree of parallelism comes from the reader options, so renderers overriding
                // the per-record method must allow concurrent calls.
                var parallelOptions = new ParallelOptions { MaxDegreeOfParallelism = queueReader.CurrentOptions.MaxParallelDegreeForSingleRecordPersonalization };
                Parallel.ForEach(cachedRecords.Records, parallelOptions, cachedRecord =>
                {
                    // Once cancellation is seen, the remaining records are skipped, but content
                    // already rendered is still sent below.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    var renderedBatch = RenderPersonalizeContent(configuration, cachedRecord);
                    if (renderedBatch == null)
                    {
                        return;
                    }
                    foreach (var personalizedContent in renderedBatch)
                    {
                        personalizedContentsBag.Add(personalizedContent);
                    }
                });

                jsonArray = new JsonArray();
                // ConcurrentBag keeps no insertion order, so the items in the message may not
                // follow the order of the records.
                foreach (var personalizedContent in personalizedContentsBag.ToArray())
                {
                    jsonArray.Add(personalizedContent);
                }
                try
                {
                    var logMessage = cachedRecords.MaxRPContactID > 0 ? "ContactIDs from " + cachedRecords.MinRPContactID + " - " + cachedRecords.MaxRPContactID : null;
                    LogCurrentActivity_FlushOnLargeOutput($"Sending a batch of {jsonArray.Count} record(s) to the queue, {logMessage}", 1000);
                    QueuePersonalizeContent(queueReader, isCompleted: false, jsonArray.ToJsonString(), logMessage);
                    queueReader.UpdateBatchTrackerCache(cachedRecords, out _);
                    successCount += jsonArray.Count;
                }
                catch (CacheNotAvailableException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // Unlike the batch path, this failure is not passed to LoggerHelper; it is
                    // only recorded through the reader's LogError.
                    errorCount += jsonArray.Count;
                    queueReader.LogError(nameof(QueueContactsPersonalizeContent), ex);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Wraps the JSON array text in an envelope with the channel label, creation time and log
        /// message, and serializes it with Newtonsoft. The content therefore travels as a string
        /// inside the envelope JSON; a null reader sends nothing.
        /// </summary>
        private static void QueuePersonalizeContent(ChannelSendQueueReader queueReader,
                                                    bool isCompleted,
                                                    string personalizeContent,
                                                    string logMessage = "")
        {
            if (queueReader == null)
            {
                return;
            }

            var channelLabel = queueReader.ChannelLabel;
            var renderedOutput = new PersonalizeContentRenderedOutput()
            {
                ChannelLabel = channelLabel,
                Content = personalizeContent,
                DateCreated = DateTime.Now,
                IsCompleted = isCompleted,
                LogMessage = logMessage,
            };
            var message = Newtonsoft.Json.JsonConvert.SerializeObject(renderedOutput);
            queueReader.SendMessage(message);
        }

        /// <summary>
        /// Third pipeline stage: for every batch signal from the rendering stage, drains the
        /// channel send queue once and adds the counts together. It ends on the completion marker,
        /// on cancellation, or after 24 hours.
        /// </summary>
        private SendFulfillmentFromQueueResult SendFulfillmentFromQueue(ChannelSendQueueReader sendQueueReader,
                                                                        CancellationToken cancellationToken)
        {
            Stopwatch timer = null;
            try
            {
                var queueResult = new SendFulfillmentFromQueueResult();
                var retryDateExpiration = DateTime.Now.AddHours(24);
                var completed = false;
                var initialized = true;
                while (!completed && DateTime.Now < retryDateExpiration)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    var sendQueueResult = sendQueueReader.GetSendQueueResults();
                    // As in the rendering stage, an in-progress send makes this stage wait rather
                    // than start another drain.
                    if (sendQueueResult != null && !sendQueueResult.IsSendingCompleted)
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    if (!_personalizeContentGenerationQueue.TryDequeue(out var generationResult))
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    if (generationResult.IsCompleted || generationResult.Error != null)
                    {
                        completed = true;
                        if (generationResult.Error != null)
                        {
                            // Rethrowing the forwarded exception faults this task, and the
                            // monitoring loop in ExecuteFufillment then cancels and logs it.
                            throw generationResult.Error;
                        }
                        continue;
                    }

                    if (initialized)
                    {
                        timer = new Stopwatch();
                        timer.Start();
                        LogCurrentActivity($"Pelnerex processing complete, handed over to [{sendQueueReader.ChannelLabel}]");
                        initialized = false;
                    }

                    var sendResult = ProcessFulfillmentFromQueue(sendQueueReader, cancellationToken);
                    queueResult.TotalBatchSent += sendResult.TotalBatchSent;
                    queueResult.TotalBatchReadFromQueue += sendResult.TotalBatchReadFromQueue;
                    queueResult.ErrorCount += sendResult.ErrorCount;
                    // Only the latest drain's message is kept, so a later call can replace an
                    // earlier message with its own value, including null.
                    queueResult.LastErrorMessage = sendResult.LastErrorMessage;
                }
                return queueResult;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                if (timer != null)
                {
                    timer.Stop();
                    var elapsed = timer.Elapsed;
                    var durationStr = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Days);
                    LogCurrentActivity($"[{sendQueueReader.ChannelLabel}] processing complete: duration {durationStr}");
                }
            }
        }

        /// <summary>
        /// Also called directly by ExecuteFufillment for the failed-batch retry, after the reader
        /// options are switched to failed-batch mode.
        /// </summary>
        private static SendFulfillmentFromQueueResult ProcessFulfillmentFromQueue(ChannelSendQueueReader sendQueueReader,
                                                                                  CancellationToken cancellationToken)
        {
            return sendQueueReader.ProcessQueue(cancellationToken);
        }

        private static void ProcessSeeds(ActionInstanceChannelExecutionTemplatingBase actionInstance)
        {
            var processAction = (ProcessAction)actionInstance.ProcessAction;
            // Seeds are loaded for the action's seed groups from the operational database; the
            // virtual handler is not called when none are returned.
            var latestSeeds = SeedsHelper.GetLatestSeeds(actionInstance.ProcessInstance.OperationalDatabase.ConnectionString, processAction.SeedGroups);
            if (latestSeeds != null && latestSeeds.Any())
            {
                actionInstance.ProcessSeeds(latestSeeds);
            }
        }

        /// <summary>
        /// Entry point for subclasses with their own group id: returns the stored templates, or
        /// generates and saves new ones when none exist, without requiring any to be found.
        /// </summary>
        protected List<PersonalizeContentTemplate> GetPersonalizeContentTemplates(string contentTemplateGroupId)
        {
            try
            {
                return GetPersonalizeContentTemplates(contentTemplateGroupId, forceGenerate: true, forceSave: true);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private List<PersonalizeContentTemplate> GetPersonalizeContentTemplates()
        {
            try
            {
                // The id is assigned only when null, so later calls on this instance read back the
                // rows saved by the first call instead of generating new templates.
                ContentTemplateGroupId ??= Guid.NewGuid();
                var templates = GetPersonalizeContentTemplates(ContentTemplateGroupId.Value.ToString(), forceGenerate: true, forceSave: true);
                // An empty result means neither stored rows nor generated templates exist, and
                // content cannot be rendered without one, so the run fails here.
                if (!templates.Any())
                {
                    throw new PelneRexException("Template is required to generate personalize content");
                }
                return templates;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Loads the templates stored for this channel and group. Only when none are stored does it
        /// generate new ones and, if forceSave is set, save each of them as a row.
        /// </summary>
        private List<PersonalizeContentTemplate> GetPersonalizeContentTemplates(string contentTemplateGroupId, bool forceGenerate, bool forceSave)
        {
            try
            {
                var action = (ProcessAction)ProcessAction;
                var templates = new List<PersonalizeContentTemplate>();

                using var ctx = ContextHelper.GetClientOpsContext(ProcessInstance.ConnectionStrings.OperationDatabase);
                var personalizeContentTemplateRecords = ctx.PersonalizeContentTemplateRecords.Where(p => p.ChannelID == action.Channel.ID &&
                                                                                                                p.ContentTemplateGroupID == contentTemplateGroupId);
                if (personalizeContentTemplateRecords.Any())
                {
                    // Get from database
                    foreach (var personalizeContentTemplateRecord in personalizeContentTemplateRecords)
                    {
                        // Stored content is an XML element whose text is a JSON object with a
                        // Content property, the same shape the save step below writes inside <c>
                        // tags; only that property's value is kept as the template source.
                        var personalizeContentOutput = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(
                            XElement.Parse(personalizeContentTemplateRecord.Content).Value, new
                            {
                                Content = string.Empty,   // hard code typing name
                            });
                        var template = PersonalizeContentTemplate.Create(
                            personalizeContentTemplateRecord.ContentTemplateGroupID,
                            personalizeContentTemplateRecord.ContentTemplateID,
                            personalizeContentTemplateRecord.ContentType,
                            personalizeContentOutput?.Content);
                        templates.Add(template);
                    }
                }

                // Stored templates always win: on a first run with no rows, two generated
                // templates are saved, and a second run with the same group reads those two rows
                // back without generating again.
                if (!forceGenerate || templates.Any())
                {
                    return templates;
                }

                var generatedTemplates = GeneratePersonalizeContentTemplates();
                if (generatedTemplates == null || generatedTemplates.Any() == false)
                {
                    return templates;
                }

                // Some warmup content needs to be generated
                templates.AddRange(generatedTemplates);
                if (!forceSave)
                {
                    return templates;
                }

                // The list holds only generated templates at this point, because the method
                // returned earlier when any were loaded, so stored rows are never saved twice.
                foreach (var template in templates)
                {
                    var json = JsonSerializer.Serialize(new
                    {
                        Content = template.Source,   // hard code typing name
                    });
                    var personalizeContentTemplateRecord = new PersonalizeContentTemplateRecord()
                    {
                        ID = Guid.NewGuid(),
                        ContentTemplateGroupID = contentTemplateGroupId,
                        ContentTemplateID = template.Id.ToString(),
                        ChannelExecutionID = ChannelExecutionID,
                        ChannelID = action.Channel.ID,
                        ContentType = template.Tag,
                        Content = $"<c>{json}</c>",
                        DateCreated = DateTime.Now,
                    };
                    ctx.PersonalizeContentTemplateRecords.Add(personalizeContentTemplateRecord);
                }
                // All new rows are submitted together once the loop ends, so a failure while
                // building one row leaves none of them saved.
                ctx.SubmitChanges();
                return templates;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
