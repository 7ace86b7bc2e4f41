/*
 * Creates an email send definition through the ExactTarget SOAP client, then either schedules it
 * or starts it at once, and returns the ID of the resulting task. It first looks up a send
 * classification by name. It then builds the definition from the channel and template settings,
 * submits it, and re-reads the stored object, either from the create result or by polling when
 * asynchronous processing is on. It reads `_email` and `DataExtensionObjectID`, which it does not
 * set itself. It writes `_emailSendDefinition`, `EmailSendDefinitionKey` and, for scheduled sends,
 * `_scheduledDate`. Any exception is logged and rethrown.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using System;
using System.Linq;
using Globals = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ActionInstanceExactTargetEmail : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Creates the email send definition using the Exact Target API.
        /// </summary>
        /// <param name="client">The current SOAP client.</param>
        /// <param name="channel">The email channel to use to obtain settings from.</param>
        /// <param name="template">The email template all samples will use.</param>
        /// <param name="description">The description.</param>
        /// <param name="isTest">
        /// Pass TRUE if this is creating a test send definition, meaning open/click tracking should be suppressed.
        /// </param>
        /// <param name="schedule">The schedule to send at.</param>
        private string CreateEmailSendDefinition(SoapClient client, ChannelExactTargetEmail channel, EmailTemplate template, string description, bool isTest, ChannelDeliverySchedule schedule)
        {
            // Every exception, including the not-found ones thrown further down, passes through
            // the catch below, which logs it before rethrowing.
            try
            {
                LogCurrentActivity(Globals.CreatingEmailSendDefinition);

                // Only an effective purpose of Marketing selects the marketing classification
                // name; any other purpose falls back to the operational one.
                var sendClassificationName = channel.GetEffectiveOfferPurpose(template) == MessageType.Marketing ? channel.MarketingSendClassification : channel.OperationalSendClassification;
                var retrieveSendClassificationRequest = new RetrieveRequest
                {
                    ObjectType = "SendClassification",
                    Properties = new string[] { "ObjectID", "Name", "Description", "CustomerKey", "SenderProfile.CustomerKey", "Client.ID", "Client.PartnerClientKey", "PartnerKey" },
                    Filter = new SimpleFilterPart
                    {
                        Property = "Name",
                        SimpleOperator = SimpleOperators.equals,
                        Value = new[] { sendClassificationName }
                    }
                };
                // The filter matches the classification name exactly, and the results come back
                // through the out parameter.
                ExactTargetHelper.PerformRetrieveRequest(this, client, retrieveSendClassificationRequest, 1, channel.APICallRetryPeriod, "Send classification", out var retrieveSendClassificationResults);
                if (retrieveSendClassificationResults != null && retrieveSendClassificationResults.Any())
                {
                    // If several classifications share the name, only the first returned one is
                    // attached to the definition.
                    var sendClassification = retrieveSendClassificationResults.First() as SendClassification;

                    // Name and CustomerKey are two separate fresh GUIDs, so each call creates a
                    // new definition rather than reusing one. The CustomerKey is later used to
                    // find the definition in asynchronous mode and is exposed as
                    // EmailSendDefinitionKey. IsMultipart set here is overwritten below.
                    this._emailSendDefinition = new EmailSendDefinition
                    {
                        Name = Guid.NewGuid().ToString(),
                        Email = this._email,
                        Description = description,
                        SendClassification = sendClassification,
                        SendDefinitionList = new SendDefinitionList[1],
                        IsMultipart = true,
                        IsMultipartSpecified = true,
                        CustomerKey = Guid.NewGuid().ToString(),
                        SuppressTracking = isTest,
                        SuppressTrackingSpecified = true,
                        DeduplicateByEmail = channel.DedupeByEmail,
                        DeduplicateByEmailSpecified = true,
                        IsSendLogging = channel.IsSendLoggingEnabled,
                        IsSendLoggingSpecified = true
                    };

                    // The definition has a single source list, whose recipients come from the
                    // custom object identified by DataExtensionObjectID.
                    this._emailSendDefinition.SendDefinitionList[0] = new SendDefinitionList
                    {
                        SendDefinitionListType = SendDefinitionListTypeEnum.SourceList,
                        SendDefinitionListTypeSpecified = true,
                        DataSourceTypeID = DataSourceTypeEnum.CustomObject,
                        DataSourceTypeIDSpecified = true,
                        CustomObjectID = this.DataExtensionObjectID,
                    };

                    // If the template defines a BCC override use it.
                    var bccEmail = string.Empty;
                    // Precedence example: if the override flag is on but the override address is
                    // blank, neither branch assigns, so no BCC is sent even when the channel has a
                    // default address.
                    if (template.IsBCCOverridden && !string.IsNullOrWhiteSpace(template.BCCEmailOverride))
                    {
                        bccEmail = template.BCCEmailOverride;
                    }
                    // Otherwise use any default BCC setting defined on the channel.
                    else if (!template.IsBCCOverridden && !string.IsNullOrWhiteSpace(channel.BCCEmail))
                    {
                        bccEmail = channel.BCCEmail;
                    }

                    // BccEmail stays unset when neither source supplies a non-blank address.
                    if (!string.IsNullOrWhiteSpace(bccEmail))
                    {
                        this._emailSendDefinition.BccEmail = bccEmail;
                    }

                    // Configure sender.
                    var sender = new SenderProfile();
                    // Dynamic sender details need both attributes. If either is null, the static
                    // name and address are used instead. Dynamic values become personalization
                    // tokens, so a reformatted attribute name X is sent as "%%X%%".
                    if (template.UseDynamicSenderDetails && template.SenderAddressAttribute != null && template.SenderNameAttribute != null)
                    {
                        sender.FromName = string.Format("%%{0}%%", ReformatAttributeName(template.SenderNameAttribute));
                        sender.FromAddress = string.Format("%%{0}%%", ReformatAttributeName(template.SenderAddressAttribute));
                    }
                    else
                    {
                        sender.FromName = template.SenderName;
                        sender.FromAddress = template.SenderAddress;
                    }

                    this._emailSendDefinition.SenderProfile = sender;

                    // If the user has specified both text and HTML, then the email is multipart, otherwise it isn't.
                    if (template.TextContent != null && template.HTMLContent != null && template.ContentMode == MultiPartMode.MultiPart)
                    {
                        this._emailSendDefinition.IsMultipart = true;
                    }
                    else
                    {
                        this._emailSendDefinition.IsMultipart = false;
                    }
                    this._emailSendDefinition.IsMultipartSpecified = true;

                    // 3.2.0: Save the send definition to the specified data folder.
                    if (channel.SelectedSendDefinitionDataFolder is SendDefinitionDataFolder selectedSendDefinitionDataFolder)
                    {
                        // The category is set only when the channel's selected folder is a
                        // SendDefinitionDataFolder; otherwise CategoryID is left unspecified.
                        this._emailSendDefinition.CategoryID = selectedSendDefinitionDataFolder.FolderId;
                        this._emailSendDefinition.CategoryIDSpecified = true;

                        LogCurrentActivity($"Send definition '{this._emailSendDefinition.Name}' will be saved to '{channel.SelectedSendDefinitionDataFolderFormattedName}' data folder");
                    }

                    // In asynchronous mode the create call yields a request ID rather than the
                    // stored object, which is why the branch below polls for it.
                    var createResults = ExactTargetHelper.PerformCreateRequest(this, client, new[] { this._emailSendDefinition }, 1, channel.APICallRetryPeriod, channel.EnableAsynchronousProcessing, out var error1, out var requestID1);
                    // The error and results are passed to the error handler before
                    // createResults.First() is read.
                    ExactTargetHelper.HandleExactTargetError(error1, createResults, "creating email send defintion");

                    if (!channel.EnableAsynchronousProcessing)
                    {
                        // In synchronous mode the object returned in the first create result
                        // replaces the locally built definition.
                        this._emailSendDefinition = createResults.First().Object as EmailSendDefinition;
                    }
                    else
                    {
                        // In asynchronous mode the definition is fetched by request ID and
                        // CustomerKey, polling within the channel's polling timeout.
                        this._emailSendDefinition = ExactTargetHelper.TryRetrieveEmailSendDefinition(requestID1!, this._emailSendDefinition.CustomerKey, this, client, channel.APICallRetryPeriod, channel.AsynchronousCallPollingTimeout);
                    }

                    // Restore the sender profile and classification if they were not returned with the send definition.
                    if (this._emailSendDefinition?.SenderProfile == null)
                    {
                        // The sender built above is reattached so that the schedule or start call
                        // below carries it.
                        this._emailSendDefinition.SenderProfile = sender;
                    }
                    this._emailSendDefinition.SendClassification ??= sendClassification;

                    // The stored CustomerKey identifies this definition to other members of the
                    // class.
                    this.EmailSendDefinitionKey = this._emailSendDefinition.CustomerKey;
                    LogCurrentActivity(string.Format(Globals.CreatedEmailSendDefinition, this._emailSendDefinition.CustomerKey));

                    // If the user has configured a schedule on the channel, we need to schedule the email
                    // in the Exact Target system.
                    if (schedule != null && schedule.GetNextUTCFireTime() > DateTime.UtcNow)
                    {
                        // Scheduling happens only when the next fire time is strictly later than
                        // now. A null schedule or a past fire time falls through to an immediate
                        // send. A daily recurrence that ends after one occurrence produces a
                        // single send at StartDateTime.
                        var schedule1 = new ScheduleDefinition
                        {
                            RecurrenceType = RecurrenceTypeEnum.Daily,
                            RecurrenceTypeSpecified = true,
                            RecurrenceRangeType = RecurrenceRangeTypeEnum.EndAfter,
                            RecurrenceRangeTypeSpecified = true,
                            Occurrences = 1,
                            OccurrencesSpecified = true,
                            StartDateTime = schedule.GetNextUTCFireTime(),
                            StartDateTimeSpecified = true,
                        };
                        // The UTC start time is recorded in `_scheduledDate` for the rest of the
                        // class.
                        this._scheduledDate = schedule1.StartDateTime;

                        schedule1.Recurrence = new DailyRecurrence()
                        {
                            DailyRecurrencePatternType = DailyRecurrencePatternTypeEnum.Interval,
                            DailyRecurrencePatternTypeSpecified = true,
                            DayInterval = 1,
                            DayIntervalSpecified = true
                        };

                        // The schedule request is sent directly on the client with the "start"
                        // action, rather than through the helper's retry wrapper.
                        var scheduleResult = client.Schedule(
                            new ScheduleOptions(),
                            "start",
                            schedule1,
                            [this._emailSendDefinition],
                            out var error3, out var requestID3, out var overall3);
                        // The result is checked before its first entry is read.
                        ExactTargetHelper.HandleExactTargetError(error3, scheduleResult, "creating email send sechedule", requestID3);

                        var result = scheduleResult.First();
                        // The fire time is logged in the local time of the machine running the
                        // process, not in UTC.
                        LogCurrentActivity(string.Format(Globals.ScheduledFireTimeServerTime, schedule1.StartDateTime.ToLocalTime().ToLongDateString(), schedule1.StartDateTime.ToLocalTime().ToLongTimeString()));
                        LogCurrentActivity(string.Format(Globals.ScheduledSendID, result.Task.ID));

                        // For scheduled sends, the returned ID belongs to the scheduled task.
                        return result.Task.ID;
                    }
                    else
                    {
                        // Without a future schedule, the definition is started at once through the
                        // helper.
                        var performSendResults = ExactTargetHelper.PerformTaskStartRequest(this, client, [this._emailSendDefinition], "start", 1, channel.APICallRetryPeriod, false, out var error4, out var requestID4, out var overall4);
                        ExactTargetHelper.HandleExactTargetError(error4, performSendResults, Globals.PerformingSend, requestID4);
                        TaskResult taskResult = null;
                        if (performSendResults != null && performSendResults.Any())
                        {
                            taskResult = performSendResults[0].Task;
                        }
                        // Both a null or empty result set and a first result with no Task end up
                        // here and raise the no-results exception, named after the definition.
                        if (taskResult == null)
                        {
                            throw ExactTargetPelneRexException.NoEmailSendResultsFound(this._emailSendDefinition.Name);
                        }
                        LogCurrentActivity(string.Format(Globals.EmailSentSendID, taskResult.ID));

                        return taskResult.ID;
                    }
                }
                else
                {
                    // Reached when no send classification with the selected name exists, so no
                    // definition is created.
                    throw ExactTargetPelneRexException.SendClassificationNotFound(sendClassificationName);
                }
            }
            catch (Exception e)
            {
                // A bare throw follows the logging, which keeps the original stack trace for the
                // caller.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
