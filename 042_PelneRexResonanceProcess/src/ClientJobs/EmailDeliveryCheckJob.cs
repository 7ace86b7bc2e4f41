/*
 * Runs an email deliverability test for one offer template through a configured checker plugin. It
 * loads the plugin, channel, offer and template. On a dataflow channel that supports test
 * fulfilment, it plays two test sends through separate channel action instances that share one
 * process instance: first to the checker's inbox-preview addresses, then to its spam-check
 * addresses. After waiting for the checker's results, it appends them to a history list stored as
 * an XML attachment keyed by the template ID. Progress is written to the job log at each stage.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Shared;
    using PelneRex.Shared.Audit;
    using PelneRex.Shared.Commands;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Security;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.SessionStorage;
    using PelneRex.Shared.Storage;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Xml;
    
    
    public class EmailDeliveryCheckJob : PelneRex.Resonance.ClientJobs.ClientJobBase
    {
        
        public PelneRex.Resonance.Process.Interactions.Channels.TestSendDefinition SendDefinition
        {
            get;
            set;
        }
        
        public override PelneRex.Shared.Serialization.ISerializor Execute(PelneRex.Resonance.DatabaseMapping.DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // Declared outside the try so the catch block can append whatever the process instance
            // logged before a failure.
            PelneRex.Resonance.Process.Dataflow.ProcessInteractionActionInstance processInstance = null;
            StringBuilder logContent = new StringBuilder(128);
            string opsConnection = connectionDetails.ConnectionStrings.OperationDatabase;
            try
            {
                // The first plugin returned for EmailChecker is used; if none is configured, the
                // job fails with NoEmailDeliveryCheckServiceHasBeenConfigured.
                PluginInfo plugin = PelneRex.Shared.Plugins.PluginHelper.GetPlugins(PelneRex.Shared.AppSettingsConfig.OperationalDatabase, opsConnection, "EmailChecker", false).FirstOrDefault();
                if ((plugin == null))
                {
                    throw PelneRex.Shared.Exceptions.ClientJobsUserException.NoEmailDeliveryCheckServiceHasBeenConfigured();
                }
                // The checker is created by reflection from the plugin's assembly and qualified
                // type name. It must implement IEmailContentChecker, or the job stops with an
                // exception that names the plugin.
                object checkerObj = PelneRex.Shared.Plugins.PluginHelper.GetAssembly(plugin.AssemblyName).CreateInstance(plugin.QualifiedName);
                if ((checkerObj is PelneRex.Resonance.Process.Interactions.Offers.IEmailContentChecker == false))
                {
                    throw PelneRex.Shared.Exceptions.ClientJobsUserException.ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface(plugin.Name);
                }
                PelneRex.Resonance.Process.Interactions.Offers.IEmailContentChecker checker = (checkerObj as PelneRex.Resonance.Process.Interactions.Offers.IEmailContentChecker);
                // The channel, offer and template are resolved from IDs on the send definition.
                // Each missing item throws its own exception before anything is sent.
                PelneRex.Resonance.Process.Interactions.Channels.IChannel channel = PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<PelneRex.Resonance.Process.Interactions.Channels.Channels>(opsConnection, false).GetObject(this.SendDefinition.ChannelID);
                if ((channel == null))
                {
                    throw PelneRex.Shared.Exceptions.ClientJobsException.ChannelNotFound();
                }
                PelneRex.Shared.Storage.StorageDataContext db = new PelneRex.Shared.Storage.StorageDataContext(opsConnection);
                // The offer is loaded as a generic serialized object, so it is type-checked
                // against Offer before its template list is searched by TemplateID.
                PelneRex.Shared.Serialization.ISerializor serObj = db.GetSerializationObject(this.SendDefinition.OfferID);
                if ((serObj == null))
                {
                    throw PelneRex.Shared.Exceptions.ClientJobsException.OfferNotFound();
                }
                if ((serObj is PelneRex.Resonance.Process.Interactions.Offers.Offer == false))
                {
                    throw PelneRex.Shared.Exceptions.ClientJobsException.FileIDDoesNotMatchAnOffer();
                }
                PelneRex.Resonance.Process.Interactions.Offers.IOfferTemplate template = (serObj as PelneRex.Resonance.Process.Interactions.Offers.Offer).OfferTemplateList.Where((PelneRex.Resonance.Process.Interactions.Offers.IOfferTemplate tmpl) => (tmpl.ID == this.SendDefinition.TemplateID)).FirstOrDefault();
                if ((template == null))
                {
                    throw PelneRex.Shared.Exceptions.ClientJobsException.OfferTemplateNotFound();
                }
                // On any other channel the whole send-and-check block is skipped. The job still
                // returns the offer and template IDs but stores no new checker results.
                if (((channel is PelneRex.Resonance.Process.Interactions.Channels.IChannelDataflow) 
                            && channel.SupportsTestFulfillment))
                {
                    PelneRex.Resonance.Process.Interactions.Channels.IChannelDataflow dataflowChannel = (channel as PelneRex.Resonance.Process.Interactions.Channels.IChannelDataflow);
                    PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution action = new PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution();
                    action.Channel = dataflowChannel;
                    action.OfferTemplate = template;
                    // One process instance serves both sends, so their logs build up in one
                    // CurrentLog, and command requests from either send reach
                    // processInstance_OnCommandRequest.
                    processInstance = new PelneRex.Resonance.Process.Dataflow.ProcessInteractionActionInstance();
                    processInstance.Initialise(connectionDetails);
                    processInstance.RealtimeAPIDetails = PelneRex.Resonance.Process.Interactions.Web.InteractionAPIService.GetPublishAddresses(connectionDetails.ConnectionStrings.OperationDatabase, connectionDetails.ConnectionStrings.ClientID, true);
                    // The null-conditional leaves OutputWriter null when the job has none;
                    // otherwise the process gets a clone tagged FulfillmentTest.
                    processInstance.OutputWriter = this.OutputWriter?.Clone("FulfillmentTest");
                    processInstance.OnCommandRequest += processInstance_OnCommandRequest;
                    PelneRex.Resonance.Process.Dataflow.ProcessInstance.IActionInstanceChannelExecution inboxInstance = (dataflowChannel.GetActionInstance() as PelneRex.Resonance.Process.Dataflow.ProcessInstance.IActionInstanceChannelExecution);
                    inboxInstance.ProcessAction = action;
                    inboxInstance.ProcessInstance = processInstance;
                    PelneRex.Shared.Configuration.CredentialsConfigurationItem credentials = PelneRex.Shared.Configuration.ConfigurationHelper.GetValue<PelneRex.Shared.Configuration.CredentialsConfigurationItem>(opsConnection, "EmailTestCredentials");
                    System.Guid userID = System.Guid.Empty;
                    // The job's user name is resolved to a user ID, which is passed to the checker
                    // with the request for inbox addresses.
                    using (PelneRex.Shared.Security.SecurityCoreContext securityContext = new PelneRex.Shared.Security.SecurityCoreContext(opsConnection))
                    {
                        userID = securityContext.GetUserIDForUserName(userName);
                    }
                    this.UpdateLog(opsConnection, jobID, null, "Sending inbox test emails");
                    // Only a configured value of exactly 1 passes true as the checker's first
                    // argument; a value of 0 or 2 passes false. A missing or non-integer setting
                    // throws here and ends the job through the outer catch.
                    int sandboxSwitch = ((int)(PelneRex.Shared.Configuration.ConfigurationHelper.GetValue(opsConnection, "EmailCheckerSandboxSwitch", false).Value));
                    System.Collections.Generic.List<string> inboxAddresses = checker.GetInboxPreviewEmailAddresses((sandboxSwitch == 1), userID, credentials);
                    // These writes change the shared send definition object, so the second send
                    // below replaces the inbox addresses with the spam addresses.
                    this.SendDefinition.IsSeedGroupSend = false;
                    this.SendDefinition.SendAddresses = inboxAddresses;
                    inboxInstance.Play_TestFulfillment(this.SendDefinition, opsConnection, true);
                    this.UpdateLog(opsConnection, jobID, inboxInstance.Log.ToString(), "Sending spam test emails");
                    // The spam send uses a second action instance from the same channel, wired to
                    // the same action and process instance. CloneSharedOfferAssets is called with
                    // the inbox instance before this send.
                    PelneRex.Resonance.Process.Dataflow.ProcessInstance.IActionInstanceChannelExecution spamInstance = (dataflowChannel.GetActionInstance() as PelneRex.Resonance.Process.Dataflow.ProcessInstance.IActionInstanceChannelExecution);
                    spamInstance.ProcessAction = action;
                    spamInstance.ProcessInstance = processInstance;
                    spamInstance.CloneSharedOfferAssets(inboxInstance);
                    System.Collections.Generic.List<string> spamAddresses = checker.GetSpamCheckEmailAddresses();
                    this.SendDefinition.SendAddresses = spamAddresses;
                    spamInstance.Play_TestFulfillment(this.SendDefinition, opsConnection, false);
                    // The combined log of both sends is captured here. The handler is then
                    // detached, so the process instance no longer calls back into this job.
                    logContent.Append(processInstance.CurrentLog);
                    processInstance.OnCommandRequest -= processInstance_OnCommandRequest;
                    this.Log = logContent.ToString();
                    this.UpdateLog(opsConnection, jobID, this.Log, "Waiting for test results");
                    // The timeout stays at 30 whenever reading or casting EmailTestTimeout throws,
                    // because any exception from that step is swallowed.
                    int timeout = 30;
                    try
                    {
                        timeout = ((int)(PelneRex.Shared.Configuration.ConfigurationHelper.GetValue(opsConnection, "EmailTestTimeout", false).Value));
                    }
                    catch (System.Exception )
                    {
                    }
                    // The timeout value is passed straight to the checker's GetResults, and the
                    // returned result is stamped with the local time and the job ID.
                    PelneRex.Resonance.Process.Interactions.Workflow.EmailContentCheckerResult results = checker.GetResults(timeout);
                    results.ResultTimestamp = System.DateTime.Now;
                    results.WorkflowAssociationInstanceID = jobID;
                    PelneRex.Shared.Storage.StorageDataContext storageContext = new PelneRex.Shared.Storage.StorageDataContext(opsConnection);
                    System.IO.MemoryStream stream = null;
                    // The results history lives in an attachment whose ID equals the template ID.
                    // If none exists, a new empty attachment is added to the context so the save
                    // below creates it.
                    PelneRex.Shared.DataModels.Client.Attachment storedAttachment = storageContext.Attachments.Where((attch) => (attch.ID == this.SendDefinition.TemplateID)).FirstOrDefault();
                    if ((storedAttachment != null))
                    {
                        stream = new MemoryStream(storedAttachment.FileAttachment.ToArray());
                    }
                    else
                    {
                        storedAttachment = new PelneRex.Shared.DataModels.Client.Attachment();
                        storedAttachment.ID = this.SendDefinition.TemplateID;
                        storageContext.Attachments.Add(storedAttachment);
                    }
                    System.Collections.Generic.List<EmailContentCheckerResult> emailCheckerResults = new System.Collections.Generic.List<EmailContentCheckerResult>();
                    // The stored bytes are read as UTF-8 XML holding a list of
                    // EmailContentCheckerResult. If that fails, the error is logged and the
                    // history starts empty, so the rewrite below replaces the old content with
                    // just the new result.
                    try
                    {
                        if ((stream != null))
                        {
                            System.IO.StringReader fileReader = new StringReader(Encoding.UTF8.GetString(stream.ToArray()));
                            DataContractSerializer serializer = new DataContractSerializer(typeof(System.Collections.Generic.List<EmailContentCheckerResult>));
                            emailCheckerResults = ((System.Collections.Generic.List<EmailContentCheckerResult>)(serializer.ReadObject(XmlReader.Create(fileReader))));
                        }
                    }
                    catch (System.Exception fileEx)
                    {
                        PelneRex.Shared.LoggerHelper.Log("Unable to deserialize previous emails validation results", System.Diagnostics.TraceEventType.Information, "Business Error");
                        PelneRex.Shared.LoggerHelper.HandleException(fileEx, "Business Error");
                    }
                    // For example, a history of two earlier runs becomes three entries, with the
                    // newest last.
                    emailCheckerResults.Add(results);
                    // The stream variable is reused for the serialized output, and its bytes
                    // replace the attachment content before SubmitChanges writes it.
                    using (stream = new MemoryStream())
                    {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(System.Collections.Generic.List<EmailContentCheckerResult>));
                        serializer.WriteObject(stream, emailCheckerResults);
                        storedAttachment.FileAttachment = stream.ToArray();
                    }
                    storageContext.SubmitChanges();
                    this.LastStatusMessage = "Results retrieved";
                    // Cleared after success; the catch block appends the process log only while
                    // this reference is still set.
                    processInstance = null;
                }
            }
            catch (System.Exception ex)
            {
                // On failure, the process log gathered so far is appended so this.Log shows how
                // far the sends got.
                if ((processInstance != null))
                {
                    logContent.Append(processInstance.CurrentLog);
                }
                this.Log = logContent.ToString();
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                // The bare throw keeps the original exception and its stack trace.
                throw ;
            }
            // Only the offer and template IDs are returned; the checker output itself is kept in
            // the attachment stored under the template ID.
            return new PelneRex.Resonance.Process.ClientJobs.EmailDeliveryCheckResults()
            {
                OfferID = this.SendDefinition.OfferID,
                EmailTemplateID = this.SendDefinition.TemplateID
            };
        }
        
        /// <summary>
        /// Forwards each workflow command from the process instance to the job's RequestCommand and
        /// copies the result and error onto the arguments. An exception thrown here is stored in
        /// args.Error instead of escaping into the process instance.
        /// </summary>
        private void processInstance_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            try
            {
                System.Exception resultException = default(System.Exception);
                args.Result = this.RequestCommand(args.Command, out resultException);
                args.Error = resultException;
            }
            catch (System.Exception ex)
            {
                args.Error = ex;
            }
        }
    }
}
