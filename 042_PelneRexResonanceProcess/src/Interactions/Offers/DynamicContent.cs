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
}
