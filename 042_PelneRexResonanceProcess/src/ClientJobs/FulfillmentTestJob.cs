/*
 * Runs test sends of offer content through channels and waits for each send to be confirmed. For
 * each test send definition it first validates the channel and offer template. When dynamic
 * sending is on, it expands the definition into one copy per dynamic content instance. It then
 * plays each resulting send through a fresh channel action instance bound to a new process
 * instance. All sends are played before anything is confirmed: one audit record is written for the
 * whole job, and then the code waits on each action instance in turn and tidies it up. A single
 * StringBuilder log and a SendAuditMonitor accumulate across every definition and send, and the
 * whole log text is pushed to the client with each UpdateLog call.
 */
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Client job whose public properties describe the requested sends; Execute is its entry point
    /// and reports progress through UpdateLog, LastStatusMessage and Log rather than through a
    /// returned object.
    /// </summary>
    public class FulfillmentTestJob : ClientJobBase
    {
        /// <summary>
        /// One entry per requested send; each entry names a channel, offer, template and, for
        /// dynamic sends, a content item by ID.
        /// </summary>
        public List<TestSendDefinition> TestSendDefinitions { get; set; }

        /// <summary>
        /// When true, each definition is expanded into one send per dynamic content instance of its
        /// content; when false, each definition is sent as given.
        /// </summary>
        public bool IsDynamicSendActive { get; set; }

        /// <summary>
        /// Optional cap from the caller that can only lower the configured
        /// MaxNoDynamicTestSendEmails; for example 5 against a configured 20 gives 5, while 50
        /// against 20 gives 20.
        /// </summary>
        public int? MaximumDynamicSends { get; set; }

        /// <summary>
        /// Passed to BuildDynamicContentInstances to narrow the instances; null means no filter and
        /// is logged as such.
        /// </summary>
        public DynamicContentInstance DynamicSendFilter { get; set; }

        /// <summary>
        /// The queue message the job was taken from, whose lock a channel refreshes while the job
        /// waits on its sends; null when the job runs as an execution command.
        /// </summary>
        public Web.Shared.Queues.QueueMessage? SyncResource { get; set; }

        /// <summary>
        /// Any exception that escapes is logged, the accumulated log is copied into Log, and the
        /// exception is rethrown; failures while waiting for confirmation are instead counted per
        /// instance and do not stop the job.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // Holds the process instance of the send in progress so the outer catch can append its
            // CurrentLog; it is reset to null after each finished send.
            ProcessInteractionActionInstance instance = null!;
            // Accumulated job log; every UpdateLog call passes the whole text so far together with
            // a short status line.
            var stringBuilder = new StringBuilder(128);

            var opsConnection = connectionDetails.ConnectionStrings.OperationDatabase;
            try
            {
                // Both limits are read from configuration in the operations database on every run.
                var maxNoDynamicContentInstances = ConfigurationHelper.GetValue<int>(opsConnection, "MaxNoDynamicContentInstances");
                var maxNoDynamicTestSendEmails = ConfigurationHelper.GetValue<int>(opsConnection, "MaxNoDynamicTestSendEmails");

                if (this.IsDynamicSendActive)
                {
                    // Set the maximum number of test emails we should send
                    if (this.MaximumDynamicSends != null)
                    {
                        maxNoDynamicTestSendEmails = Math.Min(this.MaximumDynamicSends.Value, maxNoDynamicTestSendEmails);
                    }

                    stringBuilder.AppendLine($"Dynamic test send to send {maxNoDynamicTestSendEmails} emails using {(this.DynamicSendFilter != null ? "filter" : "no filter")}");
                }

                // Logged before any send so the client sees that the request was picked up, even
                // when no send follows.
                this.UpdateLog(opsConnection, jobID, stringBuilder.ToString(), null);

                var sendIndex = 0;

                var sessionObjects = new SessionObjects();
                var webAdaptors = sessionObjects.Load<WebAnalyticsAdaptors>(opsConnection, false);
                // Channels are looked up by ID in this collection for each definition.
                var opsChannel = sessionObjects.Load<Channels>(opsConnection, false);

                // Collects the offer, recipients and channel names across all sends for the single
                // audit record written after the send loop.
                var auditMonitor = new SendAuditMonitor();
                // We need to keep a track of all of our instances, and perform cleanup
                // on them once confirmation has been received
                var instances = new List<IActionInstanceChannelExecution>();
                // #47385 We need to send Test Emails which are grouped by the offer template and channel
                foreach (var send in this.TestSendDefinitions)
                {
                    // One-based position of the current definition, used in the log messages.
                    sendIndex++; 

                    // #103115 Update the log created by the client to inform it that the request was received
                    this.UpdateLog(opsConnection, jobID, stringBuilder.ToString(), $"Initiating test content {sendIndex}");

                    // GetObject may give null for an unknown ID; ChannelAndOfferValidation rejects
                    // that case before the channel is used.
                    var channel = opsChannel.GetObject(send.ChannelID);

                    //Validate the Channel and OfferTemplate.
                    var offerTemplate = FulfillmentTestJob.ChannelAndOfferValidation(channel, opsConnection, send);

                    // A channel that is not a dataflow channel, or that does not support test
                    // fulfillment, is skipped without a send or an audit entry for that
                    // definition.
                    if (channel is IChannelDataflow idfChannel && channel.SupportsTestFulfillment)
                    {
                        // Set only for dynamic sends, where it labels the progress message.
                        string contentType = string.Empty;
                        var finalSends = new List<TestSendDefinition>();
                        if (this.IsDynamicSendActive)
                        {                           
                            // Get the channel content for this send
                            var content = offerTemplate.TextContentList.Where(c => c.ID == send.ContentID).FirstOrDefault();
                            if (content == null)
                            {
                                // Throwing here ends the whole job through the outer catch,
                                // including any definitions not yet processed.
                                throw ClientJobsException.NoOfferContentFound();
                            }

                            // Create the Dynamic Content and filter it
                            var dynamicContentInstances = content.BuildDynamicContentInstances(new BuildDyamicInstancesArgs(null, null, this.DynamicSendFilter, maxNoDynamicContentInstances), out bool hasMaxInstanceBeenExceeded);
                            // #120892 Default One placeholder instance to be added
                            // Later attributes and values from the filter will be combined into it
                            if (dynamicContentInstances.Count == 0)
                            {
                                // The empty placeholder is added only when no filter attributes
                                // are set; when a filter is set and matches nothing, the list
                                // stays empty and the definition is skipped below.
                                if (this.DynamicSendFilter == null || this.DynamicSendFilter.InstanceAttributes == null || !this.DynamicSendFilter.InstanceAttributes.Any())
                                {
                                    dynamicContentInstances.Add(new DynamicContentInstance()
                                    {
                                        InstanceAttributes = new DynamicContentInstanceAttributes(),
                                        InstanceID = 1
                                    });
                                }
                            }

                            // Now for each instance, translate it into the fulfillment preview parameters
                            var dynamicInstancesCount = 0;
                            // Each instance gets its own serialized copy of the definition, so the
                            // preview parameters and subject suffix can differ per send without
                            // changing the original.
                            foreach (var dynamicInstance in dynamicContentInstances)
                            {
                                dynamicInstancesCount++;
                                var copy = (TestSendDefinition)send.CopySerializorObject();
                                var previewParameterCollection = dynamicInstance.GetPreviewParameters();

                                // Apply the test send's global preview attributes, which are used for e.g. populating
                                // member attributes that reference external content.
                                foreach (var pp in content.GetPreviewParameters())
                                {
                                    // #68907 Add these preview attributes unless the 
                                    // test send has a specific preview attribute for it already
                                    if (pp.Attribute != null && !previewParameterCollection.Parameters.Where(ppAttribute => ppAttribute.Attribute != null && ppAttribute.Attribute.ID == pp.Attribute.ID).Any())
                                    {
                                        // Instance-specific parameters win: a content-level
                                        // parameter is added only when no parameter for the same
                                        // attribute ID is already present, and parameters without
                                        // an attribute are not added.
                                        previewParameterCollection.Parameters.Add(pp);
                                    }
                                }

                                copy.PreviewParameters = previewParameterCollection;
                                // The suffix numbers the instance by its one-based position in the
                                // list; for example, suffix "A" on the second instance gives "A
                                // [2]".
                                copy.SubjectSuffix = $"{send.SubjectSuffix} [{dynamicContentInstances.IndexOf(dynamicInstance) + 1}]";

                                finalSends.Add(copy);

                                // The count is checked after the copy is added, so with a limit of
                                // 3 the loop stops after the fourth copy; the sending loop below
                                // applies the limit again.
                                if (dynamicInstancesCount > maxNoDynamicTestSendEmails)
                                {
                                    break;
                                }
                            }

                            // Reached only when the instance list is empty, that is, when the
                            // filter matched nothing; the job then moves on to the next
                            // definition.
                            if (finalSends.Count == 0)
                            {
                                base.LastStatusMessage = "No content instances found after apply the search filter";
                                stringBuilder.AppendLine("No content instances found after applying the search filter");
                                continue;
                            }

                            // Any content that is not HTMLContent is labelled text.
                            if (content is HTMLContent)
                            {
                                contentType = "html";
                            }
                            else
                            {
                                contentType = "text";
                            }

                        }
                        else
                        {
                            // For a non-dynamic send, a preview parameter whose attribute carries
                            // this fixed static ID is pointed at the channel's region language
                            // code attribute when the channel supports one, which changes the
                            // definition in place.
                            var pvp = send.PreviewParameters.Parameters.FirstOrDefault(pvp => pvp.Attribute?.AttributeStaticID == new Guid("f1cb07fb-9f09-4458-8902-4dc00e2d42f3"));
                            if (pvp != null && channel.IsRegionLanguageCodeAttributeSupported && idfChannel.RegionLanguageCodeAttribute != null)
                            {
                                pvp.Attribute = idfChannel.RegionLanguageCodeAttribute;
                            }

                            finalSends.Add(send);
                        }

                        // Loop through each single test send
                        var testSendIndex = 0;
                        // Publish addresses are fetched once per definition and shared by the
                        // process instances of all its sends.
                        var dynamicWebService = InteractionAPIService.GetPublishAddresses(connectionDetails.ConnectionStrings.OperationDatabase, connectionDetails.ConnectionStrings.ClientID);
                        foreach (var item in finalSends)
                        {
                            testSendIndex++;

                            // Update the log
                            string message = string.Empty;

                            if (this.IsDynamicSendActive)
                            {
                                // Shown as the total in progress messages, capped at the maximum.
                                var combinationLimit = finalSends.Count;
                                if (combinationLimit > maxNoDynamicTestSendEmails)
                                {
                                    combinationLimit = maxNoDynamicTestSendEmails;
                                }
                                // Prevent endless execution
                                if (maxNoDynamicTestSendEmails > 0 && testSendIndex > maxNoDynamicTestSendEmails)
                                {
                                    stringBuilder.AppendLine("Maximum number of combinations has been reached");
                                    break;
                                }
                                message = string.Format("Sending {0} test {1} / {2}", contentType, testSendIndex, combinationLimit);
                            }
                            else
                            {
                                // A non-dynamic definition produces exactly one send, so progress
                                // is shown as the definition's position among all definitions.
                                message = string.Format("Sending test {0} / {1}", sendIndex, this.TestSendDefinitions.Count);
                            }

                            stringBuilder.AppendLine(message);

                            this.UpdateLog(opsConnection, jobID, stringBuilder.ToString(), message);

                            // Each send gets a fresh action instance, action and process instance,
                            // wired together before playing; the result of the cast is used as
                            // non-null.
                            var actionInstance = idfChannel.GetActionInstance() as IActionInstanceChannelExecution;

                            var action = new ActionChannelExecution();
                            instance = new ProcessInteractionActionInstance();

                            instance.Initialise(connectionDetails);
                            instance.RealtimeAPIDetails = dynamicWebService;
                            instance.ClientID = connectionDetails.ClientID;
                            actionInstance!.ProcessAction = action;

                            actionInstance!.ProcessInstance = instance;

                            // Output goes to a clone of the job's writer labelled FulfillmentTest,
                            // and stays null when the job has no writer.
                            instance.OutputWriter = this.OutputWriter?.Clone("FulfillmentTest");

                            action.Channel = idfChannel;

                            // We don't need to wait for return code anymore because the new interaction API works asynchronously
                            // #118152 Removed the wait for confirmation for test sends
                            item.WaitForSendConfirmation = false;

                            // Ensure we are working with a clone of the offer, to prevent recursion issue with parameterisation.
                            if (this.IsDynamicSendActive)
                            {
                                action.OfferTemplate = (IOfferTemplate)offerTemplate.CopySerializorObject();
                            }
                            else
                            {
                                action.OfferTemplate = offerTemplate;
                            }

                            // #98652 Extract the Offer ID for reporting
                            // #103372 Extract name of the Offer for the Audit Report, irrespective of whether sending dynamic or single test.
                            var offer = FulfillmentTestJob.ExtractOffer(opsConnection, send);
                            // Only the first send's offer name and ID are kept, so the audit names
                            // a single offer even when definitions refer to different offers.
                            if (string.IsNullOrEmpty(auditMonitor.OfferName))
                            {
                                auditMonitor.OfferName = offer.Name;
                            }

                            if (auditMonitor.OfferId == Guid.Empty)
                            {
                                auditMonitor.OfferId = send.OfferID;
                            }

                            // Collate Form of Address
                            var emailAddresses = send.SendAddresses.Where(add => add.Contains("@"));
                            // Addresses are split by whether they contain '@': those that do are
                            // audited as email addresses, the rest as other addresses.
                            var otherAddresses = send.SendAddresses.Where(add => !add.Contains("@"));

                            // Union keeps each address once across all sends.
                            auditMonitor.EmailAddresses = auditMonitor.EmailAddresses.Union(emailAddresses).ToList();
                            auditMonitor.OtherAddresses = auditMonitor.OtherAddresses.Union(otherAddresses).ToList();
                            auditMonitor.SeedGroups = auditMonitor.SeedGroups.Union(send.SeedGroups).ToList();
                            // Channel names are appended once per send, so a channel used for
                            // several sends appears more than once.
                            auditMonitor.Channels.Add(channel.Name);

                            // #47392 Pump up the logs
                            instance.OnCommandRequest += this.processInstance_OnCommandRequest;

                            // Plays the send; the handler attached just before forwards command
                            // requests from the instance to the job and is detached only after
                            // confirmation in the wait loop.
                            actionInstance!.Play_TestFulfillment(item, opsConnection, false);

                            // Update our logs
                            stringBuilder.Append(instance.CurrentLog);

                            // Update the log created by the client to inform it that the request was received
                            this.UpdateLog(opsConnection, jobID, stringBuilder.ToString(), $"Test content {sendIndex}:{testSendIndex} sent");

                            // Kept for the confirmation pass, which waits on instances only after
                            // every send has been played.
                            instances.Add(actionInstance);

                            // Cleared so the outer catch does not append the log of a send that
                            // has already finished.
                            instance = null!;
                        }
                    }
                }

                // Create an Audit Record
                CreateAuditRecord(connectionDetails.ConnectionStrings, userName, this.IsDynamicSendActive, auditMonitor);

                // #103026 Wait for the send to be confirmed on all of the instances
                var index = 0;
                // Counts instances whose wait or cleanup threw; for those instances the remaining
                // cleanup steps are skipped and the handler stays attached.
                var errorCount = 0;
                foreach (var actionIstance2 in instances)
                {
                    try
                    {
                        index++;
                        var message = string.Format("Waiting for send confirmation {0} / {1}", index, instances.Count);
                        stringBuilder.AppendLine(message);
                        base.UpdateLog(opsConnection, jobID, stringBuilder.ToString(), message);

                        // Blocks until the instance reports completion; SyncResource lets the
                        // channel refresh the queue message lock, and is null when the job runs as
                        // a command.
                        actionIstance2.WaitForCompletion(this.SyncResource);
                        // The confirmation has been received, and we want to ensure that if a channel implementation
                        // is using Session Storage to hold the completion message, that we clear that cache
                        actionIstance2.InvalidateSendConfirmation();
                        // Clean the memory and session from the process resources
                        actionIstance2.TidyUp(false);
                        // Clean the Temp folder assets
                        actionIstance2.CleanUpAssets(false);

                        // #47392 Pump up the logs
                        actionIstance2.ProcessInstance.OnCommandRequest -= this.processInstance_OnCommandRequest;
                    }
                    catch (Exception ex)
                    {
                        // Addition for #103672
                        var message = $"Error recieved waiting for test send confirmation, {ex.Message}";
                        stringBuilder.AppendLine(message);
                        // Create a log and continue
                        LoggerHelper.Log(message, System.Diagnostics.TraceEventType.Error, "Business Error");
                        errorCount++;
                        continue;
                    }
                }


                // index ends equal to the number of instances, so the status reads, for example,
                // "Send confirmed for 3 / 3", or "0 / 0" when nothing was sent.
                if (errorCount == 0)
                {
                    base.LastStatusMessage = $"Send confirmed for {index} / {index}"; // Assuming of course that we didn't crash out for some other error
                }
                else
                {
                    // For example, one failure among three instances gives "Send failed for 1 /
                    // 3".
                    base.LastStatusMessage = $"Send failed for {errorCount} / {index}. See server log for more details";
                }

                base.Log = stringBuilder.ToString();

                // Results are reported through LastStatusMessage and Log rather than through a
                // returned object.
                return null!;
            }
            catch (Exception ex)
            {
                if (instance != null)
                {
                    stringBuilder.Append(instance.CurrentLog);
                }
                base.Log = stringBuilder.ToString();
                LoggerHelper.HandleException(ex, "Business Error");

                // Rethrown after recording, so the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Writes one general audit item for the whole job, keyed by the first offer captured, with
        /// an XML details element giving the send type, recipients and channels.
        /// </summary>
        private void CreateAuditRecord(ConnectionStrings connectionStrings, string userName, bool isDynamicSendActive, SendAuditMonitor auditDetails)
        {
            // Write an audit to the SQL database so there's a trackable history of test emails being sent. 
            var aiCategory = "Client Job";
            var aiOperation = "Send Test Emails";
            var audit = new AuditItemGeneral(aiCategory, aiOperation)
            {
                UserName = userName,
                ObjectID = auditDetails.OfferId,
                ObjectName = auditDetails.OfferName,
            };

            var details = new XElement("details");
            details.SetAttributeValue("name", auditDetails.OfferName);
            details.SetAttributeValue("sendtype", isDynamicSendActive ? "Dynamic" : "Single");
            if (auditDetails.EmailAddresses.Any())
            {
                // SetAttributeValue replaces an existing attribute of the same name, so when
                // several recipient kinds are present the last one set is kept: seed groups over
                // other addresses over email addresses.
                details.SetAttributeValue("recipients", EmailHelper.GetObfuscatedEmailAddresses(auditDetails.EmailAddresses));
            }
            if (auditDetails.OtherAddresses.Any())
            {
                details.SetAttributeValue("recipients", AddressHelper.GetObfuscatedAddresses(auditDetails.OtherAddresses));
            }
            if (auditDetails.SeedGroups.Any())
            {
                details.SetAttributeValue("recipients", string.Join(",", auditDetails.SeedGroups));
            }

            details.SetAttributeValue("channels", string.Join(",", auditDetails.Channels));

            audit.AdditionalDetails = details;
            AuditItemHelper.AddAuditItem(connectionStrings, audit);
        }

        /// <summary>
        /// Throws when the channel is null, when the template ID is not among the offer's
        /// templates, or when a seed-group send to an email or SMS channel has neither a channel
        /// address field nor a template contact key override; otherwise returns the matching
        /// template.
        /// </summary>
        private static IOfferTemplate ChannelAndOfferValidation(IChannel channel, string opsConnection, TestSendDefinition send)
        {
            if (channel == null)
            {
                throw ClientJobsException.ChannelNotFound();
            }

            // Loads the offer from storage on each call, so the same offer is read again later for
            // the audit data.
            var template = FulfillmentTestJob.ExtractOffer(opsConnection, send).OfferTemplateList.Where(tmpl => tmpl.ID == send.TemplateID).FirstOrDefault();
            if (template == null)
            {
                throw ClientJobsException.OfferTemplateNotFound();
            }

            if (send.IsSeedGroupSend && channel is IChannelEmail && (channel as IChannelEmail)!.EmailAddressField == null && template.ContactKeyOverride == null)
            {
                throw ClientJobsException.NoEmailAddressAttributeHasBeenConfiguredForThisChannelOrOffer();
            }

            if (send.IsSeedGroupSend && channel is IChannelSMS && (channel as IChannelSMS)!.TelephoneNumberField == null && template.ContactKeyOverride == null)
            {
                throw ClientJobsException.NoRecipientNumberAttributeHasBeenConfiguredForThisChannelOrOffer();
            }

            return template;
        }

        /// <summary>
        /// Reads the stored object by the definition's offer ID and requires it to be an Offer,
        /// throwing one error when nothing is stored and another when the object has a different
        /// type.
        /// </summary>
        private static Offer ExtractOffer(string opsConnection, TestSendDefinition send)
        {
            var repository = new StorageDataContext(opsConnection);
            var file = repository.GetSerializationObject(send.OfferID, false);
            if (file == null)
            {
                throw ClientJobsException.OfferNotFound();
            }

            if (!(file is Offer))
            {
                throw ClientJobsException.FileIDDoesNotMatchAnOffer();
            }
            return (file as Offer)!;
        }

        /// <summary>
        /// Forwards a command from a process instance to the job's RequestCommand and puts the
        /// result and error on the args; an exception thrown by the call is placed in Error instead
        /// of reaching the instance.
        /// </summary>
        private void processInstance_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            try
            {
                args.Result = this.RequestCommand(args.Command, out Exception error);
                args.Error = error;
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
        }
    }

    /// <summary>
    /// Accumulator filled during the send loop; the list properties start empty so Union and Any
    /// need no null checks, while OfferName starts null and is tested with IsNullOrEmpty.
    /// </summary>
    public class SendAuditMonitor
    {
        public Guid OfferId { get; set; }

        public string OfferName { get; set; } = null!;

        public List<string> EmailAddresses { get; set; } = new List<string>();

        public List<string> OtherAddresses { get; set; } = new List<string>();

        public List<string> SeedGroups { get; set; } = new List<string>();

        public List<string> Channels { get; set; } = new List<string>();
    }



}
