/*
 * Holds the shared configuration, validation and export logic for dataflow channels, which
 * subclasses extend through abstract and virtual members. Serialized settings such as
 * suppression-table overrides, data-management import options, personalised-content queues and
 * warning limits each raise a change notification only when their value really changes.
 * ValidationIssues checks these settings against one another and against sibling channels in the
 * same Channels collection. GetFileExportTemplate builds an ExportTemplate in stages:
 * DefaultExportSettings, then GetChannelAttributeList, then a merge of content attributes, then
 * sandbox table swapping, and finally join overrides through SetExportJoinProperties and
 * GetTransactionOHJoinOverride. Link-click breakdowns are read either from a document database or
 * from a relational "_States" table, depending on the adapter mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.DataModels.Client;
using System.Collections.ObjectModel;
using System.Data;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Order;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Serialized properties here follow one pattern: the setter compares the old and new value and
    /// returns early when they are equal. Change notifications therefore fire only on a real
    /// change. Properties that affect validation or database status also call
    /// ValidationStateChanged and DatabaseStatusChanged.
    /// </summary>
    public abstract class ChannelDataflowBase : ChannelBase, IChannelDataflow, IPerformOfflineConfiguration
    {
        /// <summary>
        /// Backing field for DefaultFilter; null means no channel-wide filter is applied and no
        /// extra rule parameters are contributed.
        /// </summary>
        IDatabaseRule _defaultFilter = null;
        /// <summary>
        ///     An optional filter which applies to all offers on the channel.
        /// </summary>
        [SerializorProperty("f", IsDynamic = true)]
        public IDatabaseRule DefaultFilter
        {
            get
            {
                return this._defaultFilter;
            }
            set
            {
                // Reference comparison: assigning the same rule instance again raises no
                // PropertyChanged event.
                if (this._defaultFilter != value)
                {
                    this._defaultFilter = value;
                    this.RaisePropertyChanged(nameof(DefaultFilter));
                }
            }
        }

        /// <summary>
        /// Extends the base rule parameters with the meta items of DefaultFilter, so that
        /// parameters used by the channel filter are visible to whatever consumes this list.
        /// </summary>
        public override ParameterList<IParameter> RuleParameters
        {
            get
            {
                // The list comes from the base getter; it is extended in place before being
                // returned.
                var parameters = base.RuleParameters;
                // With no default filter, the base list is returned unchanged.
                if (_defaultFilter != null)
                {
                    parameters.AddRange(_defaultFilter.RuleMetaItems, true);
                }
                return parameters;
            }
        }

        /// <summary>
        ///     Gets the action instance for this channel.
        /// </summary>
        public abstract IActionInstance GetActionInstance();

        /// <summary>
        /// Constructor - turns off the suppression table override
        /// </summary>
        protected ChannelDataflowBase()
        {
            // The field is already false, so the setter's equality check returns early and no
            // change or validation events are raised during construction.
            this.IsSuppressionTableOverridden = false;
        }

        /// <summary>
        ///     Gets the name which will be displayed in the editor
        ///     panel as the sub-type of this connection.  This necessary so
        ///     that collections of connections can group together connections of 
        ///     the same type
        /// </summary>
        public override string SubTypeName
        {
            // Every dataflow channel reports the same sub-type unless a subclass overrides this,
            // so all of them group together in the editor.
            get { return "General"; }
        }

        /// <summary>
        /// Backing field for IsAutoSuppressionRequired, serialized under "asReq"; defaults to
        /// false.
        /// </summary>
        bool _isAutoSuppressRequired = false;
        /// <summary>
        ///     Gets or sets whether auto-suppression is required.
        /// </summary>
        [SerializorProperty("asReq")]
        public bool IsAutoSuppressionRequired
        {
            get
            {
                return this._isAutoSuppressRequired;
            }
            set
            {
                if (this._isAutoSuppressRequired == value)
                {
                    return;
                }

                this._isAutoSuppressRequired = value;
                this.RaisePropertyChanged(nameof(IsAutoSuppressionRequired));
            }
        }

        
        /// <summary>
        /// The base implementation ignores the offer and returns the channel-wide auto-suppression
        /// flag; subclasses may override it to decide per offer.
        /// </summary>
        public virtual bool IsAutoSuppressionEnabledForOffer(IOfferTemplate offer)
        {
            return this._isAutoSuppressRequired;
        }

        /// <summary>
        /// Backing field for IsSuppressionTableOverridden. It only takes effect together with a
        /// non-empty SuppressionTableNameOverride; see HasSuppressionTable and
        /// SuppressionTableName.
        /// </summary>
        bool _isSuppressionTableOverridden = false;
        /// <summary>
        ///     Gets or sets whether to override the Uns table name.  If false, value is set from config file.
        /// </summary>
        [SerializorProperty("iSTO")]
        public bool IsSuppressionTableOverridden
        {
            get
            {
                return this._isSuppressionTableOverridden;
            }
            set
            {
                if (this._isSuppressionTableOverridden == value)
                {
                    return;
                }

                // Changing the override flag changes which validation rules apply and where the
                // suppression table comes from, so validation and database status are both
                // refreshed.
                this._isSuppressionTableOverridden = value;
                this.RaisePropertyChanged(nameof(IsSuppressionTableOverridden));
                this.ValidationStateChanged();
                this.DatabaseStatusChanged();
            }
        }

        /// <summary>
        /// The override name is kept even while IsSuppressionTableOverridden is false; it is then
        /// ignored when the table name is resolved, and it is not validated.
        /// </summary>
        string _suppressionTableNameOverride = null;
        /// <summary>
        ///     Gets or sets the suppression table name override property.
        /// </summary>
        [SerializorProperty("sTO")]
        public string SuppressionTableNameOverride
        {
            get
            {
                return this._suppressionTableNameOverride;
            }
            set
            {
                if (this._suppressionTableNameOverride == value)
                {
                    return;
                }

                // The name feeds validation (length, characters, leading digit) and database
                // status, so both are refreshed after the change.
                this._suppressionTableNameOverride = value;
                this.RaisePropertyChanged(nameof(SuppressionTableNameOverride));
                this.ValidationStateChanged();
                this.DatabaseStatusChanged();
            }
        }

        /// <summary>
        ///     Returns true if there is a suppression table provided.
        /// </summary>
        public bool HasSuppressionTable
        {
            get
            {
                // Because && binds tighter than ||, this reads as (override flag set and override
                // name non-empty) or (a config name is defined). Either source of a table name is
                // enough to continue.
                if (this._isSuppressionTableOverridden && !string.IsNullOrEmpty(this._suppressionTableNameOverride)
                    || !string.IsNullOrEmpty(this.SuppressionTableConfigName))
                {
                    // A table name alone is not enough: the subclass must also define a key column
                    // and at least one column. For example, a config name with a null
                    // SuppressionTableKey yields false.
                    if (!string.IsNullOrEmpty(this.SuppressionTableKey)
                        && this.UnsubscribersTableColumns != null && this.UnsubscribersTableColumns.Count > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Subclasses that can produce mail-merge output override this;
        /// FailIfNoMailMergeFilesGenerated is only meaningful when it is true.
        /// </summary>
        public virtual bool IsMailMergeFilesGenerationSupported => false;

        /// <summary>
        /// Backing field serialized under "ffN"; defaults to false.
        /// </summary>
        bool _failIfNoMailMergeFilesGenerated = false;
        /// <summary>
        ///     Gets or sets whether this channel should fail if it does not export any mail merge output.
        ///     Only applies when mail merge is being used.
        /// </summary>
        [SerializorProperty("ffN")]
        public bool FailIfNoMailMergeFilesGenerated
        {
            get
            {
                return this._failIfNoMailMergeFilesGenerated;
            }
            set
            {
                if (this._failIfNoMailMergeFilesGenerated == value)
                {
                    return;
                }

                this._failIfNoMailMergeFilesGenerated = value;
                this.RaisePropertyChanged(nameof(FailIfNoMailMergeFilesGenerated));
            }
        }

        /// <summary>
        /// Backing field for PersistStateImportData. When it is true, and the subclass reports
        /// IsPersistImportStateDataSupported, ValidationIssues requires a valid and unique
        /// StateImportDataTableName.
        /// </summary>
        bool _persistStateImportData = false;
        /// <summary>
        ///     Gets or sets PersistStateImportData
        /// </summary>
        [SerializorProperty("psId")]
        public bool PersistStateImportData
        {
            get
            {
                return this._persistStateImportData;
            }
            set
            {
                if (this._persistStateImportData == value)
                {
                    return;
                }

                this._persistStateImportData = value;
                this.RaisePropertyChanged(nameof(PersistStateImportData));
            }
        }

        /// <summary>
        /// Table name checked by validation: at most 50 characters, no illegal characters, no
        /// leading digit, and unique across channels that also persist state.
        /// </summary>
        string _stateImportDataTableName;
        /// <summary>
        ///     Gets or sets StateImportDataTableName
        /// </summary>
        [SerializorProperty("sIdT")]
        public string StateImportDataTableName
        {
            get
            {
                return this._stateImportDataTableName;
            }
            set
            {
                if (this._stateImportDataTableName == value)
                {
                    return;
                }

                this._stateImportDataTableName = value;
                this.RaisePropertyChanged(nameof(StateImportDataTableName));
            }
        }

        /// <summary>
        /// Master switch for data-management file import validation. It is also the filter used to
        /// choose which sibling channels take part in the uniqueness checks.
        /// </summary>
        bool _dataManagementImportFileEnabled;
        /// <summary>
        ///     Gets or sets if Data Management Import File is enabled.
        /// </summary>
        [SerializorProperty("dMIF", IsDynamic = true)]
        public bool DataManagementImportFileEnabled
        {
            get
            {
                return this._dataManagementImportFileEnabled;
            }
            set
            {
                if (this._dataManagementImportFileEnabled == value)
                {
                    return;
                }

                this._dataManagementImportFileEnabled = value;
                this.RaisePropertyChanged(nameof(DataManagementImportFileEnabled));
            }
        }

        /// <summary>
        /// Suffix used instead of a full table name when the subclass does not support
        /// DataManagementImportTableName. Validation checks that it is present, at most 50
        /// characters and free of illegal characters.
        /// </summary>
        string _dataManagementImportTableSuffix;
        /// <summary>
        ///     Gets or sets the DataManagementImportTableSuffix
        /// </summary>
        [SerializorProperty("dmIT")]
        public string DataManagementImportTableSuffix
        {
            get
            {
                return this._dataManagementImportTableSuffix;
            }
            set
            {
                if (this._dataManagementImportTableSuffix == value)
                {
                    return;
                }

                this._dataManagementImportTableSuffix = value;
                this.RaisePropertyChanged(nameof(DataManagementImportTableSuffix));
            }
        }

        /// <summary>
        /// Full import table name, validated only when IsDataManagementFileImportTableNameSupported
        /// is true.
        /// </summary>
        string _dataManagementImportTableName;
        /// <summary>
        ///     Gets or sets the DataManagementImportTableName
        /// </summary>
        [SerializorProperty("dmTS")]
        public string DataManagementImportTableName
        {
            get
            {
                return this._dataManagementImportTableName;
            }
            set
            {
                if (this._dataManagementImportTableName == value)
                {
                    return;
                }

                // Table-name changes can add or clear validation issues, so validation state is
                // refreshed; database status is not.
                this._dataManagementImportTableName = value;
                this.RaisePropertyChanged(nameof(DataManagementImportTableName));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Serialized under "dmFtP". The setter compares references, so replacing the location with
        /// another instance always raises events, even when its contents are equal.
        /// </summary>
        FTPLocation _dataManagementFtpLocation;
        /// <summary>
        ///     Gets or sets DataManagementFtpLocation
        /// </summary>
        [SerializorProperty("dmFtP")]
        public FTPLocation DataManagementFtpLocation
        {
            get
            {
                return this._dataManagementFtpLocation;
            }
            set
            {
                if (this._dataManagementFtpLocation == value)
                {
                    return;
                }

                this._dataManagementFtpLocation = value;
                this.RaisePropertyChanged(nameof(DataManagementFtpLocation));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Folder path validated only when the subclass uses a resource map. It must be at most 250
        /// characters and unique, case-insensitively, among import-enabled channels.
        /// </summary>
        string _stateResultsFolderPath;
        /// <summary>
        ///     Gets or sets StateResultsFolderPath
        /// </summary>
        [SerializorProperty("sRfp")]
        public string StateResultsFolderPath
        {
            get
            {
                return this._stateResultsFolderPath;
            }
            set
            {
                if (this._stateResultsFolderPath == value)
                {
                    return;
                }

                this._stateResultsFolderPath = value;
                this.RaisePropertyChanged(nameof(StateResultsFolderPath));
            }
        }

        /// <summary>
        /// Resource map name validated only in resource-map mode. It must be present, at most 50
        /// characters and unique among import-enabled channels.
        /// </summary>
        string _dataManagementResourceMap;
        /// <summary>
        ///     Gets or sets DataManagementResourceMap
        /// </summary>
        [SerializorProperty("sDmrm")]
        public string DataManagementResourceMap
        {
            get
            {
                return this._dataManagementResourceMap;
            }
            set
            {
                if (this._dataManagementResourceMap == value)
                {
                    return;
                }

                this._dataManagementResourceMap = value;
                this.RaisePropertyChanged(nameof(DataManagementResourceMap));
            }
        }

        /// <summary>
        /// Resolves the suppression table name. An enabled, non-empty override wins. Otherwise the
        /// value stored under SuppressionTableConfigName is read from the configuration reached
        /// through the operational connection string. With neither source, the result is null.
        /// </summary>
        public string SuppressionTableName(string operationalConnectionString)
        {
            try
            {
                // An override flag with an empty override name falls through to the configured
                // name instead of returning an empty string.
                if (this._isSuppressionTableOverridden && !string.IsNullOrEmpty(this._suppressionTableNameOverride))
                {
                    return this._suppressionTableNameOverride;
                }
                else if (!string.IsNullOrEmpty(this.SuppressionTableConfigName))
                {
                    // A config name without a stored value is a configuration error, so an
                    // exception is thrown rather than returning null.
                    if (PelneRex.Shared.Configuration.ConfigurationHelper.ValueExists(operationalConnectionString, this.SuppressionTableConfigName))
                    {
                        return PelneRex.Shared.Configuration.ConfigurationHelper.GetValue<string>(operationalConnectionString, this.SuppressionTableConfigName);
                    }
                    throw PelneRex.Shared.Exceptions.InteractionsUserException.SuppressionTableConfigurationParameterIsMissing(this.SuppressionTableConfigName);
                }
                return null;
            }
            catch (Exception e)
            {
                // Every failure, including the missing-parameter exception above, is logged as a
                // business error and then rethrown unchanged.
                LoggerHelper.HandleException(e, LogCategories.BusinessError);
                throw;
            }
        }
        
        /// <summary>
        /// Derives a second GUID from a channel ID by replacing the first character of its string
        /// form. A leading '1' becomes '2', and any other leading character becomes '1'. The result
        /// therefore always differs from the input.
        /// </summary>
        public static System.Guid GetDuplicateMetricID(System.Guid channelID)
        {
            // Guid.ToString() uses the hyphenated lowercase hex form, so dropping the first
            // character and prefixing another hex digit still yields a parsable GUID.
            string channelGuid = channelID.ToString();
            // Example: "1abc…" maps to "2abc…", while "2abc…" and "fabc…" both map to "1abc…".
            // Only IDs starting with '1' are sent away from the '1' prefix.
            if (channelGuid.StartsWith('1'))
            {
                return new System.Guid(string.Format("2{0}", channelGuid.Substring(1)));
            }
            return new System.Guid(string.Format("1{0}", channelGuid.Substring(1)));
        }

        /// <summary>
        ///     Executes a analyze query against the Supplied mainDB to return the click breakdown / clickthrough events for the
        ///     supplied channel execution
        /// </summary>
        public XElement GetLinkClickBreakdown(DatabaseAdapterObjects dbObjects,
            ChannelExecution channelExecution, out long specificClickCount, string stateName = "ClickThrough")
        {
            // Stays null if an exception is thrown before the Details element is created. Callers
            // therefore get null rather than an empty element on early failure.
            XElement linkElement = null;
            specificClickCount = 0;

            try
            {
                // Relational mode delegates to the overload that queries the "_States" table. Only
                // document-database mode continues below.
                if (!dbObjects.IsDocumentDatabaseMode)
                {
                    return GetLinkClickBreakdown(dbObjects.DatabaseAccess,
                        dbObjects.QueryGenerator,
                        channelExecution,
                        out specificClickCount,
                        stateName);
                }

                //Lets first check Document Database for links
                var odDef = new DocumentOfferHistoryDefinition
                {
                    ID = channelExecution.DataflowTemplateDefinitionID, 
                    OfferHistoryCollectionName = channelExecution.ResultsTableName
                };

                // The decision filter restricts offer-history documents to the one channel
                // execution whose clicks are being counted.
                var filter = new DocumentDatabaseDecision
                {
                    DocumentDefinition = odDef
                };
                // The element name and element ID constants identify the channel-execution field
                // in the document catalog; the value matched is this execution's ID.
                filter.AddDecisionItem(DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                    DocumentDatabaseCatalogHelper.ElemChannelExecutionID, channelExecution.ChannelExecutionID);

                // The grouping unwinds each document's states array, keeps only states whose name
                // equals stateName, and groups them by state detail. It returns at most 100
                // groups, ordered by count from highest to lowest.
                var groupOptions = new GroupByOptions(odDef.DocumentCatalog.GetAttributeParameter(
                         odDef, DocumentDatabaseCatalogHelper.Elem_State_Detail_ID, 
                        DocumentDatabaseCatalogHelper.Elem_State_Detail_Name
                ))
                {
                    UnwindArrayElement =  DocumentDatabaseCatalogHelper.DocOfferHistoryStates_Name,
                    UnwindArrayElementID = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_ID,
                    Limit = 100,
                    OrderByDirection = AnalyzeOrderBy.AggregateDescending,
                    UnwoundFilters = new List<IDecisionAttribute>
                    {
                        new DecisionAttributeString
                        {
                            // Only unwound state entries whose name exactly equals stateName
                            // (default "ClickThrough") are counted.
                            Name = DocumentDatabaseCatalogHelper.Elem_State_Name_Name,
                            Operator = DecisionAttributeStringOperator.IsEqualTo,
                            Values = new ObservableCollection<DecisionStringValue>
                            {
                                new DecisionStringValue
                                {
                                    Value = stateName
                                }
                            },
                            ParameterID = DocumentDatabaseCatalogHelper.Elem_State_Name_ID
                        }
                    }
                };

                // The execution context is bound to the offer-history definition built above; the
                // filter must be added before the group-by is run.
                var exeCtx = dbObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(odDef);
                exeCtx.AddFilterRule(filter);
                var qryResult = exeCtx.GetGroupByCount(groupOptions);

                // Output shape: <Details> holding one <BreakDown n="value" c="count"/> per group.
                linkElement = new XElement("Details");
                foreach (var res in  qryResult)
                {
                    // Groups whose value is null are skipped entirely, so their counts do not add
                    // to specificClickCount either.
                    if (res.Value != null)
                    {
                        var linkBreakdown = new XElement("BreakDown");
                        linkElement.Add(linkBreakdown);
                        linkBreakdown.SetAttributeValue("n", res.Value.ToString());

                        long linkClickCnt = res.Count;
                        linkBreakdown.SetAttributeValue("c", res.Count.ToString());
                        // Example: groups ("linkA", 5) and ("linkB", 3) yield two BreakDown
                        // elements and specificClickCount 8.
                        specificClickCount += linkClickCnt;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged but not rethrown. The caller gets whatever was built before
                // the failure, and specificClickCount holds the partial sum.
                LoggerHelper.Log("Error getting link click breakdown",
                    System.Diagnostics.TraceEventType.Error, LogCategories.BusinessError);
                LoggerHelper.HandleException(e, LogCategories.BusinessError);
            }

            return linkElement;
        }

        /// <summary>
        ///     Executes a analyze query against the Supplied mainDB to return the click breakdown / clickthrough events for the
        ///     supplied channel execution
        /// </summary>
        public XElement GetLinkClickBreakdown(IDatabaseAccess mainDB, IQueryGenerator queryGenerator,
            ChannelExecution channelExecution, out long specificClickCount, string stateName = "ClickThrough")
        {
            // Null is returned if the query fails before any rows are read.
            XElement linkElement = null;
            specificClickCount = 0;

            // Builds an analyze definition over the execution's "_States" table, translates it
            // into SQL through the query generator, runs it, and converts the rows into the same
            // Details/BreakDown XML used in document mode.
            try
            {
                // Build the analyze
                DatabaseTable stateTable = new DatabaseTable()
                {
                    Schema = queryGenerator.WriteSchema,
                    TableName = $"{channelExecution.ResultsTableName}_States"
                };

                // These column definitions exist only in this in-memory table description. The
                // physical table is named from ResultsTableName plus "_States" in the generator's
                // write schema.
                AttributeColumn channelExecutionAttribute = new AttributeColumn(stateTable.AddColumn("ChannelExecutionID", ColumnDataType.Integer));
                AttributeColumn stateAttribute = new AttributeColumn(stateTable.AddColumn("FulfillmentState", ColumnDataType.String));
                AttributeColumn eventNameAttribute = new AttributeColumn(stateTable.AddColumn("EventName", ColumnDataType.String));
                // RPContactID is both the resolution key and the counted column, so each event is
                // counted once per contact.
                DatabaseColumn resolutionColumn = stateTable.AddColumn("RPContactID", ColumnDataType.BigInteger);

                ResolutionLevel stateResolution = new ResolutionLevel(stateTable, resolutionColumn);
                CriteriaList channelExecutionAndState = new CriteriaList(string.Empty, stateTable);
                // Criteria: ChannelExecutionID equals this execution's ID and FulfillmentState
                // equals stateName. Both criteria sit in one criteria list.
                channelExecutionAndState.Add(new CriterionAttributeComparison(channelExecutionAttribute, new AttributeConstant(channelExecution.ChannelExecutionID, ColumnDataType.Integer)));
                channelExecutionAndState.Add(new CriterionAttributeComparison(stateAttribute, new AttributeConstant(stateName)));
                SelectionRule linkClickRule = new SelectionRule(string.Empty, stateResolution);
                linkClickRule.AddCriteria(channelExecutionAndState);

                // Groups by EventName and applies "Count Distinct" to RPContactID, ordering by
                // that aggregate descending, so the most-clicked events come first.
                AnalyzeDefinition linkClickCountDefinition = new AnalyzeDefinition
                {
                    ResolutionLevel = new ResolutionLevel(stateTable, resolutionColumn),
                    Attribute = eventNameAttribute,
                    IsMultiAttributeEnabled = false,
                    IncludeTotalCount = false,
                    FunctionAttribute = new AttributeColumn(resolutionColumn),
                    Filter = linkClickRule,
                    SelectedAggregations = new ObservableCollection<string>() { "Count Distinct" },
                    IsForMapAnalysisPanel = false,
                    OrderBy = AnalyzeOrderBy.AggregateDescending,
                    OrderByAggregation = "Count Distinct"
                };

                var topOnQuery = string.Empty;
                List<string> queriesToDrop;
                List<string> queriesToRun;
                // Translation returns the final select plus setup statements that must run before
                // it and cleanup statements that must run after it.
                queryGenerator.GetQueryStrings_TranslateAnalyzeDefinition(linkClickCountDefinition, out topOnQuery, out queriesToRun, out queriesToDrop);

                int maximumEventToCollect = 100;
                // Limits the select to 100 rows at the database; the row loop below enforces the
                // same cap.
                topOnQuery = queryGenerator.GetQueryString_TakeTop(topOnQuery, maximumEventToCollect);

                // Setup statements must complete before the select, because the select may read
                // objects they create.
                foreach (string runQuery in queriesToRun)
                {
                    mainDB.Execute(runQuery);
                }


                // Column 0 of the result is the event name and column 1 is the distinct contact
                // count, matching the analyze definition above.
                DataTable countTable = mainDB.GetDatatable(topOnQuery);

                // Cleanup runs only when there is something to drop, and it runs after the
                // DataTable has already been filled.
                if (queriesToDrop.Count > 0)
                {
                    mainDB.Execute(queriesToDrop);
                }

                int numberExported = 0;
                linkElement = new XElement("Details");
                foreach (DataRow dataRow in countTable.Rows)
                {
                    // The counter is incremented before the check, so row 101 triggers the break
                    // and at most 100 rows are processed.
                    numberExported++;
                    if (numberExported > maximumEventToCollect)
                    {
                        break;
                    }

                    // Rows with a null event name are skipped; they neither produce a BreakDown
                    // nor add to specificClickCount.
                    if (!DBNull.Value.Equals(dataRow[0]))
                    {
                        var linkBreakdown = new XElement("BreakDown");
                        linkElement.Add(linkBreakdown);
                        linkBreakdown.SetAttributeValue("n", dataRow[0]);

                        long linkClickCnt = 0;
                        // A null count is written as "0" instead of skipping the row.
                        if (!DBNull.Value.Equals(dataRow[1]))
                        {
                            linkClickCnt = Convert.ToInt64(dataRow[1]);
                        }
                        linkBreakdown.SetAttributeValue("c", linkClickCnt.ToString());
                        // Example: rows ("linkA", 5), (NULL, 2), ("linkB", NULL) yield BreakDowns
                        // with counts 5 and 0, and specificClickCount 5.
                        specificClickCount += linkClickCnt;
                    }
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed, as in the document-mode overload; the caller may receive
                // null or a partly filled element.
                LoggerHelper.Log("Error getting link click breakdown",
                    System.Diagnostics.TraceEventType.Error, LogCategories.BusinessError);
                LoggerHelper.HandleException(e, LogCategories.BusinessError);
            }

            return linkElement;
        }

        /// <summary>
        /// Subclasses that support dynamic content override this; the base channel reports no
        /// support.
        /// </summary>
        public virtual bool SupportsDynamicContent => false;

        /// <summary>
        ///     Gets whether or not it is supported to set the warning limit threshold.
        /// </summary>
        public override bool IsWarningThresholdSupported
        {
            get
            {
                // Always true here, which allows TargetedWarningLimit to be set for every dataflow
                // channel unless a subclass overrides it.
                return true;
            }
        }

        /// <summary>
        ///     Gets whether or not to include this channel's attributes in dataflow resolution.
        /// </summary>
        public override bool RequiresDatabaseObjects => false;

        /// <summary>
        /// Subclasses that need select attributes override this; the base reports false.
        /// </summary>
        public virtual bool RequiresSelectAttributes { get { return false; } }

        /// <summary>
        /// The base channel has no contact key. A subclass that returns one enables the Duplicates
        /// metric, the contact key's dependency file handling, and its use in exports.
        /// </summary>
        public virtual IAttribute ContactKey
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Backing field serialized under "rLCA". It is validated and exported only when
        /// IsRegionLanguageCodeAttributeSupported is true.
        /// </summary>
        IAttribute _RegionLanguageCodeAttribute;
        /// <summary>
        ///     Gets or sets a specific attribute selected as the region/language code.
        /// </summary>
        [SerializorProperty("rLCA", IsDynamic = true)]
        public IAttribute RegionLanguageCodeAttribute
        {
            get
            {
                return this._RegionLanguageCodeAttribute;
            }
            set
            {
                if (this._RegionLanguageCodeAttribute == value)
                {
                    return;
                }

                this._RegionLanguageCodeAttribute = value;
                this.RaisePropertyChanged(nameof(RegionLanguageCodeAttribute));
            }
        }

        /// <summary>
        /// Subclasses may override this to opt out of contact-key de-duplication; the base returns
        /// false.
        /// </summary>
        public virtual bool DisableContactKeyDedupe => false;

        /// <summary>
        /// Dataflow channels report external-service support unless a subclass overrides it.
        /// </summary>
        public override bool IsExternalServiceSupported => true;

        /// <summary>
        ///     Get whether delivery scheduling is supported.
        /// </summary>
        public virtual bool IsDeliverySchedulingSupported
        {
            // Delivery scheduling is off by default and enabled only by subclasses.
            get
            {
                return false;
            }
        }

        /// <summary>
        ///     Returns whether listener activity should be executed for this channel
        /// </summary>
        public virtual bool IsListenerActivitySupported => true;

        /// <summary>
        ///     Returns whether data transfer activity should be executed for this channel
        /// </summary>
        public virtual bool IsDataTransferActivitySupported => false;

        /// <summary>
        ///     Gets whether this channel is expected to generate a delivery/response row (sent or delivered)
        ///     for the data connector metrics. If not, in-process metrics is used to supplement analytics.
        /// </summary>
        public virtual bool IsDataConnectorMetricsInProcess => true;

        /// <summary>
        ///     Returns whether data transferring between channels is supported.
        /// </summary>
        public virtual bool IsDataTransferSynchronizationSupported => false;

        /// <summary>
        ///     Gets whether URL shortener web adaptors are supported.
        /// </summary>
        public override bool IsURLShortenerWebAdaptorSupported => false;

        /// <summary>
        /// The next four flags gate the data-management sections of ValidationIssues. All are false
        /// here, so the base class performs none of those checks.
        /// </summary>
        public virtual bool IsPersistImportStateDataSupported => false;

        public virtual bool IsDataManagementFileImportSupported => false;

        public virtual bool IsDataManagementFileImportTableNameSupported => false;

        public virtual bool IsDataManagementFileImportUseResourceMap => false;

        /// <summary>
        /// Delivery-method label used for data transfer unless a subclass supplies another.
        /// </summary>
        public virtual string DefaultDataTransferDeliveryMethod => "Data Transfer";

        /// <summary>
        /// Null means no warning limit. Validation rejects zero and negative values, but not null.
        /// </summary>
        double? _TargetedWarningLimit;
        /// <summary>
        ///     Gets or sets the warning threshold limit for the channel.
        /// </summary> 
        [SerializorProperty("tWL")]
        public double? TargetedWarningLimit
        {
            get
            {
                return this._TargetedWarningLimit;
            }
            set
            {
                if (this._TargetedWarningLimit == value)
                {
                    return;
                }

                this._TargetedWarningLimit = value;
                this.RaisePropertyChanged(nameof(TargetedWarningLimit));
            }
        }
        
        /// <summary>
        ///     Constructs an empty offer template that can be used for the channel.
        /// </summary>
        public virtual IOfferTemplate CreateEmptyOfferTemplate()
        {
            if (!this.IsDataTransferActivitySupported)
            {
                return null;
            }

            return new DataTransferOffer();
        }

        /// <summary>
        /// Adds a "Duplicates" metric to the base initial states when a contact key exists. Its ID
        /// comes from GetDuplicateMetricID, so it never equals the channel ID that the Targeted
        /// state uses.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            var original = base.BuildChannelFulfillmentMetrics();
            if (ContactKey != null)
            {
                original.InitialStates.Add(new FulfillmentMetric()
                {
                    Name = "Duplicates",
                    Channel = this,
                    ID = ChannelDataflowBase.GetDuplicateMetricID(ID)
                });
            }
            return original;
        }

        /// <summary>
        /// No list-synch resolution by default; subclasses that synchronise lists override this.
        /// </summary>
        public virtual IDatabaseResolution GetListSynchResolution()
        {
            return null;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Issues found by the base class come first; the checks below append to the same
                // list.
                var currentIssues = base.ValidationIssues;
                IEnumerable<ISerializationCollectionItem> existingChannels = null;
                // Sibling channels are available only when this channel sits in a Channels
                // collection. Otherwise existingChannels stays null and every uniqueness check is
                // skipped.
                if (this is ISerializationCollectionItem channelCollectionItem
                    && (channelCollectionItem.SerializationCollection as Channels) is BaseSerializationCollection<IChannel> channelCollection)
                {
                    existingChannels = channelCollection.Objects;
                }

                // The checks form an else-if chain, so only the first failing rule is reported.
                // For example, a 60-character name with illegal characters reports only the length
                // issue.
                if (this._isSuppressionTableOverridden)
                {
                    if (string.IsNullOrEmpty(this._suppressionTableNameOverride))
                    {
                        currentIssues.Add(ValidationIssue.TheSuppressionTableNameIsMissing());
                    }
                    else if (_suppressionTableNameOverride.Length > 50)
                    {
                        currentIssues.Add(ValidationIssue.TheSuppressionTableMustBe50CharactersOrLess());
                    }
                    else if (QueryGeneratorHelper.HasIllegalCharacters(_suppressionTableNameOverride))
                    {
                        currentIssues.Add(ValidationIssue.TheSuppressionTableContainsIllegalCharacters());
                    }

                    else if (QueryGeneratorHelper.StartsWithNumeric(_suppressionTableNameOverride))
                    {
                        currentIssues.Add(ValidationIssue.TheSuppressionTableStartsWithANumericValue());
                    }
                }

                // Personalised-content settings are checked only for subclasses that support the
                // queue. Connector problems and a missing path are reported separately.
                if (IsPersonalizeContentSendQueueSupported)
                {
                    if (PersonalizeContentSendQueueConnector == null)
                    {
                        currentIssues.Add("Please provide personalized content queue provider");
                    }
                    else if (!PersonalizeContentSendQueueConnector.IsPersonalizedContentSupported)
                    {
                        currentIssues.Add("Personalized content is not supported with the configured queue provider");
                    }

                    if (string.IsNullOrWhiteSpace(PersonalizeContentSendQueuePath))
                    {
                        currentIssues.Add("Please provide personalized content queue path");
                    }
                }

                // A lifted comparison on double? is false for null, so an unset limit passes. For
                // example, 0 or -5 adds the issue, while null or 0.5 does not.
                if (_TargetedWarningLimit <= 0)
                { 
                    currentIssues.Add("The Targeted Warning Threshold must be a value greater than zero");
                }

                // A default filter whose DatabaseID is set to any database other than the main one
                // is rejected; a null DatabaseID passes.
                if (_defaultFilter?.DatabaseID != null && _defaultFilter.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                {
                    currentIssues.Add(ValidationIssue.TheChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel());
                }

                if (this.IsWebAdaptorSupported && this.WebAdaptors != null)
                {
                    // URL-shortener adaptors are flagged only on channels that support web
                    // adaptors but not URL shorteners.
                    if (this.WebAdaptors.Where(wA => wA.IsURLShortener).Any() && !this.IsURLShortenerWebAdaptorSupported)
                    {
                        currentIssues.Add(ValidationIssue.URLShortenerAdaptersAreNotSupportedWithThisChannel());
                    }
                }

                // The region/language attribute must be a String and usable in database queries.
                // As above, only the first failing rule is reported.
                if (IsRegionLanguageCodeAttributeSupported && RegionLanguageCodeAttribute != null)
                {
                    if (this.RegionLanguageCodeAttribute.DataType != ColumnDataType.String)
                    {
                        currentIssues.Add("The region/language code attribute must have a data type of 'String'");
                    }
                    else if (!this.RegionLanguageCodeAttribute.IsSupportedInDatabaseQueries)
                    {
                        currentIssues.Add("The attribute selected for the region/language code is of a type not supported in this context");
                    }
                }

                #region Data Management Import File
                // Data-management import checks run only when the subclass supports file import
                // and the user has enabled it.
                if (IsDataManagementFileImportSupported && this.DataManagementImportFileEnabled)
                {
                    #region Import Table
                    // Two naming modes: a full table name when the subclass supports it, or a
                    // table suffix otherwise.
                    if (IsDataManagementFileImportTableNameSupported)
                    {
                        if (string.IsNullOrEmpty(this._dataManagementImportTableName))
                        {
                            currentIssues.Add(ValidationIssue.TheImportTableNameIsMissing());
                        }
                        else if (this._dataManagementImportTableName.Length > 50)
                        {
                            currentIssues.Add(ValidationIssue.TheImportTableMustBe50CharactersOrLess());
                        }
                        else if (QueryGeneratorHelper.HasIllegalCharacters(this._dataManagementImportTableName))
                        {
                            currentIssues.Add(ValidationIssue.TheImportTableContainsIllegalCharacters());
                        }
                        else if (QueryGeneratorHelper.StartsWithNumeric(this._dataManagementImportTableName))
                        {
                            currentIssues.Add(ValidationIssue.TheImportTableStartsWithANumericValue());
                        }

                        // Uniqueness is checked against sibling channels that also have import
                        // enabled. Only channels in the Edited or Added state are checked, so
                        // unchanged channels do not re-validate against others.
                        if (existingChannels != null && existingChannels != null && existingChannels.Any())
                        {
                            bool hasErrored = false;
                            //Do duplicate check based on table name, we don't need Table Suffix at this point
                            foreach (var oChannel in existingChannels)
                            {
                                var oChannelDataFlow = oChannel as ChannelDataflowBase;
                                if (oChannelDataFlow != null && oChannelDataFlow.DataManagementImportFileEnabled)
                                {
                                    if (this.PersistanceState == ePersistanceState.Edited ||
                                        this.PersistanceState == ePersistanceState.Added)
                                    {
                                        // The gate here is DataManagementImportFileEnabled, so a
                                        // channel that imports files is compared on import table
                                        // name whether or not it persists state.
                                        if (this.DataManagementImportFileEnabled &&
                                            oChannel.ID != this.ID &&
                                            !hasErrored)
                                        {
                                            //reminder: this happens when 2 empty strings are present. 
                                            //1 (datamanagement table): empty because it uses suffix
                                            //2 (state table): empty because it uses the state table name
                                            bool isBothEmpty = string.IsNullOrEmpty(oChannelDataFlow.DataManagementImportTableName)
                                                    && string.IsNullOrEmpty(this.DataManagementImportTableName);

                                            //true if the information matches (string case on purpose)
                                            bool isBothEquals = !string.IsNullOrEmpty(oChannelDataFlow.DataManagementImportTableName)
                                                    && this.DataManagementImportTableName != null
                                                    && oChannelDataFlow.DataManagementImportTableName.Equals(this.DataManagementImportTableName, StringComparison.InvariantCultureIgnoreCase);
                                            // Both empty counts as a clash, and names are compared
                                            // case-insensitively. Example: "Imports" against
                                            // "imports" clashes, while "Imports" against
                                            // "Imports2" does not. hasErrored limits this to one
                                            // issue however many siblings clash.
                                            if (isBothEquals || isBothEmpty)
                                            {
                                                currentIssues.Add(ValidationIssue.TheImportStateTableMustBeUnique());
                                                hasErrored = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (string.IsNullOrEmpty(this._dataManagementImportTableSuffix))
                    {
                        currentIssues.Add(ValidationIssue.TheImportStateTableSuffixIsMissing());
                    }
                    else if (this._dataManagementImportTableSuffix.Length > 50)
                    {
                        currentIssues.Add(ValidationIssue.TheImportStateTableSuffixMustBe50CharactersOrLess());
                    }
                    else if (QueryGeneratorHelper.HasIllegalCharacters(this._dataManagementImportTableSuffix))
                    {
                        currentIssues.Add(ValidationIssue.TheImportStateTableSuffixContainsIllegalCharacters());
                    }
                    #endregion

                    #region Resource Mapping
                    // Resource-map mode additionally requires a state results folder path and a
                    // resource map name, each unique among import-enabled siblings.
                    if (IsDataManagementFileImportUseResourceMap)
                    {
                        //required if the file is "imported" with resource map
                        if (string.IsNullOrEmpty(this._stateResultsFolderPath))
                        {
                            currentIssues.Add(ValidationIssue.TheStateResultsFolderPathIsMissing());
                        }
                        else if (this._stateResultsFolderPath.Length > 250)
                        {
                            currentIssues.Add(ValidationIssue.TheStateResultsFolderPathMustBe250CharactersOrLess());
                        }

                        if (existingChannels != null && existingChannels.Any())
                        {
                            bool hasErrored = false;
                            foreach (var oChannel in existingChannels)
                            {
                                var oChannelDataFlow = oChannel as ChannelDataflowBase;
                                if (oChannelDataFlow != null && oChannelDataFlow.DataManagementImportFileEnabled)
                                {
                                    if (this.PersistanceState == ePersistanceState.Edited ||
                                        this.PersistanceState == ePersistanceState.Added)
                                    {
                                        if (this.DataManagementImportFileEnabled &&
                                            oChannel.ID != this.ID &&
                                            !hasErrored)
                                        {
                                            //reminder: this happens when 2 empty strings are present. 
                                            //1 (old channel): empty because it uses resource map
                                            //2 (new channel): empty because it uses resource map
                                            bool isBothEmpty = string.IsNullOrEmpty(oChannelDataFlow.StateResultsFolderPath)
                                                    && string.IsNullOrEmpty(this.StateResultsFolderPath);

                                            //true if the information matches (string case on purpose)
                                            bool isBothEquals = !string.IsNullOrEmpty(oChannelDataFlow.StateResultsFolderPath)
                                                    && this.StateResultsFolderPath != null
                                                    && oChannelDataFlow.StateResultsFolderPath.Equals(this.StateResultsFolderPath, StringComparison.InvariantCultureIgnoreCase);
                                            // As with table names, two empty paths or a
                                            // case-insensitive match between paths raises a single
                                            // uniqueness issue.
                                            if (isBothEquals || isBothEmpty)
                                            {
                                                currentIssues.Add(ValidationIssue.TheStateResultsFolderPathMustBeUnique());
                                                hasErrored = true;                                                
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Missing and too-long map names are reported independently of the
                        // folder-path checks above.
                        if (string.IsNullOrEmpty(this._dataManagementResourceMap))
                        {
                            currentIssues.Add(ValidationIssue.TheDataManagementResourceMapIsMissing());
                        }
                        else if (this._dataManagementResourceMap.Length > 50)
                        {
                            currentIssues.Add(ValidationIssue.TheDataManagementResourceMapMustBe50CharactersOrLess());
                        }

                        if (existingChannels != null && existingChannels.Any())
                        {
                            bool hasErrored = false;
                            foreach (var oChannel in existingChannels)
                            {
                                var oChannelDataFlow = oChannel as ChannelDataflowBase;
                                if (oChannelDataFlow != null && oChannelDataFlow.DataManagementImportFileEnabled)
                                {
                                    if (this.PersistanceState == ePersistanceState.Edited ||
                                        this.PersistanceState == ePersistanceState.Added)
                                    {
                                        if (this.DataManagementImportFileEnabled &&
                                            oChannel.ID != this.ID && 
                                            !hasErrored)
                                        {
                                            //reminder: this happens when 2 empty strings are present. 
                                            //1 (old channel): empty because it uses resource map
                                            //2 (new channel): empty because it uses resource map
                                            bool isBothEmpty = string.IsNullOrEmpty(oChannelDataFlow.DataManagementResourceMap)
                                                    && string.IsNullOrEmpty(this.DataManagementResourceMap);

                                            //true if the information matches (string case on purpose)
                                            bool isBothEquals = !string.IsNullOrEmpty(oChannelDataFlow.DataManagementResourceMap)
                                                    && this.DataManagementResourceMap != null
                                                    && oChannelDataFlow.DataManagementResourceMap.Equals(this.DataManagementResourceMap, StringComparison.InvariantCultureIgnoreCase);
                                            // Example: "MapA" on a sibling and "mapa" here raises
                                            // TheDataManagementResourceMapMustBeUnique once.
                                            if (isBothEquals || isBothEmpty)
                                            {
                                                currentIssues.Add(ValidationIssue.TheDataManagementResourceMapMustBeUnique());
                                                hasErrored = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                #region Data Management State Persistence
                // State persistence is validated independently of file import. Its uniqueness
                // check only compares channels whose PersistStateImportData is true.
                if (IsPersistImportStateDataSupported && PersistStateImportData)
                {
                    // Same else-if chain as the other table names: missing, longer than 50,
                    // illegal characters, leading digit.
                    if (string.IsNullOrEmpty(this._stateImportDataTableName))
                    {
                        currentIssues.Add(ValidationIssue.TheImportStateTableNameIsMissing());
                    }
                    else if (this._stateImportDataTableName.Length > 50)
                    {
                        currentIssues.Add(ValidationIssue.TheImportStateTableMustBe50CharactersOrLess());
                    }
                    else if (QueryGeneratorHelper.HasIllegalCharacters(this._stateImportDataTableName))
                    {
                        currentIssues.Add(ValidationIssue.TheImportStateTableContainsIllegalCharacters());
                    }
                    else if (QueryGeneratorHelper.StartsWithNumeric(this._stateImportDataTableName))
                    {
                        currentIssues.Add(ValidationIssue.TheImportStateTableStartsWithANumericValue());
                    }

                    //duplicated check
                    if (existingChannels != null && existingChannels != null && existingChannels.Any())
                    {
                        bool hasErrored = false;
                        //Do duplicate check based on table name, we don't need Table Suffix at this point
                        foreach (var oChannel in existingChannels)
                        {
                            var oChannelDataFlow = oChannel as ChannelDataflowBase;
                            if (oChannelDataFlow != null && oChannelDataFlow.PersistStateImportData)
                            {
                                if (this.PersistanceState == ePersistanceState.Edited || 
                                    this.PersistanceState == ePersistanceState.Added)
                                {
                                    if (this.PersistStateImportData &&
                                        oChannel.ID != this.ID &&
                                        !hasErrored)
                                    {
                                        //reminder: this happens when 2 empty strings are present. 
                                        //1 (new channel): empty because it hasn't been configured yet
                                        //2 (old channel): empty because it hasn't been configured yet
                                        bool isBothEmpty = string.IsNullOrEmpty(oChannelDataFlow.StateImportDataTableName)
                                                && string.IsNullOrEmpty(this.StateImportDataTableName);

                                        //true if the information matches (string case on purpose)
                                        bool isBothEquals = !string.IsNullOrEmpty(oChannelDataFlow.StateImportDataTableName)
                                                && this.StateImportDataTableName != null
                                                && oChannelDataFlow.StateImportDataTableName.Equals(this.StateImportDataTableName, StringComparison.InvariantCultureIgnoreCase);
                                        // Reports the same TheImportStateTableMustBeUnique issue
                                        // as the import-table check, so one channel can receive
                                        // that message twice when both features clash.
                                        if (isBothEquals || isBothEmpty)
                                        {
                                            currentIssues.Add(ValidationIssue.TheImportStateTableMustBeUnique());
                                            hasErrored = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                // All checks above read fields directly, except the sibling comparisons, which go
                // through the public getters.
                return currentIssues;
            }
        }

        /// <summary>
        /// The base implementation does nothing; subclasses override it to add their own setup
        /// checks.
        /// </summary>
        public virtual void ValidateChannelSetup()
        {
        }

        /// <summary>
        ///     Gets the list of channel listener attributes which can be used to link
        ///     triggers to audience entrances on the channel.
        /// </summary>
        public virtual List<IAttribute> GetChannelListenerAttributes()
        {
            // A new empty list per call, so callers may add to it without affecting the channel.
            return new List<IAttribute>();
        }

        /// <summary>
        ///     True if sending personalized content
        /// </summary>
        public virtual bool IsSubscriberKeySupported => false;

        /// <summary>
        /// Backing field serialized under "sK". The base class only stores it and raises change
        /// notifications; IsSubscriberKeySupported is false by default.
        /// </summary>
        IAttribute _subscriberKey = null;
        [SerializorProperty("sK", IsDynamic = true)]
        public IAttribute SubscriberKey
        {
            get
            {
                return this._subscriberKey;
            }
            set
            {
                if (this._subscriberKey == value)
                {
                    return;
                }

                this._subscriberKey = value;
                this.RaisePropertyChanged(nameof(SubscriberKey));
            }
        }
        
        /// <summary>
        /// Gates the personalised-content queue validation in ValidationIssues.
        /// </summary>
        public virtual bool IsPersonalizeContentSendQueueSupported => false;

        /// <summary>
        /// Queue service to send personalized content details
        /// </summary>
        IQueueConnector _personalizeContentSendQueueConnector = null;
        /// <summary>
        /// The connector is validated only when IsPersonalizeContentSendQueueSupported is true,
        /// where it must be present and report IsPersonalizedContentSupported.
        /// </summary>
        [SerializorProperty("pCs")]
        public IQueueConnector PersonalizeContentSendQueueConnector
        {
            get
            {
                return this._personalizeContentSendQueueConnector;
            }
            set
            {
                if (this._personalizeContentSendQueueConnector == value)
                {
                    return;
                }

                this._personalizeContentSendQueueConnector = value;
                this.RaisePropertyChanged(nameof(PersonalizeContentSendQueueConnector));
            }
        }

        /// <summary>
        /// Serialized under "pCq". Validation treats a whitespace-only path as missing.
        /// </summary>
        string _personalizeContentSendQueuePath = null;
        [SerializorProperty("pCq")]
        public string PersonalizeContentSendQueuePath
        {
            get
            {
                return this._personalizeContentSendQueuePath;
            }
            set
            {
                if (this._personalizeContentSendQueuePath == value)
                {
                    return;
                }

                this._personalizeContentSendQueuePath = value;
                this.RaisePropertyChanged(nameof(PersonalizeContentSendQueuePath));
            }
        }

        /// <summary>
        /// Subclasses that produce one personalised content item per batch override this; the base
        /// returns false.
        /// </summary>
        public virtual bool GenerateSinglePersonalizeContentForBatch => false;

        /// <summary>
        ///     Get the list of attributes which should be exported during an activity extraction.  This will be used to create an export template 
        ///     during the activity extraction, and will be the list of attributes available when performing an ad-hoc export.
        /// </summary>
        /// <param name="resolutionLevel">The contact's resolution level.</param>
        /// <param name="contactIDAttribute">
        ///     The attribute which will be used to store the RPContactID in any webadaptors 
        ///     associated with this channel.
        /// </param>
        public virtual OrderedCollection<ExportAttribute> GetChannelAttributeList(string opsConnection,
            IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey)
        {
            // Order matters: the contact key comes first, then the contact ID attribute, then web
            // adaptor attributes, then the region/language code. GetFileExportTemplate matches
            // later content attributes against this list in that order.
            var channelAttributes = new OrderedCollection<ExportAttribute>();
            // Without a contact key, neither the contact ID attribute nor any web adaptor
            // attribute is exported. Only the region/language code can still be added.
            if (contactKey != null)
            {
                ExportTemplate.AddNewExportAttribute(channelAttributes, contactKey);
                if (contactIDAttribute != null)
                {
                    ExportTemplate.AddNewExportAttribute(channelAttributes, contactIDAttribute);
                }
                this.AddWebAdaptorExportAttributes(opsConnection, channelAttributes, contactIDAttribute, offerContext);
            }

            // The region/language attribute is added whether or not a contact key exists, as long
            // as the channel supports it.
            if (this.IsRegionLanguageCodeAttributeSupported && this.RegionLanguageCodeAttribute != null)
            {
                ExportTemplate.AddNewExportAttribute(channelAttributes, this.RegionLanguageCodeAttribute);
            }
                            
            return channelAttributes;
        }

        /// <summary>
        ///     Adds the attributes collection a list of all web analytics attributes.
        /// </summary>
        public void AddWebAdaptorExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes,
            IAttribute contactIDAttribute, OfferContext offerContext)
        {
            try
            {
                // Channel-level adaptors contribute first, then any adaptors attached to the offer
                // context. Both sets are skipped when the channel does not support web adaptors.
                if (this.IsWebAdaptorSupported)
                {
                    if (this.WebAdaptors != null)
                    {
                        foreach (IWebAdaptor adaptor in this.WebAdaptors)
                        {
                            // Each adaptor appends its own attributes to the shared collection,
                            // receiving the channel and the contact ID attribute.
                            adaptor.AddExportAttributes(opsConnection, attributes, this, contactIDAttribute);
                        }
                    }
                    if (offerContext != null && offerContext.WebAdapters != null)
                    {
                        foreach (var adaptor in offerContext.WebAdapters)
                        {
                            adaptor.AddExportAttributes(opsConnection, attributes, this, contactIDAttribute);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged as a business error and rethrown, so GetFileExportTemplate's own handler
                // logs the failure again.
                LoggerHelper.HandleException(e, LogCategories.BusinessError);
                throw;
            }
        }

        /// <summary>
        ///     Gets an export template to use to export this channel to a file using the provided audience definition and attributes.
        /// </summary>
        /// <param name="audienceDefinition">
        ///     The definition of the audience from which to export. 
        ///     If this is of type DataflowTemplateDefinition, it will export the audience or Transaction-OH view
        ///     if the audience is transactional.  If it is of type DocumentOfferHistoryDefinition, it will export 
        ///     the OH (document) collection, which is not supported on all audiences.
        /// </param>
        /// <param name="joins">
        ///     Must be set if the audienceDefinition is a DataflowTemplateDefinition - defines the joins between tables required to select the exported attributes.
        /// </param>
        /// <param name="contentAttributes">
        ///     The output definition template to be filled with output attributes. This collection contains additional attributes 
        ///     needed by the generation process, such as content attributes and recently activated probabilistic attributes.  Implementations
        ///     of GetFileExportTemplate may choose to apply those attributes directly to the export
        /// </param>
        /// <param name="offerContext">
        ///     The additional list to store web analytics attributes.
        /// </param>
        /// <returns>
        ///     The output definition to use to generate the file.
        /// </returns>
        public virtual ExportTemplate GetFileExportTemplate(string opsConnection, IAudienceDefinition audienceDefinition,
            TableJoinList joins, OrderedCollection<ExportAttribute> contentAttributes,
            IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey,
            bool isInTestMode)
        {
            try
            {
                #region Initial Export Settings
                // Relational audiences use their resolution level, and document offer histories
                // use their document definition. Any other definition type throws before a
                // template is built.
                IDatabaseResolution resolutionLevel = null;
                if (audienceDefinition is DataflowTemplateDefinition dataflowDef)
                {
                    resolutionLevel = dataflowDef.ResolutionLevel;
                }
                else if (audienceDefinition is DocumentOfferHistoryDefinition documentHistoryDef)
                {
                    resolutionLevel = documentHistoryDef.DocumentDefinition;
                }
                else
                {
                    throw PelneRex.Shared.Exceptions.InteractionsException.UnexpectedAudienceDefinitionType();
                }

                // Subclasses can override DefaultExportSettings and may return null. Attributes
                // are still merged in that case, and null is returned once merging ends.
                ExportTemplate exportTemplate = this.DefaultExportSettings(resolutionLevel);
                #endregion

                var attributes = this.GetChannelAttributeList(opsConnection, resolutionLevel, contactIDAttribute, offerContext, contactKey);
                #region Content Attributes
                // Each content attribute either is appended, is merged into an existing entry, is
                // appended under a new name, or falls through without being added. The branches
                // below decide which.
                foreach (ExportAttribute attr in contentAttributes)
                {
                    // Precedence: (template allows duplicates) or (no attribute) or (unnamed
                    // attribute). Any of these appends the entry without de-duplication.
                    if (exportTemplate != null && exportTemplate.AreDuplicateAttributesAllowed
                        || attr.Attribute == null || attr.Attribute.Name == null)
                    {
                        attributes.Add(attr);
                        continue;
                    }

                    //Duplicates not allowed

                    //check if local export has attribute already, if so we don't need to export separately
                    ExportAttribute localExportAttr = attributes.FirstOrDefault(a => attr.Attribute != null && a.Attribute != null
                        && attr.Attribute.ID == a.Attribute.ID);
                    // Same attribute ID already present: the entry is not added again. In
                    // operational mode, though, the existing column adopts the content attribute's
                    // Name and UseDBNaming, so DB-mapping renames are reflected.
                    if (localExportAttr != null)
                    {
                        //if ran by operational DB and export attribute is a table column then we need to check whether
                        //Sql column names might have changed via DB mapping and reflect it in the export attributes as well
                        if (!string.IsNullOrWhiteSpace(opsConnection) && localExportAttr.Attribute is AttributeColumn localExportColumnAttr)
                        {
                            if (attr.Attribute is AttributeColumn attrColumn && (localExportColumnAttr.Name != attrColumn.Name || !attrColumn.UseDBNaming))
                            {
                                localExportColumnAttr.Name = attrColumn.Name;
                                localExportColumnAttr.UseDBNaming = attrColumn.UseDBNaming;
                            }
                        }
                        //skip because local export attribute is the same as attribute we are processing
                        continue;
                    }

                    // The next candidate is an existing entry with the same name, compared
                    // case-insensitively, which would produce a clashing field.
                    var identicalFieldNameExportAttr = attributes.FirstOrDefault(a => attr.Attribute != null
                        && a.Attribute != null && attr.Attribute.Name.Equals(a.Attribute.Name, StringComparison.InvariantCultureIgnoreCase));

                    //find duplicate database name against an attribute comming from ops database (even if database has been modified via DB mapping)
                    //this prevents unintended attribute conflicts in writing queries (i.e. ambiguous column names)
                    //this can happen in operational audiences, since they could refer to different source table despite both columns
                    //having the same RPContactID => ambiguous
                    if (!string.IsNullOrWhiteSpace(opsConnection) && identicalFieldNameExportAttr == null)
                    {
                        var attrDBColumn = attr.Attribute;
                        if (attrDBColumn is AttributeColumn && !string.IsNullOrWhiteSpace(((AttributeColumn)attrDBColumn).DatabaseColumnName))
                        {
                            identicalFieldNameExportAttr = attributes.FirstOrDefault(a => attr.Attribute != null
                                                && a.Attribute != null && ((AttributeColumn)attrDBColumn).DatabaseColumnName.Equals(a.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase));
                        }
                    }

                    //attribute name hasn't been used yet
                    if (identicalFieldNameExportAttr == null)
                    {
                        attributes.Add(attr);
                        continue;
                    }

                    // A clash with a different attribute ID. An identical ID cannot reach here,
                    // because the ID match above already skipped it.
                    if (identicalFieldNameExportAttr.Attribute.ID != attr.Attribute.ID)
                    {
                        //my attribute is different from the attribute found in attributes embedded in this function 
                        //with the same name (field name)

                        if (!string.Equals(identicalFieldNameExportAttr.Attribute.DatabaseColumnName, attr.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            //from here on, both are different name, DB column name, and field name
                            attributes.Add(attr);
                            continue;
                        }
                        else if (attr.Attribute.IsDatabaseColumnNameDerivedFromName)
                        {
                            //field name is a duplicate
                            //update my name
                            int tempCount = 2;
                            string newName = $"{attr.Attribute.Name}_{tempCount}";
                            identicalFieldNameExportAttr = attributes.FirstOrDefault(a => a.Attribute != null && newName.Equals(a.Attribute.Name, StringComparison.InvariantCultureIgnoreCase));
                            // Example: with "Email" and "Email_2" already present, the loop tries
                            // "Email_2", then "Email_3", which is free. The attribute is renamed
                            // to "Email_3".
                            while (identicalFieldNameExportAttr != null)
                            {
                                tempCount++;
                                newName = $"{attr.Attribute.Name}_{tempCount}";
                                identicalFieldNameExportAttr = attributes.FirstOrDefault(a => a.Attribute != null && newName.Equals(a.Attribute.Name, StringComparison.InvariantCultureIgnoreCase));
                            }

                            // The rename is applied to the attribute object held by the content
                            // attribute, not to a copy.
                            attr.Attribute.Name = newName;

                            attributes.Add(attr);
                            continue;
                        }
                        else if (!string.IsNullOrWhiteSpace(opsConnection))
                        {
                            //check Database names have changed via DB mapping
                            var attrOfChannel = attr.Attribute;
                            var attrOfChannelDBColumn = attrOfChannel as AttributeColumn;
                            if (attrOfChannelDBColumn != null &&
                                !string.IsNullOrWhiteSpace(attrOfChannelDBColumn.DatabaseColumnName) &&
                                attrOfChannelDBColumn.DatabaseTable != null && attrOfChannelDBColumn.DatabaseTable.TableName != null)
                            {
                                var attrNewlyAddedDBColumn = identicalFieldNameExportAttr.Attribute as AttributeColumn;
                                if (attrNewlyAddedDBColumn != null && attrNewlyAddedDBColumn.DatabaseTable != null
                                    && !attrNewlyAddedDBColumn.DatabaseTable.TableName.Equals(attrOfChannelDBColumn.DatabaseTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // DB naming is switched off so that the new display name,
                                    // rather than the shared physical column name, becomes the
                                    // exported field name.
                                    attrOfChannelDBColumn.UseDBNaming = false;

                                    if (attrOfChannelDBColumn.Name != null)
                                    {
                                        //field name is a duplicate
                                        //update my name
                                        int tempCount = 2;
                                        // The same "_2", "_3" probing as above, checked against
                                        // the current list.
                                        string newName = $"{attr.Attribute.Name}_{tempCount}";
                                        identicalFieldNameExportAttr = attributes.FirstOrDefault(a => a.Attribute != null && newName.Equals(a.Attribute.Name, StringComparison.InvariantCultureIgnoreCase));
                                        while (identicalFieldNameExportAttr != null)
                                        {
                                            tempCount++;
                                            newName = $"{attr.Attribute.Name}_{tempCount}";
                                            identicalFieldNameExportAttr = attributes.FirstOrDefault(a => a.Attribute != null && newName.Equals(a.Attribute.Name, StringComparison.InvariantCultureIgnoreCase));
                                        }

                                        attr.Attribute.Name = newName;

                                        attributes.Add(attr);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                // Subclasses that require unique field names get a second pass. It keeps the first
                // attribute for each physical column name, compared case-insensitively, and drops
                // any later ones.
                if (this.AreUniqueExportedFieldNamesRequired)
                {
                    var attributesNew = new OrderedCollection<ExportAttribute>();
                    foreach (ExportAttribute attr in attributes)
                    {
                        if (!attributesNew.Where(dAttr => attr.Attribute.DatabaseColumnName.Equals(dAttr.Attribute.DatabaseColumnName,
                            StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            //we will have to add it ourselves as this is not taken care of above.
                            attributesNew.Add(attr);
                        }
                    }

                    attributes = attributesNew;
                }

                #region Dataflow Offers require special treatment

                // Test-mode dataflow exports must read from the real tables, so attributes bound
                // to sandbox offer or meta tables are re-pointed below.
                if (audienceDefinition is DataflowTemplateDefinition && isInTestMode)
                {
                    // If we are executing in sandbox mode then we need to convert all the definition tables back to the original before
                    // exporting
                    var sandBoxDefinition = (audienceDefinition as DataflowTemplateDefinition);
                    // The reverted definition provides the table names to match and the tables to
                    // swap between.
                    var definition = Dataflow.CampaignOutputHelper.RevertFromSandBoxDefinition(sandBoxDefinition);

                    foreach (var attrToExport in attributes)
                    {
                        // Only attributes whose table name matches the reverted offer or meta
                        // table name are changed; all others are left as they are.
                        if (attrToExport.Attribute != null && attrToExport.Attribute.DatabaseTable != null 
                            && attrToExport.Attribute.DatabaseTable.TableName != null)
                        {
                            DatabaseTable translation = null;
                            DatabaseTable sandBoxTable = null;
                            if (attrToExport.Attribute.DatabaseTable.TableName.Equals(definition.OfferTableName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                translation = definition.OfferTable;
                                sandBoxTable = sandBoxDefinition.OfferTable;
                            }
                            else if (attrToExport.Attribute.DatabaseTable.TableName.Equals(definition.MetaTableName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                translation = definition.MetaDataTable;
                                sandBoxTable = sandBoxDefinition.MetaDataTable;
                            }

                            if (translation != null && sandBoxTable != null)
                            {
                                // The attribute is copied before SwapTable, so the shared
                                // attribute instance is left unchanged and only this export entry
                                // points to the swapped table.
                                IAttribute newAttribute = attrToExport.Attribute.CopySerializorObject() as IAttribute;
                                newAttribute.SwapTable(translation, sandBoxTable);
                                attrToExport.Attribute = newAttribute;
                            }
                        }
                    }

                    // Order-by attributes receive the same table swap; otherwise the ORDER BY
                    // would reference different tables from the selected columns.
                    if (exportTemplate.OrderByAttributes!=null 
                        && exportTemplate.OrderByAttributes.Any() )
                    {
                        foreach (var attrOrderBy in exportTemplate.OrderByAttributes)
                        {
                            if (attrOrderBy.Attribute != null 
                                && attrOrderBy.Attribute.DatabaseTable != null
                                && attrOrderBy.Attribute.DatabaseTable.TableName != null)
                            {
                                DatabaseTable translation = null;
                                DatabaseTable sandBoxTable = null;
                                if (attrOrderBy.Attribute.DatabaseTable.TableName.Equals(definition.OfferTableName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    translation = definition.OfferTable;
                                    sandBoxTable = sandBoxDefinition.OfferTable;
                                }
                                else if (attrOrderBy.Attribute.DatabaseTable.TableName.Equals(definition.MetaTableName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    translation = definition.MetaDataTable;
                                    sandBoxTable = sandBoxDefinition.MetaDataTable;
                                }

                                if (translation != null && sandBoxTable != null)
                                {
                                    IAttribute newAttribute = attrOrderBy.Attribute.CopySerializorObject() as IAttribute;
                                    newAttribute.SwapTable(translation, sandBoxTable);
                                    attrOrderBy.Attribute = newAttribute;
                                }
                            }
                        }
                    }
                }

                // A null template from a subclass's DefaultExportSettings ends here, after
                // attribute merging has already run.
                if (exportTemplate == null)
                {
                    return null;
                }

                // The merged and possibly de-duplicated list replaces the template's attributes
                // before any join settings are applied.
                exportTemplate.Attributes = attributes;

                // if our source is a dataflow definition, then join up the attributes
                if (!(audienceDefinition is DataflowTemplateDefinition definitionForJoins))
                {
                    return exportTemplate;
                }

                try
                {
                    // Try setting up the joins.  This will likely fail if on a past activity in ops db, which is normal and okay.
                    // In that case, the join stuff isn't nessisary because we're going to bypass the query generator entirely.
                    if (joins != null)
                    {
                        // Join overrides are set on each exported attribute. If the sampler
                        // reports that these joins cannot produce duplicate rows, RPContactID
                        // de-duplication is switched off.
                        this.SetExportJoinProperties(exportTemplate, definitionForJoins, joins);
                        if (!exportTemplate.DataSampler.AreDuplicateValuesCreated(joins))
                        {
                            exportTemplate.DeduplicationRule = eDeduplicationRule.NoDeduplication;
                        }
                    }
                }
                catch (Exception)
                {
                    // Ignore the exception if we are in OPS mode because the join stuff just isn't nessisary in this
                    // case
                    if (!audienceDefinition.IsOperationalDataflowDefinition)
                    {
                        throw;
                    }
                }

                #endregion

                return exportTemplate;
            }
            catch (Exception e)
            {
                // Any failure not swallowed above, including an unexpected definition type, is
                // logged and rethrown.
                LoggerHelper.HandleException(e, LogCategories.BusinessError);
                throw;
            }
        }
        
        /// <summary>
        /// Applies join overrides to every attribute in the template. The customer-to-transaction
        /// join is computed once and shared by all attributes.
        /// </summary>
        protected void SetExportJoinProperties(ExportTemplate exportTemplate,
            DataflowTemplateDefinition dataflowDefinition, TableJoinList joins)
        {
            try
            {
                if (joins == null)
                {
                    return;
                }
                var transactionJoin = GetTransactionOHJoinOverride(dataflowDefinition, joins);

                foreach (ExportAttribute attr in exportTemplate.Attributes)
                {
                    // Per-attribute failures are logged (unless operational) but never rethrown,
                    // so one bad attribute does not stop the rest from being processed.
                    try
                    {
                        this.SetExportAttributeJoinProperties(dataflowDefinition, attr, attr.Attribute, transactionJoin, joins);
                    }
                    catch (Exception e)
                    {
                        if (!dataflowDefinition.IsOperationalDataflowDefinition)
                        {
                            LoggerHelper.HandleException(e, LogCategories.BusinessError);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures outside the loop, for example while building the transaction join, are
                // logged and rethrown except for operational definitions.
                if (!dataflowDefinition.IsOperationalDataflowDefinition)
                {
                    LoggerHelper.HandleException(e, LogCategories.BusinessError);
                    throw;
                }
            }
        }

        /// <summary>
        ///     Updates the attribute join properties for any tables other than the resolution or offer tables
        ///     with the supplied join for transactional or returns null when no transactional views are available.
        /// </summary>
        public void SetExportAttributeJoinProperties(DataflowTemplateDefinition dataflowDefinition,
            IAttribute attr, TableJoinList joins)
        {
            // Public single-attribute entry point. It passes no ExportAttribute, so
            // ApplyWithOuterJoin is never set through this path.
            var transactionJoin = GetTransactionOHJoinOverride(dataflowDefinition, joins);

            this.SetExportAttributeJoinProperties(dataflowDefinition, null, attr, transactionJoin, joins);
        }

        /// <summary>
        ///     Updates the attribute join properties for any tables other than the resolution or offer tables
        ///     with the supplied join.
        /// </summary>
        private void SetExportAttributeJoinProperties(DataflowTemplateDefinition dataflowDefinition,
            ExportAttribute exportAttribute, IAttribute attr, TableJoinMultiple joinCustToTrans, TableJoinList joins)
        {
            try
            {
                // Attributes without a table are left untouched.
                if (attr != null && attr.DatabaseTable != null)
                {
                    string tableName = attr.DatabaseTable.TableName;

                    // Attributes on the resolution, offer or meta tables need no override. These
                    // name comparisons are case-sensitive.
                    if (tableName != dataflowDefinition.ResolutionLevel.DefaultTable.TableName 
                        && tableName != dataflowDefinition.OfferTableName
                        && tableName != dataflowDefinition.MetaTableName)
                    {
                        // An attribute on the transaction table itself uses the one-to-one
                        // customer-to-offer-to-transaction join, which may be null when no
                        // transaction key column was found.
                        if (dataflowDefinition.IsTransactionalDataflow
                            && dataflowDefinition.TransactionalResolutionLevel != null
                            && dataflowDefinition.TransactionalResolutionLevel.DefaultTable.TableName == tableName)
                        {
                            attr.TableJoinOverride = joinCustToTrans;
                        }
                        else
                        {
                            // Any other table takes the attribute's normal join from the customer
                            // resolution level.
                            var join = attr.GetJoin(dataflowDefinition.ResolutionLevel, joins);

                            if (dataflowDefinition.IsTransactionalDataflow
                                && dataflowDefinition.TransactionalResolutionLevel != null
                                && join is TableJoinMultiple multiJoin 
                                && multiJoin.GoesViaTable(dataflowDefinition.TransactionalResolutionLevel.DefaultTable))
                            {
                                // We use the full join up to the transaction OH view, and then the 1:1 join from their to the
                                // transaction instead of using the 1:n relationship as that will possibly produce duplicate rows.
                                var tableJoinTransToAttr = multiJoin.GetJoinsInOrder(dataflowDefinition.ResolutionLevel.DefaultTable);

                                var transJoinOveride = new TableJoinMultiple(dataflowDefinition.ResolutionLevel.DefaultTable, attr.DatabaseTable);
                                // The override starts with the customer-to-offer-to-transaction
                                // steps. This line assumes joinCustToTrans is not null.
                                foreach (var custToTransJoinItem in joinCustToTrans.TableJoinList)
                                {
                                    transJoinOveride.AddTableJoin(custToTransJoinItem);
                                }

                                bool transitionOccurred = false;
                                // Steps are skipped until one touches the transaction table,
                                // compared case-insensitively. That step is skipped too, and every
                                // later step is appended. Example: path Customer–Transaction,
                                // Transaction–Product gives the override Customer–Offer,
                                // Offer–Transaction, Transaction–Product.
                                foreach (var transJoinItem in tableJoinTransToAttr)
                                {
                                    if (transitionOccurred)
                                    {
                                        transJoinOveride.AddTableJoin(transJoinItem);
                                        continue;
                                    }

                                    if ((transJoinItem.Table1 != null
                                        && transJoinItem.Table1.TableName.ToLower() == dataflowDefinition.TransactionalResolutionLevel.DefaultTable.TableName.ToLower())
                                        || (transJoinItem.Table2 != null
                                        && transJoinItem.Table2.TableName.ToLower() == dataflowDefinition.TransactionalResolutionLevel.DefaultTable.TableName.ToLower()))
                                    {
                                        transitionOccurred = true;
                                    }
                                }

                                // The override is applied only if the assembled chain is valid;
                                // otherwise the attribute keeps its normal join.
                                if (transJoinOveride.IsValid)
                                {
                                    attr.TableJoinOverride = transJoinOveride;
                                }
                            }
                            // Attributes on tables other than the resolution, offer, meta and
                            // transaction tables are applied with an outer join, so a missing
                            // related row does not remove the contact from the export.
                            if (exportAttribute != null)
                            {
                                exportAttribute.ApplyWithOuterJoin = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Like the callers, errors are swallowed for operational definitions and logged
                // and rethrown otherwise.
                if (!dataflowDefinition.IsOperationalDataflowDefinition)
                {
                    LoggerHelper.HandleException(e, LogCategories.BusinessError);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a join from the customer table to the transaction table through the offer-history
        /// table, with both steps marked one-to-one. Returns null for non-transactional dataflows
        /// or when no key column can be found.
        /// </summary>
        private TableJoinMultiple GetTransactionOHJoinOverride(DataflowTemplateDefinition dataflowDefinition, TableJoinList joins)
        {
            try
            {
                // Get the join representing the join between the customer and transactional OH
                TableJoinMultiple joinCustToTrans = null;
                if (dataflowDefinition.IsTransactionalDataflow
                    && dataflowDefinition.TransactionalResolutionLevel != null)
                {
                    // A copy is taken so that forcing one-to-one cardinality does not alter the
                    // join held in the shared join list.
                    TableJoinSimple joinCustToOffer = joins.GetJoin(dataflowDefinition.ResolutionLevel.DefaultTable.TableName,
                        dataflowDefinition.OfferTableName).CopySerializorObject() as TableJoinSimple;

                    if (joinCustToOffer != null)
                    {
                        joinCustToOffer.Cardinality = JoinCardinality.OneToOne;

                        // Get the transaction key if possible, use the resolution key if that doesnt have a column for 
                        // some reason
                        string transKeyName = null;
                        DatabaseColumn transKeyColumn = null;
                        // The key is looked up first by the transaction table's primary key name,
                        // then by the transactional resolution key. In each case the column must
                        // also appear among the transactional attributes.
                        if (string.IsNullOrEmpty(dataflowDefinition.TransactionalResolutionLevel.DefaultTable.PrimaryKey) == false)
                        {
                            transKeyName = dataflowDefinition.TransactionalResolutionLevel.DefaultTable.PrimaryKey;
                            transKeyColumn = dataflowDefinition.TransactionalAttributes
                                .Where(trAttr => trAttr is AttributeColumn && ((AttributeColumn)trAttr).Column.ColumnName == transKeyName)
                                .Select(trAttr => ((AttributeColumn)trAttr).Column)
                                .FirstOrDefault();
                        }
                        if (transKeyColumn == null)
                        {
                            transKeyName = dataflowDefinition.TransactionalResolutionLevel.ResolutionKey.ColumnName;
                            transKeyColumn = dataflowDefinition.TransactionalAttributes
                                .Where(trAttr => trAttr is AttributeColumn && ((AttributeColumn)trAttr).Column.ColumnName == transKeyName)
                                .Select(trAttr => ((AttributeColumn)trAttr).Column)
                                .FirstOrDefault();
                        }

                        if (transKeyColumn != null)
                        {
                            TableJoinSimple joinOHToTrans = new TableJoinSimple(dataflowDefinition.OfferTable, dataflowDefinition.TransactionalResolutionLevel.DefaultTable);
                            // The key column is matched by name on the offer table. If it is
                            // missing, it is added to the offer table definition, so this call can
                            // change dataflowDefinition.OfferTable.
                            var transKeyOfferTable = dataflowDefinition.OfferTable.GetColumn(transKeyColumn.ColumnName);
                            if (transKeyOfferTable == null)
                            {
                                transKeyOfferTable = dataflowDefinition.OfferTable.AddColumn(transKeyColumn.ColumnName, transKeyColumn.DataType, transKeyColumn.DatabaseDataType);
                            }
                            joinOHToTrans.AddJoinKeyPair(transKeyOfferTable, transKeyColumn);
                            joinOHToTrans.Cardinality = JoinCardinality.OneToOne;
                            // Join order matters: customer to offer first, then offer to
                            // transaction. SetExportAttributeJoinProperties copies these steps in
                            // this order.
                            joinCustToTrans = new TableJoinMultiple(dataflowDefinition.ResolutionLevel.DefaultTable, dataflowDefinition.TransactionalResolutionLevel.DefaultTable);
                            joinCustToTrans.AddTableJoin(joinCustToOffer);
                            joinCustToTrans.AddTableJoin(joinOHToTrans);
                        }
                    }
                }
                return joinCustToTrans;
            }
            catch (Exception e)
            {
                // Logged and rethrown; callers decide whether to swallow the failure for
                // operational definitions.
                LoggerHelper.HandleException(e, LogCategories.BusinessError);
                throw;
            }
        }

        /// <summary>
        ///     Indicates whether duplicates are allowed in file exports. No duplicates should generally be 
        ///     allowed AKA false, though as more edge cases for attributes list are tested duplicates will
        ///     start to become more supported.
        /// </summary>
        public virtual bool AllowDuplicatesInFileExports => false;

        /// <summary>
        ///     Gets if unique field names are required. If false, we can validate and just let it flow as is.
        ///     If true we must validate them to ensure that no two attributes have the same field name or it will not work.
        /// </summary>
        protected virtual bool AreUniqueExportedFieldNamesRequired => false;

        /// <summary>
        ///     Gets the a new export template that consists of DefaultExportSettings
        /// </summary>
        /// <param name="databaseResolution">
        ///     Filled by default export settings to fill the type and resulting resolution level
        /// </param>
        protected virtual ExportTemplate DefaultExportSettings(IDatabaseResolution databaseResolution)
        {
            // Base template settings: tab-separated values, double-quote qualifiers, no header
            // row, CRLF line endings, no sample file, and de-duplication on RPContactID.
            ExportTemplate exportTemplate = new ExportTemplate()
            {
                DeduplicationRule = eDeduplicationRule.RPContactID,
                Description = PelneRex.Shared.Globalization.Shared.AudienceChannelExport,
                ExportSettings = new ExportSettings()
                {
                    AddRowID = false,
                    Append = false,
                    ColumnDelimiter = ColumnDelimiter.Tab,
                    DelimiterTextQualifier = TextQualifier.DoubleQuote,
                    HeaderRow = false,
                    LineDelimiter = LineDelimiter.CarriageReturnAndLineFeed,
                    SampleFileOptions = new SampleFile()
                    {
                        CreateSampleFile = false
                    }
                },
                OutputFormat = OutputFormat.Standard,
                OverrideAttributeNaming = true
            };

            // A ResolutionLevel gives a relational template and a DocumentDatabaseDefinition gives
            // a document template. Any other resolution leaves both Resolution and
            // DocumentDefinition unset.
            if (databaseResolution is ResolutionLevel)
            {
                exportTemplate.IsDocumentDatabase = false;
                exportTemplate.Resolution = databaseResolution as ResolutionLevel;
            }
            else if (databaseResolution is DocumentDatabaseDefinition)
            {
                exportTemplate.IsDocumentDatabase = true;
                exportTemplate.DocumentDefinition = databaseResolution as DocumentDatabaseDefinition;
            }
            return exportTemplate;
        }

       
        /// <summary>
        ///     Indicates whether file clean up is required by channel used in Data Transfer Audience Extraction.
        /// </summary>
        public virtual bool IsFileExportCleanUpRequired => true;
        
        /// <summary>
        ///     Indicates whether the file export is required by channel
        /// </summary>
        public abstract bool IsFileExportRequired { get; }

        /// <summary>
        ///     Gets the name of the variable containing the name of the suppression table.
        /// </summary>
        public virtual string SuppressionTableConfigName => null;

        /// <summary>
        ///     Gets the list of columns along with their types that exist on a suppression table.
        /// </summary>
        public virtual List<ContactColumn> UnsubscribersTableColumns => null;

        /// <summary>
        /// Name of the column that is used to find the contact in our data + suppression.
        /// </summary>
        public virtual string SuppressionTableKey => null;

        /// <summary>
        /// Dataflow channels are not broadcast channels unless a subclass overrides this.
        /// </summary>
        public override bool IsBroadcastChannel => false;

        #region Channel Fulfillment States

        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
         {
             // The Targeted state reuses the channel's own ID and lasts one day. It records
             // selection in the "Selected" field.
             ChannelFulfillmentState targetedState = new ChannelFulfillmentState
             {
                 DaysLifespan = 1,
                 DBFieldName = "Selected",
                 Description = PelneRex.Shared.Globalization.Shared.AllSelectedTargetsOfThisActivity,
                 Name = "Targeted",
                 StateType = eFulfillmentStateType.TransitionalState,
                 ID = ID,
                 Channel = this
             };

             // The flow name follows the "{Name} state flow" pattern that the Name setter keeps in
             // sync.
             FulfillmentStateFlow stateFlow = new FulfillmentStateFlow { Name = $"{Name} state flow" };
             stateFlow.InitialStates.Add(targetedState);

             // Subclasses must attach their own states to the Targeted state; the flow is returned
             // only after they have done so.
             AddChannelSpecificStates(targetedState);

             return stateFlow;
         }

        public override string Name
        {
            get => base.Name;
            // Renaming the channel also renames an already built state flow, so the flow name
            // stays "{Name} state flow". Before the flow is built, only the base name changes.
            set
            {
                base.Name = value;
                if (_channelFulfillmentStates != null)
                {
                    _channelFulfillmentStates.Name = $"{base.Name} state flow";
                }
            }
        }

        public abstract bool SupportsSeeds { get; }

        // Abstract method forces states to be added
        protected abstract void AddChannelSpecificStates(ChannelFulfillmentState targetedState);
        #endregion

        public virtual bool RequiresDefaultDataTransferOffer => false;

        /// <summary>
        /// Adds the contact key's storage item to the base dependencies when both exist, so the
        /// key's file is included with the channel.
        /// </summary>
        public override List<FileStorageItem> GetDependencyFileItems()
        {
            List<FileStorageItem> dependencies = base.GetDependencyFileItems();
            if (this.ContactKey?.StorageItem != null)
            {
                dependencies.Add(ContactKey.StorageItem);
            }
            return dependencies;
        }

        /// <summary>
        /// Restores the contact key's storage item from the supplied files by matching on ID. It
        /// only does so when the key has none yet, and it copies the file's version control ID as
        /// well.
        /// </summary>
        public override void SetDependencyFileItems(List<FileStorageItem> deps)
        {
            if (this.ContactKey != null)
            {
                if (ContactKey.StorageItem == null)
                {
                    if (deps != null && deps.Any(d => d.ID == ContactKey.ID))
                    {
                        FileStorageItem file = deps.FirstOrDefault(d => d.ID == ContactKey.ID);
                        if (file != null)
                        {
                            // The silent setter is used here, and the version control ID is then
                            // copied from the file.
                            ContactKey.SilentSetStorageItem(file);
                            ContactKey.VersionControlID = file.VersionControlID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Execution windows are supported for every dataflow channel unless a subclass overrides
        /// this.
        /// </summary>
        public override bool AreExecutionWindowsSupported => true;
    }
}
