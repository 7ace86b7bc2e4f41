/*
 * Pushes a selected audience to Salesforce as leads, contacts or accounts, attaches them to a
 * campaign, and handles single-address operational sends to the same campaign. The batch path in
 * ExecuteFufillment runs named steps ("blTab", "crtF", "sfUPL", "crErd") through IsTaskRequired
 * and RegisterTaskComplete, so a resumed instance skips finished steps. Results such as the job
 * id, campaign id and lookup table name survive a resume through the serialized properties. The
 * operational path needs StageOperationalActivity_CreateAssets to run first: it stores the
 * campaign id under ExpectedCRMKeyName, and ExecuteFufillment_OperationalActivity later reads it
 * back through GetCurrentCampaignID. AddSalesforceRequiredFields and GetChannelAttributes build
 * the shared field list that both paths send.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    using API;
    using Attribute;
    using API.BulkDataLoad;
    using DatabaseMapping;
    using DatabaseObjects;
    using global::PelneRex.Shared.DataModels.Client;
    using global::PelneRex.Plugins.Exceptions;
    using Process.Base.ProcessInstance;
    using Process.Dataflow;
    using Process.Dataflow.ProcessAction;
    using Process.Dataflow.ProcessInstance;
    using Process.Interactions.Channels;
    using Process.Interactions.Workflow;
    using Process.Interactions.Workflow.OperationalQueue;
    using QueryGenerator;
    using API.RestAPI.Models;
    using API.RestAPI;
    using Shared;
    using global::PelneRex.Shared;
    using global::PelneRex.Shared.Order;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using SelectionRules;
    using SelectionRules.Criterion;
    using ClientDetails = global::PelneRex.Shared.ClientDetails;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using DataSampler;
    using global::PelneRex.Shared.DataModels;

    /// <summary>
    /// Every property carrying a SerializorProperty key holds state for a later resumed run, so a
    /// maintainer who adds a step result that must outlive a restart needs a property of this same
    /// shape. A plain field would lose that result when the run restarts.
    /// </summary>
    public class ActionInstanceSalesforce : ActionInstanceChannelExecutionBase
    {
        public ActionInstanceSalesforce()
        {
        }

        /// <summary>
        /// Name of the lookup table column that receives the Salesforce record Id. BuildLookUpTable
        /// matches this column to the "Id" header of the downloaded CSV, and the same name goes to
        /// BulkUpload with LookUpTableName.
        /// </summary>
        public const string LookupIdFieldName = "SalesforceObjectId";

        private string _jobId;
        /// <summary>
        /// This is the backing field of SalesforceUploadDateCompleted. In this class it is read
        /// only by ExecutionRecordDetails.
        /// </summary>
        private DateTime _salesforceUploadDateCompleted;
        private DateTime _machineDate;
        private string _campaignId;
        private string _campaignMemberJobId;
        private string _lookUpTableName;
        /// <summary>
        /// ExecuteFufillment replaces this list through the field at the start of every run. That
        /// skips the property setter, so no change notification is raised.
        /// </summary>
        private List<string> _cleanUpFiles = new List<string>();
        private DateTime _jobDateCreated;
        private string _executionId;

        /// <summary>
        /// Each property follows the same pattern: the setter returns early when the value is
        /// unchanged, so RaisePropertyChanged fires only on a real change. JobId holds the id
        /// returned by BulkUpload, and null there means no bulk job was created.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("jID")]
        public string JobId
        {
            get { return _jobId; }
            set
            {
                if (_jobId == value)
                    return;
                _jobId = value;
                RaisePropertyChanged("JobId");
            }
        }

        [global::PelneRex.Shared.Serialization.SerializorProperty("sUD")]
        public DateTime SalesforceUploadDateCompleted
        {
            get
            { return _salesforceUploadDateCompleted; }
            set
            {
                if (_salesforceUploadDateCompleted == value)
                    return;
                _salesforceUploadDateCompleted = value;
                RaisePropertyChanged("SalesforceUploadDateCompleted");
            }
        }

        /// <summary>
        /// Set to DateTime.Now at the start of each fulfillment run. ExecutionRecordDetails writes
        /// it in the pattern yyyy-MM-dd HH:mm:ss with a 24-hour clock.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("mD")]
        public DateTime MachineDate
        {
            get { return _machineDate; }
            set
            {
                if (_machineDate == value)
                    return;
                _machineDate = value;
                RaisePropertyChanged("MachineDate");
            }
        }

        /// <summary>
        /// Filled by GetCampaignId only while it is still empty, so a resumed run keeps the
        /// campaign found earlier. ExecutionRecordDetails writes it as the "CampaignId" attribute,
        /// and GetCampaignId later searches the stored details for that name.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("sCI")]
        public string CampaignId
        {
            get { return _campaignId; }
            set
            {
                if (_campaignId == value)
                    return;
                _campaignId = value;
                RaisePropertyChanged("CampaignId");
            }
        }

        /// <summary>
        /// Holds the job id from BulkUploadCampaignMember. That upload runs only for non-Account
        /// objects.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("cmID")]
        public string CampaignMemberJobId
        {
            get { return _campaignMemberJobId; }
            set
            {
                if (_campaignMemberJobId == value)
                    return;
                _campaignMemberJobId = value;
                RaisePropertyChanged("CampaignMemberJobId");
            }
        }

        /// <summary>
        /// Set only after the "blTab" step finishes. BulkUpload then receives it, and on a resumed
        /// run it reuses the table name persisted here.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("lUt")]
        public string LookUpTableName
        {
            get { return _lookUpTableName; }
            set
            {
                if (_lookUpTableName == value)
                    return;
                _lookUpTableName = value;
                RaisePropertyChanged("LookUpTableName");
            }
        }

        [global::PelneRex.Shared.Serialization.SerializorProperty("cUF")]
        public List<string> CleanUpFiles
        {
            get { return _cleanUpFiles; }
            set
            {
                if (_cleanUpFiles == value)
                    return;
                _cleanUpFiles = value;
                RaisePropertyChanged("CleanUpFiles");
            }
        }

        /// <summary>
        /// Copied from the bulk job's CreatedDate. When offer history is disabled, the "crErd" step
        /// stores it as the ExecutionDate of the execution record.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("jDC")]
        public DateTime JobDateCreated
        {
            get { return _jobDateCreated; }
            set
            {
                if (_jobDateCreated == value)
                    return;
                _jobDateCreated = value;
                RaisePropertyChanged("JobDateCreated");
            }
        }

        /// <summary>
        /// Used only when offer history is disabled. It becomes the default value of the
        /// ExecutionID field mapping and filters GetSalesForceObjectIdList. Once persisted, a
        /// resumed run keeps it instead of generating a new one.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("eXId")]
        public string ExecutionId
        {
            get { return _executionId; }
            set
            {
                if (_executionId == value)
                    return;
                _executionId = value;
                RaisePropertyChanged("ExecutionId");
            }
        }

        /// <summary>
        /// Runs the batch upload and returns true on normal completion and on an empty selection.
        /// It returns false when the action, channel, template or audience is not the expected
        /// type, or when a progress check fails. Exceptions are logged and rethrown. The outer
        /// finally always runs the queued cleanup queries, which drop the lookup table.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            // Declared outside the try block so the finally block can reach the main database to
            // run cleanup queries after any early return or exception.
            IProcessInstanceDataflow dataflowInstance = null;
            // Starts empty so the finally loop has something to iterate. BuildLookUpTable replaces
            // it and sets it to null when no lookup keys exist, which is why the finally block
            // checks for null.
            var cleanUpQueries = new List<string>();

            try
            {
                // Rejected before anything is logged, created or uploaded.
                if (this.IsDocumentDatabase)
                {
                    throw SalesforcePelneRexException.DocumentDatabaseIsNotSupported();
                }

                this.LogCurrentActivity_FlushOnLargeOutput(Plugins.Globalization.Shared.CreatingSalesforceComDefinition);
                this._cleanUpFiles = new List<string>();
                this.MachineDate = DateTime.Now;

                // With nothing selected, the status becomes SystemIssue. The method still returns
                // true, so no Salesforce connection is opened.
                if (this.SelectedCount == 0)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.NoCampaignDataAvailableExecutionWillBeCancelled);
                    this.UpdateChannelExecutionStatus(global::PelneRex.Resonance.Process.WorkflowInteraction.ChannelExecutionStatus.SystemIssue);
                    return true;
                }

                // These casts use as. A wrong type becomes null and leads to one of the early
                // false returns below instead of an exception.
                dataflowInstance = this.ProcessInstance as IProcessInstanceDataflow;
                var action = this.ProcessAction as ActionChannelExecution;
                var activityDefinition = this.GetChannelExecutionObject();
                var offerContext = new OfferContext();
                var queryGenerator = dataflowInstance?.QueryGenerator;

                var channel = action?.Channel as ChannelSalesforce;

                if (channel == null)
                {
                    return false;
                }

                var sfTemplate = action.OfferTemplate as SalesforceTemplate;

                if (sfTemplate == null)
                {
                    return false;
                }

                var template = dataflowInstance?.Audience as DataflowTemplate;

                if (template == null)
                {
                    return false;
                }

                // The channel check is skipped when offer history is disabled. In that mode a
                // template bound to another channel still proceeds.
                if (sfTemplate.ChannelID != activityDefinition.ChannelID && !action.DisableOfferHistory)
                {
                    throw SalesforcePelneRexException.WithMessage(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());
                }

                // Collects the database attributes to export at the template's resolution level.
                // The contact id and every channel attribute are added to it next.
                var fieldIncluded = new AttributeGroup(Plugins.Globalization.Shared.SalesforceFields, template.OutputDefinition.ResolutionLevel);

                // The channel's numeric object id, read as SalesforceObjectEnum, picks the target
                // object. That choice changes the progress messages and whether campaign members
                // get a separate bulk job.
                var name = (SalesforceObjectEnum) channel.SalesForceObjectID;

                // A template without content is given an empty TextContent, so it is never left
                // null for the rest of the run.
                if (sfTemplate.Content == null)
                {
                    sfTemplate.Content = new TextContent();
                }

                // The contact id is exported only with offer history. It pairs with the
                // RPContactId field mapping that AddSalesforceRequiredFields adds in the same
                // mode.
                if (!action.DisableOfferHistory)
                {
                    fieldIncluded.Add(this.RPContactID);
                }

                // Must run before GetChannelAttributeList, which receives the same offerContext
                // that this call fills from the template and channel.
                action.OfferTemplate.SetOfferContext(offerContext, channel);

                foreach (var attribute in channel.GetChannelAttributeList(base.ProcessInstance.OperationalDatabase.ConnectionString, template.DefaultResolutionLevel, this._attrRPContactID, offerContext, this.InstanceContactKey))
                {
                    fieldIncluded.Add(attribute.Attribute);
                }

                // The id must exist before AddSalesforceRequiredFields copies it into the
                // ExecutionID mapping. "N" format gives 32 hex digits with no hyphens, and the
                // first 10 are kept. For example, 3f2504e04f8941d39a0c0305e82c3301 becomes
                // 3f2504e04f.
                if (action.DisableOfferHistory && string.IsNullOrEmpty(this.ExecutionId))
                {
                    ExecutionId = Guid.NewGuid().ToString("N").Substring(0, 10);
                }

                List<string[]> fieldIncludedChannel;

                // Each entry is a three-item array: [upper-case Salesforce field name, database
                // column name, Salesforce field name]. AddSalesforceRequiredFields appends its own
                // entries with an empty column.
                GetChannelAttributes(channel, out fieldIncludedChannel);

                // Passes isOperational as false, so the AddressKey mapping is added here only when
                // offer history is disabled.
                this.AddSalesforceRequiredFields(channel, this.ChannelExecutionID, sfTemplate, fieldIncludedChannel, false);

                // A new client is created and authenticated on every run, resumed runs included,
                // because no step reuses a connection across runs.
                var client = new Client(channel, base.ID)
                {
                    WorkingFolder = GetWorkingDirectory()
                };

                LogCurrentActivity(Plugins.Globalization.Shared.RequestingAuthentication);
                client.Authenticate();

                // Each IsTaskRequired / RegisterTaskComplete pair makes a step run once per
                // instance. Here the step is registered only after the progress check passes, so a
                // cancelled run rebuilds the lookup table next time.
                if (base.IsTaskRequired("blTab"))
                {
                    var lookUpTableName = string.Empty;

                    // cleanUpQueries receives the drop-table statements only when this step runs
                    // in the current pass. Otherwise it stays the empty list created above.
                    this.BuildLookUpTable(dataflowInstance, client, LookupIdFieldName, out lookUpTableName, out cleanUpQueries);

                    if (!base.PerformProgressCheck())
                    {
                        return false;
                    }

                    LookUpTableName = lookUpTableName;
                    base.RegisterTaskComplete("blTab");
                }

                // Creates the custom fields on the target object and on CampaignMember, plus a
                // numeric ChannelExecutionID field on Campaign. Unlike "blTab", this step is
                // registered before the progress check, so a cancel after it does not repeat field
                // creation.
                if (base.IsTaskRequired("crtF"))
                {
                    if (!client.CreateRPFields(this, name, queryGenerator.IsIncrementingIntSupported))
                    {
                        throw SalesforcePelneRexException.NORTALIACustomFieldsCouldNotBeCreated();
                    }

                    if (!client.CreateRPFields(this, SalesforceObjectEnum.CampaignMember, queryGenerator.IsIncrementingIntSupported))
                    {
                        throw SalesforcePelneRexException.NORTALIACustomFieldsCouldNotBeCreated();
                    }

                    var soapFieldParameter = SfSoapCustomFieldParam.Create("ChannelExecutionID", SalesforceObjectEnum.Campaign.ToString(), "Custom NORTALIA data fields", "Channel Execution ID", true,
                        true, false, SfSoapFieldType.Number);

                    client.CreateCustomFields(this, soapFieldParameter);
                    base.RegisterTaskComplete("crtF");

                    if (!base.PerformProgressCheck())
                    {
                        return false;
                    }
                }

                // Becomes true when the bulk job returned a processing message without "ok". That
                // flag, combined with a missing campaign, turns the message into an exception
                // further down.
                var isStopPollingCSVd = false;
                this.LogCurrentActivity_FlushOnLargeOutput(string.Format(Plugins.Globalization.Shared.PreparingForBulkUpload, name.ToString()));

                // Declared outside the inner try so its finally block can close the reader on
                // every exit path.
                OfferDataSampler offerReader = null;

                try
                {
                    var clientId = this.GetCurrentClientID();
                    var strClientId = clientId.ToString();

                    // Starts true when the upload finished in an earlier run, so a resumed
                    // instance goes straight to the campaign member step using the persisted
                    // CampaignId.
                    var isCampaignExisiting = !base.IsTaskRequired("sfUPL");

                    if (base.IsTaskRequired("sfUPL"))
                    {
                        offerReader = this.GetOfferDataSampler();
                        var processingMessage = string.Empty;
                        int existingRecordCount;

                        // BulkUpload returns the job id, or null when no job was created. Its out
                        // values report the job's processing message and how many records already
                        // existed in Salesforce.
                        this.JobId = client.BulkUpload(
                            this,
                            offerReader,
                            (SalesforceObjectEnum) channel.SalesForceObjectID,
                            channel.SalesforceFieldMappings,
                            fieldIncludedChannel,
                            sfTemplate,
                            fieldIncluded,
                            base.ProcessInstance,
                            base.ChannelExecutionID,
                            this.LookUpTableName,
                            LookupIdFieldName,
                            strClientId,
                            out processingMessage,
                            out existingRecordCount);

                        // Closed as soon as the upload ends. The finally block below calls
                        // CloseReader again.
                        offerReader.CloseReader();

                        if (!base.PerformProgressCheck())
                        {
                            return false;
                        }

                        if (existingRecordCount > 0)
                        {
                            LogCurrentActivity(string.Format(Plugins.Globalization.Shared.ExistingRecordCount, existingRecordCount));
                        }

                        // A job id means job statistics are available from client.JobResults. They
                        // are logged as one multi-line block and decide whether a campaign is
                        // looked up.
                        if (this.JobId != null)
                        {
                            var bulk = client.JobResults;
                            var job = bulk.Job;
                            var jobDetailsBuilder = new StringBuilder(128);

                            // Case-insensitive search. For example, "Processed OK" contains ok and
                            // is not flagged, while "Batch failed" has no ok, so its text is
                            // logged and the flag is set.
                            if (!string.IsNullOrEmpty(processingMessage) && processingMessage.IndexOf("ok", StringComparison.InvariantCultureIgnoreCase) < 0)
                            {
                                isStopPollingCSVd = true;

                                jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.BatchProcessingStatusWithColon + Environment.NewLine);
                                jobDetailsBuilder.AppendLine(processingMessage);
                            }

                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.StatusWithColon + ' ' + job.Status);
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.ObjectWithColon + job.SourceObject);
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.TotalProcessingTimeWithColon + job.TotalProcessingTime + "ms");
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.CompletedBatchesWithColon + job.NumberBatchesCompleted);
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.FailedBatchesWithColon + job.NumberBatchesFailed);
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.RecordsProcessedWithColon + job.NumberRecordsProcessed);
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.RecordsFailedWithColon + job.NumberRecordsFailed);
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.RetriesWithColon + job.NumberRetries);
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.JobIdWithColon + job.JobId);
                            jobDetailsBuilder.AppendLine(Plugins.Globalization.Shared.BulkUploadJobComplete);

                            LogCurrentActivity(jobDetailsBuilder.ToString());

                            // Without offer history there is no per-contact history, so a "Data
                            // Connector Outbound" result set records the processed and failed
                            // record counts instead.
                            if (action.DisableOfferHistory)
                            {
                                var resultSet = this.ProcessInstance.Results.AddResultSet("Data Connector Outbound", "Name", "Count");
                                resultSet.AddRow("Records Processed", job.NumberRecordsProcessed);
                                resultSet.AddRow("Records Failed", job.NumberRecordsFailed);
                            }

                            // GetPulseMessage later reads this count to word its message.
                            this._rowCount = job.NumberRecordsProcessed;
                            this.JobDateCreated = job.CreatedDate;

                            // Each test passes unless every batch or every record failed. For
                            // example, 3 completed with 1 failed passes, but 3 completed with 3
                            // failed does not, and 0 with 0 also fails. Records that already
                            // existed still allow the campaign lookup.
                            var batchPasses = job.NumberBatchesCompleted != job.NumberBatchesFailed;
                            var recordsPassed = job.NumberRecordsProcessed != job.NumberRecordsFailed;

                            if ((batchPasses && recordsPassed) || existingRecordCount > 0)
                            {
                                LogCurrentActivity(Plugins.Globalization.Shared.PreparingToGetCampaignID);

                                // Only an empty id is looked up, so a value persisted from an
                                // earlier run is never replaced.
                                if (string.IsNullOrEmpty(this.CampaignId))
                                {
                                    this.CampaignId = GetCampaignId(dataflowInstance, activityDefinition.ChannelExecutionID, sfTemplate, client);
                                }

                                LogCurrentActivity(string.Format(Plugins.Globalization.Shared.CampaignId, this.CampaignId));

                                isCampaignExisiting = true;
                            }
                            else
                            {
                                isCampaignExisiting = false;
                            }
                        }
                        else
                        {
                            // No job was created. A campaign is still looked up when records
                            // already existed in Salesforce, since those can still become campaign
                            // members.
                            LogCurrentActivity(Plugins.Globalization.Shared.NoRecordsProcessed);

                            if (existingRecordCount > 0)
                            {
                                LogCurrentActivity(Plugins.Globalization.Shared.PreparingToGetCampaignID);

                                if (string.IsNullOrEmpty(this.CampaignId))
                                {
                                    this.CampaignId = GetCampaignId(dataflowInstance, activityDefinition.ChannelExecutionID, sfTemplate, client);
                                }

                                LogCurrentActivity(string.Format(Plugins.Globalization.Shared.CampaignId, this.CampaignId));

                                isCampaignExisiting = true;
                            }
                            else
                            {
                                isCampaignExisiting = false;
                            }
                        }

                        // This runs even when neither branch above looked up a campaign. It then
                        // checks whatever CampaignId holds at that point, and any failure here
                        // stops the step before it is registered.
                        var isCampaignExisiting2 = client.CampaignExists(this.CampaignId);

                        if (!isCampaignExisiting2)
                        {
                            throw SalesforcePelneRexException.CampaignDoesNotExists();
                        }

                        // Checked after the campaign test, so a missing campaign reports
                        // CampaignDoesNotExists first. The raw batch message is thrown only when
                        // no campaign was found and the job reported a problem.
                        if (!isCampaignExisiting && isStopPollingCSVd)
                        {
                            throw SalesforcePelneRexException.WithMessage(processingMessage);
                        }

                        // Registered only after both checks pass, so a failed upload step is
                        // repeated when the run resumes.
                        base.RegisterTaskComplete("sfUPL");
                    }

                    // The execution record step runs only when offer history is disabled. With
                    // history enabled, "crErd" is never registered and this block does nothing.
                    if (base.IsTaskRequired("crErd"))
                    {
                        if (action.DisableOfferHistory)
                        {
                            SalesforceHelper.CreateExecutionRecordTable(base.ProcessInstance.DatabaseObjects);
                            // Stores the channel id (GUID "N" format), this run's ExecutionId and
                            // the job details, including the default table, schema and resolution
                            // key, in a local execution record table.
                            SalesforceHelper.AddExecutionRecordToTable(
                                base.ProcessInstance.DatabaseObjects, 
                                channel.ID.ToString("N"), 
                                DateTime.Now, 
                                this.ExecutionId, 
                                new ExecutionDetail
                                {
                                    WorkflowAssociationId = dataflowInstance.WorkflowAssociationID.ToString(),
                                    CampaignId = this.CampaignId,
                                    ExecutionDate = this.JobDateCreated,
                                    JobId = this.JobId,
                                    AllowUpdate = channel.AllowUpdate,
                                    DefaultTable = template.OutputDefinition.ResolutionLevel.DefaultTable.TableName,
                                    ResolutionKey = template.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName,
                                    TableSchema = template.OutputDefinition.ResolutionLevel.DefaultTable.Schema
                                });

                            base.RegisterTaskComplete("crErd");

                            if (!base.PerformProgressCheck())
                            {
                                return false;
                            }
                        }
                    }

                    // When no campaign was found or confirmed, the run ends successfully without
                    // creating campaign members.
                    if (!isCampaignExisiting)
                    {
                        return true;
                    }

                    this.LogCurrentActivity_FlushOnLargeOutput(name == SalesforceObjectEnum.Account ? "Preparing for Campaign Member Upload" : Plugins.Globalization.Shared.PreparingForCampaignMemberBulkUpload);
                    // Fetches the Salesforce ids of the uploaded records, filtered by channel
                    // execution and client id. When offer history is disabled it also filters by
                    // ExecutionId.
                    var listObjectIds = client.GetSalesForceObjectIdList(name, activityDefinition.ChannelExecutionID, strClientId, action.DisableOfferHistory, this.ExecutionId);

                    var stopwatch = (Stopwatch)null;

                    try
                    {
                        stopwatch = new Stopwatch();
                        stopwatch.Start();

                        this.LogCurrentActivity_FlushOnLargeOutput(string.Format(Plugins.Globalization.Shared.UploadingCampaignMembers, name));

                        // Campaign members are exported first. Then, for every object except
                        // Account, a separate bulk job uploads them, and only when offer history
                        // is enabled are members updated afterwards.
                        if (client.ExportCampaignMembers(name, listObjectIds, this.CampaignId, this))
                        {
                            if (!base.PerformProgressCheck())
                            {
                                return false;
                            }

                            if (name != SalesforceObjectEnum.Account && client.BulkUploadCampaignMember(out var campaignMemberJobId))
                            {
                                this.CampaignMemberJobId = campaignMemberJobId;

                                if (!action.DisableOfferHistory)
                                {
                                    client.UpdateCampaignMembers(name, this);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Formats the elapsed time as days:hours:minutes:seconds. For example, 1
                        // day, 2 h, 3 min and 4 s gives "1:02:03:04".
                        if (stopwatch != null)
                        {
                            stopwatch.Stop();
                            var span = stopwatch.Elapsed;

                            string.Format("{3:d}:{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds, span.Days);
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged here and rethrown, and the outer catch of the method
                    // logs it again.
                    LoggerHelper.HandleException(e, "Business Error");
                    throw;
                }
                finally
                {
                    // Closes the reader on every path, including the success path where it was
                    // already closed after BulkUpload.
                    offerReader?.CloseReader();
                }

                return true;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
            finally
            {
                // Each drop query runs in its own try block, so one failed cleanup is logged and
                // the remaining queries still run.
                if (cleanUpQueries != null)
                {
                    foreach (var cleanupQueryString in cleanUpQueries)
                    {
                        try
                        {
                            ((IProcessInstance)dataflowInstance)?.MainDatabase.Execute(cleanupQueryString);
                        }
                        catch (Exception e)
                        {
                            LoggerHelper.HandleException(e, "Business Error");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the action is not a channel execution. Otherwise it picks
        /// the singular text when exactly one record was processed, so 1 gives the "lead has"
        /// wording while 0 or 5 give the plural.
        /// </summary>
        protected override string GetPulseMessage()
        {
            var action = this.ProcessAction as ActionChannelExecution;

            if (action == null)
            {
                return string.Empty;
            }

            return this._rowCount == 1
                ? string.Format(
                    Plugins.Globalization.Shared.LeadHasBeenUploadedViaChannelAsPartOfOfferByActivityInInteraction, 
                    this._rowCount, action.Channel.Name, action.OfferName, action.ActivityName, this.ProcessInstance.InteractionName)
                : string.Format(
                    Plugins.Globalization.Shared.LeadsHaveBeenUploadedViaChannelAsPartOfOfferByActivityInInteraction, 
                    this._rowCount, action.Channel.Name, action.OfferName, action.ActivityName, this.ProcessInstance.InteractionName);
        }

        /// <summary>
        /// Extends the base details element with the Salesforce job data. GetCampaignId later reads
        /// the CampaignId attribute back from these stored details, matching the name without
        /// regard to case.
        /// </summary>
        protected override XElement ExecutionRecordDetails
        {
            get
            {
                var details = base.ExecutionRecordDetails;

                details.SetAttributeValue("JobId", JobId);
                details.SetAttributeValue("CampaignMemberJobId", CampaignMemberJobId);
                details.SetAttributeValue("JobDateCreated", JobDateCreated);
                details.SetAttributeValue("SalesforceUploadDateCompleted", SalesforceUploadDateCompleted);
                details.SetAttributeValue("MachineDate", MachineDate.ToString("yyyy-MM-dd HH:mm:ss"));
                details.SetAttributeValue("CampaignId", this.CampaignId);

                return details;
            }
        }

        /// <summary>
        /// When offer history is disabled, adds the audience's resolution key to the export so
        /// uploaded rows can be tied back to the source. The key is skipped when a column of the
        /// same name is already selected, using a case-sensitive comparison.
        /// </summary>
        protected override List<ExportAttribute> GetSelectAttributeList(
            IChannelDataflow channel, 
            ActionChannelExecution action,
            IDatabaseResolution resolution, 
            IAudienceDefinition audienceDefinition)
        {
            var retVal = base.GetSelectAttributeList(channel, action, resolution, audienceDefinition);
            var template = (this.ProcessInstance as IProcessInstanceDataflow)?.Audience as DataflowTemplate;

            if (template == null)
            {
                return retVal;
            }

            if (action.DisableOfferHistory)
            {
                var fileAttributeListToAdd = new OrderedCollection<ExportAttribute>();
                var resolutionAttribute = new AttributeColumn(template.OutputDefinition.ResolutionLevel.ResolutionKey);
                if (!retVal.Any(rec => rec.FileAttribute.DatabaseColumnName.Equals(resolutionAttribute.DatabaseColumnName)))
                {
                    ExportTemplate.AddNewExportAttribute(fileAttributeListToAdd, resolutionAttribute, false);
                    retVal.AddRange(fileAttributeListToAdd);
                }
            }

            return retVal;
        }

        /// <summary>
        /// ExecuteFufillment depends on SelectedCount to stop early on an empty audience, so the
        /// count must be computed.
        /// </summary>
        public override bool IsSelectedCountRequired => true;

        /// <summary>
        /// This wrapper and the next one expose protected progress and logging members to code in
        /// the same assembly that holds this instance, for example through the this argument passed
        /// to the client.
        /// </summary>
        internal bool DoPerformProgressCheck()
        {
            return this.PerformProgressCheck();
        }

        internal void DoLogCurrentActivity_FlushOnLargeOutput(string message)
        {
            this.LogCurrentActivity_FlushOnLargeOutput(message);
        }

        /// <summary>
        /// Handles triggered single-address sends. For each address that is not yet a campaign
        /// member, it creates the Salesforce record, adds it to the staged campaign and queues a
        /// tracking row. All queued tracking rows are written together at the end.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                // Direct casts are used here, so a wrong action, channel or template type throws
                // an InvalidCastException instead of returning as the batch path does.
                var action = (ActionChannelExecution)this.ProcessAction;

                var channel = (ChannelSalesforce)action.Channel;
                var sfTemplate = (SalesforceTemplate)action.OfferTemplate;

                var activityDefinition = this.GetChannelExecutionObject();
                var dbObjects = this.ProcessInstance.DatabaseObjects;

                // Compares the template with the channel itself, while the batch path compares it
                // with the channel execution's channel and may skip the check.
                if (sfTemplate.ChannelID != channel.ID)
                {
                    throw SalesforcePelneRexException.WithMessage(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());
                }

                List<string[]> fieldIncludedChannel;
                GetChannelAttributes(channel, out fieldIncludedChannel);

                // A single parameter list is reused for every address. A parameter with no match
                // for the current address keeps the value set for an earlier one.
                var contentTemplate = new List<PreviewParameter>();

                if (sfTemplate.Content != null)
                {
                    contentTemplate.AddRange(sfTemplate.Content.GetPreviewParameters());
                }

                var name = (SalesforceObjectEnum)channel.SalesForceObjectID;

                var client = new Client(channel, base.ID)
                {
                    WorkingFolder = this.GetWorkingDirectory()
                };

                client.Authenticate();

                // Reads the campaign id stored by StageOperationalActivity_CreateAssets. It
                // returns an empty string when no staged row matches the current key.
                var campaignId = this.GetCurrentCampaignID(dbObjects);
                var queriesList = new List<string>();

                foreach (var args in triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
                {
                    foreach (var addr in args.SendAddresses)
                    {
                        if (!client.CampaignMemberExists(addr, name, activityDefinition.ChannelExecutionID))
                        {
                            var bodyObj = new Dictionary<string, object>();

                            foreach (var p in contentTemplate)
                            {
                                // Column names are matched without regard to case, and parameters
                                // without an attribute are ignored on both sides.
                                var matchingParameter = args.PreviewParameters.Where(pp => pp.Attribute != null && p.Attribute != null && pp.Attribute.DatabaseColumnName.Equals(p.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                    .FirstOrDefault();

                                if (matchingParameter != null)
                                {
                                    p.PreviewValue = matchingParameter.PreviewValue;
                                }
                            }

                            var description = string.Empty;

                            if (sfTemplate.Content != null)
                            {
                                description = sfTemplate.Content.GetTextPreview(contentTemplate, string.Empty);
                            }

                            bodyObj.Add("Description", description);
                            bodyObj.Add("LeadSource", sfTemplate.LeadSource);

                            // Lead is the only object that receives the template's status.
                            if (name == SalesforceObjectEnum.Lead)
                            {
                                bodyObj.Add("Status", sfTemplate.LeadStatus);
                            }

                            // Maps each preview value to its Salesforce field through
                            // fieldIncludedChannel: entry[1] is the column and entry[2] is the
                            // field. When two values map to the same field, the first one wins.
                            foreach (var p in args.PreviewParameters)
                            {
                                var matchingParameter = fieldIncludedChannel.Where(df => df[1].Equals(p.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                        .Select(df => df[2]).FirstOrDefault();

                                if (matchingParameter != null && !bodyObj.ContainsKey(matchingParameter))
                                {
                                    bodyObj.Add(matchingParameter, p.PreviewValue);
                                }
                            }

                            // Every configured field is sent. Fields that got no value are sent as
                            // empty strings.
                            foreach (var item in fieldIncludedChannel)
                            {
                                if (!bodyObj.ContainsKey(item[2]))
                                {
                                    bodyObj.Add(item[2], string.Empty);
                                }
                            }

                            // Added last with Dictionary.Add, which throws an ArgumentException if
                            // a mapping already produced a key with either of these names.
                            bodyObj.Add("ChannelExecutionID__c", activityDefinition.ChannelExecutionID);
                            bodyObj.Add("AddressKey__c", addr);

                            // The id returned for the new record links it to the campaign and is
                            // stored as MemberID in the tracking row.
                            var memberGuid = client.CreateMember(bodyObj, name);
                            client.CreateCampaignMember(campaignId, memberGuid, name);

                            // TargetEntity is "Lead" only for leads and "Contact" for every other
                            // object.
                            queriesList.Add(dbObjects.QueryGenerator.GetQueryString_InsertValueRow(SalesforceHelper.GetTrackingTable(dbObjects), new List<AttributeConstant>
                                    {
                                        new AttributeConstant("MemberID", memberGuid, ColumnDataType.String),
                                        new AttributeConstant("TargetEntity", name == SalesforceObjectEnum.Lead ? "Lead" : "Contact", ColumnDataType.String),
                                        new AttributeConstant("ChannelExecutionID", base.ChannelExecutionID, ColumnDataType.Integer),
                                        new AttributeConstant("DateSent", DateTime.Now, ColumnDataType.DateTime)
                                    }));
                        }
                    }
                }

                // The tracking table is created if needed before the inserts. A failure here is
                // logged but not rethrown, so the Salesforce records already created stay in place
                // without tracking rows.
                try
                {
                    SalesforceHelper.CreateTrackingTable(dbObjects);
                    dbObjects.DatabaseAccess.Execute(queriesList);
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
        /// Prepares for operational sends. It creates the custom fields, upserts the campaign and
        /// stores its id with ExpectedCRMKeyName in the staging table so
        /// ExecuteFufillment_OperationalActivity can find it later. Field and campaign failures
        /// throw, while a failed staging insert is only logged.
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            try
            {
                var action = (ActionChannelExecution)this.ProcessAction;

                var channel = (ChannelSalesforce)action.Channel;
                var sfTemplate = (SalesforceTemplate)action.OfferTemplate;

                var dbObjects = this.ProcessInstance.DatabaseObjects;

                if (sfTemplate.ChannelID != channel.ID)
                {
                    throw SalesforcePelneRexException.WithMessage(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());
                }

                List<string[]> fieldIncludedChannel;
                GetChannelAttributes(channel, out fieldIncludedChannel);

                // Passes isOperational as true, so the AddressKey mapping is always present for
                // operational sends.
                this.AddSalesforceRequiredFields(channel, base.ChannelExecutionID, sfTemplate, fieldIncludedChannel, true);

                var name = (SalesforceObjectEnum)channel.SalesForceObjectID;

                var client = new Client(channel, base.ID)
                {
                    WorkingFolder = this.GetWorkingDirectory()
                };

                client.Authenticate();

                if (!client.CreateRPFields(this, name, dbObjects.QueryGenerator.IsIncrementingIntSupported))
                {
                    throw SalesforcePelneRexException.NORTALIACustomFieldsCouldNotBeCreated();
                }

                if (!client.CreateRPFields(this, SalesforceObjectEnum.CampaignMember, dbObjects.QueryGenerator.IsIncrementingIntSupported))
                {
                    throw SalesforcePelneRexException.NORTALIACustomFieldsCouldNotBeCreated();
                }

                var soapFieldParameter = SfSoapCustomFieldParam.Create("ChannelExecutionID", SalesforceObjectEnum.Campaign.ToString(), "Custom NORTALIA data fields", "Channel Execution ID", true,
                    true, false, SfSoapFieldType.Number);
                client.CreateCustomFields(this, soapFieldParameter);

                // UpsertCampaign reports failure as a string starting with "Failed". That text, or
                // an empty result, is thrown as the error message.
                var campaignId = client.UpsertCampaign(sfTemplate, base.ChannelExecutionID);

                if (string.IsNullOrEmpty(campaignId) || campaignId.StartsWith("Failed"))
                {
                    throw SalesforcePelneRexException.WithMessage(campaignId);
                }

                LogCurrentActivity(Plugins.Globalization.Shared.CampaignIsSuccessfullyCreated);

                try
                {
                    // The staging row pairs the campaign id with the key that GetCurrentCampaignID
                    // searches for later.
                    SalesforceHelper.CreateStageOperationalActivityTable(dbObjects);
                    dbObjects.DatabaseAccess.Execute(dbObjects.QueryGenerator.GetQueryString_InsertValueRow(SalesforceHelper.GetStageOperationalActivityTable(dbObjects), new List<AttributeConstant>
                    {
                        new AttributeConstant("CampaignID", campaignId, ColumnDataType.String),
                        new AttributeConstant("ExpectedCRMKeyName", this.ExpectedCRMKeyName, ColumnDataType.String),
                        new AttributeConstant("DateCreated", DateTime.Now, ColumnDataType.DateTime)
                    }));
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
        /// A key made from instance id, execution id and the first 3 characters of the channel and
        /// client ids, for example NORTALIA_12_345_abc_def. Without a positive instance id, a new GUID
        /// is returned on each read, so staging and lookup would never match.
        /// </summary>
        private string ExpectedCRMKeyName
        {
            get
            {
                if (this.OfferTemplateInstanceID <= 0)
                {
                    return Guid.NewGuid().ToString();
                }

                var builder = new StringBuilder(128);
                builder.Append($"NORTALIA_{this.OfferTemplateInstanceID}_{this.ChannelExecutionID}");

                var action = (ActionChannelExecution)this.ProcessAction;

                if (action.Channel != null)
                {
                    builder.Append('_' + action.Channel.ID.ToString().Substring(0, 3));
                }

                var clientId = this.GetCurrentClientID();

                if (clientId != Guid.Empty)
                {
                    builder.Append('_' + clientId.ToString().Substring(0, 3));
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Prefers the dataflow instance's client id. It falls back to the thread's client id when
        /// the instance is not a dataflow or its client id is null.
        /// </summary>
        private Guid GetCurrentClientID()
        {
            var dataflowInstance = this.ProcessInstance as IProcessInstanceDataflow;

            if (dataflowInstance == null)
            {
                return ClientDetails.ThreadClientID;
            }

            return dataflowInstance.ClientID ?? ClientDetails.ThreadClientID;
        }

        /// <summary>
        /// Selects CampaignID from the staging table where ExpectedCRMKeyName equals the current
        /// key, with deduplication turned off. It returns the first row's value, or an empty string
        /// when there are no rows or the value is null. Errors are logged and rethrown.
        /// </summary>
        private string GetCurrentCampaignID(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                var returnValue = string.Empty;

                var stageOperationalActivityTable = SalesforceHelper.GetStageOperationalActivityTable(dbObjects);

                var campaignIdAttribute = new AttributeColumn(stageOperationalActivityTable.GetColumn("CampaignID"));
                var expectedCrmKereAttribute = new AttributeColumn(stageOperationalActivityTable.GetColumn("ExpectedCRMKeyName"));

                var fieldIncludedChannel = new AttributeGroup(stageOperationalActivityTable.GetAsDefaultResolutionLevel("ExpectedCRMKeyName"))
                {
                    campaignIdAttribute
                };

                var rule = new SelectionRule(string.Empty, fieldIncludedChannel.ResolutionLevel);
                var criteriaList = new CriteriaList(string.Empty, stageOperationalActivityTable);
                rule.AddCriteria(criteriaList);
                criteriaList.Add(new CriterionAttributeComparison(expectedCrmKereAttribute, new AttributeConstant(this.ExpectedCRMKeyName, ColumnDataType.String)));

                var sampler = new DataSamplerSelect(fieldIncludedChannel)
                {
                    DeduplicationRule = eDeduplicationRule.NoDeduplication
                };

                sampler.Filters.Add(rule);
                var query = dbObjects.QueryGenerator.GetDataSampleQueries(sampler);

                var idData = dbObjects.DatabaseAccess.GetDatatable(query);

                if (idData != null && idData.Rows.Count > 0)
                {
                    if (idData.Rows[0]["CampaignID"] != DBNull.Value && idData.Rows[0]["CampaignID"] != null)
                    {
                        returnValue = idData.Rows[0]["CampaignID"].ToString();
                    }
                }

                return returnValue;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Looks for a CampaignId attribute in the stored details XML of the channel execution. It
        /// reads the attributes of the first child element under each child of the first node and
        /// takes the first non-empty value found. Read errors are logged and ignored. When nothing
        /// is found, an existing template's CampaignId is used, otherwise a campaign is upserted,
        /// and an empty or "Failed..." result throws.
        /// </summary>
        public static string GetCampaignId(IProcessInstanceDataflow dataflowInstance, int channelExecutionID, SalesforceTemplate sfTemplate, Client client)
        {
            var campaignId = string.Empty;

            try
            {
                using (var clientOpsContext = ContextHelper.GetClientOpsContext(dataflowInstance.OperationalDatabase.ConnectionString))
                {
                    var channelExecution = clientOpsContext.ChannelExecutions.FirstOrDefault(rec => rec.ChannelExecutionID == channelExecutionID);

                    if (channelExecution != null)
                    {
                        var xmlDocument = new XmlDocument();

                        if (!string.IsNullOrEmpty(channelExecution.Details))
                        {
                            xmlDocument.LoadXml(channelExecution.Details);

                            foreach (XmlNode detail in xmlDocument.ChildNodes[0])
                            {
                                if (detail.HasChildNodes && detail.FirstChild.Attributes != null)
                                {
                                    foreach (XmlAttribute detailAttribute in detail.FirstChild.Attributes)
                                    {
                                        if (string.Equals(detailAttribute.Name, "CampaignId", StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrEmpty(detailAttribute.InnerText))
                                        {
                                            campaignId = detailAttribute.InnerText;
                                            break;
                                        }
                                    }
                                }

                                if (!string.IsNullOrEmpty(campaignId))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
            }

            if (string.IsNullOrEmpty(campaignId))
            {
                campaignId = !sfTemplate.IsNew ? sfTemplate.CampaignId : client.UpsertCampaign(sfTemplate, channelExecutionID);
            }

            if (string.IsNullOrEmpty(campaignId) || campaignId.StartsWith("Failed"))
            {
                throw SalesforcePelneRexException.WithMessage(campaignId);
            }

            return campaignId;
        }

        /// <summary>
        /// Builds the [upper name, column, name] triples from the channel's field mappings and
        /// skips mappings without an attribute. For example, a FieldName of Email on column
        /// EMAIL_ADDR gives ["EMAIL", "EMAIL_ADDR", "Email"]. With no mappings the list is returned
        /// empty, never null.
        /// </summary>
        private static void GetChannelAttributes(
            ChannelSalesforce channel, 
            out List<string[]> fieldIncluded)
        {
            fieldIncluded = new List<string[]>();

            if (channel.SalesforceFieldMappings == null || !channel.SalesforceFieldMappings.Any())
            {
                return;
            }

            foreach (var fieldMapping in channel.SalesforceFieldMappings)
            {
                if (fieldMapping.Attribute != null)
                {
                    fieldIncluded.Add(new[] { fieldMapping.FieldName.ToUpper(), fieldMapping.Attribute.DatabaseColumnName, fieldMapping.FieldName });
                }
            }
        }

        /// <summary>
        /// Adds the fields that every upload needs to both the channel's mappings and the included
        /// list, and refreshes their default values. Included entries use the upper-case name as
        /// key and an empty column, so their values come from DefaultValue. FieldNameExists
        /// prevents a second entry with the same key.
        /// </summary>
        private void AddSalesforceRequiredFields(
            ChannelSalesforce channel, 
            int channelExecutionID, 
            SalesforceTemplate sfTemplate, 
            List<string[]> fieldIncluded,
            bool isOperational = false)
        {
            var action = this.ProcessAction as ActionChannelExecution;

            if (action == null)
            {
                return;
            }

            SalesforceFieldMapping?setting;

            // With offer history, the contact id and ChannelExecutionID fields are sent. Without
            // it, the ExecutionID field is sent instead.
            if (!action.DisableOfferHistory)
            {
                setting = channel.SalesforceFieldMappings.Where(m => m.FieldName.Equals("RPContactId__c", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (setting == null)
                {
                    setting = new SalesforceFieldMapping
                    {
                        Attribute = base.RPContactID,
                        CategoryName = "RI",
                        DisplayName = "RPContactId",
                        FieldName = "RPContactId"
                    };

                    channel.SalesforceFieldMappings.Add(setting);
                }

                if (!SalesforceHelper.Instance.FieldNameExists(fieldIncluded, setting.FieldName.ToUpper()))
                {
                    fieldIncluded.Add(new[] { setting.FieldName.ToUpper(), string.Empty, setting.FieldName });
                }

                setting = channel.SalesforceFieldMappings.Where(m => m.FieldName.Equals("ChannelExecutionID__c", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (setting == null)
                {
                    setting = new SalesforceFieldMapping
                    {
                        Attribute = null,
                        CategoryName = "RI",
                        DisplayName = "ChannelExecutionID",
                        FieldName = "ChannelExecutionID",
                        DefaultValue = channelExecutionID.ToString()
                    };

                    channel.SalesforceFieldMappings.Add(setting);
                }

                if (!SalesforceHelper.Instance.FieldNameExists(fieldIncluded, setting.FieldName.ToUpper()))
                {
                    fieldIncluded.Add(new[] { setting.FieldName.ToUpper(), string.Empty, setting.FieldName });
                }
            }
            else
            {
                setting = channel.SalesforceFieldMappings.Where(m => m.FieldName.Equals("ExecutionID__c", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (setting == null)
                {
                    setting = new SalesforceFieldMapping
                    {
                        Attribute = null,
                        CategoryName = "RI",
                        DisplayName = "ExecutionID",
                        FieldName = "ExecutionID"
                    };

                    channel.SalesforceFieldMappings.Add(setting);
                }

                // Overwritten on every call, so the mapping always carries the current run's
                // ExecutionId even when it already existed.
                setting.DefaultValue = this.ExecutionId;

                if (!SalesforceHelper.Instance.FieldNameExists(fieldIncluded, setting.FieldName.ToUpper()))
                {
                    fieldIncluded.Add(new[] { setting.FieldName.ToUpper(), string.Empty, setting.FieldName });
                }
            }

            setting = channel.SalesforceFieldMappings.Where(m => m.FieldName.Equals("Description", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (setting == null)
            {
                setting = new SalesforceFieldMapping
                {
                    Attribute = null,
                    CategoryName = "RI",
                    DisplayName = Plugins.Globalization.Shared.Description,
                    FieldName = "Description"
                };

                channel.SalesforceFieldMappings.Add(setting);
            }

            // Double quotes become single quotes. For example, Say "Hi" becomes Say 'Hi'. An empty
            // description yields an empty default.
            setting.DefaultValue = !string.IsNullOrEmpty(sfTemplate.CampaignDescription) ? sfTemplate.CampaignDescription.Replace("\"", "'") : string.Empty;

            if (!SalesforceHelper.Instance.FieldNameExists(fieldIncluded, setting.FieldName.ToUpper()))
            {
                fieldIncluded.Add(new[] { setting.FieldName.ToUpper(), string.Empty, setting.FieldName });
            }

            // Added for operational sends and for runs without offer history. The "%%AddressKey%%"
            // token is set as default only in the latter case.
            if (isOperational || action.DisableOfferHistory)
            {
                setting = channel.SalesforceFieldMappings.Where(m => m.FieldName.Equals("AddressKey__c", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (setting == null)
                {
                    setting = new SalesforceFieldMapping
                    {
                        Attribute = null,
                        CategoryName = "RI",
                        DisplayName = "AddressKey",
                        FieldName = "AddressKey"
                    };

                    channel.SalesforceFieldMappings.Add(setting);
                }

                if (action.DisableOfferHistory)
                {
                    setting.DefaultValue = "%%AddressKey%%";
                }

                if (!SalesforceHelper.Instance.FieldNameExists(fieldIncluded, setting.FieldName.ToUpper()))
                {
                    fieldIncluded.Add(new[] { setting.FieldName.ToUpper(), string.Empty, setting.FieldName });
                }
            }

            // The client id default is refreshed on every call, so a reused channel object never
            // keeps an earlier client's id.
            setting = channel.SalesforceFieldMappings.Where(m => m.FieldName.Equals("ClientID__c", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (setting == null)
            {
                setting = new SalesforceFieldMapping
                {
                    Attribute = null,
                    CategoryName = "RI",
                    DisplayName = "ClientID",
                    FieldName = "ClientID",
                    DefaultValue = this.GetCurrentClientID().ToString()
                };

                channel.SalesforceFieldMappings.Add(setting);
            }
            else
            {
                setting.DefaultValue = this.GetCurrentClientID().ToString();
            }

            if (!SalesforceHelper.Instance.FieldNameExists(fieldIncluded, setting.FieldName.ToUpper()))
            {
                fieldIncluded.Add(new[] { setting.FieldName.ToUpper(), string.Empty, setting.FieldName });
            }

            // An exact, case-sensitive match on "LeadSource" that handles only the first match.
            // The template value becomes the default, and an existing included entry loses its
            // column so the default is sent instead of mapped data.
            foreach (var item in channel.SalesforceFieldMappings)
            {
                if (item.FieldName == "LeadSource")
                {
                    item.DefaultValue = !string.IsNullOrEmpty(sfTemplate.LeadSource) ? sfTemplate.LeadSource : string.Empty;

                    if (!SalesforceHelper.Instance.FieldNameExists(fieldIncluded, "LEADSOURCE"))
                    {
                        fieldIncluded.Add(new[] { "LEADSOURCE", string.Empty, "LeadSource" });
                    }
                    else
                    {
                        foreach (var incItem in fieldIncluded)
                        {
                            if (incItem[0] == "LEADSOURCE")
                            {
                                incItem[1] = string.Empty;
                                break;
                            }
                        }
                    }

                    break;
                }
            }

            // Same handling for "Status", except an empty LeadStatus on the template leaves the
            // existing default unchanged.
            foreach (var item in channel.SalesforceFieldMappings)
            {
                if (item.FieldName == "Status")
                {
                    if (!string.IsNullOrEmpty(sfTemplate.LeadStatus))
                    {
                        item.DefaultValue = sfTemplate.LeadStatus;
                    }

                    if (!SalesforceHelper.Instance.FieldNameExists(fieldIncluded, "STATUS"))
                    {
                        fieldIncluded.Add(new[] { "STATUS", string.Empty, "Status" });
                    }
                    else
                    {
                        foreach (var incItem in fieldIncluded)
                        {
                            if (incItem[0] == "STATUS")
                            {
                                incItem[1] = string.Empty;
                                break;
                            }
                        }
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Pulls the Salesforce Ids of records matching the audience's lookup key values into a
        /// temporary database table. Key values are collected per field, sent as a bulk query with
        /// IN filters, and the returned CSV rows are bulk-inserted into the table. It queues drop
        /// statements for the caller and returns a null cleanup list when no lookup keys are
        /// configured.
        /// </summary>
        private void BuildLookUpTable(
            IProcessInstanceDataflow dataflowInstance, 
            Client client,
            string salesforceObjectIdFieldName,
            out string lookupTableName, 
            out List<string> cleanUpQueries)
        { 
            OfferDataSampler offerReader = null;

            try
            {
                var sfTemplate = (SalesforceTemplate)(this.ProcessAction as ActionChannelExecution)?.OfferTemplate;
                var channelDataflow = (this.ProcessAction as ActionChannelExecution)?.Channel as ChannelSalesforce;
                var queryGenerator = dataflowInstance.QueryGenerator;

                // Only mappings that are flagged as lookup keys and bound to an attribute take
                // part.
                var lookupFilters = channelDataflow?.SalesforceFieldMappings.Where(rec => rec.Attribute != null && rec.IsLookupKey).ToList();

                if (lookupFilters == null || lookupFilters.Count == 0)
                {
                    lookupTableName = string.Empty;
                    cleanUpQueries = null;
                    return;
                }

                cleanUpQueries = new List<string>();
                lookupTableName = string.Empty;

                var fields = new List<IAttribute>();
                var selectBuilderQuery = new StringBuilder(128);

                // The select list names every lookup field except Id, then Id once at the end. For
                // example, lookups on Email and Id give "Email,Id".
                foreach (var item in lookupFilters)
                {
                    fields.Add(item.Attribute);

                    if (item.FieldName != "Id")
                    {
                        selectBuilderQuery.AppendFormat("{0},", item.FieldName);
                    }
                }

                selectBuilderQuery.Append("Id");

                // Returns both the table definition and an empty DataTable with the same columns,
                // which collects downloaded rows before each bulk insert.
                var lookUpTable = SalesforceHelper.CreateLookupTable(dataflowInstance.QueryGenerator, fields, salesforceObjectIdFieldName, out var datatable);
                lookupTableName = lookUpTable.TableName;

                var listOfQueries = new List<string>();

                LogCurrentActivity(string.Format(Plugins.Globalization.Shared.CreatingLookupTablWithFormat, lookUpTable.TableName));

                queryGenerator.GetQueryStrings_CreateTable(listOfQueries, lookUpTable, string.Empty, string.Empty);
                dataflowInstance.MainDatabase.Execute(listOfQueries);

                // The drop statement is queued right after creation, so the caller's finally block
                // removes the table even if a later step fails.
                queryGenerator.GetQueryStrings_DropTable(cleanUpQueries, queryGenerator.WriteSchema, lookupTableName);

                var rows = new Dictionary<string, List<string>>();

                foreach (var fieldMapping in lookupFilters)
                {
                    if (fieldMapping.IsLookupKey)
                    {
                        rows[fieldMapping.FieldName] = new List<string>();
                    }
                }

                var salesforceObjectName = (SalesforceObjectEnum)channelDataflow.SalesForceObjectID;

                // Without a dataflow template the method returns here, leaving the table created
                // but empty.
                if (!HasDataflowTemplate)
                {
                    return;
                }

                offerReader = GetOfferDataSampler();
                offerReader.OrderByRPContactID = true;

                // An empty audience is logged, and processing goes on to the first read.
                if (!offerReader.OpenReader())
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.ContactListEmpty);
                }

                LogCurrentActivity_FlushOnLargeOutput(Plugins.Globalization.Shared.AboutToBuildOfflineEventData);
                var record = offerReader.ReadNextRow();

                if (sfTemplate == null)
                {
                    return;
                }

                while (record != null)
                {
                    foreach (var item in lookupFilters)
                    {
                        var columnIndex = record.IndexOf(record.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(item.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                        var field = record[columnIndex];

                        // Only non-null values are collected for the IN filters.
                        if (!(field.Value is DBNull) && field.Value != null && field.Value != null && item.IsLookupKey)
                        {
                            string fieldValue = field.Value.ToString();

                            // ignore Ids that are not 15 or 18 characters long
                            if (item.FieldName == "Id" && fieldValue.Length != 15 && fieldValue.Length != 18 )
                            {
                                continue;
                            }

                            // Backslashes are doubled before quotes are escaped, so the added
                            // escape characters are not doubled again. For example, O'Brien
                            // becomes O\'Brien and a\b becomes a\\b.
                            rows[item.FieldName].Add(fieldValue.Replace("\\", "\\\\").Replace("'", "\\'"));
                        }
                    }

                    record = offerReader.ReadNextRow();

                    // Checked once per audience row. A cancel returns without inserting the values
                    // collected so far, and the finally block still closes the reader.
                    if (!this.PerformProgressCheck())
                    {
                        return;
                    }

                    // A flush happens once the DataTable holds more than 1000 rows, or after the
                    // last audience row has been read.
                    if (datatable.Rows.Count > 1000 || record == null)
                    {
                        var whereClause = new StringBuilder(128);

                        // Builds one IN list per field that has values and joins the lists with
                        // AND. For example, Email values a and b with Phone value 1 give " Email
                        // IN ('a', 'b') AND  Phone IN ('1')".
                        foreach (var item in rows)
                        {
                            if (item.Value.Count == 0)
                            {
                                continue;
                            }

                            if (whereClause.Length > 0)
                            {
                                whereClause.Append(" AND ");
                            }

                            whereClause.Append(' ');
                            whereClause.Append(item.Key);
                            whereClause.Append(" IN ");
                            var inClause = string.Join("', '", item.Value);
                            inClause = "('" + inClause + "')";

                            whereClause.Append(inClause);
                        }

                        if (whereClause.Length > 0)
                        {
                            var resultStreamAggregate = client.BulkDownloadSalesForceData(salesforceObjectName, selectBuilderQuery, whereClause);

                            foreach (var resultStream in resultStreamAggregate)
                            {
                                if (!this.PerformProgressCheck())
                                {
                                    return;
                                }

                                string[] headers = null;

                                if (resultStream.Value != null)
                                {
                                    StreamReader reader;
                                    using (reader = new StreamReader(resultStream.Value))
                                    {
                                        // The first line of each stream supplies the header names.
                                        // Each later line is tokenized and matched to those
                                        // headers by name.
                                        if (!reader.EndOfStream)
                                        {
                                            string line = reader.ReadLine();
                                            headers = SalesforceCSVParser.Instance.Tokenize(line);
                                        }

                                        while (!reader.EndOfStream)
                                        {
                                            var line = reader.ReadLine();
                                            var fieldValues = SalesforceCSVParser.Instance.Tokenize(line);

                                            var dataRecord = new List<object>();

                                            foreach (DataColumn column in datatable.Columns)
                                            {
                                                var columnName = column.ColumnName;

                                                // The Id column of the lookup table maps to the "Id"
                                                // header, and other columns map to their lookup
                                                // field through the attribute's column name. When a
                                                // header is missing, an empty string is stored in
                                                // that column.
                                                var sfFieldName = column.ColumnName == salesforceObjectIdFieldName ? "Id" : lookupFilters.FirstOrDefault(rec => rec.Attribute.DatabaseColumnName == columnName)?.FieldName;
                                                var index = Array.FindIndex(headers ?? throw SalesforcePelneRexException.HeadersIsNull(), row => row == sfFieldName);

                                                dataRecord.Add(index >= 0
                                                    ? SalesforceHelper.GetDataBaseOnDataColumnType(fieldValues[index], column)
                                                    : string.Empty);
                                            }

                                            datatable.Rows.Add(dataRecord.ToArray());
                                        }
                                    }
                                }
                            }

                            // The collected values and the DataTable are both cleared after each
                            // insert, so the next flush queries and stores only new rows.
                            dataflowInstance.MainDatabase.PerformBulkInsert(lookUpTable.Schema, lookUpTable.TableName, datatable);

                            rows.Clear();
                            datatable.Rows.Clear();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
            finally
            {
                offerReader?.CloseReader();
            }
        }

        /// <summary>
        /// Uses the folder of the export file path. When that has no directory, it combines the
        /// output writer's path with the activity name. The chosen folder is logged, and errors are
        /// logged and rethrown.
        /// </summary>
        private string GetWorkingDirectory()
        {
            try
            {
                var directoryFile = new FileInfo(this.ExportFilePath).Directory?.FullName;

                if (directoryFile == null)
                {
                    directoryFile = Path.Combine(this.ProcessInstance.OutputWriter?.FileOutputPath, ((ActionChannelExecution)this.ProcessAction).ActivityName);
                }

                var returnvalue = directoryFile;
                this.LogCurrentActivity("Files to processed are located at " + returnvalue);

                return returnvalue;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }

}
