/*
 * A named div slot on a web template. It holds one piece of digital content and passes
 * content-container requests (images, external text, dynamic instances, links, preview parameters,
 * embedded objects) on to that content when it is itself a container. IsPublishedMode changes the
 * behaviour. When true, GetHTML emits only an empty div with the slot's name, and most container
 * queries return empty results or false. GetEmbeddedObject, GetEmbeddedObjects and
 * SetLocalizableTextContentForRealtime still look at the content. Changes to Content and DivName
 * also raise ValidationStateChanged, because ValidationIssues checks both.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Represents a slot on a web page.
    /// </summary>
    public class WebSlot : DigitalContentBase, IContentContainer, PelneRex.Shared.Order.IOrderedObject
    {
        #region Fields

        private int _Key;

        private IDigitalContent _Content;

        private string _DivName;

        private Int32 _Order;

        public WebSlot()
            : base()
        {
            // -1 is the starting key, and it shows up as "-1" in validation messages for a slot
            // that has not been given one.
            _Key = -1;
            IsPublishedMode = false;
        }

        #endregion Fields

        #region Accessors

        public override string TypeName
        {
            get
            {
                return "Web Slot";
            }
        }

        [ParentSerializorObject]
        public WebTemplate ParentTemplate { get; set; }

        /// <summary>
        /// Reads DivName; the setter discards any value, so the name can only change through
        /// DivName.
        /// </summary>
        public override string Name
        {
            get
            {
                return this._DivName;
            }
            set
            {

            }
        }

        [SerializorProperty("sK")]
        public int Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                if (this._Key == value) { return; }
                this._Key = value;
                this.RaisePropertyChanged("Key");
            }
        }

        [SerializorProperty("sC", IsDynamic = true)]
        public IDigitalContent Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                if (this._Content == value) { return; }
                this._Content = value;
                this.RaisePropertyChanged("Content");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("dN")]
        public string DivName
        {
            get
            {
                return this._DivName;
            }
            set
            {
                if (this._DivName == value) { return; }
                this._DivName = value;
                this.RaisePropertyChanged("DivName");
                this.ValidationStateChanged();
            }
        }

        public bool IsPublishedMode { get; set; }

        #endregion Accessors

        #region Methods

        public override bool IsRealtimeSmartAssetEnabled
        {
            get
            {
                return false;
            }
        }

        public string GetHTML(List<DynamicContentInstanceAttribute> previewValues, List<EmbeddedImageURL> embeddedImages, string dateFormat)
        {
            // In published mode the content is not rendered: DivName "hero" gives <div
            // id="hero"></div>.
            if (this.IsPublishedMode)
            {
                return String.Format("<div id=\"{0}\"></div>", _DivName);
            }

            HTMLContent textContent = null;
            if (this.Content is HTMLContent)
            {
                textContent = this.Content as HTMLContent;
            }
            else
            {
                // Content that is not HTML is embedded in a new HTMLContent so that one preview
                // path handles it; null content gives an empty wrapper.
                textContent = new HTMLContent();
                if (this.Content != null)
                {
                    textContent.Content = textContent.EmbedObject(this.Content, false);
                }
            }

            string str;
            str = textContent.GetTextPreview(previewValues, embeddedImages, dateFormat);
            str = str == null ? "" : str;

            // remove surrounding HTML and BODY if present.
            string strCheck;
            strCheck = str.Trim().ToLower();
            // The test uses a trimmed lower-case copy and the cut uses the trimmed original; both
            // have the same length, so the offsets match. For "<html><body>Hi</body></html>" (28
            // chars) the cut is Substring(12, 28 - 26) = "Hi". The 12 and 14 are the lengths of
            // the opening and closing tags.
            if (strCheck.StartsWith("<html><body>") && strCheck.EndsWith("</body></html>"))
            {
                string sourceStr;
                sourceStr = str.Trim();
                str = sourceStr.Substring(12, sourceStr.Length - 14 - 12);
            }

            return str;
        }

        public void SetWebTemplate(ref WebTemplate webTemplate)
        {
        }

        #region IFixedOrderItem Members

        /// <summary>
        /// Always reports false, and the setter ignores assignments.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
                // no-op.
            }
        }
        #region IOrderedObject Members

        /// <summary>
        /// Raises PropertyChanged only when the order actually changes.
        /// </summary>
        public Int32 Order { get { return _Order; } set { if (_Order == value) { return; } _Order = value; this.RaisePropertyChanged("Order"); } }

        #endregion IOrderedObject Members

        #endregion IFixedOrderItem Members

        #endregion Methods

        #region Extended Validation

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> baseResult;
                baseResult = base.ValidationIssues;

                string strKey;
                strKey = this._Key.ToString();

                if (String.IsNullOrEmpty(this._DivName))
                {
                    baseResult.Add(ValidationIssue.SlotNoDIVNameHasBeenConfigured(strKey));
                }
                else
                {
                    // A length of 100 is allowed and 101 is reported. This check runs only when
                    // the name is present, so an empty name gives a single issue.
                    if (this.DivName.Length > 100)
                    {
                        baseResult.Add(ValidationIssue.SlotTheMaximumLengthForTheDIVNameIs100Characters(strKey));
                    }
                }

                if (this.Content == null)
                {
                    baseResult.Add(ValidationIssue.SlotNoContentHasBeenConfigured(strKey));
                }
                else
                {
                    // Content that is a container with embedded attributes is reported for this
                    // slot as well.
                    if (this.Content is IContentContainer)
                    {
                        if ((this.Content as IContentContainer).HasEmbeddedAttributes)
                        {
                            baseResult.Add(ValidationIssue.SlotTheContentContainsEmbeddedAttributesWhichCannotBePublishedToTheWebChannel(strKey));
                        }
                    }
                }

                return baseResult;
            }
        }

        public override string EmbeddedTag
        {
            get
            {
                return "WebSlot";
            }
        }

        #endregion Extended Validation

        #region IContentContainer Members

        public List<EmbeddedImageURL> GetEmbeddedImageContent()
        {
            // Passes an empty preview list and false flags; the overload below does not read these
            // arguments.
            return this.GetEmbeddedImageContent(new List<DynamicContentInstanceAttribute>(), false, false);
        }

        public List<EmbeddedImageURL> GetEmbeddedImageContent(List<DynamicContentInstanceAttribute> previewValues, Boolean isOutboundRuntime, Boolean isPreviewOnly)
        {
            try
            {
                if (!this.IsPublishedMode)
                {
                    ImageContentFile imageContent;
                    imageContent = this.Content as ImageContentFile;
                    // A directly assigned image file is returned as the only entry, named after
                    // the content.
                    if (imageContent != null)
                    {
                        return new List<EmbeddedImageURL>() { new EmbeddedImageURL() { ImageFile = imageContent, ImageName = this.Content.Name } };
                    }

                    ExternalFileObject fileContent;
                    fileContent = this.Content as ExternalFileObject;
                    if (fileContent != null)
                    {
                        // Image, audio and video files are included only when they are not
                        // publicly accessible or have no URL; a public file with a URL gives an
                        // empty list. Other file subtypes go on to the container check.
                        if (fileContent.SubTypeName == "Image" || fileContent.SubTypeName == "Audio" || fileContent.SubTypeName == "Video")
                        {
                            if (!fileContent.IsPubliclyAccessible || String.IsNullOrEmpty(fileContent.FileURL))
                            {
                                return new List<EmbeddedImageURL>() { new EmbeddedImageURL() { ImageFile = this.Content, ImageName = this.Content.Name } };
                            }
                            return new List<EmbeddedImageURL>();
                        }
                    }

                    IContentContainer contentContainer;
                    contentContainer = (this.Content as IContentContainer);
                    if (contentContainer != null)
                    {
                        return contentContainer.GetEmbeddedImageContent();
                    }
                }

                return new List<EmbeddedImageURL>();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public List<ExternalFileObject> GetEmbeddedExternalTextContent(List<DynamicContentInstanceAttribute> previewValues)
        {
            List<ExternalFileObject> results;
            results = new List<ExternalFileObject>();

            if (!this.IsPublishedMode)
            {
                if (this.Content != null)
                {
                    ExternalFileObject fileContent;
                    fileContent = this.Content as ExternalFileObject;
                    if (fileContent != null)
                    {
                        // HTML, Text and Rich Text files are returned alone; any other content is
                        // searched as a container.
                        if (fileContent.SubTypeName == "HTML" || fileContent.SubTypeName == "Text" || fileContent.SubTypeName == "Rich Text")
                        {
                            results.Add(fileContent);
                            return results;
                        }
                    }

                    IContentContainer contentContainer;
                    contentContainer = (this.Content as IContentContainer);
                    if (contentContainer != null)
                    {
                        foreach (var item in contentContainer.GetEmbeddedExternalTextContent(previewValues))
                        {
                            results.Add(item);
                        }
                    }
                }
            }

            return results;
        }

        public Boolean CanEmbedObject(Guid id)
        {
            if (id == this.ID)
            {
                return false;
            }
            if (this.GetEmbeddedObject(id) != null)
            {
                return false;
            }
            return true;
        }

        public List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out Boolean isLimitedByMax)
        {
            try
            {
                // Assigned first because the out parameter must be set on every path, including
                // published mode and non-container content.
                isLimitedByMax = false;

                if (!this.IsPublishedMode)
                {

                    if (this.Content != null && this.Content is IContentContainer)
                    {
                        return (this.Content as IContentContainer).BuildDynamicContentInstances(args, out isLimitedByMax);
                    }
                    else
                    {
                        return new List<DynamicContentInstance>();
                    }
                }
                else
                {
                    return new List<DynamicContentInstance>();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance)
        {
            try
            {
                if (!this.IsPublishedMode)
                {
                    if (this.Content != null && this.Content is IContentContainer)
                    {
                        (this.Content as IContentContainer).BuildDynamicContentSearchInstance(searchInstance);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public void SetSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            try
            {
                if (!this.IsPublishedMode)
                {
                    if (this.Content != null && this.Content is IContentContainer)
                    {
                        (this.Content as IContentContainer).SetSmartAssetMetadata(args, row, currentInstance);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public Boolean HasDynamicContent
        {
            get
            {
                if (!this.IsPublishedMode)
                {
                    // Content that is itself DynamicContent counts, as does a container reporting
                    // dynamic content inside it.
                    if (this.Content != null && this.Content is DynamicContent)
                    {
                        return true;
                    }
                    if (this.Content != null && this.Content is IContentContainer)
                    {
                        if ((this.Content as IContentContainer).HasDynamicContent)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public event EventHandler<AssetContentChangeArgs> OnContentChange;

        public List<EmbeddedLink> EmbeddedLinks
        {
            get
            {
                var links = new List<EmbeddedLink>();
                if (!this.IsPublishedMode)
                {
                    if (this.Content != null && this.Content is IContentContainer)
                    {
                        foreach (var link in (this.Content as IContentContainer).EmbeddedLinks)
                        {
                            // Keeps the first link for each OriginalAddress and drops later links
                            // with the same address.
                            if (!links.Where(l => l.OriginalAddress == link.OriginalAddress).Any())
                            {
                                links.Add(link);
                            }
                        }
                    }
                }
                return links;
            }
        }

        public List<PreviewParameter> GetPreviewParameters()
        {
            return GetPreviewParameters(null, null, false);
        }

        public List<PreviewParameter> GetRealtimeContentPreviewParameters()
        {
            // Makes the same call as the parameterless GetPreviewParameters: no resolution level,
            // no audience definition, not run time.
            return GetPreviewParameters(null, null, false);
        }

        ///<inheritdoc />
        public List<PreviewParameter> GetPreviewParameters(DatabaseObjects.IDatabaseResolution defaultResolutionLevel, Process.Dataflow.IAudienceDefinition dataflowDefinition, Boolean isRunTime)
        {
            if (!this.IsPublishedMode)
            {
                if (this.Content != null && this.Content is IContentContainer)
                {
                    return (this.Content as IContentContainer).GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
                }
            }

            return new List<PreviewParameter>();
        }

        /// <summary>
        /// Ignores IsPublishedMode. It checks the content's own ID before searching inside it, so a
        /// match on the content wins.
        /// </summary>
        public ISerializor GetEmbeddedObject(Guid id)
        {
            if (this.Content != null)
            {
                if (this.Content.ID == id)
                {
                    return this.Content;
                }
                if (this.Content is IContentContainer)
                {
                    return (this.Content as IContentContainer).GetEmbeddedObject(id);
                }
            }
            return null;
        }

        public List<T> GetEmbeddedObjects<T>()
            where T : ISerializor
        {
            List<T> results;
            results = new List<T>();

            if (this.Content != null)
            {
                // When the content itself is a T, it is returned without searching inside it for
                // further T objects.
                if (this.Content is T)
                {
                    results.Add((T)this.Content);
                }
                else
                {
                    IContentContainer contentContainer;
                    contentContainer = (this.Content as IContentContainer);
                    if (contentContainer != null)
                    {
                        results.AddRange(contentContainer.GetEmbeddedObjects<T>());
                    }
                }
            }

            return results;
        }

        public Boolean HasEmbeddedAttributes
        {
            get
            {
                if (!this.IsPublishedMode)
                {
                    if (this.Content != null)
                    {
                        IContentContainer contentContainer;
                        contentContainer = (this.Content as IContentContainer);
                        if (contentContainer != null)
                        {
                            return contentContainer.HasEmbeddedAttributes;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Ignores IsPublishedMode. Text content is replaced by its realtime localized smart asset
        /// through the Content setter, which raises change and validation events. If there is none,
        /// the text content localizes itself. Only non-text content goes to the container path.
        /// </summary>
        public void SetLocalizableTextContentForRealtime()
        {
            ITextContent director;
            director = (this.Content as ITextContent);
            if (director != null)
            {
                var localizedContent = director.GetRealtimeLocalizationSmartAsset();
                if (localizedContent != null)
                {
                    Content = localizedContent;
                }
                else
                {
                    director.SetLocalizableTextContentForRealtime();
                }
            }
            else
            {
                IContentContainer container;
                container = (this.Content as IContentContainer);
                if (container != null)
                {
                    container.SetLocalizableTextContentForRealtime();
                }
            }
        }

        #endregion IContentContainer Members
    }
}
