using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class DynamicContentItem : SerializorBase, IOrderedObject, IWebDynamicListItem, IFileMetaAssociation
    {
        private DynamicContent _parentContent = null;
        private IDigitalContent _content = null;
        private IDigitalContent _contentNegative = null;
        private string _triggerKey = null;
        private Guid? _listenerInteractionID = null;
        private Guid? _listenerInteractionVcid = null;
        private FileStorageItem _listenerInteractionFile = null;
        private ObservableCollection<AttributeConstant> _attributeValues = null;
        private ObservableCollection<IAttributeBand> _modelBands = null;
        private IRule _rule = null;
        private EngagementGroup _engagementGroup = null;
        private string _audienceKey = null;
        private int _order = 0;

        public DynamicContentItem()
        {
            this.AttributeValues = new ObservableCollection<AttributeConstant>();
            this.ModelBands = new ObservableCollection<IAttributeBand>();
        }

        /// <summary>
        /// The parent dynamic content object that contains this DynamicContentItem.
        /// </summary>
        [ParentSerializorObject]
        public DynamicContent ParentContent
        {
            get
            {
                return this._parentContent;
            }
            set
            {
                if (this._parentContent == value)
                    return;
                this._parentContent = value;
            }
        }

        /// <summary>
        /// The display name of the dynamic content item.
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// True if the item is the default item and can be selected if no other item is selected.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                // An item with no attribute values, rule, engagement group or model bands is the
                // default. An empty collection counts the same as a null one.
                return (this._attributeValues == null || this._attributeValues.Any() == false) &&
                    this._rule == null && 
                    this._engagementGroup == null &&
                    (this._modelBands == null || this._modelBands.Any() == false);
            }
        }

        /// <summary>
        /// The content associated with the dynamic content item.
        /// </summary>
        [SerializorProperty("cT", IsDynamic = true, PropogateSaveStatus = true)]
        public IDigitalContent Content
        {
            get
            {
                return this._content;
            }
            set
            {
                if (this._content == value)
                    return;
                // This check runs before any event handlers are detached, so a rejected value
                // leaves the current content and its subscriptions unchanged.
                if (this.CanAddContent(value) == false)
                    throw InteractionsUserException.AddingThisAssetWouldCreateCircularReference();
                // Handlers must be detached from the old content in the same way they were
                // attached. Dynamic content was wired through OnSave, and other content through
                // edit and validation monitoring. A mismatch would leave stale subscriptions.
                if (this._content != null)
                {
                    if (this._content.IsDynamic)
                    {
                        this._content.OnSave -= _Content_OnSave;
                    }
                    else
                    {
                        this.UnmonitorChildObjectEditStatusEvents(this._content);
                        this.UnmonitorChildObjectValidationStatusEvents(this._content);
                    }
                    if (this._content is IContentContainer)
                    {
                        (this._content as IContentContainer).OnContentChange -= this.DynamicContentItem_OnContentChange;
                    }
                }
                this._content = value;
                if (this._content != null)
                {
                    if (this._content.IsDynamic)
                    {
                        this._content.OnSave += _Content_OnSave;
                    }
                    else
                    {
                        this.MonitorChildObjectEditStatusEvents(this._content);
                        this.MonitorChildObjectValidationStatusEvents(this._content);
                    }
                    if (this._content is IContentContainer)
                    {
                        (this._content as IContentContainer).OnContentChange += DynamicContentItem_OnContentChange;
                    }
                }
                this.RaisePropertyChanged("Content");
                // The parent is told that the content changed, and the event args carry this
                // item's ID.
                if (this._parentContent != null)
                {
                    this._parentContent.RaiseOnContentChange(this, new AssetContentChangeArgs(this.ID));
                }
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The content associated with the dynamic content item.
        /// </summary>
        [SerializorProperty("cTN", IsDynamic = true, PropogateSaveStatus = true)]
        public IDigitalContent ContentNegative
        {
            get
            {
                return this._contentNegative;
            }
            set
            {
                if (this._contentNegative == value)
                    return;
                if (this.CanAddContent(value) == false)
                    throw InteractionsUserException.AddingThisAssetWouldCreateCircularReference();
                if (this._contentNegative != null)
                {
                    if (this._contentNegative.IsDynamic)
                    {
                        this._contentNegative.OnSave -= _Content_OnSave;
                    }
                    else
                    {
                        this.UnmonitorChildObjectEditStatusEvents(this._contentNegative);
                        this.UnmonitorChildObjectValidationStatusEvents(this._contentNegative);
                    }
                    if (this._contentNegative is IContentContainer)
                    {
                        (this._contentNegative as IContentContainer).OnContentChange -= this.DynamicContentItem_OnContentChange;
                    }
                }
                this._contentNegative = value;
                if (this._contentNegative != null)
                {
                    if (this._contentNegative.IsDynamic)
                    {
                        this._contentNegative.OnSave += _Content_OnSave;
                    }
                    else
                    {
                        this.MonitorChildObjectEditStatusEvents(this._contentNegative);
                        this.MonitorChildObjectValidationStatusEvents(this._contentNegative);
                    }
                    if (this._contentNegative is IContentContainer)
                    {
                        (this._contentNegative as IContentContainer).OnContentChange += DynamicContentItem_OnContentChange;
                    }
                }
                this.RaisePropertyChanged("ContentNegative");
                if (this._parentContent != null)
                {
                    this._parentContent.RaiseOnContentChange(this, new AssetContentChangeArgs(this.ID));
                }
                this.ValidationStateChanged();
            }
        }

        private void DynamicContentItem_OnContentChange(object sender, AssetContentChangeArgs e)
        {
            if (this._parentContent != null)
            {
                // The event is passed on only when AddAssetID accepts this item's ID. This stops a
                // change from circling forever through nested containers that reference each
                // other.
                if (e.AddAssetID(this.ID))
                {
                    this._parentContent.RaiseOnContentChange(sender, e);
                }
            }
        }

        private void _Content_OnSave(object sender, EventArgs e)
        {
            if (this._parentContent != null)
            {
                this._parentContent.RaiseOnContentChange(sender, new AssetContentChangeArgs(this.ID));
            }
        }

        /// <summary>
        /// Used to record the trigger key for click tracking via custom HTML snippet.
        /// </summary>
        [SerializorProperty("trKey")]
        public string TriggerKey
        {
            get
            {
                return this._triggerKey;
            }
            set
            {
                if (this._triggerKey == value)
                    return;
                this._triggerKey = value;
                this.RaisePropertyChanged("TriggerKey");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Used to record the listener interaction ID selected for this offer item.
        /// </summary>
        [SerializorProperty("lIId")]
        public Guid? ListenerInteractionID
        {
            get
            {
                return this._listenerInteractionID;
            }
            set
            {
                if (this._listenerInteractionID == value)
                    return;
                this._listenerInteractionID = value;
                this.RaisePropertyChanged("ListenerInteractionID");
            }
        }

        /// <summary>
        /// This property shares the "lIId" serialization key with ListenerInteractionID, so both
        /// map to the same stored value.
        /// </summary>
        [SerializorProperty("lIId")]
        public Guid? ListenerInteractionVCID
        {
            get
            {
                return this._listenerInteractionVcid;
            }
            set
            {
                if (this._listenerInteractionVcid == value)
                    return;
                this._listenerInteractionVcid = value;
                this.RaisePropertyChanged("ListenerInteractionVCID");
            }
        }

        public FileStorageItem ListenerInteractionFile
        {
            get
            {
                return this._listenerInteractionFile;
            }
            set
            {
                if (this._listenerInteractionFile == value)
                    return;
                this._listenerInteractionFile = value;
                if (this._listenerInteractionFile == null)
                {
                    this._listenerInteractionID = null;
                    this._listenerInteractionVcid = null;
                }
                else
                {
                    // Keeping the two IDs in step with the file means the serialized "lIId" value
                    // always matches the chosen file, and clearing the file clears both IDs.
                    this._listenerInteractionID = this._listenerInteractionFile.ID;
                    this._listenerInteractionVcid = this._listenerInteractionFile.VersionControlID;
                }
                this.RaisePropertyChanged("ListenerInteractionFile");
            }
        }
        
        /// <summary>
        /// This method is used to verify that the given content is not going to result in circular inherited content properties.
        /// This isn't fool proof but is better than mis-configuring an inheritance structure.
        /// </summary>
        /// <param name="content">The new content that is being added.</param>
        /// <returns>True if this is a valid staructure.</returns>
        public bool CanAddContent(IDigitalContent content)
        {
            // A null content, or an item not yet attached to a parent, always passes, because
            // there is no parent ID to compare against.
            if (content == null || this.ParentContent == null)
                return true;

            // If the content being added is the same as the parent content then exit.
            if (this.ParentContent.ID == content.ID)
                return false;

            // If the content is a container, verify that the container can embed the parent asset.
            if (content is IContentContainer && 
                ((IContentContainer)content).CanEmbedObject(this.ParentContent.ID) == false)
                return false;

            // If the content is an ExternalFileObject then the InLine properties may have already encapsulated
            // another content asset that is a container.  We need to enumerate all those dependent objects
            // and ensure that none of them have the current ParentContent as an ID.
            if (content is ExternalFileObject && ((ExternalFileObject)content).FileReferences != null)
            {
                // Only the file references one level deep are checked. Any reference that is the
                // parent itself, or a container that refuses to embed the parent, blocks the add.
                return !((ExternalFileObject)content).FileReferences.Any(b => b.ID == this.ParentContent.ID ||
                    (b is IContentContainer && ((IContentContainer)b).CanEmbedObject(this.ParentContent.ID) == false));
            }

            return true;
        }
                
        /// <summary>
        /// Attribute values used to evaluate if this item is used in exclusionary selection.
        /// </summary>
        [SerializorProperty("valA")]
        public ObservableCollection<AttributeConstant> AttributeValues
        {
            get
            {
                return this._attributeValues;
            }
            set
            {
                if (this._attributeValues == value)
                    return;
                if (this._attributeValues != null)
                {
                    this._attributeValues.CollectionChanged -= this._AttributeValues_CollectionChanged;
                }
                this._attributeValues = value;
                if (this._attributeValues != null)
                {
                    this._attributeValues.CollectionChanged += this._AttributeValues_CollectionChanged;
                }
                this.RaisePropertyChanged("AttributeValues");
                // IsDefault depends on this collection, so it is raised here as well as on every
                // collection change.
                this.RaisePropertyChanged("IsDefault");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Model bands used to evaluate if this item is used in exclusionary selection.
        /// </summary>
        [SerializorProperty("mdlB")]
        public ObservableCollection<IAttributeBand> ModelBands
        {
            get
            {
                return this._modelBands;
            }
            set
            {
                if (this._modelBands == value)
                    return;
                if (this._modelBands != null)
                {
                    // Model bands reuse the attribute values handler, because both only need to
                    // refresh IsDefault and validation.
                    this._modelBands.CollectionChanged -= this._AttributeValues_CollectionChanged;
                }
                this._modelBands = value;
                if (this._modelBands != null)
                {
                    this._modelBands.CollectionChanged += this._AttributeValues_CollectionChanged;
                }
                this.RaisePropertyChanged("ModelBands");
                this.RaisePropertyChanged("IsDefault");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Used by the attribute band portal to silently set new values outside the variable list (determined after initial
        /// load to avoid an infinite loop).
        /// </summary>
        internal void SilentSetNewModelBands(ObservableCollection<IAttributeBand> modelBands)
        {
            // No need to check for reference equality
            if (this._modelBands != null)
            {
                this._modelBands.CollectionChanged -= this._AttributeValues_CollectionChanged;
            }
            this._modelBands = modelBands;
            if (this._modelBands != null)
            {
                this._modelBands.CollectionChanged += this._AttributeValues_CollectionChanged;
            }
            base.RaisePropertyChanged(this, "ModelBands", false); ;
        }

        private void _AttributeValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.RaisePropertyChanged("IsDefault");
            this.ValidationStateChanged();
        }

        /// <summary>
        /// The rule used to filter this content item in for display.
        /// </summary>
        [SerializorProperty("rl", IsDynamic = true)]
        public IRule Rule
        {
            get
            {
                return this._rule;
            }
            set
            {
                if (this._rule == value)
                    return;
                if (this._rule != null)
                {
                    this._rule.OnSave -= this._DecisionRule_OnSave;
                }
                this._rule = value;
                if (this._rule != null)
                {
                    this._rule.OnSave += this._DecisionRule_OnSave;
                }
                this.RaisePropertyChanged("Rule");
                this.RaisePropertyChanged("IsDefault");
                this.ValidationStateChanged();
                // The parent is told only about a rule change. Engagement group changes do not
                // trigger this call.
                if (this._parentContent != null)
                {
                    this._parentContent.OnContentRuleChanged();
                }
            }
        }

        /// <summary>
        /// The rule used to filter this content item in for display.
        /// </summary>
        [SerializorProperty("filt", IsDynamic = true)]
        public Resonance.SelectionRules.SelectionRule Filter_Obsolete
        {
            get { return null; }
            // The getter always returns null, so this legacy "filt" key is read on load but never
            // written back. The value is stored directly, with no OnSave hookup, no change events
            // and no parent notification.
            set 
            {
                if (value == null || this._rule == value)
                    return;
                this._rule = value;
            }
        }

        /// <summary>
        /// The rule used to filter this content item in for display.
        /// </summary>
        [SerializorProperty("dRule", IsDynamic = true)]
        public IDecisionRule DecisionRule_Obsolete
        {
            get { return null; }
            // Same load-only pattern as Filter_Obsolete, but for the legacy "dRule" key.
            set
            {
                if (value == null || this._rule == value)
                    return;
                this._rule = value;
            }
        }

        private void _DecisionRule_OnSave(object sender, EventArgs e)
        {
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Engagement group that defines the audience.
        /// </summary>
        [SerializorProperty("EGrp", IsDynamic = true, IsPartialLoadDependency = true)]
        public EngagementGroup EngagementGroup
        {
            get
            {
                return this._engagementGroup;
            }
            set
            {
                if (this._engagementGroup == value)
                    return;
                if (this._engagementGroup != null)
                {
                    // The engagement group shares the rule's save handler, so saving either one
                    // revalidates this item.
                    this._engagementGroup.OnSave -= this._DecisionRule_OnSave;
                }
                this._engagementGroup = value;
                if (this._engagementGroup != null)
                {
                    this._engagementGroup.OnSave += this._DecisionRule_OnSave;
                }
                this.RaisePropertyChanged("EngagementGroup");
                this.RaisePropertyChanged("IsDefault");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The audience key to use when evaluating the "last seen date" of the audience.
        /// This only applies to engagement groups.
        /// </summary>
        [SerializorProperty("aK")]
        public string AudienceKey
        {
            get
            {
                return this._audienceKey;
            }
            set
            {
                if (this._audienceKey == value)
                    return;
                this._audienceKey = value;
                this.RaisePropertyChanged("AudienceKey");
            }
        }

        /// <summary>
        /// Gets the attribute flag that is associated with this item and belongs to the store.  This
        /// value is used during evaluation of attribute value usage.
        /// </summary>
        public AttributeFlag GetAttributeFlag()
        {
            try
            {
                if (this._rule != null)
                {
                    var sel = this._rule as Resonance.SelectionRules.IDatabaseRule;
                    // An attribute flag is built only for a database rule. When a parent exists,
                    // its selection mode must be Rule.
                    if (sel != null && (this.ParentContent == null || this.ParentContent.ContentSelectionMode == Offers.DynamicContentMode.Rule))
                    {
                        return new AttributeFlag(this._rule.Name, sel);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the cache XML that can be used to create a decision rule which thie dynamic content can be evaulated
        /// against.
        /// </summary>
        public XElement GetCacheDecisionXML()
        {
            try
            {
                // Selection mode decides the branch. ModelProject mode needs a model switch and at
                // least one band, and if either is missing it falls through to the rule or
                // engagement group branches below.
                if (this._parentContent != null &&
                    this._parentContent.ContentSelectionMode == Offers.DynamicContentMode.ModelProject &&
                    this._parentContent.ModelSwitch != null &&
                    this._modelBands?.Any() == true)
                {
                    // All bands are joined with And into one model score rule that is scored
                    // against the parent's model project.
                    var dr = new ModelScoreDecisionRule
                    {
                        ModelProject = this._parentContent.ModelSwitch,
                        AndOrMode = DecisionRuleAndOr.And
                    };
                    foreach (var band in this._modelBands)
                    {
                        dr.AddDecisionItem(new DecisionAttributeBand
                        {
                            IsUserDefined = false,
                            ParameterID = this._parentContent.ModelSwitch.ModelProjectID,
                            Name = band.Name,
                            Description = band.Description,
                            DaysLifetime = 28,
                            Band = band,
                            BandDataType = this._parentContent.ModelSwitch.OutputDataType,
                            RecommendationRanking = this._parentContent.RecommendationRank
                        });
                    }
                    return dr.GetCacheXML();
                }
                else if (this._parentContent != null &&
                    this._parentContent.ContentSelectionMode == Offers.DynamicContentMode.DataflowTemplate)
                {
                    if (this._attributeValues?.Any() == true)
                    {
                        // The attribute values are joined with Or, so matching any one of them
                        // selects the item. With no audience key set, the lookup is keyed on
                        // "VisitorID".
                        var dr = new RealtimeContactRule
                        {
                            AndOrMode = DecisionRuleAndOr.Or,
                            DatabaseLookupKey = string.IsNullOrWhiteSpace(this.AudienceKey) ? "VisitorID" : this.AudienceKey,
                        };
                        // One contact count item holds every attribute value. A value whose Value
                        // is null is added with a null string.
                        var ad = new DecisionAttributeContactCount
                        {
                            ParameterID = new Guid("c3580376-ca98-4894-9cf6-e37f86b0f952"),
                            Operator = DecisionAttributeContactCountOperator.EqualTo,
                            IsAtAnytime = true,
                            FieldType = PelneRex.Resonance.Decisions.OfferHistoryFieldType.Metadata
                        };
                        foreach (var val in this._attributeValues)
                        {
                            ad.Values.Add(new DecisionStringValue
                            {
                                Value = val.Value?.ToString()
                            });
                        }
                        dr.DecisionItems.Add(ad);
                        return dr.GetCacheXML();
                    }
                    return null;
                }
                else if (this._rule != null)
                {
                    return this._rule.GetCacheXML();
                }
                else if (this._engagementGroup != null)
                {
                    return this._engagementGroup.GetRealtimeDecisionRule().GetCacheXML();
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes the details of this content item into the XML that is being sent to
        /// the web channels.
        /// </summary>
        public void SetContentItemCacheDetails(XElement item)
        {
        }
        
        /// <summary>
        /// Builds the mapping between scorecards and the ContentDecisionRules.
        /// </summary>
        public void BuildScorecardList(ref List<DecisionScorecard> scorecards)
        {
            //Need to process through the _rule of this ContentDecisionRule to find any scorecards the rule is related to
            // and map the IDecisionRules that the scorecards are related to.
            if (this._rule is IDecisionRule)
            {
                ((IDecisionRule)this._rule).BuildScorecardList(ref scorecards);
            }
            else if (this._engagementGroup != null)
            {
                this._engagementGroup.GetRealtimeDecisionRule().BuildScorecardList(ref scorecards);
            }
        }

        /// <summary>
        /// Builds the mapping between any engagement groups and the ContentDecisionRules.
        /// </summary>
        public void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs)
        {
            if (this._rule is IDecisionRule)
            {
                ((IDecisionRule)this._rule).BuildEngagementGroupList(ref engagementGroupIDs);
            }
            else if (this._engagementGroup != null)
            {
                this._engagementGroup.GetRealtimeDecisionRule().BuildEngagementGroupList(ref engagementGroupIDs);
            }
        }

        /// <summary>
        /// This method is used during file load on the cloud server to build
        /// lists of file IDs associated with engagement groups used within this 
        /// content item.
        /// </summary>
        public void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            if (this._rule is IDecisionRule)
            {
                ((IDecisionRule)this._rule).BuildEngagementGroupFileList(ref fileIDs);
            }
            else if (this._engagementGroup != null)
            {
                // The group ID is added only if absent, so calling this for several items builds
                // one list with no duplicates.
                if (fileIDs.Contains(this._engagementGroup.ID) == false)
                {
                    fileIDs.Add(this._engagementGroup.ID);
                }
                if (this._engagementGroup.ExcludeGroups != null)
                {
                    foreach (var exclGroup in this._engagementGroup.ExcludeGroups)
                    {
                        if (exclGroup.Group != null)
                        {
                            if (fileIDs.Contains(exclGroup.Group.ID) == false)
                            {
                                // Each excluded group is inserted just before the engagement
                                // group's own ID, so excluded group files come ahead of the group
                                // that uses them in the list. Groups already in the list keep
                                // their position.
                                fileIDs.Insert(fileIDs.IndexOf(this._engagementGroup.ID), exclGroup.Group.ID);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This is inherited from the parent content item's meta data.
        /// </summary>
        public override PelneRex.Shared.Storage.IMetadataList BaseCustomMetadata
        {
            get
            {
                if (this._parentContent == null)
                    return null;
                return this._parentContent.CustomMetaData;
            }
        }

        /// <summary>
        /// This flag is true if the meta data structure is not editable.
        /// </summary>
        public override bool IsInheritingCustomMetadata
        {
            get
            {
                // This is always true, so the metadata structure comes from the parent's
                // CustomMetaData, and it is null when there is no parent.
                return true;
            }
        }

        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
                // n/a
            }
        }
        
        /// <summary>
        /// The relative position to the other dynamic items.
        /// </summary>
        [SerializorProperty("ord")]
        public int Order
        {
            get
            {
                return this._order;
            }
            set
            {
                if (this._order == value)
                    return;
                this._order = value;
                this.RaisePropertyChanged("Order");
            }
        }
    }
}
