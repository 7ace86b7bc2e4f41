/*
 * Prepares and sends Marigold email campaigns for a channel execution, either as a test send or as
 * a staged live send. TestCampaign turns each test record into a CSV row. For ordinary tests it
 * writes the rows to a file and uploads them as a contact import. For operational-purpose or
 * ops-workflow sends it keeps the rows in memory and sends them as campaign triggers once campaign
 * statistics appear. Both test paths create the campaign, launch and approve it, and then record
 * it in the send lookup. SendCampaign and LaunchCampaign run the live steps in order (create,
 * launch, approve); each step runs only when IsTaskRequired asks for it and is then marked with
 * RegisterTaskComplete.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Each inner list in testRecords holds the attribute values for one recipient and becomes at
    /// most one CSV row.
    /// </summary>
    private void TestCampaign(IEnumerable<List<MarigoldOfferDataSamplerAttribute>> testRecords, IEnumerable<PreviewParameter> uniquePreviewParameters, bool isOpsWorkflowEnabled = false, bool useDummyRPContactID = false)
    {
        // Set only after a CSV file has been written, so the finally block deletes a file only
        // when one exists.
        string uniqueFileName = null;

        try
        {
            var processAction = (ActionChannelExecution)ProcessAction;
            var channel = (ChannelMarigold)processAction.Channel;
            var offerTemplate = (EmailTemplate)processAction.OfferTemplate;

            // When true, the send goes through triggers: no working directory is resolved, the
            // generator is told the campaign is triggered, and no file is uploaded.
            var isTestSkipped = channel.GetEffectiveOfferPurpose(offerTemplate) == MessageType.Operational 
                                || isOpsWorkflowEnabled;

            // The ops workflow skips image upload and email creation and goes straight to building
            // rows.
            if (!isOpsWorkflowEnabled)
            {
                // Upload/Store images to Marigold
                UploadImages();

                // Create email
                CreateEmail(true, false, uniquePreviewParameters);
            }

            // Must run before the generator is built, because _customDataFieldMappings is passed
            // into its settings and read for every field below.
            EnsureCustomDataFieldMappings(ExportedAttributes);

            // Stays empty for triggered sends, since those rows never reach a file.
            var workingDirectoryPath = string.Empty;
            if (!isTestSkipped)
            {
                ResolvePrimaryWorkingDirectory(out workingDirectoryPath, IsTestFulfillmentInstance);
            }

            var builder = CsvFileGenerator.Create(
                new CsvFileGeneratorSettings()
                {
                    WorkingDirectoryPath = workingDirectoryPath,
                    CustomFieldMappingsDictionary = _customDataFieldMappings,
                    ChannelExecutionId = ChannelExecutionID,
                    FieldDelimiter = channel.SelectedDataMap.SeparatorChar,
                    SamplerAttributes = ExportedAttributes,
                    IsTriggeredCampaign = isTestSkipped,
                });

            var identifier = Guid.NewGuid();
            // Takes the first two GUID bytes as a signed short and drops the sign, giving 0 to
            // 32768; for example a short of -1234 yields 1234, and the dummy contact ID becomes
            // "51234".
            var customId = Math.Abs((int)BitConverter.ToInt16(identifier.ToByteArray(), 0));

            // Generate all the rows for the file
            var rows = new List<CsvDataRow>();
            foreach (var attributeRecordsToTest in testRecords)
            {
                var dataRow = builder.CreateCsvRow();

                // Set to true when the row's email value is invalid; such rows are left out of the
                // send at the end of the record.
                var addRecord = false;
                foreach (var field in attributeRecordsToTest)
                {
                    var attributeName = MarigoldHelper.ReformatAttributeName(field.DatabaseColumnName);

                    object nativeValue = field.Value;

                    // The instance contact key takes precedence. When it is null, the email column
                    // comes from the custom mapping whose data field matches the standard email
                    // field name.
                    var emailAttributeName = (InstanceContactKey != null ? MarigoldHelper.ReformatAttributeName(InstanceContactKey) : null)
                        ?? _customDataFieldMappings.Where(c => string.Equals(c.DataFieldName, AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, StringComparison.InvariantCultureIgnoreCase)).Select(c => c.AttributeName).FirstOrDefault();

                    // With no contact key and no matching mapping, the standard email field name
                    // itself identifies the email column.
                    if (InstanceContactKey == null && string.IsNullOrEmpty(emailAttributeName))
                    {
                        emailAttributeName = AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName;
                    }

                    var isEmailAttribute = string.Equals(attributeName, emailAttributeName, StringComparison.InvariantCultureIgnoreCase);

                    // With a contact key, a column counts as the email column only when its
                    // attribute ID matches the key's static ID, so a different attribute whose
                    // reformatted name happens to match is treated as ordinary data.
                    if (isEmailAttribute && InstanceContactKey != null && InstanceContactKey.AttributeStaticID != field.AttributeId)
                    {
                        isEmailAttribute = false;
                    }

                    if (isEmailAttribute)
                    {
                        // A null or invalid address flags the whole row for exclusion; continue
                        // only skips this field, so the remaining fields are still processed.
                        if (!MarigoldHelper.IsEmailAddressValid(nativeValue?.ToString()))
                        {
                            addRecord = true;
                            continue;
                        }
                    }

                    var originalValue = nativeValue;
                    var mappedDataField = MarigoldHelper.GetMappedDataField(AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, field, _customDataFieldMappings);
                    
                    var mappedAttributeName = string.Empty;
                    if (mappedDataField != null)
                    {
                        // When the contact key attribute is not the email column, its raw value is
                        // kept and its column is named after the database column rather than the
                        // mapping.
                        if (!isEmailAttribute && mappedDataField.AttributeId != null && mappedDataField.AttributeId == InstanceContactKey?.AttributeStaticID)
                        {
                            nativeValue = originalValue;
                            mappedAttributeName = MarigoldHelper.ReformatAttributeName(field.DatabaseColumnName);
                        }
                        else
                        {
                            // Any other mapped field has its value converted by its mapping.
                            nativeValue = mappedDataField.GetNativeValue(originalValue);
                        }
                    }

                    if (string.IsNullOrWhiteSpace(mappedAttributeName))
                    {
                        mappedAttributeName = MarigoldHelper.GetMappedAttribute(AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, field, _customDataFieldMappings);
                    }

                    // RPContactID and ChannelExecutionID are written with fixed Integer and
                    // BigInteger types whatever the field's own type. Once present, they stop the
                    // defaults further down from being added.
                    if (string.Equals(mappedAttributeName, "RPContactID", StringComparison.InvariantCultureIgnoreCase) && nativeValue != null)
                    {
                        dataRow.AddDataFieldValue("RPContactID", ColumnDataType.Integer, nativeValue);
                    }

                    if (string.Equals(mappedAttributeName, "ChannelExecutionID", StringComparison.InvariantCultureIgnoreCase) && nativeValue != null)
                    {
                        dataRow.AddDataFieldValue("ChannelExecutionID", ColumnDataType.BigInteger, nativeValue);
                    }

                    // check if the attribute value is of datatype string and is a table-asset
                    if (field.DataType == ColumnDataType.String && IsTableAsset(attributeName))
                    {
                        // add attribute value as attributeName.0...
                        if (originalValue == null)
                            dataRow.AddExtendedProperty(attributeName, null);
                        else
                        {
                            // Table-asset strings hold XML; the child elements of the root become
                            // the extended property value. Malformed XML throws here and is logged
                            // and rethrown by the general catch.
                            var rawXmlValue = XElement.Parse(originalValue.ToString());
                            dataRow.AddExtendedProperty(attributeName, rawXmlValue.Elements().ToArray());
                        }
                    }
                    else if (!isEmailAttribute && mappedAttributeName == attributeName)
                    {
                        // A non-email field whose mapped name equals its own name is stored as an
                        // extended property, converted according to its column data type.
                        dataRow.AddExtendedProperty(attributeName, GetNativeValue(field.DataType, nativeValue));
                    }
                    else
                    {
                        // Otherwise the column is named from the exported attribute with the same
                        // ID when one exists; if none does, the reformatted database column name
                        // is kept.
                        var attribute = ExportedAttributes.Where(x => x.AttributeStaticID == field.AttributeId).FirstOrDefault();
                        if (attribute != null)
                        {
                            attributeName = MarigoldHelper.ReformatAttributeName(attribute);
                        }

                        dataRow.AddDataFieldValue(attributeName, field.DataType, nativeValue);
                    }
                }

                // A dummy contact ID is added only when no field supplied one, and a new customId
                // is drawn afterwards for the next row.
                if (useDummyRPContactID && string.IsNullOrEmpty(dataRow.GetDataFieldValue("RPContactID")))
                {
                    dataRow.AddDataFieldValue("RPContactID", ColumnDataType.Integer, "5" + customId.ToString());
                    identifier = Guid.NewGuid();
                    customId = Math.Abs((int)BitConverter.ToInt16(identifier.ToByteArray(), 0));
                }

                // Rows outside test fulfillment are tagged with this execution's ID unless a
                // mapped field already set it.
                if (IsTestFulfillmentInstance != true && string.IsNullOrEmpty(dataRow.GetDataFieldValue("ChannelExecutionID")))
                {
                    dataRow.AddDataFieldValue("ChannelExecutionID", ColumnDataType.BigInteger, ChannelExecutionID);
                }

                if (!addRecord)
                {
                    rows.Add(dataRow);
                }
            }

            // An ordinary test with no valid rows uploads nothing but still goes on to create the
            // campaign. A triggered send with no rows is an error.
            if (!isTestSkipped && rows.Any())
            {
                builder.WriteBatch(rows);

                uniqueFileName = builder.CurrentFileUri.LocalPath;
                // The file is closed before its path is handed to the upload call.
                builder.Close();

                // Call system API to upload the contacts
                BatchImportId = MarigoldHelper.UploadContactsTest(this, IsTestFulfillmentInstance, isOpsWorkflowEnabled, false,
                    uniqueFileName, out var audienceFilterId, "FILE", "UTF8").ImportId;

                // The upload must report an audience filter ID, or the test fails here.
                AudienceFilterId = audienceFilterId ?? throw MarigoldPelneRexException.AudienceFilterNotFound();
            }
            else if (isTestSkipped && !rows.Any())
            {
                throw MarigoldPelneRexException.FailedToSendCampaign();
            }

            // The two flags are swapped between the ops workflow and an ordinary test.
            if (isOpsWorkflowEnabled)
            {
                CreateCampaign(false, true);
            }
            else
            {
                CreateCampaign(true, false);
            }

            // Launch and Approve are sent only when the lookup finds the campaign. The returned
            // statistics are also reused by the trigger path below.
            var campStatId = ApiProviderInstance.GetCampaignStat(CampaignId, out var campaignFound);
            if (campaignFound)
            {
                LogCurrentActivity(Plugins.Globalization.Shared.LaunchingCampaign);
                ApiProviderInstance.LaunchEmailCampaign(CampaignId, CampaignActionType.Launch);
                ApiProviderInstance.LaunchEmailCampaign(CampaignId, CampaignActionType.Approve);
            }

            if (!isTestSkipped)
            {
                LogCurrentActivity(Plugins.Globalization.Shared.CampaignSent);

                // A non-ops test fulfillment stops here without recording the send in the lookup.
                if (IsTestFulfillmentInstance && !isOpsWorkflowEnabled)
                {
                    return;
                }

                MarigoldHelper.AddToSendLookup(ProcessInstance.DatabaseObjects, CampaignId, base.ChannelExecutionID, channel.ID);
            }
            else
            {
                // Polls for statistics: at most 29 lookups, sleeping 10 seconds after each one, so
                // about 290 seconds in total. Polling stops early if the campaign is reported as
                // not found.
                var retryCounter = 1;
                while (campStatId == null && retryCounter < 30)
                {
                    campStatId = ApiProviderInstance.GetCampaignStat(CampaignId, out campaignFound);
                    
                    if (campaignFound == false)
                    {
                        break;
                    }

                    retryCounter++;
                    Thread.Sleep(10000);
                }
                
                if (campStatId == null)
                {
                    throw MarigoldPelneRexException.StatisticsForCampaignNotFound(CampaignId);
                }

                var campaignStatId = campStatId.CampaignStatId;
                // An ops-workflow send without a template group takes the last group ID found for
                // the queue-listener execution, and fails if there is none.
                if (isOpsWorkflowEnabled && ContentTemplateGroupId == null)
                {
                    var allPersonalizeContentTemplateIds = GetQueueListenerExecutionContentTemplateGroupIds();
                    if (!allPersonalizeContentTemplateIds.Any())
                    {
                        throw new MarigoldPelneRexException(
                            $"One or more content templates not found for Queue Listener execution {ChannelExecutionID}");
                    }

                    ContentTemplateGroupId = allPersonalizeContentTemplateIds.LastOrDefault();
                }

                // The HTML body, text body and subject line templates are left out; only the other
                // personalized templates feed the trigger tags.
                var contentTemplates = MarigoldHelper
                                        .GetPersonalizeContentTemplates(this)
                                        .Where(personalizeContentTemplate =>
                                        personalizeContentTemplate.Tag is not ("html_body.html" or "text_body.txt" or "subject_line.txt"))
                                        .ToList();

                // The builder and a copy of the in-memory rows are used to build the trigger
                // payloads. One retry manager is shared by all trigger sends.
                var tags = MarigoldHelper.CreateCampaignTrigger(channel, contentTemplates, builder, [.. rows]);
                var retryManager = new MarigoldCampaignTriggerRetryManager();

                foreach (var tag in tags)
                {
                    SendCampaignTrigger(ApiProviderInstance, tag, campaignStatId, retryManager);
                }

                LogCurrentActivity(Plugins.Globalization.Shared.CampaignSent);

                if (IsTestFulfillmentInstance && !isOpsWorkflowEnabled)
                {
                    return;
                }

                MarigoldHelper.AddToSendLookup(ProcessInstance.DatabaseObjects, CampaignId, base.ChannelExecutionID, channel.ID);
            }
        }
        catch (RetryableHttpClientPelneRexException rhc)
        {
            // Retryable HTTP errors are logged and replaced by the exception that ReThrowError
            // returns. All other exceptions are logged and rethrown unchanged.
            LoggerHelper.HandleException(rhc, "Business Error");
            throw MarigoldHelper.ReThrowError(rhc);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
        finally
        {
            // Runs on every exit, including early returns and exceptions, so the temporary CSV
            // does not outlive the call.
            if (!string.IsNullOrEmpty(uniqueFileName))
            {
                MarigoldHelper.DeleteFiles(uniqueFileName);
            }
        }
    }

    /// <summary>
    /// If the campaign already has statistics, it is treated as launched and nothing is sent.
    /// Otherwise Launch and Approve each run only when their task is still required, and each task
    /// is marked complete right after its call.
    /// </summary>
    private static void LaunchCampaign(ActionInstanceMarigold actionInstance, out CampaignStat campStatId)
    {
        campStatId = actionInstance.ApiProviderInstance.GetCampaignStat(actionInstance.CampaignId, out var campaignFound);
        if (campStatId != null)
        {
            actionInstance.LogCurrentActivity("The campaign has already been launched");
            return;
        }

        if (actionInstance.IsTaskRequired("leCTask"))
        {
            actionInstance.LogCurrentActivity(Plugins.Globalization.Shared.LaunchingCampaign);
            actionInstance.ApiProviderInstance.LaunchEmailCampaign(actionInstance.CampaignId, CampaignActionType.Launch);
            actionInstance.RegisterTaskComplete("leCTask");
        }

        if (actionInstance.IsTaskRequired("aeCTask") == false)
        {
            return;
        }

        actionInstance.ApiProviderInstance.LaunchEmailCampaign(actionInstance.CampaignId, CampaignActionType.Approve);
        actionInstance.RegisterTaskComplete("aeCTask");
    }

    /// <summary>
    /// Runs the live send. The campaign is created when its task is required; a failed progress
    /// check after creation ends the run before launch. Launching then goes through
    /// LaunchCampaign's own task checks, and the send lookup is updated afterwards.
    /// </summary>
    private void SendCampaign()
    {
        try
        {
            if (IsTaskRequired("emCTask"))
            {
                CreateCampaign(isTest: IsTestFulfillmentInstance);
                RegisterTaskComplete("emCTask");

                if (!PerformProgressCheck())
                {
                    return;
                }
            }

            LaunchCampaign(this, out var campStatId);

            var processAction = (ActionChannelExecution)ProcessAction;
            var channel = (ChannelMarigold)processAction.Channel;
            MarigoldHelper.AddToSendLookup(ProcessInstance.DatabaseObjects, CampaignId, base.ChannelExecutionID, channel.ID);
            
            // With a delivery schedule, the log says the send awaits scheduling rather than
            // reporting it as sent.
            LogCurrentActivity(processAction.DeliverySchedule != null ? "Email send is waiting to be scheduled by Marigold" : Plugins.Globalization.Shared.CampaignSent);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }
}
