/*
 * Renders a single link into email or web content. The link's destination comes from exactly one
 * of three modes: a typed address, a published landing page, or a linked digital asset. The mode
 * setters clear the competing mode and raise change notifications, and pairing dynamic mode with a
 * smart asset forces realtime tracking on. ResolvedAddress turns the active mode into a URL and,
 * when run-time publish details are present, can wrap it in a link-track endpoint. BuildLink then
 * appends the URL attribute parameters, and GenerateHTML and GenerateText wrap the result. The
 * image and the link asset are forwarded to for validation, preview parameters, embedded objects
 * and smart asset instance building.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Channels;
using System.Collections.Specialized;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// As an IContentContainer, the insert reports its own URL attributes plus whatever the image
    /// and the dynamic-mode link asset contain, so callers can treat the nested assets as part of
    /// the link.
    /// </summary>
    public class PersonalizedLink : ContentInsertBase, IContentContainer
    {
        public PersonalizedLink()
        {
            // The collection is assigned through the property setter so its CollectionChanged
            // handler is attached from the start. The many loops over _URLAttributes below
            // enumerate it without a null check, which relies on this starting value.
            this.URLAttributes = new System.Collections.ObjectModel.ObservableCollection<URLAttribute>();
            // With Inherit, GenerateHTML adds no style attribute, because its switch only handles
            // NoUnderline and Underline.
            this.LinkDecoration = LinkTextDecoration.Inherit;
        }

        public override string TypeName
        {
            get
            {
                return "Link";
            }
        }

        public override bool IsHTMLGenerationSupported
        {
            get { return true; }
        }

        public override bool IsTextGenerationSupported
        {
            get { return true; }
        }

        public bool IsOutboundRealtimeEnabled
        {
            get { return true; }
        }

        public bool IsRealtimeSmartAssetEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// A link carries no content format of its own.
        /// </summary>
        public IContentFormat GetContentFormatOptions()
        {
            return null;
        }

        public bool IsImageContent
        {
            get { return false; }
        }

        public bool IsLinkAddress
        {
            get { return false; }
        }

        public override bool IsValidInEmail
        {
            get { return true; }
        }

        public override bool IsValidInWebPage
        {
            get { return true; }
        }

        public override bool IsShareContentButton
        {
            get { return false; }
        }

        /// <summary>
        /// When set, ResolvedAddress builds link-track URLs against this service address and
        /// publish history ID. When null, it returns the plain destination, which is the state
        /// during design and preview.
        /// </summary>
        internal RunTimeLinkTrackingInfo RunTimePublishDetails { get; set; }

        public bool IsTextAddress
        {
            get
            {
                // Has no backing field. Text mode is simply the state in which neither of the
                // other two mode flags is set.
                return !this.IsLandingPageLink && !this.IsDynamicLink;
            }
            set
            {
                // Only assigning true does anything to the other modes; assigning false leaves
                // both flags and their targets as they are, so the value read back can still be
                // true.
                if (value)
                {
                    this.RaisePropertyChanged("IsTextAddress");

                    // Writes go to the backing fields rather than the properties, so the
                    // IsLandingPageLink and IsDynamicLink setters' own clearing and tracking logic
                    // does not run; the matching notifications are raised by hand afterwards.
                    this._IsDynamicLink = false;
                    this._IsLandingPageLink = false;
                    this._LandingPage = null;
                    this._DynamicLink = null;

                    this.RaisePropertyChanged(this, "IsDynamicLink", false);
                    this.RaisePropertyChanged(this, "DynamicLink", false);
                    this.RaisePropertyChanged(this, "IsLandingPageLink", false);
                    this.RaisePropertyChanged(this, "LandingPage", false);
                }

                // Raised for either value, because IsTrackViaRealtimeEnabled is derived from the
                // dynamic-link flag and asset.
                this.RaisePropertyChanged(this, "IsTrackViaRealtimeEnabled", false);
            }
        }

        private bool _IsLandingPageLink;
        [SerializorProperty("iLPL")]
        public bool IsLandingPageLink
        {
            get
            {
                return this._IsLandingPageLink;
            }
            set
            {
                if (this._IsLandingPageLink == value)
                {
                    return;
                }

                this._IsLandingPageLink = value;
                this.RaisePropertyChanged("IsLandingPageLink");

                // Mutual exclusion is skipped while deserializing, so stored flags and targets are
                // restored independently without wiping each other. Otherwise, turning
                // landing-page mode on turns dynamic mode off and drops its asset. Turning it off
                // clears nothing, which leaves text mode active if dynamic mode was not set.
                if (!this.IsDeserializing && this._IsDynamicLink && this._IsLandingPageLink)
                {
                    this._IsDynamicLink = false;
                    this._DynamicLink = null;
                    this.RaisePropertyChanged(this, "IsDynamicLink", false);
                    this.RaisePropertyChanged(this, "DynamicLink", false);
                    this.RaisePropertyChanged(this, "IsTextAddress", false);
                }

                this.RaisePropertyChanged(this, "IsTrackViaRealtimeEnabled", false);
            }
        }

        private bool _IsDynamicLink;
        [SerializorProperty("iDL")]
        public bool IsDynamicLink
        {
            get
            {
                return this._IsDynamicLink;
            }
            set
            {
                if (this._IsDynamicLink == value)
                {
                    return;
                }

                this._IsDynamicLink = value;
                this.RaisePropertyChanged("IsDynamicLink");

                // This is the mirror of the landing-page setter: entering dynamic mode discards
                // the landing page so that only one mode is ever active outside deserialization.
                if (!this.IsDeserializing && this._IsDynamicLink && this._IsLandingPageLink)
                {
                    this._IsLandingPageLink = false;
                    this._LandingPage = null;
                    this.RaisePropertyChanged(this, "IsLandingPageLink", false);
                    this.RaisePropertyChanged(this, "LandingPage", false);
                    this.RaisePropertyChanged(this, "IsTextAddress", false);
                }

                // Entering dynamic mode with a smart asset already assigned forces tracking on,
                // written to the field so no further setter logic runs. IsTrackViaRealtimeEnabled
                // reports false in this state.
                if (!this.IsDeserializing && this._IsDynamicLink && this._DynamicLink is IWebDynamicContent)
                {
                    this._TrackViaRealtime = true;
                    this.RaisePropertyChanged(this, "TrackViaRealtime", false);
                }

                this.RaisePropertyChanged(this, "IsTrackViaRealtimeEnabled", false);
            }
        }

        private WebPage _LandingPage;
        [SerializorProperty("lPg", IsDynamic = true)]
        public WebPage LandingPage
        {
            get
            {
                return this._LandingPage;
            }
            set
            {
                if (this._LandingPage == value)
                {
                    return;
                }

                // Assigning a page does not switch modes. ResolvedAddress ignores the page unless
                // IsLandingPageLink is also true.
                this._LandingPage = value;
                this.RaisePropertyChanged("LandingPage");
            }
        }

        private IDigitalContent _DynamicLink;
        [SerializorProperty("dLnk", IsDynamic = true)]
        public IDigitalContent DynamicLink
        {
            get
            {
                return this._DynamicLink;
            }
            set
            {
                if (this._DynamicLink == value)
                {
                    return;
                }

                // The old asset is detached from the OnSave handler before it is replaced, so
                // saving an asset that is no longer linked stops re-running this insert's
                // validation.
                if (this._DynamicLink != null)
                {
                    this._DynamicLink.OnSave -= _DynamicLink_OnSave;
                }

                this._DynamicLink = value;
                this.RaisePropertyChanged("DynamicLink");
                this.RaisePropertyChanged(this, "IsTrackViaRealtimeEnabled", false);

                // Listeners are told the content changed using this insert's own ID, not the new
                // asset's.
                if (this.OnContentChange != null)
                {
                    this.OnContentChange(this, new AssetContentChangeArgs(this.ID));
                }

                if (this._DynamicLink != null)
                {
                    this._DynamicLink.OnSave += _DynamicLink_OnSave;
                }

                // This repeats the check in the IsDynamicLink setter, so either order of
                // assignment (flag then asset, or asset then flag) ends with realtime tracking on
                // for a smart asset.
                if (!this.IsDeserializing && this._IsDynamicLink && this._DynamicLink is IWebDynamicContent)
                {
                    this._TrackViaRealtime = true;
                    this.RaisePropertyChanged(this, "TrackViaRealtime", false);
                }
            }
        }

        /// <summary>
        /// Shared by both DynamicLink and Image. Saving either nested asset re-evaluates this
        /// insert's ValidationIssues, which inspect the validity of both.
        /// </summary>
        private void _DynamicLink_OnSave(object sender, EventArgs e)
        {
            this.ValidationStateChanged();
        }

        private string _LinkAddress;
        [SerializorProperty("lA")]
        public string LinkAddress
        {
            get
            {
                return this._LinkAddress;
            }
            set
            {
                if (this._LinkAddress == value)
                {
                    return;
                }

                this._LinkAddress = value;
                this.RaisePropertyChanged("LinkAddress");
                // Validation is re-run because ValidationIssues reports a missing address when
                // text mode is active and this value is empty.
                this.ValidationStateChanged();
            }
        }

        private bool _TrackViaRealtime;
        [SerializorProperty("tRT", Order = 9)]
        public bool TrackViaRealtime
        {
            get
            {
                return this._TrackViaRealtime;
            }
            set
            {
                if (this._TrackViaRealtime == value)
                {
                    return;
                }

                // No side effects. Turning tracking off does not clear IsGoal, even though setting
                // a goal turns tracking on.
                this._TrackViaRealtime = value;
                this.RaisePropertyChanged("TrackViaRealtime");
            }
        }

        public bool IsTrackViaRealtimeEnabled
        {
            get
            {
                // Returns false only for a dynamic link whose asset is a smart asset. For such an
                // asset that is not TextContent, ResolvedAddress returns before the tracking wrap,
                // and TrackViaRealtime has already been forced on by the setters.
                if (this._IsDynamicLink && this._DynamicLink is IWebDynamicContent)
                {
                    return false;
                }

                return true;
            }
        }

        bool _IsGoal;
        [SerializorProperty("isG", Order = 8)]
        public bool IsGoal
        {
            get
            {
                return this._IsGoal;
            }
            set
            {
                if (this._IsGoal == value)
                {
                    return;
                }

                this._IsGoal = value;
                this.RaisePropertyChanged("IsGoal");

                // Marking the link as a goal forces realtime tracking on. Clearing the goal leaves
                // tracking as it was.
                if (this._IsGoal && !this._TrackViaRealtime)
                {
                    this._TrackViaRealtime = true;
                    this.RaisePropertyChanged(this, "TrackViaRealtime", false);
                }
            }
        }

        public string ResolvedAddress
        {
            get
            {
                string address = string.Empty;

                if (this._IsLandingPageLink)
                {
                    // A landing page needs its site map and publish folder before a URL can be
                    // built. If either is missing, the result is empty and the tracking wrap below
                    // is skipped.
                    if (this._LandingPage != null && this.LandingPage.WebPublishSiteMap != null && (this.LandingPage.PublishFolder != null))
                    {
                        address = this.LandingPage.WebPublishSiteMap.GetFolderURL(this.LandingPage.PublishFolder.ID);

                        if (address != null && !address.EndsWith('/'))
                        {
                            address += "/";
                        }

                        address += this.LandingPage.CurrentFileName;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else if (this._IsDynamicLink)
                {
                    if (this._DynamicLink != null)
                    {
                        // An asset not flagged IsLinkAddress yields an empty address, which
                        // matches the validation issue raised for that case.
                        if (this._DynamicLink.IsLinkAddress)
                        {
                            TextContent locationContent = null;

                            // TextContent is tested first, so a text asset always supplies a
                            // literal address and still gets the tracking wrap below.
                            if (this._DynamicLink is TextContent)
                            {
                                locationContent = this._DynamicLink as TextContent;
                            }
                            else if (this._DynamicLink is IWebDynamicContent)
                            {
                                var asset = this._DynamicLink as IWebDynamicContent;

                                // At run time the smart asset is addressed through the link-track
                                // endpoint, keyed by publish history ID and the asset's PublishID,
                                // instead of through its content. The early return bypasses the
                                // TrackViaRealtime wrap.
                                if (this.RunTimePublishDetails != null)
                                {
                                    var baseUrl = Web.InteractionAPIService.GetAPIServiceAddress(this.RunTimePublishDetails.ServiceAddress);
                                    return $"{baseUrl}/api/v2/smart-assets/link-track?publishID={this.RunTimePublishDetails.PublishedHistoryID}&publishedContentID={asset.PublishID.ToString()}";
                                }
                                else if (asset.GetSelectedContent(new List<DynamicContentInstanceAttribute>()) is TextContent textContent)
                                {
                                    return textContent.Content;
                                }
                                else
                                {
                                    return $"http://{asset.PublishID.ToString()}";
                                }
                            }

                            // Reached only for TextContent. Any other link asset already returned
                            // inside the branch above.
                            if (locationContent != null)
                            {
                                address = locationContent.Content;
                            }
                            else
                            {
                                return string.Empty;
                            }
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    // Text mode uses the typed address as is, which may be null or empty.
                    address = _LinkAddress;
                }

                if (_TrackViaRealtime && this.RunTimePublishDetails != null)
                {
                    // Wrap the end destination in an outbound realtime clickthrough
                    var baseUrl = Web.InteractionAPIService.GetAPIServiceAddress(this.RunTimePublishDetails.ServiceAddress);
                    return $"{baseUrl}/api/v2/smart-assets/link-track?publishID={this.RunTimePublishDetails.PublishedHistoryID}&rprdir={Convert.ToBase64String(Encoding.UTF8.GetBytes(address))}";
                }

                return address;
            }
        }

        private string _LinkText;
        [SerializorProperty("lT")]
        public string LinkText
        {
            get
            {
                return this._LinkText;
            }
            set
            {
                if (this._LinkText == value)
                {
                    return;
                }

                this._LinkText = value;
                this.RaisePropertyChanged("LinkText");
                // Validation is re-run because a smart-asset link requires non-blank display text.
                this.ValidationStateChanged();
            }
        }

        private IDigitalContent _Image;
        [SerializorProperty("ig", IsDynamic = true)]
        public IDigitalContent Image
        {
            get
            {
                return this._Image;
            }
            set
            {
                if (this._Image == value)
                {
                    return;
                }

                // The image reuses the same OnSave handler as the link asset, so saving the image
                // also re-runs validation here.
                if (this._Image != null)
                {
                    this._Image.OnSave -= _DynamicLink_OnSave;
                }

                this._Image = value;

                if (this._Image != null)
                {
                    this._Image.OnSave += _DynamicLink_OnSave;
                }

                this.RaisePropertyChanged("Image");

                this.ValidationStateChanged();

                // Listeners get this insert's ID whenever the image is replaced, just as they do
                // when the link asset is replaced.
                if (this.OnContentChange != null)
                {
                    this.OnContentChange(this, new AssetContentChangeArgs(this.ID));
                }
            }
        }

        /// <summary>
        /// Exposes the same field as Image to base-class consumers.
        /// </summary>
        public override IDigitalContent ImageResource
        {
            get { return this._Image; }
        }

        private LinkTextDecoration _LinkDecoration;
        [SerializorProperty("lDec")]
        public LinkTextDecoration LinkDecoration
        {
            get
            {
                return this._LinkDecoration;
            }
            set
            {
                if (this._LinkDecoration == value)
                {
                    return;
                }

                this._LinkDecoration = value;
                this.RaisePropertyChanged("LinkDecoration");
            }
        }

        /// <summary>
        /// Raised by the DynamicLink and Image setters only, always carrying this insert's ID.
        /// </summary>
        public event EventHandler<AssetContentChangeArgs> OnContentChange;

        private System.Collections.ObjectModel.ObservableCollection<URLAttribute> _URLAttributes;
        [SerializorProperty("uA", PropogateSaveStatus = true)]
        public System.Collections.ObjectModel.ObservableCollection<URLAttribute> URLAttributes
        {
            get
            {
                return this._URLAttributes;
            }
            set
            {
                if (this._URLAttributes == value)
                {
                    return;
                }

                // The collection handler moves with the collection. Item-level PropertyChanged
                // hookups happen in that handler, so they cover items added after the collection
                // is assigned here.
                if (this._URLAttributes != null)
                {
                    this._URLAttributes.CollectionChanged -= _URLAttributes_CollectionChanged;
                }

                this._URLAttributes = value;
                if (this._URLAttributes != null)
                {
                    this._URLAttributes.CollectionChanged += _URLAttributes_CollectionChanged;
                }

                this.RaisePropertyChanged("URLAttributes");
            }
        }

        void _URLAttributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove change item subscriptions. Other actions, such as Replace or
            // Reset, still reach the edit-status and validation calls below.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (URLAttribute item in e.NewItems)
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (URLAttribute item in e.OldItems)
                {
                    // A new delegate instance still unsubscribes correctly, because delegates
                    // compare equal when their target and method match.
                    item.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                }
            }

            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two properties feed ValidationIssues and the built URL, so other item
            // changes are ignored.
            if (e.PropertyName == "ParameterName" || e.PropertyName == "Attribute")
            {
                this.ValidationStateChanged();
                this.PropogateEditStatus();
            }
        }

        public string MatchAddress
        {
            get
            {
                // Attributes are not embedded, so every parameter is rendered as "name=X". This
                // gives a comparable address that does not depend on attribute values. The
                // HTMLContent is a throwaway that only receives BuildLink's intermediate content.
                return this.BuildLink(new HTMLContent() { IsRawHTML = true }, false);
            }
        }

        public override bool IsOutboundWebAdapterSupported
        {
            get { return false; }
        }

        public override void AddOutboundWebAdapter(OfferContext context)
        {
            try
            {
                // Keyed on the landing page field rather than the mode flag. Nothing is added when
                // there is no page.
                if (this._LandingPage == null)
                {
                    return;
                }

                // An adapter already registered for the page's PublishID is reused, so several
                // links to one page add a single adapter.
                var existingAdapter = context.WebAdapters
                    .Where(adpt => adpt is WebChannelAdapter && ((WebChannelAdapter)adpt).PublishID == this._LandingPage.PublishID)
                    .Any();

                if (!existingAdapter)
                {
                    string webSiteUrl = this._LandingPage.CurrentFileName;

                    // The extension check ignores case. "spring" becomes "spring.htm", while
                    // "Spring.HTML" is kept as is.
                    if (!webSiteUrl.ToLower().EndsWith(".htm") && !webSiteUrl.ToLower().EndsWith(".html"))
                    {
                        webSiteUrl = string.Format("{0}.htm", webSiteUrl);
                    }

                    var newAdapter = new WebChannelAdapter()
                    {
                        PublishID = this._LandingPage.PublishID,
                        WebSiteURL = webSiteUrl
                    };

                    context.WebAdapters.Add(newAdapter);
                }
            }
            catch (Exception e)
            {
                // Logged and rethrown with the bare throw, so callers still see the original
                // exception and stack trace.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override HTMLContent GenerateHTML()
        {
            // The parameterless override always embeds attribute values and adds no link
            // identifier attribute.
            return this.GenerateHTML(true);
        }

        public HTMLContent GenerateHTML(bool embedAttributes, bool addLinkIdentifierComment = false)
        {
            try
            {
                HTMLContent toReturn = new HTMLContent() { IsRawHTML = true };
                string linkDecoration = string.Empty;
                switch (this._LinkDecoration)
                {
                    case LinkTextDecoration.NoUnderline:
                        linkDecoration = " style=\"text-decoration: none\"";
                        break;
                    case LinkTextDecoration.Underline:
                        linkDecoration = " style=\"text-decoration: underline\"";
                        break;
                }

                StringBuilder returnBuilder = new StringBuilder();

                // BuildLink writes into the same HTMLContent that is returned, so the attribute
                // objects embedded in the href are registered on the output. The extra data
                // attribute appears only when addLinkIdentifierComment is true.
                returnBuilder.Append($"<a href=\"{this.BuildLink(toReturn, embedAttributes)}\"{linkDecoration}{(addLinkIdentifierComment ? " data-nortalia=\"link\"" : string.Empty)}>");

                toReturn.Content = returnBuilder.ToString();
                if (this.Image != null)
                {
                    // With an image, the link text is not displayed. Instead it becomes the alt
                    // text of the embedded image, when that image's format is an
                    // ImageContentFormat.
                    returnBuilder.Append(toReturn.EmbedObject(this.Image, false));
                    if (!string.IsNullOrEmpty(this._LinkText))
                    {
                        EmbeddedObject embeddedObject = toReturn.EmbeddedObjects.GetEmbeddedObject(this.Image.ID);
                        if (embeddedObject != null && embeddedObject.ContentFormat != null && embeddedObject.ContentFormat is ImageContentFormat)
                        {
                            (embeddedObject.ContentFormat as ImageContentFormat).AltText = this._LinkText;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(this._LinkText))
                {
                    returnBuilder.Append(this.LinkText);
                }
                if (string.IsNullOrEmpty(this._LinkText) && this.Image == null)
                {
                    string link = this.ResolvedAddress;

                    if (!string.IsNullOrEmpty(link))
                    {
                        // Strip the protocol from the link to have base URL.
                        int protocolEnd = link.IndexOf("://");
                        if (protocolEnd >= 0 && link.Length > protocolEnd + 3)
                        {
                            returnBuilder.Append(link.Substring(protocolEnd + 3).TrimEnd('/'));
                        }
                        else
                        {
                            returnBuilder.Append(link.TrimEnd('/'));
                        }
                    }
                }
                // The closing tag is always appended, even when nothing was written between the
                // tags.
                returnBuilder.Append("</a>");

                toReturn.Content = returnBuilder.ToString();
                return toReturn;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override TextContent GenerateText()
        {
            return this.GenerateText(true);
        }

        public TextContent GenerateText(bool embedAttrbutes)
        {
            try
            {
                TextContent toReturn = new TextContent();

                // Plain text output is just the built URL. The link text, image and decoration
                // play no part.
                toReturn.Content = BuildLink(toReturn, embedAttrbutes);

                return toReturn;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        string BuildLink(ITextContent textContent, bool embedAttrbutes)
        {
            try
            {
                // ResolvedAddress is read once here and reused for both key parsing and output.
                var address = this.ResolvedAddress;

                List<string> existingQueryKeys = new List<string>();
                // Only a well-formed absolute address has its query keys parsed. A relative
                // address, such as a bare landing page file name, yields no keys.
                if (Uri.IsWellFormedUriString(address, UriKind.Absolute))
                {
                    Uri urlAddress = new Uri(address);
                    if (!string.IsNullOrEmpty(urlAddress.Query))
                    {
                        existingQueryKeys = System.Web.HttpUtility.ParseQueryString(urlAddress.Query).AllKeys.ToList();
                    }
                }

                bool isFirstQueryKey = existingQueryKeys.Count == 0 && !(address?.Contains('?') ?? false);

                var returnBuilder = new StringBuilder();
                returnBuilder.Append(address);

                foreach (URLAttribute urlAttribute in this._URLAttributes)
                {
                    if (!existingQueryKeys.Where(qk => qk != null && qk.ToLower() == urlAttribute.ParameterName?.ToLower()).Any())
                    {
                        if (isFirstQueryKey)
                        {
                            returnBuilder.Append("?");
                        }
                        else
                        {
                            returnBuilder.Append("&");
                        }
                    }

                    // With embedding on, the value is the attribute embedded into the passed
                    // content. Otherwise a literal "X" stands in, as in "cid=X".
                    if (embedAttrbutes && urlAttribute.Attribute != null)
                    {
                        returnBuilder.Append(string.Format("{0}={1}", urlAttribute.ParameterName, textContent.EmbedObject(urlAttribute.Attribute, false)));
                    }
                    else
                    {
                        returnBuilder.Append(string.Format("{0}=X", urlAttribute.ParameterName));
                    }
                    isFirstQueryKey = false;

                    // The content object holds the partial URL after each parameter, so each
                    // EmbedObject call sees the content built so far.
                    textContent.Content = returnBuilder.ToString();
                }

                return returnBuilder.ToString();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Issues are appended to the list that the base class produced.
                List<string> toReturn = base.ValidationIssues;

                // Only the first matching mode problem is reported, in this order: missing
                // address, missing page, missing asset, then an asset that is not a link address.
                // The smart-asset checks that follow can each add an issue.
                if (this.IsTextAddress && (string.IsNullOrEmpty(this._LinkAddress)))
                {
                    toReturn.Add(ValidationIssue.TheAddressIsMissing());
                }
                else if (this._IsLandingPageLink && this._LandingPage == null)
                {
                    toReturn.Add(ValidationIssue.TheLandingPageIsMissing());
                }
                else if (this._IsDynamicLink && this._DynamicLink == null)
                {
                    toReturn.Add("The link asset is missing");
                }
                else if (this._IsDynamicLink && this._DynamicLink != null && !this._DynamicLink.IsLinkAddress)
                {
                    toReturn.Add("The link asset is not valid for use in this context");
                }
                else if (this._IsDynamicLink && this._DynamicLink != null && this._DynamicLink is IWebDynamicContent)
                {
                    IWebDynamicContent web = this._DynamicLink as IWebDynamicContent;
                    if (!web.IsValid)
                    {
                        toReturn.Add("The Smart Asset used to set the link address is currently invalid");
                    }
                    if (!web.IsOutboundRealtimeActivated)
                    {
                        toReturn.Add("The Smart Asset used to set the link address must support realtime decisioning");
                    }
                    if (string.IsNullOrWhiteSpace(this._LinkText))
                    {
                        toReturn.Add("Please configure the display text");
                    }
                }

                // A non-image object fails first. The smart-asset image checks run only for image
                // content.
                if (this.Image != null && !this.Image.IsImageContent)
                {
                    toReturn.Add("Only images and image smart assets can be used as the link image");
                }
                else if (this._Image != null && this._Image is IWebDynamicContent)
                {
                    IWebDynamicContent web = this._Image as IWebDynamicContent;
                    if (!web.IsValid)
                    {
                        toReturn.Add("The Smart Asset used to set the link image is currently invalid");
                    }
                    if (!web.IsOutboundRealtimeActivated)
                    {
                        toReturn.Add("The Smart Asset used to set the link image must support realtime decisioning");
                    }
                }

                if (this._URLAttributes != null)
                {
                    // Names are grouped exactly as written, so matching is case-sensitive, and one
                    // issue is added per repeated name. "cid", "cid", "src" yields a single issue
                    // for "cid".
                    List<string> duplicateParameterNames = this._URLAttributes.GroupBy(urlAttr => urlAttr.ParameterName).Where(urlAttrG => urlAttrG.Count() > 1).Select(urlAttrG => urlAttrG.Key).ToList();
                    foreach (var item in duplicateParameterNames)
                    {
                        toReturn.Add(ValidationIssue.TheURLParameterNameIsUsedMoreThanOnce(item));
                    }

                    // The missing-attribute check comes first. Because of that, the
                    // duplicate-attribute grouping, which reads Attribute.ID, only runs when every
                    // item has an attribute.
                    if (this._URLAttributes.Where(uA => uA.Attribute == null).Any())
                    {
                        toReturn.Add(ValidationIssue.AtLeastOneURLParameterAttributeIsMissing());
                    }
                    else if (this._URLAttributes.GroupBy(urlAttr => urlAttr.Attribute.ID.ToString()).Where(urlAttrG => urlAttrG.Count() > 1).Select(urlAttrG => urlAttrG.Key).ToList().Count > 0)
                    {
                        toReturn.Add(ValidationIssue.AURLParameterAttributeIsUsedMoreThanOnce());
                    }

                    if (this._URLAttributes.Where(uA => uA.ParameterName != null && uA.ParameterName.Length > 100).Any())
                    {
                        toReturn.Add(ValidationIssue.URLParameterNamesCanBeAMaximumOf100Characters());
                    }

                    if (this._URLAttributes.Where(uA => string.IsNullOrEmpty(uA.ParameterName)).Any())
                    {
                        toReturn.Add(ValidationIssue.AURLParameterIsMissingAName());
                    }

                    // Null names are skipped here, because the missing-name check above already
                    // reports them.
                    if (this._URLAttributes.Where(uA => uA.ParameterName != null && !PersonalizedLink.IsUriParameterValid(uA.ParameterName)).Any())
                    {
                        toReturn.Add("At least one URL Parameter contains characters which will result in an invalid URI");
                    }

                    // Attributes of table-key type, or attributes the data sampler does not
                    // support, cannot be URL parameters.
                    if (this._URLAttributes.Where(uA => uA.Attribute != null && (uA.Attribute.DataType == ColumnDataType.TableKey || !uA.Attribute.IsSupportedInDataSampler)).Any())
                    {
                        toReturn.Add(ValidationIssue.AURLParameterIsConfiguredWithAnInvalidAttributeType());
                    }

                    // Rejects attributes whose database ID is set and differs from the main
                    // database. An attribute with a null database ID passes.
                    if (this._URLAttributes.Where(uA =>
                    {
                        if (uA.Attribute != null)
                        {
                            var databaseID = uA.Attribute.DatabaseID;
                            if (databaseID != null)
                            {
                                return (databaseID != DatabaseAdapterFactory.MainDatabaseID);
                            }
                        }
                        return false;
                    }).Any())
                    {
                        toReturn.Add(ValidationIssue.AURLParameterIsConfiguredWithAnAttributeSourcedFromAnAuxiliaryDatabase());
                    }
                }

                return toReturn;
            }
        }

        public static bool IsUriParameterValid(string parameterName)
        {
            try
            {
                // Blank names count as valid here, because a missing name is reported by a
                // separate check.
                if (string.IsNullOrWhiteSpace(parameterName))
                {
                    return true;
                }

                // Terminate validation if parameter name contains any bad characters
                if (parameterName.IndexOfAny(new char[] { '?', '&', ' ' }) >= 0)
                {
                    // '?', '&' and spaces would break the query structure, so they fail before the
                    // URI test. For example, "a b" returns false.
                    return false;
                }

                // Attempt to build a URI with the parameter name and an arbitrary value
                return Uri.IsWellFormedUriString($"https://test.com/?{parameterName}=x", UriKind.Absolute);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This variant records reasons instead of returning a flag. An empty name stops at one
        /// issue. An overlong name is reported but checking continues. Bad characters stop before
        /// the URI test, so "a&amp;b" gives exactly one issue.
        /// </summary>
        public static void AddQueryParameterValidation(string parameterName, List<string> validationIssues)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                validationIssues.Add(ValidationIssue.AURLParameterIsMissingAName());
                return;
            }

            if (parameterName.Length > 100)
            {
                validationIssues.Add(ValidationIssue.URLParameterNamesCanBeAMaximumOf100Characters());
            }

            // Terminate validation if parameter name contains any bad characters
            if (parameterName.IndexOfAny(new char[] { '?', '&', ' ' }) >= 0)
            {
                validationIssues.Add(ValidationIssue.URLParameterNamesCannotContainOrSpaces());
                return;
            }

            // Attempt to build a URI with the parameter name and an arbitrary value
            if (!Uri.IsWellFormedUriString($"https://test.com/?{parameterName}=x", UriKind.Absolute))
            {
                validationIssues.Add($"The URL parameter name '{parameterName}' results in an invalid URI.");
            }
        }

        public List<PreviewParameter> GetPreviewParameters()
        {
            // Passing no resolution or audience with isRunTime false means no resolution attribute
            // is ever added by this overload.
            return this.GetPreviewParameters(null, null, false);
        }

        public List<PreviewParameter> GetRealtimeContentPreviewParameters()
        {
            // Produces the same result as the parameterless GetPreviewParameters.
            return this.GetPreviewParameters(null, null, false);
        }

        public List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, bool isRunTime)
        {
            try
            {
                PreviewParameterBuilder toReturn = new PreviewParameterBuilder();

                // The image's parameters are merged first, then the link asset's, the latter only
                // in dynamic mode. The builder receives every parameter through AddParameter.
                if (this._Image != null)
                {
                    if (this._Image is IParameterContainer)
                    {
                        foreach (PreviewParameter param in (this._Image as IParameterContainer).GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime))
                        {
                            toReturn.AddParameter(param);
                        }
                    }
                }

                if (this._IsDynamicLink && this._DynamicLink != null)
                {
                    if (this._DynamicLink is IParameterContainer)
                    {
                        foreach (PreviewParameter param in (this._DynamicLink as IParameterContainer).GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime))
                        {
                            toReturn.AddParameter(param);
                        }
                    }
                }

                // At run time, tracked links and smart-asset links, where
                // IsTrackViaRealtimeEnabled is false, need the audience's resolution attribute. A
                // null definition or attribute adds nothing.
                if ((this._TrackViaRealtime || !this.IsTrackViaRealtimeEnabled) && isRunTime)
                {
                    IAttribute resolutionAttribute = dataflowDefinition?.ResolutionAttribute;
                    if (resolutionAttribute != null)
                    {
                        toReturn.AddParameter(new PreviewParameter(resolutionAttribute));
                    }
                }

                foreach (URLAttribute attr in this._URLAttributes)
                {
                    if (attr.Attribute != null)
                    {
                        PreviewParameter param = new PreviewParameter(attr.Attribute);

                        // Preview defaults are set by type: date and time attributes get the
                        // current time, decimal and money attributes get the integer 0, and double
                        // attributes get 0.0. Any other type keeps the PreviewParameter default.
                        if (param.Attribute.DataType == ColumnDataType.DateTime || param.Attribute.DataType == ColumnDataType.Date || param.Attribute.DataType == ColumnDataType.Time)
                        {
                            param.PreviewValue = DateTime.Now;
                        }
                        else if (param.Attribute.DataType == ColumnDataType.Decimal || param.Attribute.DataType == ColumnDataType.Money)
                        {
                            param.PreviewValue = 0;
                        }
                        else if (param.Attribute.DataType == ColumnDataType.Double || param.Attribute.DataType == ColumnDataType.Double)
                        {
                            param.PreviewValue = 0.0;
                        }

                        toReturn.AddParameter(param);
                    }
                }

                return toReturn.GetParameters();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public List<T> GetEmbeddedObjects<T>()
            where T : ISerializor
        {
            try
            {
                // Collection order is URL attributes of type T, then the image and its nested
                // objects, then, in dynamic mode only, the link asset and its nested objects. Only
                // the nested results are checked with Contains before being added.
                List<T> embeddedObjects = this._URLAttributes.Where(up => up.Attribute is T).Select(up => (T)up.Attribute).ToList();

                if (this._Image is T)
                {
                    embeddedObjects.Add((T)this.Image);
                }

                if (this._Image is IContentContainer)
                {
                    foreach (T embeddedObject in (this._Image as IContentContainer).GetEmbeddedObjects<T>())
                    {
                        if (!embeddedObjects.Contains(embeddedObject))
                        {
                            embeddedObjects.Add(embeddedObject);
                        }
                    }
                }

                if (this._IsDynamicLink && this._DynamicLink is IContentContainer)
                {
                    if (this._DynamicLink is T)
                    {
                        embeddedObjects.Add((T)this._DynamicLink);
                    }

                    foreach (T embeddedObject in (this._DynamicLink as IContentContainer).GetEmbeddedObjects<T>())
                    {
                        if (!embeddedObjects.Contains(embeddedObject))
                        {
                            embeddedObjects.Add(embeddedObject);
                        }
                    }
                }

                return embeddedObjects;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public bool HasEmbeddedAttributes
        {
            get
            {
                // True as soon as any URL attribute exists, whether or not its attribute is set.
                return this._URLAttributes.Any();
            }
        }

        public ISerializor GetEmbeddedObject(Guid id)
        {
            // Performs a linear search over the full gathered list, so the image and the dynamic
            // link asset can match as well as attributes.
            return this.GetEmbeddedObjects<ISerializor>().FirstOrDefault(o => o.ID == id);
        }

        public bool IsMessageContent
        {
            get
            {
                return true;
            }
        }

        public bool IsTextContent
        {
            get
            {
                // Counts as text content only without an image.
                return this._Image == null;
            }
        }

        public bool HasDynamicContent
        {
            get
            {
                // True when the image is a smart asset, or when dynamic mode links to one.
                return this._Image is IWebDynamicContent ||
                    (this._IsDynamicLink && this._DynamicLink is IWebDynamicContent);
            }
        }

        public List<EmbeddedLink> EmbeddedLinks
        {
            get
            {
                // A fresh empty list is returned on each read.
                return new List<EmbeddedLink>();
            }
        }

        public List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            // Always reports no session issues.
            return new List<string>();
        }

        public void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            // Each attribute that is set is checked against the current tables, with this insert
            // recorded as the container.
            foreach (URLAttribute attr in this._URLAttributes)
            {
                if (attr.Attribute != null)
                {
                    ValidateDatabaseObjectsHelper.PropogateDatabaseObjectValidation(currentTables, missingObjects, this, parentSource, attr.Attribute);
                }
            }
        }

        public List<EmbeddedImageURL> GetEmbeddedImageContent()
        {
            return this.GetEmbeddedImageContent(new List<DynamicContentInstanceAttribute>(), false, false);
        }

        public List<EmbeddedImageURL> GetEmbeddedImageContent(List<DynamicContentInstanceAttribute> previewValues, bool isOutboundRuntime, bool isPreviewOnly)
        {
            try
            {
                // Keyed by file ID, so the same image reported twice collapses to one entry.
                Dictionary<Guid, EmbeddedImageURL> fileList = new Dictionary<Guid, EmbeddedImageURL>();

                if (this._Image != null)
                {
                    // A nested container reports its own images through its parameterless
                    // overload.
                    if (this._Image is IContentContainer)
                    {
                        foreach (var item in (this._Image as IContentContainer).GetEmbeddedImageContent())
                        {
                            fileList[item.ImageFile.ID] = item;
                        }
                    }
                    else if (this._Image is IImageContent)
                    {
                        fileList[this._Image.ID] = new EmbeddedImageURL()
                        {
                            ImageFile = this._Image,
                            ImageName = this._Image.Name
                        };
                    }
                    else if (this._Image is ExternalFileObject extFileObj && extFileObj.SubTypeName == "Image" &&
                        (!extFileObj.IsPubliclyAccessible || string.IsNullOrEmpty(extFileObj.FileURL)))
                    {
                        fileList[extFileObj.ID] = new EmbeddedImageURL()
                        {
                            ImageFile = extFileObj,
                            ImageName = extFileObj.Name
                        };
                    }
                }

                return fileList.Select(i => i.Value).ToList();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public List<ExternalFileObject> GetEmbeddedExternalTextContent(List<DynamicContentInstanceAttribute> previewValues)
        {
            try
            {
                List<ExternalFileObject> embeddedContent = new List<ExternalFileObject>();

                // Only a dynamic-mode link asset is searched. An external HTML or text file is
                // added directly; any other container reports its own external content.
                if (this._IsDynamicLink && this._DynamicLink != null)
                {
                    if (this._DynamicLink is ExternalFileObject extFileObj &&
                        (extFileObj.SubTypeName == "HTML" || extFileObj.SubTypeName == "Text"))
                    {
                        embeddedContent.Add(extFileObj);
                    }
                    else if (this._DynamicLink is IContentContainer)
                    {
                        foreach (var item in (this._DynamicLink as IContentContainer).GetEmbeddedExternalTextContent(previewValues))
                        {
                            embeddedContent.Add(item);
                        }
                    }
                }

                return embeddedContent;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public bool CanEmbedObject(Guid id)
        {
            // Refuses to embed itself or any object it already contains, including the image and
            // link asset found through GetEmbeddedObjects.
            if (id == this.ID)
            {
                return false;
            }
            else if (GetEmbeddedObject(id) != null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            try
            {
                // Each nested call below reassigns isLimitedByMax, so the final value comes from
                // whichever call ran last.
                isLimitedByMax = false;
                List<List<DynamicContentInstance>> otherPropertyCombinations = new List<List<DynamicContentInstance>>();

                // A filter instance is kept as its own combination list only when it carries
                // attributes.
                if (args.FilterInstance != null && args.FilterInstance.InstanceAttributes != null && args.FilterInstance.InstanceAttributes.Objects.Count > 0)
                {
                    otherPropertyCombinations.Add(new List<DynamicContentInstance>() { args.FilterInstance });
                }

                if (this._Image != null)
                {
                    if (this._Image is IContentContainer)
                    {
                        var imageCombinations = (this._Image as IContentContainer).BuildDynamicContentInstances(args, out isLimitedByMax);

                        // Once a nested asset reaches the maximum, its instances are returned at
                        // once, and the link asset is not examined.
                        if (isLimitedByMax)
                        {
                            return imageCombinations;
                        }

                        if (imageCombinations.Count > 0)
                        {
                            otherPropertyCombinations.Add(imageCombinations);
                        }
                    }
                }

                if (this._IsDynamicLink && this._DynamicLink != null)
                {
                    if (this._DynamicLink is IContentContainer)
                    {
                        var linkCombinations = (this._DynamicLink as IContentContainer).BuildDynamicContentInstances(args, out isLimitedByMax);

                        if (isLimitedByMax)
                        {
                            return linkCombinations;
                        }

                        if (linkCombinations.Count > 0)
                        {
                            otherPropertyCombinations.Add(linkCombinations);
                        }
                    }
                }

                // Each collected list is passed to the helper together with the maximum instance
                // count, which also sets isLimitedByMax.
                return ContentContainerHelper.GetDynamicContentInstances(otherPropertyCombinations, args.MaxNumberOfInstances, out isLimitedByMax);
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
                // The image is searched first, then the link asset, the latter only in dynamic
                // mode.
                if (this._Image != null)
                {
                    if (this._Image is IContentContainer)
                    {
                        (this._Image as IContentContainer).BuildDynamicContentSearchInstance(searchInstance);
                    }
                }

                if (this._IsDynamicLink && this._DynamicLink != null)
                {
                    if (this._DynamicLink is IContentContainer)
                    {
                        (this._DynamicLink as IContentContainer).BuildDynamicContentSearchInstance(searchInstance);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public void SetSmartAssetMetadata(BuildDyamicInstancesArgs args, List<PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            try
            {
                // Metadata goes to the image and then to the dynamic-mode link asset, each only if
                // it is a container.
                if (this._Image != null)
                {
                    if (this._Image is IContentContainer)
                    {
                        (this._Image as IContentContainer).SetSmartAssetMetadata(args, row, currentInstance);
                    }
                }

                if (this._IsDynamicLink && this._DynamicLink != null)
                {
                    if (this._DynamicLink is IContentContainer)
                    {
                        (this._DynamicLink as IContentContainer).SetSmartAssetMetadata(args, row, currentInstance);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A link has no web template to contribute, so the template is left untouched.
        /// </summary>
        public void SetWebTemplate(ref WebTemplate webTemplate)
        { }

        /// <summary>
        /// A link is never localizable. The localization members below return empty values or null,
        /// or do nothing, while IsLocalizedAsset and LocalizedAssets are plain stored properties.
        /// </summary>
        public bool IsLocalizableAsset => false;

        public bool IsLocalizedAsset { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<LocalizedAsset> LocalizedAssets { get; set; }

        public bool HasLocalizedVariants => false;

        public IDigitalContent AddNewLocalizedAsset(string regionLanguageCode) => null;

        public List<string> GetRegionLanguageCodes(bool includeNestedRegionCodes) => new List<string>();

        public IDigitalContent GetRegionLanguageVariant(string regionLanguageCode) => null;

        public void SetRegionLanguageVariant(string regionLanguageCode)
        { }

        public List<string> GetNestedRegionLanguageCodes() => new List<string>();

        /// <summary>
        /// Intentionally empty, because there is no localizable text to prepare for realtime use.
        /// </summary>
        public void SetLocalizableTextContentForRealtime()
        { }
    }
}
