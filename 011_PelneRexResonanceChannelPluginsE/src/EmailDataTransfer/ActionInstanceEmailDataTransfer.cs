/*
 * Runs an email data-transfer action against ExactTarget. The regular path pushes the exported
 * file over FTP, creates or extends a data extension, and imports the file into it. The
 * operational path instead builds a test data extension for each send definition and records a
 * tracking row. Resumable steps are guarded by IsTaskRequired and RegisterTaskComplete, and the
 * serialized properties carry keys and file names across runs, so later steps, CleanUpAssets and
 * TidyUp can find what earlier ones made. Data extension creation is serialized by a named queue
 * ticket in the regular path and by the static QueueExecution map in the operational path.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DataExtension = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DataExtension;
using DataExtensionField = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DataExtensionField;
using ImportDefinitionUpdateType = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ImportDefinitionUpdateType;
using DataExtensionFieldType = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DataExtensionFieldType;
using SaveOption = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption;
using UpdateOptions = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateOptions;
using APIProperty = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIProperty;
using UpdateResult = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateResult;
using APIObject = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    public partial class ActionInstanceEmailDataTransfer : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process. It maps ChannelExecutionID to
        /// QueueBusy or QueueCompleted: VerifyDataExtensionCreated claims an entry, and
        /// ExecuteFufillment_OperationalActivity sets it back to completed.
        /// </summary>
        private static readonly ConcurrentDictionary<int, int> QueueExecution = new ConcurrentDictionary<int, int>();
        const int QueueBusy = 0;
        const int QueueCompleted = 1;

        #region Private Properties

        /// <summary>
        /// Field names of an existing data extension, filled by GetDataExtensionFields and read
        /// when skipping existing columns.
        /// </summary>
        private List<string> _dataExtensionFields;
        /// <summary>
        /// Starts from the template's update type and is forced to Overwrite whenever a fresh data
        /// extension is created.
        /// </summary>
        private ImportDefinitionUpdateType _updateType;

        #endregion Private Properties

        #region Public Properties

        private string _dataExtensionKey;
        /// <summary>
        /// The short SerializorProperty keys name each value when the instance is persisted. Each
        /// setter raises a change notification only when the value actually differs.
        /// </summary>
        [SerializorProperty("deK")] public string DataExtensionKey
        {
            get { return _dataExtensionKey; }
            set
            {
                if (_dataExtensionKey != value) { _dataExtensionKey = value; RaisePropertyChanged("DataExtensionKey"); }
            }
        }

        private string _dataExtensionObjectID;
        [SerializorProperty("deOI")] public string DataExtensionObjectID
        {
            get { return _dataExtensionObjectID; }
            set
            {
                if (_dataExtensionObjectID != value) { _dataExtensionObjectID = value; RaisePropertyChanged("DataExtensionObjectID"); }
            }
        }


        private string _importDefinitionKey;
        [SerializorProperty("idK")] public string ImportDefinitionKey
        {
            get { return _importDefinitionKey; }
            set
            {
                if (_importDefinitionKey != value) { _importDefinitionKey = value; RaisePropertyChanged("ImportDefinitionKey"); }
            }
        }

        /// <summary>
        /// Starts as an empty list, but a null can still be assigned through CleanUpFiles, which is
        /// why users of the field check for null.
        /// </summary>
        private List<string> _cleanUpFiles = new List<string>();
        [SerializorProperty("cUF")] public List<string> CleanUpFiles {
            get { return _cleanUpFiles; }
            set
            {
                if (_cleanUpFiles != value) { _cleanUpFiles = value; RaisePropertyChanged("CleanUpFiles"); }
            }
        }

        private string _encryptedFileName;
        [SerializorProperty("eFN")] public string EncryptedFileName
        {
            get { return _encryptedFileName; }
            set
            {
                if (_encryptedFileName != value) { _encryptedFileName = value; RaisePropertyChanged("EncryptedFileName"); }
            }
        }

        private string _emailName;
        [SerializorProperty("en")] public string EmailName
        {
            get { return _emailName; }
            set
            {
                if (_emailName != value) { _emailName = value; RaisePropertyChanged("EmailName"); }
            }
        }
        #endregion Public Properties

        /// <summary>
        /// Returns false when a progress check asks to stop or no data extension could be obtained.
        /// It returns true once the import has finished, and throws on any error.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                // Get Dataextension fields.
                _dataExtensionFields = new();

                // Get Email action
                var processAction = (ActionChannelExecution)ProcessAction;

                // Get DataTransfer channel
                var template = (EmailDataTransferTemplate)processAction.OfferTemplate;
                // Later overwritten with Overwrite when a new data extension is created, so the
                // template value only affects appends.
                _updateType = template.UpdateType;

                // Get Data transfer channel.
                var channel = (ChannelEmailDataTransfer)processAction.Channel;

                // Get ExactTarget Client
                var client = ExactTargetHelper.GetExactTargetClient(channel);

                EmailName = template.EmailNameFormattedName;

                // Restored from the persisted value if the FTP step was already done on an
                // earlier run.
                string encryptedFileName = EncryptedFileName ?? string.Empty;

                // Each named step runs only if it is not yet registered as complete, so a resumed
                // run skips finished uploads and transfers.
                if (IsTaskRequired("TrFTP"))
                {
                    // Step 1: Transfer file to ftp
                    TransferFileToFTP(channel, out encryptedFileName);
                    EncryptedFileName = encryptedFileName;

                    RegisterTaskComplete("TrFTP");

                    // Stopping here leaves the step registered as complete, so the next run
                    // resumes at the following step.
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("ftTask"))
                {                
                    // Step 2: Perform file transfer activity
                    ExactTargetHelper.TryPerformFileTransferActivity(this, client, channel, encryptedFileName);

                    RegisterTaskComplete("ftTask");

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }


                // Code may not be concurrent manner
                var instance = ProcessInstance as IProcessInstanceDataflow;
                // The queue name is built from the OAuth client id or the login name, so
                // executions that share the same credentials create data extensions one at a time.
                var queueInstance = instance.ConnectionStrings.GetQueueInstance($"{(channel.UseOAuthAuthentication ? channel.OauthClientId : channel.LoginName)}_create_dataextension");

                // Step 3: Create Dataextension.
                DataExtension dataExtension;
                // Waits for the ticket, with a 10-second sleep between tries; the finally block
                // below always releases it.
                queueInstance.RequestTicket(sleepTime: 10000);
                try
                {
                    // An existing data extension is extended only when the template appends.
                    // Otherwise a suffixed copy is created.
                    if (IsDataExtensionExists(channel, client, template.DataExtensionNameFormattedName, out dataExtension) && !string.IsNullOrEmpty(dataExtension.CustomerKey))
                    {
                        if (template.AppendToExisting)
                        {
                            // Update Dataextension.
                            DataExtension updatedDataExtension;
                            // When no columns are missing, the data extension retrieved by name is
                            // used as it is.
                            if (TryUpdateDataExtension(client, channel, processAction, template, dataExtension.CustomerKey, out updatedDataExtension))
                            {
                                dataExtension = updatedDataExtension;
                            }
                        }
                        else
                        {
                            // Appen To Existing is disbale, So create a new Dataextension always.
                            dataExtension = CreateDataExtension(client, channel, processAction, template, isDataExtensionExists: true);
                            _updateType = ImportDefinitionUpdateType.Overwrite;
                        }
                    }
                    else
                    {
                        // Dataextension does not exists. create new
                        dataExtension = CreateDataExtension(client, channel, processAction, template, isDataExtensionExists: false);
                        _updateType = ImportDefinitionUpdateType.Overwrite;
                    }
                }
                finally
                {
                    queueInstance.ReleaseTicket();
                }
                

                // Guards the case where the name lookup returned an object without a customer key
                // and no new one was created.
                if (dataExtension == null)
                {
                    LogCurrentActivity(Shared.FailedToGetOrCreateDataExtension);

                    return false;
                }

                // Persisting these lets cleanup and the execution record find the data extension
                // on later runs.
                DataExtensionKey = dataExtension.CustomerKey;
                DataExtensionObjectID = dataExtension.ObjectID;

                // Step 4: Create Importdefinition.
                Stopwatch timer = null;

                try
                {

                    timer = new Stopwatch();
                    timer.Start();
                    // Uses the encrypted file name from step 1, or the persisted one when that
                    // step was skipped.
                    var importDefinition = CreateImportDefinition(client, processAction, dataExtension, channel, encryptedFileName);
                    // Persisting the key lets cleanup find the import definition later.
                    ImportDefinitionKey = importDefinition.CustomerKey;

                    // Step 4: Import data inside dataextension.
                    ImportDataToExtension(client, importDefinition, dataExtension, channel);

                    return true;

                }
                finally
                {
                    if (timer != null)
                    {
                        timer.Stop();
                        var elapsed = timer.Elapsed;
                        string elapsedTime = String.Format("{3:d}:{0:00}:{1:00}:{2:00}",
                            elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Days);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string? opsConnectionString)
        {
        }

        public override void CleanUpAssets(bool persistOfferAssets)
        {
            try
            {
                var channel = (ChannelEmailDataTransfer)((ActionChannelExecution)ProcessAction).Channel;
                var client = ExactTargetHelper.GetExactTargetClient(channel);
                bool hasChanges = false;

                #region File Transfer Activity

                // The helper cleans up remote assets using the keys published by
                // ExecutionRecordDetails.
                ExactTargetHelper.CleanUpAssets(client, ExecutionRecordDetails, out hasChanges);

                #endregion File Transfer Activity

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override string GetPulseMessage()
        {
            var processAction = (ActionChannelExecution)ProcessAction;

            // Chooses the singular message when exactly one row was sent. The arguments are the
            // count, the channel, the offer, the activity and the interaction name, in that order.
            string messageFormat = _rowCount == 1 ? Shared.EmailHasBeenSentViaChannelByActivityInInteraction : Shared.EmailsHaveBeenSentViaChannelByActivityInInteraction;
            return string.Format(
                messageFormat,
                _rowCount,
                processAction.Channel.Name,
                processAction.OfferName,
                processAction.ActivityName,
                ((IProcessInstanceDataflow)ProcessInstance).InteractionName);
        }

        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
				// Get Data transfer channel.
				var channel = (ChannelEmailDataTransfer)((ActionChannelExecution)ProcessAction).Channel;

                // Deletes only when TransferFileToFTP recorded files; waitForCompletion is false,
                // so the delete command is not waited for.
                if (_cleanUpFiles?.Count > 0)
                {
				    var deleteMessage = new DeleteFromSFTPCommand(waitForCompletion: false)
				    {
					    Host = ExactTargetHelper.GetFTPHost(channel),
					    UserName = ExactTargetHelper.GetFTPUser(channel),
					    Password = ExactTargetHelper.GetFTPPassword(channel),
					    FilesToDelete = _cleanUpFiles
				    };
				
				    // Any error reported by the command is rethrown into the empty catch below, so
				    // a failed delete never stops base.TidyUp from running.
				    ProcessInstance.RequestCommand(deleteMessage, out Exception ex);

				    if (ex != null)
				    {
					    throw ex;
				    }
                }
            }
            catch (Exception)
            {
            }

            base.TidyUp(tidyUpCurrentInstancesOnly);
        }

        public override string GenerateRegionTag(string innerContent, string regionName, string regionDescription, bool isEntireContent)
        {
            // A region that covers the whole content is always named "Email content", whatever
            // name was passed.
            if (isEntireContent)
            {
                regionName = "Email content";
            }

            StringBuilder sb = new StringBuilder(128);
            // The region description is used both as the description and as the csskey. The start
            // and end markers are HTML comments that name the same content slot.
            sb.AppendLine($"<!-- RegionStart[ contentslot:\"{regionName}\", title:\"{regionName}\", description:\"{regionDescription}\", csskey:\"{regionDescription}\"] -->");
            sb.Append(innerContent);
            sb.AppendLine($"<!-- RegionEnd[ contentslot:\"{regionName}\"] -->");

            return sb.ToString();
        }

        protected override XElement ExecutionRecordDetails
        {
            get
            {
                // Adds the data extension key, the import definition key and the email name to the
                // base details, so cleanup can locate the assets created.
                var details = base.ExecutionRecordDetails;
                details.SetAttributeValue("dataExtensionKey", DataExtensionKey);
                details.SetAttributeValue("importDefinitionKey", ImportDefinitionKey);
                details.SetAttributeValue("emailName", EmailName);
                details.SetAttributeValue("IsDataTransferOnly", "1");
                // The send date is the local time in round-trip "o" format, taken on each read of
                // the property.
                details.SetAttributeValue("sendDate", DateTime.Now.ToString("o"));
                return details;
            }
        }

        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                // Must run before any data extension work, so that operational runs sharing a
                // ChannelExecutionID wait for each other. Its own failures are logged and don't
                // block the run.
                VerifyDataExtensionCreated();

                try
                {
                    // One test data extension is built per send definition; when there are
                    // several, the key and ObjectID of the last one are the ones persisted.
                    foreach (var testSendDefinition in triggerMessages.GetSendDefinitionsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
                    {
                        var dataExtension = CreateOrUpdateTestDataExtension(testSendDefinition.PreviewParameters.Parameters, testSendDefinition.SendAddresses);
                        DataExtensionKey = dataExtension.CustomerKey;
                        DataExtensionObjectID = dataExtension.ObjectID;
                    }
                }
                finally
                {
                    // Sets the entry back to QueueCompleted even when a test build throws, so
                    // waiting runs can proceed.
                    QueueExecution.TryUpdate(ChannelExecutionID, QueueCompleted, QueueBusy);
                }


                #region Create Transfer tracking table

                try
                {
                    // Get the data base connection.
                    var databaseObjects = ProcessInstance.DatabaseObjects;

                    // Records the send in the OfferHistory_SFDataTTracking collection in
                    // document-database mode, or as a row in the tracking table otherwise.
                    // Failures here are only logged.
                    if(databaseObjects.IsDocumentDatabaseMode)
                    {
                        var executionContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                        List<DocumentElementList> rows = new List<DocumentElementList>
                        {
                            new DocumentElementList
                            {
                                { "EmailName", EmailName },
                                { "DataExtensionKey", DataExtensionKey },
                                { "ChannelExecutionID", ChannelExecutionID },
                                { "DateSent", System.DateTime.Now }
                            }
                        };
                        executionContext.InsertIntoCollection("OfferHistory_SFDataTTracking", rows);
                    }
                    else
                    {
                        // The helper is called before every insert so the tracking table exists
                        // before the row is written.
                        ExactTargetHelper.CreateDataTransferTrackingTable(databaseObjects);

                        // Insert the record.
                        databaseObjects.DatabaseAccess.Execute(databaseObjects.QueryGenerator.GetQueryString_InsertValueRow(ExactTargetHelper.GetDataTransferTrackingTable(databaseObjects),
                            new List<AttributeConstant>()
                            {
                                new AttributeConstant("EmailName", EmailName, ColumnDataType.String),
                                new AttributeConstant("DataExtensionKey", DataExtensionKey, ColumnDataType.String),
                                new AttributeConstant("ChannelExecutionID", ChannelExecutionID, ColumnDataType.Integer),
                                new AttributeConstant("DateSent", System.DateTime.Now, ColumnDataType.DateTime)
                            }));
                    }
                }
                catch (Exception ex)
                {
                    // Don't kill process status monitor for this.
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                #endregion Create Transfer tracking table
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void StageOperationalActivity_CreateAssets()
        {
        }
    }
}
