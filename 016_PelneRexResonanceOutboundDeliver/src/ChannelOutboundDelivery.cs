/*
 * Holds the settings of an outbound delivery channel and uses them to build export column lists,
 * to pull delivery-state events into state data, and to validate the configuration. Property
 * setters raise change notifications only when the value actually changes. Delivery states are
 * mirrored into a parent state's FollowingStates. The mirror starts when AddChannelSpecificStates
 * sets _parentState, and the collection-changed handler keeps it current after that.
 * SynchroniseData has two paths. The relational path may first copy this channel's rows from the
 * fixed events table into StateImportTable, then calls the loader. The document path copies events
 * into a "_temp" collection in batches, deletes them from the source, and calls the loader only if
 * at least one event was copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TaskManager;

namespace PelneRex.Resonance.OutboundDelivery
{
    public class ChannelOutboundDelivery
        : ChannelDataflowBase, IChannelDataExtract, IChannelStateLoader
    {
        /// <summary>
        /// Default true. This flag backs IsExportTemplateRequired, IsFileExportRequired and
        /// IsConnectivityTestSupported. It decides whether GetConnectivityTester returns a tester,
        /// and it gates the template, state and target-file checks in ValidationIssues.
        /// </summary>
        private bool _isExportRequired;
        private ExportTemplate? _exportTemplate;
        private ExportTargetFileConfiguration? _targetFileConfiguration;

        /// <summary>
        /// Read back through AreDuplicateOnResolutionPermitted, and also through the read-only
        /// override AllowDuplicatesInFileExports.
        /// </summary>
        private bool _areDuplicateOnResolutionPermitted;
        /// <summary>
        /// Default true. When false, SynchroniseData copies event rows into StateImportTable before
        /// importing. ValidationIssues switches on this flag too: when true it requires the
        /// repository path, the folder path and named delivery states; otherwise it checks the
        /// state import table name.
        /// </summary>
        private bool _importStatesViaDM;
        private string? _dmStateDataFolderPath;
        private string? _importJobRepositoryPath;
        private string? _stateImportTable;

        /// <summary>
        /// Null until AddChannelSpecificStates receives a non-null state. While it is null,
        /// additions and removals in DeliveryStates are not mirrored anywhere.
        /// </summary>
        private ChannelFulfillmentState? _parentState;
        /// <summary>
        /// Assigned through the DeliveryStates property in the constructor, so the
        /// CollectionChanged handler is attached from the start.
        /// </summary>
        private OrderedCollection<ChannelFulfillmentState>? _deliveryStates = null;

        private bool _isContentSupported;
        private ContentManagementFolderSerializor? _externalFolder;
        private ContentManagementConnectorRoot? _externalRootFolder = null;
        private string? _externalRootFolderID;
        private string? _externalFolderFormattedName;
        private IAttribute? _addressKey;
        private string? _startTag;
        private string? _endTag;
        private string? _webServiceURL;

        public ChannelOutboundDelivery()
            : base()
        {
            // Assigned through the property rather than the field, so the new configuration's edit
            // and validation events are monitored immediately.
            this.TargetFileConfiguration = new ExportTargetFileConfiguration();
            this._areDuplicateOnResolutionPermitted = false;

            this._isExportRequired = true;
            this._importStatesViaDM = true;

            // Goes through the setter so DeliveryStates_CollectionChanged is subscribed. Writing
            // the field directly would leave additions unmonitored and unmirrored.
            this.DeliveryStates = new OrderedCollection<ChannelFulfillmentState>();
            // Default placeholder delimiters for content. When IsContentSupported is set,
            // ValidationIssues requires each tag to be non-empty and no longer than 10 characters.
            this._startTag = "{{";
            this._endTag = "}}";
            // Default destination for the relational copy in SynchroniseData. At 22 characters it
            // passes the 30-character limit checked in ValidationIssues.
            this.StateImportTable = "OutboundDeliveryEvents";
        }

        #region Serialization

        [SerializorProperty("iERQ")]
        public bool IsExportTemplateRequired
        {
            get
            {
                return this._isExportRequired;
            }
            set
            {
                if (this._isExportRequired == value)
                {
                    return;
                }
                this._isExportRequired = value;
                RaisePropertyChanged("IsExportTemplateRequired");
                // IsConnectivityTestSupported returns this same field, so bound views must also be
                // told that it changed.
                this.RaisePropertyChanged(nameof(IsConnectivityTestSupported));
            }
        }

        [SerializorProperty("et", IsDynamic = true)]
        public ExportTemplate? ExportTemplate
        {
            get
            {
                return this._exportTemplate;
            }
            set
            {
                if (this._exportTemplate == value)
                {
                    return;
                }
                this._exportTemplate = value;
                RaisePropertyChanged("ExportTemplate");
            }
        }

        [SerializorProperty("tFC", PropogateSaveStatus = true)]
        public ExportTargetFileConfiguration TargetFileConfiguration
        {
            get
            {
                // Lazy creation means the getter never returns null. A null assigned through the
                // setter is replaced by a fresh, monitored instance on the next read.
                // ValidationIssues reads the field directly, so it skips the target-file checks
                // while the field is null.
                if (this._targetFileConfiguration == null)
                {
                    this._targetFileConfiguration = new ExportTargetFileConfiguration();
                    this.MonitorChildObjectEditStatusEvents(this._targetFileConfiguration);
                    this.MonitorChildObjectValidationStatusEvents(this._targetFileConfiguration);
                }
                return this._targetFileConfiguration;
            }
            set
            {
                if (this._targetFileConfiguration == value)
                {
                    return;
                }
                // The old instance stops being monitored before it is replaced. Without this step,
                // edits to a discarded configuration would still propagate edit and validation
                // status to this channel.
                if (this._targetFileConfiguration != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._targetFileConfiguration);
                    this.UnmonitorChildObjectValidationStatusEvents(this._targetFileConfiguration);
                }
                this._targetFileConfiguration = value;
                if (this._targetFileConfiguration != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._targetFileConfiguration);
                    this.MonitorChildObjectValidationStatusEvents(this._targetFileConfiguration);
                }
                RaisePropertyChanged("TargetFileConfiguration");
            }
        }

        [SerializorProperty("aDRP")]
        public bool AreDuplicateOnResolutionPermitted
        {
            get
            {
                return this._areDuplicateOnResolutionPermitted;
            }
            set
            {
                if (this._areDuplicateOnResolutionPermitted == value)
                {
                    return;
                }
                this._areDuplicateOnResolutionPermitted = value;
                RaisePropertyChanged("AreDuplicateOnResolutionPermitted");
            }
        }

        /// <summary>
        /// A read-only view of AreDuplicateOnResolutionPermitted for the base dataflow; nothing
        /// here sets it separately.
        /// </summary>
        public override bool AllowDuplicatesInFileExports
        {
            get
            {
                return this._areDuplicateOnResolutionPermitted;
            }
        }

        [SerializorProperty("iSDM")]
        public bool ImportStatesViaDM
        {
            get
            {
                return this._importStatesViaDM;
            }
            set
            {
                if (this._importStatesViaDM == value)
                {
                    return;
                }
                this._importStatesViaDM = value;
                RaisePropertyChanged("ImportStatesViaDM");
            }
        }

        [SerializorProperty("dmSFP")]
        public string? DMStateDataFolderPath
        {
            get
            {
                return this._dmStateDataFolderPath;
            }
            set
            {
                if (this._dmStateDataFolderPath == value)
                {
                    return;
                }
                this._dmStateDataFolderPath = value;
                RaisePropertyChanged("DMStateDataFolderPath");
            }
        }

        [SerializorProperty("iJRP")]
        public string? ImportJobRepositoryPath
        {
            get
            {
                return this._importJobRepositoryPath;
            }
            set
            {
                if (this._importJobRepositoryPath == value)
                {
                    return;
                }
                this._importJobRepositoryPath = value;
                RaisePropertyChanged("ImportJobRepositoryPath");
            }
        }

        [SerializorProperty("sITb")]
        public string? StateImportTable
        {
            get
            {
                return this._stateImportTable;
            }
            set
            {
                if (this._stateImportTable == value)
                {
                    return;
                }
                this._stateImportTable = value;
                RaisePropertyChanged("StateImportTable");
            }
        }

        [SerializorProperty("dLS", PropogateSaveStatus = true)]
        public OrderedCollection<ChannelFulfillmentState>? DeliveryStates
        {
            get
            {
                return this._deliveryStates;
            }
            // Moves the CollectionChanged subscription from the old collection to the new one.
            // Items already inside a newly assigned collection are not passed to
            // MonitorChildObjectEditStatusEvents or added to the parent by this setter; only later
            // Add notifications reach the handler.
            set
            {
                if (this._deliveryStates == value)
                {
                    return;
                }

                if (this._deliveryStates != null)
                {
                    this._deliveryStates.CollectionChanged -= this.DeliveryStates_CollectionChanged;
                }
                this._deliveryStates = value;

                if (this._deliveryStates != null)
                {
                    this._deliveryStates.CollectionChanged += this.DeliveryStates_CollectionChanged;
                }

                this.RaisePropertyChanged("DeliveryStates");
            }
        }

        /// <summary>
        /// Keeps edit monitoring and the parent's FollowingStates in step with the collection, but
        /// only for Add and Remove notifications. For other actions, such as a reset, only
        /// PropogateEditStatus runs.
        /// </summary>
        private void DeliveryStates_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (ChannelFulfillmentState item in e.NewItems)
                    {
                        this.MonitorChildObjectEditStatusEvents(item);

                        // The ID check stops the same state from appearing twice in
                        // FollowingStates. For example, a state already placed there by
                        // AddChannelSpecificStates is not added again when it is re-added to the
                        // collection.
                        if (this._parentState != null && this._parentState.GetState(item.ID) == null)
                        {
                            this._parentState.FollowingStates.Add(item);
                        }
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                if (e.OldItems != null)
                {
                    foreach (ChannelFulfillmentState item in e.OldItems)
                    {
                        this.UnmonitorChildObjectEditStatusEvents(item);
                        // The state is looked up by ID rather than by reference. The parent
                        // therefore loses whatever instance it holds with that ID, even if that is
                        // not the object that was removed.
                        var state = this._parentState?.GetState(item.ID);
                        if (state != null)
                        {
                            this._parentState!.FollowingStates.Remove(state);
                        }
                    }
                }
            }

            // Runs for every collection action, so any change to the delivery states marks the
            // channel as edited.
            this.PropogateEditStatus();
        }


        #region CONTENT PROCESSING
        /// <summary>
        /// When true, PerformRuntimeTemplateValidation requires each OutboundDeliveryOffer to carry
        /// content. ValidationIssues then also requires the external folder, both tags, and export
        /// to be enabled.
        /// </summary>
        [SerializorProperty("iCs")]
        public bool IsContentSupported
        {
            get
            {
                return this._isContentSupported;
            }
            set
            {
                if (this._isContentSupported == value)
                {
                    return;
                }
                this._isContentSupported = value;
                RaisePropertyChanged("IsContentSupported");
            }
        }

        [SerializorProperty("exF", IsDynamic = true)]
        public ContentManagementFolderSerializor? ExternalFolder
        {
            get
            {
                return this._externalFolder;
            }
            set
            {
                if (this._externalFolder == value)
                {
                    return;
                }
                this._externalFolder = value;
                RaisePropertyChanged("ExternalFolder");
            }
        }

        /// <summary>
        /// Carries no SerializorProperty attribute, unlike ExternalRootFolderID. It is only held
        /// and announced here; no code shown reads it.
        /// </summary>
        public ContentManagementConnectorRoot? ExternalRootFolder
        {
            get
            {
                return this._externalRootFolder;
            }
            set
            {
                if (this._externalRootFolder == value)
                {
                    return;
                }
                this._externalRootFolder = value;
                this.RaisePropertyChanged(nameof(ExternalRootFolder));
            }
        }

        [SerializorProperty("extFID")]
        public string? ExternalRootFolderID
        {
            get
            {
                return this._externalRootFolderID;
            }
            set
            {
                if (this._externalRootFolderID == value)
                {
                    return;
                }
                this._externalRootFolderID = value;
                this.RaisePropertyChanged("ExternalRootFolderID");
            }
        }

        /// <summary>
        /// Like ExternalRootFolder, this has no SerializorProperty attribute; it is a plain
        /// notifying property.
        /// </summary>
        public string? ExternalFolderFormattedName
        {
            get
            {
                return this._externalFolderFormattedName;
            }
            set
            {
                if (this._externalFolderFormattedName == value)
                {
                    return;
                }
                this._externalFolderFormattedName = value;
                this.RaisePropertyChanged(nameof(ExternalFolderFormattedName));
            }
        }

        /// <summary>
        /// Also exposed as ContactKey. In that role it is the first column in
        /// GetChannelAttributeList when passed as contactKey, and it is used in the PDF duplicate
        /// check during runtime template validation.
        /// </summary>
        [SerializorProperty("cAk", IsDynamic = true)]
        public IAttribute? AddressKey
        {
            get
            {
                return this._addressKey;
            }
            set
            {
                if (this._addressKey == value)
                {
                    return;
                }

                this._addressKey = value;
                RaisePropertyChanged("AddressKey");
            }
        }

        [SerializorProperty("sTg")]
        public string? StartTag
        {
            get
            {
                return this._startTag;
            }
            set
            {
                if (this._startTag == value)
                {
                    return;
                }
                this._startTag = value;
                RaisePropertyChanged("StartTag");
            }
        }

        [SerializorProperty("eTg")]
        public string? EndTag
        {
            get
            {
                return this._endTag;
            }
            set
            {
                if (this._endTag == value)
                {
                    return;
                }
                this._endTag = value;
                RaisePropertyChanged("EndTag");
            }
        }

        [SerializorProperty("wSu")]
        public string? WebServiceURL
        {
            get
            {
                return this._webServiceURL;
            }
            set
            {
                if (this._webServiceURL == value)
                {
                    return;
                }
                this._webServiceURL = value;
                RaisePropertyChanged("WebServiceURL");
            }
        }
        #endregion CONTENT PROCESSING

        #endregion

        #region Channel

        /// <summary>
        /// The channel-capability overrides below are fixed values, except IsFileExportRequired and
        /// IsConnectivityTestSupported, which follow the export-required flag.
        /// </summary>
        public override string DeliveryMethod
        {
            get
            {
                return "Outbound Delivery";
            }
        }

        public override bool RequiresTemplate
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsSeeds
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsDynamicContent
        {
            get
            {
                return true;
            }
        }

        public override bool IsFileExportRequired
        {
            get
            {
                return this._isExportRequired;
            }
        }

        public virtual bool IsFileExportContactIDRequired
        {
            get
            {
                return true;
            }
        }

        public override bool IsConnectivityTestSupported
        {
            get
            {
                return this._isExportRequired;
            }
        }

        public override bool IsRegionLanguageCodeAttributeSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Callers must handle null. A tester is built only while export is required, matching
        /// IsConnectivityTestSupported.
        /// </summary>
        public override IConnectivityTester? GetConnectivityTester()
        {
            if (this._isExportRequired == true)
            {
                return new ConnectivityTesterOutboundDelivery(this);
            }
            return null;
        }

        /// <summary>
        /// Returns the name unchanged; this channel applies no file-name rules.
        /// </summary>
        public string? CleanFileNameForChannel(string filename)
        {
            return filename;
        }

        public override bool IsFileExportCleanUpRequired
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Whatever AddressKey holds, including null, becomes the channel's contact key.
        /// </summary>
        public override IAttribute? ContactKey
        {
            get
            {
                return this.AddressKey;
            }
        }

        public override bool RequiresSelectAttributes
        {
            // requires select attributes go through to reporting and start too.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The same collection name is also used in two literals: the relational source table in
        /// SynchroniseData and the table in GetCallbackServiceDatabaseTable. The relational copy,
        /// the document path and the callback table all rely on it, so the three must stay the
        /// same.
        /// </summary>
        public override string CallbackServiceDocDbCollectionName
        {
            get
            {
                return "NORTALIA_OutboundDeliveryEvents";
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// A new action instance is created on every call; nothing is cached.
        /// </summary>
        public override IActionInstance? GetActionInstance()
        {
            return new ActionInstanceOutboundDelivery();
        }

        #endregion

        #region Execution

        /// <summary>
        /// Builds the export columns in a fixed order: contact key, contact ID, template
        /// attributes, region language code, then the web adaptor columns added by the base class.
        /// With no export template it returns an empty list, so not even the contact key is
        /// included.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetChannelAttributeList(string? opsConnection, IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute? contactKey)
        {
            try
            {
                OrderedCollection<ExportAttribute> complete = new OrderedCollection<ExportAttribute>();

                if (this.ExportTemplate == null)
                {
                    return complete;
                }

                if (contactKey != null)
                {
                    ExportTemplate.AddNewExportAttribute(complete, contactKey, false);
                }
                if (contactIDAttribute != null)
                {
                    ExportTemplate.AddNewExportAttribute(complete, contactIDAttribute, false);
                }

                // Iterates over a separate collection built from the template's attributes.
                // Additions to complete therefore leave the template's own list untouched.
                var attributesToAdd = new OrderedCollection<ExportAttribute>(this.ExportTemplate.Attributes);

                foreach (ExportAttribute item in attributesToAdd)
                {
                    // Names are compared case-insensitively against everything already collected,
                    // including template items added earlier in this loop. For example, if the
                    // contact key is "EMAIL", a template attribute named "Email" is skipped, and
                    // so is a second template "Phone" after the first. An item whose Attribute is
                    // null never matches and is always added.
                    if (!complete.Any(a => a.Attribute?.Name != null && item.Attribute != null &&
                                           a.Attribute.Name.Equals(item.Attribute.Name, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        complete.Add(item);
                    }
                }

                if (this.RegionLanguageCodeAttribute != null)
                {
                    ExportTemplate.AddNewExportAttribute(complete, this.RegionLanguageCodeAttribute, false);
                }

                base.AddWebAdaptorExportAttributes(opsConnection, complete, contactIDAttribute, offerContext);

                return complete;
            }
            catch (Exception ex)
            {
                // Logs under a fixed category and rethrows with throw;. The original exception and
                // stack reach the caller; this pattern recurs throughout the class.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns null when no template is set. Otherwise it returns the result of
        /// CopySerializorObject with attribute-name overriding off, duplicates allowed and
        /// Attributes cleared. The column list then comes from the exported table, as the existing
        /// note says.
        /// </summary>
        protected override ExportTemplate? DefaultExportSettings(IDatabaseResolution defaultResolutionLevel)
        {
            try
            {
                if (this.ExportTemplate == null)
                {
                    return null;
                }
                // The settings below are applied to the object returned here, not to
                // this.ExportTemplate.
                ExportTemplate newTemplate = (ExportTemplate)this.ExportTemplate.CopySerializorObject(true);

                // We are deserializing the exported atrtibutes instead of the ones in deliverygroup
                // as the order in which attributes needs to be maintained from exported table
                newTemplate.OverrideAttributeNaming = false;
                newTemplate.AreDuplicateAttributesAllowed = true;
                newTemplate.Attributes = null;
                return newTemplate;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // The default sync schedule is off, polls every 600 seconds (10 minutes), and names
            // 01:00 as its scheduled time. It is keyed by the channel's own ID.
            this._DataSynchronisationSchedule = new TaskScheduleDetails() { ID = this.ID, IsScheduled = false, PollingIntervalSeconds = 600, ScheduledHour = 1, ScheduledMinute = 0 };
        }


        /// <summary>
        /// Moves delivery-state events for the active executions into state data. In relational
        /// mode the loader reads from the database directly, after an optional copy into
        /// StateImportTable. In document mode the events are staged in a temporary collection
        /// first. Failures in the outer flow are logged and rethrown. In document mode, a failure
        /// for a single offer-history definition is logged and that definition is skipped.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            try
            {
                var loader = new Resonance.Process.Interactions.Channels.OutboundDeliveryStateLoader();

                if (databaseObjects.IsDocumentDatabaseMode == false)
                {
                    // Only when states are not imported via the other mechanism does this channel
                    // copy its own events from the shared events table into StateImportTable.
                    if (!this.ImportStatesViaDM)
                    {
                        // The source is the fixed shared events table; the destination is the
                        // configurable StateImportTable. Both are described by the same helper, so
                        // they share one column layout.
                        DatabaseTable tableSource = ExportHelper.CreateEventDatabaseTable(databaseObjects.QueryGenerator, "NORTALIA_OutboundDeliveryEvents");
                        DatabaseTable tableDestination = ExportHelper.CreateEventDatabaseTable(databaseObjects.QueryGenerator, this.StateImportTable);

                        List<string> queries = new List<string>();

                        // 1. Create temporary import and possibly archive table.
                        databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, tableSource, (string)null, String.Empty); // do not removed this if there are no rows inserted - we need these tables present when channelpurge runs later

                        databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, tableDestination, (string)null, String.Empty); // do not removed this if there are no rows inserted - we need these tables present when channelpurge runs later

                        // The source table is viewed as an attribute group on the "RPCONTACTID"
                        // resolution. This gives the insert its columns and gives the filter a
                        // CHANNELID attribute to compare.
                        var basedOnAttributeGroup = tableSource.GetAsAttributeGroup("RPCONTACTID");

                        var channelIDAttribute = basedOnAttributeGroup.Item("CHANNELID");
                        var filterRule = new SelectionRule(String.Empty, basedOnAttributeGroup.ResolutionLevel);
                        // CHANNELID is compared with this channel's ID as a string constant, so
                        // only this channel's events are copied into the destination.
                        filterRule.AddCriterion(new CriterionAttributeComparison(channelIDAttribute, new AttributeConstant(this.ID.ToString(), ColumnDataType.String), CriterionOperator.EqualTo));

                        // The destination's column names drive the insert, so only columns present
                        // in the destination table are filled from the source.
                        databaseObjects.QueryGenerator.GetQueryStrings_TableInsertFromSource(queries, databaseObjects.QueryGenerator.WriteSchema, tableSource.FullDBName(databaseObjects.QueryGenerator), tableDestination.FullDBName(databaseObjects.QueryGenerator), basedOnAttributeGroup, tableDestination.DatabaseColumns.Select((c) => c.ColumnName).ToList(), filterRule, new List<string>(), new List<IAttribute>(), null, false);

                        // All queries run in one call, in the order they were added: create the
                        // source table, create the destination table, then insert.
                        databaseObjects.DatabaseAccess.Execute(queries);
                    }

                    // This will only import the data which are part of state list
                    loader.ImportStateData(this, connectionStrings.OperationDatabase, databaseObjects, activeFulfillmentActivities, taskDetails, dataContext);
                }
                else
                {
                    // The staging collection name is the events collection name plus "_temp". The
                    // loader reads it later.
                    var tableName = this.CallbackServiceDocDbCollectionName + "_temp";
                    // Set once any event row is staged. When it stays false, the loader is not
                    // called.
                    var bEvents = false;
                    try
                    {
                        // Captured once, so the read filter and the later delete use the same
                        // EntryDate cutoff. Events written after this moment are neither copied
                        // nor deleted in this run.
                        var calcDate = DateTime.Now;
                        var documentDefinitions = new DocumentDatabaseDefinition()
                        {
                            CollectionName = CallbackServiceDocDbCollectionName
                        };
                        // Describes the four fields read from the events collection. It is
                        // serialized into the definition's JSON and used to build the execution
                        // context and the filter.
                        var model = new DocumentDatabaseObject()
                        {
                            EmbeddedObjects = new System.Collections.ObjectModel.ObservableCollection<DocumentDatabaseObject>(),
                            Elements = new System.Collections.ObjectModel.ObservableCollection<DocumentElement>()
                                        {
                                            new DocumentElement()
                                            {
                                                DisplayName = "ChannelExecutionId",
                                                Name = "ChannelExecutionId",
                                                PathName = "ChannelExecutionId",
                                                Id = DocumentDatabaseCatalogHelper.ElemChannelExecutionID,
                                                DataType = ColumnDataType.Integer
                                            },
                                            new DocumentElement()
                                            {
                                                DisplayName = "StateName",
                                                Name = "StateName",
                                                PathName = "StateName",
                                                Id = DocumentDatabaseCatalogHelper.Elem_State_Name_ID,
                                                DataType = ColumnDataType.String
                                            },
                                            new DocumentElement()
                                            {
                                                DisplayName = "EntryDate",
                                                Name = "EntryDate",
                                                PathName = "EntryDate",
                                                Id = Guid.Parse("50CEA3CD-F22C-4035-B020-16B45E713DDF"),
                                                DataType = ColumnDataType.DateTime
                                            },
                                            new DocumentElement()
                                            {
                                                DisplayName = "RpContactId",
                                                Name = "RpContactId",
                                                PathName = "RpContactId",
                                                Id = DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID,
                                                DataType = ColumnDataType.String
                                            }
                                        }
                        };
                        documentDefinitions.JSONDocumentDefinition = JsonConvert.SerializeObject(model);

                        // Offer-history definitions are read from the operation database. Each one
                        // decides which database holds the events for the activities that use it.
                        var offerHistoryDefinitionCollection = CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(connectionStrings.OperationDatabase);

                        // retrieve definitions and requirements
                        var offerHistoryDefinitionIds = activeFulfillmentActivities.Select(a => a.DataflowTemplateDefinitionID).Distinct().ToList();
                        // Each non-main database's connection objects are created at most once per
                        // run. Definitions that share a database reuse them.
                        var databaseObjectCache = new Dictionary<Guid, DatabaseAdapterObjects>();
                        foreach (var definitionID in offerHistoryDefinitionIds)
                        {
                            try
                            {
                                var offerHistoryDefinition = offerHistoryDefinitionCollection.GetObject(definitionID);
                                // A definition ID with no stored definition is skipped, and its
                                // activities' events are left untouched.
                                if (offerHistoryDefinition == null)
                                {
                                    continue; // Skip
                                }

                                // the database object should be established from the task execution of the task
                                DatabaseAdapterObjects localDatabaseObjects = databaseObjects;
                                // Definitions on the main database use the databaseObjects passed
                                // in; only others go through the factory and the cache.
                                if (offerHistoryDefinition.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                                {
                                    if (databaseObjectCache.ContainsKey(offerHistoryDefinition.DatabaseID) == true)
                                    {
                                        localDatabaseObjects = databaseObjectCache[offerHistoryDefinition.DatabaseID];
                                    }
                                    else
                                    {
                                        localDatabaseObjects = DatabaseAdapterFactory
                                                                    .CreateDatabaseConnectionDetails(databaseObjects.ClientID, offerHistoryDefinition.DatabaseID)
                                                                    .DatabaseObjects;
                                        databaseObjectCache.Add(offerHistoryDefinition.DatabaseID, localDatabaseObjects);
                                    }
                                }

                                // Only the execution IDs of activities that belong to the current
                                // definition are used in its filter.
                                var channelExecutionIds = activeFulfillmentActivities.Where(a => a.DataflowTemplateDefinitionID == definitionID).Select(a => a.ChannelExecutionID);

                                var decision = new DocumentDatabaseDecision()
                                {
                                    DocumentDefinition = documentDefinitions
                                };

                                // Two decision items restrict the read: execution ID in the list
                                // above, and EntryDate no later than calcDate. The same decision
                                // is reapplied for the delete.
                                decision.AddDecisionItem("ChannelExecutionId", DocumentDatabaseCatalogHelper.ElemChannelExecutionID, channelExecutionIds, DecisionAttributeNumericOperator.IsInList);
                                decision.AddDecisionItem("EntryDate", null, calcDate, DecisionAttributeNumericOperator.IsLessThanOrEqualTo);

                                // Add criteria
                                // set the db object for the offer for database that offer is stored
                                var context = localDatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector()
                                                                .GetNewExecutionContext(documentDefinitions);
                                context.AddFilterRule(decision);

                                var options = new DataReaderOptions();
                                options.Attributes.Add(new AttributeParameter() { Name = "ChannelExecutionId" });
                                options.Attributes.Add(new AttributeParameter() { Name = "StateName" });
                                options.Attributes.Add(new AttributeParameter() { Name = "EntryDate" });
                                options.Attributes.Add(new AttributeParameter() { Name = "RpContactId" });

                                // The reader is opened with the operation database connection
                                // string on the context created from the definition's database
                                // objects.
                                var dataReader = context.GetReader(connectionStrings.OperationDatabase, options);

                                // Each ReadNext call yields a set of rows. Every row is mapped and
                                // staged before the next set is read.
                                while (dataReader.ReadNext(out var values))
                                {
                                    var destinationCollection = new List<DocumentElementList>(); // This is used to insert in fold node

                                    foreach (var itemSet in values)
                                    {
                                        // Each row is mapped to the staging fields. A missing
                                        // EntryDate falls back to the current time, and Detail and
                                        // Selected are written as empty strings. A missing ID or
                                        // state name stays null.
                                        var item = new DocumentElementList
                                        {
                                            { DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, itemSet.FirstOrDefault(rec => rec.DatabaseColumnName.Equals("ChannelExecutionId"))?.Value },  // Column Name
                                            { DocumentDatabaseCatalogHelper.Elem_State_Name_Name, itemSet.FirstOrDefault(rec => rec.DatabaseColumnName.Equals("StateName"))?.Value },
                                            { DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID_Name, itemSet.FirstOrDefault(rec => rec.DatabaseColumnName.Equals("RpContactId"))?.Value },
                                            { "EventDate",  itemSet.FirstOrDefault(rec => rec.DatabaseColumnName.Equals("EntryDate"))?.Value ?? DateTime.Now },
                                            { "Detail", "" },
                                            { "Selected", "" }
                                        };
                                        destinationCollection.Add(item);

                                        bEvents = true;

                                        // The check runs after each add, so batches hold 1001
                                        // items. For example, 2500 rows in one set are flushed at
                                        // 1001 and 2002, and the remaining 498 are flushed after
                                        // the loop.
                                        if (destinationCollection.Count > 1000)
                                        {
                                            context.InsertIntoCollection(tableName, destinationCollection);
                                            destinationCollection.Clear();
                                        }
                                    }

                                    // Flushes what is left of the current row set, so nothing
                                    // stays buffered between ReadNext calls.
                                    if (destinationCollection.Count > 0)
                                    {
                                        context.InsertIntoCollection(tableName, destinationCollection);
                                    }
                                }

                                // The context is cleared and the same filter is reapplied, so the
                                // delete removes exactly the documents matching the read criteria
                                // up to calcDate. If staging throws first, the catch below skips
                                // this delete and those events remain in the source.
                                context.Clear();
                                context.AddFilterRule(decision);
                                context.DeleteManyDocuments();
                            }
                            catch (Exception ex)
                            {
                                // Log error for specific definition processing failure, but continue with others
                                LoggerHelper.HandleException(ex, "Business Error");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        throw;
                    }

                    // The loader reads the staging collection only when something was staged. The
                    // true argument is passed as given.
                    if (bEvents)
                    {
                        loader.ImportStateDataFromDocumentCollection(this, connectionStrings.OperationDatabase, databaseObjects, activeFulfillmentActivities, tableName, true, dataContext);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gives every delivery state a fresh Guid. States on this instance then no longer share
        /// IDs with states held elsewhere, such as a parent's FollowingStates, which GetState looks
        /// up by ID. A null collection is left alone.
        /// </summary>
        public override void PerformPostCopyInitialization()
        {
            try
            {
                if (this.DeliveryStates == null)
                {
                    return;
                }
                foreach (ChannelFulfillmentState deliveryState in this.DeliveryStates)
                {
                    deliveryState.ID = Guid.NewGuid();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region Callback Service

        public override bool IsCallbackServiceSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A null or empty source yields an empty list rather than an exception. Otherwise the raw
        /// results parsed from the source are returned.
        /// </summary>
        public override IEnumerable<IChannelCallbackServiceData> GetCallbackServiceData(string? source)
        {
            try
            {
                List<IChannelCallbackServiceData> data = new List<IChannelCallbackServiceData>();

                if (string.IsNullOrEmpty(source) == false)
                {
                    data.AddRange(ExportHelper.RetrieveRawEmailResults(source));
                }

                return data;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override DatabaseTable GetCallbackServiceDatabaseTable(IQueryGenerator queryGenerator)
        {
            // The same literal as the relational source table and
            // CallbackServiceDocDbCollectionName; callback rows and synchronisation depend on it
            // matching.
            var tableName = "NORTALIA_OutboundDeliveryEvents";
            return ExportHelper.CreateEventDatabaseTable(queryGenerator, tableName);
        }

        #endregion

        #region Session Status

        /// <summary>
        /// Adds one issue per validation issue of the export template, but only while export is
        /// required.
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            var issues = base.RuntimeSessionIssues_Internal(sessionObjects);

            if (this._isExportRequired == true)
            {
                // With a null template, ?.IsValid compares null with false, which is false, so
                // nothing is added here. The missing template is reported by ValidationIssues
                // instead.
                if (this._exportTemplate?.IsValid == false)
                {
                    foreach (var issue in this.ExportTemplate!.ValidationIssues)
                    {
                        issues.Add(PluginValidationIssue.ExportTemplateAssociatedWithTheChannel0HasAValidationWarning(this.Name, issue));
                    }
                }
            }

            return issues;
        }

        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution? channelExecution)
        {
            var issues = base.PerformRuntimeTemplateValidation(template, channelExecution);

            // Checks apply only to OutboundDeliveryOffer templates; other templates get just the
            // base issues.
            if (template is OutboundDeliveryOffer offer)
            {
                if (offer.OutboundDeliveryContent == null && this.IsContentSupported == true)
                {
                    issues.Add(PluginValidationIssue.ChannelConfiguredGenerateContentOfferNoContentProvided());
                }

                // The null-conditional chain makes a missing template count as not PDF, so the
                // duplicate check runs only for PDF output.
                if (this.ExportTemplate?.ExportSettings.Template.OutputFormat == OutputFormat.PDF)
                {
                    StringBuilder duplicates = new StringBuilder(128);

                    foreach (string attrName in offer.GetDuplicateAttributes(this.ExportTemplate, this.ContactKey))
                    {
                        duplicates.Append(attrName);
                        duplicates.Append(", ");
                    }
                    if (duplicates.Length > 0)
                    {
                        // Drops the trailing separator. For example, "A, B, " becomes "A, B"
                        // before it is placed in the issue.
                        duplicates.Remove(duplicates.Length - 2, 2);
                        issues.Add(PluginValidationIssue.WorkflowActivityContainsDuplicateAttributesWhichIsNotSupportedWithCurrentExportSettings(duplicates));
                    }
                }
            }
            return issues;
        }

        /// <summary>
        /// Collects configuration issues in a fixed order: base issues; then, when export is
        /// required, the template, state and target-file checks; then the parent state's issues;
        /// then the content checks.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (this._isExportRequired == true)
                {
                    // A missing template and an empty attribute list are mutually exclusive, so at
                    // most one of these two issues is reported.
                    if (this._exportTemplate == null)
                    {
                        issues.Add(PluginValidationIssue.NoExportTemplateHasBeenConfigured());
                    }
                    else if (this._exportTemplate.Attributes.Count == 0)
                    {
                        issues.Add(PluginValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate());
                    }

                    if (this._importStatesViaDM)
                    {
                        // Each path accepts only a non-blank value of at most 1000 characters; a
                        // blank path reports only the missing-value issue.
                        if (string.IsNullOrWhiteSpace(this._importJobRepositoryPath))
                        {
                            issues.Add(PluginValidationIssue.PleaseConfigureEVBEBEXRepositoryPath());
                        }
                        else if (this._importJobRepositoryPath.Length > 1000)
                        {
                            issues.Add(PluginValidationIssue.MaximumLengthOfTheImportJobRepositoryPathIs1000Characters());
                        }

                        if (string.IsNullOrWhiteSpace(this._dmStateDataFolderPath))
                        {
                            issues.Add(PluginValidationIssue.PleaseConfigureStatesResultsFolderPath());
                        }
                        else if (this._dmStateDataFolderPath.Length > 1000)
                        {
                            issues.Add(PluginValidationIssue.MaximumLengthOfTheImportFolderPathIs1000Characters());
                        }

                        // This reads the field directly and assumes a collection is present. The
                        // constructor assigns one, but the setter accepts null.
                        if (!this._deliveryStates.Any())
                        {
                            issues.Add(PluginValidationIssue.PleaseConfigureAtLeastOneDeliveryState());
                        }
                        else
                        {
                            if (this._deliveryStates.Any(s => string.IsNullOrWhiteSpace(s.Name)))
                            {
                                issues.Add(PluginValidationIssue.PleaseProvideANameForEachDeliveryState());
                            }
                            if (this._deliveryStates.Any(s => string.IsNullOrWhiteSpace(s.DBFieldName)))
                            {
                                issues.Add(PluginValidationIssue.PleaseProvideADatabaseFieldNameForEachDeliveryState());
                            }

                            if (this._deliveryStates.Any(s => s.Name?.Length > 100))
                            {
                                issues.Add(PluginValidationIssue.MaximumLengthOfTheDeliveryStateNameIs100Characters());
                            }
                            if (this._deliveryStates.Any(s => s.DBFieldName?.Length > 50))
                            {
                                issues.Add(PluginValidationIssue.MaximumLengthOfTheStateDatabaseFieldNameIs50Characters());
                            }

                            // Grouping uses default string equality, so it is case-sensitive. Two
                            // states named "Opened" give one issue, while "Opened" and "opened"
                            // give none. Two unnamed states also group together under a null key,
                            // adding a duplicate-name issue beside the missing-name one.
                            foreach (string? name in (from node in this._deliveryStates
                                                      group node by node.Name into nodeG
                                                      where nodeG.Count() > 1
                                                      select nodeG.Key).ToList())
                            {
                                issues.Add(PluginValidationIssue.StateName0IsUsedMoreThanOnce(name));
                            }

                            // The same grouping is applied to database field names. Each repeated
                            // field name is reported once, however many states share it.
                            foreach (string? name in (from node in this._deliveryStates
                                                      group node by node.DBFieldName into nodeG
                                                      where nodeG.Count() > 1
                                                      select nodeG.Key).ToList())
                            {
                                issues.Add(PluginValidationIssue.StateDatabaseFieldName0IsUsedMoreThanOnce(name));
                            }
                        }
                    }
                    else if (string.IsNullOrEmpty(this._stateImportTable))
                    {
                        if (this._deliveryStates.Any())
                        {
                            issues.Add(PluginValidationIssue.PleaseProvideTheStateImportTableName());
                        }
                    }
                    else if (this._stateImportTable.Length > 30)
                    {
                        issues.Add(PluginValidationIssue.StateImportTableNameMustBe30CharactersOrLess());
                    }
                    else if (Resonance.QueryGenerator.QueryGeneratorHelper.HasIllegalCharacters(this._stateImportTable))
                    {
                        issues.Add(PluginValidationIssue.StateImportTableNameContainsIllegalCharacters());
                    }
                    else if (Resonance.QueryGenerator.QueryGeneratorHelper.StartsWithNumeric(this._stateImportTable))
                    {
                        issues.Add(PluginValidationIssue.StateImportTableNameStartsWithNumericValue());
                    }
                    // Reads the field, not the property, so this does not create a default
                    // configuration; a null one contributes nothing.
                    if (this._targetFileConfiguration != null)
                    {
                        issues.AddRange(this._targetFileConfiguration.ValidationIssues);
                    }
                }

                // The parent state's issues are included whether or not export is required, once
                // AddChannelSpecificStates has run.
                if (this._parentState != null)
                {
                    issues.AddRange(this._parentState.ValidationIssues);
                }

                if (this._isContentSupported)
                {
                    if (this._externalFolder == null)
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideTheExternalFolder());
                    }
                    if (string.IsNullOrEmpty(this._startTag))
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideTheStartTag());
                    }
                    else if (this._startTag.Length > 10)
                    {
                        issues.Add(PluginValidationIssue.StartTagMustBe10CharactersOrLess());
                    }
                    if (string.IsNullOrEmpty(this._endTag))
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideTheEndTag());
                    }
                    else if (this._endTag.Length > 10)
                    {
                        issues.Add(PluginValidationIssue.EndTagMustBe10CharactersOrLess());
                    }

                    // With content enabled, export must also be on. Otherwise the missing-template
                    // issue is reported here even though the template check above was skipped.
                    if (!this._isExportRequired)
                    {
                        issues.Add(PluginValidationIssue.NoExportTemplateHasBeenConfigured());
                    }
                }

                return issues;
            }
        }

        #endregion

        #region Loader

        /// <summary>
        /// Makes the targeted state the parent. It replaces the parent's FollowingStates with this
        /// channel's delivery states, adding only those GetState does not already find by ID. From
        /// then on, the collection-changed handler keeps the two in step. A null target returns
        /// early, and any earlier parent stays in place.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            try
            {
                if (targetedState == null)
                {
                    return;
                }

                this._parentState = targetedState;
                // Clearing first means states removed from DeliveryStates since the last call do
                // not linger under the parent.
                this._parentState.FollowingStates.Clear();

                if (this._deliveryStates != null)
                {
                    foreach (var state in this._deliveryStates)
                    {
                        if (this._parentState.GetState(state.ID) == null)
                        {
                            this._parentState.FollowingStates.Add(state);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        public override void Initialize(XElement elemConfig, SessionObjects sessionObjects)
        {
            // The base class initializes first. The template lookup below then uses the same
            // session objects.
            base.Initialize(elemConfig, sessionObjects);
            if (elemConfig.Attribute(XName.Get("exportTemplateName")) != null)
            {
                var templateName = elemConfig.Attribute(XName.Get("exportTemplateName"))?.Value;
                // Takes the first ExportTemplate whose name matches exactly, by case-sensitive
                // equality. If none matches, ExportTemplate is set to null, replacing any template
                // set before.
                this.ExportTemplate = (from obj in sessionObjects.Objects where obj is ExportTemplate && obj.Name == templateName select (ExportTemplate)obj).FirstOrDefault();
            }
        }

        public static string GetWorkingFolder()
        {
            // Returns the current user's local application-data folder from the environment; no
            // channel setting affects it.
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }
    }
}
