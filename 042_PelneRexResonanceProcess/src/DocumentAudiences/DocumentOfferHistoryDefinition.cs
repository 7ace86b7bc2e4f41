/*
 * Describes where offer-history records are stored in a document database, and which attributes
 * and custom metadata fields each record carries. IsOperationalDataflowDefinition picks one of two
 * modes. In operational mode, the document definition, unique key and lookup key are built from a
 * single GUID resolution key and ListenerCollectionName. Otherwise they come from an assigned
 * DocumentDatabaseDefinition. DocumentCatalog combines the key, the selected attributes and the
 * DefaultMetadata items into one document schema. Edits to attributes, metadata items or the
 * folder set IsAttributeFolderResynchRequired, which PropogateSaveStatus clears. DefaultMetadata
 * is serialized by hand under an "mdl" XML element.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using Newtonsoft.Json;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    /// <summary>
    /// Represents an audience that captures a portion of customer data from campaigns.
    /// </summary>
    public class DocumentOfferHistoryDefinition : ConfigurationCollectionItem, IAudienceDefinition, IDocumentDefinition
    {
        /// <summary>
        /// Both collections are assigned through their setters rather than their fields, so the
        /// CollectionChanged handlers are attached from the start.
        /// </summary>
        public DocumentOfferHistoryDefinition()
        {
            this.DefaultMetadata = new MetaItems();
            this.Attributes = new ObservableCollection<AttributeParameter>();
            _IsDefault = false;
            IsAttributeFolderResynchRequired = false;
            _ExecuteContentSelectionInTestMode = false;
            _realtimeRuleAsCAL = false;
        }

        /// <summary>
        /// Names the plural collection type that holds items of this kind.
        /// </summary>
        public override Type GetParentCollectionType()
        {
            return typeof(DocumentOfferHistoryDefinitions);
        }

        #region Document Data Resolution
        /// <summary>
        /// Stored definition for standard mode. The DocumentDefinition getter bypasses it in
        /// operational mode, but DatabaseID, SourceDatabase, UniqueKey and ValidationIssues read
        /// this field directly.
        /// </summary>
        private DocumentDatabaseDefinition _documentDefinition = null;
        [SerializorProperty("dd", IsUpdatableFromSession = true, Order = 1)]
        public DocumentDatabaseDefinition DocumentDefinition
        {
            // In operational mode a new definition is built on every read. It has one GUID element
            // keyed by the resolution key and serialized to JSON. Two reads therefore never return
            // the same instance.
            get
            {
                if (_IsOperationalDataflowDefinition)
                {
                    return new DocumentDatabaseDefinition
                    {
                        Name = this.Name,
                        CollectionName = _ListenerCollectionName,
                        LookupKey = Dataflow.DataflowTemplateDefinition.OperationalResolutionKeyName,
                        JSONDocumentDefinition = JsonConvert.SerializeObject(new DocumentDatabaseObject
                        {
                            Elements = new ObservableCollection<DocumentElement>
                            {
                                new DocumentElement
                                {
                                    DataType = ColumnDataType.GUID,
                                    DisplayName = Dataflow.DataflowTemplateDefinition.OperationalResolutionKeyName,
                                    Id = Dataflow.DataflowTemplateDefinition.OperationalResolutionKeyID,
                                    Name = Dataflow.DataflowTemplateDefinition.OperationalResolutionKeyName,
                                    // The Document Offer History Definition doesn't support nested documents.
                                    PathName = Dataflow.DataflowTemplateDefinition.OperationalResolutionKeyName,
                                }
                            }
                        }),
                    };
                }
                return _documentDefinition;
            }
            set
            {
                // Assigning the instance already held is a no-op, so no change notification is
                // raised.
                if (ReferenceEquals(_documentDefinition, value))
                    return;
                // Assignments are dropped while operational mode is on, so the stored definition
                // can't change while the synthesized one is in use.
                if (_IsOperationalDataflowDefinition)
                    return;
                _documentDefinition = value;
                RaisePropertyChanged("DocumentDefinition");
            }
        }

        /// <summary>
        /// Goes through the DocumentDefinition property, so in operational mode callers get the
        /// synthesized definition.
        /// </summary>
        public IDatabaseResolution DatabaseResolution
        {
            get
            {
                return DocumentDefinition;
            }
        }

        // This is used by listeners to define their storage use. 
        public Guid DatabaseID
        {
            get
            {
                // Reads the field, not the property. With no stored definition, the main database
                // ID is used, even in operational mode.
                if (_documentDefinition == null)
                {
                    return DatabaseAdapterFactory.MainDatabaseID;
                }
                return _documentDefinition.DatabaseID;
            }
        }

        private bool _realtimeRuleAsCAL = false;
        /// <summary>
        /// Gets or sets whether or not the rule attached to the event node as CAL, and if this is a realtime event, should execute.
        /// </summary>
        [SerializorProperty("rRCL")]
        public bool RealtimeRuleAsCAL
        {
            get
            {
                return _realtimeRuleAsCAL;
            }
            set
            {
                // Equal values return early, so no change notification is raised. The other
                // value-typed setters in this class follow the same pattern.
                if (_realtimeRuleAsCAL == value)
                    return;
                _realtimeRuleAsCAL = value;
                RaisePropertyChanged("RealtimeRuleAsCAL");
            }
        }

        private bool _realtimeAlwaysFetch = false;
        /// <summary>
        /// Gets or sets Whether or not a realtime event should always fetch the latest data from the databases.
        /// </summary>
        [SerializorProperty("rAF")]
        public bool RealtimeAlwaysFetch
        {
            get
            {
                return _realtimeAlwaysFetch;
            }
            set
            {
                // Same guard-then-notify pattern as the other flag setters.
                if (_realtimeAlwaysFetch == value)
                    return;
                _realtimeAlwaysFetch = value;
                RaisePropertyChanged("RealtimeAlwaysFetch");
            }
        }

        public PelneRex.Resonance.DatabaseObjects.Database SourceDatabase
        {
            get
            {
                // Null when no definition is stored. Operational mode's synthesized definition is
                // not consulted here.
                return _documentDefinition?.SourceDatabase;
            }
        }

        /// <summary>
        /// We maintain an unprotected CollectionName property to allow flexibility in mapping given our surrounding mathods.
        /// </summary>
        [SerializorProperty("ohCN")]
        public string OfferHistoryCollectionName
        {
            // Public, serialized facade over CollectionName, whose setter is private. The change
            // notification is raised under this property's name only.
            get
            {
                return this.CollectionName;
            }
            set
            {
                if (this.CollectionName == value)
                    return;
                this.CollectionName = value;
                RaisePropertyChanged("OfferHistoryCollectionName");
            }
        }

        /// <summary>
        /// Gets or sets the collection to place the audience data in.
        /// </summary>
        public string CollectionName
        {
            // Only OfferHistoryCollectionName writes this value, and it is not serialized itself.
            get;
            private set;
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Backing field for the selected attributes. Its CollectionChanged event is wired to
        /// _Attributes_CollectionChanged whenever a collection is assigned.
        /// </summary>
        private ObservableCollection<AttributeParameter> _attributes;
        [SerializorProperty("ohA", IsDynamic = true, Order = 2)]
        public ObservableCollection<AttributeParameter> Attributes
        {
            get { return _attributes; }
            set
            {
                // Same instance: return before touching the handlers, so the handler is not
                // attached twice.
                if (ReferenceEquals(_attributes, value))
                    return;
                if (_attributes != null)
                {
                    // Detaching from the replaced collection stops its later changes from marking
                    // this item edited.
                    _attributes.CollectionChanged -= _Attributes_CollectionChanged;
                }
                _attributes = value;
                if (_attributes != null)
                {
                    // Null is accepted; then no handler is attached.
                    _attributes.CollectionChanged += _Attributes_CollectionChanged;
                }
                RaisePropertyChanged("Attributes");
            }
        }

        /// <summary>
        /// Intentionally empty.
        /// </summary>
        public void AddAdditionalDecisionItems(ISessionPropertyHelper session, List<DecisionAttributeFactoryItem> attributes, DecisionAttributeFactoryItem parent)
        {
            //not needed for doc db definitions, added in AddToDocumentCatalog
        }

        /// <summary>
        /// Document offer history supports no contact rules (SupportsContactRules is false and no
        /// contact count decision items are offered for it), so no contact count filter can be built.
        /// </summary>
        public IDatabaseRule GetContactCountFilter(DecisionAttributeContactCount decItem)
        {
            // Always throws, matching SupportsContactRules returning false.
            throw PelneRex.Shared.Exceptions.CustomerEngagementException.WithMessage(String.Format("The document offer history '{0}' does not support contact rules.", Name));
        }

        /// <summary>
        /// Gets or sets the original ID. Only used within UI-oriented code.
        /// </summary>
        public Guid? OriginalID
        {
            get;
            set;
        }

        /// <summary>
        /// Any add, remove or reset marks the item edited and requests an attribute-folder resync.
        /// </summary>
        private void _Attributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.IsAttributeFolderResynchRequired = true;
        }

        #endregion

        public List<Type> ParentCollectionTypes
        {
            get
            {
                // Lists both the document database definitions collection and this type's own
                // collection as possible parents.
                return new List<Type> { typeof(DocumentDatabaseDefinitions), typeof(PelneRex.Resonance.Process.DocumentAudiences.DocumentOfferHistoryDefinitions) };
            }
        }

        /// <summary>
        /// Gets the unique key parameter on which this audience definition is based.
        /// </summary>
        public AttributeParameter UniqueKey
        {
            get
            {
                // Operational mode builds a new GUID parameter from the resolution key ID and name
                // on every read.
                if (_IsOperationalDataflowDefinition)
                {
                    return new AttributeParameter
                    {
                        ConstantDataType = ColumnDataType.GUID,
                        DocumentAttributeID = Dataflow.DataflowTemplateDefinition.OperationalResolutionKeyID,
                        Name = Dataflow.DataflowTemplateDefinition.OperationalResolutionKeyName,
                    };
                }
                // Standard mode resolves the key through the stored definition's catalog. With no
                // definition or a blank key the result is null, which ValidationIssues reports as
                // a key that can't be located.
                if ((_documentDefinition != null) && (!string.IsNullOrWhiteSpace(_documentDefinition.LookupKey)))
                {
                    return _documentDefinition.DocumentCatalog.GetAttributeParameter(_documentDefinition, null, _documentDefinition.LookupKey);
                }
                return null;
            }
        }

        public IAttribute ResolutionAttribute
        {
            get
            {
                // Looks up LookupKey in this definition's own generated catalog, not the stored
                // definition's catalog. Reading DocumentCatalog rebuilds that catalog each time.
                if (DocumentCatalog != null)
                {
                    return DocumentCatalog.GetAttributeParameter(this, null, LookupKey);
                }
                return null;
            }
        }

        public bool SupportsContactRules
        {
            get
            {
                // Constant false, so contact rules are never offered for this definition.
                return false; // if they cannot contact using this, don't bother allowing them to pick the selection mechanism
            }
        }

        public string LookupKey
        {
            get
            {
                // Priority is operational resolution key name, then the stored definition's key,
                // then an empty string.
                if (_IsOperationalDataflowDefinition)
                {
                    return Dataflow.DataflowTemplateDefinition.OperationalResolutionKeyName;
                }

                if (_documentDefinition != null)
                {
                    return _documentDefinition.LookupKey;
                }

                // Not a generic list, and we have no document definition... we cannot resolve at all.
                return string.Empty;
            }
        }

        /// <summary>
        /// Backing field for the decision exposed both directly and through GlobalRule.
        /// </summary>
        private DocumentDatabaseDecision _GlobalContactRule;
        [SerializorProperty("gCR", IsDynamic = true)]
        public DocumentDatabaseDecision GlobalContactRule
        {
            get
            {
                return _GlobalContactRule;
            }
            set
            {
                // Skips notification when the same decision instance is assigned again.
                if (ReferenceEquals(_GlobalContactRule, value))
                    return;
                _GlobalContactRule = value;
                RaisePropertyChanged("GlobalContactRule");
            }
        }

        public IDatabaseRule GlobalRule
        {
            get
            {
                // The getter returns the same field as GlobalContactRule.
                return _GlobalContactRule;
            }
            set
            {
                // Only DocumentDatabaseDecision values are accepted. Other rule types are ignored,
                // and so is null, because a type test on null is false; null therefore can't clear
                // the rule through this property.
                if (value is DocumentDatabaseDecision)
                    this.GlobalContactRule = value as DocumentDatabaseDecision;
            }
        }

        private bool _ExecuteContentSelectionInTestMode;
        [SerializorProperty("eCSTm")]
        public bool ExecuteContentSelectionInTestMode
        {
            get
            {
                return this._ExecuteContentSelectionInTestMode;
            }
            set
            {
                // Guard-then-notify pattern, as in the other flag setters.
                if (this._ExecuteContentSelectionInTestMode == value)
                    return;
                this._ExecuteContentSelectionInTestMode = value;
                this.RaisePropertyChanged("ExecuteContentSelectionInTestMode");
            }
        }

        /// <summary>
        /// No SerializorProperty attribute; GetXML and LoadXML handle this collection directly
        /// under "mdl".
        /// </summary>
        private MetaItems _DefaultMetadata;
        public MetaItems DefaultMetadata
        {
            get
            {
                return this._DefaultMetadata;
            }
            set
            {
                // Reassigning the current instance would otherwise detach and reattach handlers
                // for no change.
                if (ReferenceEquals(this._DefaultMetadata, value))
                {
                    return;
                }
                if (this._DefaultMetadata != null)
                {
                    // Only the collection-level handler is detached from the replaced collection.
                    this._DefaultMetadata.CollectionChanged -= _DefaultMetadata_CollectionChanged;
                }
                this._DefaultMetadata = value;
                if (this._DefaultMetadata != null)
                {
                    this._DefaultMetadata.CollectionChanged += _DefaultMetadata_CollectionChanged;
                    // Hooks OnEdit on items already present, because
                    // _DefaultMetadata_CollectionChanged only hooks items added later.
                    foreach (var item in this._DefaultMetadata)
                    {
                        item.OnEdit += item_OnEdit;
                    }
                }
                this.RaisePropertyChanged("DefaultMetadata");
            }
        }

        /// <summary>
        /// Backing field for IsDefault, which also drives IsOperationalDefault and
        /// IsStandardDefault.
        /// </summary>
        private bool _IsDefault;
        /// <summary>
        /// Gets or sets whether or not this Offer History definition should be automatically applied to all contact-rule enabled content.
        /// </summary>
        [SerializorProperty("iD")]
        public bool IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                if (_IsDefault == value)
                    return;

                _IsDefault = value;
                RaisePropertyChanged("IsDefault");
                // The two derived properties depend on IsDefault, so observers are told they may
                // have changed too.
                base.RaisePropertyChanged(this, nameof(IsOperationalDefault), false);
                base.RaisePropertyChanged(this, nameof(IsStandardDefault), false);
            }
        }

        /// <summary>
        /// At most one of the two is true. For example, operational mode with IsDefault true gives
        /// IsOperationalDefault true and IsStandardDefault false; with IsDefault false, both are
        /// false.
        /// </summary>
        public bool IsOperationalDefault => IsOperationalDataflowDefinition && IsDefault;
        public bool IsStandardDefault => !IsOperationalDataflowDefinition && IsDefault;

        /// <summary>
        /// Used as the CollectionName of the definition synthesized in operational mode, and
        /// required by validation in that mode.
        /// </summary>
        private string _ListenerCollectionName = null;
        /// <summary>
        /// For operational definitions, this specifies the collection where the OMS API will submit the records to.
        /// </summary>
        [SerializorProperty("lCN")]
        public string ListenerCollectionName
        {
            get
            {
                return this._ListenerCollectionName;
            }
            set
            {
                if (this._ListenerCollectionName == value)
                    return;
                this._ListenerCollectionName = value;
                RaisePropertyChanged("ListenerCollectionName");
            }
        }

        private bool _IsOperationalDataflowDefinition = false;
        /// <summary>
        /// Order 0 is the lowest among the ordered properties here, below "dd" (1) and "ohA" (2).
        /// Both DocumentDefinition's setter and this setter's clearing of Attributes depend on this
        /// flag.
        /// </summary>
        [SerializorProperty("iODD", Order = 0)]
        public bool IsOperationalDataflowDefinition
        {
            get
            {
                return _IsOperationalDataflowDefinition;
            }
            set
            {
                if (_IsOperationalDataflowDefinition == value)
                    return;
                _IsOperationalDataflowDefinition = value;
                RaisePropertyChanged("IsOperationalDataflowDefinition");
                // Switching mode empties Attributes. Clear raises CollectionChanged, so
                // _Attributes_CollectionChanged also marks the item edited and flags a resync.
                _attributes.Clear();
                // The derived default flags depend on the mode as well as IsDefault.
                base.RaisePropertyChanged(this, nameof(IsOperationalDefault), false);
                base.RaisePropertyChanged(this, nameof(IsStandardDefault), false);
            }
        }

        /// <summary>
        /// Set true by attribute, metadata and folder edits, and reset to false by
        /// PropogateSaveStatus.
        /// </summary>
        public bool IsAttributeFolderResynchRequired { get; set; }

        private Guid? _AttributeFolderID = null;
        [SerializorProperty("aFI")]
        public Guid? AttributeFolderID
        {
            get
            {
                return this._AttributeFolderID;
            }
            set
            {
                if (this._AttributeFolderID == value)
                    return;
                this._AttributeFolderID = value;
                RaisePropertyChanged("AttributeFolderID");
                // Moving to another folder requires the attributes to be resynced there.
                this.IsAttributeFolderResynchRequired = true;
            }
        }

        public ObservableCollection<DatabaseKey> GetAdditionalDatabaseKeys()
        {
            // A new, empty collection on every call.
            return new ObservableCollection<DatabaseKey>();
        }

        // Realtime contact rules not supported for document offer history definitions.
        public bool IsRealtimeContactRuleSupported => false;
        /// <summary>
        /// Null, consistent with realtime contact rules not being supported.
        /// </summary>
        public string RealtimeContactRuleKey => null;

        /// <summary>
        /// Gets the document definition derived from this audience.
        /// </summary>
        public DocumentDatabaseObject DocumentCatalog
        {
            get
            {
                // The catalog is rebuilt on every read, from a base document built from the name,
                // ID and collection name.
                var doc = DocumentDatabaseCatalogHelper.CreateVanillaOfferHistoryDoc(this.Name, this.ID, this.CollectionName);
                // Create a data record that contains the unique key.
                if (this.UniqueKey != null)
                {
                    // The key element is added only when the key has a document attribute ID. Its
                    // name and path both use the key's database column name.
                    if (this.UniqueKey.DocumentAttributeID.HasValue)
                    {
                        doc.Elements.Add(new DocumentElement
                        {
                            Id = this.UniqueKey.DocumentAttributeID.Value,
                            DisplayName = this.UniqueKey.Name,
                            Name = this.UniqueKey.DatabaseColumnName,
                            DataType = this.UniqueKey.DataType,
                            PathName = this.UniqueKey.DatabaseColumnName,
                        });
                    }
                }
                // Add meta data to the data record.
                if (!IsOperationalDataflowDefinition)
                {
                    // Operational mode skips this block, so its catalog holds only the base
                    // document and the key element. Null attributes and attributes without a
                    // document attribute ID are skipped.
                    foreach (var item in _attributes)
                    {
                        if (item == null)
                            continue;
                        if (item.DocumentAttributeID.HasValue)
                        {
                            doc.Elements.Add(new DocumentElement
                            {
                                Id = item.DocumentAttributeID.Value,
                                DisplayName = item.Name,
                                Name = item.DatabaseColumnName,
                                DataType = item.DataType,
                                PathName = item.DatabaseColumnName,
                            });
                        }
                    }
                    // Allow the recording of custom meta data for this offer history.
                    foreach (var metaItem in this._DefaultMetadata)
                    {
                        // Metadata fields live under a fixed sub-path. For example, a DBFieldName
                        // of "Channel" gives Name and PathName "AudienceSelection.meta.Channel".
                        var el = new DocumentElement
                        {
                            Id = metaItem.ID,
                            DisplayName = metaItem.Name,
                            Name = "AudienceSelection.meta." + metaItem.DBFieldName,
                            DataType = metaItem.DataType,
                            PathName = "AudienceSelection.meta." + metaItem.DBFieldName,
                        };
                        // The element is added before its Values are filled in. It is the same
                        // object, so the later assignments still show in the document.
                        doc.Elements.Add(el);
                        // Add constrained value list options.
                        if (metaItem is MetaItemConstrainedList)
                        {
                            // Only the first matching case applies. A constrained list copies its
                            // entries; a basic item with a value list copies each entry's Value;
                            // otherwise a non-null default becomes the single allowed value; if
                            // none apply, Values is left unset.
                            el.Values = new List<object>();
                            foreach (var item in (metaItem as MetaItemConstrainedList).ConstrainedList)
                            {
                                el.Values.Add(item);
                            }
                        }
                        else if (metaItem is MetaItemBasic && (metaItem as MetaItemBasic).ConstrainedValueList != null)
                        {
                            el.Values = new List<object>();
                            foreach (ContrainedValueItem item in (metaItem as MetaItemBasic).ConstrainedValueList)
                            {
                                el.Values.Add(item.Value);
                            }
                        }
                        else if (metaItem.DefaultValue != null)
                        {
                            el.Values = new List<object>() { metaItem.DefaultValue };
                        }
                    }
                }
                // We want it so that the attributes do not need a db prefix in their paths.
                doc.SetPathName("");
                return doc;
            }
        }

        public DocumentDatabaseObject GetCatalogWithSession(ISessionPropertyHelper session)
        {
            // The session is not used; the result is the same freshly built DocumentCatalog.
            return DocumentCatalog;
        }

        private void _DefaultMetadata_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the metadata collection marks the item edited and requests a resync.
            this.PropogateEditStatus();
            this.IsAttributeFolderResynchRequired = true;
            // Added items get their OnEdit hooked and removed items get it unhooked. Other
            // actions, such as Replace or Reset, leave the hooks unchanged.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    (item as IMetaItem).OnEdit += item_OnEdit;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    (item as IMetaItem).OnEdit -= item_OnEdit;
                }
            }
        }

        public override List<ICustomList> GetManagedListsForRefresh()
        {
            // Starts from the base list and appends lists from managed-list metadata items.
            var sharedLists = base.GetManagedListsForRefresh();
            if (this._DefaultMetadata == null)
                return sharedLists;

            foreach (var item in this._DefaultMetadata)
            {
                if (item is MetaItemManagedList)
                {
                    var managedList = (item as MetaItemManagedList).List;
                    // Only lists that are not yet loaded and not already in the result are added.
                    // A list shared by two metadata items therefore appears once.
                    if (managedList != null && !sharedLists.Contains(managedList) && managedList.LoadStatus == ListState.NotLoaded)
                        sharedLists.Add(managedList);
                }
            }
            return sharedLists;
        }

        public override List<ICustomList> GetManagedLists()
        {
            // Same as GetManagedListsForRefresh without the load-state filter, so loaded lists are
            // included too.
            var sharedLists = base.GetManagedLists();
            if (this._DefaultMetadata == null)
                return sharedLists;

            foreach (var item in this._DefaultMetadata)
            {
                if (item is MetaItemManagedList)
                {
                    var managedList = (item as MetaItemManagedList).List;
                    if (managedList != null && !sharedLists.Contains(managedList))
                        sharedLists.Add(managedList);
                }
            }
            return sharedLists;
        }

        private void item_OnEdit(object sender, EventArgs e)
        {
            // Edits inside a single metadata item count as edits to this definition.
            this.PropogateEditStatus();
            this.IsAttributeFolderResynchRequired = true;
        }

        public override void PropogateSaveStatus()
        {
            // Base save handling runs first, then the resync flag is cleared and the save status
            // is passed down to the metadata items.
            base.PropogateSaveStatus();
            this.IsAttributeFolderResynchRequired = false;
            if (this.DefaultMetadata != null)
                this.DefaultMetadata.PropogateSaveStatus();
        }

        #region Serialization

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            try
            {
                // The metadata collection is refreshed after the base object, and only when
                // present.
                base.UpdateFromSessionObjects(cloud);
                if (_DefaultMetadata != null)
                    _DefaultMetadata.UpdateFromSessionObjects(cloud);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp);
                // A bare throw rethrows after logging and keeps the original stack trace.
                throw;
            }
        }

        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            // Metadata shared objects are collected with a fresh parameter dictionary and
            // isTopObject false.
            base.GetSharedObjects(objects, param, isTopObject);
            this.DefaultMetadata.GetSharedObjects(objects, new Dictionary<string, object>(), false);
        }

        public override XElement GetXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                // A non-root serialization returns the base XML without the metadata block.
                var xml = this.GetBaseXML(param, SharedObjects, out bool isRoot);
                if (!isRoot)
                    return xml;
                // The metadata is written as the single child of "mdl", which LoadXML reads back
                // with First().
                xml.Add(new XElement("mdl",
                    this.DefaultMetadata.GetXML(new Dictionary<string, object>(), this._SharedObjects), LoadOptions.None));
                return xml;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp);
                throw;
            }
        }

        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                // The base properties load first, then the metadata collection is replaced.
                base.LoadXML(elemRoot, param, SharedObjects);
                // The old collection's handler is detached before the collection is replaced.
                if (_DefaultMetadata != null)
                    _DefaultMetadata.CollectionChanged -= _DefaultMetadata_CollectionChanged;
                // When "mdl" is absent, DefaultMetadata keeps its current value.
                if (elemRoot.Element("mdl") != null)
                {
                    // Assigning through the setter hooks the collection handler and OnEdit on
                    // every loaded item.
                    this.DefaultMetadata = (MetaItems)Deserialize(elemRoot.Element("mdl").Elements().First(), new Dictionary<string, object>(), _SharedObjects);
                }
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp);
                throw;
            }
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            // Reference comparison: true only for the exact stored definition instance, never for
            // the one synthesized in operational mode.
            return ReferenceEquals(depObj, this._documentDefinition);
        }

        public override string TypeName
        {
            // Fixed display name for this kind of item.
            get { return "Document Offer History Definition"; }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var validationIssues = new List<string>();
                // A name ending in "Sandbox Version" skips every check and yields an empty list.
                if (this.Name != null && this.Name.EndsWith("Sandbox Version"))
                    return validationIssues;

                // A description over 1000 characters adds an issue; a null or empty description is
                // fine.
                if (!string.IsNullOrEmpty(this.Description) && this.Description.Length > 1000)
                {
                    validationIssues.Add(ValidationIssue.DescriptionMustBeAMaximumOf1000CharactersIssue());
                }
                if (_IsOperationalDataflowDefinition)
                {
                    // Operational mode requires only a listener collection name among the
                    // mode-specific checks.
                    if (string.IsNullOrWhiteSpace(_ListenerCollectionName))
                    {
                        validationIssues.Add(ValidationIssue.PleaseProvideAListenerCollectionName());
                    }
                }
                else
                {
                    if (this._documentDefinition == null)
                    {
                        // The checks below stop at the first of these failures: missing
                        // definition, then anonymous source database. The key and attribute checks
                        // run only when neither applies.
                        validationIssues.Add(ValidationIssue.PleaseProvideANoSQLDBCollectionDefinition());
                    }
                    else if (_documentDefinition.SourceDatabase != null &&
                             _documentDefinition.SourceDatabase.IsAnonymous == true)
                    {
                        validationIssues.Add(ValidationIssue.AnonymousDatabaseDefinitionsCannotBeUsedWithDocumentAudiences());
                    }
                    else
                    {
                        // Null means the lookup key could not be resolved, or is blank.
                        if (this.UniqueKey == null)
                        {
                            validationIssues.Add(ValidationIssue.TheNoSQLDBCollectionDefinitionLookupKeyCanNotBeLocated());
                        }
                        if (this._attributes != null)
                        {
                            foreach (var attr in this._attributes)
                            {
                                // Each attribute must belong to the stored definition by ID. A
                                // null attribute is reported with a null name.
                                if (attr == null || attr.DatabaseID == null || attr.DocumentDefinitionID == null || attr.DocumentDefinitionID.Value != this._documentDefinition.ID)
                                    validationIssues.Add(ValidationIssue.TheAttributeDoesNotReferenceTheSpecifiedDocumentDefinition(attr?.Name));
                                else
                                {
                                    // Enforce that the selected attribute is in the root of the document.
                                    if (attr.DocumentAttributeID != null)
                                    {
                                        // Only top-level elements are valid. An attribute inside a
                                        // nested document adds an issue naming it.
                                        if (!this._documentDefinition.DocumentCatalog.GetElement(attr.DocumentAttributeID.Value, attr.DocumentPath).IsTopLevelElement)
                                        {
                                            validationIssues.Add(ValidationIssue.AttributeIsFromANestedDocumentAndIsNotValidInTheOfferHistoryDefinitionWithFormat(attr.Name));
                                        }
                                    }
                                    else if (attr.IsAnonymousDB)
                                    {
                                        // Reached only when the attribute has no document
                                        // attribute ID.
                                        validationIssues.Add(ValidationIssue.AttributesFromAnonymousDatabasesCannotBeUsedInOfferHistoryDefinitions());
                                    }
                                }
                            }
                        }
                    }
                    // Required in standard mode whatever the outcome of the definition checks.
                    if (string.IsNullOrWhiteSpace(this.CollectionName))
                    {
                        validationIssues.Add(ValidationIssue.PleaseProvideAnOfferHistoryCollectionName());
                    }
                }
                // A folder is required in both modes.
                if (this._AttributeFolderID == null)
                {
                    validationIssues.Add(ValidationIssue.PleaseSelectAFolderToPersistTheAttributesForTheOfferHistoryDocument());
                }
                foreach (var metaItem in this.DefaultMetadata)
                {
                    // Each metadata item's own issues are merged in.
                    validationIssues.AddRange(metaItem.ValidationIssues);
                }

                // Report duplicate metadata field names
                foreach (var fieldG in this.DefaultMetadata.GroupBy(metaItem => metaItem.Name).Where(fieldG => fieldG.Count() > 1).Select(fieldG => fieldG.Key).ToList())
                {
                    // One issue per duplicated name, however many times it repeats. For example,
                    // three items named "Region" give a single issue for "Region".
                    validationIssues.Add(ValidationIssue.TheMetaItemNameIsUsedMoreThanOnce(fieldG));
                }
                // Report duplicate metadata db field names.
                foreach (var fieldG in this.DefaultMetadata.GroupBy(metaItem => metaItem.DBFieldName).Where(fieldG => fieldG.Count() > 1).Select(fieldG => fieldG.Key).ToList())
                {
                    // Same grouping on DBFieldName, which determines the "AudienceSelection.meta."
                    // path used in the catalog.
                    validationIssues.Add(ValidationIssue.TheMetaItemOfferHistoryNameIsUsedMoreThanOnce(fieldG));
                }

                return validationIssues;
            }
        }
        #endregion

        #region IDocumentDefinition Members

        /// <summary>
        /// Get a list of all the definitions that exist in the document databases.
        /// </summary>
        public List<PelneRex.Resonance.DatabaseMapping.DocumentDatabase.IDocumentDefinition> GetPersistedDefinitions(string opsConnection)
        {
            // Loads the stored collection through the given connection and casts each entry. This
            // instance's state is not used.
            var defs = PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(opsConnection);
            return defs.Select(d => (PelneRex.Resonance.DatabaseMapping.DocumentDatabase.IDocumentDefinition)d).ToList();
        }

        public void AddToDocumentCatalog(DocumentDatabaseObject rootNode, DocumentDatabaseObject parentNode, ISessionPropertyHelper session)
        {
            // Returns immediately and leaves both nodes unchanged.
            return;
        }

        public DatabaseTable GetOfferHistoryTable(bool sandbox)
        {
            // Null for both the sandbox and the standard table.
            return null;
        }

        public void AddMetadataContactRules(DecisionAttributeFactoryItem parent)
        {
            // Passes this definition to the shared helper, which adds the metadata contact rules
            // under the given parent.
            CampaignOutputHelper.AddMetadataContactRulesForDefinition(this, parent);
        }

        #endregion
    }
}
