/*
 * Defines a web content asset that holds an ordered list of alternative items and the settings
 * used to test them against a goal: optimisation mode, test hours, holdout percentage, monitoring
 * days, significance threshold and a goal. The goal can be global, tied to a landing page, tied to
 * an external page through a web tracker and metric, or disabled. Items added to the list are
 * linked back to this asset, and most setting changes raise change notifications and recompute
 * validation. Preview, search and instance-building code all find the chosen item through a
 * generated attribute that carries this asset's ID and whose values are item order numbers. Child
 * content is walked through containers and external-file references to collect instances, preview
 * parameters and dynamic status, and validation checks item count, item types, weights, test hours
 * and goal settings.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.WebAnalytics;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Resonance.Web.Shared;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Order;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.SessionStorage;
    using PelneRex.Shared.Validation;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Overrides the web dynamic content base's naming, preview, instance-building and validation
    /// members; each list item supplies its content, order, optional weight override and trigger
    /// key, while this class holds the goal and test settings.
    /// </summary>
    public class GoalDrivenAsset : WebDynamicContentBase
    {
        /// <summary>
        /// Backing list of alternatives; replace it through the ContentList property so the change
        /// handler moves to the new list.
        /// </summary>
        private OrderedCollection<GoalDrivenAssetItem> _ContentList;

        /// <summary>
        /// Drives the derived flags IsPublishableForExternalUse, IsGlobalGoal and
        /// HasGoalAssociated, and decides which goal checks validation applies; the legacy
        /// PropertiesXML setter may write it directly.
        /// </summary>
        private GoalAssetPublishMode _GoalPublishingMode;

        private string _GoalName;

        /// <summary>
        /// Web tracker for external page goals; UpdateFromSessionObjects looks the current metric
        /// up again through its state and metric lists.
        /// </summary>
        private IWebAdaptor _GoalWebAdapter;

        private IFulfillmentMetric _GoalMetric;

        private string _GoalDetail;

        /// <summary>
        /// Only written to the cache XML, as the global goal timeout, when the publish mode is
        /// GlobalGoal.
        /// </summary>
        private int _GoalTimeoutMinutes;

        private int _DaysMonitoringDuration;

        private GoalAssetSignificanceLevel _SignificanceThreshold;

        private GoalDrivenAssetMode _OptimizationMode;

        /// <summary>
        /// Validation requires this to be from 1 to 999999 hours.
        /// </summary>
        private int _HoursInTestMode;

        /// <summary>
        /// Written to the cache XML as the holdout percentage.
        /// </summary>
        private int _PercentContinousTest;

        private int _RecalculateInterval;

        public GoalDrivenAsset()
        {
            // Assigned through the property so the CollectionChanged handler is attached before
            // any item is added and new items get their parent set.
            this.ContentList = new OrderedCollection<GoalDrivenAssetItem>();
            this.OptimizationMode = GoalDrivenAssetMode.ABTesting;
            this.HoursInTestMode = 24;
            this.PercentContinousTest = 10;
            this.RecalculateIntervalHours = 24;
            // Publish mode and goal timeout go straight to their fields, so no change notification
            // or revalidation fires for them while constructing.
            this._GoalPublishingMode = GoalAssetPublishMode.LinkedLandingPageGoal;
            this.SignificanceThreshold = GoalAssetSignificanceLevel.Percent75;
            this.DaysMonitoringDuration = 28;
            this.GoalName = "Goal";
            this.StickyContent = StickyContentOptions.StickyWithTimeout;
            this._GoalTimeoutMinutes = 60;
        }

        [SerializorProperty("cL", PropogateSaveStatus = true, Order = 3)]
        public OrderedCollection<GoalDrivenAssetItem> ContentList
        {
            get
            {
                return this._ContentList;
            }

            set
            {
                // Reassigning the same list instance does nothing, which avoids detaching and
                // re-attaching the handler on the same list.
                if (this._ContentList == value)
                {
                    return;
                }

                // Detach from the outgoing list first; otherwise later edits to a discarded list
                // would still mark this asset edited and rerun its validation.
                if (this._ContentList != null)
                {
                    this._ContentList.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._ContentList_CollectionChanged);
                }

                this._ContentList = value;
                this.RaisePropertyChanged("ContentList");

                // A null list is accepted and simply leaves no subscription; code that reads the
                // field without a null check then fails.
                if (this._ContentList != null)
                {
                    this._ContentList.CollectionChanged += new NotifyCollectionChangedEventHandler(this._ContentList_CollectionChanged);
                }

                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Runs for every change to the current list: on Add each new item gets this asset as its
        /// parent, and for every action, including removal and reordering, edit status is
        /// propagated and validation recomputed so count and weight checks stay current.
        /// </summary>
        private void _ContentList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (GoalDrivenAssetItem item in e.NewItems)
                {
                    item.ParentContent = this;
                }
            }

            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        [SerializorProperty("gPM")]
        public GoalAssetPublishMode GoalPublishingMode
        {
            get
            {
                return this._GoalPublishingMode;
            }

            set
            {
                if (this._GoalPublishingMode == value)
                {
                    return;
                }

                // After its own notification, the three flags derived from the mode are announced
                // so bindings re-read them, then validation reruns because the external-page
                // checks depend on the mode.
                this._GoalPublishingMode = value;
                this.RaisePropertyChanged("GoalPublishingMode");
                this.RaisePropertyChanged(
                    this,
                    "IsPublishableForExternalUse",
                    false);
                this.RaisePropertyChanged(
                    this,
                    "HasGoalAssociated",
                    false);
                this.RaisePropertyChanged(
                    this,
                    "IsGlobalGoal",
                    false);
                this.ValidationStateChanged();
            }
        }

        public bool IsPublishableForExternalUse
        {
            get
            {
                return this._GoalPublishingMode == GoalAssetPublishMode.LinkedExternalPageGoal;
            }
        }

        public override bool IsOutboundRealtimeEnabled
        {
            get
            {
                // External page goals switch outbound realtime off even when the base allows it;
                // in every other mode the base value decides.
                if (base.IsOutboundRealtimeEnabled == false ||
                    this._GoalPublishingMode == GoalAssetPublishMode.LinkedExternalPageGoal)
                {
                    return false;
                }

                return true;
            }
        }

        public override bool IsRealtimeSmartAssetEnabled
        {
            get
            {
                // ValidationIssues checks this flag on each child's content; a goal asset placed
                // inside another is rejected instead by the embedded-object check.
                return true;
            }
        }

        public bool IsGlobalGoal
        {
            get
            {
                return this._GoalPublishingMode == GoalAssetPublishMode.GlobalGoal;
            }
        }

        public bool HasGoalAssociated
        {
            get
            {
                // True for every publish mode except Disabled.
                return this._GoalPublishingMode != GoalAssetPublishMode.Disabled;
            }
        }

        protected override bool SupportsReturnDefault
        {
            get
            {
                return false;
            }
        }

        [SerializorProperty("gNm")]
        public string GoalName
        {
            get
            {
                return this._GoalName;
            }

            // Validation only checks the name for external page goals: it must be non-empty and at
            // most 100 characters; the cache XML carries it only for global goals.
            set
            {
                if (this._GoalName == value)
                {
                    return;
                }

                this._GoalName = value;
                this.RaisePropertyChanged("GoalName");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Marked as updatable from session, which pairs with UpdateFromSessionObjects re-resolving
        /// the metric through this adapter.
        /// </summary>
        [SerializorProperty("gWA", IsUpdatableFromSession = true, Order = 20)]
        public IWebAdaptor GoalWebAdapter
        {
            get
            {
                return this._GoalWebAdapter;
            }

            set
            {
                if (this._GoalWebAdapter == value)
                {
                    return;
                }

                this._GoalWebAdapter = value;
                this.RaisePropertyChanged("GoalWebAdapter");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("gM", Order = 21, ResetIDEnabled = false)]
        public IFulfillmentMetric GoalMetric
        {
            get
            {
                return this._GoalMetric;
            }

            set
            {
                // Compared by reference, as interface operands always are, so a different instance
                // with the same ID still counts as a change and raises notifications.
                if (this._GoalMetric == value)
                {
                    return;
                }

                this._GoalMetric = value;
                this.RaisePropertyChanged("GoalMetric");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("gDtl")]
        public string GoalDetail
        {
            get
            {
                return this._GoalDetail;
            }

            // Unlike most setters here this one does not rerun validation, since no validation
            // rule reads the detail.
            set
            {
                if (this._GoalDetail == value)
                {
                    return;
                }

                this._GoalDetail = value;
                this.RaisePropertyChanged("GoalDetail");
            }
        }

        [SerializorProperty("gTOM")]
        public int GoalTimeoutMinutes
        {
            get
            {
                return this._GoalTimeoutMinutes;
            }

            set
            {
                if (this._GoalTimeoutMinutes == value)
                {
                    return;
                }

                this._GoalTimeoutMinutes = value;
                this.RaisePropertyChanged("GoalTimeoutMinutes");
            }
        }

        [SerializorProperty("dMD")]
        public int DaysMonitoringDuration
        {
            get
            {
                return this._DaysMonitoringDuration;
            }

            // Validation requires a value above zero; zero or a negative count is reported.
            set
            {
                if (this._DaysMonitoringDuration == value)
                {
                    return;
                }

                this._DaysMonitoringDuration = value;
                this.RaisePropertyChanged("DaysMonitoringDuration");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("sgT")]
        public GoalAssetSignificanceLevel SignificanceThreshold
        {
            get
            {
                return this._SignificanceThreshold;
            }

            set
            {
                if (this._SignificanceThreshold == value)
                {
                    return;
                }

                this._SignificanceThreshold = value;
                this.RaisePropertyChanged("SignificanceThreshold");
            }
        }

        /// <summary>
        /// Yields the metric's parameter name for the two parameterised metric types and its plain
        /// Name for any other; with no metric it returns an empty string rather than null.
        /// </summary>
        internal string MetricParameterName
        {
            get
            {
                if (this._GoalMetric == null)
                {
                    return string.Empty;
                }

                string metricType = this._GoalMetric.Name;
                if (this._GoalMetric is WebAnayticsFulfillmentMetric)
                {
                    metricType = (this._GoalMetric as WebAnayticsFulfillmentMetric).ParameterName;
                }
                else if (this._GoalMetric is ParameterizedWebFulfillmentState)
                {
                    metricType = (this._GoalMetric as ParameterizedWebFulfillmentState).ParameterName;
                }

                return metricType;
            }
        }

        [SerializorProperty("oM")]
        public GoalDrivenAssetMode OptimizationMode
        {
            get
            {
                return this._OptimizationMode;
            }

            set
            {
                if (this._OptimizationMode == value)
                {
                    return;
                }

                this._OptimizationMode = value;
                this.RaisePropertyChanged("OptimizationMode");
            }
        }

        [SerializorProperty("hTM")]
        public int HoursInTestMode
        {
            get
            {
                return this._HoursInTestMode;
            }

            set
            {
                if (this._HoursInTestMode == value)
                {
                    return;
                }

                this._HoursInTestMode = value;
                this.RaisePropertyChanged("HoursInTestMode");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("pCT")]
        public int PercentContinousTest
        {
            get
            {
                return this._PercentContinousTest;
            }

            set
            {
                if (this._PercentContinousTest == value)
                {
                    return;
                }

                this._PercentContinousTest = value;
                this.RaisePropertyChanged("PercentContinousTest");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("recInt")]
        public int RecalculateIntervalHours
        {
            get
            {
                return this._RecalculateInterval;
            }

            // Setting the interval raises a change but does not revalidate, and ValidationIssues
            // applies no range to it.
            set
            {
                if (this._RecalculateInterval == value)
                {
                    return;
                }

                this._RecalculateInterval = value;
                this.RaisePropertyChanged("RecalculateIntervalHours");
            }
        }

        protected override bool SelectionModeReturnEmpty
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Builds a fresh one-column table description on every access and wraps it in an attribute
        /// column named after this asset and carrying this asset's ID. Matching that ID is how
        /// GetSelectedContent and BuildDynamicContentSearchInstance find this asset's selection
        /// among instance attributes.
        /// </summary>
        private AttributeColumn DummyAttribute
        {
            get
            {
                DatabaseColumn dummyCol = new DatabaseTable()
                {
                    DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                    TableName = "RPIGDA",
                    Schema = "dbo",
                }.AddColumn("GDAIndex", ColumnDataType.String, 0);
                return new AttributeColumn(this.Name, dummyCol)
                {
                    ID = this.ID
                };
            }
        }

        public override List<IWebDynamicListItem> InternalContentList
        {
            get
            {
                // A new list is returned each time, so callers can modify the result without
                // touching ContentList; a null list yields an empty result.
                if (this._ContentList == null)
                {
                    return new List<IWebDynamicListItem>();
                }

                return new List<IWebDynamicListItem>(this._ContentList);
            }
        }

        public override string TypeName
        {
            get
            {
                return "Smart Asset";
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "Goal";
            }
        }

        public override string PublishedObjectType
        {
            get
            {
                return "Goal Smart Asset";
            }
        }

        public override bool IsRealtimeDynamicEnabled
        {
            get
            {
                return true;
            }
        }

        public override string DivNamePrefix
        {
            get
            {
                return "NORTALIAGoalAsset";
            }
        }

        /// <summary>
        /// Records the test settings as attributes on a GoalAsset element: enums by name, numbers
        /// as text, and the publish date as the current UTC time in sortable "s" format. The global
        /// goal name and timeout are added only in GlobalGoal mode, so other modes carry just the
        /// publish mode.
        /// </summary>
        protected override XElement GetCacheXML(ClientOpsContext opsContext, ContentManagementConnectors connectors, bool isContentCacheEnabled)
        {
            XElement element = new XElement("GoalAsset");
            element.SetAttributeValue("mode", this._OptimizationMode.ToString());
            element.SetAttributeValue("pubDate", DateTime.UtcNow.ToString("s"));
            element.SetAttributeValue("testHours", this._HoursInTestMode.ToString());
            element.SetAttributeValue("holdoutPercent", this._PercentContinousTest.ToString());
            element.SetAttributeValue("contentCount", this._ContentList.Count.ToString());
            element.SetAttributeValue("pubMode", this._GoalPublishingMode.ToString());
            if (this._GoalPublishingMode == GoalAssetPublishMode.GlobalGoal)
            {
                element.SetAttributeValue("glbGoal", this._GoalName);
                element.SetAttributeValue("glbGoalTO", this._GoalTimeoutMinutes.ToString());
            }

            return element;
        }

        public override int DefaultKeyIndex
        {
            get
            {
                // do not preview if no content in list
                if (this._ContentList.Any())
                {
                    return 1;
                }

                return 0;
            }
        }

        public override IDigitalContent GetSelectedContent(
            List<DynamicContentInstanceAttribute> previewValues)
        {
            // The selection for this asset is the preview value whose attribute ID equals this
            // asset's ID, the same ID that DummyAttribute gives out.
            DynamicContentInstanceAttribute select = previewValues
                .Where(pp => pp.Attribute.ID == this.ID)
                .FirstOrDefault();
            IDigitalContent result = null;

            // With no selection the loop checks nothing and the fallback below picks the first
            // item.
            foreach (GoalDrivenAssetItem item in this._ContentList)
            {
                if (select != null)
                {
                    // Include selections start as no match and become a match when any value
                    // equals the item's order; exclude selections start as a match and drop it
                    // when a value equals the order. With items ordered 1, 2 and 3, include {2}
                    // picks item 2, and exclude {1} picks item 2 as the first item not excluded.
                    // Values that are not int never match.
                    bool isMatch = !select.IsInclude;
                    foreach (AttributeConstant value in select.AvailableValues)
                    {
                        bool isThisMatch = false;
                        if (value.Value != null && value.Value is int)
                        {
                            isThisMatch = ((int)value.Value).Equals(item.Order);
                        }

                        // For include, one equal value is enough, so the value loop stops early.
                        if (isThisMatch && select.IsInclude)
                        {
                            isMatch = true;
                            break;
                        }
                        // For exclude the loop carries on, but once false it cannot return to true
                        // because the include branch never runs.
                        if (isThisMatch && !select.IsInclude)
                        {
                            isMatch = false;
                        }
                    }

                    // Items are tried in list order, so the first matching item wins even if later
                    // ones match too.
                    if (isMatch)
                    {
                        result = item.Content;
                        break;
                    }
                }
            }

            // if still nothing selected, use the first item
            if (result == null && this._ContentList.Any())
            {
                // Also covers a selection that matched nothing, such as an exclude list naming
                // every order; an empty list leaves the result null.
                result = this._ContentList.First().Content;
            }

            // A chosen item that is itself dynamic content is resolved again with the same preview
            // values, so nested assets yield their own selected content.
            DynamicContent innerDynamicContent = result as DynamicContent;
            if (innerDynamicContent != null)
            {
                result = innerDynamicContent.GetSelectedContent(previewValues);
            }

            return result;
        }

        public override List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            try
            {
                isLimitedByMax = false;
                List<DynamicContentInstance> instances = new List<DynamicContentInstance>();

                // When a default resolution level is given and outbound realtime is activated,
                // this asset contributes no instances at all.
                if (args.DefaultResolutionLevel != null && this.IsOutboundRealtimeActivated == true)
                {
                    return instances;
                }

                // Iterates over a copy so that any change to the list while sub-containers build
                // their instances cannot break the enumeration.
                foreach (GoalDrivenAssetItem item in this._ContentList.ToList())
                {
                    List<List<DynamicContentInstance>> options = new List<List<DynamicContentInstance>>();

                    // Each item gets one instance whose attribute, built from DummyAttribute and
                    // labelled "Audience segment", holds the item's order as an integer constant,
                    // which is the value GetSelectedContent later matches.
                    DynamicContentInstance instance = new DynamicContentInstance();
                    instance.InitialiseMetadata(this, item);
                    DynamicContentInstanceAttribute attr = new DynamicContentInstanceAttribute(this.DummyAttribute, "Audience segment");
                    instance.InstanceAttributes.Add(attr);

                    attr.AvailableValues.Add(new AttributeConstant(item.Order, ColumnDataType.Integer));

                    if (instance != null)
                    {
                        // The item's own instance is always the first option list; lists from
                        // sub-containers and file references follow.
                        options.Add(new List<DynamicContentInstance>() { instance });
                    }

                    // ask item
                    if (item.Content != null)
                    {
                        IContentContainer subContainer = item.Content as IContentContainer;
                        if (subContainer != null)
                        {
                            List<DynamicContentInstance> iitems = subContainer.BuildDynamicContentInstances(
                                args,
                                out isLimitedByMax);
                            // If a sub-container hits the limit, only its instances are returned
                            // and any already gathered for earlier items are dropped.
                            if (isLimitedByMax == true)
                            {
                                return iitems;
                            }

                            if (iitems.Count > 0)
                            {
                                options.Add(iitems);
                            }
                        }
                    }

                    // Content that is not a container may be an external file whose references
                    // hold containers; each such reference is asked for its instances the same
                    // way.
                    if (item.Content != null && !(item.Content is IContentContainer))
                    {
                        ExternalFileObject file = item.Content as ExternalFileObject;
                        if (file != null && file.FileReferences != null)
                        {
                            foreach (ISerializor child in file.FileReferences)
                            {
                                IContentContainer subContainer = child as IContentContainer;
                                if (subContainer != null)
                                {
                                    List<DynamicContentInstance> iitems = subContainer.BuildDynamicContentInstances(
                                        args,
                                        out isLimitedByMax);
                                    if (isLimitedByMax == true)
                                    {
                                        return iitems;
                                    }

                                    if (iitems.Count > 0)
                                    {
                                        options.Add(iitems);
                                    }
                                }
                            }
                        }
                    }

                    // adds items based on the content bit
                    instances.AddRange(ContentContainerHelper.GetDynamicContentInstances(
                        options,
                        args.MaxNumberOfInstances,
                        out isLimitedByMax));

                    // Checked after each item, so the list can end above the maximum; for example
                    // with a maximum of 2 and three instances after the first item, the method
                    // returns all three with the limit flag set. Reaching the maximum exactly does
                    // not stop the loop.
                    if (instances.Count > args.MaxNumberOfInstances)
                    {
                        isLimitedByMax = true;
                        return instances; // exit early with partial instances
                    }
                }

                return instances;
            }
            catch (Exception e)
            {
                // Failures are logged and rethrown unchanged, so callers still see the original
                // exception; the same pattern is used in the other overrides below.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override void BuildDynamicContentSearchInstance(
            DynamicContentInstance searchInstance)
        {
            try
            {
                // Reuses this asset's attribute if the search instance already has one, otherwise
                // adds a new one labelled "Attribute" so every item order can be searched.
                DynamicContentInstanceAttribute instanceAttr = searchInstance.InstanceAttributes
                    .Where(attr => attr.Attribute.ID == this.ID)
                    .FirstOrDefault();
                if (instanceAttr == null)
                {
                    instanceAttr = new DynamicContentInstanceAttribute(
                        this.DummyAttribute,
                        "Attribute");
                    searchInstance.InstanceAttributes.Add(instanceAttr);
                }

                foreach (GoalDrivenAssetItem item in this._ContentList)
                {
                    // Orders are compared as text, so an existing value with the same digits
                    // counts as present; each item order is added at most once. For example orders
                    // 1, 2 and 2 yield the values 1 and 2.
                    if (instanceAttr.AvailableValues.Where(
                        cV => cV.Value.ToString() == item.Order.ToString()).Any() == false)
                    {
                        instanceAttr.AvailableValues.Add(new AttributeConstant(
                            item.Order, 
                            ColumnDataType.Integer));
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override void SetSmartAssetMetadata(
            BuildDyamicInstancesArgs args, 
            List<DataReaderAttribute> row, 
            SmartAssetSelection currentInstance)
        {
        }

        public override bool HasDynamicContent
        {
            get
            {
                // For each item: direct dynamic content answers true at once; a container's own
                // answer is used and its item skips the file check; otherwise an external file's
                // references are checked for dynamic content or containers that report it. False
                // only when no item qualifies.
                foreach (GoalDrivenAssetItem item in this._ContentList)
                {
                    if (item.Content != null &&
                        item.Content is DynamicContent)
                    {
                        return true;
                    }
                    
                    if (item.Content != null)
                    {
                        IContentContainer subContainer = item.Content as IContentContainer;
                        if (subContainer != null)
                        {
                            if (subContainer.HasDynamicContent)
                            {
                                return true;
                            }

                            continue;
                        }
                    }

                    if (item.Content != null)
                    {
                        ExternalFileObject file = item.Content as ExternalFileObject;
                        if (file != null && file.FileReferences != null)
                        {
                            foreach (ISerializor child in file.FileReferences)
                            {
                                if (child is DynamicContent)
                                    return true;

                                IContentContainer subContainer = child as IContentContainer;
                                if (subContainer != null)
                                {
                                    if (subContainer.HasDynamicContent)
                                        return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }
        }
        /// <summary>
        /// This gets the preview parameters that allow us to evaluate the components of the content's dynamicness.
        /// </summary>
        /// <param name="defaultResolutionLevel">The default level to resolve the content at. This is used to preview what the default or base content would be if the resolution was correct.</param>
        /// <param name="dataflowDefinition">The target dataflow definition, if known.</param>
        /// <param name="isRunTime">Whether the preview is being done at runtime, or just during design time.</param>
        /// <returns>A set of preview parameters that represent all the dynamic values to base the content off.</returns>
        public override List<PreviewParameter> GetPreviewParameters(
            IDatabaseResolution defaultResolutionLevel,
            IAudienceDefinition dataflowDefinition,
            bool isRunTime)
        {
            try
            {
                // The builder collects parameters from this asset and every child; what it does
                // with duplicate IDs is decided inside the builder.
                PreviewParameterBuilder builder = new PreviewParameterBuilder();

                // At run time, with outbound realtime activated and a dataflow definition
                // supplied, the dataflow's resolution attribute is added, plus a fixed identity
                // parameter for operational dataflows.
                if (this.IsOutboundRealtimeActivated == true && isRunTime == true && dataflowDefinition != null)
                {
                    IAttribute resolveAttr = dataflowDefinition.ResolutionAttribute;
                    if (resolveAttr != null)
                    {
                        builder.AddParameter(new PreviewParameter(resolveAttr));
                    }

                    // Operational dataflows get an "NORTALIAIdentity" string parameter with the fixed
                    // preview value "na".
                    if (dataflowDefinition.IsOperationalDataflowDefinition)
                    {
                        builder.AddParameter(new PreviewParameter(
                            new AttributeParameter()
                            {
                                Name = "NORTALIAIdentity",
                                ConstantDataType = ColumnDataType.String,
                                Value = "na",
                            }));
                    }
                }
                else if (isRunTime == false)
                {
                    // At design time the asset's own attribute is added under its ID so the
                    // preview can choose an item; at run time without the conditions above,
                    // nothing is added for the asset itself.
                    builder.AddParameter(this.ID, new PreviewParameter(this.DummyAttribute));
                }

                // Children that are parameter containers add their own parameters for the same
                // resolution, dataflow and time; other content is checked for external-file
                // references.
                foreach (GoalDrivenAssetItem item in this._ContentList)
                {
                    if (item.Content != null &&
                        item.Content is IParameterContainer)
                    {
                        foreach (PreviewParameter param in (item.Content as IParameterContainer)
                        .GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime))
                        {
                            builder.AddParameter(param);
                        }
                    }
                    else if (item.Content != null)
                    {
                        ExternalFileObject file = item.Content as ExternalFileObject;
                        if (file != null && file.FileReferences != null)
                        {
                            foreach (ISerializor child in file.FileReferences)
                            {
                                // A file reference that is an attribute becomes a dynamic-decision
                                // parameter keyed by its ID; other references add parameters only
                                // if they are parameter containers.
                                IAttribute attr = child as IAttribute;
                                if (attr != null)
                                {
                                    PreviewParameter param = new PreviewParameter(attr);
                                    param.IsDynamicDecisionParameter = true;
                                    // Boolean decision attributes start their preview at false so
                                    // that a value is set for them from the start.
                                    if (param.Attribute.DataType == ColumnDataType.Bool)
                                    {
                                        param.PreviewValue = false;
                                    }
                                    builder.AddParameter(child.ID, param);
                                }
                                else
                                {
                                    IParameterContainer container = child as IParameterContainer;
                                    if (container != null)
                                    {
                                        foreach (PreviewParameter param in container
                                        .GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime))
                                        {
                                            builder.AddParameter(param);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return builder.GetParameters();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override void RaiseOnContentChange(
            object content, 
            AssetContentChangeArgs args)
        {
            // After the base handling, IsOutboundRealtimeEnabled is announced again so bindings
            // re-read it once content has changed.
            base.RaiseOnContentChange(content, args);
            
            this.RaisePropertyChanged(this, "IsOutboundRealtimeEnabled",
                false);
        }

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            // The base update runs first, then the goal metric is re-resolved against the
            // adapter's current lists.
            base.UpdateFromSessionObjects(cloud);
            try
            {
                // Nothing happens unless both an adapter and a metric are set.
                if (this._GoalWebAdapter != null && this._GoalMetric != null)
                {
                    // in case the list has changed, we should find the custom state version from the new custom state list
                    IFulfillmentMetric metric = this._GoalWebAdapter.FulfillmentStates.GetState(this._GoalMetric.ID);
                    // Looks the metric up by ID among fulfilment states first and falls back to
                    // fulfilment metrics; if neither has it, the stale metric is kept unchanged.
                    if (metric == null)
                        metric = this._GoalWebAdapter.FulfillmentMetrics.GetState(this._GoalMetric.ID);

                    if (metric != null)
                    {
                        // Assigned through the property, so the new instance raises a change and
                        // reruns validation even when its ID is unchanged.
                        this.GoalMetric = metric;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }

            set
            {
                // backward compat
                bool isPub;
                // Older saved properties carry a boolean attribute: true maps to external page
                // goal, false to landing page goal, and a missing or unparsable value leaves the
                // mode untouched.
                if (value != null && value.Attribute("iPEU") != null)
                {
                    if (bool.TryParse(value.Attribute("iPEU").Value, out isPub))
                    {
                        if (isPub)
                        {
                            // Written to the field, so no change notifications or revalidation
                            // happen while loading.
                            this._GoalPublishingMode = GoalAssetPublishMode.LinkedExternalPageGoal;
                        }
                        else
                        {
                            this._GoalPublishingMode = GoalAssetPublishMode.LinkedLandingPageGoal;
                        }
                    }
                }
                // The base setter runs after the legacy mapping, with the same XML.
                base.PropertiesXML = value;
            }
        }

        #region IValidate Members

        public override List<string> ValidationIssues
        {
            get
            {
                /*
                 * Requirements:
                 * 
                 * *) Must have two or more contents         
                 *      - no empties
                 *      - no web form content
                 *      - no other goal driven assets
                 * 
                 * *) Testing specification
                 *      - at least one hour
                 *      - at most 999999 hours
                */
                List<string> results = base.ValidationIssues;

                // Fewer than two items stops the per-item checks; only the list-wide checks below
                // still run.
                if (this.ContentList.Count < 2)
                {
                    results.Add(ValidationIssue.PleaseProvideAtLeastTwoListAssets());
                }
                else
                {
                    bool hasNonMessageOrWebContent = false;
                    bool hasEmptyOrMissingElements = false;
                    bool hasNestedABTest = false;

                    // Any child whose content subtype is "Advanced" is reported once and then
                    // suppresses the per-item "not supported" message for every item.
                    if (this.ContentList.Any(c => c.Content?.SubTypeName == "Advanced"))
                    {
                        results.Add("Advanced smart assets cannot be nested in another smart asset");
                        hasNestedABTest = true;
                    }

                    double totalWeightOverrides = 0.0;
                    bool hasNonWeightedOverrides = false;

                    // Each item gets one type check, in order: empty, not message content,
                    // invalid, then not realtime enabled. Weights and trigger keys are checked for
                    // every item regardless.
                    foreach (GoalDrivenAssetItem childItem in this.ContentList)
                    {
                        if (childItem.Content == null)
                        {
                            hasEmptyOrMissingElements = true;
                        }
                        else if (childItem.Content.IsMessageContent == false)
                        {
                            hasNonMessageOrWebContent = true;
                        }
                        else if (childItem.Content.IsValid == false)
                        {
                            // Invalid dynamic content gets one summary issue, while invalid static
                            // content has each of its issues reported with the item's order.
                            if (childItem.Content.IsDynamic)
                            {
                                results.Add(ValidationIssue.TheContentIsInvalid(
                                            childItem.Content.Name));
                            }
                            else
                            {
                                foreach (
                                    string issue in
                                    childItem.Content.ValidationIssues)
                                {
                                    results.Add(ValidationIssue.ContentValidation(
                                                childItem.Order,
                                                issue));
                                }
                            }
                        }
                        else if (hasNestedABTest == false &&
                            childItem.Content.IsRealtimeSmartAssetEnabled == false)
                        {
                            results.Add("'" + childItem.Content.Name +
                                "' is not supported in goal smart assets");
                        }

                        // Items without a weight override share whatever weight the overrides
                        // leave.
                        if (childItem.WeightOverride != null)
                        {
                            totalWeightOverrides = totalWeightOverrides + childItem.WeightOverride.Value;
                        }
                        else
                        {
                            hasNonWeightedOverrides = true;
                        }

                        Guid temp;
                        // A trigger key is optional, but if given it must parse as a GUID.
                        if (!String.IsNullOrWhiteSpace(childItem.TriggerKey) && !Guid.TryParse(childItem.TriggerKey, out temp))
                        {
                            results.Add("The trigger key '" + childItem.TriggerKey + "' is not valid");
                        }
                    }

                    // Weight rules: overrides of 60 and 50 give 110, above 100; overrides of 30
                    // and 30 on every item give 60, which does not reach 100; 70 and 30 plus an
                    // item without an override give 100, leaving it no share. Overrides of 50 plus
                    // an item without one pass. Totals are compared exactly as doubles.
                    if (totalWeightOverrides > 100.0)
                    {
                        results.Add(ValidationIssue.TheSumOfAllWeightOverridesCannotExceed100());
                    }
                    else if (hasNonWeightedOverrides == false && totalWeightOverrides < 100.0)
                    {
                        results.Add(ValidationIssue.TheTotalAllocatedWeightOverridesDoNotTotal100());
                    }
                    else if (totalWeightOverrides == 100.0 && hasNonWeightedOverrides == true)
                    {
                        results.Add(ValidationIssue.ListAssetsWithNoWeightOverrideAreNotLeftWithAnyAllocation());
                    }

                    // The type errors gathered in the loop are reported once each, not per item.
                    if (hasNonMessageOrWebContent == true)
                    {
                        results.Add(PelneRex.Shared.Validation.Globalization.ValidationIssue.
                                    OnlyDigitalAssetsThatCanBeRenderedInTextAndOrHtmlContentCanBeUsed);
                    }

                    if (hasEmptyOrMissingElements == true)
                    {
                        results.Add("Please configure appropriate list assets with an asset or smart asset");
                    }
                }

                // These checks look at every embedded object, not just direct items, so forms,
                // table content or another goal asset anywhere below this one are rejected.
                List<ISerializor> embedded = ContentContainerHelper.GetAllEmbeddedObjects(this);
                if (embedded
                    .Where(item => item is WebFormContent)
                    .Any())
                {
                    results.Add(ValidationIssue.WebFormsCannotBeUsedWithinGoalDrivenAssets());
                }

                if (embedded
                    .Where(item => item is DynamicTableContent)
                    .Any())
                {
                    results.Add(ValidationIssue.TableListAssetsCannotBeUsedWithinGoalDrivenAssets());
                }

                if (embedded
                    .Where(item => item is GoalDrivenAsset)
                    .Any())
                {
                    results.Add(ValidationIssue.GoalDrivenAssetsCannotBeUsedWithinOtherGoalDrivenAssets());
                }

                // Test hours must lie from 1 to 999999; the upper check runs only when the lower
                // one passes.
                if (this._HoursInTestMode <= 0)
                {
                    results.Add(PelneRex.Shared.Validation.Globalization.ValidationIssue
                        .TheValueForNumberOfHoursInTestModeMustBeGreaterThanZero);
                }
                else if (this._HoursInTestMode > 999999)
                {
                    results.Add(PelneRex.Shared.Validation.Globalization.ValidationIssue
                        .TheValueForNumberOfHoursInTestModeMustBeLessThan999999);
                }

                if (this._DaysMonitoringDuration <= 0)
                {
                    results.Add(ValidationIssue.TheMonitoringDurationMustBeGreaterThanZeroDays());
                }

                // Tracker, metric and goal name are required only for external page goals; the
                // metric is only checked once a tracker is chosen.
                if (this._GoalPublishingMode == GoalAssetPublishMode.LinkedExternalPageGoal)
                {
                    if (this._GoalWebAdapter == null)
                    {
                        results.Add(ValidationIssue.PleaseSelectTheGoalWebTracker());
                    }
                    else if (this._GoalMetric == null)
                    {
                        results.Add(ValidationIssue.PleaseSelectTheGoalMeasurement());
                    }

                    // The name's 100-character limit is checked only when a name is present.
                    if (string.IsNullOrEmpty(this._GoalName))
                    {
                        results.Add(ValidationIssue
                            .PleaseProvideANameForTheGoalForTrackingPurposes());
                    }
                    else if (this._GoalName.Length > 100)
                    {
                        results.Add(PelneRex.Shared.Validation.Globalization.ValidationIssue
                            .TheGoalNameMustNotExceed100CharactersInLength);
                    }
                }

                return results;
            }
        }

        #endregion
        
        /// <summary>
        /// Describes the goal results table in the main database under the query generator's write
        /// schema, with each column's database type taken from the generator; a new description is
        /// built on every call and nothing here reads or writes the table.
        /// </summary>
        public static DatabaseTable GetGoalResultsTable(IQueryGenerator queryGenerator)
        {
            DatabaseTable resultsTable = new DatabaseTable()
            {
                DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                TableName = "NORTALIA_GoalAssets",
                Schema = queryGenerator.WriteSchema
            };
            resultsTable.AddColumn("VisitorID", ColumnDataType.String,
                queryGenerator.GetDatabaseType(ColumnDataType.String, 36, false), 0);
            resultsTable.AddColumn("PageInstanceID", ColumnDataType.Integer,
                queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
            resultsTable.AddColumn("ContentID", ColumnDataType.String,
                queryGenerator.GetDatabaseType(ColumnDataType.String, 36, false), 0);
            resultsTable.AddColumn("VisitDate", ColumnDataType.DateTimeOffset,
                queryGenerator.GetDatabaseType(ColumnDataType.DateTimeOffset, 0, false), 0);
            resultsTable.AddColumn("ContentIndex", ColumnDataType.Integer,
                queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
            resultsTable.AddColumn("GoalSuccess", ColumnDataType.Integer,
                queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
            resultsTable.AddColumn("IsTest", ColumnDataType.Integer,
                queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
            resultsTable.AddColumn("Mode", ColumnDataType.String,
                queryGenerator.GetDatabaseType(ColumnDataType.String, 50, false), 0);
            resultsTable.AddColumn("Profile", ColumnDataType.String,
                queryGenerator.GetDatabaseType(ColumnDataType.String, 10000, true), 0);
            return resultsTable;
        }
    }
}
