/*
 * Models a publishable landing page. It holds the HTML body, head text, title, web trackers,
 * goals, publish site and file-name settings, and turns them into a complete HTML document.
 * GetHTML writes the page as text around the rendered body. When the body is raw HTML and
 * generated tags are disabled, GetHTML hands off to GetHTMLNoTags, which parses the author's own
 * document and splices head scripts, title, stylesheets and tracker code into it. Both renderers
 * gather head scripts before rendering the body, because gathering them adds hidden fields to
 * embedded forms. Property setters raise change and validation notifications, and ValidationIssues
 * reads the same state back as a list of messages.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Storage;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ContentManagement;
using System.Xml.Linq;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Shared.Modelling;

namespace PelneRex.Resonance.Process.Interactions.Web
{

    [Localizable(true)]
    public class WebPage : PelneRex.Shared.Serialization.SerializorBase, Resonance.Shared.IWebPage, IPublishable
    {
        /// <summary>
        /// Starts every new page with an empty tracker list, a body using the default content
        /// layout, the "html" doctype, no additional goals and an empty optimization goal. A fresh
        /// PublishID is drawn here, so the PublishID getter's fallback to the object ID only
        /// matters for loaded pages whose stored value is missing or empty. Assigning through the
        /// properties rather than the fields hooks the tracker collection events and sets the
        /// goal's ParentPage. Filenames default to being derived from Name.
        /// </summary>
        public WebPage()
        {
            WebTrackers = new ObservableCollection<WebTracker>();
            HTMLBody = new HTMLContent();
            HTMLBody.UseDefaultContentLayout();
            HTMLDocumentType = "html";

            HasAdditionalGoals = false;
            AdditionalGoals = new ObservableCollection<LandingPageGoal>();

            _PublishID = Guid.NewGuid();
            OptimizationGoal = new LandingPageGoal();

            _DisableHTMLTags = false;
            _DisableLinkTracking = false;
            _UseDefaultFilename = true;
        }

        /// <summary>
        /// Each tracker in the list is watched for edit-status changes, and changes to the list
        /// itself are routed through _WebTrackers_CollectionChanged. The rendering methods later
        /// look each tracker's adaptor up by WebAdaptorID and skip any tracker whose adaptor is not
        /// found in the supplied set.
        /// </summary>
        [SerializorProperty("trks", PropogateSaveStatus = true, Order = 10)]
        public ObservableCollection<WebTracker> WebTrackers
        {
            get
            {
                return _WebTrackers;
            }
            set
            {
                // Reassigning the same collection instance returns early, so the CollectionChanged
                // handler and child monitoring are never attached twice to one list.
                if (_WebTrackers == value)
                {
                    return;
                }

                // The old collection is unhooked first and each of its items unmonitored, so edits
                // to trackers that are no longer on the page stop marking this page as edited.
                if (_WebTrackers != null)
                {
                    _WebTrackers.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_WebTrackers_CollectionChanged);
                    foreach (IPersistanceObject p in _WebTrackers)
                    {
                        UnmonitorChildObjectEditStatusEvents(p);
                    }
                }
                _WebTrackers = value;
                if (_WebTrackers != null)
                {
                    foreach (IPersistanceObject p in _WebTrackers)
                    {
                        MonitorChildObjectEditStatusEvents(p);
                    }
                    _WebTrackers.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_WebTrackers_CollectionChanged);
                }
                RaisePropertyChanged("WebTrackers");
                ValidationStateChanged();

                // Every goal, the optimization goal and each additional goal, is told through
                // RaiseWebAdapterChange that the tracker set has changed; a null goal or null goal
                // collection is skipped.
                if (this.OptimizationGoal != null)
                {
                    this.OptimizationGoal.RaiseWebAdapterChange();
                }
                if (this._AdditionalGoals != null)
                {
                    foreach (LandingPageGoal goal in this._AdditionalGoals)
                    {
                        goal.RaiseWebAdapterChange();
                    }
                }
            }
        }
        private ObservableCollection<WebTracker> _WebTrackers;

        /// <summary>
        /// Only Add and Remove start or stop monitoring of items; Replace, Move and Reset actions
        /// skip both branches but still propagate edit status, revalidate and notify the goals
        /// below. Example: adding one tracker monitors it, marks the page edited, revalidates, and
        /// calls RaiseWebAdapterChange on the optimization goal and on each additional goal.
        /// </summary>
        private void _WebTrackers_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (IPersistanceObject cb in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(cb);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (IPersistanceObject cb in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(cb);
                }
            }
            PropogateEditStatus();
            this.ValidationStateChanged();
            if (this.OptimizationGoal != null)
            {
                this.OptimizationGoal.RaiseWebAdapterChange();
            }
            if (this._AdditionalGoals != null)
            {
                foreach (LandingPageGoal goal in this._AdditionalGoals)
                {
                    goal.RaiseWebAdapterChange();
                }
            }
        }

        /// <summary>
        /// The body is watched for both validation and edit-status events, so changes inside it
        /// surface on the page. After a swap, CheckRawHTMLFlag recomputes IsRawHTML because the new
        /// body may have a different layout or raw setting.
        /// </summary>
        [SerializorProperty("htB", PropogateSaveStatus = true, Order = 2)]
        public HTMLContent HTMLBody
        {
            get
            {
                return _HTMLBody;
            }
            set
            {
                if (_HTMLBody == value)
                {
                    return;
                }

                // The previous body's handlers are removed before the field changes, so a replaced
                // body no longer drives this page's validation or edit events.
                UnmonitorChildObjectValidationStatusEvents(_HTMLBody);
                UnmonitorChildObjectEditStatusEvents(_HTMLBody);
                _HTMLBody = value;
                MonitorChildObjectValidationStatusEvents(_HTMLBody);
                MonitorChildObjectEditStatusEvents(_HTMLBody);
                RaisePropertyChanged("HTMLBody");
                CheckRawHTMLFlag();
            }
        }
        private HTMLContent _HTMLBody;
        /// <summary>
        /// Caches the IsRawHTML value last reported through property change, letting
        /// CheckRawHTMLFlag raise a notification only when the computed value actually flips.
        /// </summary>
        private bool _IsRawHTML;

        /// <summary>
        /// Returns the JSON meta string only when CustomMetaData is a MetaItems instance; any other
        /// type, a null value, or an exception while building the string yields null instead of
        /// throwing.
        /// </summary>
        public string GetPublishMeta()
        {
            try
            {
                var metaList = CustomMetaData;
                if (metaList != null && metaList is MetaItems)
                {
                    MetaItems items = metaList as MetaItems;
                    return items.GetJSONMetaString();
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Any edit inside a monitored child, such as a layout change in the body, can change
        /// whether the page counts as raw HTML, so the flag is rechecked after the base handling
        /// runs.
        /// </summary>
        protected override void AfterChildObjectEdit()
        {
            base.AfterChildObjectEdit();
            this.CheckRawHTMLFlag();
        }

        /// <summary>
        /// Compares the freshly computed IsRawHTML with the cached value and raises IsRawHTML only
        /// on a change. Errors are logged and not rethrown, so a failure here never escapes a
        /// setter or an edit callback.
        /// </summary>
        private void CheckRawHTMLFlag()
        {
            try
            {
                bool newRawStatus = this.IsRawHTML;
                if (newRawStatus != this._IsRawHTML)
                {
                    _IsRawHTML = newRawStatus;
                    this.RaisePropertyChanged(this, "IsRawHTML", false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Checks run in order and the first match wins. No body gives false. A raw body, a body
        /// with no layout, a raw layout, or a layout using an HTML template each give true. Only a
        /// structured, non-template layout gives false. Example: a body whose ContentLayout is null
        /// counts as raw, so GetHTML skips the fixed-width #rpipage style for it.
        /// </summary>
        public bool IsRawHTML
        {
            get
            {
                if (this._HTMLBody == null)
                {
                    return false;
                }
                if (this.HTMLBody.IsRawHTML)
                {
                    return true;
                }
                if (this._HTMLBody.ContentLayout == null)
                {
                    return true;
                }
                if (this._HTMLBody.ContentLayout.IsRawHTML)
                {
                    return true;
                }
                if (this._HTMLBody.ContentLayout.IsUsingHTMLTemplate)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// When set together with IsRawHTML, GetHTML hands off to GetHTMLNoTags, and
        /// ValidationIssues stops requiring a page title and instead checks that the body holds its
        /// own html element.
        /// </summary>
        [SerializorProperty("dHTg")]
        public bool DisableHTMLTags
        {
            get
            {
                return _DisableHTMLTags;
            }
            set
            {
                if (_DisableHTMLTags == value)
                {
                    return;
                }
                _DisableHTMLTags = value;
                RaisePropertyChanged("DisableHTMLTags");
                ValidationStateChanged();
            }
        }
        private bool _DisableHTMLTags;

        /// <summary>
        /// Appended verbatim into the generated head after the charset meta. Only GetHTML uses it;
        /// GetHTMLNoTags leaves the author's head as written apart from title, scripts and
        /// stylesheets.
        /// </summary>
        [SerializorProperty("htmlH")]
        public string HTMLHead
        {
            get
            {
                return _HTMLHead;
            }
            set
            {
                if (_HTMLHead == value)
                {
                    return;
                }

                _HTMLHead = value;
                RaisePropertyChanged("HTMLHead");
            }
        }
        private string _HTMLHead;

        /// <summary>
        /// Written into a title element by both renderers and passed to every tracker and code
        /// insert. ValidationIssues requires it and caps it at 100 characters unless the page is
        /// raw HTML with tags disabled.
        /// </summary>
        [SerializorProperty("pgT")]
        public string PageTitle
        {
            get
            {
                return _PageTitle;
            }
            set
            {
                if (_PageTitle == value)
                {
                    return;
                }

                _PageTitle = value;
                RaisePropertyChanged("PageTitle");
                ValidationStateChanged();
            }
        }
        private string _PageTitle;

        /// <summary>
        /// Emitted as a DOCTYPE line at the very top of GetHTML output; a null or empty value omits
        /// the doctype entirely.
        /// </summary>
        [SerializorProperty("hDT")]
        public string HTMLDocumentType
        {
            get
            {
                return _HTMLDocumentType;
            }
            set
            {
                if (_HTMLDocumentType == value)
                {
                    return;
                }

                _HTMLDocumentType = value;
                RaisePropertyChanged("HTMLDocumentType");
            }
        }
        private string _HTMLDocumentType;

        /// <summary>
        /// Passed to every end-of-body code insert. When set, ValidationIssues reports any
        /// optimization or additional goal that is measured by Link Click.
        /// </summary>
        [SerializorProperty("dLT")]
        public bool DisableLinkTracking
        {
            get
            {
                return _DisableLinkTracking;
            }
            set
            {
                if (_DisableLinkTracking == value)
                {
                    return;
                }
                _DisableLinkTracking = value;
                RaisePropertyChanged("DisableLinkTracking");
                ValidationStateChanged();
            }
        }
        private bool _DisableLinkTracking;

        /// <summary>
        /// DefaultLandingPageName is derived from Name, so its change notification is raised here
        /// too, keeping CurrentFileName and any bindings on the derived name current.
        /// </summary>
        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value)
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged("Name");
                RaisePropertyChanged(this, "DefaultLandingPageName", false);
                ValidationStateChanged();
            }
        }
        private string _name;

        /// <summary>
        /// Chooses between the name-derived filename and LandingPageName in CurrentFileName; since
        /// that changes which name the filename rules check, validation state is refreshed.
        /// </summary>
        [SerializorProperty("uDF")]
        public bool UseDefaultFilename
        {
            get
            {
                return _UseDefaultFilename;
            }
            set
            {
                if (_UseDefaultFilename == value)
                {
                    return;
                }
                _UseDefaultFilename = value;
                RaisePropertyChanged("UseDefaultFilename");
                RaisePropertyChanged(this, "DefaultLandingPageName", false);
                ValidationStateChanged();
            }
        }
        private bool _UseDefaultFilename;

        /// <summary>
        /// Keeps the goal's ParentPage in step: the outgoing goal has ParentPage cleared before the
        /// new one is attached, so a replaced goal no longer points back at this page. A null value
        /// detaches without attaching anything.
        /// </summary>
        [SerializorProperty("oGl", PropogateSaveStatus = true, Order = 11)]
        public LandingPageGoal OptimizationGoal
        {
            get
            {
                return _OptimizationGoal;
            }
            set
            {
                if (_OptimizationGoal == value)
                {
                    return;
                }
                if (_OptimizationGoal != null)
                {
                    _OptimizationGoal.ParentPage = null;
                }
                _OptimizationGoal = value;
                if (_OptimizationGoal != null)
                {
                    _OptimizationGoal.ParentPage = this;
                }
                RaisePropertyChanged("OptimizationGoal");
                ValidationStateChanged();
            }
        }
        private LandingPageGoal _OptimizationGoal;

        /// <summary>
        /// Replaces the goal without clearing the old goal's ParentPage and without revalidating.
        /// The goal must not be null, because ParentPage is set on it straight away.
        /// </summary>
        public void SilentlySetGoal(LandingPageGoal goal)
        {
            this._OptimizationGoal = goal;
            this._OptimizationGoal.ParentPage = this;
            this.RaisePropertyChanged(this, "OptimizationGoal", false);
        }

        /// <summary>
        /// Acts as a switch over AdditionalGoals: when false the list is kept, but
        /// GetPagePublishMetaDetails and the additional-goal checks in ValidationIssues ignore it.
        /// </summary>
        [SerializorProperty("aGls", Order = 12)]
        public bool HasAdditionalGoals
        {
            get
            {
                return _HasAdditionalGoals;
            }
            set
            {
                if (_HasAdditionalGoals == value)
                {
                    return;
                }
                _HasAdditionalGoals = value;
                RaisePropertyChanged("HasAdditionalGoals");
                ValidationStateChanged();
            }
        }
        private bool _HasAdditionalGoals;

        /// <summary>
        /// Swapping collections moves the CollectionChanged handler from the old instance to the
        /// new one. The setter itself does not revalidate, while changes inside the collection do,
        /// through _Goals_CollectionChanged.
        /// </summary>
        [SerializorProperty("gls", PropogateSaveStatus = true, Order = 15)]
        public ObservableCollection<LandingPageGoal> AdditionalGoals
        {
            get
            {
                return _AdditionalGoals;
            }
            set
            {
                if (_AdditionalGoals == value)
                {
                    return;
                }
                if (_AdditionalGoals != null)
                {
                    _AdditionalGoals.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_Goals_CollectionChanged);
                }
                _AdditionalGoals = value;
                if (_AdditionalGoals != null)
                {
                    _AdditionalGoals.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_Goals_CollectionChanged);
                }
                RaisePropertyChanged("AdditionalGoals");
            }
        }
        private ObservableCollection<LandingPageGoal> _AdditionalGoals;

        /// <summary>
        /// Added goals get ParentPage set to this page and removed goals have it cleared; other
        /// actions such as Reset change neither. Every change marks the page edited and
        /// revalidates.
        /// </summary>
        private void _Goals_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (LandingPageGoal cb in e.NewItems)
                {
                    cb.ParentPage = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (LandingPageGoal cb in e.OldItems)
                {
                    cb.ParentPage = null;
                }
            }
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Lists configuration keys the renderers need. Four realtime keys are always listed; the
        /// form-submission URL and default form style scripts only when the body embeds a
        /// WebFormContent; then each tracker's own keys. Contains checks keep the list free of
        /// repeats, so two trackers asking for the same key add it once. A fresh list is built on
        /// every read.
        /// </summary>
        public List<string> HTMLConfigurationSettings
        {
            get
            {
                List<string> configSettings = new List<string>() { "EnableNORTALIARealtimeServices", "RealtimeAPIAddress", "LandingPageJavascriptLibraryURL", "RealtimeAPIKey" };
                if (this._HTMLBody.GetEmbeddedObjects<WebFormContent>().Any())
                {
                    configSettings.Add("FormSubmissionProcessingURL");
                    configSettings.Add("WebFormDefaultStyleScripts");
                }
                foreach (WebTracker webTracker in this._WebTrackers)
                {
                    foreach (string settingName in webTracker.TrackingCodeInsert.HTMLConfigurationSettings)
                    {
                        if (!configSettings.Contains(settingName))
                        {
                            configSettings.Add(settingName);
                        }
                    }
                }
                return configSettings;
            }
        }

        /// <summary>
        /// Renders a preview in which each realtime dynamic content block carries a numbered dark
        /// badge, and reports through dynamicContentLookup which content ID each badge number
        /// stands for. The badges and substituted defaults are applied to the objects of a
        /// serialized copy of the page. Rendering uses no publish ID, no client ID, empty config
        /// settings and no preview overlays.
        /// </summary>
        public string GetThumbnailHTML(List<EmbeddedImageURL> imageReferences, string previewFormStyleLocation, List<string> localStyleSheets, out Dictionary<int, Guid> dynamicContentLookup)
        {
            try
            {
                // Get a clone of the page and content.

                WebPage clonedPage = (WebPage)this.CopySerializorObject(false, false, false);
                // Embedded objects are scanned in order, and a dynamic content block is kept once
                // per ID, so the same block reached twice gets a single badge.
                List<ISerializor> allEmbeddedObjects = ContentContainerHelper.GetAllEmbeddedObjects(clonedPage.HTMLBody);
                List<DynamicContent> dynamicContentForThumbnail = new List<DynamicContent>();
                foreach (ISerializor obj in allEmbeddedObjects)
                {
                    if (obj is DynamicContent && ((DynamicContent)obj).IsRealtimeDynamicEnabled == true && dynamicContentForThumbnail.Where(dynC => dynC.ID == obj.ID).Any() == false)
                    {
                        dynamicContentForThumbnail.Add((DynamicContent)obj);
                    }
                }

                // Badge numbers start at 1. Example: realtime blocks A then B get badges 1 and 2
                // and a lookup of {1: A.ID, 2: B.ID}.
                dynamicContentLookup = new Dictionary<int, Guid>();
                for (int i = 0; i < dynamicContentForThumbnail.Count; i++)
                {
                    // The badge is a raw HTML content whose text is the 1-based number; it is
                    // absolutely positioned, so it overlays the content rendered with it.
                    HTMLContent adornment = new HTMLContent() { IsRawHTML = true, Name = dynamicContentForThumbnail[i].Name, Content = string.Format("<div style=\"background-color: #000; opacity:.6; filter:alpha(opacity=70); position:absolute; z-index:10; color:white; font-size:32px; font-family:arial; text-align:center;\"><p style=\"margin:4px\">{0}</p></div>", i + 1) };
                    // Make sure the default is replaced
                    var defaultAsset = dynamicContentForThumbnail[i].ContentList.Where(cL => cL.IsDefault).FirstOrDefault();
                    // When a default item exists, its content is embedded inside the badge content
                    // and the badge then takes the default's place, so the thumbnail shows the
                    // badge over the original default.
                    if (defaultAsset != null)
                    {
                        adornment.Content += "{0}".F(adornment.EmbedObject(defaultAsset.Content, false));
                        defaultAsset.Content = adornment;
                    }
                    else
                    {
                        // Make sure that there's something to show
                        adornment.Content += "<div style=\"height:50px; width:50px\"/>";
                        // Without a default item there is nothing to render, so a new item holding
                        // the badge and a 50 by 50 pixel spacer is added to the copy's content
                        // list.
                        dynamicContentForThumbnail[i].ContentList.Add(new DynamicContentItem() { Content = adornment });
                    }

                    dynamicContentLookup.Add(i + 1, dynamicContentForThumbnail[i].ID);
                }

                // This style rule dims image and p elements to half opacity. It is inserted just
                // before the page's first style block, so rules in the page's own styles still
                // come after it.
                StringBuilder scriptInsert = new StringBuilder(128);
                scriptInsert.AppendLine("<style>");
                scriptInsert.AppendLine(" image,p {");
                scriptInsert.AppendLine("    opacity:0.5;");
                scriptInsert.AppendLine(" }");
                scriptInsert.AppendLine("</style>");

                string scriptInserts = clonedPage.GetHTML(new TextPreviewParameters(new List<DynamicContentInstanceAttribute>(), imageReferences), new WebAnalyticsAdaptors(), previewFormStyleLocation, localStyleSheets, new Dictionary<string, object>(), null, 0, null, false);
                // If the rendered page contains no "<style>" text at all, the dimming rule is
                // dropped and the HTML is returned as rendered.
                int headIndex = scriptInserts.IndexOf("<style>");
                if (headIndex >= 0)
                {
                    scriptInserts = scriptInserts.Insert(headIndex, scriptInsert.ToString());
                }
                return scriptInserts;
            }
            catch (Exception ex)
            {
                // Failures are logged and the same exception is rethrown with its stack; the other
                // rendering and building methods of this class follow the same pattern.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the page HTML using the given image references and preview values.
        /// </summary>
        public string GetHTML(List<EmbeddedImageURL> imageReferences, string previewFormStyleLocation, List<string> localStyleSheets, Dictionary<string, object> configSettings, bool showPreviewOverlays, List<PreviewParameter> previewValues)
        {
            // The preview values and image references are wrapped in TextPreviewParameters. No
            // publish ID is passed, so GetHeaderScripts leaves out the standard header scripts and
            // the hidden publish fields on forms.
            TextPreviewParameters previewArgs = new TextPreviewParameters(previewValues, imageReferences);
            return this.GetHTML(previewArgs, new WebAnalyticsAdaptors(), previewFormStyleLocation, localStyleSheets, configSettings, null, 0, null, showPreviewOverlays);
        }

        public string GetHTML(TextPreviewParameters previewArgs, string previewFormStyleLocation, List<string> localStyleSheets, bool showPreviewOverlays)
        {
            // Same as the full overload with an empty settings dictionary, so no
            // RealtimeAPIAddress or FormSubmissionProcessingURL is found and both server strings
            // stay empty; no publish ID or client ID is passed.
            return this.GetHTML(previewArgs, new WebAnalyticsAdaptors(), previewFormStyleLocation, localStyleSheets, new Dictionary<string, object>(), null, 0, null, showPreviewOverlays);
        }

        /// <summary>
        /// Assembles the document as text: doctype, then head with title, cache metas, charset,
        /// custom head, layout style, header scripts and stylesheets, then body with the preview
        /// notice, start-of-body code, and the rendered content followed by end-of-body code inside
        /// the #rpipage div.
        /// </summary>
        public string GetHTML(TextPreviewParameters previewArgs, Resonance.Process.Interactions.WebAnalytics.WebAnalyticsAdaptors webAdaptors, string previewFormStyleLocation, List<string> localStyleSheets, Dictionary<string, object> configSettings, Guid? clientID, int webTemplateDefaultContentID, int? pagePublishID = null, bool showPreviewOverlays = true)
        {
            try
            {
                // A raw HTML body with tag generation turned off must already carry its own html,
                // head and body, so its parts are spliced into it instead of being wrapped in a
                // new document.
                if (IsRawHTML && _DisableHTMLTags == true)
                {
                    return GetHTMLNoTags(previewArgs, webAdaptors, previewFormStyleLocation, localStyleSheets, configSettings, clientID, webTemplateDefaultContentID, pagePublishID, showPreviewOverlays);
                }

                List<ISerializor> allEmbeddedObjects = ContentContainerHelper.GetAllEmbeddedObjects(this._HTMLBody);

                StringBuilder body = new StringBuilder(128);

                if (string.IsNullOrEmpty(this._HTMLDocumentType) == false)
                {
                    body.AppendLine("<!DOCTYPE {0}>".F(_HTMLDocumentType));
                }
                body.AppendLine("<html>");

                body.AppendLine("<head>");
                if (!string.IsNullOrEmpty(this._PageTitle))
                {
                    body.AppendLine("<title>{0}</title>".F(this._PageTitle));
                }
                // Any IWebDynamicContent in the body adds the no-cache and immediate-expiry metas,
                // so browsers are told not to reuse a cached copy of personalized content.
                if (allEmbeddedObjects.Where(obj => obj is IWebDynamicContent).Any())
                {
                    body.AppendLine("<META HTTP-EQUIV=\"Pragma\" CONTENT=\"no-cache\">");
                    body.AppendLine("<META HTTP-EQUIV=\"Expires\" CONTENT=\"-1\">");
                }
                body.AppendLine("<META charset=\"utf-8\">");
                if (!string.IsNullOrEmpty(this._HTMLHead))
                {
                    body.Append(this._HTMLHead);
                    body.AppendLine("");
                }
                // Dynamic content tracking counts as on when any adaptor is a
                // DynamicContentTrackingAdapter. The flag is passed to every tracker and insert,
                // and it also decides which trackers emit end-of-body code.
                bool isDynamicContentTrackingEnabled = webAdaptors.Where(adapter => adapter is DynamicContentTrackingAdapter).Any();
                List<WebFormContent> webForms = allEmbeddedObjects.Where(obj => obj is WebFormContent).Select(obj => (WebFormContent)obj).ToList();
                List<IContentInsert> codeInserts = allEmbeddedObjects.Where(obj => obj is IContentInsert).Select(obj => (IContentInsert)obj).ToList();
                string processorServer = string.Empty;
                // processorServer stays empty unless RealtimeAPIAddress is supplied; it is handed
                // to GetHeaderScripts and to the form action rewrite in GetBodyHTML.
                if (configSettings.ContainsKey("RealtimeAPIAddress"))
                {
                    processorServer = (string)configSettings["RealtimeAPIAddress"];
                }
                // Must precede GetBodyHTML here as in GetHTMLNoTags: with a publish ID, four
                // hidden fields plus any tracker hidden fields are added to each embedded form
                // during this call, and only then are the forms rendered.
                Dictionary<Guid, string> headerScripts = GetHeaderScripts(pagePublishID, previewFormStyleLocation, processorServer, clientID, configSettings, webAdaptors, webForms, isDynamicContentTrackingEnabled, codeInserts);
                // The fixed-width, centred #rpipage style is emitted only for a structured layout:
                // body and layout both not raw, a width set, and no HTML template. Example: a
                // width of 600 gives width:600px with auto margins and full height.
                if (this._HTMLBody.ContentLayout != null && this._HTMLBody.ContentLayout.IsRawHTML == false && this._HTMLBody.IsRawHTML == false)
                {
                    if (this._HTMLBody.ContentLayout.Width != null && !this._HTMLBody.ContentLayout.IsUsingHTMLTemplate)
                    {
                        body.AppendLine("<style>#rpipage{{top: 0px; right: 0px; bottom: 0px; left: 0px; width:{0}px; height: 100%; margin: auto;}}</style>".F(this._HTMLBody.ContentLayout.Width.Value.ToString()));
                    }
                }
                foreach (var kvp in headerScripts)
                {
                    body.AppendLine(kvp.Value);
                }
                // A stylesheet is linked only if its path exists as a file on the machine doing
                // the rendering; the href is that path exactly as given.
                if (localStyleSheets != null)
                {
                    foreach (var styleSheet in localStyleSheets)
                    {
                        if (File.Exists(styleSheet))
                        {
                            body.AppendLine("<link href=\"{0}\" rel=\"stylesheet\" type=\"text/css\"/>".F(styleSheet));
                        }
                    }
                }
                body.AppendLine("</head>");

                // A missing client ID is replaced by a fixed GUID, so the clientID.Value reads in
                // the tracker and insert calls below never throw.
                if (clientID == null)
                {
                    clientID = new Guid("d0256e81-c626-4500-8132-800968e21c3d");
                }

                body.AppendLine("<body>");

                // In previews, non-realtime dynamic content is switched to highlight mode and a
                // corner notice says it shows default content. IsHighlightMode is set on the
                // objects returned for this body, and nothing in this method resets it.
                if (showPreviewOverlays)
                {
                    var dynamicAssets = allEmbeddedObjects.Where(obj => obj is DynamicContent && (obj as DynamicContent).IsRealtimeDynamicEnabled == false).Select(obj => (DynamicContent)obj).ToList();
                    if (dynamicAssets.Any())
                    {
                        body.AppendLine("<div style=\"background-color: #000; opacity: .6; filter: alpha(opacity=70); position: absolute; top: 0; left: 0; width: 100px; height: 105px; z-index: 10; color:white; font-size:11px; font-family:Arial; text-align:center;\"><p style=\"margin:4px\">Non-realtime dynamic content will show the default content unless visited from an outbound interaction</p></div>");
                        foreach (var dyn in dynamicAssets)
                        {
                            dyn.IsHighlightMode = true;
                        }
                    }
                }

                // Start-of-body tracker code runs in tracker order. A tracker whose WebAdaptorID
                // has no match in webAdaptors contributes nothing, and blank output is skipped.
                foreach (WebTracker tracker in this._WebTrackers)
                {
                    IWebAdaptor aa = webAdaptors.GetObject(tracker.TrackingCodeInsert.WebAdaptorID);
                    if (aa != null)
                    {
                        var startBody = tracker.TrackingCodeInsert.GetStartBodyCodeInsert(aa, this._PageTitle, configSettings, this._HTMLBody, pagePublishID, clientID.Value, base.ID.ToString(), isDynamicContentTrackingEnabled);
                        if (!string.IsNullOrWhiteSpace(startBody))
                        {
                            body.Append(startBody);
                            body.AppendLine("");
                        }
                    }
                }
                if (codeInserts.Any())
                {
                    // There will be a standard implementation of the web pages unless specifically told otherwise. We want to avoid overlaying this implementation by
                    // using the same Tracking code initialization. If there are already tracker code initializations, we will want to overlay anyway.

                    List<string> startCodeInserts = new List<string>();
                    // Inserts are deduplicated by their exact output text, so several identical
                    // inserts emit their start code once, while inserts whose output differs each
                    // emit their own code.
                    foreach (IContentInsert codeInsert in codeInserts)
                    {
                        IWebPageCodeInsert codeImplementation = codeInsert.GetWebPageCodeInsert();
                        if (codeImplementation != null)
                        {
                            string startBody = codeImplementation.GetStartBodyCodeInsert(null, this._PageTitle, configSettings, this._HTMLBody, pagePublishID, clientID.Value, base.ID.ToString(), isDynamicContentTrackingEnabled);
                            if (!string.IsNullOrWhiteSpace(startBody) && !startCodeInserts.Contains(startBody))
                            {
                                body.Append(startBody);
                                body.AppendLine("");

                                startCodeInserts.Add(startBody);
                            }
                        }
                    }
                }

                // The rendered content and all end-of-body code sit inside the #rpipage div, which
                // is the element the fixed-width style targets.
                body.AppendLine("<div id=\"rpipage\">");
                string bodyHTML = GetBodyHTML(previewArgs, webAdaptors, previewFormStyleLocation, configSettings, pagePublishID, processorServer, webForms);
                body.Append(bodyHTML);

                body.AppendLine("");

                foreach (WebTracker tracker in this._WebTrackers)
                {
                    IWebAdaptor aa = webAdaptors.GetObject(tracker.TrackingCodeInsert.WebAdaptorID);
                    // When dynamic content tracking is on, a tracker whose adaptor TypeName is
                    // exactly "Web Events adapter" emits no end-of-body code; its start-of-body
                    // code above still runs.
                    if (aa != null && (aa.TypeName == "Web Events adapter" && isDynamicContentTrackingEnabled))
                    {
                        continue;
                    }
                    if (aa != null)
                    {
                        var endBody = tracker.TrackingCodeInsert.GetEndBodyCodeInsert(aa, this._PageTitle, configSettings, this._HTMLBody, pagePublishID, clientID.Value, base.ID.ToString(), isDynamicContentTrackingEnabled, this._DisableLinkTracking);
                        if (!string.IsNullOrWhiteSpace(endBody))
                        {
                            body.Append(endBody);
                            body.AppendLine("");
                        }
                    }
                }

                // End code from inserts is deduplicated the same way as start code but with its
                // own list, so an insert's start text and end text are judged independently.
                if (codeInserts.Any())
                {
                    List<string> endCodeInserts = new List<string>();
                    foreach (IContentInsert codeInsert in codeInserts)
                    {
                        IWebPageCodeInsert codeImplementation = codeInsert.GetWebPageCodeInsert();
                        if (codeImplementation != null)
                        {
                            string endBody = codeImplementation.GetEndBodyCodeInsert(null, this._PageTitle, configSettings, this._HTMLBody, pagePublishID, clientID.Value, base.ID.ToString(), isDynamicContentTrackingEnabled, this._DisableLinkTracking);
                            if (!string.IsNullOrWhiteSpace(endBody) && !endCodeInserts.Contains(endBody))
                            {
                                body.Append(endBody);
                                body.AppendLine("");

                                endCodeInserts.Add(endBody);
                            }
                        }
                    }
                }

                body.AppendLine("</div>");

                body.AppendLine("</body>");

                body.AppendLine("</html>");

                return body.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Treats the rendered body as a whole HTML document and edits it through HtmlAgilityPack.
        /// A head is created if absent, the title is set or replaced, header scripts and
        /// stylesheets are appended to the head, and tracker and insert code go at the start and
        /// end of the body. If the content has no top-level html element, the body is returned
        /// without any of these additions. HTMLHead, the doctype and the no-cache metas are not
        /// used here.
        /// </summary>
        public string GetHTMLNoTags(TextPreviewParameters previewArgs, Resonance.Process.Interactions.WebAnalytics.WebAnalyticsAdaptors webAdaptors, string previewFormStyleLocation, List<string> localStyleSheets, Dictionary<string, object> configSettings, Guid? clientID, int webTemplateDefaultContentID, int? pagePublishID = null, bool showPreviewOverlays = true)
        {
            try
            {
                List<ISerializor> allEmbeddedObjects = ContentContainerHelper.GetAllEmbeddedObjects(this._HTMLBody);
                List<WebFormContent> webForms = allEmbeddedObjects.Where(obj => obj is WebFormContent).Select(obj => (WebFormContent)obj).ToList();
                string processorServer = string.Empty;
                if (configSettings.ContainsKey("RealtimeAPIAddress"))
                {
                    processorServer = (string)configSettings["RealtimeAPIAddress"];
                }
                bool isDynamicContentTrackingEnabled = webAdaptors.Where(adapter => adapter is DynamicContentTrackingAdapter).Any();
                List<IContentInsert> codeInserts = allEmbeddedObjects.Where(obj => obj is IContentInsert).Select(obj => (IContentInsert)obj).ToList();
                if (clientID == null)
                {
                    clientID = new Guid("d0256e81-c626-4500-8132-800968e21c3d");
                }

                // This must run before GetBodyHTML because it adds the hidden fields to the form
                // elements that GetBodyHTML renders.
                Dictionary<Guid, string> headerScripts = GetHeaderScripts(pagePublishID, previewFormStyleLocation, processorServer, clientID, configSettings, webAdaptors, webForms, isDynamicContentTrackingEnabled, codeInserts);
                string bodyHtml = GetBodyHTML(previewArgs, webAdaptors, previewFormStyleLocation, configSettings, pagePublishID, processorServer, webForms);

                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(bodyHtml);
                // Either parse result without an html element falls back to the plain rendered
                // body, so an author's fragment is still returned rather than failing.
                if (doc.DocumentNode == null)
                {
                    return bodyHtml;
                }
                HtmlAgilityPack.HtmlNode html = doc.DocumentNode.Element("html");
                if (html == null)
                {
                    return bodyHtml;
                }
                // A missing head is created and placed as the first child of html, so it stays
                // ahead of any existing body element.
                var head = html.Element("head");
                if (head == null)
                {
                    head = doc.CreateElement("head");
                    if (html.FirstChild == null)
                    {
                        html.AppendChild(head);
                    }
                    else
                    {
                        html.InsertBefore(head, html.FirstChild);
                    }
                }
                // An existing title element has its inner HTML overwritten; an empty PageTitle
                // leaves whatever title the author wrote untouched.
                if (!string.IsNullOrEmpty(this._PageTitle))
                {
                    var title = head.Element("title");
                    if (title == null)
                    {
                        title = doc.CreateElement("title");
                        head.AppendChild(title);
                    }
                    title.InnerHtml = _PageTitle;
                }
                AppendHtmlScripts(doc, head, headerScripts);

                if (localStyleSheets != null)
                {
                    foreach (var styleSheet in localStyleSheets)
                    {
                        if (File.Exists(styleSheet))
                        {
                            var link = doc.CreateElement("link");
                            link.SetAttributeValue("href", styleSheet);
                            link.SetAttributeValue("rel", "stylesheet");
                            link.SetAttributeValue("type", "text/css");
                            head.AppendChild(link);
                        }
                    }
                }

                // A missing body is inserted directly after head; lastBodyNode then tracks where
                // the next code node goes.
                var body = html.Element("body");
                HtmlAgilityPack.HtmlNode lastBodyNode;
                if (body == null)
                {
                    body = doc.CreateElement("body");
                    html.InsertAfter(body, head);
                }
                // The notice is placed as the body's first node. Start-of-body code inserted
                // afterwards goes before it, because the first insertion anchors on
                // body.FirstChild.
                if (showPreviewOverlays)
                {
                    var dynamicAssets = allEmbeddedObjects.Where(obj => obj is DynamicContent && (obj as DynamicContent).IsRealtimeDynamicEnabled == false).Select(obj => (DynamicContent)obj).ToList();
                    if (dynamicAssets.Any())
                    {
                        var div = doc.CreateElement("div");
                        div.SetAttributeValue("style", "background-color: #000; opacity: .6; filter: alpha(opacity=70); position: absolute; top: 0; left: 0; width: 100px; height: 105px; z-index: 10; color:white; font-size:11px; font-family:Arial; text-align:center;");
                        div.InnerHtml = HtmlAgilityPack.HtmlDocument.HtmlEncode("<p style=\"margin:4px\">Non-realtime dynamic content will show the default content unless visited from an outbound interaction</p>");
                        if (body.FirstChild == null)
                        {
                            body.AppendChild(div);
                        }
                        else
                        {
                            body.InsertBefore(div, body.FirstChild);
                        }
                        foreach (var dyn in dynamicAssets)
                        {
                            dyn.IsHighlightMode = true;
                        }
                    }
                }
                // Resetting lastBodyNode to null makes the first start snippet go before the
                // body's current first child and each later snippet right after the previous one.
                // Example: a body [X, Y] with start snippets A and B becomes [A, B, X, Y].
                lastBodyNode = null;
                foreach (WebTracker tracker in this._WebTrackers)
                {
                    IWebAdaptor aa = webAdaptors.GetObject(tracker.TrackingCodeInsert.WebAdaptorID);
                    if (aa != null)
                    {
                        var startBody = tracker.TrackingCodeInsert.GetStartBodyCodeInsert(aa, this._PageTitle, configSettings, this._HTMLBody, pagePublishID, clientID.Value, base.ID.ToString(), isDynamicContentTrackingEnabled);
                        if (!string.IsNullOrWhiteSpace(startBody))
                        {
                            lastBodyNode = InsertHTMLNodeAfter(doc, startBody, body, lastBodyNode);
                        }
                    }
                }
                if (codeInserts.Any())
                {
                    // There will be a standard implementation of the web pages unless specifically told otherwise. We want to avoid overlaying this implementation by
                    // using the same Tracking code initialization. If there are already tracker code initializations, we will want to overlay anyway.

                    List<string> startCodeInserts = new List<string>();
                    foreach (IContentInsert codeInsert in codeInserts)
                    {
                        IWebPageCodeInsert codeImplementation = codeInsert.GetWebPageCodeInsert();
                        if (codeImplementation != null)
                        {
                            string startBody = codeImplementation.GetStartBodyCodeInsert(null, this._PageTitle, configSettings, this._HTMLBody, pagePublishID, clientID.Value, base.ID.ToString(), isDynamicContentTrackingEnabled);
                            if (!string.IsNullOrWhiteSpace(startBody) && !startCodeInserts.Contains(startBody))
                            {
                                lastBodyNode = InsertHTMLNodeAfter(doc, startBody, body, lastBodyNode);
                                startCodeInserts.Add(startBody);
                            }
                        }
                    }
                }

                // End snippets chain from the body's current last child, so they land at the end
                // in order. Continuing the example, end snippets C and D give [A, B, X, Y, C, D];
                // on an empty body the first end snippet is simply appended.
                lastBodyNode = body.LastChild;

                foreach (WebTracker tracker in this._WebTrackers)
                {
                    IWebAdaptor aa = webAdaptors.GetObject(tracker.TrackingCodeInsert.WebAdaptorID);
                    // Same rule as in GetHTML: with dynamic content tracking on, "Web Events
                    // adapter" trackers add no end-of-body code.
                    if (aa != null && (aa.TypeName == "Web Events adapter" && isDynamicContentTrackingEnabled))
                    {
                        continue;
                    }
                    if (aa != null)
                    {
                        var endBody = tracker.TrackingCodeInsert.GetEndBodyCodeInsert(aa, this._PageTitle, configSettings, this._HTMLBody, pagePublishID, clientID.Value, base.ID.ToString(), isDynamicContentTrackingEnabled, this._DisableLinkTracking);
                        if (!string.IsNullOrWhiteSpace(endBody))
                        {
                            lastBodyNode = InsertHTMLNodeAfter(doc, endBody, body, lastBodyNode);
                        }
                    }
                }

                if (codeInserts.Any())
                {
                    List<string> endCodeInserts = new List<string>();
                    foreach (IContentInsert codeInsert in codeInserts)
                    {
                        IWebPageCodeInsert codeImplementation = codeInsert.GetWebPageCodeInsert();
                        if (codeImplementation != null)
                        {
                            string endBody = codeImplementation.GetEndBodyCodeInsert(null, this._PageTitle, configSettings, this._HTMLBody, pagePublishID, clientID.Value, base.ID.ToString(), isDynamicContentTrackingEnabled, this._DisableLinkTracking);
                            if (!string.IsNullOrWhiteSpace(endBody) && !endCodeInserts.Contains(endBody))
                            {
                                lastBodyNode = InsertHTMLNodeAfter(doc, endBody, body, lastBodyNode);
                                endCodeInserts.Add(endBody);
                            }
                        }
                    }
                }

                // OuterHtml of the document node serializes the whole edited document, including
                // any doctype or comments the author placed outside the html element.
                return doc.DocumentNode.OuterHtml;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Each script string is parsed on its own and only its first top-level node is rebuilt in
        /// the target document, with the same tag name, copied attributes and copied inner HTML.
        /// Later top-level nodes in the same string are not copied, and strings that parse to
        /// nothing are skipped. Nodes are appended to the given parent in the order the dictionary
        /// enumerates them.
        /// </summary>
        private void AppendHtmlScripts(HtmlAgilityPack.HtmlDocument htmlDoc, HtmlAgilityPack.HtmlNode node, Dictionary<Guid, string> scripts)
        {
            try
            {
                foreach (var kvp in scripts)
                {
                    HtmlAgilityPack.HtmlDocument scriptDoc = new HtmlAgilityPack.HtmlDocument();
                    scriptDoc.LoadHtml(kvp.Value);
                    if (scriptDoc.DocumentNode != null && scriptDoc.DocumentNode.FirstChild != null)
                    {
                        var scriptNode = htmlDoc.CreateElement(scriptDoc.DocumentNode.FirstChild.Name);
                        foreach (HtmlAttribute att in scriptDoc.DocumentNode.FirstChild.Attributes)
                        {
                            scriptNode.Attributes.Add(att.Name, att.Value);
                        }
                        scriptNode.InnerHtml = scriptDoc.DocumentNode.FirstChild.InnerHtml;
                        node.AppendChild(scriptNode);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the first top-level node of a snippet inside htmlDoc and places it: appended
        /// when the parent is empty and there is no anchor, before the first child when there is no
        /// anchor, otherwise right after the anchor. Returns the new node so callers can chain
        /// inserts in order; an empty parse returns the anchor unchanged so the chain continues
        /// from the same place.
        /// </summary>
        private HtmlAgilityPack.HtmlNode InsertHTMLNodeAfter(HtmlAgilityPack.HtmlDocument htmlDoc, string script, HtmlAgilityPack.HtmlNode parentNode, HtmlAgilityPack.HtmlNode previousScriptNode)
        {
            try
            {
                HtmlAgilityPack.HtmlDocument scriptDoc = new HtmlAgilityPack.HtmlDocument();
                scriptDoc.LoadHtml(script);
                if (scriptDoc.DocumentNode == null || scriptDoc.DocumentNode.FirstChild == null)
                {
                    return previousScriptNode;
                }
                var scriptNode = htmlDoc.CreateElement(scriptDoc.DocumentNode.FirstChild.Name);
                foreach (HtmlAttribute att in scriptDoc.DocumentNode.FirstChild.Attributes)
                {
                    scriptNode.Attributes.Add(att.Name, att.Value);
                }
                scriptNode.InnerHtml = scriptDoc.DocumentNode.FirstChild.InnerHtml;
                if (previousScriptNode == null && parentNode.FirstChild == null)
                {
                    parentNode.AppendChild(scriptNode);
                }
                else if (previousScriptNode == null)
                {
                    parentNode.InsertBefore(scriptNode, parentNode.FirstChild);
                }
                else
                {
                    parentNode.InsertAfter(scriptNode, previousScriptNode);
                }
                return scriptNode;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Collects head snippets keyed by GUID, where an entry already present is kept over later
        /// ones with the same key. Order of collection: standard scripts when publishing, each
        /// form's own header scripts, the generated formRequest script, default form style scripts,
        /// then each tracker's and each content insert's header scripts. The call also changes
        /// every embedded form, adding publish hidden fields and tracker hidden fields.
        /// </summary>
        private Dictionary<Guid, string> GetHeaderScripts(int? pagePublishID, string previewFormStyleLocation, string processorServer, Guid? clientID, Dictionary<string, object> configSettings, WebAnalyticsAdaptors webAdaptors, List<WebFormContent> webForms, bool isDynamicContentTrackingEnabled, List<IContentInsert> codeInserts)
        {
            try
            {
                Dictionary<Guid, string> result = new Dictionary<Guid, string>();

                // Standard header scripts are included only when a publish ID is given; previews
                // start from an empty dictionary.
                if (pagePublishID.HasValue)
                {
                    // Standard Scripts
                    result = WebPublishingHelper.GetStandardHeaderScript(previewFormStyleLocation);
                }
                // Form script
                StringBuilder js = new StringBuilder(128);
                bool containsWebFormScript = false;

                // The formRequest(form) script is built on every call but only added to the result
                // when some form has an editable field mapped to a database lookup.
                js.AppendLine("<script type=\"text/javascript\">");
                js.AppendLine("function formRequest(form) {");
                if (webForms.Any())
                {
                    foreach (WebFormContent webForm in webForms)
                    {
                        foreach (var outputScript in webForm.GetHeaderScripts(previewFormStyleLocation))
                        {
                            if (!result.ContainsKey(outputScript.Key))
                            {
                                result.Add(outputScript.Key, outputScript.Value);
                            }
                        }

                        // With a publish ID, four hidden fields are added to each form: one
                        // carrying the publish ID and three with empty values. Each call with a
                        // publish ID adds them to the form's element list.
                        if (pagePublishID.HasValue)
                        {
                            webForm.FormElements.Add(new WebFormElementHidden() { Name = "nortaliaPagePublishID", FieldName = "nortaliaPagePublishID", Value = pagePublishID.Value.ToString() });
                            webForm.FormElements.Add(new WebFormElementHidden() { Name = "nortaliaVisitorID", FieldName = "nortaliaVisitorID", Value = string.Empty });
                            webForm.FormElements.Add(new WebFormElementHidden() { Name = "nortaliaDeviceID", FieldName = "nortaliaDeviceID", Value = string.Empty });
                            webForm.FormElements.Add(new WebFormElementHidden() { Name = "nortaliaImpID", FieldName = "nortaliaImpID", Value = string.Empty });
                        }

                        // Only the first editable element with a database lookup mapping is used
                        // per form. Finding one sets containsWebFormScript even when tracking is
                        // off, in which case formRequest holds only "return true".
                        var editableField = webForm.FormElements.Where(elem => elem is IWebFormEditableElement && (elem as IWebFormEditableElement).MapsToDatabaseLookup != null).Select(elem => (IWebFormEditableElement)elem).FirstOrDefault();
                        if (editableField != null)
                        {
                            containsWebFormScript = true;
                            // With dynamic content tracking on, the script gets a branch that,
                            // when formRequest is called with this form's identifier, reads the
                            // mapped field from the form named by the cleaned form name and, if
                            // the value is non-empty, caches it under the lookup's ID through the
                            // page's web client object.
                            if (isDynamicContentTrackingEnabled)
                            {
                                string formName = QueryGeneratorHelper.RemoveIllegalCharacters(webForm.Name);
                                js.AppendLine("if (form == '{0}') {{".F(webForm.FormIdentifier));
                                js.AppendLine("var val = document.forms[\"{0}\"][\"{1}\"].value;".F(formName, editableField.FieldName));
                                js.AppendLine("if (val != undefined && val != null && val != \"\") {");
                                js.AppendLine("nortaliaWebClient._cacheDBData('{0}', val);".F(editableField.MapsToDatabaseLookup.ID));
                                js.AppendLine("}");
                                js.AppendLine("}");
                            }
                        }

                        // A tracker's hidden fields are added only when its adaptor is found, and
                        // once per form by Name, so a field name already on the form is left as it
                        // is.
                        foreach (WebTracker tracker in this._WebTrackers)
                        {
                            IWebAdaptor adaptor = webAdaptors.GetObject(tracker.TrackingCodeInsert.WebAdaptorID);
                            if (adaptor != null && tracker.TrackingCodeInsert.HiddenFormElements.Any())
                            {
                                foreach (WebFormElementHidden hiddenElement in tracker.TrackingCodeInsert.HiddenFormElements)
                                {
                                    if (!webForm.FormElements.Where(elem => elem.Name == hiddenElement.Name).Any())
                                    {
                                        webForm.FormElements.Add(hiddenElement);
                                    }
                                }
                            }
                        }
                    }
                    // Default form style scripts are added only when the page has forms and the
                    // setting is a ConfigurationList. Each non-blank item gets a fresh random key,
                    // so repeated items are not merged with each other.
                    if (configSettings.ContainsKey("WebFormDefaultStyleScripts") && configSettings["WebFormDefaultStyleScripts"] is ConfigurationList)
                    {
                        var scripts = (ConfigurationList)configSettings["WebFormDefaultStyleScripts"];
                        foreach (var item in scripts.Items)
                        {
                            if (!string.IsNullOrWhiteSpace(item.StringValue))
                            {
                                result.Add(Guid.NewGuid(), item.StringValue);
                            }
                        }
                    }
                }
                js.AppendLine("return true;");
                js.AppendLine("}");
                js.AppendLine("</script>");

                // The generated form script joins the result under a fixed GUID key, after the
                // form and style scripts and before tracker scripts.
                if (containsWebFormScript)
                {
                    result.Add(new Guid("2360ab2b-bc59-4864-a921-771421f2cb59"), js.ToString());
                }

                // Tracker and insert header scripts are added with contains checks, so an earlier
                // entry under the same key is kept and a script shared by several trackers appears
                // once.
                foreach (WebTracker tracker in this._WebTrackers)
                {
                    IWebAdaptor adaptor = webAdaptors.GetObject(tracker.TrackingCodeInsert.WebAdaptorID);
                    if (adaptor != null)
                    {
                        foreach (KeyValuePair<Guid, string> header in tracker.TrackingCodeInsert.GetHeaderScripts(adaptor, previewFormStyleLocation))
                        {
                            if (!result.ContainsKey(header.Key))
                            {
                                result.Add(header.Key, header.Value);
                            }
                        }
                    }
                }

                foreach (IContentInsert codeInsert in codeInserts)
                {
                    IWebPageCodeInsert codeImplementation = codeInsert.GetWebPageCodeInsert();
                    if (codeImplementation != null)
                    {
                        foreach (KeyValuePair<Guid, string> header in codeImplementation.GetHeaderScripts(null, previewFormStyleLocation))
                        {
                            if (!result.ContainsKey(header.Key))
                            {
                                result.Add(header.Key, header.Value);
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Renders the content in stages: attribute placeholders are prepared, the body is rendered
        /// with the preview arguments, each tracker with a known adaptor may rewrite the HTML in
        /// turn, seeing the previous tracker's output, and finally form actions are rewritten when
        /// forms exist.
        /// </summary>
        private string GetBodyHTML(TextPreviewParameters previewArgs, Resonance.Process.Interactions.WebAnalytics.WebAnalyticsAdaptors webAdaptors, string previewFormStyleLocation, Dictionary<string, object> configSettings, int? pagePublishID, string processorServer, List<WebFormContent> webForms)
        {
            try
            {
                // Set the preview parameters
                SetPublishshedAttributeInstanceTags(this._HTMLBody, previewArgs.PreviewValues, pagePublishID.HasValue == false);

                // Placeholders get default text only when there is no publish ID, that is in
                // previews; the instance list inside previewArgs has been extended in place before
                // this render reads it.
                string bodyHTML = this._HTMLBody.GetTextPreview(previewArgs);

                foreach (WebTracker tracker in this._WebTrackers)
                {
                    IWebAdaptor adaptor = webAdaptors.GetObject(tracker.TrackingCodeInsert.WebAdaptorID);
                    if (adaptor != null)
                    {
                        bodyHTML = tracker.TrackingCodeInsert.ModifyBodyHTML(this._HTMLBody, bodyHTML, configSettings, pagePublishID);
                    }
                }
                if (webForms != null && webForms.Any())
                {
                    string apiServer = string.Empty;
                    // FormSubmissionProcessingURL is optional and defaults to empty. The last
                    // argument is true only for unpublished renders, with no ID or ID 0, that also
                    // have a preview style location.
                    if (configSettings.ContainsKey("FormSubmissionProcessingURL"))
                    {
                        apiServer = (string)configSettings["FormSubmissionProcessingURL"];
                    }
                    bodyHTML = WebFormContent.ApplyRuntimeFormActionLink(bodyHTML, processorServer, apiServer, webForms, (!pagePublishID.HasValue || pagePublishID.Value == 0) && !string.IsNullOrEmpty(previewFormStyleLocation));
                }

                return bodyHTML;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// For every realtime preview parameter with an attribute, finds the matching instance by
        /// attribute ID in the given list or adds a new included one, marks it as a web page
        /// instance, and, only if it has no values yet, adds a single span value wrapping a
        /// default. Values already present are kept, so a second call on the same list adds
        /// nothing.
        /// </summary>
        public static void SetPublishshedAttributeInstanceTags(ITextContent html, List<DynamicContentInstanceAttribute> dynamicInstanceAttributes, bool addDefaultValue)
        {
            try
            {
                foreach (PreviewParameter pp in html.GetRealtimeContentPreviewParameters())
                {
                    if (pp.Attribute != null)
                    {
                        DynamicContentInstanceAttribute dynamicInstance = dynamicInstanceAttributes.Where(dc => dc.Attribute != null && dc.Attribute.ID == pp.Attribute.ID).FirstOrDefault();
                        if (dynamicInstance == null)
                        {
                            dynamicInstance = new DynamicContentInstanceAttribute(pp.Attribute, "Attribute") { IsInclude = true };
                            dynamicInstanceAttributes.Add(dynamicInstance);
                        }
                        dynamicInstance.IsWebPage = true;

                        if (!dynamicInstance.AvailableValues.Any())
                        {
                            // The default text starts empty, or as the attribute name in brackets
                            // when addDefaultValue is set; example: an attribute named City gives
                            // [City]. A set attribute Value below then replaces it.
                            string defaultValue = string.Empty;
                            if (addDefaultValue)
                            {
                                defaultValue = "[{0}]".F(pp.Attribute.Name);
                            }
                            AttributeParameter attribute = pp.Attribute as AttributeParameter;
                            if (attribute != null)
                            {
                                if (attribute.Value != null)
                                {
                                    // Dates and date-times use the parameter's ContentFormat or
                                    // the sortable "s" pattern; times below use HH:mm:ss unless a
                                    // format is given.
                                    if (attribute.Value is DateTime && (attribute.DataType == ColumnDataType.Date || attribute.DataType == ColumnDataType.DateTime))
                                    {
                                        defaultValue = ((DateTime)attribute.Value).ToString(String.IsNullOrWhiteSpace(pp.ContentFormat) ? "s" : pp.ContentFormat);
                                    }
                                    else if (attribute.Value is DateTime && attribute.DataType == ColumnDataType.Time)
                                    {
                                        defaultValue = ((DateTime)attribute.Value).ToString(String.IsNullOrWhiteSpace(pp.ContentFormat) ? "HH:mm:ss" : pp.ContentFormat);
                                    }
                                    else if (attribute.Value is double && attribute.DataType == ColumnDataType.Decimal)
                                    {
                                        // Decimals, stored as double or decimal, default to the
                                        // "#.00" pattern with the current culture's separator:
                                        // 12.5 gives 12.50, and 0.5 gives .50 because "#" prints
                                        // no leading zero.
                                        defaultValue = ((double)attribute.Value).ToString(String.IsNullOrWhiteSpace(pp.ContentFormat) ? "#.00" : pp.ContentFormat);
                                    }
                                    else if (attribute.Value is decimal && attribute.DataType == ColumnDataType.Decimal)
                                    {
                                        defaultValue = ((decimal)attribute.Value).ToString(String.IsNullOrWhiteSpace(pp.ContentFormat) ? "#.00" : pp.ContentFormat);
                                    }
                                    else if (attribute.Value is string)
                                    {
                                        // An empty string value keeps the earlier default, so the
                                        // bracketed placeholder survives in previews instead of
                                        // being blanked.
                                        if (!String.IsNullOrEmpty((string)attribute.Value))
                                        {
                                            defaultValue = (string)attribute.Value;
                                        }
                                    }
                                    else
                                    {
                                        defaultValue = attribute.Value.ToString();
                                    }
                                }
                                // A set Value uses the span overload that carries the function
                                // template and default value; otherwise only the attribute ID and
                                // the default text are written.
                                dynamicInstance.AvailableValues.Add(new AttributeConstant(attribute.Value != null ? GetPersonalizedAttributeSpan(attribute, defaultValue) : GetPersonalizedAttributeSpan(pp.Attribute.ID, defaultValue), ColumnDataType.String));
                            }
                            else
                            {
                                dynamicInstance.AvailableValues.Add(new AttributeConstant(GetPersonalizedAttributeSpan(pp.Attribute.ID, defaultValue), ColumnDataType.String));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns an empty string when the content has no attribute parameters, otherwise the
        /// unindented XML encrypted with the lower-cased key, so keys differing only in letter case
        /// are used identically.
        /// </summary>
        public static string GetPersonalizationConfigurationString(IContentContainer content, string key)
        {
            try
            {
                XElement xml = GetPersonalizationConfigurationXML(content);
                string result = string.Empty;
                if (xml != null)
                {
                    result = EncryptionHelper.Encrypt(xml.ToString(SaveOptions.DisableFormatting), key.ToLower(), false);
                }
                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a DBA element with one c element per attribute parameter, plus the cached
        /// attribute lists and model definitions they depend on. Parameters without an attribute
        /// are ignored, and those whose column is GDAIndex are skipped; when none remain, null is
        /// returned.
        /// </summary>
        public static XElement GetPersonalizationConfigurationXML(IContentContainer content)
        {
            try
            {
                List<PreviewParameter> parameters = content.GetRealtimeContentPreviewParameters();
                XElement result = null;
                XElement calArray = null;
                List<Guid> cals = new List<Guid>();
                List<Guid> modelsUsed = new List<Guid>();
                foreach (PreviewParameter pp in parameters)
                {
                    if (pp.Attribute != null && pp.Attribute.DatabaseColumnName == "GDAIndex")
                    {
                        continue;
                    }
                    string jsonPath = string.Empty;
                    string replacementString = string.Empty;
                    string defaultValue = string.Empty;
                    bool applyFunction = false;
                    if (pp.Attribute != null)
                    {
                        // The root is created lazily, so content without attribute parameters
                        // yields null rather than an empty DBA element.
                        if (result == null)
                        {
                            result = new XElement("DBA");
                        }

                        string calID = string.Empty;
                        XElement models = null;
                        int? cacheTimeLimit = null;
                        var name = pp.Attribute.Name;
                        var paramter = pp.Attribute as AttributeParameter;

                        if (paramter != null)
                        {
                            // For a JSON path parameter with a JSON name, the emitted name becomes
                            // that JSON name and the path is written as the j attribute.
                            if (paramter.IsJSONPathSupported && paramter.IsJSONPathParameter && String.IsNullOrWhiteSpace(paramter.JSONParameterName) == false)
                            {
                                name = paramter.JSONParameterName;
                                jsonPath = paramter.JSONPath;
                            }
                            // When a function applies, the value is passed through the function
                            // and every occurrence of the value text in the result is replaced by
                            // {Value}, giving a template. Example: if the evaluated call were
                            // F(abc) for value abc, the template is F({Value}) and abc becomes the
                            // dv default.
                            if (paramter.CanApplyFunction && paramter.ApplyFunction && paramter.SelectedFunction != null && String.IsNullOrEmpty(paramter.Value.ToString()) == false)
                            {
                                string funcEval = paramter.ParseArgumentsToFunction(paramter.Value.ToString());

                                applyFunction = true;
                                defaultValue = paramter.Value.ToString();
                                replacementString = funcEval.Replace(paramter.Value.ToString(), "{Value}");
                            }

                            if (paramter.CachedAttributeList != null)
                            {
                                Decisions.DatabaseDecisionCachedAttributes cal = paramter.CachedAttributeList as Decisions.DatabaseDecisionCachedAttributes;
                                if (cal != null)
                                {
                                    // The Cals container is added when the first cached list is
                                    // found. Each list's Cal entry is written once per ID, tracked
                                    // in cals, while every attribute that uses it still records
                                    // the ID in its own cal attribute.
                                    if (calArray == null)
                                    {
                                        calArray = new XElement("Cals");
                                        result.Add(calArray);
                                    }
                                    calID = cal.ID.ToString();
                                    if (!cals.Contains(cal.ID))
                                    {
                                        XElement calNode = new XElement("Cal");
                                        calArray.Add(calNode);
                                        calNode.SetAttributeValue("id", calID);
                                        // The lookup key comes from the NoSQL definition when that
                                        // is the list's source, else from the lookup key column's
                                        // name; iCT and iAR record the cache-table and
                                        // always-refresh flags as True or False.
                                        if (cal.Source == CALSource.NoSQLDefinition && cal.NoSQLDefinition != null)
                                        {
                                            calNode.SetAttributeValue("lk", cal.NoSQLDefinition.LookupKey);
                                        }
                                        else if (cal.LookupKey != null)
                                        {
                                            calNode.SetAttributeValue("lk", cal.LookupKey.Name);
                                        }
                                        calNode.SetAttributeValue("iCT", cal.MaintainAsTableInCache.ToString());
                                        calNode.SetAttributeValue("iAR", cal.AlwaysRefreshFromDatabase.ToString());
                                        cals.Add(cal.ID);
                                    }

                                    // The vt lifetime comes from DaysLifetime of the list entry
                                    // whose attribute name matches this parameter, ignoring case;
                                    // with no match vt is left out.
                                    var calAttribute = cal.Attributes.Where(attr => attr.Attribute != null && attr.Attribute.Name != null && attr.Attribute.Name.Equals(pp.Attribute.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                    if (calAttribute != null)
                                    {
                                        cacheTimeLimit = calAttribute.DaysLifetime;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Model project attributes get a model child with the API model ID and
                            // model type; recommendation models add the rank, and the asset field
                            // name when the output is the recommended field.
                            AttributeModelProject modelAttribute = pp.Attribute as AttributeModelProject;
                            if (modelAttribute != null && modelAttribute.Model != null)
                            {
                                models = new XElement("model");
                                models.SetAttributeValue("id", modelAttribute.Model.APIModelID);
                                models.SetAttributeValue("type", modelAttribute.Model.ModelType.ToString());

                                if (modelAttribute.Model.ModelType == ModelProjectType.Recommendation)
                                {
                                    models.SetAttributeValue("Rank", modelAttribute.RecommendationRank.ToString());
                                    if (modelAttribute.OutputField == ModelOutputField.RecommendField)
                                    {
                                        models.SetAttributeValue("Field", modelAttribute.RecommenderAssetFieldName);
                                    }
                                }

                                // Each model's full XML is added under the root once, however many
                                // attributes use that model, using modelsUsed to remember model
                                // IDs.
                                if (!modelsUsed.Contains(modelAttribute.Model.ID))
                                {
                                    XElement modelsNode = Decisions.ModelScoreDecisionRule.GetModelXML(modelAttribute.Model);
                                    if (modelsNode != null)
                                    {
                                        result.Add(modelsNode);
                                    }
                                    modelsUsed.Add(modelAttribute.Model.ID);
                                }
                            }
                        }

                        // Attribute keys on c: i is the ID, n the name, af whether a function
                        // applies, j the JSON path, f the function template, dv the default, cal
                        // and vt the cached list and lifetime, t with f the data type and content
                        // format. Optional keys are written only when their value is non-empty.
                        XElement attributeResult = new XElement("c");
                        attributeResult.SetAttributeValue("i", pp.Attribute.ID);
                        attributeResult.SetAttributeValue("n", name);
                        attributeResult.SetAttributeValue("af", applyFunction);
                        if (string.IsNullOrEmpty(jsonPath) == false)
                        {
                            attributeResult.SetAttributeValue("j", jsonPath);
                        }
                        if (string.IsNullOrEmpty(replacementString) == false)
                        {
                            attributeResult.SetAttributeValue("f", replacementString);
                        }
                        if (string.IsNullOrEmpty(defaultValue) == false)
                        {
                            attributeResult.SetAttributeValue("dv", defaultValue);
                        }
                        if (string.IsNullOrEmpty(calID) == false)
                        {
                            attributeResult.SetAttributeValue("cal", calID);
                            if (cacheTimeLimit.HasValue)
                            {
                                attributeResult.SetAttributeValue("vt", cacheTimeLimit.Value.ToString());
                            }
                        }
                        if (string.IsNullOrWhiteSpace(pp.ContentFormat) == false)
                        {
                            attributeResult.SetAttributeValue("t", pp.Attribute.DataType.ToString());
                            attributeResult.SetAttributeValue("f", pp.ContentFormat);
                        }
                        if (models != null)
                        {
                            attributeResult.Add(models);
                        }
                        result.Add(attributeResult);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps a value in a span named by the attribute ID, with a marker comment ahead of the
        /// value. Example: an ID g and value [City] give a span named g containing the marker
        /// comment and then [City].
        /// </summary>
        public static string GetPersonalizedAttributeSpan(Guid attributeID, string attributeValue)
        {
            return "<span name=\"{0}\"><!--RPIEMBA-->{1}</span>".F(attributeID, attributeValue);
        }

        public static string GetPersonalizedAttributeSpan(AttributeParameter attribute, string attributeValue)
        {
            // Value is dereferenced without a null check, so callers must pass an attribute whose
            // Value is set. SetPublishshedAttributeInstanceTags calls this only when both the
            // attribute and its Value are set.
            string funcEval = attribute.ParseArgumentsToFunction(attribute.Value.ToString());
            string defaultValue = attribute.Value.ToString();

            // All occurrences of the value text in the evaluated call are replaced by {Value}, the
            // same template form GetPersonalizationConfigurationXML writes as f, so the span
            // carries af, f and dv alongside the shown value.
            string replacementString = funcEval.Replace(attribute.Value.ToString(), "{Value}");


            return "<span name=\"{0}\" af=\"{1}\" f=\"{2}\" dv=\"{3}\"><!--RPIEMBA-->{4}</span>".F(attribute.ID, attribute.ApplyFunction, replacementString, defaultValue, attributeValue);
        }

        /// <summary>
        /// Describes goals for publishing. The optimization goal is included only when it has a
        /// GoalMetric, and then lists the publish ID of every goal-driven asset in the body.
        /// Additional goals are included whenever HasAdditionalGoals is set, without asset lists or
        /// a metric check. With neither, an empty pageMeta element is returned.
        /// </summary>
        public XElement GetPagePublishMetaDetails()
        {
            try
            {
                XElement result = new XElement("pageMeta");
                if (_OptimizationGoal != null && _OptimizationGoal.GoalMetric != null)
                {
                    XElement goal = new XElement("goal");

                    var assets = ContentContainerHelper.GetAllEmbeddedObjects(this._HTMLBody).Where(obj => obj is GoalDrivenAsset).Select(obj => (GoalDrivenAsset)obj).ToList();
                    foreach (var asset in assets)
                    {
                        goal.Add(new XElement("GoalAsset", asset.PublishID));
                    }

                    goal.SetAttributeValue("name", this._OptimizationGoal.Name);
                    goal.SetAttributeValue("metric", this._OptimizationGoal.InternalMetricName);
                    goal.SetAttributeValue("detail", this._OptimizationGoal.GoalDetail);

                    result.Add(goal);
                }
                foreach (var gl in this._HasAdditionalGoals ? this._AdditionalGoals : Enumerable.Empty<LandingPageGoal>())
                {
                    XElement goal = new XElement("goal");
                    goal.SetAttributeValue("name", gl.Name);
                    goal.SetAttributeValue("metric", gl.InternalMetricName);
                    goal.SetAttributeValue("detail", gl.GoalDetail);

                    result.Add(goal);
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }

        }

        /// <summary>
        /// Marked as updatable from session objects; UpdateFromSessionObjects uses this site map to
        /// re-point PublishFolder at the folder with the same ID.
        /// </summary>
        [SerializorProperty("pbS", IsUpdatableFromSession = true, Order = 10)]
        public Resonance.Shared.WebPublishSiteMap WebPublishSiteMap
        {
            get
            {
                return _PublishSiteMap;
            }
            set
            {
                if (_PublishSiteMap == value)
                {
                    return;
                }

                _PublishSiteMap = value;
                RaisePropertyChanged("WebPublishSiteMap");
                ValidationStateChanged();
            }
        }
        private Resonance.Shared.WebPublishSiteMap _PublishSiteMap;

        [SerializorProperty("pbF", Order = 11, ResetIDEnabled = false)]
        public Resonance.Shared.WebPublishFolder PublishFolder
        {
            get
            {
                return _PublishFolder;
            }
            set
            {
                if (_PublishFolder == value)
                {
                    return;
                }

                _PublishFolder = value;
                RaisePropertyChanged("PublishFolder");
                ValidationStateChanged();
            }
        }
        private Resonance.Shared.WebPublishFolder _PublishFolder;

        /// <summary>
        /// Derived from Name through the web page filename validator; a null result becomes an
        /// empty string, which ValidationIssues reports as a missing filename while the default
        /// name is in use.
        /// </summary>
        public string DefaultLandingPageName
        {
            get
            {
                return FilenameService.ValidateFilenameForWebPage(this.Name) ?? "";
            }
        }

        public string CurrentFileName
        {
            get
            {
                if (this._UseDefaultFilename)
                {
                    return this.DefaultLandingPageName;
                }
                else
                {
                    return this._LandingPageName;
                }
            }
        }

        [SerializorProperty("lpN")]
        public string LandingPageName
        {
            get
            {
                return this._LandingPageName;
            }
            set
            {
                // The value is validated before the comparison, so a value that validates to the
                // name already stored raises no change and no revalidation.
                string newName = FilenameService.ValidateFilenameForWebPage(value);
                if (newName != this._LandingPageName)
                {
                    this._LandingPageName = newName;
                    this.RaisePropertyChanged("LandingPageName");
                    this.ValidationStateChanged();
                }
            }
        }
        private string _LandingPageName;

        public string PublishedIdentifier
        {
            // Publishing identifies the page by its effective filename, whichever of the default
            // or custom names is in use.
            get
            {
                return this.CurrentFileName;
            }
        }

        [SerializorProperty("pID")]
        public Guid PublishID
        {
            // Falls back to the object ID when no publish ID is stored or it is empty, and stores
            // that fallback, so later reads return the same value even if the object ID changes
            // afterwards.
            get
            {
                if (_PublishID == null || _PublishID == Guid.Empty)
                {
                    _PublishID = base.ID;
                }
                return _PublishID.Value;
            }
            set
            {
                if (_PublishID == value)
                {
                    return;
                }
                _PublishID = value;
                RaisePropertyChanged("PublishID");
            }
        }
        private Guid? _PublishID;

        protected override void AfterObjectDeserialization()
        {
            // Applies the same fallback right after loading, so a page saved without a publish ID
            // gets its object ID before anything reads PublishID.
            if (_PublishID == null || _PublishID == Guid.Empty)
            {
                _PublishID = base.ID;
            }
        }

        /// <summary>
        /// The base reset runs first; the new publish ID is then set through the property, so its
        /// change notification is raised.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();

            this.PublishID = Guid.NewGuid();
        }

        /// <summary>
        /// The same fixed label is returned as TypeName and as PublishedObjectType below.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "Landing Page";
            }
        }

        #region IPublishable

        public string PublishedObjectType
        {
            get
            {
                return "Landing Page";
            }
        }

        #endregion

        public override void UpdateFromSessionObjects(PelneRex.Shared.SessionStorage.SessionObjects cloud)
        {
            // The base update runs first. Then, if both site map and folder are set, the folder is
            // replaced by the site map's folder with the same ID; a lookup that throws is logged
            // and rethrown.
            base.UpdateFromSessionObjects(cloud);
            try
            {
                if (this._PublishSiteMap != null && this._PublishFolder != null)
                {
                    this.PublishFolder = this._PublishSiteMap.GetFolder(this._PublishFolder.ID);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Attachment IDs come from the body when one exists, otherwise from the base
        /// implementation.
        /// </summary>
        public override List<Guid> GetDependentAttachmentIDs()
        {
            if (this._HTMLBody != null)
            {
                return this._HTMLBody.GetDependentAttachmentIDs();
            }
            return base.GetDependentAttachmentIDs();
        }

        /// <summary>
        /// Starts from the base issues and adds page rules: title or raw HTML structure, publish
        /// site and folder, filename shape, body content rules, goal rules and duplicate trackers.
        /// Each rule adds a message and none stops the rest from running.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // The title rules apply unless the page is raw HTML with generated tags disabled;
                // that combination is the GetHTMLNoTags path, where the body itself must be a full
                // document instead.
                if (this.IsRawHTML == false || this._DisableHTMLTags == false)
                {
                    if (string.IsNullOrEmpty(this.PageTitle))
                    {
                        issues.Add(ValidationIssue.PageTitleIsRequired());
                    }
                    else if (this._PageTitle.Length > 100)
                    {
                        issues.Add(ValidationIssue.MaximumLengthForThePageTitleIs100Characters());
                    }
                }
                else if (this._HTMLBody != null)
                {
                    // A raw layout whose first cell is rich, non-raw HTML is reported as
                    // unsupported with tag generation off; otherwise the body rendered without
                    // preview values must parse with a top-level html element.
                    if (this._HTMLBody.ContentLayout != null && this._HTMLBody.ContentLayout.IsRawHTML && this._HTMLBody.ContentLayout.Cells.Any() && this._HTMLBody.ContentLayout.Cells.First().Content is HTMLContent && (this._HTMLBody.ContentLayout.Cells.First().Content as HTMLContent).IsRawHTML == false)
                    {
                        issues.Add(ValidationIssue.UsingTheRichTextEditorWithDisableHTMLCreationIsNotSupported());
                    }
                    else
                    {
                        // Check if there is at least one html tag.
                        string bodyStr = this._HTMLBody.GetTextPreview(new List<DynamicContentInstanceAttribute>(), new List<EmbeddedImageURL>());
                        HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                        doc.LoadHtml(bodyStr);
                        if (doc.DocumentNode == null)
                        {
                            issues.Add(ValidationIssue.UnableToParseTheHtml());
                        }
                        else
                        {
                            HtmlAgilityPack.HtmlNode html = doc.DocumentNode.Element("html");

                            if (html == null)
                            {
                                issues.Add(ValidationIssue.NoOuterHTMLTagsFound());
                            }
                        }
                    }

                    // Empty body text is an issue only when empty content is not allowed and the
                    // body is not a localized asset. Localized variants are each validated, and an
                    // empty one is reported with the variant name appended.
                    if (HTMLBody.IsEmptyContentAllowed == false)
                    {
                        if ((string.IsNullOrEmpty(HTMLBody.Content)) && HTMLBody.IsLocalizedAsset == false)
                        {
                            issues.Add(ValidationIssue.PleaseProvideSomeTextContent());
                        }
                    }
                    if (HTMLBody.IsLocalizableAsset && HTMLBody.HasLocalizedVariants)
                    {
                        foreach (LocalizedAsset variant in HTMLBody.LocalizedAssets)
                        {
                            HTMLContent variantHtml = variant.Asset as HTMLContent;
                            if (variantHtml != null)
                            {
                                issues.AddRange(variantHtml.ValidationIssues);
                                if (HTMLBody.IsEmptyContentAllowed == false && String.IsNullOrEmpty(variantHtml.Content))
                                {
                                    issues.Add(ValidationIssue.PleaseProvideSomeTextContent() + " for {0} variant".F(variant.Name));
                                }
                            }
                        }
                    }
                }

                // A site / folder 
                if (_PublishSiteMap == null)
                {
                    issues.Add(ValidationIssue.NoWebSiteHasBeenConfiguredForPublishing(this.Name));
                }
                else if (_PublishFolder == null)
                {
                    issues.Add(ValidationIssue.NoWebSiteHasBeenConfiguredForPublishing(this.Name));
                }

                // Filename rules on CurrentFileName: required, at most 100 characters, contains a
                // dot, and every dot-separated part non-empty and free of listed characters.
                // Examples: "offer.html" passes; "offer" lacks an extension; "offer..html" has an
                // empty part; "my offer.html" contains a space.
                if (string.IsNullOrEmpty(CurrentFileName))
                {
                    issues.Add(ValidationIssue.LandingPageFileNameIsMissing());
                }
                else if (CurrentFileName.Length > 100)
                {
                    issues.Add(ValidationIssue.LandingPageFileNameExceeds100CharactersInLength());
                }
                else
                {
                    int extensionLoc = CurrentFileName.IndexOf('.');
                    if (extensionLoc < 0)
                    {
                        issues.Add(ValidationIssue.TheLandingPageFileNameIsMissingAFileExtension());
                    }
                    else
                    {
                        foreach (string part in CurrentFileName.Split('.'))
                        {
                            if (String.IsNullOrEmpty(part) || WebPage.HasIllegalCharacters(part))
                            {
                                issues.Add(ValidationIssue.TheLandingPageFileNameIsNotWellFormed(this.Name));
                                break;
                            }
                        }
                    }
                }

                // Content rules over all embedded objects: no personalized links with URL
                // attributes, no inserts invalid in web pages, no tag-mode smart assets, no
                // goal-driven assets linked to external page goals, and a goal metric is required
                // when an asset links to the landing page goal.
                if (this._HTMLBody != null)
                {
                    issues.AddRange(this._HTMLBody.ValidationIssues);

                    var contentInstances = ContentContainerHelper.GetAllEmbeddedObjects(this._HTMLBody);
                    if (contentInstances.Where(item => item is PersonalizedLink && (item as PersonalizedLink).URLAttributes.Any()).Any())
                    {
                        issues.Add(ValidationIssue.LandingPageContentCannotContainLinksThatContainDatabaseAttributes());
                    }
                    if (contentInstances.Where(item => item is IContentInsert && (item as IContentInsert).IsValidInWebPage == false).Any())
                    {
                        issues.Add(ValidationIssue.LandingPageContainsButtonSThatAreNotValidInALandingPage());
                    }
                    if (contentInstances.Where(item => item is DynamicContent && (item as DynamicContent).ContentSelectionMode == DynamicContentMode.Tag).Any())
                    {
                        issues.Add("Tag smart assets are not supported in landing pages");
                    }

                    List<GoalDrivenAsset> goalDrivenAssets = contentInstances.Where(item => item is GoalDrivenAsset).Select(item => (GoalDrivenAsset)item).ToList();
                    if (goalDrivenAssets.Where(item => item.GoalPublishingMode == GoalAssetPublishMode.LinkedExternalPageGoal).Any())
                    {
                        issues.Add(ValidationIssue.LandingPageContainsGoalDrivenAsset());
                    }
                    if (goalDrivenAssets.Where(item => item.GoalPublishingMode == GoalAssetPublishMode.LinkedLandingPageGoal).Any())
                    {
                        if (this._OptimizationGoal == null || this._OptimizationGoal.GoalMetric == null)
                        {
                            issues.Add(ValidationIssue.PleaseConfigureTheGoalMeasurement());
                        }
                    }

                    if (contentInstances.Where(o => o is AttributeModelProject && (o as AttributeModelProject).OutputField == ModelOutputField.Band).Any())
                    {
                        issues.Add("Model Project attributes that output model bands are not supported in this context");
                    }

                    // goalNames collects the optimization goal's name when valid and the non-null
                    // names of additional goals, so a name used by both is reported as a duplicate
                    // below.
                    List<string> goalNames = new List<string>();
                    if (this._OptimizationGoal != null && this._OptimizationGoal.GoalMetric != null)
                    {
                        if (String.IsNullOrWhiteSpace(this._OptimizationGoal.Name))
                        {
                            issues.Add(ValidationIssue.PleaseProvideAGoalName());
                        }
                        else if (this._OptimizationGoal.Name.Length > 100)
                        {
                            issues.Add(ValidationIssue.GoalNameShouldBeNoMoreThan100CharactersInLength());
                        }
                        else
                        {
                            goalNames.Add(this._OptimizationGoal.Name);
                        }
                        // Link Click goals need link tracking on and at least one embedded link;
                        // Form Submission goals need a web form in the body. Metric names are
                        // compared as exact strings.
                        if (this._OptimizationGoal.GoalMetric.Name == "Link Click")
                        {
                            if (this._DisableLinkTracking)
                            {
                                issues.Add(ValidationIssue.GoalMeasurementRequiresLinkTrackingToBeEnabled());
                            }
                            else
                            {
                                if (this._HTMLBody.EmbeddedLinks.Any() == false)
                                {
                                    issues.Add(ValidationIssue.GoalMeasurementRequiresALink());
                                }
                            }
                        }
                        else if (this._OptimizationGoal.GoalMetric.Name == "Form Submission" && contentInstances.Where(obj => obj is WebFormContent).Any() == false)
                        {
                            issues.Add(ValidationIssue.GoalMeasurementRequiresAWebForm());
                        }
                    }

                    if (this._HasAdditionalGoals)
                    {
                        // Additional goal names must be non-blank and at most 100 characters;
                        // additional goals get the same Link Click and Form Submission
                        // requirements as the optimization goal.
                        if (this._AdditionalGoals.Where(item => String.IsNullOrWhiteSpace(item.Name)).Any())
                        {
                            issues.Add(ValidationIssue.OneOrMoreAdditionalGoalsRequireAGoalNameToBeConfigured());
                        }
                        if (this._AdditionalGoals.Where(item => item.Name != null && item.Name.Length > 100).Any())
                        {
                            issues.Add(ValidationIssue.OneOrMoreAdditionalGoalsHaveANameMoreThan100CharactersInLength());
                        }
                        goalNames.AddRange(this._AdditionalGoals.Where(item => item.Name != null).Select(item => item.Name).ToList());

                        if (this._AdditionalGoals.Where(item => item.GoalMetric != null && item.GoalMetric.Name == "Link Click").Any())
                        {
                            if (this._DisableLinkTracking)
                            {
                                issues.Add(ValidationIssue.OneOrMoreAdditionalGoalMeasurementsRequiresLink());
                            }
                            else if (this._HTMLBody.EmbeddedLinks.Any() == false)
                            {
                                issues.Add(ValidationIssue.OneOrMoreAdditionalGoalMeasurementsRequiresALink());
                            }
                        }
                        if (this._AdditionalGoals.Where(item => item.GoalMetric != null && item.GoalMetric.Name == "Form Submission").Any() && contentInstances.Where(obj => obj is WebFormContent).Any() == false)
                        {
                            issues.Add(ValidationIssue.OneOrMoreAdditionalGoalMeasurementsRequiresAWebForm());
                        }
                    }

                    // No duplicate goal names
                    var duplicateGoalNames = goalNames.GroupBy(goalName => goalName).Where(goalNameG => goalNameG.Count() > 1).Select(goalNameG => goalNameG.Key).Distinct().ToList();
                    // Example: goal names Signup, Click, Signup give one issue for Signup.
                    // Matching is case-sensitive, since GroupBy uses default string equality.
                    foreach (string name in duplicateGoalNames)
                    {
                        issues.Add(ValidationIssue.GoalNameIsUsedMoreThanOnce(name));
                    }
                    // No duplicate content inserts
                    var duplicateInserts = contentInstances.Where(item => item is IContentInsert && !(item as IContentInsert).AreMultiplePerWebPagePermitted).ToList().GroupBy(insert => insert.TypeName).Where(insertG => insertG.Count() > 1).Select(insertG => insertG.Key).Distinct().ToList();
                    // Inserts that forbid multiples are grouped by TypeName, and a type that
                    // appears twice is reported with a space put before each capital and the ends
                    // trimmed, so WebFormButton is shown as "Web Form Button".
                    foreach (string name in duplicateInserts)
                    {
                        if (name != null)
                        {
                            string saneName = Regex.Replace(name, "([A-Z])", " $1", RegexOptions.Compiled).Trim();
                            issues.Add(ValidationIssue.OnlyOneMayBeUsedPerLandingPage(saneName));
                        }
                    }
                    // With an HTML template and generated tags on, a template containing the text
                    // "<body>" in any letter case is reported, since GetHTML writes its own body
                    // tag; a body tag with attributes does not match this text.
                    if (this._HTMLBody.ContentLayout != null && this._HTMLBody.ContentLayout.IsUsingHTMLTemplate && this._DisableHTMLTags == false)
                    {
                        // Check for a body tag in the template
                        if (this._HTMLBody.ContentLayout.TemplateSnapshot != null && this._HTMLBody.ContentLayout.TemplateSnapshot.Content != null && this._HTMLBody.ContentLayout.TemplateSnapshot.Content.ToLower().Contains("<body>"))
                        {
                            issues.Add(ValidationIssue.LandingPageHtmlTemplateShouldNotContainTheHtmlBodyTag());
                        }
                    }

                }

                // Trackers with an adaptor are grouped by adaptor TypeName, and each type used
                // more than once yields one issue; trackers without an adaptor are ignored.
                var duplicateTrackerTypes = this._WebTrackers.Where(tracker => tracker.WebAdaptor != null).GroupBy(tracker => tracker.WebAdaptor.TypeName).Where(trackerG => trackerG.Count() > 1).Select(trackerG => trackerG.Key).ToList();
                foreach (string duplicateTrackerType in duplicateTrackerTypes)
                {
                    issues.Add(ValidationIssue.ChooseOnlyOneWebTrackerOfType(duplicateTrackerType));
                }
                // A goal metric is required for each additional goal; this check runs even when
                // the body is null.
                if (this._HasAdditionalGoals)
                {
                    if (this._AdditionalGoals.Where(addnG => addnG.GoalMetric == null).Any())
                    {
                        issues.Add(ValidationIssue.GoalMeasurementMustBeProvidedForEachAdditionalGoal());
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Collects metadata execution issues from nested objects: each realtime IWebDynamicContent
        /// and each web form in the body is taken once by ID, the page's own ID is skipped, and
        /// every issue is reported with the owning object's name.
        /// </summary>
        public override List<string> CustomMetadataValidationIssues
        {
            get
            {
                List<string> issues = base.CustomMetadataValidationIssues;

                if (this._HTMLBody != null)
                {
                    var contentInstances = ContentContainerHelper.GetAllEmbeddedObjects(this._HTMLBody);

                    var customMetaInstances = new List<ISerializor>();
                    foreach (ISerializor obj in contentInstances)
                    {
                        if (obj is IWebDynamicContent && ((IWebDynamicContent)obj).IsRealtimeDynamicEnabled == true && customMetaInstances.Where(dynC => dynC.ID == obj.ID).Any() == false)
                        {
                            customMetaInstances.Add(obj);
                        }
                        else if (obj is WebFormContent && customMetaInstances.Where(dynC => dynC.ID == obj.ID).Any() == false)
                        {
                            customMetaInstances.Add(obj);
                        }
                    }
                    foreach (ISerializor obj in customMetaInstances)
                    {
                        if (obj.ID != this.ID)
                        {
                            var md = obj.CustomMetaData;
                            if (md != null)
                            {
                                foreach (var issue in md.MetadataExecutionIssues)
                                {
                                    issues.Add(ValidationIssue.NestedContentWithFormat(obj.Name, issue));
                                }
                            }
                        }
                    }
                }
                return issues;
            }
        }

        /// <summary>
        /// True only when the parsed text has an html element directly under the document node; a
        /// body fragment or text without an html element gives false.
        /// </summary>
        public static bool HasHTMLTags(string bodyHTML)
        {
            try
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(bodyHTML);
                if (doc.DocumentNode == null)
                {
                    return false;
                }
                HtmlAgilityPack.HtmlNode html = doc.DocumentNode.Element("html");

                if (html == null)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns true if any smart asset in the page is not realtime dynamic enabled.
        /// </summary>
        public bool HasNonRealtimeDynamicContent
        {
            get
            {
                return ContentContainerHelper.GetAllEmbeddedObjects(this._HTMLBody).Where(obj => obj is DynamicContent && (obj as DynamicContent).IsRealtimeDynamicEnabled == false).Select(obj => (DynamicContent)obj).Any();
            }
        }

        /// <summary>
        /// Black list approach to check for valid landing page names
        /// </summary>
        /// <param name="fileNamePart">File name part in the landing page file name</param>
        /// <returns>Whether the file name part contains an illegal character</returns>
        public static bool HasIllegalCharacters(string fileNamePart)
        {
            // The dot is in the list, but ValidationIssues splits on dots first, so parts reaching
            // here never contain one. Spaces, brackets, slashes, quotes and most punctuation are
            // rejected, while letters, digits, hyphen and underscore pass; example: "sale-2"
            // passes and "sale#2" fails.
            char[] illegalCharacterList = new char[] {
                ' ',
                '(',
                ')',
                '.',
                '[',
                ']',
                '{',
                '}',
                '!',
                '@',
                '#',
                '$',
                '&',
                '*',
                '+',
                '<',
                '>',
                ',',
                '?',
                '/',
                '|',
                '~',
                '%',
                '^',
                '=',
                ';',
                ':',
                '"',
                '\\',
                '\'',
                '`'
            };
            if (fileNamePart.IndexOfAny(illegalCharacterList) >= 0)
            {
                return true;
            }
            return false;
        }

        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
        }
    }
}
