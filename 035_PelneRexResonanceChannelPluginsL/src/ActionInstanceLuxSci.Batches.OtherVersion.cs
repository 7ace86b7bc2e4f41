/*
 * Keeps the LuxSci channel action's batch progress and turns personalized contact rows into queued
 * send batches. Progress lives in one internal cache entry under CacheKey, which is a JSON map of
 * string to int holding LastBatchNumber, BatchSize, BatchSuccess, BatchFailed, TemplateId and
 * RecoveryContent. A JSON array of in-flight batch numbers is kept under CacheKeyInflight. The
 * helpers that touch CacheKey read, change and rewrite it inside _cacheKeyLock, normally with a
 * 365-day expiry. Rows flow from MergeContactData, which personalizes each one into JSON, to
 * SaveMergeContactData, which groups them by hash into Contact batches and enqueues them through
 * EnqueueSendArgument, ending with a completion marker. SendEmail then runs the sends, takes
 * counters from the cache for dataflow templates, and turns the counts into either a normal return
 * or an exception.
 */
using System.Net.Mail;
using System.Text.Json;
using System.Web;
using Fluid;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PelneRex.Plugins.Exceptions;
using static PelneRex.Plugins.Globalization.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System.Data.SqlTypes;
using System.Reflection.Metadata;
#pragma warning disable CS8073
#pragma warning disable SYSLIB0011
#pragma warning disable CS8073
#pragma warning disable SYSLIB0011

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// The current (possibly halt-time adjusted) batch size for this instance. Persisted
        /// with the instance state so that a retry / re-execution can resume with the batch
        /// size that was in effect when batch generation halted instead of reverting to the
        /// original default.
        /// </summary>
        [SerializorProperty("cBtchS")]
        public int? CurrentBatchSize
        {
            get { return _currentBatchSize; }
            set
            {
                // Assigning the same value, including null over null, is a no-op.
                // GetCacheBatchSize later treats null, or any value of zero or below, as not yet
                // recorded.
                if (_currentBatchSize == value) return;
                _currentBatchSize = value;
            }
        }

        /// <summary>
        /// Records the highest batch number handed out so far in the shared cache entry. When an
        /// entry exists, LastBatchNumber only moves forward, so batches finishing out of order
        /// cannot roll it back. For example, with 7 stored, a call with 5 writes nothing and a call
        /// with 9 writes 9 together with the templateId argument. An existing entry without
        /// LastBatchNumber is left untouched. With no entry at all, a fresh one is seeded with
        /// zeroed success and failure counters. Errors are logged and rethrown.
        /// </summary>
        private void SetLastBatchNumber(int lastBatchNumberInFlight, int batchSize, int templateId)
        {
            try
            {
                lock (_cacheKeyLock)
                {
                    if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue, true))
                    {
                        var cacheInfo = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                        if (cacheInfo != null && cacheInfo.TryGetValue("LastBatchNumber", out var savedBatchNumber))
                        {
                            if (lastBatchNumberInFlight > savedBatchNumber)
                            {
                                cacheInfo["LastBatchNumber"] = lastBatchNumberInFlight;
                                cacheInfo["TemplateId"] = templateId;
                                AppSettingsConfig.InternalCacheService.SetValue(CacheKey, JsonConvert.SerializeObject(cacheInfo, Formatting.None), true, TimeSpan.FromDays(365));
                            }
                        }
                    }
                    else
                    {
                        // The seeded entry holds the keys that SetBatchCounters,
                        // GetCacheLastBatchNumber and SendEmail read later. TemplateId here comes
                        // from the instance's TemplateId property, not from the templateId
                        // argument.
                        var cacheInfo = new Dictionary<string, int>
                        {
                            ["LastBatchNumber"] = lastBatchNumberInFlight,
                            ["BatchSize"] = batchSize,
                            ["BatchSuccess"] = 0,
                            ["BatchFailed"] = 0,
                            ["TemplateId"] = TemplateId
                        };
                        AppSettingsConfig.InternalCacheService.SetValue(CacheKey, JsonConvert.SerializeObject(cacheInfo, Formatting.None), true, TimeSpan.FromDays(365));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Zeroes the progress counters and RecoveryContent in the cache entry and empties the
        /// in-flight list, so a later run starts from batch zero. The main entry is rewritten only
        /// when it exists and contains LastBatchNumber. With resetTemplateId, TemplateId is also
        /// cleared and both keys get a one-second expiry instead of 365 days, so they drop out of
        /// the cache shortly afterwards.
        /// </summary>
        private void ResetCache(bool resetTemplateId)
        {
            try
            {
                lock (_cacheKeyLock)
                {
                    TimeSpan timeSpan = TimeSpan.FromDays(365);
                    if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue, true))
                    {
                        var cacheInfo = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                        if (cacheInfo != null && cacheInfo.TryGetValue("LastBatchNumber", out _))
                        {
                            cacheInfo["LastBatchNumber"] = 0;
                            cacheInfo["BatchSuccess"] = 0;
                            cacheInfo["BatchFailed"] = 0;
                            cacheInfo["RecoveryContent"] = 0;
                            if (resetTemplateId)
                            {
                                cacheInfo["TemplateId"] = 0;
                                timeSpan = TimeSpan.FromSeconds(1);
                            }
                            AppSettingsConfig.InternalCacheService.SetValue(CacheKey, JsonConvert.SerializeObject(cacheInfo, Formatting.None), true, timeSpan);
                        }
                    }

                    // The in-flight list is overwritten only if it already exists, using the
                    // expiry chosen above. This runs under _cacheKeyLock, whereas
                    // AddInflightNumber writes the same key under _inFlightLock.
                    if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKeyInflight, out string inflightValue, true))
                    {
                        AppSettingsConfig.InternalCacheService.SetValue(CacheKeyInflight, "[]", true, timeSpan);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds the given counts to the running BatchSuccess and BatchFailed totals, so several
        /// callers can accumulate into one entry. The read-modify-write happens inside
        /// _cacheKeyLock, so concurrent calls in this process do not lose increments. Counters
        /// missing from the entry are not created; for example, an entry holding only
        /// RecoveryContent gains no counts. With no entry, nothing is written.
        /// </summary>
        private void SetBatchCounters(int success, int failed)
        {
            try
            {
                lock (_cacheKeyLock)
                {
                    if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue, true))
                    {
                        var cacheInfo = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                        if (cacheInfo != null && cacheInfo.ContainsKey("BatchSuccess"))
                        {
                            cacheInfo["BatchSuccess"] += success;
                        }
                        if (cacheInfo != null && cacheInfo.ContainsKey("BatchFailed"))
                        {
                            cacheInfo["BatchFailed"] += failed;
                        }
                        AppSettingsConfig.InternalCacheService.SetValue(CacheKey, JsonConvert.SerializeObject(cacheInfo, Formatting.None), true, TimeSpan.FromDays(365));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Sets RecoveryContent to 1 in the cache entry, creating an entry with only that key when
        /// none exists. If the stored JSON cannot be read as a string-to-int map, the entry is
        /// replaced by one holding just the flag, so every other stored value is lost in that case.
        /// </summary>
        private void SetRecoveryContentFlag()
        {
            try
            {
                lock (_cacheKeyLock)
                {
                    if (!AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue, true))
                    {
                        var cacheInfo = new Dictionary<string, int>
                        {
                            ["RecoveryContent"] = 1,
                        };
                        AppSettingsConfig.InternalCacheService.SetValue(CacheKey, JsonConvert.SerializeObject(cacheInfo, Formatting.None), true, TimeSpan.FromDays(365));
                    }
                    else
                    {
                        Dictionary<string, int> cacheInfo;
                        //Adding try & catch block because an old running instances may have cached a field not defined in Dictionary<string, int>,leading to an exception.
                        try
                        {
                            cacheInfo = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue) ?? new Dictionary<string, int>();
                        }
                        catch (Newtonsoft.Json.JsonException)
                        {
                            cacheInfo = new Dictionary<string, int>();
                        }
                        cacheInfo["RecoveryContent"] = 1;
                        AppSettingsConfig.InternalCacheService.SetValue(CacheKey, JsonConvert.SerializeObject(cacheInfo, Formatting.None), true, TimeSpan.FromDays(365));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Returns a snapshot of the whole cache entry as a new dictionary, or an empty one when no
        /// entry exists. Callers such as SendEmail probe it with TryGetValue, so missing keys are
        /// simply skipped. Changes to the returned dictionary are not written back to the cache.
        /// </summary>
        private Dictionary<string, int> GetCacheInfo()
        {
            try
            {
                lock (_cacheKeyLock)
                {
                    if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue, true))
                    {
                        return JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                    }
                    return new Dictionary<string, int>();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the batch size value.
        /// </summary>
        private int GetCacheBatchSize(int defaultBatchSize)
        {
            // A stored value of zero or below counts as unset. Unlike the cache helpers, a failure
            // here is logged and swallowed, and the default is returned, so batch generation
            // carries on with the configured size.
            try
            {
                // The current (possibly halt-time adjusted) batch size is persisted with the
                // instance state and travels with the activity through retries / re-execution,
                // so it is the authoritative value. Always return it; never revert to the
                // original default batch size.
                if (_currentBatchSize.HasValue && _currentBatchSize.Value > 0)
                {
                    return _currentBatchSize.Value;
                }

                // First execution: no batch size has been recorded yet, so seed the instance
                // state with the configured default batch size so it is preserved on retry.
                _currentBatchSize = defaultBatchSize;
                // The field is assigned before this call, so if the call throws, the catch returns
                // the default while the field already holds that same value.
                base.ProcessInstance.ProcessStageComplete(true);
                return defaultBatchSize;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return defaultBatchSize;
            }
        }

        /// <summary>
        /// Get Batch LastBatchNumber
        /// </summary>
        private bool GetCacheLastBatchNumber(out int batchNumber)
        {
            // Defaults to 0 so callers get a defined value on a false return. The method returns
            // true only when the entry exists and contains LastBatchNumber. A stored 0, as left by
            // ResetCache, still returns true with 0, which differs from having no entry at all.
            batchNumber = 0;
            try
            {
                lock (_cacheKeyLock)
                {
                    if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue, true))
                    {
                        var cacheInfo = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                        if (cacheInfo != null)
                        {
                            if (cacheInfo.TryGetValue("LastBatchNumber", out int savedBatchNumber))
                            {
                                batchNumber = savedBatchNumber;
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a batch number to the in-memory in-flight set and rewrites the whole set as a JSON
        /// array under CacheKeyInflight, so the cached copy matches the set after every call. A
        /// number already present leaves the set unchanged but still rewrites the cache; for
        /// example, adding 3, then 5, then 3 stores only the two keys 3 and 5.
        /// </summary>
        private void AddInflightNumber(int batchNumber)
        {
            try
            {
                lock (_inFlightLock)
                {
                    _inflightBatchNumbers.TryAdd(batchNumber, batchNumber);
                    var valueSet = JsonConvert.SerializeObject(_inflightBatchNumbers.Keys.ToList());
                    AppSettingsConfig.InternalCacheService.SetValue(CacheKeyInflight, valueSet, true, TimeSpan.FromDays(365));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Personalizes one source row and prepares it for batching, returning the same
        /// MailMergeWriteArgs with its flags and ContactData filled in. Invalid rows, and any row
        /// once the token is cancelled, pass through unchanged and uncounted. Each valid row ends
        /// in one of three outcomes: skipped for a missing body, merged, or failed. Skipped and
        /// merged rows are counted in _processTaskCount and failed rows in _processTaskCountError,
        /// using Interlocked so concurrent callers can share the counters.
        /// </summary>
        private MailMergeWriteArgs MergeContactData(MergeContactParameter mergeParameter, MailMergeWriteArgs readArg, String[] xmlAttributes, int maxSendBatchSize, bool skipWhenMissingBodyContent, CancellationToken cancellationToken)
        {
            try
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return readArg;
                }

                try
                {
                    if (readArg.IsRowValid)
                    {
                        Dictionary<string, object> rowData = readArg.RowData;
                        bool bodyContentMissing;

                        // The cached row is built with the template's system date format and the
                        // XML attributes. rowData is passed by ref, so the personalization step
                        // can replace it with the merged values.
                        GeneratePersonalizeContent(mergeParameter.Options, readArg.GetCachedRow(mergeParameter.Options.EmailOfferEmailTemplate.SystemDateFormat, xmlAttributes),
                            ref rowData, out bodyContentMissing);

                        if (ShouldSkipForMissingBody(skipWhenMissingBodyContent, bodyContentMissing))
                        {
                            // Personalized email content could not be resolved for this
                            // recipient. Skip the send so it does not produce an empty message.
                            readArg.IsBodySkipped = true;
                            // RowData is cleared in both branches, so the row's raw values are
                            // dropped from the args once the row's outcome is set.
                            readArg.RowData = null;
                            Interlocked.Increment(ref this._processTaskCount);
                        }
                        else
                        {
                            // XML attribute columns are needed only for personalization, so they
                            // are removed before serializing and do not appear in the
                            // per-recipient JSON. For example, rowData with keys X1 and FirstName
                            // and xmlAttributes [X1] serializes to just FirstName.
                            if (xmlAttributes != null && xmlAttributes.Any())
                            {
                                foreach (string xmlAttributeID in xmlAttributes)
                                {
                                    rowData.Remove(xmlAttributeID);
                                }
                            }
                            string contactJson = JsonConvert.SerializeObject(rowData);
                            readArg.ContactData = contactJson;
                            readArg.RowData = null;

                            readArg.IsMailMergeComplete = true;
                            Interlocked.Increment(ref this._processTaskCount);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on a single row is logged and counted but not rethrown, so the
                    // remaining rows keep flowing. The args are returned without
                    // IsMailMergeComplete being set here.
                    LoggerHelper.HandleException(ex, "Business Error");
                    Interlocked.Increment(ref this._processTaskCountError);
                }

                return readArg;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Producer side of the send queue. The item is enqueued before the signal is released, so
        /// a consumer woken by the signal finds the item already queued. When no signal object
        /// exists, the item is only queued.
        /// </summary>
        private void EnqueueSendArgument(SendArgument argument)
        {
            _sendConcurrentQueue.Enqueue(argument);
            _sendItemAvailable?.Release();
        }

        /// <summary>
        /// Groups merged rows into Contact batches keyed by the row's Hash and hands full batches
        /// to the send queue. The whole method runs under _saveLock, which also guards
        /// _contactLists and the plain increment of _batchGeneratedCounter. Rows sharing a hash
        /// share one Contact, each adding an address and a compressed copy of its JSON; a new hash
        /// starts a new Contact, so a batch never mixes hashes. A Contact's sender fields come only
        /// from the first row with that hash.
        /// </summary>
        private void SaveMergeContactData(MailMergeWriteArgs writeArgs, int maxSendBatchSize)
        {
            try
            {
                lock (_saveLock)
                {
                    if (writeArgs.IsRowValid)
                    {
                        string contactJson = writeArgs.ContactData;
                        Contact addcontact = this._contactLists.FirstOrDefault(rec => rec.ContactHash == writeArgs.Hash);
                        if (addcontact != null)
                        {
                            addcontact.AddressList.Add(writeArgs.EmailAddress?.Value?.ToString());
                            addcontact.RecipientData.Add(new RecipientDynamicData()
                            {
                                ContentId = writeArgs.EmailAddress?.Value?.ToString(),
                                ContentBytes = LuxSciHelper.CompressString(contactJson),
                                CustomHeaders = writeArgs.CustomHeaders,
                                RpContactId = writeArgs.ContactId
                            });
                        }
                        else
                        {
                            addcontact = new Contact()
                            {
                                ContactHash = writeArgs.Hash,
                                FromName = writeArgs.FromName.Trim(),
                                FromAddress = writeArgs.FromAddress.Trim(),
                                ReplyToAddress = writeArgs.ReplyToAddress,
                                BccAddress = writeArgs.BccAddress,
                                AddressList = new List<string>()
                                {
                                    writeArgs.EmailAddress?.Value?.ToString()
                                },
                                RecipientData = new List<RecipientDynamicData>()
                                {
                                    new RecipientDynamicData
                                    {
                                        ContentId = writeArgs.EmailAddress?.Value?.ToString(),
                                        ContentBytes = LuxSciHelper.CompressString(contactJson),
                                        CustomHeaders = writeArgs.CustomHeaders,
                                        RpContactId = writeArgs.ContactId
                                    }
                                },
                            };
                            this._contactLists.Add(addcontact);
                        }
                        // A full batch is queued and removed at once, so the next row with this
                        // hash starts a new Contact. Batch numbers are pre-incremented, so the
                        // first is 1. For example, with maxSendBatchSize 2 and rows hashed A, A,
                        // B, A, batch 1 is queued at the second A, while B and the third A wait.
                        if (addcontact.AddressList.Count >= maxSendBatchSize)
                        {
                            EnqueueSendArgument(new SendArgument()
                            {
                                BatchNumber = ++this._batchGeneratedCounter,
                                ContactData = addcontact
                            });
                            this._contactLists.Remove(addcontact);
                        }
                    }

                    // SaveContent marks the end of the data source. It is checked after the row
                    // above has been added, so a final row carried on the same args is included in
                    // the flush.
                    if (writeArgs.SaveContent)
                    {
                        //end of the data source, queue the remaining emails in contactList.
                        var queueData = writeArgs.IsCompleted;
                        // Each leftover Contact with at least one address becomes its own batch,
                        // numbered after the full batches. For example, after batch 1, leftover
                        // contacts B and A become batches 2 and 3.
                        while (this._contactLists.Any())
                        {
                            var leftContact = this._contactLists.FirstOrDefault();
                            if (leftContact != null)
                            {
                                this._contactLists.Remove(leftContact);
                            }

                            if (leftContact != null && leftContact.AddressList.Count > 0)
                            {
                                queueData = true;
                                EnqueueSendArgument(new SendArgument()
                                {
                                    BatchNumber = ++this._batchGeneratedCounter,
                                    ContactData = leftContact
                                });
                            }
                        }
                        // The completion marker is queued after all leftover batches. It is queued
                        // only when something was flushed or the args report the source completed;
                        // if neither holds, this call queues no marker.
                        if (queueData)
                        {
                            EnqueueSendArgument(new SendArgument()
                            {
                                IsCompleted = true,
                            });
                        }
                        
                        this._contactLists.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Builds the attribute list the data read needs. It starts with every exported attribute,
        /// then adds the child attributes of XML attributes if requested, then the attributes named
        /// by preview parameters and by each send argument's preview parameters. Apart from the
        /// exported attributes themselves, an attribute is added only if no entry already has the
        /// same DatabaseColumnName, compared case-insensitively. Callers see side effects on their
        /// own objects: preview parameters are repointed at the matching exported attribute, and
        /// its column may be renamed.
        /// </summary>
        private List<IAttribute> GetAttributes(List<PreviewParameter> previewParameters = null, bool includeXMLAttributes = false, List<SendArguments> sendArgs = null)
        {
            try
            {
                var ret = new List<IAttribute>();
                var exportAttributes = base.ExportedAttributes?.ToArray();
                if (exportAttributes != null)
                {
                    foreach (var attribute in exportAttributes)
                    {
                        ret.Add(attribute);
                        if (includeXMLAttributes && attribute.DataType == ColumnDataType.XML)
                        {
                            if (attribute is AttributeXML attrXML && attrXML.Attributes.Any())
                            {
                                foreach (var xmlAttributeAttribute in attrXML.Attributes)
                                {
                                    if (!ret.Any(rec => string.Equals(rec.DatabaseColumnName,
                                            xmlAttributeAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        ret.Add(xmlAttributeAttribute);
                                    }
                                }
                            }
                        }
                    }
                }
                if (previewParameters != null)
                {
                    foreach (var previewParameter in previewParameters)
                    {
                        // A preview attribute is matched to the exported attribute with the same
                        // ID, falling back to the parameter's own attribute when none matches.
                        var previewAttribute =
                            _exportedAttributes.FirstOrDefault(rec => rec.ID.Equals(previewParameter.Attribute.ID)) ??
                            previewParameter.Attribute;
                        if (previewAttribute != null)
                        {
                            // When a dynamic content switch exists for the attribute's static ID,
                            // the column name is replaced with the switch's value, so the read
                            // selects the switched column. The rename changes the shared attribute
                            // object.
                            if (_dynamicContentAttributeSwitches.ContainsKey(previewAttribute.AttributeStaticID))
                            {
                                var columnTargetNameCache = _dynamicContentAttributeSwitches[previewAttribute.AttributeStaticID].Value;
                                if (previewAttribute is AttributeColumn columnAttr && columnAttr.Column != null)
                                {
                                    columnAttr.Column.ColumnName = columnTargetNameCache;
                                }
                            }

                            previewParameter.Attribute = previewAttribute;
                        }

                        if (!ret.Any(rec => string.Equals(rec.DatabaseColumnName,
                                previewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                        {
                            ret.Add(previewParameter.Attribute);
                        }
                    }
                }

                // Applies the same resolution as above to the preview parameters carried by each
                // send argument; arguments without any are skipped.
                if (sendArgs != null)
                {
                    foreach (var queueItem in sendArgs)
                    {
                        if (queueItem.PreviewParameters != null && queueItem.PreviewParameters.Any())
                        {
                            foreach (var previewParameter in queueItem.PreviewParameters)
                            {
                                var previewAttribute =
                                    _exportedAttributes.FirstOrDefault(rec => rec.ID.Equals(previewParameter.Attribute.ID)) ??
                                    previewParameter.Attribute;
                                if (previewAttribute != null)
                                {
                                    if (_dynamicContentAttributeSwitches.ContainsKey(previewAttribute.AttributeStaticID))
                                    {
                                        var columnTargetNameCache = _dynamicContentAttributeSwitches[previewAttribute.AttributeStaticID].Value;
                                        if (previewAttribute is AttributeColumn columnAttr && columnAttr.Column != null)
                                        {
                                            columnAttr.Column.ColumnName = columnTargetNameCache;
                                        }
                                    }

                                    previewParameter.Attribute = previewAttribute;
                                }

                                if (!ret.Any(rec => string.Equals(rec.DatabaseColumnName,
                                        previewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                                {
                                    ret.Add(previewParameter.Attribute);
                                }
                            }
                        }
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the send phase for the channel, then decides from the batch counters whether the
        /// run failed. isCompleted starts true and is passed to ExecuteSendArguments, which may
        /// change it. If the step has no LuxSci channel, the method returns with isCompleted still
        /// true and nothing sent. Failures surface as exceptions, which are logged and rethrown.
        /// </summary>
        private void SendEmail(out bool isCompleted, bool isTest, bool isOperationalActivity,
            bool addTrackingHeaders = false)
        {
            {
                isCompleted = true;
                EmailTemplate? emailOfferEmailTemplate = null;

                var channelExecutionStep = this.ProcessAction as ActionChannelExecution;
                var offerTemplate =
                    channelExecutionStep?.OfferTemplate as EmailTemplate;

                if (offerTemplate != null)
                {
                    emailOfferEmailTemplate = offerTemplate;
                }

                try
                {
                    var channel = (channelExecutionStep?.Channel as ChannelLuxSci);
                    if (channel == null)
                    {
                        return;
                    }

                    ExecuteSendArguments(ref isCompleted, emailOfferEmailTemplate, channel,
                        isTest, isOperationalActivity);

                    // The tracking ID is saved only when tracking headers were requested, no batch
                    // failed, and this is the first wave or iteration.
                    if (addTrackingHeaders && _batchFailed == 0 && !IsNotFirstWaveOrIteration)
                    {
                        SaveTrackingId(channel);
                    }

                    if (base.HasDataflowTemplate)
                    {
                        // With a dataflow template, the completed count and the last batch number
                        // are read from the shared cache entry and replace the local values. The
                        // totals then reflect everything recorded there, not only this instance's
                        // work.
                        var cacheInfo = GetCacheInfo();
                        //Get batch complete count from cache
                        if (cacheInfo.TryGetValue("BatchSuccess", out int batchCompleted))
                        {
                            this._batchCompleted = batchCompleted;
                        }
                        //Get batch counter from cache
                        if (cacheInfo.TryGetValue("LastBatchNumber", out int batchCounter))
                        {
                            this._batchCounter = batchCounter;
                        }
                    }
                    base.LogCurrentActivity($"Send email completed. Total batches: {this._batchCounter} Success: {this._batchCompleted} Failed: {this._batchFailed} Skipped (no body): {this._skippedNoBody}");

                    // Batches skipped because their personalized content could not be resolved are
                    // not failures and are not counted as delivered. When skips were the only
                    // outcome, the iteration is still considered successful even though nothing
                    // was delivered.
                    var onlySkipsOccurred = this._skippedNoBody > 0 && this._batchFailed == 0;

                    // Traced outcomes: completed 0, failed 0, skipped 2 means only skips occurred,
                    // so no exception. Completed 0, nothing skipped, with emails to send raises
                    // the all-failed exception. Completed 5, failed 1 raises the partial-failure
                    // exception. Completed 5, failed 0 returns normally. _batchFailed stays the
                    // local count even when the other counters come from the cache.
                    if (this._batchCompleted == 0 && !this._noEmailToSend && !onlySkipsOccurred)
                    {
                        throw LuxSciPelneRexException.WithMessage("All email batches failed to send; no messages were delivered.");
                    }
                    else if (this._batchFailed > 0)
                    {
                        throw LuxSciPelneRexException.WithMessage("One or more email batches failed to send.");
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        /// <summary>
        /// Stores a tracking record for this send in the database. The key is built from the
        /// channel execution ID, the offer template instance ID and the channel ID in N format, so
        /// the same execution, template instance and channel always produce the same key. Errors
        /// are logged and rethrown.
        /// </summary>
        private void SaveTrackingId(ChannelLuxSci channel)
        {
            //Save Header information into DB
            try
            {
                //Form unique string for the email to store the unique id
                string channelExecution = $"{base.ChannelExecutionID}_{base.OfferTemplateInstanceID}_{channel.ID:N}";
                base.LogCurrentActivity(MessageTrackingIDSaveToDatabase + channelExecution);
                LuxSciHelper.AddMessageIdToTrackingTable(base.ProcessInstance.DatabaseObjects, channelExecution,
                    base.ChannelExecutionID, channel.ID);
            }
            catch (Exception ex	)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
