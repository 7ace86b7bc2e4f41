/*
 * Does the mPulse channel's send and tracking work. It upserts contact batches as audience members
 * and builds uploadEvent bodies, and it moves event batches through a queue as compact JSON
 * messages. It records send counts and asynchronous job IDs in tracking tables, which are created
 * and filled as relational tables or document collections. Callback payloads are parsed into typed
 * records. The events and send counts are later read back with parameterized SQL and turned into
 * fulfilment states and Sent and Send Failure metrics. ConfigureQueueProvider stores the sender
 * and receiver queue instances on the channel, so it must run before QueueEventUpload or
 * ReadQueueMessages(channel).
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.mPulse.Api;
using PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Queues;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Shared work of the mPulse channel: member upserts and event uploads through the channel's
    /// HTTP client, the event upload queues, the tables the channel keeps (send lookup, member
    /// upload jobs, callback imports) and the import of the callback results into the fulfilment
    /// states and metrics.
    /// </summary>
    [Localizable(false)]
    public static class MPulseHelper
    {
        /// <summary>
        /// These names are the bare table or collection names. SQL statements qualify them through
        /// FullDBName, and document mode uses them as collection names unchanged.
        /// </summary>
        public const string SendLookupTableName = "NORTALIA_MPulseSendLookup";
        public const string MemberUploadTableName = "NORTALIA_MPulseMemberUpload";
        public const string EventsTableName = "NORTALIA_MPulseEvents";
        public const string SubscriptionTableName = "NORTALIA_MPulseSubscription";
        public const string AsynchronousResultTableName = "NORTALIA_MPulseAsynchronousResult";
        public const string AsynchronousFailureTableName = "NORTALIA_MPulseAsynchronousFailure";
        public const string MemberImportStatusTableName = "NORTALIA_MPulseMemberImportStatus";

        /// <summary>
        /// Passed as the lock duration to every queue instance this class opens, for both the main
        /// and the failed-batch queues.
        /// </summary>
        private const int QueueLockDuration = 5;
        /// <summary>
        /// Given to every SendMessageAndWait call, so queued batches and failed batches expire
        /// after the same number of days.
        /// </summary>
        private const int QueueMessageDaysExpiry = 7;

        #region Names and values

        /// <summary>
        /// A null attribute yields a null column name, which the string overload returns unchanged.
        /// </summary>
        public static string ReformatAttributeName(IAttribute attribute)
        {
            return ReformatAttributeName(attribute?.DatabaseColumnName);
        }

        /// <summary>
        /// mPulse custom field names hold no spaces, so "First Name" becomes "First_Name". Null is
        /// returned as null.
        /// </summary>
        public static string ReformatAttributeName(string attributeName)
        {
            // The null-conditional call gives null for a null name, and null is not true, so
            // Replace is never reached on null. Only spaces are replaced: "First Name X" becomes
            // "First_Name_X", but a tab stays as it is.
            if (attributeName?.Contains(' ') == true)
            {
                attributeName = attributeName.Replace(' ', '_');
            }
            return attributeName;
        }

        /// <summary>
        /// The token a field takes in the rendered content, replaced per contact by its value.
        /// </summary>
        public static string ReformatCustomFieldName(string databaseColumnName)
        {
            // For example, "City" becomes "{{City}}". A null column name gives "{{}}" because
            // concatenation treats null as empty.
            return "{{" + databaseColumnName + "}}";
        }

        /// <summary>
        /// Dates and numbers take the format recorded for the field, else the default format.
        /// Other values are written as they are; null stays null.
        /// </summary>
        public static string GetFormattedValue(Dictionary<string, string> cachedFormatted, string attributeName, string defaultAttributeFormat, object currentAttributeValue)
        {
            string format = null;
            // A cached entry that is empty does not count, so the default format is used in that
            // case too.
            if (cachedFormatted != null && attributeName != null && cachedFormatted.TryGetValue(attributeName, out var cachedFormat) && !string.IsNullOrEmpty(cachedFormat))
            {
                format = cachedFormat;
            }

            // Only a null format is replaced. An empty default leaves the format empty, which
            // selects the plain ToString branches below.
            format ??= defaultAttributeFormat;
            // Formatting uses the current culture. For example, a decimal 12.5 with format "0.00"
            // gives "12.50". An int with the same format falls to the last branch and gives "5"
            // for 5, because only DateTime, decimal and double apply a format.
            return currentAttributeValue switch
            {
                null => null,
                DateTime dateTime => string.IsNullOrEmpty(format) ? dateTime.ToString() : dateTime.ToString(format),
                decimal decimalValue => string.IsNullOrEmpty(format) ? decimalValue.ToString() : decimalValue.ToString(format),
                double doubleValue => string.IsNullOrEmpty(format) ? doubleValue.ToString() : doubleValue.ToString(format),
                _ => currentAttributeValue.ToString(),
            };
        }

        public static string RepeatText(string text, int count)
        {
            // A negative count is clamped to zero, giving an empty string, and null text repeats
            // as empty. RepeatText(" ", 3) gives three spaces.
            return string.Concat(Enumerable.Repeat(text ?? string.Empty, Math.Max(0, count)));
        }

        /// <summary>
        /// A queue path may hold letters, digits, '-', '_', '.' and '/'. A blank path has none that
        /// are illegal; the blank check is made separately.
        /// </summary>
        public static bool HasIllegalCharacters(string queuePath)
        {
            if (string.IsNullOrEmpty(queuePath))
            {
                return false;
            }

            // char.IsLetterOrDigit also accepts non-ASCII letters and digits. "events/q_1.a" is
            // legal, while "my queue" is illegal because of the space.
            return queuePath.Any(c => !(char.IsLetterOrDigit(c) || c == '-' || c == '_' || c == '.' || c == '/'));
        }

        /// <summary>
        /// A null stream gives default(T) without reading. Any JSON error raised by the serializer
        /// reaches the caller.
        /// </summary>
        public static T Deserialize<T>(Stream stream)
        {
            if (stream == null)
            {
                return default;
            }

            // The stream is rewound so that content already read by someone else is parsed from
            // its start. A stream that cannot seek is read from wherever it stands.
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }

            // The stream is left open: callers read it again after a failed parse.
            using var reader = new StreamReader(stream, Encoding.UTF8, true, 1024, leaveOpen: true);
            using var jsonReader = new JsonTextReader(reader);
            return JsonSerializer.CreateDefault().Deserialize<T>(jsonReader);
        }

        /// <summary>
        /// The response body when the service gave one, else the status and message.
        /// </summary>
        public static string GetHttpClientErrorMessage(RetryableHttpClientPelneRexException exception)
        {
            // A null exception gives an empty string rather than throwing.
            if (exception == null)
            {
                return string.Empty;
            }

            if (exception.Content != null)
            {
                try
                {
                    // The content may already have been read once, so it is rewound before reading
                    // when the stream allows it.
                    if (exception.Content.CanSeek)
                    {
                        exception.Content.Position = 0;
                    }
                    using var reader = new StreamReader(exception.Content, Encoding.UTF8, true, 1024, leaveOpen: true);
                    var content = reader.ReadToEnd();
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        // The numeric status comes first, then the raw body, for example "400
                        // {\"error\":...}". A blank body falls through to the status and message.
                        return $"{(int)exception.StatusCode} {content}";
                    }
                }
                catch (Exception)
                {
                    // The status and message below are used instead.
                }
            }

            // InvariantMessage is preferred whenever it is not empty. Otherwise the exception's
            // Message follows the status code, as in "503 " plus the message.
            return $"{(int)exception.StatusCode} {(string.IsNullOrEmpty(exception.InvariantMessage) ? exception.Message : exception.InvariantMessage)}";
        }

        #endregion

        #region Member list upload

        /// <summary>
        /// Upserts the batch's contacts as members of the channel's audience list. Rows without a
        /// mobile phone are not sent and count as invalid. When isSynchronous is false the channel's
        /// asynchronous list upload setting decides, and an asynchronous upload returns the job ID
        /// to watch instead of counts. The last processed contact IDs are cached once the batch is
        /// accepted.
        /// </summary>
        public static MemberListBatchUploadResult UpdateOrInsertContact(ChannelmPulse channel, MemberListBatchArgs args, bool isSynchronous, out string[] failedReasons)
        {
            // Errors starts as an empty list, so the failure loop and the ToArray call below never
            // meet null. Batch identifies the batch in the result and in the wrapped exception.
            var result = new MemberListBatchUploadResult { Batch = args.Batch, Errors = new List<string>() };
            // failedReasons stays empty when the method returns early because no contact has a
            // phone.
            failedReasons = Array.Empty<string>();
            try
            {
                var contacts = new List<object>();
                // A null contact list is treated as an empty batch, which returns zero counts
                // without calling the service.
                foreach (var contact in args.CachedContacts ?? new List<Dictionary<string, object>>())
                {
                    // The phone key is matched without regard to case. When no key matches,
                    // FirstOrDefault returns a default pair whose Value is null, so the row counts
                    // as invalid.
                    var phone = contact.FirstOrDefault(c => string.Equals(c.Key, MPulseSettings.MPulseStandardPhoneFieldName, StringComparison.InvariantCultureIgnoreCase)).Value;
                    if (string.IsNullOrWhiteSpace(phone?.ToString()))
                    {
                        result.InvalidRowCount++;
                        continue;
                    }
                    contacts.Add(contact);
                }

                // Only the rows with a phone are counted. For example, 10 cached rows of which 2
                // lack a phone give InvalidRowCount 2 and RecordProcessed 8.
                result.RecordProcessed = contacts.Count;
                // When every row is invalid, nothing is sent and the last-contact cache is not
                // updated.
                if (contacts.Count == 0)
                {
                    return result;
                }

                // A synchronous caller overrides the channel setting. An asynchronous request is
                // made only when isSynchronous is false and the channel enables asynchronous list
                // upload.
                var asyncRequest = !isSynchronous && channel.AsynchronousListUploadEnabled;
                var response = channel.HttpClientInstance.UpdateOrInsertMember(contacts, HttpMethod.Put, asyncRequest);
                var body = response?.Result;
                // If an asynchronous request comes back without a job ID, the branch below reads
                // the counts from the body as for a synchronous upload.
                if (asyncRequest && !string.IsNullOrEmpty(body?.AsynchronousJobInfo?.JobID))
                {
                    result.JobId = body.AsynchronousJobInfo.JobID;
                }
                else
                {
                    // A missing body or import result gives zero successes and zero failures.
                    result.Success = body?.ImportResult?.Success ?? 0;
                    var failures = body?.ImportResult?.Failure ?? 0;
                    foreach (var member in body?.Members ?? new List<MemberListUploadMember>())
                    {
                        // Only members whose import result is "failure", in any case, add an error
                        // line. Other members are skipped.
                        if (!string.Equals(member?.Details?.ImportResult, "failure", StringComparison.InvariantCultureIgnoreCase))
                        {
                            continue;
                        }
                        var error = member.Details.Errors?.FirstOrDefault()?.Error;
                        // Only the first error of each member is used. For example, code "E1",
                        // message "Bad number" and no reason give "Code: E1,'Bad number'". With a
                        // reason, the reason, parameter and value are appended.
                        var reason = error?.Reason != null ? $" Reason:'{error.Reason.Reason}',Parameter:{error.Reason.Parameter},Value:{error.Reason.Value}" : string.Empty;
                        result.Errors.Add($"Code: {error?.Code},'{error?.Message}'{reason}");
                    }

                    // A channel that ignores HTTP 400 counts rejected members apart, so they do not
                    // fail the upload.
                    if (channel.IgnoreHttp400)
                    {
                        result.FailureIgnored = failures;
                    }
                    else
                    {
                        result.Failure = failures;
                    }
                }

                // In the asynchronous case no member errors are read, so this is an empty array.
                failedReasons = result.Errors.ToArray();
                // The cache is updated only after the upsert call has returned without throwing,
                // so the contacts of a failed batch are not recorded as processed.
                if (args.TrackLastRPContactID)
                {
                    args.UpdateCache(out var logMessage);
                    result.LogMessage = logMessage;
                }
                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Every failure, including one raised while updating the cache, is rethrown as a
                // batch upload exception that carries the batch number.
                throw new UploadBatchPelneRexException("Member list upload has failed", ex) { Batch = args.Batch };
            }
        }

        /// <summary>
        /// The contact ID ranges an earlier run of this execution already sent, read from the cache
        /// the batches write (member list or event upload).
        /// </summary>
        public static List<ProcessedNortaliaContactIds> GetLastRpContactIds(ActionInstanceMPulse action, bool isMemberList)
        {
            // Member list uploads and event uploads keep separate cache entries, so a range
            // recorded by one flow does not skip contacts in the other.
            var cacheKey = isMemberList ? action.MemberListCacheKey : action.EventUploadQueueCacheKey;
            var ranges = new List<ProcessedNortaliaContactIds>();
            AppSettingsConfig.InternalCacheService.TryGetValue(cacheKey, out string cached, true);
            if (string.IsNullOrWhiteSpace(cached))
            {
                return ranges;
            }

            try
            {
                // The cached JSON is expected to be an object with a "cpd" array whose items carry
                // "mst" and "lst". For example, {"cpd":[{"mst":1,"lst":500}]} gives one range from
                // 1 to 500. A missing "cpd", or one that is not an array, gives an empty list, and
                // a missing bound reads as 0.
                if (JObject.Parse(cached)["cpd"] is JArray processed)
                {
                    foreach (var item in processed)
                    {
                        ranges.Add(new ProcessedNortaliaContactIds
                        {
                            MinNortaliaContactId = item["mst"]?.Value<long>() ?? 0,
                            MaxNortaliaContactId = item["lst"]?.Value<long>() ?? 0
                        });
                    }
                }
            }
            catch (JsonException)
            {
                // A corrupt entry is treated as nothing processed, so the contacts are sent again.
            }
            return ranges;
        }

        /// <summary>
        /// True when the row's contact ID falls inside a range already sent.
        /// </summary>
        public static bool IsContactProcessed(ActionInstanceMPulse action, List<OfferDataSamplerAttribute> attributes, List<ProcessedNortaliaContactIds> processed)
        {
            // Without rows or ranges, nothing can have been processed, so the row is sent.
            if (attributes == null || processed == null || processed.Count == 0)
            {
                return false;
            }

            // The action's contact ID column is used when it is set, otherwise "RPContactID". An
            // attribute named "RPContactID" also matches in either case.
            var contactIdColumn = action.RPContactID?.DatabaseColumnName ?? "RPContactID";
            var contactId = attributes.FirstOrDefault(a => string.Equals(a.DatabaseColumnName, contactIdColumn, StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(a.DatabaseColumnName, "RPContactID", StringComparison.InvariantCultureIgnoreCase))?.Value;
            // A missing or non-numeric contact ID counts as not processed, so such a row is always
            // sent again.
            if (contactId == null || !long.TryParse(contactId.ToString(), out var id))
            {
                return false;
            }

            // Both bounds are inclusive. With the range 1 to 500, contact 500 counts as processed
            // and contact 501 does not.
            return processed.Any(p => id >= p.MinNortaliaContactId && id <= p.MaxNortaliaContactId);
        }

        public static void PrintExportResult(ActionInstanceMPulse action, BatchExportContactResult exportResult, MemberListBatchUploadStats memberListStats, EventUploadQueueResult eventQueueStats)
        {
            var indention = RepeatText(" ", 3);
            var report = new StringBuilder(256);
            report.AppendLine("Contact export results:");
            // A missing export result reports zero contacts read and zero invalid.
            report.AppendLine($"{indention}Total contacts read: {exportResult?.TotalRowCount ?? 0}");
            report.AppendLine($"{indention}Total invalid contacts: {exportResult?.InvalidRowCount ?? 0}");
            if (memberListStats != null)
            {
                report.AppendLine($"{indention}Member list batch(es) processed: {memberListStats.TotalBatchProcessed}, failed: {memberListStats.TotalBatchFailed}");
                report.AppendLine($"{indention}Member list uploaded Successful: {memberListStats.TotalSuccess}, Failures: {memberListStats.TotalFailure}, Failures (ignored): {memberListStats.TotalFailureIgnored}, Invalid: {memberListStats.TotalInvalid}");
            }
            if (eventQueueStats != null)
            {
                report.AppendLine($"{indention}Event upload batch(es) queued: {eventQueueStats.TotalBatchQueued}, failed: {eventQueueStats.TotalBatchFailed}");
            }
            action.LogCurrentActivity(report.ToString());

            // Each error is logged as its own activity entry after the summary, with member list
            // errors first and event queue errors after them.
            foreach (var error in (memberListStats?.Errors ?? Array.Empty<string>()).Concat(eventQueueStats?.Errors ?? Array.Empty<string>()))
            {
                action.LogCurrentActivity(error);
            }
        }

        #endregion

        #region Event upload

        /// <summary>
        /// The uploadEvent request body: one event instance per mobile phone under the channel's
        /// event and audience list. The empty key of a contact's values is the message text, sent
        /// in the channel's content attribute; the other keys are sent as event attributes.
        /// </summary>
        public static JObject GetEventUploadJson(IMPulseChannel channel, Dictionary<string, Dictionary<string, string>> mobilePhone, string scheduledOn)
        {
            var instances = new JArray();
            foreach (var contact in mobilePhone ?? new Dictionary<string, Dictionary<string, string>>())
            {
                var attributes = new JObject();
                foreach (var value in contact.Value ?? new Dictionary<string, string>())
                {
                    // The empty key carries the message text under the channel's content
                    // attribute, and every other key is lowercased. For example, {"": "Hi",
                    // "City": "Paris"} gives evt_attr with the content attribute set to "Hi" and
                    // "city" set to "Paris". Keys that differ only in case overwrite one another,
                    // and the last one wins.
                    attributes[string.IsNullOrEmpty(value.Key) ? channel.ContentAttribute : value.Key.ToLower()] = value.Value;
                }

                // The outer dictionary is keyed by phone, so each phone gets at most one event
                // instance and every instance carries the same audience list ID.
                instances.Add(new JObject
                {
                    [MPulseSettings.MPulseStandardPhoneFieldName] = contact.Key,
                    ["listid"] = channel.AudienceListId,
                    ["evt_attr"] = attributes
                });
            }

            var eventObject = new JObject
            {
                ["name"] = channel.EventName,
                ["event_instance"] = instances
            };
            // A blank schedule leaves scheduled_on out of the request.
            if (!string.IsNullOrWhiteSpace(scheduledOn))
            {
                eventObject["scheduled_on"] = scheduledOn;
            }

            // The resulting shape is {"body":{"events":{"name":...,"event_instance":[...]}}}.
            return new JObject
            {
                ["body"] = new JObject
                {
                    ["events"] = eventObject
                }
            };
        }

        /// <summary>
        /// Sends the contacts' messages straight away (test sends, operational sends).
        /// </summary>
        public static EventUploadResults EventUpload(ChannelmPulse channel, ActionInstanceMPulse action, Dictionary<string, Dictionary<string, string>> mobilePhone, string scheduledOn = null)
        {
            // A null map counts as zero records.
            var count = mobilePhone?.Count ?? 0;
            // Direct sends use batch ID 0. A null result from the client is returned as null, with
            // no record count set.
            var results = channel.HttpClientInstance.EventUpload(action, mobilePhone, scheduledOn, count, 0, channel.AsynchronousEventUploadEnabled);
            if (results != null)
            {
                results.RecordCount = count;
            }
            return results;
        }

        /// <summary>
        /// Sends one queued batch. A batch that fails is written to the failed-batch queue with
        /// whatever the client wrote back into it (a status URL once the upload was accepted), so a
        /// resend polls instead of sending the events twice.
        /// </summary>
        public static EventUploadResults EventUpload(ChannelmPulse channel, ActionInstanceMPulse action, int batchId, int count, string eventUpload, IQueueInstance failedBatchQueue, CancellationToken cancellationToken)
        {
            // The client takes this copy by reference and may rewrite it. On failure, the
            // rewritten text, not the original message, is queued for the resend.
            var json = eventUpload;
            try
            {
                var results = channel.HttpClientInstance.EventUpload(action, ref json, count, batchId, cancellationToken, channel.AsynchronousEventUploadEnabled)
                    ?? new EventUploadResults();
                results.BatchId = batchId;
                results.RecordCount = count;
                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // When no failed-batch queue is given, nothing is written, but the exception is
                // still thrown.
                failedBatchQueue?.SendMessageAndWait(GetQueueMessage(json, count, batchId), QueueMessageDaysExpiry, "mPulse event upload");
                throw new UploadBatchPelneRexException($"Event upload batch #{batchId} has failed", ex) { Batch = batchId };
            }
        }

        /// <summary>
        /// Writes one event batch to the event upload queue, for PerformEventUpload to send.
        /// </summary>
        public static EventUploadQueueResults QueueEventUpload(ChannelmPulse channel, EventUploadBatchQueueArgs args, string schedule)
        {
            // ActiveSenderQueueInstance is set only by ConfigureQueueProvider, which must
            // therefore run first.
            if (channel.ActiveSenderQueueInstance == null)
            {
                throw new mPulsePelneRexException("Event upload queue provider not found");
            }

            var count = args.CachedContactsMobile?.Count ?? 0;
            // The body is serialized compactly and then stored inside the queue message as a
            // string value, so it appears escaped within the message JSON.
            var json = GetEventUploadJson(channel, args.CachedContactsMobile, schedule).ToString(Formatting.None);
            channel.ActiveSenderQueueInstance.SendMessageAndWait(GetQueueMessage(json, count, args.Batch), QueueMessageDaysExpiry, "mPulse event upload");

            string logMessage = null;
            if (args.TrackLastRPContactID)
            {
                // The contact ID cache is updated only after the message is in the queue, so a
                // batch that failed to queue is sent again.
                args.UpdateCache(out logMessage);
            }

            return new EventUploadQueueResults { Batch = args.Batch, RecordCount = count, LogMessage = logMessage };
        }

        private static string GetQueueMessage(string eventUpload, int count, int batch)
        {
            // Example message: {"eventUpload":"{\"body\":{...}}","count":2,"batch":3}. The body
            // stays a string, which is the form the batch EventUpload overload takes.
            return new JObject
            {
                ["eventUpload"] = eventUpload,
                ["count"] = count,
                ["batch"] = batch
            }.ToString(Formatting.None);
        }

        #endregion

        #region Queues

        /// <summary>
        /// Opens the execution's event upload queue (the channel's queue path, suffixed with the
        /// execution ID, or "healthcheck" for a connectivity test) on the channel's queue connector,
        /// as the channel's sender and receiver. Returns the queue name.
        /// </summary>
        public static string ConfigureQueueProvider(ChannelmPulse channel, int channelExecutionId, string operationConnectionString, bool isHealthCheck = false)
        {
            // A trailing slash is removed before the suffix is added. For example, path
            // "queues/mp/" with execution 42 gives "queues/mp_42", and a health check gives
            // "queues/mp_healthcheck". A null path gives "_42".
            var queueName = $"{channel.EventUploadSendQueuePath?.TrimEnd('/')}_{(isHealthCheck ? "healthcheck" : channelExecutionId.ToString())}";
            var connector = GetQueueConnector(channel, operationConnectionString);
            // The sender and the receiver open the same queue name. Each call replaces the
            // instances stored on the channel.
            channel.ActiveSenderQueueInstance = connector.GetInstance(queueName, QueueFunction.Send, QueueLockDuration);
            channel.ActiveReceiverQueueInstance = connector.GetInstance(queueName, QueueFunction.Read, QueueLockDuration);
            return queueName;
        }

        /// <summary>
        /// The queue failed batches are written to, one per resend round, so a round never reads
        /// the batches it writes.
        /// </summary>
        public static IQueueInstance GetEventUploadFailedQueue(ChannelmPulse channel, int channelExecutionId, QueueFunction function, string operationConnectionString, int uploadFailedDatabaseConversion, out string queuePath)
        {
            // For example, path "queues/mp/" with execution 42 and round 1 gives
            // "queues/mp_42_failed_1".
            queuePath = $"{channel.EventUploadSendQueuePath?.TrimEnd('/')}_{channelExecutionId}_failed_{uploadFailedDatabaseConversion}";
            return GetQueueConnector(channel, operationConnectionString).GetInstance(queuePath, function, QueueLockDuration);
        }

        public static QueueMessageBatch ReadQueueMessages(ChannelmPulse channel)
        {
            // Reads one event upload batch from the channel's receiver, waiting up to 3 seconds
            // for the first message.
            return ReadQueueMessages(channel.ActiveReceiverQueueInstance, channel.EventsUploadBatchSize, 3);
        }

        /// <summary>
        /// Reads up to batchSize messages, waiting up to timeout seconds for the first.
        /// </summary>
        public static QueueMessageBatch ReadQueueMessages(IQueueInstance queueInstance, int batchSize, int timeout)
        {
            // A missing queue instance is reported as an empty queue rather than as an error.
            if (queueInstance == null)
            {
                return new QueueMessageBatch { IsQueueEmpty = true };
            }

            // Math.Max makes a batch size of zero or less read one message. When the queue
            // supports batch reads, a null batch is reported as empty.
            if (queueInstance.IsSingleBatchReadSupported)
            {
                return queueInstance.ReadBatch(Math.Max(1, batchSize), timeout) ?? new QueueMessageBatch { IsQueueEmpty = true };
            }

            var batch = new QueueMessageBatch();
            // Messages are read one by one until the batch is full or a read returns null. Each
            // read may wait up to the timeout before returning null.
            while (batch.Messages.Count < Math.Max(1, batchSize))
            {
                var message = queueInstance.ReadNext(timeout);
                if (message == null)
                {
                    break;
                }
                batch.Messages.Add(message);
            }
            // The queue counts as empty only when nothing at all was read. A batch that is only
            // partly full still reports false.
            batch.IsQueueEmpty = batch.Messages.Count == 0;
            return batch;
        }

        private static IQueueConnector GetQueueConnector(ChannelmPulse channel, string operationConnectionString)
        {
            // The connector named by the channel's send queue connector is used first, then the
            // web queue connector. When neither is found, an exception is thrown.
            var queueConnectors = CollectionPersistence.GetObjectCollection<QueueConnectors>(operationConnectionString);
            var connector = queueConnectors.FirstOrDefault(q => q.Name == channel.PersonalizeContentSendQueueConnector?.Name)
                ?? queueConnectors.GetWebQueueConnector();
            return connector ?? throw new mPulsePelneRexException("Default queue provider not found");
        }

        #endregion

        #region Tables

        private static DatabaseTable GetSendLookupTable(IQueryGenerator queryGenerator)
        {
            // All tracking tables are created in the query generator's write schema, so FullDBName
            // qualifies them with that schema.
            var table = new DatabaseTable { TableName = SendLookupTableName, Schema = queryGenerator.WriteSchema };
            table.AddColumn("EventInstanceId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
            table.AddColumn("ListId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
            table.AddColumn("ChannelExecutionId", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false));
            table.AddColumn("ChannelId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, false));
            table.AddColumn("Sent", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true));
            table.AddColumn("Error", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true));
            table.AddColumn("DateSent", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false));
            return table;
        }

        private static DatabaseTable GetMemberUploadTable(IQueryGenerator queryGenerator)
        {
            var table = new DatabaseTable { TableName = MemberUploadTableName, Schema = queryGenerator.WriteSchema };
            table.AddColumn("JobId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, false));
            table.AddColumn("Batch", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true));
            table.AddColumn("ChannelExecutionId", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false));
            table.AddColumn("DateAdded", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false));
            return table;
        }

        /// <summary>
        /// These shared columns follow the record-specific ones. Their names match the EntryDate,
        /// Event, ChannelExecutionId, ChannelId and ClientId properties of the callback record
        /// types.
        /// </summary>
        private static void AddCallbackColumns(DatabaseTable table, IQueryGenerator queryGenerator)
        {
            table.AddColumn("EntryDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, true));
            table.AddColumn("Event", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
            table.AddColumn("ChannelExecutionId", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true));
            table.AddColumn("ChannelId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, true));
            table.AddColumn("ClientId", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, true));
        }

        /// <summary>
        /// Each tuple gives a column's name, type and length. Non-string columns use length 0.
        /// </summary>
        private static DatabaseTable NewCallbackTable(IQueryGenerator queryGenerator, string tableName, params (string Name, ColumnDataType Type, int Length)[] columns)
        {
            var table = new DatabaseTable { TableName = tableName, Schema = queryGenerator.WriteSchema };
            foreach (var column in columns)
            {
                table.AddColumn(column.Name, column.Type, queryGenerator.GetDatabaseType(column.Type, column.Length, true));
            }
            AddCallbackColumns(table, queryGenerator);
            return table;
        }

        // The callback tables hold one column per property of their record type, by name, which is
        // how the callback service fills them.
        public static DatabaseTable CreateMPulseEventDatabaseTable(IQueryGenerator queryGenerator)
        {
            return NewCallbackTable(queryGenerator, EventsTableName,
                ("EventInstanceId", ColumnDataType.String, 100), ("MobilePhoneNumber", ColumnDataType.String, 50), ("ListId", ColumnDataType.String, 100),
                ("MemberId", ColumnDataType.Integer, 0), ("ClientMemberId", ColumnDataType.String, 100), ("Action", ColumnDataType.String, 100),
                ("Content", ColumnDataType.String, 2000), ("ReceivedDatetime", ColumnDataType.DateTime, 0));
        }

        /// <summary>
        /// RequestDatetimeTemp is a string column kept beside the DateTime column RequestDatetime.
        /// </summary>
        public static DatabaseTable CreateMPulseSubscriptionDatabaseTable(IQueryGenerator queryGenerator)
        {
            return NewCallbackTable(queryGenerator, SubscriptionTableName,
                ("MobilePhoneNumber", ColumnDataType.String, 50), ("ListId", ColumnDataType.String, 100), ("MemberId", ColumnDataType.Integer, 0),
                ("RequestDatetimeTemp", ColumnDataType.String, 100), ("RequestDatetime", ColumnDataType.DateTime, 0), ("ApiUsername", ColumnDataType.String, 100),
                ("Action", ColumnDataType.String, 100), ("ClientMemberId", ColumnDataType.String, 100));
        }

        public static DatabaseTable CreateAsynchronousResultDatabaseTable(IQueryGenerator queryGenerator)
        {
            return NewCallbackTable(queryGenerator, AsynchronousResultTableName,
                ("RequestId", ColumnDataType.String, 100), ("MobilePhoneNumber", ColumnDataType.String, 50), ("Result", ColumnDataType.String, 50),
                ("Profile", ColumnDataType.String, 4000));
        }

        /// <summary>
        /// The columns match MemberListAsynchronousFailure's properties. Email, marked with
        /// CallbackServiceDataPropertyIgnore on that type, has no column here.
        /// </summary>
        public static DatabaseTable CreateAsynchronousFailureDatabaseTable(IQueryGenerator queryGenerator)
        {
            return NewCallbackTable(queryGenerator, AsynchronousFailureTableName,
                ("RequestId", ColumnDataType.String, 100), ("MobilePhoneNumber", ColumnDataType.String, 50), ("Result", ColumnDataType.String, 50),
                ("ErrorCode", ColumnDataType.String, 50), ("ErrorMessage", ColumnDataType.String, 2000));
        }

        /// <summary>
        /// RequestId holds the job ID of an asynchronous member upload. GetMemberListImportReport
        /// sums Success and Failure across the jobs of one execution.
        /// </summary>
        public static DatabaseTable CreateMemberImportStatusDatabaseTable(IQueryGenerator queryGenerator)
        {
            return NewCallbackTable(queryGenerator, MemberImportStatusTableName,
                ("RequestId", ColumnDataType.String, 100), ("HttpStatus", ColumnDataType.String, 20), ("Action", ColumnDataType.String, 50),
                ("Success", ColumnDataType.Integer, 0), ("Failure", ColumnDataType.Integer, 0));
        }

        private static void CreateTable(DatabaseAdapterObjects databaseObjects, DatabaseTable table, IDbConnection connection = null)
        {
            // In document mode, no table is created; the collection is written directly by
            // InsertRow.
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                return;
            }

            var queries = new List<string>();
            databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);
            // Without a connection, the statements run as one call. With one, each statement runs
            // on the caller's connection in order.
            if (connection == null)
            {
                databaseObjects.DatabaseAccess.Execute(queries);
                return;
            }
            foreach (var query in queries)
            {
                databaseObjects.DatabaseAccess.Execute(query, connection);
            }
        }

        public static void CreateSendLookupTable(DatabaseAdapterObjects databaseObjects)
        {
            if (!databaseObjects.IsDocumentDatabaseMode)
            {
                CreateTable(databaseObjects, GetSendLookupTable(databaseObjects.QueryGenerator));
            }
        }

        public static void CreateMemberUploadTable(DatabaseAdapterObjects databaseObjects)
        {
            if (!databaseObjects.IsDocumentDatabaseMode)
            {
                CreateTable(databaseObjects, GetMemberUploadTable(databaseObjects.QueryGenerator));
            }
        }

        public static void CreateMPulseEventsTable(DatabaseAdapterObjects databaseObjects)
        {
            if (!databaseObjects.IsDocumentDatabaseMode)
            {
                CreateTable(databaseObjects, CreateMPulseEventDatabaseTable(databaseObjects.QueryGenerator));
            }
        }

        /// <summary>
        /// The caller's connection is passed on, so the table is created on that same connection.
        /// </summary>
        public static void EnsureMemberImportStatusTableCreated(DatabaseAdapterObjects databaseObjects, IDbConnection connection)
        {
            if (!databaseObjects.IsDocumentDatabaseMode)
            {
                CreateTable(databaseObjects, CreateMemberImportStatusDatabaseTable(databaseObjects.QueryGenerator), connection);
            }
        }

        private static void InsertRow(DatabaseAdapterObjects databaseObjects, DatabaseTable table, Dictionary<string, object> values)
        {
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                // In document mode, the row becomes one document whose elements are the dictionary
                // entries, inserted into the collection named after the table.
                var document = new DocumentElementList();
                foreach (var value in values)
                {
                    document.Add(value.Key, value.Value);
                }
                databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition().InsertIntoCollection(table.TableName, new List<DocumentElementList> { document });
                return;
            }

            // In relational mode, CreateTable runs before every insert, so the first write of a
            // run does not depend on the table already existing.
            CreateTable(databaseObjects, table);
            var rows = new DataTable(table.TableName);
            foreach (var value in values)
            {
                // Column types come from the runtime values; for example, an int execution ID
                // gives an Int32 column. A null value gives a string column.
                rows.Columns.Add(value.Key, value.Value?.GetType() ?? typeof(string));
            }
            // Values and Keys of one dictionary enumerate in the same order, so each value lands
            // in its own column. Nulls are stored as DBNull.
            rows.Rows.Add(values.Values.Select(v => v ?? DBNull.Value).ToArray());
            databaseObjects.DatabaseAccess.PerformBulkInsert(table.Schema, table.TableName, rows);
        }

        /// <summary>
        /// Records the sent and error counts of one event upload under its event, for the send
        /// level reporting.
        /// </summary>
        public static void AddToSendLookup(DatabaseAdapterObjects databaseObjects, string eventInstanceId, string listId, int channelExecutionId, Guid channelId, int sent, int errors, IDbConnection connection = null)
        {
            // The channel ID is stored as its string form, which is the form
            // ImportSendLevelReportingData matches with its @channelId parameter. DateSent is
            // local time.
            InsertRow(databaseObjects, GetSendLookupTable(databaseObjects.QueryGenerator), new Dictionary<string, object>
            {
                { "EventInstanceId", eventInstanceId },
                { "ListId", listId },
                { "ChannelExecutionId", channelExecutionId },
                { "ChannelId", channelId.ToString() },
                { "Sent", sent },
                { "Error", errors },
                { "DateSent", DateTime.Now }
            });
        }

        /// <summary>
        /// Records the job of an asynchronous member upload batch, so the execution can watch it.
        /// </summary>
        public static void AddToMemberUploadTable(DatabaseAdapterObjects databaseObjects, int batch, string jobId, int channelExecutionId)
        {
            InsertRow(databaseObjects, GetMemberUploadTable(databaseObjects.QueryGenerator), new Dictionary<string, object>
            {
                { "JobId", jobId },
                { "Batch", batch },
                { "ChannelExecutionId", channelExecutionId },
                { "DateAdded", DateTime.Now }
            });
        }

        /// <summary>
        /// Runs a parameterized query and returns the full result. In document mode it always
        /// throws. A caller's connection is left open afterwards, while a connection it opens
        /// itself is disposed.
        /// </summary>
        private static DataTable Query(DatabaseAdapterObjects databaseObjects, IDbConnection connection, string query, params (string Name, object Value)[] parameters)
        {
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                throw new mPulsePelneRexException("The mPulse job and tracking tables are not read in document database mode");
            }

            var ownConnection = connection == null;
            connection ??= databaseObjects.DatabaseAccess.GetConnection();
            try
            {
                using var command = databaseObjects.DatabaseAccess.GetDbCommand(query, connection);
                foreach (var (name, value) in parameters)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = name;
                    parameter.Value = value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                // A connection that is already open, such as a caller's, is used as it is.
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                using var reader = command.ExecuteReader();
                var table = new DataTable();
                // The whole result is loaded before the reader and the command are disposed, so
                // the returned table is independent of the connection.
                table.Load(reader);
                return table;
            }
            finally
            {
                if (ownConnection)
                {
                    connection.Dispose();
                }
            }
        }

        private static string TableName(DatabaseAdapterObjects databaseObjects, DatabaseTable table)
        {
            return table.FullDBName(databaseObjects.QueryGenerator);
        }

        public static List<string> GetMemberListUploadNewJobIds(DatabaseAdapterObjects databaseObjects, int channelExecutionId, IDbConnection connection)
        {
            var table = GetMemberUploadTable(databaseObjects.QueryGenerator);
            // DISTINCT returns a job only once even if it was recorded more than once for the
            // execution.
            var rows = Query(databaseObjects, connection,
                $"SELECT DISTINCT JobId FROM {TableName(databaseObjects, table)} WHERE ChannelExecutionId = @channelExecutionId",
                ("@channelExecutionId", channelExecutionId));
            // Null or blank job IDs are dropped from the result.
            return rows.Rows.Cast<DataRow>().Select(r => r[0]?.ToString()).Where(id => !string.IsNullOrWhiteSpace(id)).ToList();
        }

        /// <summary>
        /// How many import status callbacks arrived for the job; more than 0 means it completed.
        /// </summary>
        public static long GetMemberListUploadTotalCompletedJobs(DatabaseAdapterObjects databaseObjects, string jobId, int channelExecutionId, string operationConnectionString, IDbConnection connection)
        {
            var table = CreateMemberImportStatusDatabaseTable(databaseObjects.QueryGenerator);
            var rows = Query(databaseObjects, connection,
                $"SELECT COUNT(*) FROM {TableName(databaseObjects, table)} WHERE RequestId = @jobId",
                ("@jobId", jobId));
            // An empty result or a null count gives 0.
            return rows.Rows.Count > 0 && rows.Rows[0][0] != DBNull.Value ? Convert.ToInt64(rows.Rows[0][0]) : 0;
        }

        /// <summary>
        /// Totals of the import status callbacks of the execution's jobs. Failures count as
        /// ignored when the channel ignores HTTP 400.
        /// </summary>
        public static MemberListBatchUploadStats GetMemberListImportReport(DatabaseAdapterObjects databaseObjects, int channelExecutionId, IDbConnection connection, string operationConnectionString)
        {
            var status = CreateMemberImportStatusDatabaseTable(databaseObjects.QueryGenerator);
            var jobs = GetMemberUploadTable(databaseObjects.QueryGenerator);
            // The subquery limits the status rows to jobs recorded for this execution. When no
            // status row matches, SUM gives NULL, which is read as 0 below.
            var rows = Query(databaseObjects, connection,
                $"SELECT SUM(s.Success), SUM(s.Failure) FROM {TableName(databaseObjects, status)} s WHERE s.RequestId IN (SELECT j.JobId FROM {TableName(databaseObjects, jobs)} j WHERE j.ChannelExecutionId = @channelExecutionId)",
                ("@channelExecutionId", channelExecutionId));
            var report = new MemberListBatchUploadStats();
            if (rows.Rows.Count > 0)
            {
                report.TotalSuccess = rows.Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt64(rows.Rows[0][0]);
                report.TotalFailure = rows.Rows[0][1] == DBNull.Value ? 0 : Convert.ToInt64(rows.Rows[0][1]);
            }
            return report;
        }

        #endregion

        #region Callbacks and reporting

        /// <summary>
        /// Sorts what the callback service received: a JSON object or array of objects, each maybe
        /// wrapped in "body". A member import status (request_id with a response) also gives its
        /// members' results; an event has an event_instance_id; anything else with a list_id is a
        /// subscription change. False when the source is blank or not JSON.
        /// </summary>
        public static bool RetrieveRawSmsResults(string source, out RawSmsResult result)
        {
            result = new RawSmsResult();
            // A single NUL character is treated like a blank payload.
            if (string.IsNullOrWhiteSpace(source) || source == "\0")
            {
                return false;
            }

            JToken root;
            try
            {
                // Text that is not JSON is logged and reported as false, and no records are added.
                root = JToken.Parse(source);
            }
            catch (JsonException ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return false;
            }

            // Only object elements of an array are read; for example, [{...},5] yields just the
            // object. A scalar root yields nothing, yet the method still returns true.
            var items = root is JArray array ? array.Children<JObject>() : root is JObject single ? new[] { single } : Enumerable.Empty<JObject>();
            foreach (var item in items)
            {
                try
                {
                    // A record wrapped in "body" is read from inside that wrapper, and a record
                    // without one is read as it is.
                    AddRawSmsResult(item["body"] as JObject ?? item, result);
                }
                catch (Exception ex) when (ex is JsonException || ex is FormatException || ex is InvalidCastException || ex is InvalidOperationException)
                {
                    // A record that does not read is logged and left out; the others still import.
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }

            // True means the payload parsed as JSON, even when no record matched any kind.
            return true;
        }

        private static void AddRawSmsResult(JObject record, RawSmsResult result)
        {
            // The import status check comes first, so a record with request_id and response is
            // never treated as an event or a subscription.
            if (record["request_id"] != null && record["response"] != null)
            {
                // The response may itself wrap its content in "body". Both forms give the same
                // results and members.
                var response = record["response"]?["body"] ?? record["response"];
                // The request ID is the asynchronous job ID, which links the status row and its
                // member rows to the job recorded in the member upload table.
                var requestId = record["request_id"]?.ToString();
                (result.MemberImportStatusResult ??= new List<MemberListImportStatus>()).Add(new MemberListImportStatus
                {
                    RequestId = requestId,
                    HttpStatus = record["http_status"]?.ToString(),
                    Action = record["action"]?.ToString(),
                    Event = record["action"]?.ToString(),
                    Success = response?["results"]?["success"]?.Value<int>() ?? 0,
                    Failure = response?["results"]?["failure"]?.Value<int>() ?? 0
                });

                // A member entry may nest its details under "member" or carry them directly. A
                // response without members adds only the status row.
                foreach (var member in response?["members"]?.Children() ?? Enumerable.Empty<JToken>())
                {
                    var details = member["member"] ?? member;
                    // The phone is read from the member's id object under the standard phone field
                    // name.
                    var phone = details["id"]?[MPulseSettings.MPulseStandardPhoneFieldName]?.ToString();
                    var memberResult = details["result"]?.ToString();
                    // Any result other than "failure", including a missing one, goes to the
                    // success list.
                    if (string.Equals(memberResult, "failure", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var error = details["errors"]?.FirstOrDefault()?["error"];
                        (result.FailureMemberListAsyncUploadResult ??= new List<MemberListAsynchronousFailure>()).Add(new MemberListAsynchronousFailure
                        {
                            RequestId = requestId,
                            MobilePhoneNumber = phone,
                            Result = memberResult,
                            Event = memberResult,
                            ErrorCode = error?["code"]?.ToString(),
                            ErrorMessage = error?["message"]?.ToString()
                        });
                    }
                    else
                    {
                        (result.SuccessMemberListAsyncUploadResult ??= new List<MemberListAsynchronousResult>()).Add(new MemberListAsynchronousResult
                        {
                            RequestId = requestId,
                            MobilePhoneNumber = phone,
                            Result = memberResult,
                            Event = memberResult,
                            Profile = details["profile"]?.ToString(Formatting.None)
                        });
                    }
                }
            }
            else if (record["event_instance_id"] != null)
            {
                // The whole record is mapped onto MPulseEvent. When the payload has no Event
                // value, the action fills it.
                var mPulseEvent = record.ToObject<MPulseEvent>();
                mPulseEvent.Event ??= mPulseEvent.Action;
                (result.EventList ??= new List<MPulseEvent>()).Add(mPulseEvent);
            }
            else if (record["list_id"] != null)
            {
                // Subscription records use the same fallback, so Event always takes the action
                // when the payload has none.
                var subscription = record.ToObject<MPulseSubscription>();
                subscription.Event ??= subscription.Action;
                (result.SubscriptionList ??= new List<MPulseSubscription>()).Add(subscription);
            }
        }

        /// <summary>
        /// Reads the events mPulse posted back for the activities' event uploads (joined through
        /// the send lookup) and imports them as fulfilment states of the contacts, matched by
        /// mobile phone. An event action names a state by its database name, or one of the reply
        /// keywords (stop, help, start, reply).
        /// </summary>
        public static void ImportSmsTrackingData(ChannelmPulse channel, InteractionWorkflowDataContext dataContext, DatabaseAdapterObjects databaseObjects, string suppressionTable, List<ChannelExecution> activities, string operationConnectionString, bool isFailedActivities)
        {
            // Nothing is imported in document mode, because Query cannot read the tracking tables
            // there.
            if (activities == null || activities.Count == 0 || databaseObjects.IsDocumentDatabaseMode)
            {
                return;
            }

            PluginLoggerHelper.TraceVerboseInformation(channel, $"mPulse Channel Synchronization Tasks: '{channel.Name}' importing SMS tracking data of {activities.Count} {(isFailedActivities ? "failed" : "active")} execution(s)");

            // Both tables are created first so that the join query below also works before any
            // callback or send has been recorded.
            CreateMPulseEventsTable(databaseObjects);
            CreateSendLookupTable(databaseObjects);
            var events = TableName(databaseObjects, CreateMPulseEventDatabaseTable(databaseObjects.QueryGenerator));
            var lookup = TableName(databaseObjects, GetSendLookupTable(databaseObjects.QueryGenerator));
            // Each activity gets its own parameter. For example, three activities give "IN (@ce0,
            // @ce1, @ce2)" with their execution IDs as values.
            var parameters = activities.Select((a, i) => ($"@ce{i}", (object)a.ChannelExecutionID)).ToArray();
            var rows = Query(databaseObjects, null,
                $"SELECT e.MobilePhoneNumber, e.Action, e.ReceivedDatetime, e.EntryDate, l.ChannelExecutionId FROM {events} e INNER JOIN {lookup} l ON e.EventInstanceId = l.EventInstanceId WHERE l.ChannelExecutionId IN ({string.Join(", ", parameters.Select(p => p.Item1))})",
                parameters);
            if (rows.Rows.Count == 0)
            {
                return;
            }

            var import = new MPulseStateImport(databaseObjects, operationConnectionString, activities, true, channel, string.Empty, suppressionTable);
            var imported = 0;
            foreach (DataRow row in rows.Rows)
            {
                // Rows whose action maps to no state, or that have no phone, are skipped.
                var state = GetTrackingState(channel, row["Action"]?.ToString());
                var phone = row["MobilePhoneNumber"]?.ToString();
                if (state == null || string.IsNullOrWhiteSpace(phone))
                {
                    continue;
                }

                // The received time is preferred, then the entry date. The current local time is
                // used only when neither is a date.
                var eventDate = row["ReceivedDatetime"] is DateTime received ? received : row["EntryDate"] is DateTime entry ? entry : DateTime.Now;
                import.Add(phone, state.DBFieldName ?? state.Name, Convert.ToInt32(row["ChannelExecutionId"]), eventDate);
                imported++;
            }

            // Import runs only when at least one row was added, while TidyUp runs in every case
            // once the import object exists.
            if (imported > 0)
            {
                import.Import();
            }
            import.TidyUp();
        }

        private static ChannelFulfillmentState GetTrackingState(ChannelmPulse channel, string action)
        {
            if (string.IsNullOrWhiteSpace(action))
            {
                return null;
            }

            // The action is trimmed and lowercased before matching: "STOP " maps to Unsubscribed,
            // and "mo" or "reply" map to MobileOriginated. An unmatched action is used trimmed but
            // with its case kept.
            var stateName = action.Trim().ToLowerInvariant() switch
            {
                "stop" or "unsubscribe" or "optout" or "opt-out" => StandardStrings.Unsubscribed,
                "help" => "Help",
                "start" or "subscribe" => "Start",
                "mo" or "reply" => "MobileOriginated",
                _ => action.Trim()
            };

            // A name with no state, or a state that is not a ChannelFulfillmentState, gives null,
            // and the caller then skips the row.
            return channel.ChannelFulfillmentStates.GetStateOnDBName(stateName) as ChannelFulfillmentState;
        }

        /// <summary>
        /// Sets the Sent and Send Failure metrics of each activity to the totals its event uploads
        /// recorded in the send lookup.
        /// </summary>
        public static void ImportSendLevelReportingData(ChannelmPulse channel, InteractionWorkflowDataContext dataContext, List<ChannelExecution> activities, DatabaseAdapterObjects databaseObjects, string operationConnectionString)
        {
            if (activities == null || activities.Count == 0 || databaseObjects.IsDocumentDatabaseMode)
            {
                return;
            }

            CreateSendLookupTable(databaseObjects);
            var lookup = TableName(databaseObjects, GetSendLookupTable(databaseObjects.QueryGenerator));
            // The metrics are found by name. A metric the channel lacks is not updated, while the
            // other one still is.
            var sentMetric = channel.ChannelFulfillmentMetrics.InitialStates.FirstOrDefault(s => s.Name == StandardStrings.Sent);
            var failedMetric = channel.ChannelFulfillmentMetrics.InitialStates.FirstOrDefault(s => s.Name == "Send Failure");
            foreach (var execution in activities)
            {
                try
                {
                    // The rows are filtered by execution and by the channel ID string, which
                    // matches the form AddToSendLookup stores.
                    var totals = Query(databaseObjects, null,
                        $"SELECT SUM(Sent), SUM(Error) FROM {lookup} WHERE ChannelExecutionId = @channelExecutionId AND ChannelId = @channelId",
                        ("@channelExecutionId", execution.ChannelExecutionID), ("@channelId", channel.ID.ToString()));
                    // An activity with no recorded sends has a NULL sum, and it is skipped without
                    // touching its metrics.
                    if (totals.Rows.Count == 0 || totals.Rows[0][0] == DBNull.Value)
                    {
                        continue;
                    }

                    if (sentMetric != null)
                    {
                        PlanFulfillmentHelper.UpdateStateResults(dataContext, execution, sentMetric.ID, sentMetric.Name, channel.Name, Convert.ToDecimal(totals.Rows[0][0]));
                    }
                    if (failedMetric != null && totals.Rows[0][1] != DBNull.Value)
                    {
                        PlanFulfillmentHelper.UpdateStateResults(dataContext, execution, failedMetric.ID, failedMetric.Name, channel.Name, Convert.ToDecimal(totals.Rows[0][1]));
                    }
                    // Changes are submitted for each activity, so a failure on one activity does
                    // not discard the updates already made for the others.
                    dataContext.SubmitChanges();
                }
                catch (Exception ex)
                {
                    // The error is logged and the loop moves on to the next activity.
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

        #endregion
    }
}
