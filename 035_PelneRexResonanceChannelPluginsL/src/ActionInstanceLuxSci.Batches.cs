/*
 * Tracks LuxSci batch progress in the internal cache. Integer counters are stored as a JSON
 * dictionary under CacheKey, and in-flight batch numbers as a JSON list under CacheKeyInflight.
 * Merged rows flow from MergeContactData, which personalizes and serializes each row, into
 * SaveMergeContactData, which groups recipients by content hash and queues SendArgument batches
 * followed by a completion marker. SendEmail runs ExecuteSendArguments over those batches, may
 * save a tracking ID, and reads the cached totals back for dataflow templates. It throws when
 * batches failed or nothing was sent. Cache reads and writes go through _cacheKeyLock, in-flight
 * updates through _inFlightLock, and grouping through _saveLock.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci;

public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Moves the cached LastBatchNumber only forward. With a stored value of 4, an incoming 3
    /// changes nothing, while an incoming 6 writes 6 together with the templateId argument. An
    /// existing entry without a LastBatchNumber key is left as it is. When no entry exists, a new
    /// one is created with the batch size, zero success and failure counters, and the TemplateId
    /// property.
    /// </summary>
    private void SetLastBatchNumber(int lastBatchNumberInFlight, int batchSize, int templateId)
    {
        try
        {
            // The read, modify and write below must happen as one step for every caller that
            // shares _cacheKeyLock. Without the lock, two threads could read the same entry and
            // one update would be lost.
            lock (_cacheKeyLock)
            {
                if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue))
                {
                    var cacheObject = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                    if (cacheObject != null && cacheObject.TryGetValue("LastBatchNumber", out int cachedLasBatchNumber) && lastBatchNumberInFlight > cachedLasBatchNumber)
                    {
                        cacheObject["LastBatchNumber"] = lastBatchNumberInFlight;
                        cacheObject["TemplateId"] = templateId;
                        cacheValue = JsonConvert.SerializeObject(cacheObject, Formatting.None);
                        // Every write to CacheKey in this class sets a 365-day expiration, except
                        // a reset that also clears the template id.
                        AppSettingsConfig.InternalCacheService.SetValue(CacheKey, cacheValue, expirationTime: TimeSpan.FromDays(365));
                    }
                }
                else
                {
                    var newCacheValue = new Dictionary<string, int>
                    {
                        ["LastBatchNumber"] = lastBatchNumberInFlight,
                        ["BatchSize"] = batchSize,
                        ["BatchSuccess"] = 0,
                        ["BatchFailed"] = 0,
                        ["TemplateId"] = TemplateId
                    };
                    cacheValue = JsonConvert.SerializeObject(newCacheValue, Formatting.None);
                    AppSettingsConfig.InternalCacheService.SetValue(CacheKey, cacheValue, expirationTime: TimeSpan.FromDays(365));
                }
            }
        }
        catch (Exception exc)
        {
            // The exception is logged and then rethrown, so the caller still sees the failure. The
            // same pattern is used in most methods here.
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Zeroes LastBatchNumber, BatchSuccess, BatchFailed and RecoveryContent, and keeps BatchSize.
    /// The entry is rewritten only if it exists and holds LastBatchNumber. With resetTemplateId,
    /// TemplateId is also zeroed and the entry is written with a one-second expiration, so it drops
    /// out of the cache almost at once.
    /// </summary>
    private void ResetCache(bool resetTemplateId)
    {
        try
        {
            lock (_cacheKeyLock)
            {
                var expirationTime = TimeSpan.FromDays(365);
                if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue))
                {
                    var cacheObject = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                    if (cacheObject != null && cacheObject.TryGetValue("LastBatchNumber", out int cachedLasBatchNumber))
                    {
                        cacheObject["LastBatchNumber"] = 0;
                        cacheObject["BatchSuccess"] = 0;
                        cacheObject["BatchFailed"] = 0;
                        cacheObject["RecoveryContent"] = 0;
                        if (resetTemplateId)
                        {
                            cacheObject["TemplateId"] = 0;
                            expirationTime = TimeSpan.FromSeconds(1);
                        }
                        cacheValue = JsonConvert.SerializeObject(cacheObject, Formatting.None);
                        AppSettingsConfig.InternalCacheService.SetValue(CacheKey, cacheValue, expirationTime: expirationTime);
                    }
                }

                // The in-flight list is replaced by an empty JSON array only when it already
                // exists. It uses the expiration chosen above, which is one second only if the
                // main entry existed, held LastBatchNumber and resetTemplateId was set. Otherwise
                // the expiration is 365 days.
                if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKeyInflight, out string cacheValueInflight))
                {
                    AppSettingsConfig.InternalCacheService.SetValue(CacheKeyInflight, "[]", expirationTime: expirationTime);
                }
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Adds the deltas to the stored counters. For example, stored 3 successes and 1 failure plus
    /// (2, 0) gives 5 and 1. Missing counter keys are not created, and nothing is written when
    /// there is no cache entry.
    /// </summary>
    private void SetBatchCounters(int success, int failed)
    {
        try
        {
            lock (_cacheKeyLock)
            {
                if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue))
                {
                    var cacheObject = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                    if (cacheObject != null && cacheObject.ContainsKey("BatchSuccess"))
                    {
                        cacheObject["BatchSuccess"] += success;
                    }
                    if (cacheObject != null && cacheObject.ContainsKey("BatchFailed"))
                    {
                        cacheObject["BatchFailed"] += failed;
                    }
                    cacheValue = JsonConvert.SerializeObject(cacheObject, Formatting.None);
                    AppSettingsConfig.InternalCacheService.SetValue(CacheKey, cacheValue, expirationTime: TimeSpan.FromDays(365));
                }
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Sets RecoveryContent to 1 and creates the entry if needed. Unlike the other readers here,
    /// unparseable JSON is caught and replaced by a new dictionary, so any earlier counters are
    /// dropped and only the flag is kept.
    /// </summary>
    private void SetRecoveryContentFlag()
    {
        try
        {
            lock (_cacheKeyLock)
            {
                if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue))
                {
                    Dictionary<string, int> cacheObject;
                    try
                    {
                        cacheObject = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue)
                            ?? new Dictionary<string, int>();
                    }
                    catch (Newtonsoft.Json.JsonException)
                    {
                        cacheObject = new Dictionary<string, int>();
                    }
                    cacheObject["RecoveryContent"] = 1;
                    cacheValue = JsonConvert.SerializeObject(cacheObject, Formatting.None);
                    AppSettingsConfig.InternalCacheService.SetValue(CacheKey, cacheValue, expirationTime: TimeSpan.FromDays(365));
                }
                else
                {
                    var newCacheValue = new Dictionary<string, int>
                    {
                        ["RecoveryContent"] = 1
                    };
                    cacheValue = JsonConvert.SerializeObject(newCacheValue, Formatting.None);
                    AppSettingsConfig.InternalCacheService.SetValue(CacheKey, cacheValue, expirationTime: TimeSpan.FromDays(365));
                }
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the deserialized counters, or an empty dictionary when there is no entry. Callers
    /// probe it with TryGetValue, so a missing key is treated as not present rather than as an
    /// error.
    /// </summary>
    private Dictionary<string, int> GetCacheInfo()
    {
        try
        {
            lock (_cacheKeyLock)
            {
                if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue))
                {
                    Dictionary<string, int>? cacheObject = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                    return cacheObject;
                }
                else
                {
                    return new Dictionary<string, int>();
                }
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Serialized under a short property name so the batch size is stored with the instance. The
    /// setter ignores an assignment of the same value.
    /// </summary>
    [SerializorProperty("cBtchS")]
    public int? CurrentBatchSize
    {
        get => _currentBatchSize;
        set
        {
            if (_currentBatchSize == value)
                return;
            _currentBatchSize = value;
        }
    }

    /// <summary>
    /// Returns the stored batch size when it is positive. For example, 250 returns 250, while null
    /// or 0 stores defaultBatchSize and calls ProcessStageComplete(true) before returning it.
    /// Unlike its neighbours, this method logs and swallows errors and falls back to the default.
    /// </summary>
    private int GetCacheBatchSize(int defaultBatchSize)
    {
        try
        {
            if (_currentBatchSize != null && _currentBatchSize.Value > 0)
            {
                return _currentBatchSize.Value;
            }
            _currentBatchSize = defaultBatchSize;
            ProcessInstance.ProcessStageComplete(true);
            return defaultBatchSize;
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            return defaultBatchSize;
        }
    }

    /// <summary>
    /// Returns true with the cached LastBatchNumber when the entry holds that key, and false with 0
    /// otherwise. An entry zeroed by ResetCache but not yet expired still returns true with 0.
    /// </summary>
    private bool GetCacheLastBatchNumber(out int batchNumber)
    {
        batchNumber = 0;
        try
        {
            lock (_cacheKeyLock)
            {
                if (AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string cacheValue))
                {
                    var cacheObject = JsonConvert.DeserializeObject<Dictionary<string, int>>(cacheValue);
                    if (cacheObject != null && cacheObject.TryGetValue("LastBatchNumber", out int cachedLasBatchNumber))
                    {
                        batchNumber = cachedLasBatchNumber;
                        return true;
                    }
                }
                return false;
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Records a batch as in flight. Adding a number that is already present leaves the set
    /// unchanged. The whole key list is then rewritten to CacheKeyInflight as a JSON array. This
    /// uses _inFlightLock, not _cacheKeyLock, so it does not block counter updates.
    /// </summary>
    private void AddInflightNumber(int batchNumber)
    {
        try
        {
            lock (_inFlightLock)
            {
                _inflightBatchNumbers.TryAdd(batchNumber, batchNumber);
                var inflightBatchNumbers = JsonConvert.SerializeObject(_inflightBatchNumbers.Keys.ToList());
                AppSettingsConfig.InternalCacheService.SetValue(CacheKeyInflight, inflightBatchNumbers, expirationTime: TimeSpan.FromDays(365));
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    ///     Merge contact data row to mail merge
    /// </summary>
    private MailMergeWriteArgs MergeContactData(
        MergeContactParameter mergeParameter,
        MailMergeWriteArgs readArg,
        string[] xmlAttributes,
        int maxSendBatchSize,
        bool skipWhenMissingBodyContent,
        CancellationToken cancellationToken)
    {
        // A cancelled request returns the argument untouched. The row is not marked complete and
        // is not counted.
        try
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return readArg;
            }

            // A failure on a single row is logged and counted in _processTaskCountError, and the
            // row is still returned. One bad row therefore does not stop the rest of the merge.
            try
            {
                if (readArg.IsRowValid)
                {
                    Dictionary<string, object?> row = readArg.RowData;
                    // Fills row in place, through ref, from the cached row formatted with the
                    // template's date format, and reports whether the body content came out
                    // missing.
                    GeneratePersonalizeContent(mergeParameter.Options, readArg.GetCachedRow(mergeParameter.Options.EmailOfferEmailTemplate.SystemDateFormat, xmlAttributes), ref row, out bool missingBodyContent);

                    // Skipped rows keep no data. They are counted in _processTaskCount like merged
                    // rows, so the completion count covers both outcomes.
                    if (ShouldSkipForMissingBody(skipWhenMissingBodyContent, missingBodyContent))
                    {
                        readArg.IsBodySkipped = true;
                        readArg.RowData = null;
                        Interlocked.Increment(ref _processTaskCount);
                    }
                    else
                    {
                        // XML attribute columns are removed before serialization, so they are not
                        // included in the contact data JSON.
                        if (xmlAttributes != null && xmlAttributes.Any())
                        {
                            foreach (var xmlAttribute in xmlAttributes)
                            {
                                row.Remove(xmlAttribute);
                            }
                        }

                        var data = JsonConvert.SerializeObject(row);
                        readArg.ContactData = data;
                        // The row dictionary is released once it has been serialized into
                        // ContactData. Rows that are not valid pass through without touching any
                        // counter.
                        readArg.RowData = null;
                        readArg.IsMailMergeComplete = true;
                        Interlocked.Increment(ref _processTaskCount);
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                Interlocked.Increment(ref _processTaskCountError);
            }
            
            return readArg;
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    // Signal the executor that a new item is available
    private void EnqueueSendArgument(SendArgument argument)
    {
        // The item is enqueued before the signal is released, so a consumer woken by the release
        // finds it in the queue. When there is no signal object, the item is only enqueued.
        _sendConcurrentQueue.Enqueue(argument);
        _sendItemAvailable?.Release();
    }

    /// <summary>
    /// Runs under _saveLock because _contactLists and _batchGeneratedCounter are shared between
    /// callers. Each valid row becomes one recipient with compressed contact data.
    /// </summary>
    private void SaveMergeContactData(MailMergeWriteArgs writeArgs, int maxSendBatchSize)
    {
        try
        {
            lock (_saveLock)
            {
                bool saveContent = writeArgs.SaveContent;

                if (writeArgs.IsRowValid)
                {
                    var data = writeArgs.ContactData;

                    // Existing contacts
                    var bodyGroup = _contactLists.FirstOrDefault(c => c.ContactHash == writeArgs.Hash);
                    // Rows with the same Hash share one Contact. Its sender fields come from the
                    // first row in the group, and later rows only add an address and recipient
                    // data.
                    if (bodyGroup != null)
                    {
                        bodyGroup.AddressList.Add(writeArgs.EmailAddress?.Value.ToString());
                        bodyGroup.RecipientData.Add(new RecipientDynamicData
                        {
                            ContentId = writeArgs.EmailAddress?.Value.ToString(),
                            ContentBytes = LuxSciHelper.CompressString(data),
                            CustomHeaders = writeArgs.CustomHeaders,
                            RpContactId = writeArgs.ContactId
                        });
                    }
                    else
                    {
                        // New body group
                        bodyGroup = new Contact
                        {
                            ContactHash = writeArgs.Hash,
                            FromName = writeArgs.FromName.Trim(),
                            FromAddress = writeArgs.FromAddress.Trim(),
                            ReplyToAddress = writeArgs.ReplyToAddress,
                            BccAddress = writeArgs.BccAddress,
                            AddressList = new List<string>()
                            {
                                writeArgs.EmailAddress?.Value.ToString()
                            },
                            RecipientData = new List<RecipientDynamicData>()
                            {
                                new RecipientDynamicData
                                {
                                    ContentId = writeArgs.EmailAddress?.Value.ToString(),
                                    ContentBytes = LuxSciHelper.CompressString(data),
                                    CustomHeaders = writeArgs.CustomHeaders,
                                    RpContactId = writeArgs.ContactId
                                }
                            }
                        };
                        _contactLists.Add(bodyGroup);
                    }

                    // Flush full batch immediately
                    if (bodyGroup.AddressList.Count >= maxSendBatchSize)
                    {
                        var outgoingBody = new SendArgument
                        {
                            BatchNumber = ++_batchGeneratedCounter,
                            ContactData = bodyGroup
                        };
                        EnqueueSendArgument(outgoingBody);
                        _contactLists.Remove(bodyGroup);
                    }
                }

                // Flushes every pending group that has addresses, numbering each in turn. For
                // example, two pending groups after batch 6 become batches 7 and 8. A completion
                // marker follows if writeArgs.IsCompleted was set or at least one group was
                // flushed. With nothing pending and IsCompleted false, no marker is sent.
                if (saveContent)
                {
                    bool isCompleted = writeArgs.IsCompleted;
                    while (_contactLists.Any())
                    {
                        var bodyGroup = _contactLists.FirstOrDefault();
                        if (bodyGroup != null)
                        {
                            _contactLists.Remove(bodyGroup);
                        }

                        if (bodyGroup != null && bodyGroup.AddressList.Count > 0)
                        {
                            isCompleted = true;

                            // Process send customer data with outgoing body group
                            var outgoingBody = new SendArgument
                            {
                                BatchNumber = ++_batchGeneratedCounter,
                                ContactData = bodyGroup
                            };
                            EnqueueSendArgument(outgoingBody);
                        }
                    }

                    // Signal the final batch to send
                    if (isCompleted)
                    {
                        var outgoingBody = new SendArgument
                        {
                            IsCompleted = true
                        };
                        EnqueueSendArgument(outgoingBody);
                    }
                    _contactLists.Clear();
                }
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    // Helper method to get all attributes
    private List<IAttribute> GetAttributes(List<PreviewParameter>? previewParameters = null, bool includeXMLAttributes = false, List<SendArguments>? sendArgs = null)
    {
        // Builds the attribute list in three passes: exported attributes, the child attributes of
        // XML attributes when includeXMLAttributes is set, then the preview parameters and those
        // inside sendArgs. The later passes skip any DatabaseColumnName already present, compared
        // case-insensitively. Exported attributes themselves are added without that check.
        try
        {
            List<IAttribute> result = new List<IAttribute>();
            var exportedAttributes = base.ExportedAttributes?.ToArray();
            if (exportedAttributes != null)
            {
                foreach (var attribute in exportedAttributes)
                {
                    result.Add(attribute);
                    if (includeXMLAttributes && attribute.DataType == ColumnDataType.XML && attribute is AttributeXML xmlAttribute)
                    {
                        if (xmlAttribute.Attributes.Any())
                        {
                            foreach (IAttribute xmlAttributeAttribute in xmlAttribute.Attributes)
                            {
                                if (!result.Any(rec => string.Equals(rec.DatabaseColumnName, xmlAttributeAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                                {
                                    result.Add(xmlAttributeAttribute);
                                }
                            }
                        }
                    }
                }
            }
            
            if (previewParameters != null)
            {
                foreach (PreviewParameter previewParameter in previewParameters)
                {
                    // The preview parameter is pointed at the exported attribute with the same ID
                    // when one exists. A rename from _attributeSwitchNames is then written onto
                    // that column object itself, which changes the column name wherever the object
                    // is shared.
                    var attribute = _exportedAttributes!.FirstOrDefault(rec => rec.ID.Equals(previewParameter.Attribute.ID)) ?? previewParameter.Attribute;
                    if (attribute != null)
                    {
                        if (_attributeSwitchNames.TryGetRenamed(attribute, out var renamedName) && attribute is AttributeColumn column && column.Column != null)
                        {
                            column.Column.ColumnName = renamedName;
                        }
                        previewParameter.Attribute = attribute;
                    }
                    
                    if (!result.Any(rec => string.Equals(rec.DatabaseColumnName, previewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        result.Add(previewParameter.Attribute);
                    }
                }
            }

            if (sendArgs != null)
            {
                foreach (SendArguments sendArg in sendArgs)
                {
                    if (sendArg.PreviewParameters != null && sendArg.PreviewParameters.Any())
                    {
                        foreach (PreviewParameter previewParameter in sendArg.PreviewParameters)
                        {
                            // Applies the same ID matching and rename to the preview parameters
                            // carried by each send argument.
                            var attribute = _exportedAttributes!.FirstOrDefault(rec => rec.ID.Equals(previewParameter.Attribute.ID)) ?? previewParameter.Attribute;
                            if (attribute != null)
                            {
                                if (_attributeSwitchNames.TryGetRenamed(attribute, out var renamedName) && attribute is AttributeColumn column && column.Column != null)
                                {
                                    column.Column.ColumnName = renamedName;
                                }
                                previewParameter.Attribute = attribute;
                            }
                            if (!result.Any(rec => string.Equals(rec.DatabaseColumnName, previewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                result.Add(previewParameter.Attribute);
                            }
                        }
                    }
                }
            }

            return result;
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// isCompleted starts as true. When the action's channel is not a ChannelLuxSci, the method
    /// returns without sending and without error.
    /// </summary>
    private void SendEmail(out bool isCompleted, bool isTest, bool isOperationalActivity, bool addTrackingHeaders = false)
    {
        isCompleted = true;
        var action = ProcessAction as ActionChannelExecution;

        EmailTemplate? emailTemplate = null;
        var emailTemplateMaybe = action?.OfferTemplate as EmailTemplate;
        if (emailTemplateMaybe != null)
        {
            emailTemplate = emailTemplateMaybe;
        }

        try
        {
            var channel = action?.Channel as ChannelLuxSci;
            if (channel == null)
            {
                return;
            }

            ExecuteSendArguments(ref isCompleted, emailTemplate, channel, isTest, isOperationalActivity);
            // The tracking ID is saved only when no batch failed and IsNotFirstWaveOrIteration is
            // false.
            if (addTrackingHeaders && _batchFailed == 0)
            {
                if (!IsNotFirstWaveOrIteration)
                {
                    // Save tracking ID
                    SaveTrackingId(channel);
                }
            }

            // For dataflow templates, the completed and total batch figures are taken from the
            // shared cache entry and replace the local counts before logging.
            if (HasDataflowTemplate)
            {
                Dictionary<string, int> cacheObject = GetCacheInfo();
                if (cacheObject.TryGetValue("BatchSuccess", out int successCount))
                {
                    _batchCompleted = successCount;
                }
                if (cacheObject.TryGetValue("LastBatchNumber", out int lastBatchNumber))
                {
                    _batchCounter = lastBatchNumber;
                }
            }
            LogCurrentActivity($"Send email completed. Total batches: {_batchCounter} Success: {_batchCompleted} Failed: {_batchFailed} Skipped (no body): {_skippedNoBody}");

            // Outcome rules. Zero completed batches with emails to send and no missing-body skips
            // throws the all-failed error. Zero completed with 3 missing-body skips and 0 failures
            // passes. Any failed batch throws, even if others succeeded.
            bool hasOnlyMissingBodySkips = _skippedNoBody > 0 && _batchFailed == 0;
            if (_batchCompleted == 0 && !_noEmailToSend && !hasOnlyMissingBodySkips)
            {
                throw LuxSciPelneRexException.WithMessage("All email batches failed to send; no messages were delivered.");
            }
            if (_batchFailed > 0)
            {
                throw LuxSciPelneRexException.WithMessage("One or more email batches failed to send.");
            }
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }


    /// <summary>
    /// Builds the tracking string from the channel execution ID, the offer template instance ID and
    /// the channel ID, logs it, and stores it through LuxSciHelper against this execution and
    /// channel.
    /// </summary>
    private void SaveTrackingId(ChannelLuxSci channel)
    {
        try
        {
            string trackingInfo = $"{base.ChannelExecutionID}_{base.OfferTemplateInstanceID}_{channel.ID:N}";
            LogCurrentActivity(GlobalizationShared.MessageTrackingIDSaveToDatabase + trackingInfo);
            LuxSciHelper.AddMessageIdToTrackingTable(base.ProcessInstance.DatabaseObjects, trackingInfo, base.ChannelExecutionID, channel.ID);
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }
}
