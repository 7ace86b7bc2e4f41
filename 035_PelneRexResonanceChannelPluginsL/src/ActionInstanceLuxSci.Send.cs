namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Resonance.ChannelPlugins.LuxSci.Api;
    using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
    using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;

    /// <summary>
    /// The send side of the LuxSci action (written from its callers): the batches built by the
    /// merge (SendArgument: one sender/body group) go to LuxSci's send API as one request per
    /// batch, one message per recipient, each with the LuxSci template and the recipient's merged
    /// data; the "chid" header (channel execution_offer template instance_channel_contact) lets the
    /// tracking import match the report rows. Batches of a non-dataflow send that fail are kept in
    /// the channel's recovery folder and sent first by the next run.
    /// </summary>
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        private const string TrackingHeaderName = "chid";
        private const string RecoveryFileExtension = ".json";
        private const int MaxSendRetryLogEntries = 20;

        /// <summary>
        /// The recovery files of the batches read back by TryRetrieveRecoveryContent (by instance):
        /// a file is deleted once its batch is sent, so a batch that fails again stays for the next run.
        /// </summary>
        private readonly Dictionary<SendArgument, (string Name, Action Delete)> _recoveredBatchFiles = new(ReferenceEqualityComparer.Instance);

        /// <summary>
        /// Template group key, e.g. NORTALIA_42_1007_3fa_9c1: the offer template instance and channel
        /// execution IDs plus the first three characters of the channel and client GUIDs. Without an
        /// instance ID a fresh GUID is returned, so a stored template is never found.
        /// </summary>
        private string ExpectedActivityName
        {
            get
            {
                if (OfferTemplateInstanceID > 0)
                {
                    var sb = new StringBuilder(128);
                    sb.Append($"NORTALIA_{OfferTemplateInstanceID}_{ChannelExecutionID}");

                    var anAction = (ActionChannelExecution)ProcessAction;
                    if (anAction.Channel != null)
                    {
                        sb.Append('_');
                        sb.Append(anAction.Channel.ID.ToString().Substring(0, 3));
                    }

                    var clientId = GetCurrentClientId();
                    if (clientId != Guid.Empty)
                    {
                        sb.Append('_');
                        sb.Append(clientId.ToString().Substring(0, 3));
                    }

                    return sb.ToString();
                }

                return Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// Uses the dataflow's ClientID when there is one and otherwise the thread's client ID.
        /// </summary>
        private Guid GetCurrentClientId()
        {
            if (ProcessInstance is not IProcessInstanceDataflow processInstance)
            {
                return ClientDetails.ThreadClientID;
            }

            return processInstance.ClientID ?? ClientDetails.ThreadClientID;
        }

        /// <summary>
        /// The merge options of the templates: the templates themselves, the offer template (its
        /// date format), and the custom formatting functions each template uses, by template tag.
        /// </summary>
        private MailMergeParameters GetPersonalizeContentConfigurationOptions(IEnumerable<PersonalizeContentTemplate>? templates)
        {
            var action = (ActionChannelExecution)ProcessAction;
            var formattingFunctions = new List<CustomFormattingFunc>();
            foreach (var template in templates ?? [])
            {
                LuxSciHelper.ReTaggedAllFormatting(template.Source, template.Tag, out var found);
                formattingFunctions.AddRange(found);
            }

            return new MailMergeParameters
            {
                Templates = templates,
                IsTest = IsTestFulfillmentInstance,
                EmailOfferEmailTemplate = action.OfferTemplate as EmailTemplate,
                Channel = action.Channel as ChannelLuxSci,
                FormattingFunctions = formattingFunctions,
                ChannelExecutionId = ChannelExecutionID,
                CurrentClientId = GetCurrentClientId()
            };
        }

        /// <summary>
        /// The templates of the email (Html, Text, TextSubject; an empty part is left out). At least
        /// one body is required.
        /// </summary>
        private List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
        {
            var action = (ActionChannelExecution)ProcessAction;
            var channel = (ChannelLuxSci)action.Channel;
            var template = (EmailTemplate)action.OfferTemplate;

            var email = CreateEmail(channel, template, IsTestFulfillmentInstance);
            if (string.IsNullOrEmpty(email.HtmlBody) && string.IsNullOrEmpty(email.TextBody))
            {
                throw LuxSciPelneRexException.NoMailMergeHasBeenGeneratedSendingWillBeTerminated();
            }

            var result = new List<PersonalizeContentTemplate>();
            if (!string.IsNullOrEmpty(email.HtmlBody))
            {
                result.Add(PersonalizeContentTemplate.Create("Html", email.HtmlBody));
            }

            if (!string.IsNullOrEmpty(email.TextBody))
            {
                result.Add(PersonalizeContentTemplate.Create("Text", email.TextBody));
            }

            if (!string.IsNullOrEmpty(email.TextSubject))
            {
                result.Add(PersonalizeContentTemplate.Create("TextSubject", email.TextSubject));
            }

            return result;
        }

        /// <summary>
        /// SHA-256 of the UTF-8 bytes as lowercase hex.
        /// </summary>
        private static string ToSha256(string value)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(value ?? string.Empty))).ToLowerInvariant();
        }

        /// <summary>
        /// Writes the retry policy of the send to the execution log.
        /// </summary>
        private void ReportSendRetryPolicy(MailMergeParameters parameters)
        {
            var channel = parameters.Channel;
            if (channel == null)
            {
                return;
            }

            parameters.UpdateLog?.Report(
                $"Send retry policy: up to {Convert.ToInt32(channel.ApiCallMaxRetry)} retries per request (401/429 and transport errors), " +
                $"request timeout {channel.RequestTimeout}s; a send whose outcome is unknown is checked against the sent report and not re-posted.");
        }

        /// <summary>
        /// Counts the transport retries of the send requests (the API client reports each one).
        /// </summary>
        private void OnSendRetryObserved(int retryAttempt, int maximumRetryCount, string? reason)
        {
            Interlocked.Increment(ref _sendRetryAttempts);
            if (retryAttempt <= 1)
            {
                Interlocked.Increment(ref _sendRetriedCalls);
            }

            if (!string.IsNullOrWhiteSpace(reason))
            {
                Volatile.Write(ref _lastSendRetryReason, reason);
            }

            if (Interlocked.Increment(ref _sendRetryLogEntries) <= MaxSendRetryLogEntries)
            {
                LogCurrentActivity($"LuxSci send retry {retryAttempt}/{maximumRetryCount}: {reason}", true);
            }
        }

        /// <summary>
        /// The chid header of one recipient: the execution's email id and the contact id ('_' written
        /// as '+'), the four parts EmailReportData reads back.
        /// </summary>
        private static string GetTrackingId(string emailId, string? rpContactId)
        {
            return emailId + "_" + (rpContactId ?? string.Empty).Replace('_', '+');
        }

        /// <summary>
        /// The send request of one batch: one message per recipient, with the LuxSci template, the
        /// recipient's merged data and headers.
        /// </summary>
        private static NonSecureEmail BuildSendRequest(ChannelLuxSci channel, int templateId, string emailId, bool addTrackingHeaders, Contact contact)
        {
            var bcc = string.IsNullOrWhiteSpace(contact.BccAddress)
                ? null
                : contact.BccAddress.Split([',', ';'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

            var messages = new List<EmailRequest>();
            foreach (var recipient in contact.RecipientData)
            {
                var data = recipient.ContentBytes != null
                    ? LuxSciHelper.DecompressString(recipient.ContentBytes)
                    : recipient.Content;

                var headers = new List<string[]>();
                if (addTrackingHeaders)
                {
                    headers.Add([TrackingHeaderName, GetTrackingId(emailId, recipient.RpContactId)]);
                }

                foreach (var header in recipient.CustomHeaders ?? [])
                {
                    if (!string.IsNullOrEmpty(header.CustomHeaderName))
                    {
                        headers.Add([header.CustomHeaderName, header.CustomHeaderValue ?? string.Empty]);
                    }
                }

                messages.Add(new EmailRequest
                {
                    FromAddress = contact.FromAddress,
                    FromName = contact.FromName,
                    ReplyAddress = contact.ReplyToAddress,
                    To = [recipient.ContentId],
                    Bcc = bcc,
                    Template = templateId.ToString(),
                    TemplateData = string.IsNullOrEmpty(data) ? new JObject() : JToken.Parse(data),
                    Headers = headers.ToArray()
                });
            }

            return new NonSecureEmail
            {
                Messages = messages.ToArray(),
                SandBox = AppSettingsConfig.Plugins.LuxSci.IsSandboxMode ? 1 : 0
            };
        }

        /// <summary>
        /// Sends the batches, at most requestCount requests at a time per LuxSci account. A batch
        /// whose send outcome is unknown is looked up in the sent report and counted as sent when
        /// found; it is never posted twice. With isTestAndOpsDisabled (a real send) the cached
        /// counters are updated and a sent batch leaves the in-flight list.
        /// </summary>
        private async Task<SendRequest> ExecuteSend(
            ChannelLuxSci? channel,
            int templateId,
            string emailId,
            bool addTrackingHeaders,
            SendArgument[] sendArguments,
            EmailTemplate? emailTemplate,
            bool isTestAndOpsDisabled,
            int requestCount,
            CancellationToken cancellationToken)
        {
            var result = new SendRequest();
            if (channel == null)
            {
                result.Logs.Add("No LuxSci channel to send with");
                return result;
            }

            if (templateId == 0)
            {
                throw LuxSciPelneRexException.TemplateIDIsMissing();
            }

            var limiter = accountSendLimiter.GetOrAdd(channel.Host + "|" + channel.UserName, _ => new SemaphoreSlim(Math.Max(1, requestCount)));
            var userApi = new UserApiWrapper(channel) { OnSendRetryObserved = OnSendRetryObserved };

            foreach (var sendArgument in sendArguments)
            {
                if (cancellationToken.IsCancellationRequested || _isCancelSend)
                {
                    result.IsCancelled = true;
                    break;
                }

                var contact = sendArgument.ContactData;
                if (sendArgument.IsCompleted || contact == null || contact.RecipientData.Count == 0)
                {
                    continue;
                }

                var request = BuildSendRequest(channel, templateId, emailId, addTrackingHeaders, contact);
                sendArgument.TrackingIdSample ??= GetTrackingId(emailId, contact.RecipientData[0].RpContactId);

                var isSent = false;
                if (sendArgument.Outcome == SendOutcome.Unknown)
                {
                    // A recovered batch whose earlier send may have gone through: look it up first.
                    var verified = await VerifyResend(userApi, sendArgument).ConfigureAwait(false);
                    if (verified == VerifiedResendOutcome.Sent)
                    {
                        isSent = true;
                    }
                    else if (verified == VerifiedResendOutcome.Unknown)
                    {
                        result.Logs.Add($"Batch number [{sendArgument.BatchNumber}]: the outcome of the earlier send is still unknown; not sent again");
                        CountFailedBatch(result, sendArgument, isTestAndOpsDisabled);
                        continue;
                    }
                }

                if (!isSent)
                {
                    sendArgument.FirstAttemptUtc ??= DateTime.UtcNow;
                    await limiter.WaitAsync(cancellationToken).ConfigureAwait(false);
                    try
                    {
                        isSent = await userApi.SendMail(request).ConfigureAwait(false);
                        sendArgument.Outcome = isSent ? sendArgument.Outcome : SendOutcome.NotSent;
                    }
                    catch (LuxSciSendOutcomeUnknownException unknown)
                    {
                        sendArgument.Outcome = SendOutcome.Unknown;
                        result.Logs.Add($"Batch number [{sendArgument.BatchNumber}]: {unknown.Message}");
                        isSent = await VerifyResend(userApi, sendArgument).ConfigureAwait(false) == VerifiedResendOutcome.Sent;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        sendArgument.Outcome = SendOutcome.NotSent;
                        result.Logs.Add($"Batch number [{sendArgument.BatchNumber}] failed to send: {ex.GetBaseException().Message}");
                    }
                    finally
                    {
                        limiter.Release();
                    }
                }

                if (isSent)
                {
                    result.SuccessCount++;
                    result.RecipientCounter += contact.RecipientData.Count;
                    Interlocked.Increment(ref _batchCompleted);
                    if (isTestAndOpsDisabled)
                    {
                        SetBatchCounters(1, 0);
                        RemoveInflight(sendArgument.BatchNumber);
                    }
                }
                else
                {
                    CountFailedBatch(result, sendArgument, isTestAndOpsDisabled);
                }
            }

            result.IsCompleted = !result.IsCancelled;
            return result;
        }

        private void CountFailedBatch(SendRequest result, SendArgument sendArgument, bool isTestAndOpsDisabled)
        {
            result.ErrorCount++;
            Interlocked.Increment(ref _batchFailed);
            if (isTestAndOpsDisabled)
            {
                SetBatchCounters(0, 1);
            }
        }

        /// <summary>
        /// Looks the batch up in LuxSci's sent report (its sample tracking id, after its first
        /// attempt): Sent when found, NotSent when not, Unknown when the report cannot be read.
        /// </summary>
        private static async Task<VerifiedResendOutcome> VerifyResend(UserApiWrapper userApi, SendArgument sendArgument)
        {
            if (string.IsNullOrEmpty(sendArgument.TrackingIdSample))
            {
                return VerifiedResendOutcome.Unknown;
            }

            try
            {
                var isFound = await userApi.IsMessageInSentReport(
                    sendArgument.TrackingIdSample,
                    (sendArgument.FirstAttemptUtc ?? DateTime.UtcNow).AddMinutes(-1)).ConfigureAwait(false);
                return isFound ? VerifiedResendOutcome.Sent : VerifiedResendOutcome.NotSent;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return VerifiedResendOutcome.Unknown;
            }
        }

        /// <summary>
        /// Sends every batch waiting in the send queue (built by BuildContacts or recovered), in
        /// waves of MaxDegreeOfParallelism. With storeRecovery, a batch that fails is kept in the
        /// recovery folder for the next run. isCompleted turns false when the run is stopped.
        /// </summary>
        private void ExecuteSendArguments(ref bool isCompleted, EmailTemplate? emailTemplate, ChannelLuxSci channel, bool isTest, bool isOperationalActivity = false, bool storeRecovery = true)
        {
            if (_sendConcurrentQueue == null || _sendConcurrentQueue.IsEmpty)
            {
                return;
            }

            var emailId = $"{ChannelExecutionID}_{OfferTemplateInstanceID}_{channel.ID:N}";
            var isTestAndOpsDisabled = !isTest && !isOperationalActivity;
            var requestCount = Math.Max(1, AppSettingsConfig.Plugins.LuxSci.MaxConcurrentApiRequestsPerAccount);
            var maxDegreeOfParallelism = Math.Max(1, AppSettingsConfig.Plugins.LuxSci.MaxDegreeOfParallelism);

            var batches = new List<SendArgument>();
            while (_sendConcurrentQueue.TryDequeue(out var sendArgument))
            {
                if (!sendArgument.IsCompleted && sendArgument.ContactData != null)
                {
                    batches.Add(sendArgument);
                }
            }

            var contactsSent = 0;
            foreach (var wave in batches.Chunk(maxDegreeOfParallelism))
            {
                if (!PerformProgressCheck())
                {
                    isCompleted = false;
                    // The batches not sent yet are kept for the next run.
                    if (storeRecovery)
                    {
                        StoreRecoveryContent(channel, batches.SkipWhile(b => !wave.Contains(b)));
                    }

                    return;
                }

                var tasks = wave
                    .Select(sendArgument => Task.Run(() => ExecuteSend(channel, TemplateId, emailId, true, [sendArgument], emailTemplate, isTestAndOpsDisabled, requestCount, CancellationToken.None)))
                    .ToArray();
                Task.WaitAll(tasks);

                for (var i = 0; i < wave.Length; i++)
                {
                    var sendResult = tasks[i].Result;
                    _batchCounter++;
                    contactsSent += sendResult.RecipientCounter;
                    foreach (var entry in sendResult.Logs)
                    {
                        LogCurrentActivity(entry, true);
                    }

                    if (sendResult.ErrorCount > 0 && storeRecovery)
                    {
                        StoreRecoveryContent(channel, [wave[i]]);
                    }
                    else if (sendResult.ErrorCount == 0 && _recoveredBatchFiles.Remove(wave[i], out var recoveredFile))
                    {
                        DeleteRecoveryFile(recoveredFile.Name, recoveredFile.Delete);
                    }
                }
            }

            LogCurrentActivity($"{contactsSent} recipient(s) sent in {batches.Count} batch(es)", true);
        }

        /// <summary>
        /// The recovery file name of a batch of this execution.
        /// </summary>
        private string GetRecoveryFilePrefix() => $"LuxSci_Recovery_{ChannelExecutionID}_{OfferTemplateInstanceID}_";

        /// <summary>
        /// Keeps the batches in the channel's recovery folder (the file volume folder or the
        /// external content folder), one JSON file each, and flags the cache so the next run reads
        /// them back.
        /// </summary>
        private void StoreRecoveryContent(ChannelLuxSci channel, IEnumerable<SendArgument> sendArguments)
        {
            foreach (var sendArgument in sendArguments)
            {
                try
                {
                    var fileName = GetRecoveryFilePrefix() + sendArgument.BatchNumber + "_" + Guid.NewGuid().ToString("N") + RecoveryFileExtension;
                    var json = JsonConvert.SerializeObject(sendArgument);
                    if (channel.UseFileVolume)
                    {
                        Directory.CreateDirectory(channel.FileVolumeRecoveryFolderPath);
                        System.IO.File.WriteAllText(Path.Combine(channel.FileVolumeRecoveryFolderPath, fileName), json, Encoding.UTF8);
                    }
                    else
                    {
                        var connector = GetRecoveryConnector(channel);
                        using var stream = new MemoryStream(Encoding.UTF8.GetBytes(json));
                        connector.UploadFileStream(channel.RecoveryFolder.GetFolderItem(), fileName, stream, false);
                    }

                    SetRecoveryContentFlag();
                    LogCurrentActivity($"Batch number [{sendArgument.BatchNumber}] kept for recovery ({fileName})", true);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    LogCurrentActivity($"Batch number [{sendArgument.BatchNumber}] could not be kept for recovery: {ex.Message}", true);
                }
            }
        }

        private IContentManagementConnector GetRecoveryConnector(ChannelLuxSci channel)
        {
            return _recoveryContentManagementConnector ??= LuxSciHelper.GetContentManagementConnector(
                channel.RecoveryFolder.ConnectorID,
                ProcessInstance.OperationalDatabase.ConnectionString);
        }

        /// <summary>
        /// Reads the batches an earlier run of this execution kept for recovery and queues them for
        /// sending: a batch whose earlier outcome is unknown is looked up in the sent report first
        /// and dropped when it was sent, kept when that cannot be told. A dropped file is deleted at
        /// once, a queued one when its batch is sent (a failed delete is listed in
        /// FailedRecoveryDelete).
        /// </summary>
        private bool TryRetrieveRecoveryContent(out string message)
        {
            var action = (ActionChannelExecution)ProcessAction;
            var channel = (ChannelLuxSci)action.Channel;

            if (!GetCacheInfo().TryGetValue("RecoveryContent", out var flag) || flag != 1)
            {
                message = "No recovered batch records";
                return false;
            }

            _sendConcurrentQueue ??= new System.Collections.Concurrent.ConcurrentQueue<SendArgument>();
            var userApi = new UserApiWrapper(channel);
            int queued = 0, dropped = 0, kept = 0;

            foreach (var (name, read, delete) in GetRecoveryFiles(channel))
            {
                try
                {
                    var sendArgument = JsonConvert.DeserializeObject<SendArgument>(read());
                    var decision = RecoveredBatchDecision.Enqueue;
                    if (sendArgument?.ContactData == null)
                    {
                        decision = RecoveredBatchDecision.Drop;
                    }
                    else if (sendArgument.Outcome == SendOutcome.Unknown)
                    {
                        var verified = VerifyResend(userApi, sendArgument).ConfigureAwait(false).GetAwaiter().GetResult();
                        decision = verified switch
                        {
                            VerifiedResendOutcome.Sent => RecoveredBatchDecision.Drop,
                            VerifiedResendOutcome.NotSent => RecoveredBatchDecision.Enqueue,
                            _ => RecoveredBatchDecision.Keep
                        };
                        if (verified == VerifiedResendOutcome.NotSent)
                        {
                            sendArgument.Outcome = SendOutcome.NotSent;
                        }
                    }

                    if (decision == RecoveredBatchDecision.Keep)
                    {
                        kept++;
                        continue;
                    }

                    if (decision == RecoveredBatchDecision.Enqueue)
                    {
                        // The file stays until the batch is sent.
                        _recoveredBatchFiles[sendArgument!] = (name, delete);
                        EnqueueSendArgument(sendArgument!);
                        queued++;
                    }
                    else
                    {
                        dropped++;
                        DeleteRecoveryFile(name, delete);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    kept++;
                }
            }

            message = $"Recovered batch records: {queued} queued, {dropped} already sent, {kept} kept";
            return queued > 0;
        }

        private void DeleteRecoveryFile(string name, Action delete)
        {
            try
            {
                delete();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                _failedRecoveryDelete.Add(name);
            }
        }

        /// <summary>
        /// The recovery files of this execution: name, read and delete.
        /// </summary>
        private IEnumerable<(string Name, Func<string> Read, Action Delete)> GetRecoveryFiles(ChannelLuxSci channel)
        {
            var prefix = GetRecoveryFilePrefix();
            if (channel.UseFileVolume)
            {
                if (string.IsNullOrWhiteSpace(channel.FileVolumeRecoveryFolderPath) || !Directory.Exists(channel.FileVolumeRecoveryFolderPath))
                {
                    yield break;
                }

                foreach (var path in Directory.GetFiles(channel.FileVolumeRecoveryFolderPath, prefix + "*" + RecoveryFileExtension))
                {
                    yield return (Path.GetFileName(path), () => System.IO.File.ReadAllText(path, Encoding.UTF8), () => System.IO.File.Delete(path));
                }

                yield break;
            }

            if (channel.RecoveryFolder == null)
            {
                yield break;
            }

            var connector = GetRecoveryConnector(channel);
            var rootFolderName = channel.RecoveryFolder.RootFolder?.ExternalID ?? channel.RecoveryRootFolder?.Name;
            var folderPath = channel.RecoveryFolder.FullPath;
            foreach (var fileObject in connector.GetFolderObjects(rootFolderName, folderPath))
            {
                var fileName = Path.GetFileName(fileObject.FilePath ?? string.Empty);
                if (!fileName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                var current = fileObject;
                yield return (
                    fileName,
                    () =>
                    {
                        using var reader = new StreamReader(connector.GetFileStream(current), Encoding.UTF8);
                        return reader.ReadToEnd();
                    },
                    () => connector.DeleteFilePath(rootFolderName, folderPath.TrimEnd('/') + "/" + fileName));
            }
        }
    }
}
