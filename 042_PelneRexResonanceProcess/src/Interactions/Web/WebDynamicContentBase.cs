using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Base of the smart assets that choose one of an ordered list of items (dynamic content, goal
    /// driven, recommender, table and message assets). It holds what they share: the publish
    /// identity, the walk over the items' content (embedded objects, images, links, parameters,
    /// dynamic instances) and the realtime cache decision XML, whose root element each asset writes
    /// in GetCacheXML and to which the sampling, stickiness and one "Content" element per item are
    /// added here.
    /// </summary>
    public abstract class WebDynamicContentBase : SmartAssetBase, IWebDynamicContent
    {
        protected Guid _PublishID;
        private string _publishedDivName;
        private string _externalPath;
        private string _pluginType;
        private string _pluginTypeDefault;
        private string _contentPath;
        private bool _isSingleRuleAsset;
        private FTPLocation _publishedFTPLocation;
        private IContentManagementConnector _ecpConnector;

        protected WebDynamicContentBase()
        {
        }

        #region Events

        public event EventHandler<AssetContentChangeArgs> OnContentChange;

        public event WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// Passes a command that a content connector requests (while the asset uploads its
        /// images) on to the asset's listeners; with no listener the request gets an error.
        /// </summary>
        protected void connector_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            var handler = this.OnCommandRequest;
            if (handler == null)
            {
                args.Error = new InvalidOperationException(string.Format("{0} has no handler for the content connector's command.", this.Name));
                return;
            }
            handler(source, args);
        }

        /// <summary>
        /// Tells listeners that the content of this asset changed; the change also moves the
        /// validation state and HasDynamicContent.
        /// </summary>
        public virtual void RaiseOnContentChange(object content, AssetContentChangeArgs args)
        {
            this.ValidationStateChanged();
            this.RaisePropertyChanged(this, nameof(HasDynamicContent), false);
            this.OnContentChange?.Invoke(content, args ?? new AssetContentChangeArgs(this.ID));
        }

        #endregion

        #region Items

        /// <summary>
        /// The items of the asset, in their order.
        /// </summary>
        public abstract List<IWebDynamicListItem> InternalContentList { get; }

        /// <summary>
        /// The Order of the item shown when no other is chosen; 0 when there is none.
        /// </summary>
        public abstract int DefaultKeyIndex { get; }

        /// <summary>
        /// The content that the given preview values select.
        /// </summary>
        public abstract IDigitalContent GetSelectedContent(List<DynamicContentInstanceAttribute> previewValues);

        /// <summary>
        /// The content of every item, positive and negative, that is set.
        /// </summary>
        protected IEnumerable<IDigitalContent> GetItemContents()
        {
            foreach (var item in this.InternalContentList.OrderBy(i => i.Order))
            {
                if (item.Content != null)
                {
                    yield return item.Content;
                }
                if (item.ContentNegative != null)
                {
                    yield return item.ContentNegative;
                }
            }
        }

        /// <summary>
        /// The content of the default item, or of the first item when none is the default.
        /// </summary>
        public override IDigitalContent DefaultDisplayContent
        {
            get
            {
                var items = this.InternalContentList.OrderBy(i => i.Order).ToList();
                var item = items.FirstOrDefault(i => i.Order == this.DefaultKeyIndex) ?? items.FirstOrDefault();
                return item?.Content;
            }
        }

        /// <summary>
        /// The objects embedded in the text content of the items.
        /// </summary>
        public override List<EmbeddedObject> GetInlineContentEmbeddedObjects()
        {
            var result = new List<EmbeddedObject>();
            foreach (var content in this.GetItemContents())
            {
                if (content is ITextContent textContent)
                {
                    result.AddRange(textContent.GetAllEmbeddedObjects());
                }
                else if (content is ISmartAsset smartAsset)
                {
                    result.AddRange(smartAsset.GetInlineContentEmbeddedObjects());
                }
            }
            return result;
        }

        #endregion

        #region Publishing

        /// <summary>
        /// The distributed publish ID; it takes the object's ID until one is given.
        /// </summary>
        [SerializorProperty("pID")]
        public override Guid PublishID
        {
            get
            {
                if (_PublishID == Guid.Empty)
                {
                    _PublishID = this.ID;
                }
                return _PublishID;
            }
            set
            {
                if (_PublishID == value)
                {
                    return;
                }
                _PublishID = value;
                this.RaisePropertyChanged(nameof(PublishID));
            }
        }

        /// <summary>
        /// A new ID also gets a new publish ID, so a copy is never published as the original.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            this.PublishID = Guid.NewGuid();
        }

        public override string PublishedIdentifier
        {
            get { return this.PublishID.ToString(); }
        }

        public override string GetPublishMeta()
        {
            return this.Name;
        }

        /// <summary>
        /// The tag of a smart asset in the text that embeds it.
        /// </summary>
        public override string EmbeddedTag
        {
            get { return "Dynamic"; }
        }

        public bool IsPublishedMode { get; set; }

        /// <summary>
        /// The prefix of the id of the div that shows the asset on a page.
        /// </summary>
        public abstract string DivNamePrefix { get; }

        /// <summary>
        /// The id of the div that shows the asset on a page: the prefix followed by the publish ID,
        /// unless one was given.
        /// </summary>
        public string PublishedDivName
        {
            get
            {
                if (string.IsNullOrEmpty(_publishedDivName))
                {
                    return this.DivNamePrefix + this.PublishID.ToString("N");
                }
                return _publishedDivName;
            }
            set
            {
                if (_publishedDivName == value)
                {
                    return;
                }
                _publishedDivName = value;
                this.RaisePropertyChanged(nameof(PublishedDivName));
            }
        }

        public virtual string GetContentPublishedDivName(IContentFormat formatOptions)
        {
            return this.PublishedDivName;
        }

        public string ExternalPath
        {
            get { return _externalPath; }
            set
            {
                if (_externalPath == value)
                {
                    return;
                }
                _externalPath = value;
                this.RaisePropertyChanged(nameof(ExternalPath));
            }
        }

        /// <summary>
        /// The content plugin that renders the asset on the page; PluginTypeDefault is used for the
        /// default content.
        /// </summary>
        public string PluginType
        {
            get { return _pluginType; }
            set
            {
                if (_pluginType == value)
                {
                    return;
                }
                _pluginType = value;
                this.RaisePropertyChanged(nameof(PluginType));
            }
        }

        public string PluginTypeDefault
        {
            get { return _pluginTypeDefault; }
            set
            {
                if (_pluginTypeDefault == value)
                {
                    return;
                }
                _pluginTypeDefault = value;
                this.RaisePropertyChanged(nameof(PluginTypeDefault));
            }
        }

        /// <summary>
        /// The address the published content is found at.
        /// </summary>
        public string ContentPath
        {
            get { return _contentPath; }
            set
            {
                if (_contentPath == value)
                {
                    return;
                }
                _contentPath = value;
                this.RaisePropertyChanged(nameof(ContentPath));
            }
        }

        /// <summary>
        /// True for an asset made up only to publish one rule.
        /// </summary>
        public bool IsSingleRuleAsset
        {
            get { return _isSingleRuleAsset; }
            set
            {
                if (_isSingleRuleAsset == value)
                {
                    return;
                }
                _isSingleRuleAsset = value;
                this.RaisePropertyChanged(nameof(IsSingleRuleAsset));
            }
        }

        public FTPLocation PublishedFTPLocation
        {
            get { return _publishedFTPLocation; }
            set
            {
                if (_publishedFTPLocation == value)
                {
                    return;
                }
                _publishedFTPLocation = value;
                this.RaisePropertyChanged(nameof(PublishedFTPLocation));
            }
        }

        public IContentManagementConnector ECPConnector
        {
            get { return _ecpConnector; }
            set
            {
                if (_ecpConnector == value)
                {
                    return;
                }
                _ecpConnector = value;
                this.RaisePropertyChanged(nameof(ECPConnector));
            }
        }

        /// <summary>
        /// True when an item shows an image held by the project itself (not in an external store).
        /// </summary>
        public bool HasLocalImageContent
        {
            get
            {
                foreach (var content in this.GetItemContents())
                {
                    if (content is IImageContent && content is not ExternalFileObject)
                    {
                        return true;
                    }
                    if (content is IWebDynamicContent nested && nested.HasLocalImageContent)
                    {
                        return true;
                    }
                    if (content is IContentContainer container && content is not IWebDynamicContent &&
                        container.GetEmbeddedImageContent().Any(i => i.ImageFile != null && i.ImageFile is not ExternalFileObject))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The header scripts of the web library followed by the div the asset is shown in.
        /// </summary>
        public override string GetRealtimeJavascriptSnippet(string webProcessorServerAddress, Guid clientID, WebPublishSiteMaps siteMaps)
        {
            var snippet = new StringBuilder(256);
            foreach (var script in WebPublishingHelper.GetStandardHeaderScript(webProcessorServerAddress).Values)
            {
                snippet.AppendLine(script);
            }
            snippet.AppendLine(string.Format("<div id=\"{0}\" data-client=\"{1}\" data-asset=\"{2}\"></div>", this.PublishedDivName, clientID, this.PublishedIdentifier));
            return snippet.ToString();
        }

        /// <summary>
        /// Outbound realtime needs the asset in the realtime cache and every item's content
        /// resolvable in realtime.
        /// </summary>
        public override bool IsOutboundRealtimeEnabled
        {
            get
            {
                if (!this.IsPublishedToCache)
                {
                    return false;
                }
                return this.GetItemContents().All(c => c.IsRealtimeSmartAssetEnabled);
            }
        }

        /// <summary>
        /// True when an asset filtered out by its sampling returns nothing rather than its default.
        /// </summary>
        protected virtual bool SelectionModeReturnEmpty
        {
            get { return this.SupportsReturnDefault && !this.SelectionModeReturnDefault; }
        }

        #endregion

        #region Realtime cache

        /// <summary>
        /// The root element of the asset's cache decision XML, with what is particular to the
        /// asset.
        /// </summary>
        protected abstract XElement GetCacheXML(ClientOpsContext opsContext, ContentManagementConnectors connectors, bool isContentCacheEnabled);

        /// <summary>
        /// The cache decision XML read by the realtime decision service: the root of GetCacheXML
        /// with name, history, default index, plugins, sampling (Sample), stickiness (Sticky,
        /// StickyContext), the nested assets (NestedID), the scorecards and one Content element per
        /// item (index, resp, respIsHTML, triggerKey, tkPRC, nestedDynamicID and the item's Rule).
        /// defaultContentOnly keeps only the default item.
        /// </summary>
        public virtual XElement GetCacheDecisionXML(ClientOpsContext opsContext, ContentManagementConnectors connectors, int publishHistoryID, bool defaultContentOnly, Dictionary<string, object> configSettings)
        {
            try
            {
                XElement root = this.GetCacheXML(opsContext, connectors, this.IsPublishedToCache);
                root.SetAttributeValue("id", this.PublishedIdentifier);
                root.SetAttributeValue("name", this.Name);
                if (publishHistoryID > 0)
                {
                    root.SetAttributeValue("histID", publishHistoryID.ToString(CultureInfo.InvariantCulture));
                }
                root.SetAttributeValue("dfIndex", this.DefaultKeyIndex.ToString(CultureInfo.InvariantCulture));
                if (!string.IsNullOrEmpty(this.ContentPath))
                {
                    root.SetAttributeValue("pubURL", this.ContentPath);
                }
                if (!string.IsNullOrEmpty(this.PluginType))
                {
                    root.SetAttributeValue("plugin", this.PluginType);
                }
                if (!string.IsNullOrEmpty(this.PluginTypeDefault))
                {
                    root.SetAttributeValue("pluginDef", this.PluginTypeDefault);
                }

                XElement sample = this.GetSampleXML();
                if (sample != null)
                {
                    root.Add(sample);
                }

                if (this.StickyContent != StickyContentOptions.NotSticky)
                {
                    var sticky = new XElement("Sticky");
                    if (this.StickyContent == StickyContentOptions.StickyWithTimeout)
                    {
                        sticky.SetAttributeValue("forMinutes", this.StickyContentTimeout.ToString(CultureInfo.InvariantCulture));
                    }
                    root.Add(sticky);
                    root.Add(new XElement("StickyContext", new XAttribute("mode", this.StickyContext == StickyContextOptions.AllPages ? "AllPages" : "Page")));
                }

                var scorecards = new List<DecisionScorecard>();
                this.BuildScorecardList(ref scorecards);
                foreach (var scorecard in scorecards)
                {
                    root.Add(scorecard.GetCacheXML());
                }

                var items = this.InternalContentList.OrderBy(i => i.Order).ToList();
                if (defaultContentOnly)
                {
                    items = items.Where(i => i.Order == this.DefaultKeyIndex).ToList();
                }
                var nestedIDs = new List<string>();
                foreach (var item in items)
                {
                    root.Add(this.GetContentItemCacheXML(item, nestedIDs));
                }
                foreach (var nestedID in nestedIDs.Distinct())
                {
                    root.Add(new XElement("NestedID", nestedID));
                }
                return root;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The Content element of one item: its rule, and its content as response text, or as a
        /// reference to a nested asset that is decided on its own.
        /// </summary>
        protected virtual XElement GetContentItemCacheXML(IWebDynamicListItem item, List<string> nestedIDs)
        {
            var element = new XElement("Content");
            element.SetAttributeValue("index", item.Order.ToString(CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(item.Description))
            {
                element.SetAttributeValue("description", item.Description);
            }
            if (!string.IsNullOrWhiteSpace(item.TriggerKey))
            {
                element.SetAttributeValue("triggerKey", item.TriggerKey);
                element.SetAttributeValue("tkPRC", this.TriggerKeyPreventRepeatSends.ToString());
            }

            if (item.Content is IWebDynamicContent nested)
            {
                element.SetAttributeValue("nestedDynamicID", nested.PublishedIdentifier);
                nestedIDs.Add(nested.PublishedIdentifier);
            }
            else if (item.Content != null)
            {
                element.SetAttributeValue("resp", GetResponseText(item.Content, out bool isHTML));
                element.SetAttributeValue("respIsHTML", isHTML.ToString());
            }

            XElement rule = item.GetCacheDecisionXML();
            if (rule != null)
            {
                element.Add(rule);
            }
            item.SetContentItemCacheDetails(element);
            return element;
        }

        /// <summary>
        /// The text the realtime service returns for a content: text content rendered with the
        /// published attribute tags, anything else wrapped in HTML first.
        /// </summary>
        protected static string GetResponseText(IDigitalContent content, out bool isHTML)
        {
            ITextContent textContent = content as ITextContent;
            if (textContent == null)
            {
                var htmlContent = new HTMLContent();
                htmlContent.Content = htmlContent.EmbedObject(content);
                textContent = htmlContent;
            }
            isHTML = textContent is HTMLContent;
            var previewAttributes = new List<DynamicContentInstanceAttribute>();
            WebPage.SetPublishshedAttributeInstanceTags(textContent, previewAttributes, false);
            return textContent.GetTextPreview(previewAttributes, textContent.GetEmbeddedImageContent(), "d");
        }

        /// <summary>
        /// The Sample element: activation window, sample percentage or ramp-up, and whether a
        /// visitor left out gets nothing. Null when none of them is set.
        /// </summary>
        private XElement GetSampleXML()
        {
            var sample = new XElement("Sample");
            if (this.ActivationDate.HasValue)
            {
                sample.SetAttributeValue("dtMin", this.ActivationDate.Value.ToUniversalTime().ToString("s"));
            }
            if (this.ExpiryDate.HasValue)
            {
                sample.SetAttributeValue("dtMax", this.ExpiryDate.Value.ToUniversalTime().ToString("s"));
            }
            if (this.RampUpMode != eRampUpMode.NoRampUp && this.RampUpOptions != null)
            {
                var rampUp = this.RampUpOptions.GetRampUpXML(this.RampUpMode);
                if (rampUp != null)
                {
                    sample.Add(rampUp);
                }
            }
            else if (this.SamplePercent.HasValue)
            {
                sample.SetAttributeValue("percent", this.SamplePercent.Value.ToString(CultureInfo.InvariantCulture));
            }
            if (!sample.HasAttributes && !sample.HasElements)
            {
                return null;
            }
            if (this.SelectionModeReturnEmpty)
            {
                sample.SetAttributeValue("retEmpty", "True");
            }
            return sample;
        }

        public virtual void BuildNestedContent(ref List<Guid> nestedContentIDs)
        {
            foreach (var content in this.GetItemContents())
            {
                if (content is IWebDynamicContent nested)
                {
                    if (!nestedContentIDs.Contains(nested.ID))
                    {
                        nestedContentIDs.Add(nested.ID);
                        nested.BuildNestedContent(ref nestedContentIDs);
                    }
                }
            }
        }

        public virtual void BuildScorecardList(ref List<DecisionScorecard> scorecards)
        {
            foreach (var item in this.InternalContentList)
            {
                item.BuildScorecardList(ref scorecards);
            }
        }

        public virtual void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs)
        {
            foreach (var item in this.InternalContentList)
            {
                item.BuildEngagementGroupList(ref engagementGroupIDs);
            }
        }

        public virtual void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            foreach (var item in this.InternalContentList)
            {
                item.BuildEngagementGroupFileList(ref fileIDs);
            }
        }

        /// <summary>
        /// Adds the text of the items' text content, which the cache searches for decisions.
        /// </summary>
        public virtual void AddCacheTextDecisionStrings(List<string> content)
        {
            foreach (var itemContent in this.GetItemContents())
            {
                if (itemContent is IWebDynamicContent nested)
                {
                    nested.AddCacheTextDecisionStrings(content);
                }
                else if (itemContent is ITextContent text && !string.IsNullOrEmpty(text.Content))
                {
                    content.Add(text.Content);
                }
            }
        }

        /// <summary>
        /// The decision criteria of type T used by the nested assets.
        /// </summary>
        public virtual List<T> GetDecisionCriteria<T>() where T : IDecisionAttribute
        {
            var result = new List<T>();
            foreach (var content in this.GetItemContents())
            {
                if (content is IWebDynamicContent nested)
                {
                    result.AddRange(nested.GetDecisionCriteria<T>());
                }
            }
            return result.Distinct().ToList();
        }

        #endregion

        #region Content container

        public override bool IsTextContent
        {
            get { return false; }
        }

        public virtual bool HasDynamicContent
        {
            get { return true; }
        }

        public List<EmbeddedImageURL> GetEmbeddedImageContent()
        {
            return this.GetEmbeddedImageContent(new List<DynamicContentInstanceAttribute>(), false, false);
        }

        /// <summary>
        /// The images of every item: an image content itself, or the images of a container.
        /// </summary>
        public virtual List<EmbeddedImageURL> GetEmbeddedImageContent(List<DynamicContentInstanceAttribute> previewValues, bool isOutboundRuntime, bool isPreviewOnly)
        {
            var result = new List<EmbeddedImageURL>();
            foreach (var content in this.GetItemContents())
            {
                if (content is IContentContainer container)
                {
                    result.AddRange(container.GetEmbeddedImageContent(previewValues, isOutboundRuntime, isPreviewOnly));
                }
                else if (content is IImageContent)
                {
                    result.Add(new EmbeddedImageURL
                    {
                        ImageFile = content,
                        ImageName = content.Name,
                        ImageFormat = content.GetContentFormatOptions() as ImageContentFormat
                    });
                }
            }
            return result;
        }

        public virtual List<ExternalFileObject> GetEmbeddedExternalTextContent(List<DynamicContentInstanceAttribute> previewValues)
        {
            var result = new List<ExternalFileObject>();
            foreach (var content in this.GetItemContents())
            {
                if (content is ExternalFileObject file && file.SubTypeName == "Text")
                {
                    result.Add(file);
                }
                else if (content is IContentContainer container)
                {
                    result.AddRange(container.GetEmbeddedExternalTextContent(previewValues));
                }
            }
            return result;
        }

        /// <summary>
        /// False for the asset itself and for any object that holds it already.
        /// </summary>
        public virtual bool CanEmbedObject(Guid id)
        {
            if (id == this.ID)
            {
                return false;
            }
            foreach (var content in this.GetItemContents())
            {
                if (content.ID == id)
                {
                    return false;
                }
                if (content is IContentContainer container && !container.CanEmbedObject(id))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The object with the given ID among the items' content and what they embed, or null.
        /// </summary>
        public virtual ISerializor GetEmbeddedObject(Guid id)
        {
            foreach (var content in this.GetItemContents())
            {
                if (content.ID == id)
                {
                    return content;
                }
                if (content is IParameterContainer container)
                {
                    var found = container.GetEmbeddedObject(id);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The items' content of type T and the objects of type T they embed.
        /// </summary>
        public virtual List<T> GetEmbeddedObjects<T>() where T : ISerializor
        {
            var result = new List<T>();
            foreach (var content in this.GetItemContents())
            {
                if (content is T typed)
                {
                    result.Add(typed);
                }
                if (content is IParameterContainer container)
                {
                    result.AddRange(container.GetEmbeddedObjects<T>());
                }
            }
            return result;
        }

        public virtual bool HasEmbeddedAttributes
        {
            get
            {
                return this.GetItemContents().Any(c => c is IParameterContainer container && container.HasEmbeddedAttributes);
            }
        }

        public virtual List<EmbeddedLink> EmbeddedLinks
        {
            get
            {
                var result = new List<EmbeddedLink>();
                foreach (var content in this.GetItemContents())
                {
                    if (content is IContentContainer container)
                    {
                        result.AddRange(container.EmbeddedLinks);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// A realtime asset is decided on the page; the slots of a landing page are only needed by
        /// the content of the items.
        /// </summary>
        public virtual void SetWebTemplate(ref WebTemplate webTemplate)
        {
            foreach (var content in this.GetItemContents())
            {
                if (content is IContentContainer container)
                {
                    container.SetWebTemplate(ref webTemplate);
                }
            }
        }

        public virtual void SetLocalizableTextContentForRealtime()
        {
            foreach (var content in this.GetItemContents())
            {
                if (content is IContentContainer container)
                {
                    container.SetLocalizableTextContentForRealtime();
                }
            }
        }

        public List<PreviewParameter> GetPreviewParameters()
        {
            return this.GetPreviewParameters(null, null, false);
        }

        /// <summary>
        /// The parameters of the items' content, each once.
        /// </summary>
        public virtual List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, bool isRunTime)
        {
            var builder = new PreviewParameterBuilder();
            foreach (var content in this.GetItemContents())
            {
                if (content is IParameterContainer container)
                {
                    foreach (var parameter in container.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime))
                    {
                        builder.AddParameter(parameter);
                    }
                }
            }
            return builder.GetParameters();
        }

        public virtual List<PreviewParameter> GetRealtimeContentPreviewParameters()
        {
            var builder = new PreviewParameterBuilder();
            foreach (var content in this.GetItemContents())
            {
                if (content is IParameterContainer container)
                {
                    foreach (var parameter in container.GetRealtimeContentPreviewParameters())
                    {
                        builder.AddParameter(parameter);
                    }
                }
            }
            return builder.GetParameters();
        }

        /// <summary>
        /// The instances of the content of every item, one list after the other, up to the
        /// maximum the arguments allow.
        /// </summary>
        public virtual List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            isLimitedByMax = false;
            var result = new List<DynamicContentInstance>();
            foreach (var content in this.GetItemContents())
            {
                if (content is IContentContainer container)
                {
                    result.AddRange(container.BuildDynamicContentInstances(args, out bool limited));
                    if (limited || (args.MaxNumberOfInstances > 0 && result.Count >= args.MaxNumberOfInstances))
                    {
                        isLimitedByMax = true;
                        return result;
                    }
                }
            }
            return result;
        }

        public virtual void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance)
        {
            foreach (var content in this.GetItemContents())
            {
                if (content is IContentContainer container)
                {
                    container.BuildDynamicContentSearchInstance(searchInstance);
                }
            }
        }

        public virtual void SetSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            foreach (var content in this.GetItemContents())
            {
                if (content is IContentContainer container)
                {
                    container.SetSmartAssetMetadata(args, row, currentInstance);
                }
            }
        }

        #endregion
    }
}
