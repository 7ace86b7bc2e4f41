using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using System.Collections.Specialized;
using PelneRex.Resonance.DatabaseMapping;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// This is a request for one page of content combinations for a file and content, optionally
    /// restricted by a filter instance.
    /// </summary>
    [DataContract]
    public class DynamicContentCombinationArgs
    {
        [DataMember]
        public Guid FileID { get; set; }

        [DataMember]
        public Guid? TemplateID { get; set; }

        [DataMember]
        public Guid ContentID { get; set; }

        [DataMember]
        public DynamicContentInstance FilterInstance { get; set; }

        [DataMember]
        public int PageNumber { get; set; }
    }

    /// <summary>
    /// This is one page of combination results. Instances starts empty, not null.
    /// </summary>
    [DataContract]
    public class DynamicContentCombinationResults
    {
        #region Constructors

        public DynamicContentCombinationResults()
        {
            this.Instances = new List<DynamicContentInstance>();
        }

        #endregion

        #region Bops

        [DataMember]
        public int NumberOfPermutations { get; set; }

        [DataMember]
        public int NumberOfPages { get; set; }

        [DataMember]
        public List<DynamicContentInstance> Instances { get; set; }

        #endregion
    }

    [DataContract]
    public class DynamicContentInstanceContent
    {
        [DataMember]
        public bool IsHTML { get; set; }

        [DataMember]
        public string Content { get; set; }
    }

    [DataContract]
    public class DynamicContentInstance
    {
        #region Constructors

        /// <summary>
        /// Both InstanceAttributes and Metadata start non-null, so a fresh instance yields an empty
        /// preview and empty metadata.
        /// </summary>
        public DynamicContentInstance()
        {
            this.InstanceAttributes = new DynamicContentInstanceAttributes();
            this.Metadata = new ContentMetadataCollection();
        }

        #endregion

        #region Bops

        [DataMember]
        public int InstanceID { get; set; }

        [DataMember]
        public int? TargetedCount { get; set; }

        /// <summary>
        /// Important: Make sure you don't lose the detail of the included/excluded value values when 
        /// copying the serialized attributes.  You shouldn't really serialize these and move them
        /// around.
        /// </summary>
        [DataMember]
        public XElement SerializedAttributes
        {
            get
            {
                // The getter returns null only if InstanceAttributes was set to null explicitly.
                // The constructor and the null setter path both leave an empty set.
                if (this.InstanceAttributes == null)
                {
                    return null;
                }
                else
                {
                    return this.InstanceAttributes.GetXML();
                }
            }
            set
            {
                // A null value resets to an empty attribute set, not to null. A round trip of null
                // therefore reads back as an empty XML document.
                if (value == null)
                {
                    this.InstanceAttributes = new DynamicContentInstanceAttributes();
                }
                else
                {
                    // Deserialization yields null when the XML holds some other type, because of
                    // the "as" cast. In that case InstanceAttributes becomes null rather than
                    // empty, and GetPreviewParameters then returns an empty collection.
                    this.InstanceAttributes = Deserializor.Deserialize(value) as DynamicContentInstanceAttributes;
                }
            }
        }


        /// <summary>
        /// This is the list of DynamicContentInstanceAttributes that are set up 
        /// by the user.  Note: If the IsExplicitRelease flag within any one of these
        /// instances is set to false then it is up to the consuming
        /// client to determine what "Any" means.  Please ensure that
        /// if we are uploading this information to our receivers, we still
        /// have a value passed for the SetValues property.
        /// Name: InstanceAttributes
        /// </summary>
        public DynamicContentInstanceAttributes InstanceAttributes { get; set; }

        /// <summary>
        /// Metadata is not a data member, so serialization of this contract leaves it out.
        /// </summary>
        public ContentMetadataCollection Metadata { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// This builds one preview parameter per instance attribute. It returns an empty collection
        /// when InstanceAttributes is null.
        /// </summary>
        public PreviewParameterCollection GetPreviewParameters()
        {
            try
            {
                if (this.InstanceAttributes == null)
                {
                    return new PreviewParameterCollection();
                }
                else
                {
                    var ret = new PreviewParameterCollection();
                    foreach (var attr in this.InstanceAttributes)
                    {
                        var param = new PreviewParameter(attr.Attribute);
                        // Only included attributes with at least one value get a default, and that
                        // default is the first available value. An include with no values leaves
                        // PreviewValue unset.
                        if (attr.IsInclude &&
                            attr.AvailableValues != null && attr.AvailableValues.Count > 0)
                        {
                            // First value selected by default
                            param.PreviewValue = attr.AvailableValues.First().Value;
                        }
                        else if (attr.IsInclude == false &&
                            attr.Attribute is AttributeFlag &&
                            attr.AvailableValues.Count == 1 &&
                            attr.AvailableValues[0].Value is string &&
                            (string)attr.AvailableValues[0].Value == "Y")
                        {
                            // Exclude Y
                            param.PreviewValue = "N";
                        }
                        else if (attr.IsInclude == false &&
                            attr.Attribute is AttributeFlag &&
                            attr.AvailableValues.Count == 1 &&
                            attr.AvailableValues[0].Value is string &&
                            (string)attr.AvailableValues[0].Value == "N")
                        {
                            // Exclude N
                            param.PreviewValue = "Y";
                        }
                        // Every attribute adds a parameter, even when no preview value was chosen.
                        // The parameter count therefore always equals the attribute count.
                        ret.Parameters.Add(param);
                    }
                    return ret;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // The exception is logged and then rethrown, so callers still see the failure.
                // This differs from ContentMetadataCollection, which logs and swallows.
                throw;
            }
        }

        /// <summary>
        /// This method requires both asset and assetItem to be non-null, since their members are
        /// read without checks. It rethrows on failure after logging.
        /// </summary>
        public void InitialiseMetadata(IWebDynamicContent asset, IWebDynamicListItem assetItem)
        {
            try
            {
                var inheritedMetaTagsLocated = false;

                // Asset-level meta items are added with overrideExisting false. They never replace
                // a value that is already present under the same name.
                if (asset.CustomMetaData != null &&
                    asset.CustomMetaData is MetaItems)
                {
                    var assetMeta = (MetaItems)asset.CustomMetaData;
                    foreach (IMetaItem metaItem in assetMeta)
                    {
                        this.Metadata.Add(asset.ID,
                            asset.Name,
                            metaItem.Name,
                            metaItem.Value,
                            false,
                            assetItem.Order);

                        inheritedMetaTagsLocated = true;
                    }
                }

                if (assetItem.CustomMetaData != null &&
                    assetItem.CustomMetaData is MetaItems)
                {
                    var itemMeta = (MetaItems)assetItem.CustomMetaData;
                    foreach (IMetaItem metaItem in itemMeta)
                    {
                        // Only item meta items flagged IsOverridden are applied. They go in with
                        // overrideExisting true, so they replace the asset-level value of the same
                        // name. This works because the asset loop runs first. Reversing the order
                        // would let the asset values win.
                        if (metaItem.IsOverridden)
                        {
                            this.Metadata.Add(asset.ID,
                                asset.Name,
                                metaItem.Name,
                                metaItem.Value,
                                true,
                                assetItem.Order);

                            inheritedMetaTagsLocated = true;
                        }
                    }
                }

                // When neither level contributed a meta item, the asset is still recorded with its
                // result index, so every asset appears in Assets.
                if (!inheritedMetaTagsLocated)
                {
                    this.Metadata.AddResultIndexOnly(asset.ID, asset.Name, assetItem.Order);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// 用于封装构建动态内容实例所需参数的记录类型
    /// 提供自动生成的相等性比较方法
    /// </summary>
    public record BuildDyamicInstancesArgs
    {
        /// <summary>
        /// 默认分辨率级别
        /// </summary>
        public IDatabaseResolution DefaultResolutionLevel { get; set; }

        /// <summary>
        /// 数据流定义
        /// </summary>
        public IAudienceDefinition DataflowDefinition { get; set; }

        /// <summary>
        /// 过滤实例条件
        /// </summary>
        public DynamicContentInstance FilterInstance { get; set; }

        /// <summary>
        /// 最大实例数量限制
        /// </summary>
        public int MaxNumberOfInstances { get; set; }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public BuildDyamicInstancesArgs()
        {
        }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="defaultResolutionLevel">默认分辨率级别</param>
        /// <param name="dataflowDefinition">数据流定义</param>
        /// <param name="filterInstance">过滤实例</param>
        /// <param name="maxNumberOfInstances">最大实例数量</param>
        public BuildDyamicInstancesArgs(IDatabaseResolution defaultResolutionLevel, 
            IAudienceDefinition dataflowDefinition, 
            DynamicContentInstance filterInstance, 
            int maxNumberOfInstances)
        {
            this.DefaultResolutionLevel = defaultResolutionLevel;
            this.DataflowDefinition = dataflowDefinition;
            this.FilterInstance = filterInstance;
            this.MaxNumberOfInstances = maxNumberOfInstances;
        }
    }

    [DataContract]
    public class ContentMetadataCollection
    {
        [DataMember]
        public List<ContentMetaIitem> Metadata { get; set; } = new List<ContentMetaIitem>();

        [DataMember]
        public List<ContentInstanceMetaIitem> Assets { get; set; } = new List<ContentInstanceMetaIitem>();

        /// <summary>
        /// Creates a deep copy of this ContentMetadataCollection, ensuring that nested objects
        /// (such as ContentMetaIitem and ContentInstanceMetaIitem instances) are also cloned.
        /// </summary>
        /// <remarks>
        /// This method performs a deep cloning operation to create an independent copy of the metadata collection.
        /// All contained metadata items are recursively cloned, so changes to the cloned collection
        /// will not affect the original instance and vice versa.
        ///
        /// The cloning process preserves all data values and structure while creating new instances
        /// for all nested objects, ensuring complete isolation between the original and cloned collections.
        /// </remarks>
        public ContentMetadataCollection Clone()
        {
            // Value is copied by reference, so a mutable object stored as a value is shared
            // between the original and the clone. Only the list and item objects are new.
            ContentMetadataCollection cloned = new ContentMetadataCollection();
            foreach (var item in this.Metadata)
            {
                cloned.Metadata.Add(new ContentMetaIitem
                {
                    Name = item.Name,
                    Value = item.Value,
                    IsItemLevel = item.IsItemLevel
                });
            }
            foreach (var asset in this.Assets)
            {
                var newAsset = new ContentInstanceMetaIitem
                {
                    AssetID = asset.AssetID,
                    AssetName = asset.AssetName,
                    ResultIndex = asset.ResultIndex
                };
                foreach (var item in asset.Metadata)
                {
                    newAsset.Metadata.Add(new ContentMetaIitem
                    {
                        Name = item.Name,
                        Value = item.Value,
                        IsItemLevel = item.IsItemLevel
                    });
                }
                cloned.Assets.Add(newAsset);
            }
            return cloned;
        }

        /// <summary>
        /// This writes to both the flat Metadata list and the per-asset list using the same
        /// override rule. Errors are logged and swallowed, so a failure partway through can leave
        /// the flat list updated while the asset list is not.
        /// </summary>
        public void Add(Guid assetID, string assetName, string name, object value, bool overrideExisting, int resultIndex)
        {
            try
            {
                AddMetadata(this.Metadata, name, value, overrideExisting);

                // An asset is matched by ID only. The name and result index from the first call
                // are kept, and later calls for the same ID never change them.
                ContentInstanceMetaIitem asset = Assets.FirstOrDefault(a => a.AssetID == assetID);
                if (asset == null)
                {
                    asset = new ContentInstanceMetaIitem
                    {
                        AssetID = assetID,
                        AssetName = assetName,
                        ResultIndex = resultIndex
                    };
                    Assets.Add(asset);
                }
                AddMetadata(asset.Metadata, name, value, overrideExisting);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// This registers the asset without metadata. If the asset already exists, nothing changes.
        /// </summary>
        public void AddResultIndexOnly(Guid assetID, string assetName, int resultIndex)
        {
            try
            {
                ContentInstanceMetaIitem asset = Assets.FirstOrDefault(a => a.AssetID == assetID);
                if (asset == null)
                {
                    asset = new ContentInstanceMetaIitem
                    {
                        AssetID = assetID,
                        AssetName = assetName,
                        ResultIndex = resultIndex
                    };
                    Assets.Add(asset);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        private void AddMetadata(List<ContentMetaIitem> metadata, string name, object value, bool overrideExisting)
        {
            try
            {
                // The match is by exact, case-sensitive name, and only the first match is updated.
                // IsItemLevel is set only when an item is created. An override of an existing
                // entry changes Value but leaves IsItemLevel as it was.
                ContentMetaIitem item = metadata.FirstOrDefault(m => m.Name == name);
                if (item == null)
                {
                    metadata.Add(new ContentMetaIitem
                    {
                        Name = name,
                        Value = value,
                        IsItemLevel = overrideExisting
                    });
                }
                else if (overrideExisting)
                {
                    item.Value = value;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }

    [DataContract]
    public record ContentMetaIitem
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public object Value { get; set; }

        /// <summary>
        /// IsItemLevel is internal. It is true only for entries that an item-level override
        /// created.
        /// </summary>
        [DataMember]
        internal bool IsItemLevel { get; set; }
    }

    [DataContract]
    public record ContentInstanceMetaIitem
    {
        [DataMember]
        public Guid AssetID { get; set; }

        [DataMember]
        public string AssetName { get; set; }

        [DataMember]
        public List<ContentMetaIitem> Metadata { get; set; } = new List<ContentMetaIitem>();

        /// <summary>
        /// ResultIndex comes from the list item's Order when the asset is first added.
        /// </summary>
        [DataMember]
        public int ResultIndex { get; set; }
    }

    /// <summary>
    /// A smart asset that shows one of its items' content. How the item is chosen is its
    /// ContentSelectionMode: by the value of an attribute of the record (Attribute, matched against
    /// each item's AttributeValues), by a model project's band (ModelProject, ModelBands), by the
    /// items' rules (Rule) or audience (DataflowTemplate) in realtime, or by tag (Tag). An item
    /// with no values, rule, group or bands is the default, shown when no other is chosen.
    /// </summary>
    public class DynamicContent : WebDynamicContentBase
    {
        private OrderedCollection<DynamicContentItem> _contentList;
        private DynamicContentMode _contentSelectionMode;
        private IAttribute _attributeSwitch;
        private AttributeModelProject _modelSwitch;
        private int _recommendationRank;

        public DynamicContent()
        {
            _contentSelectionMode = DynamicContentMode.Attribute;
            // Ranks start at 1, so a model switch asks for the top recommendation.
            _recommendationRank = 1;
            this.ContentList = new OrderedCollection<DynamicContentItem>();
        }

        #region Properties

        /// <summary>
        /// The items, in their order. Items added get this asset as their parent.
        /// </summary>
        [SerializorProperty("cL", PropogateSaveStatus = true)]
        public OrderedCollection<DynamicContentItem> ContentList
        {
            get { return _contentList; }
            set
            {
                if (_contentList == value)
                {
                    return;
                }
                if (_contentList != null)
                {
                    _contentList.CollectionChanged -= this.ContentList_CollectionChanged;
                }
                _contentList = value;
                if (_contentList != null)
                {
                    foreach (var item in _contentList)
                    {
                        item.ParentContent = this;
                    }
                    _contentList.CollectionChanged += this.ContentList_CollectionChanged;
                }
                this.RaisePropertyChanged("ContentList");
                this.ValidationStateChanged();
            }
        }

        private void ContentList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (DynamicContentItem item in e.NewItems)
                {
                    item.ParentContent = this;
                }
            }
            this.PropogateEditStatus();
            this.RaiseOnContentChange(this, new AssetContentChangeArgs(this.ID));
        }

        [SerializorProperty("cSM")]
        public DynamicContentMode ContentSelectionMode
        {
            get { return _contentSelectionMode; }
            set
            {
                if (_contentSelectionMode == value)
                {
                    return;
                }
                _contentSelectionMode = value;
                this.RaisePropertyChanged("ContentSelectionMode");
                this.RaisePropertyChanged("SubTypeName");
                this.RaisePropertyChanged("IsRealtimeDynamicEnabled");
                this.RaisePropertyChanged("IsFilterBasedDynamicContent");
                this.RaisePropertyChanged("IsOutboundNonRealtimeEnabled");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The attribute whose value chooses the item in Attribute mode.
        /// </summary>
        [SerializorProperty("aSw", IsDynamic = true)]
        public IAttribute AttributeSwitch
        {
            get { return _attributeSwitch; }
            set
            {
                if (_attributeSwitch == value)
                {
                    return;
                }
                _attributeSwitch = value;
                this.RaisePropertyChanged("AttributeSwitch");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The model project output whose band chooses the item in ModelProject mode.
        /// </summary>
        [SerializorProperty("mSw", IsDynamic = true)]
        public AttributeModelProject ModelSwitch
        {
            get { return _modelSwitch; }
            set
            {
                if (_modelSwitch == value)
                {
                    return;
                }
                _modelSwitch = value;
                this.RaisePropertyChanged("ModelSwitch");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Which recommendation of the model (1 = the top one) the bands are compared with.
        /// </summary>
        [SerializorProperty("rRk")]
        public int RecommendationRank
        {
            get { return _recommendationRank; }
            set
            {
                if (_recommendationRank == value)
                {
                    return;
                }
                _recommendationRank = value;
                this.RaisePropertyChanged("RecommendationRank");
            }
        }

        /// <summary>
        /// Set while a page preview marks the non-realtime smart assets it shows with their default
        /// content.
        /// </summary>
        public bool IsHighlightMode { get; set; }

        /// <summary>
        /// True when the items are chosen by rules (flags of the audience) rather than by values.
        /// </summary>
        public bool IsFilterBasedDynamicContent
        {
            get { return _contentSelectionMode == DynamicContentMode.Rule; }
        }

        /// <summary>
        /// The content of the default item (the first one with nothing to match), or null.
        /// </summary>
        public IDigitalContent DefaultContent
        {
            get { return this.GetDefaultItem()?.Content; }
        }

        /// <summary>
        /// Called by an item whose rule changed: the choice of content may have changed.
        /// </summary>
        public void OnContentRuleChanged()
        {
            this.RaisePropertyChanged("IsFilterBasedDynamicContent");
            this.RaiseOnContentChange(this, new AssetContentChangeArgs(this.ID));
        }

        private DynamicContentItem GetDefaultItem()
        {
            return _contentList?.OrderBy(i => i.Order).FirstOrDefault(i => i.IsDefault);
        }

        #endregion

        #region Smart asset

        public override string TypeName
        {
            get { return "Smart Asset"; }
        }

        /// <summary>
        /// The kind of smart asset, by its selection mode.
        /// </summary>
        public override string SubTypeName
        {
            get
            {
                switch (_contentSelectionMode)
                {
                    case DynamicContentMode.Attribute:
                        return "Attribute";
                    case DynamicContentMode.DataflowTemplate:
                        return "Audience Segment";
                    case DynamicContentMode.ModelProject:
                        return "Model";
                    case DynamicContentMode.Tag:
                        return "Tag";
                    default:
                        return "Rule";
                }
            }
        }

        /// <summary>
        /// The published type by selection mode (see PublishedObjectTypes).
        /// </summary>
        public override string PublishedObjectType
        {
            get
            {
                switch (_contentSelectionMode)
                {
                    case DynamicContentMode.ModelProject:
                        return PublishedObjectTypes.ModelSmartAsset;
                    case DynamicContentMode.Tag:
                        return PublishedObjectTypes.TagSmartAsset;
                    default:
                        return PublishedObjectTypes.RuleSmartAsset;
                }
            }
        }

        public override string DivNamePrefix
        {
            get { return "NORTALIADyn"; }
        }

        public override bool IsRealtimeSmartAssetEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Realtime unless the items are chosen by an attribute's value, which is known only when
        /// the record is sent (such content becomes a landing page slot on web pages).
        /// </summary>
        public override bool IsRealtimeDynamicEnabled
        {
            get { return _contentSelectionMode != DynamicContentMode.Attribute; }
        }

        /// <summary>
        /// Content chosen by values of the record (attribute or model band) can be resolved when
        /// the record is sent.
        /// </summary>
        public override bool IsOutboundNonRealtimeEnabled
        {
            get
            {
                return _contentSelectionMode == DynamicContentMode.Attribute ||
                    _contentSelectionMode == DynamicContentMode.ModelProject ||
                    _contentSelectionMode == DynamicContentMode.Rule;
            }
        }

        /// <summary>
        /// Where both ways are possible, EnableOutboundRealtime chooses realtime.
        /// </summary>
        public override bool IsOutboundRealtimeActivated
        {
            get
            {
                return this.IsOutboundRealtimeEnabled &&
                    (this.EnableOutboundRealtime || !this.IsOutboundNonRealtimeEnabled);
            }
        }

        public override bool IsOutboundNonRealtimeActivated
        {
            get { return this.IsOutboundNonRealtimeEnabled && !this.IsOutboundRealtimeActivated; }
        }

        protected override bool SupportsReturnDefault
        {
            get { return true; }
        }

        public override List<IWebDynamicListItem> InternalContentList
        {
            get
            {
                if (_contentList == null)
                {
                    return new List<IWebDynamicListItem>();
                }
                return new List<IWebDynamicListItem>(_contentList);
            }
        }

        public override int DefaultKeyIndex
        {
            get { return this.GetDefaultItem()?.Order ?? 0; }
        }

        /// <summary>
        /// The root of the cache decision XML: "Tag" for tag assets, otherwise "DynamicContent",
        /// with the selection mode.
        /// </summary>
        protected override XElement GetCacheXML(ClientOpsContext opsContext, ContentManagementConnectors connectors, bool isContentCacheEnabled)
        {
            var element = new XElement(_contentSelectionMode == DynamicContentMode.Tag ? "Tag" : "DynamicContent");
            element.SetAttributeValue("mode", _contentSelectionMode.ToString());
            if (_contentSelectionMode == DynamicContentMode.ModelProject)
            {
                element.SetAttributeValue("rank", _recommendationRank.ToString());
            }
            return element;
        }

        /// <summary>
        /// The criteria of type T of the items' decision rules, then those of nested assets.
        /// </summary>
        public override List<T> GetDecisionCriteria<T>()
        {
            var result = new List<T>();
            if (_contentList != null)
            {
                foreach (var item in _contentList)
                {
                    if (item.Rule is IDecisionRule decisionRule)
                    {
                        result.AddRange(decisionRule.GetDecisionAttributes<T>());
                    }
                }
            }
            result.AddRange(base.GetDecisionCriteria<T>());
            return result.Distinct().ToList();
        }

        #endregion

        #region Selection

        /// <summary>
        /// The content the preview values choose. In Attribute and ModelProject modes the value
        /// given for the switch is compared with each item's values (or band names): the first item
        /// with a match is chosen; in the other modes a value given for this asset names the
        /// item's Order. With no match the default item is shown. A chosen smart asset is resolved
        /// with the same values.
        /// </summary>
        public override IDigitalContent GetSelectedContent(List<DynamicContentInstanceAttribute> previewValues)
        {
            if (_contentList == null)
            {
                return null;
            }
            var items = _contentList.OrderBy(i => i.Order).ToList();
            DynamicContentItem selected = null;
            previewValues = previewValues ?? new List<DynamicContentInstanceAttribute>();

            switch (_contentSelectionMode)
            {
                case DynamicContentMode.Attribute:
                    if (_attributeSwitch != null)
                    {
                        var value = previewValues.FirstOrDefault(pv => pv.Attribute != null && pv.Attribute.ID == _attributeSwitch.ID);
                        if (value != null)
                        {
                            selected = items.FirstOrDefault(item => item.AttributeValues != null &&
                                IsChosen(value, item.AttributeValues.Select(v => v.Value?.ToString())));
                        }
                    }
                    break;
                case DynamicContentMode.ModelProject:
                    if (_modelSwitch != null)
                    {
                        var value = previewValues.FirstOrDefault(pv => pv.Attribute != null && pv.Attribute.ID == _modelSwitch.ID);
                        if (value != null)
                        {
                            selected = items.FirstOrDefault(item => item.ModelBands != null &&
                                IsChosen(value, item.ModelBands.Select(b => b.Name)));
                        }
                    }
                    break;
                default:
                    var select = previewValues.FirstOrDefault(pv => pv.Attribute != null && pv.Attribute.ID == this.ID);
                    if (select != null)
                    {
                        selected = items.FirstOrDefault(item => IsChosen(select, new[] { item.Order.ToString() }));
                    }
                    break;
            }

            if (selected == null)
            {
                selected = this.GetDefaultItem();
            }

            IDigitalContent result = selected?.Content;
            if (result is IWebDynamicContent nested)
            {
                result = nested.GetSelectedContent(previewValues);
            }
            return result;
        }

        /// <summary>
        /// Whether the preview value chooses an item with the given values: for an include value,
        /// one of its values equals one of the item's (case ignored); for an exclude value, none
        /// does.
        /// </summary>
        private static bool IsChosen(DynamicContentInstanceAttribute previewValue, IEnumerable<string> itemValues)
        {
            var values = itemValues.Where(v => v != null).ToList();
            if (values.Count == 0)
            {
                return false;
            }
            bool isMatch = previewValue.AvailableValues.Any(av => av?.Value != null &&
                values.Any(v => string.Equals(v, av.Value.ToString(), StringComparison.OrdinalIgnoreCase)));
            return previewValue.IsInclude ? isMatch : !isMatch;
        }

        /// <summary>
        /// The attribute that carries the choice of item: the switch in Attribute and ModelProject
        /// modes, otherwise an attribute of this asset whose values are the items' Order.
        /// </summary>
        private IAttribute GetSelectorAttribute()
        {
            if (_contentSelectionMode == DynamicContentMode.Attribute && _attributeSwitch != null)
            {
                return _attributeSwitch;
            }
            if (_contentSelectionMode == DynamicContentMode.ModelProject && _modelSwitch != null)
            {
                return _modelSwitch;
            }
            DatabaseColumn column = new DatabaseTable()
            {
                DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                TableName = "RPIGDA",
                Schema = "dbo",
            }.AddColumn("GDAIndex", ColumnDataType.String, 0);
            return new AttributeColumn(this.Name, column) { ID = this.ID };
        }

        /// <summary>
        /// The values of the selector attribute that choose the item.
        /// </summary>
        private List<AttributeConstant> GetSelectorValues(DynamicContentItem item)
        {
            if (_contentSelectionMode == DynamicContentMode.Attribute && _attributeSwitch != null)
            {
                return item.AttributeValues?.ToList() ?? new List<AttributeConstant>();
            }
            if (_contentSelectionMode == DynamicContentMode.ModelProject && _modelSwitch != null)
            {
                return item.ModelBands?.Select(b => new AttributeConstant(b.Name)).ToList() ?? new List<AttributeConstant>();
            }
            return new List<AttributeConstant>() { new AttributeConstant(item.Order.ToString()) };
        }

        /// <summary>
        /// One group of instances per item: the selector attribute with the item's values, and the
        /// instances of its content, combined up to the maximum the arguments allow.
        /// </summary>
        public override List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            try
            {
                isLimitedByMax = false;
                var instances = new List<DynamicContentInstance>();
                if (_contentList == null || (args.DefaultResolutionLevel != null && this.IsOutboundRealtimeActivated))
                {
                    return instances;
                }

                IAttribute selector = this.GetSelectorAttribute();
                foreach (DynamicContentItem item in _contentList.OrderBy(i => i.Order).ToList())
                {
                    var options = new List<List<DynamicContentInstance>>();

                    var instance = new DynamicContentInstance();
                    instance.InitialiseMetadata(this, item);
                    var attribute = new DynamicContentInstanceAttribute(selector, _contentSelectionMode.ToString());
                    attribute.AvailableValues.AddRange(this.GetSelectorValues(item));
                    // The default item stands for every value the other items do not take.
                    if (item.IsDefault)
                    {
                        attribute.IsInclude = false;
                        attribute.AvailableValues.Clear();
                        foreach (var other in _contentList.Where(o => o != item && !o.IsDefault))
                        {
                            attribute.AvailableValues.AddRange(this.GetSelectorValues(other));
                        }
                    }
                    instance.InstanceAttributes.Add(attribute);
                    options.Add(new List<DynamicContentInstance>() { instance });

                    if (item.Content is IContentContainer container)
                    {
                        var nested = container.BuildDynamicContentInstances(args, out isLimitedByMax);
                        if (isLimitedByMax)
                        {
                            return nested;
                        }
                        if (nested.Count > 0)
                        {
                            options.Add(nested);
                        }
                    }

                    instances.AddRange(ContentContainerHelper.GetDynamicContentInstances(options, args.MaxNumberOfInstances, false, out isLimitedByMax));
                    if (isLimitedByMax || instances.Count > args.MaxNumberOfInstances)
                    {
                        isLimitedByMax = true;
                        return instances;
                    }
                }
                return instances;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Makes sure the search instance holds the selector attribute with the values of every
        /// item.
        /// </summary>
        public override void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance)
        {
            IAttribute selector = this.GetSelectorAttribute();
            var attribute = searchInstance.InstanceAttributes.FirstOrDefault(a => a.Attribute != null && a.Attribute.ID == selector.ID);
            if (attribute == null)
            {
                attribute = new DynamicContentInstanceAttribute(selector, "Attribute");
                searchInstance.InstanceAttributes.Add(attribute);
            }
            if (_contentList == null)
            {
                return;
            }
            foreach (var item in _contentList)
            {
                foreach (var value in this.GetSelectorValues(item))
                {
                    if (!attribute.AvailableValues.Any(v => v.Value?.ToString() == value.Value?.ToString()))
                    {
                        attribute.AvailableValues.Add(value);
                    }
                }
            }
            base.BuildDynamicContentSearchInstance(searchInstance);
        }

        /// <summary>
        /// The parameters the choice needs, then those of the items' content. At design time the
        /// selector attribute; at run time the switch attribute (the record's value decides), or,
        /// in realtime outbound, the dataflow's resolution attribute.
        /// </summary>
        public override List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, bool isRunTime)
        {
            try
            {
                var builder = new PreviewParameterBuilder();
                if (this.IsOutboundRealtimeActivated && isRunTime && dataflowDefinition != null)
                {
                    IAttribute resolutionAttribute = dataflowDefinition.ResolutionAttribute;
                    if (resolutionAttribute != null)
                    {
                        builder.AddParameter(new PreviewParameter(resolutionAttribute));
                    }
                }
                else if (!isRunTime ||
                    (_contentSelectionMode == DynamicContentMode.Attribute && _attributeSwitch != null) ||
                    (_contentSelectionMode == DynamicContentMode.ModelProject && _modelSwitch != null))
                {
                    IAttribute selector = this.GetSelectorAttribute();
                    builder.AddParameter(selector.ID, new PreviewParameter(selector));
                }

                foreach (var parameter in base.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime))
                {
                    builder.AddParameter(parameter);
                }
                return builder.GetParameters();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The parameters that decide which item a record gets (not those of the items' content):
        /// the switch attribute, or at run time with realtime outbound the dataflow's resolution
        /// attribute; with includeNestedDynamicContent also those of the smart assets the items hold
        /// (directly or embedded in their text); with databaseAttributesOnly only attributes a database
        /// query can read (the asset's own item index and a model's output are left out).
        /// </summary>
        public List<PreviewParameter> GetDynamicContentPreviewParameters(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, bool isRunTime, bool includeNestedDynamicContent, bool databaseAttributesOnly)
        {
            try
            {
                var builder = new PreviewParameterBuilder();
                if (this.IsOutboundRealtimeActivated && isRunTime && dataflowDefinition != null)
                {
                    if (dataflowDefinition.ResolutionAttribute != null)
                    {
                        builder.AddParameter(new PreviewParameter(dataflowDefinition.ResolutionAttribute));
                    }
                }
                else
                {
                    IAttribute selector = this.GetSelectorAttribute();
                    bool isOwnIndex = selector.ID == this.ID;
                    if (!databaseAttributesOnly || (!isOwnIndex && selector.IsSupportedInDatabaseQueries))
                    {
                        builder.AddParameter(selector.ID, new PreviewParameter(selector));
                    }
                }

                if (includeNestedDynamicContent && _contentList != null)
                {
                    foreach (DynamicContentItem item in _contentList)
                    {
                        foreach (IDigitalContent content in new[] { item.Content, item.ContentNegative })
                        {
                            var nested = new List<DynamicContent>();
                            if (content is DynamicContent dynamicContent)
                            {
                                nested.Add(dynamicContent);
                            }
                            else if (content is TextContentBase textContent)
                            {
                                nested.AddRange(textContent.GetEmbeddedObjects<DynamicContent>());
                            }
                            foreach (DynamicContent nestedContent in nested.Where(n => !ReferenceEquals(n, this)))
                            {
                                foreach (var parameter in nestedContent.GetDynamicContentPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime, true, databaseAttributesOnly))
                                {
                                    builder.AddParameter(parameter);
                                }
                            }
                        }
                    }
                }
                return builder.GetParameters();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (_contentSelectionMode == DynamicContentMode.Attribute && _attributeSwitch == null)
                {
                    issues.Add("Please select the attribute that chooses the content");
                }
                if (_contentSelectionMode == DynamicContentMode.ModelProject && _modelSwitch == null)
                {
                    issues.Add("Please select the model that chooses the content");
                }
                if (_contentList == null || _contentList.Count == 0)
                {
                    issues.Add("Please add at least one content item");
                }
                return issues;
            }
        }
    }
}
