/*
 * Pushes per-visitor attribute values to a realtime cache through
 * InteractionAPIService.UpdateVisitorDatabaseAttributes, from two entry points. The fulfilment
 * path (ExecuteFufillment to SendDataToCache) reads offer export rows through
 * OfferDataSamplerWithMaps. It keys each row by the channel's cache key column and uploads the
 * rows in batches, either inline or on worker tasks throttled by the _semaphore field, then
 * uploads seed records in one more call. The operational path builds one entry per trigger send
 * definition from its preview parameters and sends them all in a single call. GetValueString
 * formats row values for the fulfilment path, while ProcessCompletedThreads and LogResults fold
 * each batch result into running counters passed by ref.
 */
using System.Data;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Globalization;
using Microsoft.Extensions.Primitives;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using PelneRex.Resonance.Process.Base;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Resonance.Shared;
    using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Shared = PelneRex.Shared.Globalization.Shared;

    /// <summary>
    /// Channel action that turns offer data into VisitorCacheAttributes entries for the realtime
    /// cache; the channel settings come from a ChannelRealtimeCache and the attribute list from a
    /// RealtimeCacheOffer.
    /// </summary>
    public class ActionInstanceRealtimeCache : ActionInstanceChannelExecutionBase
    {
        public ActionInstanceRealtimeCache()
        {
        }

        /// <summary>
        /// Hands the action and its process instance to the base class, which exposes them here as
        /// ProcessAction and ProcessInstance.
        /// </summary>
        public ActionInstanceRealtimeCache(PelneRex.Resonance.Process.Base.IAction action, PelneRex.Resonance.Process.Base.ProcessInstance.IProcessInstance processInst)
            : base(action, processInst)
        {
        }

        /// <summary>
        /// The row count returned by SendDataToCache is discarded. Any exception it rethrows still
        /// propagates to the caller, because nothing here catches it.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            // Runs the whole upload synchronously: data rows first (only when a dataflow template
            // exists), then seeds.
            SendDataToCache();

            // always pass success.
            return true;
        }

        /// <summary>
        /// Builds cache entries from the send definitions of one channel execution. It uses preview
        /// parameter values rather than reading export rows, and uploads everything in one
        /// unbatched call.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessage, ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                // Direct casts throw InvalidCastException when the action or offer template is of
                // another type. The channel uses 'as', so a different channel type gives null, and
                // the later CacheKey reads then fail with a NullReferenceException.
                ActionChannelExecution action = (ActionChannelExecution)ProcessAction;
                ChannelRealtimeCache channel = action.Channel as ChannelRealtimeCache;
                RealtimeCacheOffer offer = (RealtimeCacheOffer)action.OfferTemplate;

                List<VisitorCacheAttributes> visitorCacheAllAttributes = new List<VisitorCacheAttributes>();

                // Only send definitions tied to this channel execution ID are processed; each one
                // becomes at most one visitor entry.
                foreach (var tsd in triggerMessage.GetSendDefinitionsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
                {
                    List<CacheAttribute> attributes = new List<CacheAttribute>();
                    PreviewParameter pp = null;
                    // Every offer attribute yields a CacheAttribute, even when no parameter
                    // matched, in which case its single value is an empty string.
                    foreach (var exportedAttribute in offer.Attributes)
                    {
                        pp = null;
                        // Matching ignores spaces and case, so an exported name "First Name"
                        // matches a parameter attribute named "firstname"; the first match wins.
                        if (exportedAttribute.Attribute != null && exportedAttribute.ExportedAttributeName != null)
                        {
                            pp = tsd.PreviewParameters.Parameters.Where(pp => pp.Attribute != null && pp.Attribute.Name != null && exportedAttribute.ExportedAttributeName.Replace(" ", "").Equals(pp.Attribute.Name.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        }
                        // Falls back to the attribute's database column name only when the
                        // exported-name lookup found nothing.
                        if (pp == null && exportedAttribute.Attribute != null && exportedAttribute.Attribute.DatabaseColumnName != null)
                        {
                            pp = tsd.PreviewParameters.Parameters.Where(pp => pp.Attribute != null && pp.Attribute.Name != null && exportedAttribute.Attribute.DatabaseColumnName.Replace(" ", "").Equals(pp.Attribute.Name.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        }

                        string attributeValue = string.Empty;
                        if (pp != null)
                        {
                            // pp can only be non-null when exportedAttribute.Attribute is
                            // non-null, because both lookups above require it, so the DataType
                            // reads in this chain cannot hit a null Attribute.
                            if (pp.PreviewValue is string && (exportedAttribute.Attribute.DataType == ColumnDataType.DateTimeOffset || exportedAttribute.Attribute.DataType == ColumnDataType.DateTime))
                            {
                                // A string date is parsed by the query generator; on success it is
                                // rewritten in the sortable "s" form (yyyy-MM-ddTHH:mm:ss, no
                                // fraction or offset).
                                DateTime? derivedDateValue = ProcessInstance.QueryGenerator.TryParseFormattedDatetime((string)pp.PreviewValue);
                                if (derivedDateValue.HasValue)
                                {
                                    attributeValue = derivedDateValue.Value.ToString("s");
                                }
                                else
                                {
                                    // An unparseable date string is sent as the original text
                                    // rather than dropped.
                                    attributeValue = pp.PreviewValue.ToString();
                                }
                            }
                            else if (pp.PreviewValue is DateTime && (exportedAttribute.Attribute.DataType == ColumnDataType.DateTimeOffset || exportedAttribute.Attribute.DataType == ColumnDataType.DateTime))
                            {
                                var dd = (DateTime)pp.PreviewValue;
                                // The round-trip "o" format keeps fractional seconds and,
                                // depending on the DateTime kind, a Z or an offset suffix.
                                attributeValue = dd.ToString("o");
                            }
                            else if (pp.PreviewValue is DateTime && exportedAttribute.Attribute.DataType == ColumnDataType.Time)
                            {
                                var dd = (DateTime)pp.PreviewValue;
                                // Time columns keep only the 24-hour time part of the DateTime.
                                attributeValue = dd.ToString("HH:mm:ss");
                            }
                            else if (pp.PreviewValue is double && exportedAttribute.Attribute.DataType == ColumnDataType.Money)
                            {
                                var dd = (Double)pp.PreviewValue;
                                // The custom "#.00" format always gives two decimals but no
                                // leading zero below 1: 0.5 becomes ".50" and 1234.567 becomes
                                // "1234.57", using the current culture's decimal separator.
                                attributeValue = dd.ToString("#.00");
                            }
                            else if (pp.PreviewValue is decimal && exportedAttribute.Attribute.DataType == ColumnDataType.Money)
                            {
                                var dd = (decimal)pp.PreviewValue;
                                attributeValue = dd.ToString("#.00");
                            }
                            else
                            {
                                // Any other type or data type combination falls back to the
                                // value's own ToString.
                                attributeValue = pp.PreviewValue.ToString();
                            }
                        }
                        // The cache attribute is named by database column when the attribute is
                        // bound, and by exported name only when Attribute is null.
                        attributes.Add(new CacheAttribute { Name = exportedAttribute.Attribute != null ? exportedAttribute.Attribute.DatabaseColumnName : exportedAttribute.ExportedAttributeName, Value = new List<string> { attributeValue } });
                    }

                    // Resolve the visitor ID.
                    pp = null;
                    // The visitor key is looked up the same way as the attributes: first by the
                    // cache key's Name, then by its DatabaseColumnName, ignoring spaces and case.
                    if (channel.CacheKey != null && channel.CacheKey.Name != null)
                    {
                        pp = tsd.PreviewParameters.Parameters.Where(pp => pp.Attribute != null && pp.Attribute.Name != null && channel.CacheKey.Name.Replace(" ", "").Equals(pp.Attribute.Name.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    }
                    if (pp == null && channel.CacheKey != null && channel.CacheKey.DatabaseColumnName != null)
                    {
                        pp = tsd.PreviewParameters.Parameters.Where(pp => pp.Attribute != null && pp.Attribute.Name != null && channel.CacheKey.DatabaseColumnName.Replace(" ", "").Equals(pp.Attribute.Name.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    }

                    string visitorKey = string.Empty;
                    if (pp != null)
                    {
                        // The key gets the same type-based formatting as the attributes, so a date
                        // or money key is rendered exactly as it would be as an attribute value.
                        if (pp.PreviewValue is string && (channel.CacheKey.DataType == ColumnDataType.DateTimeOffset || channel.CacheKey.DataType == ColumnDataType.DateTime))
                        {
                            DateTime? derivedDateValue = ProcessInstance.QueryGenerator.TryParseFormattedDatetime((string)pp.PreviewValue);
                            if (derivedDateValue.HasValue)
                            {
                                visitorKey = derivedDateValue.Value.ToString("s");
                            }
                            else
                            {
                                visitorKey = pp.PreviewValue.ToString();
                            }
                        }
                        else if (pp.PreviewValue is DateTime && (channel.CacheKey.DataType == ColumnDataType.DateTimeOffset || channel.CacheKey.DataType == ColumnDataType.DateTime))
                        {
                            var dd = (DateTime)pp.PreviewValue;
                            visitorKey = dd.ToString("o");
                        }
                        else if (pp.PreviewValue is DateTime && channel.CacheKey.DataType == ColumnDataType.Time)
                        {
                            var dd = (DateTime)pp.PreviewValue;
                            visitorKey = dd.ToString("HH:mm:ss");
                        }
                        else if (pp.PreviewValue is double && channel.CacheKey.DataType == ColumnDataType.Money)
                        {
                            var dd = (Double)pp.PreviewValue;
                            visitorKey = dd.ToString("#.00");
                        }
                        else if (pp.PreviewValue is decimal && channel.CacheKey.DataType == ColumnDataType.Money)
                        {
                            var dd = (decimal)pp.PreviewValue;
                            visitorKey = dd.ToString("#.00");
                        }
                        else
                        {
                            visitorKey = pp.PreviewValue.ToString();
                        }
                    }

                    // If there's no visitor key attribute found, use the first send address.
                    if (string.IsNullOrWhiteSpace(visitorKey) && tsd.SendAddresses.Any())
                    {
                        this.LogCurrentActivity($"No visitor key found in parameters, will use send address instead");
                        visitorKey = tsd.SendAddresses.First();
                    }
                    // With neither a key parameter nor a send address, the definition is skipped
                    // and the attributes built for it are discarded.
                    if (string.IsNullOrWhiteSpace(visitorKey))
                    {
                        this.LogCurrentActivity($"No visitor key found");
                        continue;
                    }

                    // Each kept send definition becomes one entry whose VisitorID is the resolved
                    // key.
                    visitorCacheAllAttributes.Add(new VisitorCacheAttributes
                    {
                        VisitorID = visitorKey,
                        Attributes = attributes
                    });
                }

                // This only logs; it does not return, so the upload call below still runs with the
                // list as it stands.
                if (visitorCacheAllAttributes.Any() == false)
                {
                    this.LogCurrentActivity($"Nothing to send");
                }

                // All collected entries go in one call, using the operational database connection
                // string and the client ID from the process instance.
                var visitorCAResponse = InteractionAPIService.UpdateVisitorDatabaseAttributes(
                    ProcessInstance.OperationalDatabase.ConnectionString,
                    this.ProcessInstance.ConnectionStrings.ClientID,
                    visitorCacheAllAttributes);

                // A single successful record is enough to log the upload as done; per-record error
                // counts from the response are not logged here.
                if (visitorCAResponse.SuccessCount > 0)
                {
                    this.LogCurrentActivity($"Data uploaded to the cache");
                }
                else
                {
                    this.LogCurrentActivity($"No data loaded to the cache, this may be down to errors on the realtime server");
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows with 'throw;' so the original stack trace reaches
                // the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the number of data rows the cache accepted (seed uploads are not included). It
        /// returns 0 when there is no dataflow template or the export is empty.
        /// </summary>
        private int SendDataToCache()
        {
            // Declared outside the try so the catch block can close a reader that is still open
            // when an exception occurs.
            OfferDataSamplerWithMaps reader = null;
            try
            {
                var channelTyped = (ActionChannelExecution)this.ProcessAction;
                var channel = channelTyped.Channel as ChannelRealtimeCache;

                int rowsCount = 0, invalidRowsCount = 0, errorCount = 0;

                var offer = (RealtimeCacheOffer)channelTyped.OfferTemplate;

                // Resolve attribute map for conversions.
                Dictionary<string, string> attributeMap = new Dictionary<string, string>();
                // Maps database column name to exported name, for renaming cells and seed
                // attributes; a later offer attribute with the same column overwrites an earlier
                // one.
                foreach (var attr in offer.Attributes)
                {
                    if (attr.Attribute != null && !String.IsNullOrWhiteSpace(attr.ExportedAttributeName))
                    {
                        attributeMap[attr.Attribute.DatabaseColumnName] = attr.ExportedAttributeName;
                    }
                }

                List<VisitorCacheAttributes> visitorCacheAllAttributes = new List<VisitorCacheAttributes>();
                // calCount numbers the flushed batches starting at 1, and errorLimit is the error
                // count above which a warning is logged, so the first warning comes once errors
                // exceed 1.
                var calCount = 0;
                var errorLimit = 1;
                var reportingBatchSize = 1;

                // A non-positive InsertBatchSize keeps the default of 100 rows per upload call.
                int batchSize = 100;
                if (channel.InsertBatchSize > 0)
                {
                    batchSize = channel.InsertBatchSize;
                }
                // reportingBatchSize is the number of batches between progress logs, scaled
                // inversely to batch size: batchSize 2500 gives 100, so progress is logged every
                // 250,000 rows; 100 gives 1000 (every 100,000 rows); 100000 or more logs every
                // batch.
                if (batchSize >= 100000)
                {
                    reportingBatchSize = 1;
                }
                else if (batchSize >= 10000)
                {
                    reportingBatchSize = 10;
                }
                else if (batchSize >= 1000)
                {
                    reportingBatchSize = 100;
                }
                else if (batchSize >= 100)
                {
                    reportingBatchSize = 1000;
                }
                else if (batchSize >= 10)
                {
                    reportingBatchSize = 10000;
                }
                else
                {
                    reportingBatchSize = 100000;
                }

                // Data rows are only read and uploaded when a dataflow template is present;
                // otherwise execution goes straight to the seed upload.
                if (HasDataflowTemplate == true)
                {
                    // if dataflow is enabled, allow optional max insert threads
                    var maximumThreadCount = 1;
                    // Only thread counts from 1 to 99 are honoured; anything else means a single,
                    // inline upload.
                    if (channel.MaximumInsertThreads >= 1 && channel.MaximumInsertThreads <= 99)
                    {
                        maximumThreadCount = channel.MaximumInsertThreads;
                    }

                    // each task contains <batchSize> records, so for memory management make sure we don't have too many
                    // queued up in memory at once.
                    var maximumQueueSize = 1;
                    // Holds the queued upload tasks; ProcessCompletedThreads removes finished
                    // ones, so the list size is the number still in flight or unharvested.
                    List<Task<ImportState>> currentTasks = new List<Task<ImportState>>();
                    bool parallel = false;
                    if (maximumThreadCount <= 1)
                    {
                        parallel = false;
                        this.LogCurrentActivity(Shared.UsingSynchronousLoading);
                    }
                    else
                    {
                        parallel = true;
                        this.LogCurrentActivity(String.Format(Shared.PreparingToImportOverThreadsWithFormat, maximumThreadCount));
                        // The semaphore is an instance field, so it is not shared with other
                        // instances of this class in the process. Each parallel run replaces it
                        // with a new one sized to its own thread count.
                        _semaphore = new SemaphoreSlim(maximumThreadCount);
                        // Up to four queued batches per thread may be held in memory: 8 threads
                        // allow 32 pending batches before the reader waits.
                        maximumQueueSize = maximumThreadCount * 4;
                    }
                    this.LogCurrentActivity(String.Format(Shared.DataWillBeImportedInBatchSizesOfRecordsWithFormat, batchSize));

                    this.LogCurrentActivity(Shared.GettingRealtimeCacheExportData);
                    // The sampler is built from this action, so the columns it returns follow the
                    // offer's attribute mapping.
                    reader = new OfferDataSamplerWithMaps(this);

                    // A false return means no export data; returning here also skips the seed
                    // upload further down.
                    if (!reader.OpenReader())
                    {
                        this.LogCurrentActivity(Shared.ExportDataIsEmpty);
                        return 0;
                    }

                    this.LogCurrentActivity(Shared.AboutToUploadDataToTheRealtimeCache, true);
                    // Rows are streamed one at a time until ReadNextRow returns null.
                    var data = reader.ReadNextRow();
                    while (data != null)
                    {
                        string visitorKey = string.Empty;
                        List<CacheAttribute> attributes = new List<CacheAttribute>();
                        foreach (var cell in data)
                        {
                            // Null cells are skipped entirely, so they neither add an attribute
                            // nor set the visitor key.
                            if (cell.Value != null)
                            {
                                var cellAttributeName = cell.DatabaseColumnName;
                                // The attribute name may be replaced by its exported name, but the
                                // cache key comparison below still uses the original database
                                // column name.
                                if (attributeMap.ContainsKey(cellAttributeName))
                                {
                                    cellAttributeName = attributeMap[cellAttributeName];
                                }

                                // Cells that are already string lists are sent as they are; as the
                                // key, only the first element is used, and an empty list leaves a
                                // null key that makes the row invalid.
                                if (cell.Value is List<String> values)
                                {
                                    if (channel.CacheKey != null && channel.CacheKey.DatabaseColumnName != null && channel.CacheKey.DatabaseColumnName.Equals(cell.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        visitorKey = (cell.Value as List<String>).FirstOrDefault();
                                    }
                                    attributes.Add(new CacheAttribute { Name = cellAttributeName, Value = values });
                                }
                                else
                                {
                                    string? keyValue;
                                    // GetValueString returns the list to store and, through
                                    // keyValue, the single string used when this cell is the cache
                                    // key.
                                    var currentAttributeValue = this.GetValueString(cell.Value, cell.DataType, out keyValue);
                                    if (channel.CacheKey != null && channel.CacheKey.DatabaseColumnName != null && channel.CacheKey.DatabaseColumnName.Equals(cell.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        visitorKey = keyValue;
                                    }
                                    attributes.Add(new CacheAttribute { Name = cellAttributeName, Value = currentAttributeValue });
                                }
                            }
                        }
                        // Rows need a non-blank key and at least one attribute. Unlike seeds, the
                        // key column is also kept among the uploaded attributes here.
                        if (!string.IsNullOrWhiteSpace(visitorKey) && attributes.Any())
                        {
                            visitorCacheAllAttributes.Add(new VisitorCacheAttributes
                            {
                                VisitorID = visitorKey,
                                Attributes = attributes
                            });
                            // The list is flushed as soon as it reaches batchSize, so every full
                            // batch holds exactly batchSize entries.
                            if (visitorCacheAllAttributes.Count >= batchSize)
                            {
                                if (parallel)
                                {
                                    // start a job to import this with a thread
                                    this.ProcessCompletedThreads(currentTasks, ref rowsCount, ref errorCount, ref errorLimit, reportingBatchSize);
                                    // The loop waits while the queue is full. It also stops after
                                    // 40 minutes, after which the next batch is queued even if the
                                    // queue is still full.
                                    var start = DateTime.Now;
                                    while (currentTasks.Count >= maximumQueueSize && DateTime.Now.AddMinutes(-40) < start)
                                    {
                                        // wait for at least one task to complete
                                        var tasks = currentTasks.ToArray();
                                        // WaitAny returns -1 when no task finishes within 30
                                        // minutes, which aborts the whole upload with a dataflow
                                        // timeout exception.
                                        if (Task.WaitAny(tasks, new TimeSpan(0, 30, 0)) == -1)
                                        {
                                            throw DataflowException.TimedOutWaitingForRealtimeCacheImportBatchesToComplete();
                                        }
                                        // how many tasks have completed?
                                        this.ProcessCompletedThreads(currentTasks, ref rowsCount, ref errorCount, ref errorLimit, reportingBatchSize);
                                    }
                                }

                                // Incremented before the upload, so batch numbers passed to
                                // LogResults start at 1.
                                calCount++;
                                try
                                {
                                    if (parallel)
                                    {
                                        // A copy is taken because the shared list is cleared in
                                        // the finally block below while the task may still be
                                        // running; without the copy the task could send an empty
                                        // or refilled list.
                                        var nextBatch = visitorCacheAllAttributes.ToList();
                                        // Copies the counter so the closure keeps this batch's
                                        // number rather than a later value of calCount.
                                        var currentBatchNumber = calCount;
                                        currentTasks.Add(Task.Run(() => 
                                        {
                                            try
                                            {
                                                // Blocks until one of the maximumThreadCount slots
                                                // is free; the finally block always returns the
                                                // slot.
                                                _semaphore.Wait();
                                                var visitorCAResponse = InteractionAPIService.UpdateVisitorDatabaseAttributes(
                                                    ProcessInstance.OperationalDatabase.ConnectionString,
                                                    this.ProcessInstance.ConnectionStrings.ClientID,
                                                    nextBatch);
                                                return new ImportState()
                                                {
                                                    BatchNumber = currentBatchNumber,
                                                    SuccessCount = visitorCAResponse.SuccessCount,
                                                    ErrorCount = visitorCAResponse.ErrorCount
                                                };
                                            }
                                            catch (Exception ex)
                                            {
                                                // The task reports its own failure instead of
                                                // faulting; batchSize equals this batch's length
                                                // because full batches are flushed at exactly that
                                                // size.
                                                return new ImportState()
                                                {
                                                    BatchNumber = currentBatchNumber,
                                                    SuccessCount = 0,
                                                    ErrorCount = batchSize, // assume every record failed
                                                    Error = ex
                                                };
                                            }
                                            finally
                                            {
                                                _semaphore.Release();
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        // Inline mode blocks the reader until the service call
                                        // returns, and logs the result straight away.
                                        var visitorCAResponse = InteractionAPIService.UpdateVisitorDatabaseAttributes(
                                            ProcessInstance.OperationalDatabase.ConnectionString,
                                            this.ProcessInstance.ConnectionStrings.ClientID,
                                            visitorCacheAllAttributes);
                                        LogResults(ref rowsCount, ref errorCount, ref errorLimit, new ImportState()
                                        {
                                            BatchNumber = calCount,
                                            SuccessCount = visitorCAResponse.SuccessCount,
                                            ErrorCount = visitorCAResponse.ErrorCount
                                        }, reportingBatchSize);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // In inline mode a failed call counts the whole batch as
                                    // errors. In parallel mode only a failure to queue the task
                                    // lands here, because the task body catches its own
                                    // exceptions.
                                    errorCount += visitorCacheAllAttributes.Count;
                                    if (errorCount > errorLimit)
                                    {
                                        // Raising the threshold by 1000 spaces out warnings:
                                        // errors at 100 with a limit of 1 log once and set the
                                        // limit to 1001, and the next warning comes when errors
                                        // exceed 1001.
                                        errorLimit += 1000;
                                        this.LogCurrentActivity(String.Format(Shared.ErrorsHaveBeenHitUploadingRecordsToTheRealtimeCacheWithFormat, errorCount.ToString()), true);
                                        LoggerHelper.HandleException(ex, "Business Error");
                                    }
                                }
                                finally
                                {
                                    // Cleared after every flush, successful or not, so a failed
                                    // batch is never resent with the next rows.
                                    visitorCacheAllAttributes.Clear();
                                }
                            }
                        }
                        else
                        {
                            // Counts rows that had no usable key or no non-null cells; they are
                            // only reported in the summary.
                            invalidRowsCount++;
                        }
                        data = reader.ReadNextRow();
                    }
                    // Closing and nulling the reader here stops the catch block from closing it a
                    // second time.
                    reader.CloseReader();
                    reader = null;
                    // Uploads the last batch, which is smaller than batchSize, in the same inline
                    // or parallel mode.
                    if (visitorCacheAllAttributes.Count > 0)
                    {
                        if (parallel)
                        {
                            // start a job to import this with a thread
                            var nextBatch = visitorCacheAllAttributes.ToList();
                            // Reuses the last batch number, because calCount is not incremented
                            // for this batch.
                            var currentBatchNumber = calCount;
                            currentTasks.Add(Task.Run(() => 
                            {
                                try
                                {
                                    _semaphore.Wait();
                                    var visitorCAResponse = InteractionAPIService.UpdateVisitorDatabaseAttributes(
                                        ProcessInstance.OperationalDatabase.ConnectionString,
                                        this.ProcessInstance.ConnectionStrings.ClientID,
                                        nextBatch);
                                    return new ImportState()
                                    {
                                        BatchNumber = currentBatchNumber,
                                        SuccessCount = visitorCAResponse.SuccessCount,
                                        ErrorCount = visitorCAResponse.ErrorCount
                                    };
                                }
                                catch (Exception ex)
                                {
                                    // The error count here is the real remainder size, since this
                                    // batch can be smaller than batchSize.
                                    return new ImportState()
                                    {
                                        BatchNumber = currentBatchNumber,
                                        SuccessCount = 0,
                                        ErrorCount = nextBatch.Count,
                                        Error = ex
                                    };
                                }
                                finally
                                {
                                    _semaphore.Release();
                                }
                            }));
                        }
                        else
                        {
                            var visitorCAResponse = InteractionAPIService.UpdateVisitorDatabaseAttributes(
                                ProcessInstance.OperationalDatabase.ConnectionString,
                                this.ProcessInstance.ConnectionStrings.ClientID,
                                visitorCacheAllAttributes);
                            LogResults(ref rowsCount, ref errorCount, ref errorLimit, new ImportState()
                            {
                                BatchNumber = calCount,
                                SuccessCount = visitorCAResponse.SuccessCount,
                                ErrorCount = visitorCAResponse.ErrorCount
                            }, reportingBatchSize);
                        }
                        visitorCacheAllAttributes.Clear();
                    }
                    // Waits up to 30 minutes for the queued uploads. Tasks still running when the
                    // wait ends are not harvested, so their counts are missing from the totals
                    // below.
                    if (parallel && currentTasks.Any())
                    {
                        // wait for all unfinished tasks to complete.
                        var tasks = currentTasks.ToArray();
                        Task.WaitAll(tasks, new TimeSpan(0, 30, 0));

                        // how many tasks have completed?
                        this.ProcessCompletedThreads(currentTasks, ref rowsCount, ref errorCount, ref errorLimit, reportingBatchSize);
                    }

                    // Summary logs for the data rows; the error and invalid counts here cover only
                    // the main export, not the seeds.
                    if (rowsCount > 0)
                    {
                        this.LogCurrentActivity(String.Format(Shared.UploadedRecordsToTheRealtimeCacheWithFormat, rowsCount));
                    }
                    else
                    {
                        this.LogCurrentActivity(Shared.NoValidDataFoundToUploadToTheCache);
                    }
                    if (errorCount > 0)
                    {
                        this.LogCurrentActivity(String.Format(Shared.ErrorsUploadingRecordsToTheRealtimeCacheWithFormat, errorCount));
                    }
                    else
                    {
                        this.LogCurrentActivity(Shared.AllValidDataWasSucessfullyUploaded);
                    }
                    if (invalidRowsCount > 0)
                    {
                        this.LogCurrentActivity(String.Format(Shared.InvalidDataRowsFoundWithFormat, invalidRowsCount));
                    }
                }

                // Seeds.
                var seeds = SeedsHelper.GetLatestSeeds(ProcessInstance.OperationalDatabase.ConnectionString, channelTyped.SeedGroups);
                // Seeds are processed whether or not data rows were uploaded. The counters are
                // reset so the seed summary is separate, while rowsCount is kept as the return
                // value.
                visitorCacheAllAttributes.Clear();
                invalidRowsCount = 0;
                errorCount = 0;
                var seedRowsCount = 0;
                foreach (var seed in seeds)
                {
                    string visitorKey = string.Empty;
                    List<CacheAttribute> attributes = new List<CacheAttribute>();
                    // Iterates the base class's ExportedAttributes rather than the offer attribute
                    // list, and uses only the attributes each seed actually contains.
                    foreach (var attr in ExportedAttributes)
                    {
                        var currentAttributeName = attr.DatabaseColumnName;
                        string currentAttributeValue = string.Empty;
                        if (seed.ContainsAttribute(attr))
                        {
                            object rawSeedValue = seed.GetValue(attr);
                            if (rawSeedValue is DateTime)
                            {
                                // Seed dates use the culture's short date pattern "d" and doubles
                                // use "#.00", which differs from the data row formatting in
                                // GetValueString.
                                currentAttributeValue = ((DateTime)rawSeedValue).ToString("d");
                            }
                            else if (rawSeedValue is double)
                            {
                                currentAttributeValue = ((Double)rawSeedValue).ToString("#.00");
                            }
                            else
                            {
                                currentAttributeValue = rawSeedValue.ToString();
                            }

                            // For seeds, the key column sets the visitor ID and is left out of the
                            // uploaded attributes.
                            if(channel.CacheKey != null && channel.CacheKey.DatabaseColumnName != null && channel.CacheKey.DatabaseColumnName.Equals(attr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                visitorKey = currentAttributeValue;
                            }
                            else
                            {
                                if (attributeMap.ContainsKey(currentAttributeName))
                                {
                                    currentAttributeName = attributeMap[currentAttributeName];
                                }
                                attributes.Add(new CacheAttribute { Name = currentAttributeName, Value = new List<string> { currentAttributeValue } });
                            }
                        }
                    }
                    // Seeds without a key or without other attributes are dropped silently;
                    // invalidRowsCount stays 0 for seeds.
                    if (!string.IsNullOrWhiteSpace(visitorKey) && attributes.Any())
                    {
                        visitorCacheAllAttributes.Add(new VisitorCacheAttributes
                        {
                            VisitorID = visitorKey,
                            Attributes = attributes
                        });
                    }
                }
                // All seeds go in a single call, with no batching or threading.
                if (visitorCacheAllAttributes.Count > 0)
                {
                    try
                    {
                        var visitorCAResponse = InteractionAPIService.UpdateVisitorDatabaseAttributes(
                            ProcessInstance.OperationalDatabase.ConnectionString,
                            this.ProcessInstance.ConnectionStrings.ClientID,
                            visitorCacheAllAttributes);
                        seedRowsCount += visitorCAResponse.SuccessCount;
                        errorCount += visitorCAResponse.ErrorCount;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        // On failure, every seed in the list counts as an error; the exception is
                        // logged, not rethrown.
                        errorCount = visitorCacheAllAttributes.Count;
                    }
                }
                // The seed summary is logged only when the seed groups returned any seeds.
                if (seeds.Any())
                {
                    // Seeds.
                    if (seedRowsCount > 0)
                    {
                        this.LogCurrentActivity(String.Format(Shared.UploadedSeedsToTheRealtimeCacheWithFormat, seedRowsCount));
                    }
                    else
                    {
                        this.LogCurrentActivity(Shared.NoValidSeedDataFoundToUploadToTheCache);
                    }
                    if (errorCount > 0)
                    {
                        this.LogCurrentActivity(String.Format(Shared.ErrorsUploadingSeedsToTheRealtimeCacheWithFormat, errorCount));
                    }
                    else
                    {
                        this.LogCurrentActivity(Shared.AllValidSeedDataWasSucessfullyUploaded);
                    }
                    if (invalidRowsCount > 0)
                    {
                        this.LogCurrentActivity(String.Format(Shared.InvalidSeedRowsFoundWithFormat, invalidRowsCount));
                    }
                }

                // Returns only the data row success count; seedRowsCount is logged but not
                // returned.
                return rowsCount;
            }
            catch (Exception ex)
            {
                // Closing the reader is best effort; any exception from closing is swallowed so
                // that the original exception is the one rethrown.
                try
                {
                    if(reader != null)
                    {
                        reader.CloseReader();
                    }
                }
                catch (Exception)
                {
                }
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Formats a cell value for the cache. It returns the list to store and sets attributeValue
        /// to a single string for use as a visitor key. For collection values the returned list
        /// holds one string per element while attributeValue stays empty, so a collection cell
        /// cannot supply a visitor key.
        /// </summary>
        private List<string> GetValueString(object val, ColumnDataType? dataType, out string attributeValue)
        {
            try
            {
                attributeValue = string.Empty;
                List<string> parsedValues = null;
                // String dates are parsed only when the data type is known; the output formats
                // match those used in the operational path.
                if (val is string && dataType.HasValue && (dataType.Value == ColumnDataType.DateTimeOffset || dataType.Value == ColumnDataType.DateTime))
                {
                    DateTime? derivedDateValue = this.ProcessInstance.QueryGenerator.TryParseFormattedDatetime((string)val);
                    if (derivedDateValue.HasValue)
                    {
                        attributeValue = derivedDateValue.Value.ToString("s");
                    }
                    else
                    {
                        attributeValue = val.ToString();
                    }
                }
                else if (val is DateTime && (dataType == null || dataType.Value == ColumnDataType.DateTimeOffset || dataType.Value == ColumnDataType.DateTime))
                {
                    var dd = (DateTime)val;
                    attributeValue = dd.ToString("o");
                }
                else if (val is DateTime && dataType.HasValue && dataType.Value == ColumnDataType.Time)
                {
                    var dd = (DateTime)val;
                    attributeValue = dd.ToString("HH:mm:ss");
                }
                else if (val is double && dataType.HasValue && dataType.Value == ColumnDataType.Money)
                {
                    var dd = (Double)val;
                    attributeValue = dd.ToString("#.00");
                }
                else if (val is decimal && dataType.HasValue && dataType.Value == ColumnDataType.Money)
                {
                    var dd = (Decimal)val;
                    attributeValue = dd.ToString("#.00");
                }
                else
                {
                    // Strings are IEnumerable of char, so they are excluded here to keep them from
                    // being split into characters.
                    if (val is not string && val is System.Collections.IEnumerable == true)
                    {
                        // Collections are expanded only when the type is unknown or List; any
                        // other declared type falls through to ToString.
                        if (dataType == null || dataType.Value == ColumnDataType.List)
                        {
                            parsedValues = new List<string>();
                            try
                            {
                                foreach (var element in ((System.Collections.IEnumerable)val))
                                {
                                    if (element != null)
                                    {
                                        string attributeValueElement = string.Empty;
                                        // Each element is formatted recursively with no data type,
                                        // so DateTime elements use "o". A nested collection yields
                                        // its own list but an empty attributeValue, so it is added
                                        // here as an empty string.
                                        GetValueString(element, null, out attributeValueElement);
                                        parsedValues.Add(attributeValueElement);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    if (parsedValues == null)
                    {
                        attributeValue = val.ToString();
                    }
                }
                // Non-collection values are wrapped as a one-element list, so callers always
                // receive a list.
                if (parsedValues == null)
                {
                    return new List<string> { attributeValue };
                }
                return parsedValues;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Harvests finished upload tasks: each result is added into the caller's counters through
        /// LogResults, and the task is removed from the list.
        /// </summary>
        private void ProcessCompletedThreads(
            List<Task<ImportState>> tasks,
            ref int rowsCount,
            ref int errorCount,
            ref int errorLimit,
            int reportingBatchSize)
        {
            try
            {
                // ToList takes a snapshot so that removing tasks inside the loop does not disturb
                // the enumeration; IsCompleted is also true for canceled and faulted tasks.
                foreach (var task in tasks.Where(t => t.IsCanceled || t.IsCompleted || t.IsFaulted).ToList())
                {
                    // The task bodies catch their own exceptions and return an ImportState, so
                    // Result normally returns rather than rethrowing.
                    var result = task.Result;
                    if (result != null)
                    {
                        this.LogResults(ref rowsCount, ref errorCount, ref errorLimit, result, reportingBatchSize);
                    }
                    tasks.Remove(task);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Null until a parallel run in SendDataToCache creates it; only the parallel upload tasks
        /// use it.
        /// </summary>
        private SemaphoreSlim _semaphore;

        /// <summary>
        /// Adds one batch's success and error counts to the running totals, logs progress on every
        /// reportingBatchSize-th batch, and warns when errors pass errorLimit.
        /// </summary>
        private void LogResults(
            ref int rowsCount,
            ref int errorCount,
            ref int errorLimit,
            ImportState result,
            int reportingBatchSize)
        {
            rowsCount += result.SuccessCount;
            errorCount += result.ErrorCount;

            // Progress is logged when the batch number is a multiple of reportingBatchSize: with
            // 100, it is logged after batches 100, 200 and so on, showing the cumulative success
            // count.
            if (result.BatchNumber % reportingBatchSize == 0)
            {
                this.LogCurrentActivity(
                    String.Format(
                        Shared.UploadingRecordsToTheRealtimeCacheWithFormat,
                        rowsCount.ToString()),
                    true);
            }
            // Uses the same threshold rule as the inline catch in SendDataToCache; each warning
            // raises the limit by a single 1000, however far the count has passed it.
            if (errorCount > errorLimit)
            {
                errorLimit += 1000;
                this.LogCurrentActivity(
                    String.Format(
                        Shared.ErrorsHaveBeenHitUploadingRecordsToTheRealtimeCacheWithFormat,
                        errorCount.ToString()),
                    true);
            }
        }
    }
}
