/*
 * Handles fulfillment for the SendGrid email channel: it sends rendered content, uploads marketing
 * contacts, records invalid-address counts, sends seed emails and logs a summary of the run.
 * GetPersonalizeContentCachedRecord turns one sampled record into a DataSourceRow of EmailData
 * fields, with flags for an invalid recipient or sender. GetPersonalizeContentConfigurationOptions
 * builds the MailMergeParameters that RenderPersonalizeContent and ProcessSeeds pass, with lists
 * of rows, to GeneratePersonalizeContent. ProcessSeeds builds its own rows from seeds, batches
 * them and sends them through SendEmail. Every override except InitializeProcessContacts logs any
 * exception as a business error through LoggerHelper and rethrows it unchanged.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PelneRex.Plugins.Exceptions;
using Shared = PelneRex.Plugins.Globalization.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;

public partial class ActionInstanceSendGrid : ActionInstanceChannelExecutionTemplatingBase
{
    /// <summary>
    /// Sends one piece of rendered content through the shared SendGrid web access instance, then
    /// stores it through TrySaveMailMergeContent. The second argument is false after a successful
    /// send and true after a failure, so the two cases are saved apart.
    /// </summary>
    public override void SendFulfillment(string content)
    {
        try
        {
            this.SendGridWebAccessInstance.Instance.Send(content);

            // Successfully sent email, save it
            this.TrySaveMailMergeContent(content, false);
        }
        catch (Exception exception)
        {
            // Saving the content happens before the rethrow, so failed content is stored as well;
            // the bare throw keeps the original stack trace for the caller.
            LoggerHelper.HandleException(exception, "Business Error");
            this.TrySaveMailMergeContent(content, true);
            throw;
        }
    }

    /// <summary>
    /// The result is whatever UploadMarketingContacts returns; failures are logged here and then
    /// passed on to the caller.
    /// </summary>
    protected override bool FulfillDataConnector()
    {
        try
        {
            return this.UploadMarketingContacts();
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Open pixel validation runs before any contacts are processed, so an exception from it stops
    /// the whole fulfillment execution.
    /// </summary>
    protected override void InitializeFulfillmentExecution()
    {
        try
        {
            // validate open pixel event tracking
            this.ValidateOpenPixel();
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// The base initialisation runs first. The two settings checks below only write an activity log
    /// entry and change no state in this method. If both settings are on, only the "turned off"
    /// message is logged, because the first return ends the method.
    /// </summary>
    protected override void InitializeProcessContacts()
    {
        base.InitializeProcessContacts();

        // check operational settings
        if (AppSettingsConfig.Plugins.SendGrid.DisableSendEmailCampaign)
        {
            this.LogCurrentActivity(
                "Email campaign sending is currently turned off",
                true);
            return;
        }

        // check sandbox
        if (AppSettingsConfig.Plugins.SendGrid.EnableSandboxMode)
        {
            this.LogCurrentActivity(
                "Email campaign sending is in Sandbox mode",
                true);
            return;
        }
    }

    /// <summary>
    /// Records how many contacts were skipped for an invalid recipient or sender address against
    /// the channel execution record. If both counts are zero, it returns before opening a data
    /// context, so nothing is written.
    /// </summary>
    protected override void UpdateFulfillmentExecutionResult(PersonalizeContentCachedRecordReadResult readContactsResult)
    {
        try
        {
            var invalidContactValue = readContactsResult.InvalidContact;
            var invalidSenderValue = readContactsResult.InvalidSender;
            if (invalidContactValue == 0 && invalidSenderValue == 0)
            {
                return;
            }

            using var dataContext = new InteractionWorkflowDataContext(this.ProcessInstance.OperationalDatabase.ConnectionString, false);
            var channelExecutionObject = this.GetChannelExecutionObject(dataContext);
            // With no channel execution record, nothing is logged and no state results are
            // written.
            if (channelExecutionObject == null)
            {
                return;
            }

            // The casts require ProcessAction to be an ActionChannelExecution whose Channel is a
            // ChannelSendGrid; any other type throws InvalidCastException, which is logged and
            // rethrown below.
            var sendGridChannel = (ChannelSendGrid)((ActionChannelExecution)this.ProcessAction).Channel;

            // invalid contact address
            if (invalidContactValue > 0)
            {
                this.LogCurrentActivity(string.Format(Shared.SkippedInvalidEmailAddress, invalidContactValue));

                // update execution state
                PlanFulfillmentHelper.UpdateStateResults(
                    dataContext,
                    channelExecutionObject,
                    Guid.Parse("b263dfa4-bf49-416a-abdd-7d2fb572e20b"),
                    "Invalid Addresses",
                    sendGridChannel.Name,
                    invalidContactValue);
            }

            // invalid sender address
            if (invalidSenderValue > 0)
            {
                this.LogCurrentActivity(string.Format(Shared.SkippedWithInvalidSenderEmailAddress, invalidSenderValue));

                // update execution state
                PlanFulfillmentHelper.UpdateStateResults(
                    dataContext,
                    channelExecutionObject,
                    Guid.Parse("b263dfa4-bf49-416a-abdd-7d2fb572e20b"),
                    "Invalid Sender Addresses",
                    sendGridChannel.Name,
                    invalidSenderValue);
            }

            // One SubmitChanges persists both state updates together, after both have been queued
            // on the same data context.
            dataContext.SubmitChanges();
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Builds one merge row per valid seed, turns each full batch of rows into mailing list
    /// results, and finally sends all results in one SendEmail call. A null sequence does nothing;
    /// an empty one sends nothing, because no results are produced.
    /// </summary>
    protected override void ProcessSeeds(IEnumerable<Seed> seeds)
    {
        try
        {
            if (seeds == null)
            {
                return;
            }

            var actionChannelExecution = (ActionChannelExecution)this.ProcessAction;
            var sendGridChannel = (ChannelSendGrid)actionChannelExecution.Channel;
            var emailTemplate = (EmailTemplate)actionChannelExecution.OfferTemplate;
            var mailingListResults = new List<SendGrid.MailingList.MailingListResult>();
            var batchedMergeFields = new List<DataSourceRow>();
            var templates = this.GetPersonalizeContentTemplates(this.ContentTemplateGroupId?.ToString());
            var configurationOptions = (MailMergeParameters)this.GetPersonalizeContentConfigurationOptions(templates);

            var totalSeedsFound = 0;
            var invalidSeedContact = 0;
            var invalidSeedSender = 0;
            foreach (var seed in seeds)
            {
                totalSeedsFound++;
                var fields = new List<EmailData>();
                // Snapshot of the combined invalid count, compared after the attribute loop to
                // tell whether this seed was skipped.
                var invalidSeedCountBefore = invalidSeedContact + invalidSeedSender;

                // Replaces each seed value's attribute object with the exported attribute that has
                // the same ID, where one exists. This changes the seed objects themselves, so
                // later lookups see the exported attribute.
                if (this.HasDataflowTemplate)
                {
                    // replace the seed value attributes with the matching exported attributes
                    foreach (var seedValue in seed.Values)
                    {
                        var valueAtt =
                            this.ExportedAttributes.FirstOrDefault(rec => rec.ID.Equals(seedValue.Attribute.Attribute.ID)) ??
                            seedValue.Attribute.Attribute;

                        seedValue.Attribute.Attribute = valueAtt;
                    }
                }

                // The attribute list is rebuilt for every seed. An AttributeXML adds itself and
                // then its direct child attributes; other attributes are added once.
                var attributes = new List<IAttribute>();
                foreach (var attribute in this.ExportedAttributes)
                {
                    if (attribute is AttributeXML attributeXml)
                    {
                        attributes.Add(attributeXml);
                        attributes.AddRange(attributeXml.Attributes);
                    }
                    else
                    {
                        attributes.Add(attribute);
                    }
                }

                // Append test merge fields
                if (this.IsTestFulfillmentInstance)
                {
                    // Test runs also merge the attributes taken from the template's preview
                    // parameters.
                    var testParams = RetrieveAttributesBasedOnPreviewParameters(emailTemplate, this._attributeSwitchUniqueNameTracker, attributes);
                    if (testParams != null && testParams.Any())
                    {
                        attributes.AddRange(testParams);
                    }
                }

                foreach (var attribute in attributes)
                {
                    var isInstanceContactKey = false;
                    // The value is read by version control ID and name; the checks below call
                    // ToString on it, so they need a non-null value.
                    var value = seed.GetValue(attribute.VersionControlID, attribute.Name);
                    var reformattedAttributeName = this.ReformatAttributeName(attribute);

                    // if attribute is instance key
                    if (this.InstanceContactKey != null &&
                        attribute.DatabaseColumnName == this.InstanceContactKey.DatabaseColumnName)
                    {
                        isInstanceContactKey = true;

                        // if email address value is not valid, skip to next contact
                        if (string.IsNullOrWhiteSpace(value.ToString()) ||
                            !SendGridHelper.IsValidEmailAddress(value.ToString()) ||
                            !ChannelEmailBase.IsEmailAddressValid(value.ToString()))
                        {
                            invalidSeedContact++;
                            break;
                        }
                    }

                    var isReplySenderAddress = false;
                    var isNameSenderAddress = false;
                    // Reply-to and BCC matches are case-insensitive, and a missing attribute on
                    // the template gives false through the ?. and == true pattern.
                    var isReplyToName = emailTemplate.ReplyToNameAttribute?.DatabaseColumnName.Equals(reformattedAttributeName, StringComparison.InvariantCultureIgnoreCase) == true;
                    var isBccEmailAddress = emailTemplate.BccEmailAddressAttribute?.DatabaseColumnName.Equals(reformattedAttributeName, StringComparison.InvariantCultureIgnoreCase) == true;

                    // accounts for only if dynamic sender details is enabled
                    if (emailTemplate.UseDynamicSenderDetails)
                    {
                        // if attribute is from name
                        if (emailTemplate.SenderNameAttribute != null &&
                            emailTemplate.SenderNameAttribute.DatabaseColumnName == reformattedAttributeName)
                        {
                            isNameSenderAddress = true;
                        }

                        // if attribute is from address, validate address
                        if (emailTemplate.SenderAddressAttribute != null && emailTemplate.SenderAddressAttribute.DatabaseColumnName == reformattedAttributeName)
                        {
                            isReplySenderAddress = true;

                            // if sender address is not valid, skip to next contact
                            if (string.IsNullOrWhiteSpace(value.ToString()) ||
                                !SendGridHelper.IsValidEmailAddress(value.ToString()) ||
                                !ChannelEmailBase.IsEmailAddressValid(value.ToString()))
                            {
                                invalidSeedSender++;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // validate if static address is valid
                        if (!SendGridHelper.IsValidEmailAddress(emailTemplate.SenderAddress) ||
                            !ChannelEmailBase.IsEmailAddressValid(emailTemplate.SenderAddress))
                        {
                            invalidSeedSender++;
                            break;
                        }
                    }

                    var emailData = new EmailData(
                        reformattedAttributeName,
                        attribute.DataType,
                        value,
                        isReplySenderAddress,
                        isNameSenderAddress,
                        false,
                        isInstanceContactKey,
                        configurationOptions.TableAssetsAttributeNames,
                        isReplyToName,
                        isBccEmailAddress);

                    // Dates use the template's system date format and doubles use "#.00"; for
                    // example 3.5 renders as "3.50" and 0.25 as ".25", since # prints no leading
                    // zero.
                    switch (value)
                    {
                        case DateTime:
                            emailData.SetDefaultFormatting(emailTemplate.SystemDateFormat);
                            break;
                        case double:
                            emailData.SetDefaultFormatting("#.00");
                            break;
                    }

                    fields.Add(emailData);
                }

                // Add any merge fields in the linking parameter
                var dfMergeFields =
                    actionChannelExecution.OfferTemplate.ProcessPersonalizeContentInsert(
                        seed,
                        this.ExportedAttributes,
                        this);
                var mergeFields = dfMergeFields.Select(item =>
                    new EmailData(
                        SendGridHelper.ReformatAttributeName(item.Key),
                        ColumnDataType.None,
                        item.Value));
                fields.AddRange(mergeFields);

                // Add mergefield to batch when there are 1 or more fields and the seed addresses are valid.
                if (fields.Any() && invalidSeedContact + invalidSeedSender == invalidSeedCountBefore)
                {
                    batchedMergeFields.Add(new DataSourceRow(fields, true));
                }

                // The batch flushes when it reaches MaxRecipientsPerMessage. For example, with a
                // maximum of 3, the third valid row triggers GeneratePersonalizeContent and a new
                // empty batch. Invalid seeds leave the batch size unchanged.
                if (batchedMergeFields.Count < sendGridChannel.MaxRecipientsPerMessage)
                {
                    continue;
                }

                var results = GeneratePersonalizeContent(configurationOptions, batchedMergeFields);
                mailingListResults.AddRange(results);
                batchedMergeFields = [];
            }

            // Rows left in a final, partly filled batch are rendered after the loop.
            if (batchedMergeFields.Count > 0)
            {
                var results = GeneratePersonalizeContent(configurationOptions, batchedMergeFields);
                mailingListResults.AddRange(results);
            }

            if (totalSeedsFound > 0)
            {
                this.LogCurrentActivity(string.Format(Shared.TotalSeedsFound, totalSeedsFound));
            }

            if (invalidSeedContact > 0)
            {
                this.LogCurrentActivity(string.Format(Shared.SkippedInvalidSeedEmailAddress, invalidSeedContact));
            }

            if (invalidSeedSender > 0)
            {
                this.LogCurrentActivity(string.Format(Shared.SkippedWithInvalidSeedSenderEmailAddress, invalidSeedSender));
            }

            // Each subtraction happens only when the running count is larger than the invalid
            // count. For example, 5 seeds with 2 invalid contacts and 1 invalid sender give 5 - 2
            // = 3, then 3 - 1 = 2 seeds to send.
            var totalSentSeedCount = totalSeedsFound;
            if (totalSeedsFound > invalidSeedContact)
            {
                totalSentSeedCount -= invalidSeedContact;
            }

            if (totalSentSeedCount > invalidSeedSender)
            {
                totalSentSeedCount -= invalidSeedSender;
            }

            // Nothing is sent, and no send messages are logged, when no mailing list results were
            // produced; SendEmail reports the number of batches it sent through the out parameter.
            if (mailingListResults.Any())
            {
                this.LogCurrentActivity($"Preparing to send seeds:- {totalSentSeedCount}");

                // send seeds
                this.SendEmail(mailingListResults, out var seedBatchCounts);

                this.LogCurrentActivity(seedBatchCounts == 0 ? "No seeds were sent" : $"Total seed batche(s) sent:- {seedBatchCounts}");
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Logs a two-part summary of provider sends and queueing, then fails the execution when a
    /// stage ended with nothing succeeding but at least one error. Test fulfillment instances never
    /// throw here.
    /// </summary>
    protected override void FinalizeFulfillmentExecution(FulfillmentExecutionSummary summary)
    {
        try
        {
            var readContactResult = summary.ReadContactResult;
            var queueRecordResult = summary.QueueContactsPersonalizeContentResult;
            var sendResult = summary.SendFulfillmentFromQueueResult;

            var totalProcessed = readContactResult.TotalProcessed;
            var totalSkipped = readContactResult.TotalSkipped;

            var executionResult = new StringBuilder(128);
            executionResult.AppendLine("Send Results:");
            executionResult.AppendFormat(
                " Total Batches Sent to Provider:- #Batches Read From Queue={0}, #Success={1}, #Failed={2}",
                sendResult.TotalBatchReadFromQueue,
                sendResult.TotalBatchSent,
                sendResult.ErrorCount);

            // The last error text is appended only when it is not blank, and it is trimmed first.
            if (!string.IsNullOrWhiteSpace(sendResult.LastErrorMessage))
            {
                executionResult.AppendFormat("   Last Error='{0}'", sendResult.LastErrorMessage?.Trim());
            }

            executionResult.AppendLine();

            executionResult.AppendFormat(
                " Total Batches Sent to Queue:- #Record Processed={0}, #Record Skipped={1}, #Success={2}, #Failed={3}",
                totalProcessed,
                totalSkipped,
                queueRecordResult.TotalRecordsQueued,
                queueRecordResult.ErrorCount);

            if (!string.IsNullOrWhiteSpace(queueRecordResult.LastErrorMessage))
            {
                executionResult.AppendFormat("    Last Error='{0}'", queueRecordResult.LastErrorMessage?.Trim());
            }

            this.LogCurrentActivity(executionResult.ToString(), true);

            // Example: 0 records queued with 3 errors in a non-test run throws; 0 queued with 0
            // errors does not, because nothing failed.
            if (queueRecordResult.TotalRecordsQueued == 0 && queueRecordResult.ErrorCount > 0 && !this.IsTestFulfillmentInstance)
            {
                throw new SendGridPelneRexException("No mail merge emails have been sent to queue");
            }

            // The same rule applies to the provider stage: zero batches sent together with at
            // least one error ends the run with an exception.
            if (summary.SendFulfillmentFromQueueResult.TotalBatchSent == 0 &&
                summary.SendFulfillmentFromQueueResult.ErrorCount > 0 && !this.IsTestFulfillmentInstance)
            {
                throw new SendGridPelneRexException("No mail merge emails have been sent successfully");
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Turns one sampled record into a DataSourceRow. The first invalid recipient or sender address
    /// stops the field loop, but the row is still returned with the fields built so far. The
    /// InvalidRecord and InvalidSender flags tell the caller to skip it.
    /// </summary>
    protected override IPersonalizeContentCachedRecord GetPersonalizeContentCachedRecord(List<OfferDataSamplerAttribute> record)
    {
        try
        {
            var isInvalidRecipientEmailAddress = false;
            var isInvalidSenderEmailAddress = false;
            var emailTemplate = (EmailTemplate)((ActionChannelExecution)this.ProcessAction).OfferTemplate;

            var fields = new List<EmailData>();
            // Reformatted names of the exported AttributeXML attributes, passed to every EmailData
            // built from this record.
            var recognizedFields = this.ExportedAttributes
                .Where(a => a is AttributeXML)
                .Select(a => this.ReformatAttributeName(a))
                .ToList();

            foreach (var itemSeed in record)
            {
                var isInstanceContactKey = false;
                var key = itemSeed.DatabaseColumnName;

                // key values are the database attribute name
                if (string.Equals(itemSeed.DatabaseColumnName, this.InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                {
                    isInstanceContactKey = true;

                    // if email address value is not valid, skip to next contact
                    if (itemSeed.Value == null ||
                        !SendGridHelper.IsValidEmailAddress(itemSeed.Value.ToString()) ||
                        !ChannelEmailBase.IsEmailAddressValid(itemSeed.Value.ToString()))
                    {
                        isInvalidRecipientEmailAddress = true;
                        break;
                    }
                }

                var isReplySenderAddress = false;
                var isNameSenderAddress = false;

                var isReplyToName = emailTemplate.ReplyToNameAttribute != null &&
                                    string.Equals(emailTemplate.ReplyToNameAttribute.DatabaseColumnName, itemSeed.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase);
                var isBccEmailAddress = emailTemplate.BccEmailAddressAttribute != null &&
                                        string.Equals(emailTemplate.BccEmailAddressAttribute.DatabaseColumnName, itemSeed.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase);

                // accounts for only if dynamic sender details is enabled
                if (emailTemplate.UseDynamicSenderDetails)
                {
                    // if FROM_NAME
                    if (emailTemplate.SenderNameAttribute != null &&
                        string.Equals(emailTemplate.SenderNameAttribute.DatabaseColumnName, itemSeed.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        isNameSenderAddress = true;
                    }

                    // if FROM_ADDRESS, validate address
                    if (emailTemplate.SenderAddressAttribute != null &&
                        string.Equals(emailTemplate.SenderAddressAttribute.DatabaseColumnName, itemSeed.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        isReplySenderAddress = true;

                        // if sender address is not valid, skip to next contact
                        if (itemSeed.Value == null ||
                            !SendGridHelper.IsValidEmailAddress(itemSeed.Value.ToString()) ||
                            !ChannelEmailBase.IsEmailAddressValid(itemSeed.Value.ToString()))
                        {
                            isInvalidSenderEmailAddress = true;
                            break;
                        }
                    }
                }
                else
                {
                    // validate if static address is valid
                    if (!SendGridHelper.IsValidEmailAddress(emailTemplate.SenderAddress) ||
                        !ChannelEmailBase.IsEmailAddressValid(emailTemplate.SenderAddress))
                    {
                        isInvalidSenderEmailAddress = true;
                        break;
                    }
                }

                // to support RP samplerkeyvalue
                if (key?.Contains(' ') == true)
                {
                    key = key.Replace(' ', '_');
                }

                var value = itemSeed.Value;

                // if the value is not read from datafow value e.g :- from link paramters hardcoded rows
                if (value == null)
                {
                    // read and assign
                    value = SendGridHelper.TryGetLinkParameterDefaultValue(this._personalizeLinkParameters, key, value)?.ToString();
                }

                var emailData = new EmailData(
                    key,
                    itemSeed.DataType,
                    value,
                    isReplySenderAddress,
                    isNameSenderAddress,
                    false,
                    isInstanceContactKey,
                    recognizedFields,
                    isReplyToName,
                    isBccEmailAddress);

                // The format is chosen from the runtime type of the original value together with
                // the column data type. Time values use "HH:mm:ss", and percent decimals use
                // "#.0000", so 0.5m renders as ".5000". Values taken from the fallback are strings
                // and get no default format.
                if (itemSeed.Value is DateTime)
                {
                    if (itemSeed.DataType == ColumnDataType.DateTime ||
                        itemSeed.DataType == ColumnDataType.Date)
                    {
                        emailData.SetDefaultFormatting(emailTemplate.SystemDateFormat);
                    }
                    else if (itemSeed.DataType == ColumnDataType.Time)
                    {
                        emailData.SetDefaultFormatting("HH:mm:ss");
                    }
                }
                else if (itemSeed.Value is double)
                {
                    if (itemSeed.DataType == ColumnDataType.Derived_Percent ||
                        itemSeed.DataType == ColumnDataType.Derived_Percent1)
                    {
                        emailData.SetDefaultFormatting("#.00");
                    }
                }
                else if (itemSeed.Value is decimal)
                {
                    if (itemSeed.DataType == ColumnDataType.Derived_Percent ||
                        itemSeed.DataType == ColumnDataType.Derived_Percent1)
                    {
                        emailData.SetDefaultFormatting("#.0000");
                    }
                }

                fields.Add(emailData);
            }

            // add the link parameters that are not already in the record
            foreach (var personalizeLinkParameter in this._personalizeLinkParameters)
            {
                if (!string.Equals(record.Select(r => r.DatabaseColumnName).Where(r => string.Equals(r, personalizeLinkParameter.Key, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault(), personalizeLinkParameter.Key, StringComparison.InvariantCultureIgnoreCase))
                {

                    var key = personalizeLinkParameter.Key;
                    var value = personalizeLinkParameter.Value;

                    // add
                    var emailData = new EmailData(
                        key,
                        ColumnDataType.None,
                        value,
                        false,
                        false,
                        false,
                        false,
                        new List<string>(),
                        false,
                        false);

                    fields.Add(emailData);
                }
            }

            return new DataSourceRow(fields, false)
            {
                InvalidRecord = isInvalidRecipientEmailAddress,
                InvalidSender = isInvalidSenderEmailAddress
            };
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Builds the MailMergeParameters used to render content for this channel execution. The
    /// templates are turned into a list once, so Templates and the custom formatting functions use
    /// the same list. A new mailing list generator is created on each call from the channel and
    /// email template.
    /// </summary>
    protected override IPersonalizeContentConfigurationOptions GetPersonalizeContentConfigurationOptions(
        IEnumerable<PersonalizeContentTemplate> templates)
    {
        try
        {
            var instance = (ActionChannelExecution)this.ProcessAction;
            var sendGridChannel = (ChannelSendGrid)instance.Channel;
            var emailTemplate = (EmailTemplate)instance.OfferTemplate;
            // The same reformatted AttributeXML names that ProcessSeeds passes to each EmailData
            // as table asset names.
            var tableAssetsAttributeNames = this.ExportedAttributes.Where(a => a is AttributeXML)
                .Select(a => this.ReformatAttributeName(a))
                .ToList();
            var channelExecutionObject = this.GetChannelExecutionObject();
            var templatesList = templates.ToList();

            return new MailMergeParameters
            {
                Templates = templatesList,
                FormattingFunctions = GetCustomFormattingFunctions(templatesList),
                ChannelExecutionId = channelExecutionObject.ChannelExecutionID,
                CategoryNames = this.CreateCampaignCategoryNames(sendGridChannel),
                ChannelName = SendGridHelper.ReformatAttributeName(sendGridChannel.Name),
                ClientId = this.GetCurrentClientId().ToString(),
                RpContactIdAttribute = this._attrRPContactID,
                EmailOfferEmailTemplate = emailTemplate,
                Channel = sendGridChannel,
                TableAssetsAttributeNames = tableAssetsAttributeNames,
                MailingListGeneratorInstance = MailingListGenerator.Create(sendGridChannel, emailTemplate),
            };
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Renders the cached records into content strings. Only DataSourceRow records are kept by
    /// OfType, and the contents of each mailing list result are joined into one flat list in the
    /// order the results are returned.
    /// </summary>
    protected override IEnumerable<string> RenderPersonalizeContent(
        PersonalizeContentConfiguration configuration,
        IEnumerable<IPersonalizeContentCachedRecord> cachedRecords)
    {
        try
        {
            var mailingListResults =
                GeneratePersonalizeContent((MailMergeParameters)configuration.Options, cachedRecords.OfType<DataSourceRow>().ToList());
            var htmlContents = new List<string>();
            foreach (var mailingListResult in mailingListResults)
            {
                htmlContents.AddRange(mailingListResult.Contents);
            }

            return htmlContents;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }
}
