/*
 * Runs an email channel action against the ExactTarget SOAP API for batch, test and operational
 * (triggered) sends. Batch fulfillment moves through checkpointed steps: contact file transfer
 * over FTP, a file transfer activity, image upload, email lookup or creation, data extension
 * creation and load, then a send definition and an optional wait for the batch. The selected
 * count, compared with the channel's MaxContactsForAPIUpload, decides whether contacts travel as
 * an uploaded file with an import definition or through direct API calls. Several steps share
 * instance state: the email, the data extension key and object ID, the SendID, the uploaded image
 * list, and two lists of server files that test runs, asset staging and TidyUp delete over SFTP.
 * Every entry point logs failures as business errors and rethrows them.
 */
using PelneRex.Plugins.Exceptions;
using static PelneRex.Plugins.Globalization.Shared;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Serialization;
using System.Diagnostics;
using System.Text;
using ProcessAction = PelneRex.Resonance.Process.Dataflow.ProcessAction;
using ProcessInstance = PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ActionInstanceExactTargetEmail : ProcessInstance.ActionInstanceChannelExecutionBase
    {
        #region Private members

        /// <summary>
        /// Created empty in the constructor and, being readonly, never reassigned.
        /// </summary>
        private readonly Dictionary<string, object> _personalizeLinkParameters;

        /// <summary>
        /// Names of contact files on the FTP server, deleted by test fulfillment and TidyUp through
        /// a DeleteFromSFTPCommand that uses the helper's FTP host and credentials.
        /// </summary>
        private List<string> _cleanUpFiles = [];
        /// <summary>
        /// Names of image files on the channel's secure FTP server, deleted with the channel's
        /// SecureFTP host, user name and decrypted password rather than the helper's FTP settings.
        /// </summary>
        private List<string> _cleanUpImageFiles = [];
        /// <summary>
        /// Column name map built from trigger attributes plus the channel's reserved test field
        /// names; operational fulfillment sets it before the data extension is defined.
        /// </summary>
        private Dictionary<string, string>? _testDataExtensionFieldNames;

        private bool _isCustomTableTaggingEnabled;
        private string? _customTableRowSetVar;

        /// <summary>
        /// The email found by LoadEmail or, in operational fulfillment, a stub holding only the
        /// expected key; when it is non-null, batch fulfillment skips image upload and email
        /// creation.
        /// </summary>
        private Email? _email;
        private EmailSendDefinition? _emailSendDefinition;
        #endregion

        #region Constructor
        public ActionInstanceExactTargetEmail()
        {
            UploadedImages = [];
            _personalizeLinkParameters = [];
        }
        #endregion

        #region Public members
        private string? _sendID;
        private string? _dataExtensionKey;
        private string? _dataExtensionObjectID;
        private string? _emailKey;
        private string? _emailSendDefinitionKey;
        private string? _importDefinitionKey;
        private DateTime? _scheduledDate;
        /// <summary>
        /// When null or empty, fulfillment uploads template images to the portfolio;
        /// CloneSharedOfferAssets can fill it from an earlier instance so that upload is skipped.
        /// </summary>
        private List<UploadedImage>? _uploadedImages;
        private string? _encryptedFileName;

        /// <summary>
        /// The uploaded file's name on the server, kept for a rerun that skips the upload.
        /// </summary>
        [SerializorProperty("eFN")]
        public string? EncryptedFileName
        {
            get => _encryptedFileName;
            set
            {
                // Returning early on an unchanged value keeps RaisePropertyChanged from firing for
                // a no-op assignment, such as a rerun storing the same server file name again.
                if (_encryptedFileName == value)
                {
                    return;
                }

                _encryptedFileName = value;
                RaisePropertyChanged(nameof(EncryptedFileName));
            }
        }

        /// <summary>
        /// Always true, so every run of this channel needs the selected count; the export override
        /// and fulfillment both branch on it.
        /// </summary>
        public override bool IsSelectedCountRequired => true;

        /// <summary>
        /// Enables the override below, which decides per run whether a contact file is exported.
        /// </summary>
        public override bool IsOverrideChannelExportSettingsEnabled => true;
        public override bool IsFileExportRequired_ChannelOverride
        {
            get
            {
                // Becomes null, and so false below, when the action is not a channel execution or
                // its channel is of another type.
                var channelExecution = (this.ProcessAction as ProcessAction.ActionChannelExecution)?.Channel as ChannelExactTargetEmail;
                if (channelExecution != null)
                {
                    // A file export is required unless the selected count is within the configured cap on record count for API upload.
                    if (this._SelectedCount <= 0 || channelExecution.MaxContactsForAPIUpload <= 0 || this._SelectedCount > channelExecution.MaxContactsForAPIUpload)
                    {
                        // Example: with a cap of 500, a count of 300 skips the export, while a
                        // count of 800, a count of 0 or a cap of 0 each require it.
                        return true;
                    }
                }
                return false;
            }
        }
        #region Message fulfillment

        /// <summary>
        /// Each named step (TrFTP, ftTask, ImpImg, CrEmail, ImpDE) runs only when IsTaskRequired
        /// reports it, is recorded with RegisterTaskComplete, and is followed by
        /// PerformProgressCheck, whose false result ends the method with false before the remaining
        /// steps. True is returned once the send definition step has passed and, for a non-test
        /// unscheduled send, the batch wait has returned.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                var actionExecution = (ProcessAction.ActionChannelExecution)this.ProcessAction;
                var channel = (ChannelExactTargetEmail)actionExecution.Channel;
                // A contact key on the instance or a subscriber key on the channel must exist;
                // without either the run fails before any FTP or API call.
                if(this.InstanceContactKey == null && channel.SubscriberKey == null)
                {
                    throw ExactTargetPelneRexException.NeitherEmailAddressNorSubscriberKeyIsConfigured();
                }
                // A subscriber key given as an attribute parameter is accepted only when it names
                // a document definition; otherwise the run fails at once.
                if(channel.SubscriberKey is PelneRex.Resonance.Attribute.AttributeParameter ap)
                {
                    if(ap.DocumentDefinitionID == null)
                    {
                        throw ExactTargetPelneRexException.AttributeParameterIsNotSupportedInDatabaseQueries();
                    }
                }

                // Determine whether the selected count requires a file based export.
                bool countWithinThresholds = (channel.MaxContactsForAPIUpload <= 0 || this._SelectedCount <= 0 || this._SelectedCount > channel.MaxContactsForAPIUpload);
                // Stays empty when the FTP step is skipped because the count fits the API cap. When
                // the task already completed in an earlier run, the name stored then is used.
                var zipFileNameOnServer = this.EncryptedFileName ?? string.Empty;

                // True when the action disables offer history; the run then skips image upload,
                // email creation and the send definition block, but still loads the email and the
                // data extension.
                bool existingOfferHistory = actionExecution.DisableOfferHistory;

                if (countWithinThresholds && this.IsTaskRequired("TrFTP"))
                {
                    this.TransferFileToFTP(channel, out zipFileNameOnServer);
                    // The name is stored before RegisterTaskComplete, so the step cannot be marked
                    // done without its server file name being kept for later steps.
                    this.EncryptedFileName = zipFileNameOnServer;
                    this.RegisterTaskComplete("TrFTP");
                    if (!this.PerformProgressCheck()) return false;
                }

                var exactTargetClient = ExactTargetHelper.GetExactTargetClient(channel);

                // Runs even when the FTP step was skipped, in which case zipFileNameOnServer is
                // empty or holds the name from an earlier run.
                if (this.IsTaskRequired("ftTask"))
                { 
                    ExactTargetHelper.TryPerformFileTransferActivity(this, exactTargetClient, channel, zipFileNameOnServer);
                    this.RegisterTaskComplete("ftTask");
                    if (!this.PerformProgressCheck()) return false;
                }

                // Called on every run, outside the checkpoints, so _email shows whether an email
                // with the expected key already exists before the creation steps test it.
                this.LoadEmail(exactTargetClient, channel.APICallRetryPeriod);

                // Images are uploaded only when none are held yet; the ImpImg checkpoint is
                // registered even when the upload is skipped.
                if (!existingOfferHistory && _email == null && IsTaskRequired("ImpImg"))
                {
                    if (_uploadedImages == null || !_uploadedImages.Any())
                    {
                        this.UploadImagesToPortfolio(exactTargetClient, actionExecution.OfferTemplate as EmailTemplate, channel, this.ProcessInstance.OperationalDatabase.ConnectionString);
                    }

                    this.RegisterTaskComplete("ImpImg");
                    if (!this.PerformProgressCheck()) return false;
                }

                // Runs only when LoadEmail found nothing, so a rerun reuses the email stored under
                // the same key instead of creating a second one.
                if (!existingOfferHistory && _email == null && this.IsTaskRequired("CrEmail"))
                {
                    CreateEmail(exactTargetClient, channel, actionExecution.OfferTemplate as EmailTemplate, this.IsTestFulfillmentInstance, actionExecution, this.GetChannelExecutionObject());
                    this.RegisterTaskComplete("CrEmail");
                    if (!this.PerformProgressCheck()) return false;
                }

                if (this.IsTaskRequired("ImpDE"))
                {
                    // The data extension is created before either load path because both need it;
                    // its CustomerKey and ObjectID are kept on the instance.
                    var de = CreateDataExtension(exactTargetClient, channel, actionExecution);
                    this.DataExtensionKey = de.CustomerKey;
                    this.DataExtensionObjectID = de.ObjectID;

                    if (countWithinThresholds)
                    {
                        Stopwatch? sw = null;
                        try
                        {
                            sw = new Stopwatch();
                            sw.Start();
                            // The import definition ties the data extension to the uploaded file
                            // name; its key is stored, and both are then passed to
                            // ImportDataToExtension.
                            var import = CreateImportDefinition(exactTargetClient, actionExecution, de, channel, zipFileNameOnServer);
                            this.ImportDefinitionKey = import.CustomerKey;
                            ImportDataToExtension(exactTargetClient, import, de, channel);
                        }
                        finally
                        {
                            if (sw != null)
                            {
                                sw.Stop();
                                TimeSpan ts = sw.Elapsed;
                                string elapsedTime = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                            }
                        }
                    }
                    else
                    {
                        // Few enough contacts to send with direct API.
                        if (this.UploadDataViaAPI(exactTargetClient, channel) == 0)
                        {
                            return false;
                        }
                    }

                    this.RegisterTaskComplete("ImpDE");
                    if (!this.PerformProgressCheck()) return false;
                }

                if (existingOfferHistory == false)
                {
                    // Create the email send definition.
                    this.SendID = this.CreateEmailSendDefinition(
                        exactTargetClient,
                        channel,
                        actionExecution.OfferTemplate as EmailTemplate,
                        $"Activity: {actionExecution.ActivityName}  Offer:{actionExecution.OfferName}/{actionExecution.Name}",
                        false,
                        actionExecution.DeliverySchedule);

                    // Track the SendID in the dataflow-specific tracking object (if supported)
                    try
                    {
                        ExactTargetHelper.AddSendIdToLookupTable(
                            this.ProcessInstance.DatabaseObjects,
                            this.SendID,
                            this.ChannelExecutionID,
                            channel.ID);
                    }
                    catch (Exception e)
                    {
                        // A tracking failure is logged but not rethrown, so a send that was
                        // already defined still proceeds.
                        LoggerHelper.HandleException(e, "Business Error");
                    }

                    // Only a non-test run with no delivery schedule waits for the batch; a
                    // scheduled send returns true as soon as its definition exists.
                    if (_isTestFulfillmentInstance == false)
                    {
                        if (actionExecution.DeliverySchedule == null)
                        {
                            this.WaitForBatchCompletion(exactTargetClient, channel);
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // Logged and then rethrown with a bare throw, so callers see the original
                // exception and stack trace.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// When OfferTemplateInstanceID is not positive, every call returns a fresh random GUID
        /// that never matches a stored email, which is why LoadEmail returns early in that case.
        /// </summary>
        private string ExpectedEmailKeyName
        {
            get
            {
                // A key built from the template instance and channel execution is stable across
                // runs, so LoadEmail can find an email created earlier. Example: instance 12 and
                // execution 345 give "NORTALIA_12_345", followed by the first three characters of the
                // channel ID and of the client ID when those exist.
                if (this.OfferTemplateInstanceID > 0)
                {
                    var sb = new StringBuilder(128);
                    sb.AppendFormat("NORTALIA_{0}_{1}", this.OfferTemplateInstanceID, this.ChannelExecutionID);
                    var ae = (ProcessAction.ActionChannelExecution)this.ProcessAction;
                    if (ae.Channel != null)
                    {
                        sb.AppendFormat("_{0}", ae.Channel.ID.ToString().Substring(0, 3));
                    }
                    if (this.ProcessInstance is ProcessInstance.IProcessInstanceDataflow ip)
                    {
                        if (ip.ClientID != null)
                        {
                            sb.AppendFormat("_{0}", ip.ClientID.ToString()!.Substring(0, 3));
                        }
                    }

                    // Bug #23276 Separate activity contact data by dataflow and channel
                    return sb.ToString();
                }
                return Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// Looks up an email whose CustomerKey equals ExpectedEmailKeyName and stores it in _email;
        /// when none is found, _email keeps its current value.
        /// </summary>
        private void LoadEmail(SoapClient client, int callRetryPeriod)
        {
            try
            {
                if (this.OfferTemplateInstanceID <= 0) return;

                var request = new RetrieveRequest()
                {
                    ObjectType = "Email",
                    Properties = ["Name", "CustomerKey"],
                    Filter = new SimpleFilterPart
                    {
                        Property = "CustomerKey",
                        SimpleOperator = SimpleOperators.equals,
                        Value = [ExpectedEmailKeyName]
                    }
                };

                // The retrieve goes through the helper with the channel's retry period; results
                // come back through the out array.
                ExactTargetHelper.PerformRetrieveRequest(
                    this,
                    client,
                    request,
                    1,
                    callRetryPeriod,
                    "Email",
                    out APIObject[]? results);

                if (results?.Length > 0)
                {
                    // Only the first result is used, and only when it is an Email.
                    if (results.First() is Email)
                    {
                        this._email = results.First() as Email;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends a test email: builds a data extension from the preview parameters and contact
        /// addresses, uploads images if none are held, creates the email and a test send
        /// definition, then deletes the server files gathered during this run.
        /// </summary>
        protected override void ExecuteTestFulfillment(
            List<PreviewParameter> previewParameters,
            List<string> contactAddresses,
            string opsConnectionString)
        {
            try
            {
                // Reset so the delete commands below cover only files recorded during this run.
                _cleanUpFiles = [];
                _cleanUpImageFiles = [];

                var actionExecution = this.ProcessAction as ProcessAction.ActionChannelExecution;
                if (actionExecution == null)
                {
                    return;
                }
                var channel = actionExecution.Channel as ChannelExactTargetEmail;
                var template = actionExecution.OfferTemplate as EmailTemplate;

                var exactTargetClient = ExactTargetHelper.GetExactTargetClient(channel);

                // Create a data extension in ET, to match the schema in preview parameters.
                var de = this.CreateTestDataExtension(
                    exactTargetClient,
                    channel,
                    template,
                    previewParameters,
                    contactAddresses);
                this.DataExtensionKey = de.CustomerKey;
                this.DataExtensionObjectID = de.ObjectID;

                if (this._uploadedImages == null || !this._uploadedImages.Any())
                {
                    this.UploadImagesToPortfolio(exactTargetClient, template, channel, opsConnectionString);
                }

                // Create an email from the HTML content provided.
                this.CreateEmail(
                    exactTargetClient,
                    channel,
                    template,
                    true,
                    null,
                    this.GetChannelExecutionObject());

                // Create a send definition which targets the DE.
                if (template != null)
                {
                    this.SendID = this.CreateEmailSendDefinition(
                        exactTargetClient,
                        channel,
                        template,
                        $"Test email send: {template.Name}",
                        true,
                        null);
                }

                // Queue a command to clean-up the FTP files.
                if (this._cleanUpFiles.Count > 0)
                {
                    // Contact file cleanup uses the helper's FTP settings; an exception reported
                    // by RequestCommand is rethrown.
                    var request = new DeleteFromSFTPCommand(false)
                    {
                        Host = ExactTargetHelper.GetFTPHost(channel),
                        UserName = ExactTargetHelper.GetFTPUser(channel),
                        Password = ExactTargetHelper.GetFTPPassword(channel),
                        FilesToDelete = this._cleanUpFiles
                    };

                    this.ProcessInstance.RequestCommand(request, out var commandException);
                    if (commandException != null)
                    {
                        throw commandException;
                    }
                }

                if (this._cleanUpImageFiles.Count > 0)
                { 
                    // The secure FTP settings for image cleanup come from the channel, so without
                    // one the method returns without deleting image files.
                    if (channel == null) return;
                    var request = new DeleteFromSFTPCommand(false)
                    {
                        Host = channel.SecureFTPHost,
                        UserName = channel.SecureFTPUserName,
                        Password = channel.SecureFTPPassword.GetDecryptedPassword(),
                        FilesToDelete = this._cleanUpImageFiles
                    };

                    this.ProcessInstance.RequestCommand(request, out var commandException);
                    if (commandException != null)
                    {
                        throw commandException;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Creates assets required for an interaction setup.
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            // Prepares shared assets for an operational setup: embedded images, portfolio images
            // and the email, which is created only when LoadEmail finds none under the expected
            // key; image files left on secure FTP are then deleted.
            try
            {
                // Process related images.
                this.UploadEmbeddedImageContent();

                // Cleared after UploadEmbeddedImageContent runs, so only names added by the later
                // steps reach the delete command below.
                this._cleanUpFiles = [];
                this._cleanUpImageFiles = [];

                var actionExecution = this.ProcessAction as ProcessAction.ActionChannelExecution;
                if (actionExecution == null)
                {
                    return;
                }
                var channel = actionExecution.Channel as ChannelExactTargetEmail;
                var template = actionExecution.OfferTemplate as EmailTemplate;

                var exactTargetClient = ExactTargetHelper.GetExactTargetClient(channel);

                // The portfolio upload runs before the channel null check, so it receives the
                // channel as cast, possibly null.
                this.UploadImagesToPortfolio(
                    exactTargetClient,
                    template, 
                    channel, 
                    this.ProcessInstance.OperationalDatabase.ConnectionString);

                // Email loading, creation and image cleanup all need channel settings, so a
                // channel of another type stops here.
                if (channel == null) return;

                this.LoadEmail(exactTargetClient, channel.APICallRetryPeriod);

                // Creating only when none was found keeps a restaged setup from making a second
                // email with the same key.
                if (_email == null)
                {
                    this.CreateEmail(
                        exactTargetClient,
                        channel,
                        template,
                        false,
                        null,
                        this.GetChannelExecutionObject());
                }

                if (this._cleanUpImageFiles.Count > 0)
                {
                    var request = new DeleteFromSFTPCommand(false)
                    {
                        Host = channel.SecureFTPHost,
                        UserName = channel.SecureFTPUserName,
                        Password = channel.SecureFTPPassword.GetDecryptedPassword(),
                        FilesToDelete = this._cleanUpImageFiles
                    };

                    this.ProcessInstance.RequestCommand(request, out var commandException);
                    if (commandException != null)
                    {
                        throw commandException;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Performs the fulfillment action for an operational interaction setup.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(
            OperationalTriggerMessages triggerMessage, 
            ListenerChannelExecution channelExecutionArgs)
        {
            // Handles one trigger message: defines a data extension from the message's distinct
            // attributes for this channel execution, imports its send rows, and creates a send
            // definition against an email known only by ExpectedEmailKeyName; no email is created
            // or loaded here.
            try
            {
                var actionExecution = this.ProcessAction as ProcessAction.ActionChannelExecution;
                if (actionExecution == null)
                {
                    return;
                }
                var channel = actionExecution.Channel as ChannelExactTargetEmail;
                var template = actionExecution.OfferTemplate as EmailTemplate;
                var exactTargetClient = ExactTargetHelper.GetExactTargetClient(channel);
                var distinctAttributes = triggerMessage.GetDistinctAttributes(channelExecutionArgs.ChannelExecutionID);

                // Reserved columns for our System use.
                this._testDataExtensionFieldNames = BuildUniqueFieldNameMap(
                    distinctAttributes,
                    this.GetReservedTestFieldNames(channel));

                // Create a data extension in ET, to match the schema in preview parameters.
                var de = this.CreateTestDataExtension_DefineExtension(
                    exactTargetClient,
                    channel,
                    template,
                    distinctAttributes);

                // Rows come from the send arguments for the same channel execution ID used to
                // collect the attributes, so columns and rows come from the same execution.
                this.CreateTestDataExtension_ImportRows(
                    exactTargetClient,
                    channel,
                    de,
                    triggerMessage.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID));

                this.DataExtensionKey = de.CustomerKey;
                this.DataExtensionObjectID = de.ObjectID;

                // Replaces any earlier _email with a stub holding only the expected key, without a
                // retrieve call.
                this._email = new Email
                {
                    CustomerKey = this.ExpectedEmailKeyName,
                };

                // Create a send definition which targets the DE.
                if (template != null)
                {
                    this.SendID = this.CreateEmailSendDefinition(
                        exactTargetClient,
                        channel,
                        template,
                        $"Test email send: {template.Name}",
                        false,
                        null);
                }

                // Track the SendID in the dataflow-specific tracking object (if supported)
                try
                {
                    // Unlike batch fulfillment, this path records the SendID with
                    // AddSendIdToTrackingTable, only when the channel is known; errors are logged
                    // without failing the send.
                    if (channel != null)
                    {
                        ExactTargetHelper.AddSendIdToTrackingTable(
                            this.ProcessInstance.DatabaseObjects,
                            this.SendID,
                            this.ChannelExecutionID,
                            channel.ID);
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.HandleException(e, "Business Error");
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Polls the Send for SendID every 5 seconds until its status is complete or error, or 60
        /// minutes pass, which allows at most about 720 polls; complete returns, while error and
        /// timeout each throw.
        /// </summary>
        public override void WaitForCompletion(Web.Shared.Queues.QueueMessage? message)
        {
            try
            {
                var actionExecution = (ProcessAction.ActionChannelExecution)this.ProcessAction;
                var channel = actionExecution.Channel as ChannelExactTargetEmail;
                var exactTargetClient = ExactTargetHelper.GetExactTargetClient(channel);

                // Now query for status on the Send.
                var sendStatus = "new";
                var timeoutStart = DateTime.Now;
                var lastQueueRefresh = DateTime.Now;
                // Status comparisons ignore case, so Complete and COMPLETE both end the loop.
                while (string.Equals(sendStatus, "complete", StringComparison.InvariantCultureIgnoreCase) == false
                    && string.Equals(sendStatus, "error", StringComparison.InvariantCultureIgnoreCase) == false
                    && timeoutStart.AddMinutes(60) > DateTime.Now)
                {
                    // The sleep comes before the first request, so even a finished send is read no
                    // sooner than 5 seconds in.
                    Thread.Sleep(5000);

                    var request = new RetrieveRequest()
                    {
                        ObjectType = "Send",
                        Properties = ["ID", "Status"],
                        Filter = new SimpleFilterPart
                        {
                            Property = "ID",
                            SimpleOperator = SimpleOperators.equals,
                            Value = [SendID]
                        }
                    };

                    // Without a channel no request is made, sendStatus stays new and the loop runs
                    // until the timeout.
                    if (channel != null)
                    {
                        ExactTargetHelper.PerformRetrieveRequest(
                            this,
                            exactTargetClient,
                            request,
                            1,
                            channel.APICallRetryPeriod,
                            "Send",
                            out APIObject[]? results);

                        if (results?.Length > 0)
                        {
                            sendStatus = ((Send)results[0]).Status;
                        }
                    }

                    // This usually finishes within a few seconds, but just in case we need to refresh the lock for the queue message.
                    if (message != null)
                    {
                        // The lock is refreshed once more than 50 seconds have passed since the
                        // last refresh; a failed refresh is only traced, and the next iteration
                        // tries again.
                        if (DateTime.Now.Subtract(lastQueueRefresh).TotalSeconds > 50)
                        {
                            try
                            {
                                message.RefreshLock();
                                lastQueueRefresh = DateTime.Now;
                            }
                            catch (Exception e)
                            {
                                Trace.TraceError(typeof(ActionInstanceExactTargetEmail).FullName + Environment.NewLine + e);
                            }
                        }
                    }
                }

                if (string.Equals(sendStatus, "complete", StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }
                else if (string.Equals(sendStatus, "error", StringComparison.InvariantCultureIgnoreCase))
                {
                    throw ExactTargetPelneRexException.TestSendFinishedWithErrors();
                }
                else
                {
                    throw ExactTargetPelneRexException.TestSendTimedOutAwaitingNotificationOfCompletion();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Removes remote assets through the helper, using the execution record details; the
        /// helper's out result is discarded.
        /// </summary>
        public override void CleanUpAssets(bool persistOfferAssets)
        {
            try
            {
                ExactTargetHelper.CleanUpAssets(
                    ExactTargetHelper.GetExactTargetClient(((ProcessAction.ActionChannelExecution)this.ProcessAction).Channel as ChannelExactTargetEmail), 
                    this.ExecutionRecordDetails,
                    out var _);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// After base cloning, a previous ExactTarget instance passes on its UploadedImages, so
        /// when that list is non-empty fulfillment skips the portfolio upload.
        /// </summary>
        public override void CloneSharedOfferAssets(ProcessInstance.IActionInstanceChannelExecution previousActionInstance)
        {
            base.CloneSharedOfferAssets(previousActionInstance);

            if (previousActionInstance is ActionInstanceExactTargetEmail typedInstance)
            {
                this._uploadedImages = typedInstance.UploadedImages;
            }
        }

        protected override string GetPulseMessage()
        {
            // Figure out if we were targeting "all" records or the user-specified count.
            var channel = (this.ProcessAction as ProcessAction.ActionChannelExecution)?.Channel as ChannelExactTargetEmail;
            // The count reported is _rowCount unless the API path applied: with cap 500 and
            // selected count 120 the message says 120, while with a count of 0 or 900 it says
            // _rowCount.
            long recordCount = _rowCount;
            if (channel?.MaxContactsForAPIUpload > 0
                && this._SelectedCount > 0
                && this._SelectedCount <= channel.MaxContactsForAPIUpload)
            {
                recordCount = this._SelectedCount;
            }

            var ae = this.ProcessAction as ProcessAction.ActionChannelExecution;
            string msg;
            // Exactly one record picks the singular text; 0 and every other count use the plural.
            if (recordCount == 1)
            {
                msg = EmailHasBeenSentViaChannelAsPartOfOfferByActivity;
            }
            else
            {
                msg = EmailsHaveBeenSentViaChannelAsPartOfOfferByActivity;
            }
            // Format arguments in order: count, channel name, offer name, activity name,
            // interaction name and the lowercased workflow type; the process instance is cast to
            // IProcessInstanceDataflow without a check.
            return string.Format(msg,
                recordCount,
                ae?.Channel.Name,
                ae?.OfferName,
                ae?.ActivityName,
                ((ProcessInstance.IProcessInstanceDataflow)this.ProcessInstance).InteractionName,
                ((ProcessInstance.IProcessInstanceDataflow)this.ProcessInstance).WorkflowType.ToLower());
        }

        /// <summary>
        /// Deletes contact files and image files still recorded from earlier steps, then calls
        /// base.TidyUp.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            // Queue a command to clean-up the FTP files.
            try
            {
                var channel = (this.ProcessAction as ProcessAction.ActionChannelExecution)?.Channel as ChannelExactTargetEmail;
                if (this._cleanUpFiles?.Count > 0)
                {
                    var request = new DeleteFromSFTPCommand(false)
                    {
                        Host = ExactTargetHelper.GetFTPHost(channel),
                        UserName = ExactTargetHelper.GetFTPUser(channel),
                        Password = ExactTargetHelper.GetFTPPassword(channel),
                        FilesToDelete = this._cleanUpFiles
                    };

                    this.ProcessInstance.RequestCommand(request, out var commandException);
                    if (commandException != null)
                    {
                        throw commandException;
                    }
                }
                // Image cleanup needs the channel's secure FTP settings, so it is skipped when the
                // channel is unknown.
                if (this._cleanUpImageFiles?.Count > 0 && channel != null)
                {
                    var request = new DeleteFromSFTPCommand(false)
                    {
                        Host = channel.SecureFTPHost,
                        UserName = channel.SecureFTPUserName,
                        Password = channel.SecureFTPPassword.GetDecryptedPassword(),
                        FilesToDelete = this._cleanUpImageFiles
                    };

                    this.ProcessInstance.RequestCommand(request, out var commandException);
                    if (commandException != null)
                    {
                        throw commandException;
                    }
                }
            }
            catch (Exception) {; }

            // Errors from either delete, including a rethrown command exception, are swallowed by
            // the empty catch, so base cleanup still runs.
            base.TidyUp(tidyUpCurrentInstancesOnly);
        }
        #endregion
        #endregion
    }
}
