/*
 * Exports a channel execution's contacts in one of two ways. A regular export writes the audience,
 * read through an offer data sampler, and the seed contacts as delimited files under an Upload
 * directory beside the export file path. A triggered campaign instead puts that content on a send
 * queue and starts a triggered campaign send from it. ExportContacts first ensures custom data
 * field mappings, then runs a reader task and a writer task side by side, polling progress every
 * 100 ms and cancelling their shared token when the progress check fails. For triggered campaigns,
 * HasContentOnQueue decides whether a send is launched, and the queue is kept or deleted depending
 * on how the run ended. Unless the audience reader opened empty, seeds are then validated, written
 * or queued, and their emails are saved to a seeds.xml file; the returned count adds valid seeds
 * to the audience rows.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Cache;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Globalization = PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Resolves the upload directory beside the export file path, creating it when missing
        /// </summary>
        internal void ResolvePrimaryWorkingDirectory(out string primaryWorkingDirectory, bool isTest = false)
        {
            // Any failure while resolving or creating the directory is logged and rethrown, so
            // callers never carry on with a missing directory.
            try
            {
                // Example: an ExportFilePath of /data/exports/contacts.csv gives a parent of
                // /data/exports, and so a working directory of /data/exports/Upload, or
                // /data/exports/Upload/TEST when isTest is set.
                string? parentDirectory = new DirectoryInfo(ExportFilePath).Parent?.FullName;
                if (string.IsNullOrWhiteSpace(parentDirectory))
                {
                    // A root path has no parent, so the filesystem root is used as the base rather
                    // than passing null to Path.Combine.
                    parentDirectory = "/";
                }

                primaryWorkingDirectory = isTest ? Path.Combine(parentDirectory, "Upload", "TEST") : Path.Combine(parentDirectory, "Upload");
                // CreateDirectory builds every missing level, so the TEST subdirectory can be
                // created even when Upload does not exist yet.
                if (!Directory.Exists(primaryWorkingDirectory))
                {
                    Directory.CreateDirectory(primaryWorkingDirectory);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Exports the audience and the seeds into CSV files, or onto the personalize content queue for triggered campaigns.
        /// </summary>
        /// <returns>the number of valid contacts</returns>
        private long ExportContacts(out int invalidSeeds)
        {
            // Assigned first so the out value is set on every return path, including the early
            // returns that never reach the seeds; it only ever counts seeds, never audience rows.
            invalidSeeds = 0;

            // Declared outside the try so the outer finally block can close the reader and both
            // file generators on any exit, including exceptions and early returns.
            OfferDataSampler offerSampler = null;
            CsvFileGenerator? fileGenerator = null;
            CsvFileGenerator? fileGeneratorSeed = null;

            try
            {
                var processAction = (ActionChannelExecution)this.ProcessAction;
                var channel = (ChannelMarigold)processAction.Channel;
                var template = (EmailTemplate)processAction.OfferTemplate;
                string primaryWorkingDirectory = string.Empty;
                long totalRowCount = 0;
                // Stays null for a regular file export; it is filled for triggered and test
                // fulfillment runs and is dereferenced only on the triggered queueing paths.
                List<PersonalizeContentTemplate> personalizeTemplates = null;

                // Only a regular file export resolves the directory here; any .txt files already
                // in it are deleted first so leftovers cannot mix with this run's files.
                if (!IsTriggerCampaign && !IsTestFulfillmentInstance)
                {
                    this.ResolvePrimaryWorkingDirectory(out primaryWorkingDirectory);

                    MarigoldHelper.DeleteFiles(primaryWorkingDirectory, "*.txt");
                }
                else
                {
                    // When queueing personalize content, exclude the default content, we don't need it and unnecessary increasing csv file size.
                    personalizeTemplates = MarigoldHelper.GetPersonalizeContentTemplates(this)
                        .Where(t => t.Tag != "html_body.html" &&
                        t.Tag != "text_body.txt" &&
                        t.Tag != "subject_line.txt").ToList();
                }

                LogCurrentActivity_FlushOnLargeOutput(Globalization.Shared.DiscoveringCustomDataFieldMappings);
                // Mappings are worked out from the template, exported attributes, contact key and
                // RPContactID, and ensured before either file generator is created, since both
                // generators are given _customDataFieldMappings.
                var requiredAttributes = MarigoldHelper.GetAttributesRequiredForFieldMapping(template, ExportedAttributes, InstanceContactKey, RPContactID);
                this.EnsureCustomDataFieldMappings(requiredAttributes);
                LogCurrentActivity_FlushOnLargeOutput(Globalization.Shared.CustomDataFieldMappingsDiscoverySuccess);

                // A test send with an empty set of personalize content templates fails here
                // instead of exporting; a null result does not throw, because null?.Any() is null,
                // which does not equal false.
                if (IsTestFulfillmentInstance)
                {
                    if (MarigoldHelper.GetPersonalizeContentTemplates(this)?.Any() == false)
                    {
                        throw MarigoldPelneRexException.NoEmailBodyHasBeenGenerated();
                    }
                }

                // Counts invalid audience rows in the dataflow branch, then is reset and reused to
                // count invalid seeds.
                long invalidCount;
                if (base.HasDataflowTemplate)
                {
                    base.LogCurrentActivity_FlushOnLargeOutput(Globalization.Shared.GettingEmailContactList);

                    offerSampler = GetOfferDataSampler();
                    offerSampler.OrderByRPContactID = true;
                    // An empty audience ends the whole export with 0, so seeds are not processed
                    // and invalidSeeds stays 0 in that case.
                    if (offerSampler.OpenReader() == false)
                    {
                        LogCurrentActivity_FlushOnLargeOutput(Globalization.Shared.EmailListIsEmpty);
                        return 0L;
                    }

                    // Begin Exporting Emails...
                    fileGenerator = CsvFileGenerator.Create(new CsvFileGeneratorSettings
                    {
                        WorkingDirectoryPath = primaryWorkingDirectory,
                        CustomFieldMappingsDictionary = _customDataFieldMappings,
                        ChannelExecutionId = this.ChannelExecutionID,
                        FieldDelimiter = channel.SelectedDataMap.SeparatorChar,
                        SamplerAttributes = offerSampler.DataSampler.AttributeList,
                        IsTriggeredCampaign = IsTriggerCampaign // Specifies content will be queued via instance instead of writing file to disk.
                    });

                    LogCurrentActivity_FlushOnLargeOutput((!IsTriggerCampaign) ? Globalization.Shared.AboutToExportContactsIntoCSVFiles : "About to generate contact's personalize content");

                    // A fresh queue is assigned before the tasks start, so each call begins
                    // without batches left over from an earlier one.
                    _batchExportContactQueue = new ConcurrentQueue<BatchProcessedContactsArgs>();

                    // One token source is shared by the reader, writer and triggered send tasks;
                    // it is disposed only after the queue handling in the inner finally block has
                    // run.
                    using (var tokenSource = new CancellationTokenSource())
                    {
                        // The client id string goes into both task argument sets and also keys the
                        // cache that HasContentOnQueue reads.
                        var clientId = this.ProcessInstance.DatabaseObjects.ClientID.ToString();

                        var batchExportArgs = new BatchExportContactArgs
                        {
                            Channel = channel,
                            OfferSampler = offerSampler,
                            FileGenerator = fileGenerator,
                            ChannelExecutionID = ChannelExecutionID,
                            ClientID = clientId
                        };

                        var batchWriteExportArgs = new BatchWriteExportArgs
                        {
                            Channel = channel,
                            FileGenerator = fileGenerator,
                            Templates = personalizeTemplates,
                            ChannelExecutionID = ChannelExecutionID,
                            ClientID = clientId
                        };

                        if (IsTriggerCampaign) // Only triggered campaigns will queue row data.
                        {
                            // The queue path and provider name come back as out values; the same
                            // queue instance is later handed to the send and then deleted, or
                            // kept, and closed in the finally block.
                            batchWriteExportArgs.QueueInstance = GetQueueInstance(QueueFunction.Send, out string primaryQueuePath, out string providerName);
                            batchWriteExportArgs.QueuePath = primaryQueuePath;

                            LogCurrentActivity($"Personalize content queue provider found:- '{providerName}'", true);
                            LogCurrentActivity($"Personalize content will be sent to a queue:- '{primaryQueuePath}'", true);
                        }

                        // keepQueue starts true, so an exception anywhere in the try leaves a
                        // triggered campaign's queue in place; it becomes false only after a
                        // complete run that was not halted.
                        bool keepQueue = true;
                        bool sendDrained = false;
                        try
                        {
                            var taskCancellationToken = tokenSource.Token;

                            // Reader and writer run at the same time on separate tasks; if the
                            // token is already cancelled when StartNew is called, the task does
                            // not start.
                            var readerTask = Task.Factory.StartNew(() => ReadContacts(batchExportArgs, taskCancellationToken), taskCancellationToken);

                            var consumerTask = Task.Factory.StartNew(() => WriteContacts(batchWriteExportArgs, taskCancellationToken), taskCancellationToken);

                            // Polls every 100 ms until both tasks finish. Cancelling only signals
                            // the token, so the loop keeps waiting until the tasks complete, and
                            // repeated failed checks just cancel again.
                            while (!Task.WhenAll(new List<Task> { readerTask, consumerTask }).IsCompleted)
                            {
                                if (!PerformProgressCheck())
                                {
                                    tokenSource.Cancel();
                                }

                                Thread.Sleep(100);
                            }

                            // Stays null unless a triggered campaign had content on the queue; the
                            // report call and sendDrained both allow for that null.
                            Task<TriggeredCampaignSendResult>? triggeredCampaignSendTask = null;
                            if (IsTriggerCampaign)
                            {
                                // consumerTask.Result throws an AggregateException if the writer
                                // faulted, which the catch below flattens and rethrows.
                                if (HasContentOnQueue(consumerTask.Result, channel, clientId))
                                {
                                    // The send receives the same token, so a halt found while
                                    // polling below cancels the send as well.
                                    triggeredCampaignSendTask = Task.Factory.StartNew(() =>
                                    {
                                        var triggeredCampaignSendResult = InitiateTriggeredCampaignSend(this, batchWriteExportArgs.QueueInstance!, batchWriteExportArgs.QueuePath!, channel.MaxSendBatchSize, channel.ID, taskCancellationToken);
                                        return triggeredCampaignSendResult;
                                    }, taskCancellationToken);

                                    while (!triggeredCampaignSendTask.IsCompleted)
                                    {
                                        if (!PerformProgressCheck())
                                        {
                                            tokenSource.Cancel();
                                        }

                                        Thread.Sleep(100);
                                    }
                                }
                            }

                            // Checked once more after every task has finished. A halted run
                            // returns 0, because totalRowCount is not assigned yet, and
                            // ShouldRetainQueueOnHalt decides from the current state whether the
                            // finally block keeps the queue.
                            if (!PerformProgressCheck())
                            {
                                keepQueue = ShouldRetainQueueOnHalt(ProcessInstance.CurrentState);

                                return totalRowCount;
                            }

                            // Reading Result on a faulted reader task throws an
                            // AggregateException, which leaves keepQueue true.
                            totalRowCount = readerTask.Result.TotalRowCount;
                            invalidCount = readerTask.Result.InvalidRowCount;

                            // The queue is only genuinely empty when the send report drained it.
                            sendDrained = triggeredCampaignSendTask?.IsCompletedSuccessfully == true && triggeredCampaignSendTask.Result?.QueueDrained == true;

                            PrintCampaignSendReport(readerTask?.Result, consumerTask?.Result, triggeredCampaignSendTask?.Result);

                            keepQueue = false;
                        }
                        catch (AggregateException ex)
                        {
                            // Flatten collapses nested AggregateExceptions from the tasks into one
                            // level before rethrowing; the outer catch then logs it and rethrows
                            // it again.
                            throw ex.Flatten();
                        }
                        finally
                        {
                            // Runs on success, halt and exception alike, but only a triggered
                            // campaign has a queue to deal with here.
                            if (IsTriggerCampaign)
                            {
                                if (keepQueue)
                                {
                                    // sendDrained only chooses the wording: a drained queue is
                                    // still kept when the run did not finish, and the message then
                                    // warns that content missing from the report will not be found
                                    // on it.
                                    LogCurrentActivity(sendDrained
                                        ? $"Retaining queue:- '{batchWriteExportArgs.QueuePath}', though it was read to the end, so any contacts missing from the report above were lost with an interrupted attempt rather than left waiting on it"
                                        : $"Retaining queue:- '{batchWriteExportArgs.QueuePath}' so any content not yet sent is delivered when this activity resumes", true);
                                }
                                else
                                {
                                    LogCurrentActivity($"Tidying up queue:- '{batchWriteExportArgs.QueuePath}'", true);
                                    // Delete and close failures are logged, not thrown, so they
                                    // cannot replace an exception already propagating from the try
                                    // block.
                                    try
                                    {
                                        batchWriteExportArgs.QueueInstance?.DeleteQueue(batchWriteExportArgs.QueuePath!, QueueFunction.Send);
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerHelper.HandleException(ex);
                                    }
                                }

                                try
                                {
                                    batchWriteExportArgs.QueueInstance?.Close();
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex);
                                }
                            }
                        }
                    }

                    // The reference is cleared after closing, so the outer finally block finds
                    // null and does not close the reader a second time.
                    offerSampler?.CloseReader();
                    offerSampler = null;

                    // Closed before GetCsvFilesStatistics is called below.
                    fileGenerator?.Close();

                    // A dynamic sender leaves contacts without a sender to the channel's own profile,
                    // so spell out when none was found at all.
                    if (template.UseDynamicSenderDetails &&
                        template.SenderAddressAttribute != null &&
                        IsTriggerCampaign == false &&
                        IsTestFulfillmentInstance == false &&
                        _exportedSenderAddresses.Count == 0)
                    {
                        LogCurrentActivity($"No sender email was found in the exported audience for the offer's sender attribute '{template.SenderAddressAttribute.Name}', so the channel's sender profile will be used.", true);
                    }

                    // The statistics are combined into one log entry; when there are none, for
                    // example when nothing was written, no entry is logged.
                    List<CsvFileStats>? fileStatsList = fileGenerator?.GetCsvFilesStatistics();
                    if (fileStatsList != null && fileStatsList.Any())
                    {
                        StringBuilder sBuilder = new StringBuilder(128);
                        sBuilder.AppendLine($"Exported file(s) generated:- {fileStatsList.Count}");
                        foreach (var stats in fileStatsList)
                        {
                            var logMesg = $"   File name={stats.FileName}, Records={stats.RecordCount}=Data fields={stats.DataFieldsCount}, File Size (bytes)={stats.Size}";
                            // Comparing with the list's last element by reference picks the final
                            // entry, which uses Append instead of AppendLine so the message ends
                            // without a trailing newline.
                            if (stats == fileStatsList[fileStatsList.Count - 1])
                            {
                                sBuilder.Append(logMesg);
                            }
                            else
                            {
                                sBuilder.AppendLine(logMesg);
                            }
                        }
                        LogCurrentActivity(sBuilder.ToString(), true);
                    }

                    // Invalid audience rows are recorded in the activity log and also against the
                    // channel execution's state results. A failure in that update is only traced,
                    // so it does not abort an export that has already been written.
                    if (invalidCount > 0L)
                    {
                        LogCurrentActivity(String.Format(Globalization.Shared.SkippedInvalidEmailAddress, invalidCount));

                        try
                        {
                            using (var dataContext = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString, false))
                            {
                                ChannelExecution? execution = GetChannelExecutionObject(dataContext);
                                if (execution != null)
                                {
                                    // The fixed Guid, the localized label, the channel name and
                                    // the count go straight to UpdateStateResults, and
                                    // SubmitChanges persists them before the data context is
                                    // disposed.
                                    PlanFulfillmentHelper.UpdateStateResults(dataContext, execution, new Guid("8A04AECA-47D6-4E16-A68D-0894EB229AEE"), Globalization.Shared.InvalidAddresses, channel.Name, invalidCount);
                                    dataContext.SubmitChanges();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError(typeof(ActionInstanceMarigold).FullName + Environment.NewLine + ex.ToString());
                        }
                    }

                    // At this point totalRowCount covers audience rows only; triggered campaigns
                    // log a fixed English message while file exports use the localized text.
                    if (IsTriggerCampaign)
                    {
                        LogCurrentActivity($"{(totalRowCount > 0 ? $"Exported {totalRowCount} record(s)" : "No valid email addresses found to export")}", true);
                    }
                    else
                    {
                        LogCurrentActivity($"{(totalRowCount > 0 ? String.Format(Globalization.Shared.Exported0RecordSIntoCSVFile, totalRowCount) : Globalization.Shared.NoValidEmailAddressesFoundToExportIntoCSVFiles)}", true);
                    }
                }

                // From here on, invalidCount counts seeds rather than audience rows, while
                // totalRowCount keeps the audience total and each valid seed adds one to it.
                invalidCount = 0L;
                var latestSeeds = SeedsHelper.GetLatestSeeds(this.ProcessInstance.OperationalDatabase.ConnectionString, processAction.SeedGroups);
                // Without seeds, the audience count is returned and invalidSeeds stays 0.
                if (latestSeeds == null || latestSeeds.Any() == false)
                {
                    return totalRowCount;
                }

                // Resolved again because triggered and test runs skipped it above. Test
                // fulfillment uses the Upload/TEST subdirectory, and the directory is created even
                // for triggered campaigns, since seeds.xml is saved there too.
                this.ResolvePrimaryWorkingDirectory(out primaryWorkingDirectory, this.IsTestFulfillmentInstance);
                var previewParams = template.GetPreviewParameters();
                // Only seeds with a valid contact-key email reach this list, and all of them are
                // written or queued together after the loop.
                var rows = new List<CsvDataRow>();

                // The created seed is always compatible with CSV data files since the seed email value is in the form of delimiter separated value.
                fileGeneratorSeed = CsvFileGenerator.Create(new CsvFileGeneratorSettings
                {
                    WorkingDirectoryPath = primaryWorkingDirectory,
                    CustomFieldMappingsDictionary = _customDataFieldMappings,
                    ChannelExecutionId = this.ChannelExecutionID,
                    FieldDelimiter = channel.SelectedDataMap.SeparatorChar,
                    SamplerAttributes = ExportedAttributes,
                    IsTriggeredCampaign = IsTriggerCampaign, // Specifies content will be queued via instance instead of writing file to disk.
                    IsSeeds = true
                });
                // Gets one seed element for each seed whose contact-key email passed validation,
                // and is saved as seeds.xml at the end.
                var seedsXMLDoc = new XElement("seeds");
                LogCurrentActivity($"Total number of seeds found:- {latestSeeds.Count}");
                foreach (var seed in latestSeeds)
                {
                    var createdCsvRow = fileGeneratorSeed.CreateCsvRow();

                    // Add all data field attributes.
                    var validEmailAddress = false;
                    foreach (var attribute in this.ExportedAttributes)
                    {
                        var dataFieldName = MarigoldHelper.ReformatAttributeName(attribute);
                        // Table-asset fields that the seed lacks still get an empty R element, so
                        // the row carries an entry for each such field.
                        if (IsTableAsset(dataFieldName) && !seed.ContainsAttribute(attribute))
                        {
                            createdCsvRow.AddExtendedProperty(dataFieldName, new XElement("R"));
                        }

                        if (seed.ContainsAttribute(attribute))
                        {
                            var attributeValue = seed.GetValue(attribute)!;

                            // The contact key column is matched case-insensitively. An invalid
                            // email breaks out of the attribute loop, skipping later attributes,
                            // the data field and the seed XML element. A seed with no contact key
                            // attribute never sets validEmailAddress and is rejected in the same
                            // way.
                            if (string.Equals(attribute.DatabaseColumnName, this.InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (MarigoldHelper.IsEmailAddressValid(attributeValue?.ToString()) == false)
                                {
                                    break;
                                }

                                validEmailAddress = true;
                            }

                            var fieldValue = attributeValue is DateTime ? (DateTime)attributeValue : (attributeValue is double ? (double)attributeValue : attributeValue);
                            createdCsvRow.AddDataFieldValue(dataFieldName, attribute.DataType, fieldValue);

                            if (string.Equals(attribute.DatabaseColumnName, this.InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The seed XML is not created from the CSV data rows, so unable to access and check the attribute value
                                // whether the data columns having any data types / format mismatch, therefore it is passed as in as raw value.
                                var seedXElement = new XElement("seed");
                                seedXElement.SetAttributeValue("em", fieldValue);

                                seedsXMLDoc.Add(seedXElement);
                            }
                        }
                    }

                    // Personalize content inserts are added after the attribute loop, even for
                    // seeds whose email was rejected, and are stored as string fields under
                    // reformatted names.
                    var personalizeParameters = processAction.OfferTemplate.ProcessPersonalizeContentInsert(seed, this.ExportedAttributes, this);
                    foreach (var param in personalizeParameters)
                    {
                        // Add personalized content/fields
                        var dataFieldName = MarigoldHelper.ReformatAttributeName(param.Key);
                        createdCsvRow.AddDataFieldValue(dataFieldName, ColumnDataType.String, param.Value);
                    }

                    // Seed create has no RPContactID column, so a fresh unique id is generated.
                    if (string.IsNullOrEmpty(createdCsvRow.GetDataFieldValue("RPContactID")))
                    {
                        long randomId = MarigoldHelper.GenerateRandomId("RPContactID");
                        createdCsvRow.AddDataFieldValue("RPContactID", ColumnDataType.String, randomId.ToString());
                    }

                    if (IsTestFulfillmentInstance)
                    {
                        // Add all other preview attributes not included in seed data.
                        foreach (PreviewParameter param in previewParams)
                        {
                            // A preview attribute whose mapped field name equals its reformatted
                            // source name gets a null extended property; one mapped to a different
                            // custom field name is left out.
                            if (param.Attribute != null)
                            {
                                var sourceColName = MarigoldHelper.ReformatAttributeName(param.Attribute);

                                var paramDataFieldName = MarigoldHelper.GetMappedAttribute(AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, param.Attribute, _customDataFieldMappings);
                                if (paramDataFieldName == sourceColName)
                                {
                                    createdCsvRow.AddExtendedProperty(sourceColName, null);
                                }
                            }
                        }
                    }

                    // Example: of 5 seeds, one without a valid email makes invalidCount 1, adds
                    // four rows, and raises totalRowCount by 4.
                    if (validEmailAddress == false)
                    {
                        invalidCount++;

                        continue;
                    }
                    else
                    {
                        rows.Add(createdCsvRow);
                        totalRowCount++;
                    }
                }

                if (rows.Any())
                {
                    // File exports write every seed row in one batch; triggered campaigns queue
                    // the rows and start a send of their own.
                    if (!IsTriggerCampaign)
                    {
                        fileGeneratorSeed.WriteBatch(rows);
                    }
                    else
                    {
                        // A separate queue connection is opened for the seeds and released in the
                        // finally block below.
                        var queueInstance = GetQueueInstance(QueueFunction.Send, out string primaryQueuePath, out _);
                        try
                        {
                            QueueCampaignTrigger(
                                        channel,
                                        queueInstance,
                                        primaryQueuePath,
                                        personalizeTemplates!,
                                        fileGeneratorSeed,
                                        rows.ToArray(),
                                        out int failureIndex,
                                        out string lastError,
                                        out int enqueueRetries);

                            // Example: 5 seeds with 1 invalid give wholeSend 4. A failureIndex of
                            // 0 or less sets unsent to 4 and failedSend to 0 and starts a send,
                            // while any positive failureIndex sets unsent to 0 and failedSend to
                            // 4, so no send starts.
                            long wholeSend = latestSeeds.Count - invalidCount;
                            long unsent = failureIndex > 0 ? 0 : wholeSend;
                            long failedSend = failureIndex > 0 ? wholeSend : 0;

                            if (unsent > 0)
                            {
                                // This send runs on the calling thread with
                                // CancellationToken.None, so progress checks cannot interrupt it,
                                // and its result is not inspected.
                                InitiateTriggeredCampaignSend(this, queueInstance, primaryQueuePath, channel.MaxSendBatchSize, channel.ID, CancellationToken.None);
                            }
                            else
                            {
                                LogCurrentActivity("No seed content reached the queue, so no campaign has been created or launched", true);
                            }

                            var seedsSummary = new StringBuilder(128);
                            seedsSummary.AppendLine("Seeds processing results:");
                            seedsSummary.AppendLine($" Total number of seeds processed:- {latestSeeds.Count}");
                            seedsSummary.AppendLine($" Total number of invalid seeds:- {invalidCount}");
                            seedsSummary.Append($" Total number of seeds sent to queue:- {unsent}");

                            // The sent-count line ends without a newline, so one is added first;
                            // the failed count and the last error follow only when failureIndex is
                            // positive.
                            if (failureIndex > 0)
                            {
                                seedsSummary.AppendLine();
                                seedsSummary.AppendLine($" Total number of seeds failed sent to queue:- {failedSend}");

                                if (!string.IsNullOrEmpty(lastError))
                                {
                                    seedsSummary.AppendLine($"   Last error message:- '{lastError}'");
                                }
                            }

                            LogCurrentActivity(seedsSummary.ToString());
                        }
                        finally
                        {
                            // The queue now holds only seeds (the audience's was removed above), which a
                            // resumed activity queues again, so it is removed and its connection closed
                            // whether the seeds were sent or not. Failures are logged rather than thrown, so
                            // they cannot mask an exception already in flight.
                            try
                            {
                                queueInstance.DeleteQueue(primaryQueuePath, QueueFunction.Send);
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex);
                            }

                            try
                            {
                                queueInstance.Close();
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex);
                            }
                        }
                    }
                }

                // seeds.xml is written only when at least one seed element exists and not every
                // seed was invalid, into the directory resolved for seeds, which is Upload/TEST
                // for test runs.
                if (seedsXMLDoc.Elements().Any() && invalidCount != latestSeeds.Count)
                {
                    seedsXMLDoc.Save(Path.Combine(primaryWorkingDirectory!, "seeds.xml"));
                }

                // Narrowed to int for the out parameter; the count cannot exceed
                // latestSeeds.Count.
                invalidSeeds = (int)invalidCount;

                if (invalidSeeds > 0)
                {
                    LogCurrentActivity(string.Format(Globalization.Shared.SkippedInvalidEmailAddress, invalidSeeds));
                }

                return totalRowCount;
            }
            catch (Exception ex)
            {
                // Every failure, including the flattened task exception, is logged here and
                // rethrown unchanged.
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                // Cleanup failures are only traced, so they never replace the return value or an
                // exception already propagating. The reader is closed in its own try block, so a
                // generator failure does not skip it.
                try
                {
                    fileGenerator?.Close();
                    fileGeneratorSeed?.Close();
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(ActionInstanceMarigold).FullName + $".{nameof(ExportContacts)}" + Environment.NewLine + ex.ToString());
                }

                try
                {
                    offerSampler?.CloseReader();
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(ActionInstanceMarigold).FullName + Environment.NewLine + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Tells the caller whether to launch a triggered send. exportResult may be null, and a
        /// false result is logged here, so the caller only needs the boolean.
        /// </summary>
        private bool HasContentOnQueue(BatchWriteExportResult? exportResult, ChannelMarigold channel, string clientId)
        {
            // Content an interrupted attempt left behind on the cache counts too, not just this attempt's write result.
            using var cache = MarigoldInternalCacheManager.Create(channel.GetChannelId(), clientId, ChannelExecutionID);
            // The cache is keyed by channel id, client id and this execution id, and the using
            // declaration disposes it when the method returns.
            if (ResolveCumulativeSentToQueue(exportResult, cache.GetBatchWriteExportResult()) > 0L)
            {
                return true;
            }

            LogCurrentActivity("No personalized content reached the queue, so no campaign has been created or launched", true);
            return false;
        }
    }
}
