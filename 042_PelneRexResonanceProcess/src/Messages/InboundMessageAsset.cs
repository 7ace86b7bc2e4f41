namespace PelneRex.Resonance.Process.Messages {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Order;
    using PelneRex.Shared.Serialization;

    /// <summary>
    /// Web dynamic content resolution data for smart assets and dynamic content asset.
    /// </summary>
    public class InboundMessageAsset : WebDynamicContentBase {

        private MessageListInbound _MessageList;
        private InboundMessageSlot _MessageSlot;
        private OrderedCollection<InboundMessageAssetContent> _ContentList;
        private WebPublishSiteMap _WebPublishSiteMap;
        private Int32 _DefaultKeyIndex;

        /// <summary>
        /// Constructor.
        /// </summary>
        public InboundMessageAsset() {
            this.ContentList = new OrderedCollection<InboundMessageAssetContent>();
            _DefaultKeyIndex = 0;
        }

        /// <summary>
        /// Gets the name of this asset.
        /// </summary>
        public override string Name {
            get {
                // Without a list the generic name is used, whether or not a slot is set.
                if (_MessageList == null) {
                    return "Message Asset";
                }
                else if (_MessageSlot == null) {
                    return _MessageList.Name;
                }
                else {
                    return String.Format("{0}.{1}", _MessageList.Name, _MessageSlot.Name);
                }
            }
            set { } 
        }

        /// <summary>
        /// Gets or sets the asset message list.
        /// </summary>
        [SerializorProperty("ml", IsDynamic = true, Order = 1)]
        public MessageListInbound MessageList {
            get {
                return _MessageList;
            }
            // The OnSave handler is moved from the old list to the new one, so a replaced list no
            // longer refreshes this asset.
            set {
                if (_MessageList == value) {
                    return;
                }

                if(_MessageList != null) {
                    _MessageList.OnSave -= _MessageList_OnSave;
                }

                _MessageList = value;

                if (_MessageList != null) {
                    _MessageList.OnSave += _MessageList_OnSave; 
                }
                
                RaisePropertyChanged("MessageList");
            }
        }

        /// <summary>
        /// After the list is saved, the slot is replaced by the saved list's slot with the same ID
        /// and content is rebuilt. If the slot is no longer in the list, the old slot and content
        /// are kept. Failures are swallowed so the content change event is still raised.
        /// </summary>
        private void _MessageList_OnSave(Object sender, EventArgs e) {
            try {
                if (_MessageList != null && _MessageSlot != null) {
                    InboundMessageSlot foundSlot = _MessageList.InboundMessageSlots.FirstOrDefault(s => s.ID == _MessageSlot.ID);
                    if (foundSlot != null) {
                        _MessageSlot = foundSlot;
                        // Null arguments make decision rules resolve without an operational
                        // context.
                        this.SetContentList(null, null);
                    }
                }
            }
            catch (Exception) { }

            RaiseOnContentChange(this, new AssetContentChangeArgs());
        }

        /// <summary>
        /// Gets or sets the asset message slot.
        /// </summary>
        [SerializorProperty("mS", Order = 2)]
        public InboundMessageSlot MessageSlot {
            get {
                return _MessageSlot;
            }
            set {
                if (_MessageSlot == value) {
                    return;
                }

                // Setting a slot always rebuilds the content list, including when the slot is set
                // to null, which leaves an empty list.
                _MessageSlot = value;
                RaisePropertyChanged("MessageSlot");
                this.SetContentList(null, null);
            }
        }

        /// <summary>
        /// Gets or sets the asset content list. This is the combination of message content, for all messages, and the default content.
        /// </summary>
        public OrderedCollection<InboundMessageAssetContent> ContentList {
            get {
                return _ContentList;
            }
            set {
                if (_ContentList == value) {
                    return;
                }

                _ContentList = value;
                RaisePropertyChanged("ContentList");
            }
        }

        /// <summary>
        /// Gets the instance type attribute value.
        /// </summary>
        public override string TypeName {
            get { return "Smart Asset"; }
        }

        /// <summary>
        /// Gets the instance sub-type attribute value.
        /// </summary>
        public override string SubTypeName {
            get { return "Message content"; }
        }

        /// <summary>
        /// Gets or sets the Publish ID of the asset configuration.
        /// </summary>
        public override Guid PublishID {
            // The publish ID comes from the slot; with no slot it is Guid.Empty, and values set
            // here are ignored.
            get {
                if (_MessageSlot != null) {
                    return _MessageSlot.PublishID;
                }

                return Guid.Empty;
            }
            set { }
        }

        /// <summary>
        /// Gets or sets the publish site map for this asset.
        /// </summary>
        public override WebPublishSiteMap WebPublishSiteMap {
            // An explicitly set site map takes priority over the list's one.
            get {
                if (_WebPublishSiteMap != null) {
                    return _WebPublishSiteMap;
                }
                else if (_MessageList != null) {
                    return _MessageList.WebPublishSiteMap;
                }
                else {
                    return null; 
                }
            }
            set {
                _WebPublishSiteMap = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected publish folder for this asset.
        /// </summary>
        public override WebPublishFolder PublishFolder {
            // An explicitly set folder takes priority over the list's one.
            get {
                if (_PublishFolder != null) {
                    return _PublishFolder;
                }
                else if (_MessageList != null) {
                    return _MessageList.PublishFolder;
                }
                else {
                    return null; 
                }
            }
            set {
                _PublishFolder = value;
            }
        }

        /// <summary>
        /// Gets the type of the publishing object.
        /// </summary>
        public override String PublishedObjectType {
            get { return "Message Content"; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance supports "Return Default".
        /// </summary>
        protected override bool SupportsReturnDefault {
            get { return true; }
        }

        /// <summary>
        /// Sets the MessageContentAssetContent list from MessageAssetContent.
        /// </summary>
        /// <param name="opsConnection">The raw connection to the operational DB protected by ConnectionManager.</param>
        /// <param name="parentListDetails">The parent list details.</param>
        public void SetContentList(String opsConnection, MessageList parentListDetails) {
            try {
                // A context is opened only when both a connection and parent list details are
                // given. Otherwise rules are combined without a context, even if only one of the
                // two is given.
                if (String.IsNullOrEmpty(opsConnection) == false && parentListDetails != null) {
                    // The context is disposed as soon as the content list is built, so decision
                    // rules must not keep using it afterwards.
                    using (ClientOpsContext opsContext = ContextHelper.GetClientOpsContext(opsConnection, false, false)) {
                        this.SetContentListWithContext(opsContext, parentListDetails);
                    }
                }
                else {
                    this.SetContentListWithContext(null, parentListDetails);
                }
            }
            catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the MessageContentAssetContent list from MessageAssetContent.
        /// </summary>
        /// <param name="opsContext">The operational database context.</param>
        /// <param name="parentListDetails">The parent list details.</param>
        public void SetContentListWithContext(ClientOpsContext opsContext, MessageList parentListDetails) {
            try {
                // Reset before rebuilding so that a slot without default content never keeps an
                // index from a previous build.
                _DefaultKeyIndex = 0;
                OrderedCollection<InboundMessageAssetContent> newContentList = new OrderedCollection<InboundMessageAssetContent>();
                if (_MessageList != null && _MessageSlot != null) {
                    foreach (MessageInbound instanceMessage in _MessageList.Messages) {
                        if (instanceMessage != null) {
                            // Only the first content item for this slot in each message is used;
                            // messages with no content for the slot, or with null content, add
                            // nothing.
                            var contentItem = instanceMessage.ContentList.Where(slot => slot.SlotID == _MessageSlot.ID)
                                              .FirstOrDefault();
                            if (contentItem != null && contentItem.Content != null) {
                                InboundMessageAssetContent messageAssetContent = new InboundMessageAssetContent() {
                                    Content = contentItem.Content,
                                    Message = instanceMessage,
                                    ResolvedMetadata = contentItem.CustomMetaData,
                                    DecisionRule = opsContext == null ? instanceMessage.GetCombinedDecisionRule() : instanceMessage.GetCombinedDecisionRuleWithContext(opsContext, parentListDetails),
                                };
                                newContentList.Add(messageAssetContent);
                            }
                        }
                    }
                }

                // Default content is always appended after all message contents, which is what the
                // fallback in GetSelectedContent and the index below depend on.
                if (_MessageSlot != null && _MessageSlot.DefaultContent != null) {
                    newContentList.Add(new InboundMessageAssetContent() {
                        Content = _MessageSlot.DefaultContent,
                        ResolvedMetadata = _MessageSlot.CustomMetaData,
                    });
                    // The default key index is one-based: with three message contents and a
                    // default, the list holds four items and the index is 4. It stays 0 when the
                    // slot has no default content.
                    _DefaultKeyIndex = newContentList.Count;
                }
                // The new list is assigned to the field, not the property, so no ContentList
                // change notification is raised when the list is rebuilt.
                _ContentList = newContentList;
            }
            catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns a list of records required for this pages preview.
        /// </summary>
        /// <typeparam name="T">The type of the decision criteria.</typeparam>
        /// <returns>A list of records.</returns>
        public override List<T> GetDecisionCriteria<T>() {
            try {
                List<T> criteriaList = new List<T>();
                foreach (InboundMessageAssetContent item in _ContentList) {
                    if (item.DecisionRule != null) {
                        criteriaList.AddRange(item.DecisionRule.GetDecisionAttributes<T>());
                    }
                }

                // Criteria shared by several decision rules are returned once; Distinct uses the
                // default equality of T.
                return criteriaList.Distinct().ToList();
            }
            catch (Exception) {
                throw;
           }
        }

        /// <summary>
        /// Called after the file has been deserialized, this allows setting
        /// properties that need to be propagated from one branch of code to another
        /// if they need to be changed from their values in the file.
        /// </summary>
        protected override void AfterObjectDeserialization() {
            base.AfterObjectDeserialization();
            try {
                if (_MessageList != null && _MessageSlot != null) {
                    InboundMessageSlot messageSlot = _MessageList.InboundMessageSlots
                                    .Where(slot => slot.ID == _MessageSlot.ID).FirstOrDefault();

                    if (messageSlot != null) {
                        // Going through the property replaces the deserialized slot with the
                        // list's own instance and rebuilds the content list. Failures here are
                        // logged but not thrown, so deserialization still completes.
                        MessageSlot = messageSlot;
                    }
                }
            }
            catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        //===========================
        // INTERNAL API NOT FOR USE ON PUBLIC WEBSITES
        //===========================

        /// <summary>
        /// INTERNAL USE ONLY. Gets the internalised list of content for this dynamic content.
        /// </summary>
        public override List<IWebDynamicListItem> InternalContentList {
            get {
                if (_ContentList == null) {
                    return new List<IWebDynamicListItem>();
                }
                else {
                    return new List<IWebDynamicListItem>(_ContentList);
                }
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY. Indicates whether this dynamic content asset wants to be dynamically updated when authoring website.
        /// </summary>
        public override Boolean IsRealtimeSmartAssetEnabled { get { return true; } }

        /// <summary>
        /// INTERNAL USE ONLY. Indicates whether this dynamic content asset wants to be dynamically updated when authoring website.
        /// </summary>
        public override Boolean IsRealtimeDynamicEnabled { get { return true; } }

        /// <summary>
        /// INTERNAL USE ONLY. Gets the div prefix to use in the smart asset ID
        /// </summary>
        public override String DivNamePrefix { get { return "NORTALIAMessageSlot"; } }

        /// <summary>
        /// INTERNAL USE ONLY. Gets the index of the default key
        /// </summary>
        public override Int32 DefaultKeyIndex { get { return _DefaultKeyIndex; } }

        /// <summary>
        /// INTERNAL USE ONLY. Gets the anonymised XML containing those things which will impact the visual
        /// representation of the content.
        /// </summary>
        /// <param name="opsContext">The operational database context.</param>
        /// <param name="connectors">The content management connectors for translating from file reference IDs to filenames.</param>
        /// <param name="isContentCacheEnabled">Flag indicating whether caching of content is enabled or not.</param>
        /// <returns>XML containing anonymised details of the smart asset.</returns>
        protected override XElement GetCacheXML(ClientOpsContext opsContext, ContentManagementConnectors connectors, bool isContentCacheEnabled) {
            try {
                XElement messageSlotNode = new XElement("MessageSlot");
                XElement messageListNode = new XElement("MessageList");
                messageSlotNode.Add(messageListNode);
                if (_MessageList != null) {
                    messageListNode.SetAttributeValue("listName", _MessageList.Name);
                    messageListNode.SetAttributeValue("listStaticID", _MessageList.StaticID.ToString());
                }

                // Master and instance IDs are written independently of whether a list is set.
                if (this.MessageListMasterID.HasValue) {
                    messageListNode.SetAttributeValue("listMasterID", this.MessageListMasterID.Value.ToString());
                }
                if (this.MessageListInstanceID.HasValue) {
                    messageListNode.SetAttributeValue("listInstanceID", this.MessageListInstanceID.Value.ToString());
                }

                // The slot name is stored on the MessageList element, not on the MessageSlot
                // element.
                if (_MessageSlot != null) {
                    messageListNode.SetAttributeValue("slotName", _MessageSlot.Name);
                }
                
                return messageSlotNode;
            }
            catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY. Gets or sets the master ID of instance that this content should resolve for.
        /// </summary>
        public Int32? MessageListMasterID { get; set; }

        /// <summary>
        /// INTERNAL USE ONLY. Gets or sets the instance ID of instance that this content should resolve for.
        /// </summary>
        public Int32? MessageListInstanceID { get; set; }

        /// <summary>
        /// INTERNAL USE ONLY. Gets the content that should be output when rendering the HTML for this dynamic content based on the current state of the attributes.
        /// </summary>
        /// <param name="previewValues">The current preview values to use in resolution.</param>
        /// <returns>The content that should be shown, and null if none of the content items are appropriate.</returns>
        public override IDigitalContent GetSelectedContent(List<DynamicContentInstanceAttribute> previewValues) {
            // The preview value is matched on the ID of the dummy attribute, which is the message
            // list ID when a list is set and this asset's own ID otherwise.
            var previewValue = previewValues.Where(pp => pp.Attribute.ID == this.DummyAttribute.ID).FirstOrDefault();
            IDigitalContent result = null;
            foreach (InboundMessageAssetContent item in _ContentList) {
                if (previewValue != null) {
                    String messageName = "Default";
                    if (item.Message != null) {
                        messageName = item.Message.Name;
                    }

                    // For an include value the item matches only when one of the available values
                    // equals its message name. For an exclude value the item matches unless its
                    // name appears among the values. Content without a message is compared under
                    // the name "Default".
                    bool found = previewValue.IsInclude == false;
                    foreach (AttributeConstant constant in previewValue.AvailableValues) {
                        bool valueFound = false;
                        if (constant.Value != null && constant.Value is String) {
                            valueFound = ((String)constant.Value).Equals(messageName);
                        }

                        // Include stops at the first match. Exclude keeps scanning, but once found
                        // is false no later value can set it back to true.
                        if (valueFound == true && previewValue.IsInclude == true) {
                            found = true;
                            break;
                        }
                        else if (valueFound == true && previewValue.IsInclude == false) {
                            found = false;
                        }
                    }

                    if (found == true) {
                        result = item.Content;
                        break;
                    }
                }
            }

            // When no content item matches the preview value, or there is no preview value for
            // this asset, the last item in the list is shown; when default content exists it was
            // added last, so it becomes the fallback.
            if (result == null && _ContentList.Any()) {
                result = _ContentList.Last().Content;
            }

            // Nested dynamic content is resolved against the same preview values, so the value
            // returned is the inner selection rather than the container.
            DynamicContent dynamicResult = result as DynamicContent;
            if (dynamicResult != null) {
                result = dynamicResult.GetSelectedContent(previewValues);
            }
            return result;
        }

        /// <summary>
        /// A new column and attribute are built on every read. The attribute is named after the
        /// message list and carries the list's ID, so preview values and instance attributes built
        /// here line up with the lookup in GetSelectedContent.
        /// </summary>
        private AttributeColumn DummyAttribute {
            get {
                if (this.MessageList != null) {
                    DatabaseColumn column = new DatabaseTable() {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        TableName = "RPIGDA",
                        Schema = "dbo",
                    }.AddColumn(this.MessageList.Name, ColumnDataType.String, 0);
                    AttributeColumn col = new AttributeColumn(this.MessageList.Name, column) { ID = this.MessageList.ID };
                    return col;
                }
                else {
                    DatabaseColumn column = new DatabaseTable() {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        TableName = "RPIGDA",
                        Schema = "dbo",
                    }.AddColumn("GDAIndex", ColumnDataType.String, 0);
                    AttributeColumn col = new AttributeColumn(this.Name, column) { ID = base.ID };
                    return col;
                }
            }
        }

        /// <summary>
        /// Builds all of the instances of dynamic content that can be selected from in order to show the output to the customer.
        /// </summary>
        /// <param name="args">The arguments that describe the environment in which instances should be built.</param>
        /// <param name="isLimitedByMax">An out parameter that returns true when the maximum number of instances was reached.</param>
        /// <returns>The number of instances that would be created.</returns>
        public override List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out Boolean isLimitedByMax) {
            try {
                isLimitedByMax = false;
                List<DynamicContentInstance> instances = new List<DynamicContentInstance>();

                // Under the outbound realtime mode with a default resolution level, no instances
                // are built here at all.
                if (args.DefaultResolutionLevel != null && IsOutboundRealtimeActivated == true) {
                    return instances;
                }

                // A copy of the list is iterated, so a rebuild of the content list during child
                // calls does not break the enumeration.
                foreach (InboundMessageAssetContent outboundContent in this._ContentList.ToList()) {
                    List<List<DynamicContentInstance>> currentDynamicInstances = new List<List<DynamicContentInstance>>();

                    //-----------------------------------------------------
                    // Create the instance from this message content (and any child dynamic content).

                    DynamicContentInstance predecessor = new DynamicContentInstance();
                    predecessor.InitialiseMetadata(this, outboundContent);
                    // Each instance carries the dummy attribute with the message name, or
                    // "Default" for the slot default, matching the names GetSelectedContent
                    // compares.
                    DynamicContentInstanceAttribute dummy = new DynamicContentInstanceAttribute(this.DummyAttribute, "Attribute");
                    predecessor.InstanceAttributes.Add(dummy);
                    if (outboundContent.Message != null) {
                        dummy.AvailableValues.Add(new AttributeConstant(outboundContent.Message.Name));
                    }
                    else {
                        dummy.AvailableValues.Add(new AttributeConstant("Default"));
                    }

                    if (predecessor != null) {
                        currentDynamicInstances.Add(new List<DynamicContentInstance>() { predecessor });
                    }

                    if (outboundContent.Content != null) {
                        //-----------------------------------------------------
                        // Accumulate any variables that the content requires.

                        if (outboundContent.Content is IContentContainer) {
                            List<DynamicContentInstance> childInstances = ((IContentContainer)outboundContent.Content).BuildDynamicContentInstances(args, out isLimitedByMax);
                            // When a child reports the maximum reached, only that child's
                            // instances are returned and instances gathered so far are dropped.
                            if (isLimitedByMax == true) {
                                return childInstances;
                            }

                            if (childInstances.Count > 0) {
                                currentDynamicInstances.Add(childInstances);
                            }
                        }
                        else if (outboundContent.Content is ExternalFileObject) {
                            ExternalFileObject content = (ExternalFileObject)outboundContent.Content;
                            if (content.FileReferences != null) {
                                foreach (ISerializor reference in content.FileReferences) {
                                    if (reference is IContentContainer) {
                                        List<DynamicContentInstance> childInstances = ((IContentContainer)reference).BuildDynamicContentInstances(args, out isLimitedByMax);
                                        if (isLimitedByMax == true) {
                                            return childInstances;
                                        }

                                        if (childInstances.Count > 0) {
                                            currentDynamicInstances.Add(childInstances);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // ContentContainerHelper combines this item's instance with its child instance
                    // lists, limited by MaxNumberOfInstances, and sets isLimitedByMax.
                    instances.AddRange(ContentContainerHelper.GetDynamicContentInstances(currentDynamicInstances, args.MaxNumberOfInstances, out isLimitedByMax));

                    // The limit is checked against the running total over all content items, so it
                    // stops only once more than the maximum has been gathered.
                    if (instances.Count > args.MaxNumberOfInstances) {
                        isLimitedByMax = true;
                        return instances;
                    }
                }

                return instances;
            }
            catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        
        /// <summary>
        /// Builds the selection of instances for the dynamic content that can be used to resolve a dynamic content package provided that this opportunity is present for this smart asset.
        /// </summary>
        /// <param name="searchInstance">A pre-created instance to search on.</param>
        public override void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance) {
            try {
                // The lookup compares against the dummy attribute's ID, which is the message list
                // ID when a list is set and this asset's own ID otherwise.
                DynamicContentInstanceAttribute dummy = searchInstance.InstanceAttributes.Where(attr => attr.Attribute.ID == this.DummyAttribute.ID).FirstOrDefault();
                if (dummy == null) {
                    dummy = new DynamicContentInstanceAttribute(this.DummyAttribute, "Attribute");
                    searchInstance.InstanceAttributes.Add(dummy);
                }
                foreach (InboundMessageAssetContent item in this._ContentList) {
                    // Values are checked against the item's Order but added under the message name
                    // or "Default", so the check only skips an item when a stored value happens to
                    // equal its Order text.
                    if (dummy.AvailableValues.Where(cV => cV.Value.ToString() == item.Order.ToString()).Any() == false) {
                        if (item.Message != null) {
                            dummy.AvailableValues.Add(new AttributeConstant(item.Message.Name));
                        }
                        else {
                            dummy.AvailableValues.Add(new AttributeConstant("Default"));
                        }
                    }
                }
            }
            catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the smart asset metadata values to be used in rendering of the smart asset from the row of SQL result values, and a selected instance.
        /// </summary>
        /// <param name="args">The build arguments describing the run-time.</param>
        /// <param name="row">The row of results.</param>
        /// <param name="currentInstance">The selected instance that contains dynamic values.</param>
        public override void SetSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance) {
            // Do nothing.
        }

        /// <summary>
        /// Indicates whether this content contains any dynamic content.
        /// </summary>
        public override Boolean HasDynamicContent {
            get {
                // Returns true on the first content that is dynamic itself or that holds dynamic
                // content directly or through file references.
                foreach (InboundMessageAssetContent content in _ContentList) {
                    if (content.Content != null && content.Content is DynamicContent) {
                        return true;
                    }
                    else if (content.Content != null && content.Content is IContentContainer) {
                        if (((IContentContainer)content.Content).HasDynamicContent == false) {
                            continue;
                        }
                        else {
                            return true;
                        }
                    }
                    else if (content.Content != null) {
                        if (content.Content is ExternalFileObject) {
                            ExternalFileObject content2 = (ExternalFileObject)content.Content;
                            if (content2.FileReferences != null) {
                                foreach (ISerializor reference in content2.FileReferences) {
                                    if (reference is DynamicContent) {
                                        return true;
                                    }
                                    else if (reference is IContentContainer) {
                                        if (((IContentContainer)reference).HasDynamicContent == true) {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the contents of this content item that requires parameterisation.
        /// </summary>
        /// <param name="defaultResolutionLevel">The resolution level for which this content should be assessed.</param>
        /// <param name="dataflowDefinition">An optional dataflow definition that is supplied when resolving run-time parameters.</param>
        /// <param name="isRunTime">Indicates whether the request is for run-time rendering of parameters, or build-time.</param>
        /// <returns>
        /// The list of preview parameters.
        /// </returns>
        public override List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, Boolean isRunTime) {
            try {
                PreviewParameterBuilder parameterBuilder = new PreviewParameterBuilder();

                // At run time under outbound realtime mode, only the resolution attribute and, for
                // operational dataflows, an NORTALIAIdentity string parameter with value "na" are
                // added. The dummy attribute is added only at build time.
                if (IsOutboundRealtimeActivated == true && isRunTime == true && dataflowDefinition != null) {
                    IAttribute resolutionAttribute = dataflowDefinition.ResolutionAttribute;
                    if (resolutionAttribute != null) {
                        parameterBuilder.AddParameter(new PreviewParameter(resolutionAttribute));
                    }

                    if (dataflowDefinition.IsOperationalDataflowDefinition == true) {
                        parameterBuilder.AddParameter(new PreviewParameter(new AttributeParameter() {
                            Name = "NORTALIAIdentity",
                            ConstantDataType = ColumnDataType.String,
                            Value = "na",
                        }));
                    }
                }
                else if (isRunTime == false) {
                    // When generating a dummy SQL statement we need to add a dummy criteria so that the subsequent code identifies that we
                    // actually care about the attribute. Otherwise the dynamic SQL generation and paralellisation code gets confused.
                    parameterBuilder.AddParameter(this.ID, new PreviewParameter(this.DummyAttribute));
                }

                foreach (InboundMessageAssetContent outboundContent in _ContentList) {
                    if (outboundContent.Content != null && outboundContent.Content is IParameterContainer) {
                        foreach (PreviewParameter paramFound in ((IParameterContainer)outboundContent.Content).GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime)) {
                            parameterBuilder.AddParameter(paramFound);
                        }
                    }
                    else if (outboundContent.Content != null) {
                        if (outboundContent.Content is ExternalFileObject) {
                            ExternalFileObject content = (ExternalFileObject)outboundContent.Content;
                            if (content.FileReferences != null) {
                                foreach (ISerializor reference in content.FileReferences) {
                                    IAttribute referenceAsIAttr = reference as IAttribute;
                                    if (referenceAsIAttr != null) {
                                        PreviewParameter pp = new PreviewParameter(referenceAsIAttr) {
                                            IsDynamicDecisionParameter = true,
                                        };
                                        // Boolean decision parameters from file references get a
                                        // preview value of false.
                                        if (pp.Attribute.DataType == ColumnDataType.Bool) {
                                            pp.PreviewValue = false;
                                        }
                                        // Keyed by attribute ID so the same attribute referenced
                                        // by several files is added under one key.
                                        parameterBuilder.AddParameter(referenceAsIAttr.ID, pp); 
                                    }
                                    else if (reference is IParameterContainer) {
                                        foreach (PreviewParameter paramFound in ((IParameterContainer)reference).GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime)) {
                                            parameterBuilder.AddParameter(paramFound);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return parameterBuilder.GetParameters();
            }
            catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
