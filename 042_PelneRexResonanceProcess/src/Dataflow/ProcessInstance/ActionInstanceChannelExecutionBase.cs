using PelneRex.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.Interactions.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Web;
using PelneRex.Shared.Commands;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using HtmlAgilityPack;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    ///  Inherited from ActionInstanceDataflowBase.
    ///  The base class to the fulfillment activity 
    /// </summary>
    public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
    {
        /// <summary>
        /// The channel of this execution's action, as a dataflow channel (null when the action has none).
        /// </summary>
        protected ChannelDataflowBase ChannelDataflowBase => (this.ProcessAction as ActionChannelExecution)?.Channel as ChannelDataflowBase;

        /// <summary>
        /// The uploaded image contents
        /// </summary>
        readonly Dictionary<string, string> _uploadedImageContents;

        /// <summary>
        /// is first execution id
        /// </summary>
        private bool _isFirstExecutionID;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is first execution id.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is first execution id; otherwise, <c>false</c>.
        /// </value>
        [SerializorProperty("iFEI")]
        public bool IsFirstExecutionID
        {
            get
            {
                return _isFirstExecutionID;
            }
            set
            {
                _isFirstExecutionID = value;
            }
        }

        #region Realtime Acitvity

        private int _realtimePublishID;

        /// <summary>
        ///Realtime publish ID
        /// </summary>
        [SerializorProperty("rPHID")]
        public int RealtimePublishID
        {
            get { return _realtimePublishID; }
            set
            {
                // Assigning the same ID again does nothing.
                if (_realtimePublishID == value)
                    return;
                _realtimePublishID = value;
            }
        }

        #endregion

        #region CDP

        /// <summary>
        /// Gets or sets a value indicating whether this instance supports smart asset report.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance supports smart asset report; otherwise, <c>false</c>.
        /// </value>
        [SerializorProperty("sSAR")]
        public bool SupportsSmartAssetReport { get; set; }
        #endregion

        /// <summary>
        /// content persisted attribute value override columns.
        /// </summary>
        private Dictionary<Guid, DatabaseColumn> _persistedAttributeOverrideColumns;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionInstanceChannelExecutionBase"/> class.
        /// </summary>
        protected ActionInstanceChannelExecutionBase()
        {
            _isTestFulfillmentInstance = false;
            _uploadedImageContents = new Dictionary<string, string>();
            CompletedTasks = new List<string>();
            _persistedAttributeOverrideColumns = new Dictionary<Guid, DatabaseColumn>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionInstanceChannelExecutionBase"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="processInst">The process inst.</param>
        protected ActionInstanceChannelExecutionBase(IAction action, IProcessInstance processInst)
            : base(action, processInst)
        {
            _isTestFulfillmentInstance = false;
            CompletedTasks = new List<string>();
            _persistedAttributeOverrideColumns = new Dictionary<Guid, DatabaseColumn>();
        }

        /// <summary>
        /// The action timestamp
        /// </summary>
        private DateTime _actionTimestamp = DateTime.MinValue;

        #region For Fulfillment
        /// <summary>
        /// The channel execution object
        /// </summary>
        protected ChannelExecution _channelExecutionObject;

        /// <summary>
        /// The message list master ids
        /// </summary>
        private List<Guid> _messageListMasterIDs;

        /// <summary>
        /// The completed tasks
        /// </summary>
        private List<string> _CompletedTasks;

        /// <summary>
        /// The dedupe count
        /// </summary>
        private long? _DedupeCount;

        /// <summary>
        /// The data export
        /// </summary>
        private DataExport _dataExport;

        /// <summary>
        /// is test fulfillment instance
        /// </summary>
        protected bool _isTestFulfillmentInstance;
        /// <summary>
        /// The test send queue token
        /// </summary>
        private string _testSendQueueToken;
        /// <summary>
        /// The offer version control ID
        /// </summary>
        protected Guid? _offerVersionControlID;
        /// <summary>
        /// The channel execution ID
        /// </summary>
        private int _ChannelExecutionID = 0;
        /// <summary>
        /// The offer execution ID
        /// </summary>
        private int _OfferExecutionID = 0;
        /// <summary>
        /// The offer template instance ID
        /// </summary>
        private int _OfferTemplateInstanceID = 0;
        /// <summary>
        /// The seed count
        /// </summary>
        private int _SeedCount = 0;

        /// <summary>
        /// The imported contact key column
        /// </summary>
        private AttributeColumn _ImportedContactKeyColumn = null;

        /// <summary>
        /// The offer history activity name
        /// </summary>
        private string _offerHistoryActivityName = string.Empty;

        /// <summary>
        /// The offer history channel sub name
        /// </summary>
        private string _offerHistoryChannelSubName = string.Empty;

        /// <summary>
        /// The selected count
        /// </summary>
        protected long _SelectedCount;

        /// <summary>
        /// The stage operational activity command invoker
        /// </summary>
        private IWorkflowCommandInvoker _stageOperationalActivityCommandInvoker;

        /// <summary>
        /// The attribute rp contact identifier
        /// </summary>
        protected IAttribute _attrRPContactID;

        /// <summary>
        /// The contact id attribute of the execution (the plugins match sampler rows on its column).
        /// </summary>
        public IAttribute RPContactID => _attrRPContactID;

        /// <summary>
        /// Executes the fufillment.
        /// </summary>
        /// <returns></returns>
        protected abstract bool ExecuteFufillment();

        #endregion

        /// <summary>
        /// The expected count
        /// </summary>
        protected long? _expectedCount;
        /// <summary>
        /// The row count
        /// </summary>
        protected long _rowCount;
        /// <summary>
        /// The row count (the field above), as the channel executions set it.
        /// </summary>
        protected long RowCount
        {
            get => _rowCount;
            set => _rowCount = value;
        }

        /// <summary>
        /// The selection identifier
        /// </summary>
        private string _selectionID;



        /// <summary>
        /// Get the text content for a particular channel
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="textContent"></param>
        /// <param name="chExecution"></param>
        /// <returns></returns>
        protected string GetTextContentForChannel(IChannel channel, ITextContent textContent, bool isTestFulfillment, ChannelExecution chExecution)
        {
            try
            {
                _channelExecutionObject = chExecution;

                List<string> language = textContent.GetRegionLanguageCodes(true);
                // Content is wrapped in a language switch only when variants exist and the
                // dataflow channel supports a region-language attribute. Otherwise the content is
                // rendered as it is.
                if (language != null && language.Any())
                {
                    if (channel is IChannelDataflow dataflow)
                    {
                        if (dataflow.IsRegionLanguageCodeAttributeSupported && dataflow.RegionLanguageCodeAttribute != null)
                        {
                            ITextContent newTextContent = null;
                            if (textContent is HTMLContent)
                            {
                                // Variants are assembled as raw HTML, so the wrapper adds no HTML
                                // of its own around the embedded content.
                                newTextContent = new HTMLContent() { IsRawHTML = true };
                            }
                            else
                            {
                                newTextContent = new TextContent();
                            }
                            DynamicContent embedContent = new DynamicContent()
                            {
                                ContentSelectionMode = DynamicContentMode.Attribute,
                                AttributeSwitch = dataflow.RegionLanguageCodeAttribute
                            };
                            foreach (string lan in language)
                            {

                                // The "Default" variant gets no attribute values, so it is not
                                // tied to one language code. A null code is treated as a regular
                                // code.
                                if (lan?.Equals("Default", StringComparison.InvariantCultureIgnoreCase) == true)
                                {
                                    embedContent.ContentList.Add(new DynamicContentItem() { Content = textContent.GetRegionLanguageVariant(lan) });
                                }
                                else
                                {
                                    embedContent.ContentList.Add(new DynamicContentItem()
                                    {
                                        AttributeValues = new System.Collections.ObjectModel.ObservableCollection<AttributeConstant>() { new AttributeConstant(lan) },
                                        Content = textContent.GetRegionLanguageVariant(lan)
                                    });
                                }
                            }
                            // This last item has no attribute values and holds the original
                            // content, as the fallback when no language value matches.
                            embedContent.ContentList.Add(new DynamicContentItem() { Content = textContent });
                            newTextContent.Content = newTextContent.EmbedObject(embedContent, false);


                            textContent = newTextContent;
                        }
                    }
                }
                var strContent = textContent.GetChannelContent(this, true, isTestFulfillment);

                var clientID = Guid.Empty;
                // With no client ID, Guid.Empty is passed to the channel when URL attributes are
                // built.
                if (((IProcessInstanceDataflow)this.ProcessInstance).ClientID is not null)
                {
                    clientID = ((IProcessInstanceDataflow)this.ProcessInstance).ClientID.Value;
                }

                var allEmbeddedObjects = ContentContainerHelper.GetAllEmbeddedObjects(textContent);

                var landingPages = allEmbeddedObjects
                    .Where(item => item is PersonalizedLink) // filter the object
                    .Where(item =>
                    {
                        var destination = item as PersonalizedLink;
                        if (destination != null && destination.IsLandingPageLink && destination.LandingPage != null)
                        {
                            return true;
                        }

                        return false;
                    })
                    .Select(item => (PersonalizedLink)item) // x is PersonalizedLink x
                    .ToList();
                if (landingPages.Any())
                {
                    List<Guid> publishedIDs = landingPages
                                              .Select(link => link.LandingPage.PublishID)
                                              .ToList();
                    var retrievedItems = new List<op_PublishHistory>();
                    using (WebPublishingDataContext webPublish = new WebPublishingDataContext(this.ProcessInstance.OperationalDatabase.ConnectionString))
                    {
                        // Only the latest published history row counts. A landing page with no
                        // such row fails the check below.
                        retrievedItems = webPublish.op_PublishHistories.Where(instance => publishedIDs.Contains(instance.PublishID) && instance.IsLatest && instance.IsPublished).ToList();
                    }
                    foreach (PersonalizedLink link in landingPages)
                    {
                        var existItem = retrievedItems.Where(instance => instance.PublishID == link.LandingPage.PublishID).FirstOrDefault();
                        if (existItem == null)
                        {
                            // One unpublished landing page fails the whole content build rather
                            // than sending a dead link.
                            throw DataflowUserException.LandingPage0IsNotCurrentlyPublishedLinkWillValid(link.LandingPage.Name);
                        }
                        // Clearing the flag and setting LinkAddress changes the shared link object
                        // itself, so later steps treat it as an ordinary link to the published
                        // URL.
                        link.IsLandingPageLink = false;
                        link.LinkAddress = existItem.PublishURL;
                    }
                }

                // Go through all of the embedded links to replace the links with a UID

                // First create a copy of the list and then sort by length descending to avoid parent replacements replacing child href's with same split
                List<EmbeddedLink> embeddedLinks = textContent.EmbeddedLinks.OrderByDescending(l => l.Address?.Length ?? 0).ToList();

                // Maps each GUID placeholder to the final address it stands for. Keys are new
                // GUIDs, so Add never meets a duplicate key even when two links share an address.
                Dictionary<string, string> embeddedLinkReplacements = new Dictionary<string, string>();
                foreach (EmbeddedLink link in embeddedLinks)
                {
                    // Links with a null or empty address are skipped. They get no placeholder and
                    // their text is left as it is.
                    if (!string.IsNullOrEmpty(link.Address))
                    {
                        var urlAttributes = channel.GetURLAttributesForLink(this.ProcessInstance.OperationalDatabase.ConnectionString, chExecution, link, _attrRPContactID, ((ActionChannelExecution)ProcessAction).ExecutionContext, clientID, isTestFulfillment);
                        if (link.TrackViaRealtime)
                        {
                            // Realtime tracking is set up before placeholders are built and may
                            // change urlAttributes, which the count check below reads.
                            SetRealtimeLinkTracking(link, urlAttributes);
                        }
                        // Each link is first swapped for a fresh GUID placeholder and only given
                        // its final address in the loop at the end. This keeps a link processed
                        // later from matching text inside a personalized address that has already
                        // been written into the content.
                        Guid replaceGUID = Guid.NewGuid();
                        if (urlAttributes.Count > 0)
                        {
                            string hashTag = string.Empty;
                            string convertedAddress = SanitizeLinkAddressPath(this.GetPersonalizedLink(link, urlAttributes));
                            if (RewriteURLWithHashTag(channel, link, urlAttributes, out hashTag))
                            {
                                convertedAddress = SanitizeLinkAddressPath(this.GetPersonalizedLink(link, urlAttributes));
                                if (!string.IsNullOrEmpty(hashTag))
                                {
                                    embeddedLinkReplacements.Add(replaceGUID.ToString(), string.Format("{0}{1}", convertedAddress, hashTag));
                                }
                                else
                                {
                                    embeddedLinkReplacements.Add(replaceGUID.ToString(), convertedAddress);
                                }

                            }
                            else
                            {
                                embeddedLinkReplacements.Add(replaceGUID.ToString(), convertedAddress);
                            }

                            string matchAddress = SanitizeLinkAddressPath(link.MatchAddress);
                            if (textContent is HTMLContent)
                            {
                                // Non-greedy and Singleline, so each anchor is matched separately,
                                // even when it spans lines. Anchors are rescanned for every link,
                                // against content that earlier links have already changed.
                                foreach (Match anchorMatch in Regex.Matches(strContent, "(<a.*?>.*?</a>)", RegexOptions.Singleline))
                                {
                                    if (anchorMatch.Groups.Count >= 2)
                                    {
                                        // We are looking at the href attribute specifically, value will always be at 0
                                        Match retag = Regex.Match(anchorMatch.Groups[1].Value, "href=\\\"(.*?)\\\"", RegexOptions.Singleline);
                                        if (retag.Success && retag.Groups.Count >= 1)
                                        {
                                            // Groups[0] is the whole 'href="..."' text. When it
                                            // equals the sanitized match address exactly, only
                                            // that attribute is replaced. Otherwise the match
                                            // address is replaced wherever it appears in the
                                            // content.
                                            if (string.Equals(SanitizeContentRetagged(retag.Groups[0].Value), $"href=\"{matchAddress}\"", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                // The current link matches the beginning of the URL so replace the entire href attribute
                                                strContent = strContent.Replace(retag.Groups[0].Value, $"href=\"{replaceGUID}\"");
                                            }
                                            else if (!string.IsNullOrWhiteSpace(strContent) && strContent.Contains(matchAddress))
                                            {
                                                // The current link does not match the beginning of the URL so we will replace the whole match
                                                strContent = strContent.Replace(matchAddress, replaceGUID.ToString());
                                            }
                                        }
                                    }
                                }
                                // HTML content is fully handled by the anchor scan. Skipping the
                                // plain replace below keeps text outside anchors from being
                                // rewritten.
                                continue;
                            }
                            strContent = strContent.Replace(matchAddress, replaceGUID.ToString());
                        }
                        else
                        {
                            // A link with no URL attributes still gets a placeholder, mapped to
                            // its lookup value unchanged. This lets subclasses that override
                            // GetLinkLookupValue or the sanitize and shorten hooks still act on
                            // it.
                            var linkLookupValue = GetLinkLookupValue(link);
                            embeddedLinkReplacements.Add(replaceGUID.ToString(), linkLookupValue);
                            strContent = strContent.Replace(linkLookupValue, replaceGUID.ToString());
                        }
                    }
                }
                // Runs only after every link has been placeholdered, so the final addresses (query
                // strings, shortened forms) are never searched for other links' match addresses.
                foreach (KeyValuePair<string, string> replacement in embeddedLinkReplacements)
                {
                    // Passes the match addresses of all discovered links, not just this one, so an
                    // override can check one link against the others in the content.
                    string sanitizedPersonalizedLink = SanitizePersonalizedLink(replacement.Value, embeddedLinks?.Select(l => l.MatchAddress).ToList());
                    if (channel.IsURLShortenerWebAdaptorSupported)
                    {
                        // Shortening happens after sanitizing, so the shortener receives the
                        // completed personalized address.
                        sanitizedPersonalizedLink = ShortenLink(sanitizedPersonalizedLink);
                    }

                    strContent = strContent.Replace(replacement.Key, sanitizedPersonalizedLink);
                }

                return strContent;
            }
            catch (Exception ex)
            {
                // Logged and rethrown with "throw;" so callers see the original exception and
                // stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the link lookup value.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <returns></returns>
        protected virtual string GetLinkLookupValue(EmbeddedLink link)
        {
            // A null link gives a null lookup value.
            return link?.Address;
        }

        /// <summary>
        /// Sanitizes the content retagged.
        /// </summary>
        /// <param name="contentRetagged">The content retagged.</param>
        /// <returns></returns>
        protected virtual string SanitizeContentRetagged(string contentRetagged)
        {
            // The base keeps the href text unchanged. Overrides can normalize it before the
            // comparison with the match address.
            return contentRetagged;
        }

        /// <summary>
        /// Sanitizes a personalized link.
        /// </summary>
        /// <param name="linkAddress">The current link address.</param>
        /// <param name="discoveredLinks">The links that were discovered in current content.</param>
        /// <returns></returns>
        protected virtual string SanitizePersonalizedLink(string linkAddress, IReadOnlyList<string> discoveredLinks)
        {
            // The base returns the address unchanged. Overrides get the other discovered match
            // addresses too.
            return linkAddress;
        }

        /// <summary>
        /// Shortens the link.
        /// </summary>
        /// <param name="linkAddress">The link address.</param>
        /// <returns></returns>
        protected virtual string ShortenLink(string linkAddress)
        {
            // The base does not shorten. It is only called when the channel reports URL shortener
            // support.
            return linkAddress;
        }
        
        /// <summary>
        /// Sanitizes the link address path.
        /// </summary>
        /// <param name="linkAddress">The link address.</param>
        /// <returns></returns>
        protected virtual string SanitizeLinkAddressPath(string linkAddress)
        {
            // Non-absolute addresses, or no exported attributes, are returned unchanged because
            // there are no preview values to map back.
            if (!Uri.TryCreate(linkAddress, UriKind.Absolute, out Uri uri) || ExportedAttributes == null || !ExportedAttributes.Any())
            {
                return linkAddress;
            }

            var parameters = new List<PreviewParameter>();
            parameters.AddRange(ExportedAttributes.Select(attr => new PreviewParameter(attr)));

            string segmentsPath = uri.LocalPath;
            var queryParamString = uri.Query;
            // A bare "?" counts as no query, so nothing is appended back for it.
            var hasParams = (!string.IsNullOrEmpty(queryParamString) && queryParamString != "?");
            if (hasParams)
            {
                // there are Uri parameters that may not have been processed
                var queryParamsIndex = linkAddress.IndexOf("?", StringComparison.OrdinalIgnoreCase);
                if (queryParamsIndex >= 0)
                {
                    queryParamString = DecodeLinkAddressSegments(linkAddress.Substring(queryParamsIndex + 1));
                    linkAddress = linkAddress.Substring(0, queryParamsIndex);
                }
            }

            foreach (PreviewParameter parameter in parameters)
            {
                // Empty preview values are skipped. Replacing an empty string would throw, and it
                // would match everywhere.
                var parameterValue = (parameter.PreviewValue ?? string.Empty).ToString();
                if (string.IsNullOrEmpty(parameterValue))
                {
                    continue;
                }

                // Every occurrence of a preview value in the path is replaced, including
                // occurrences inside longer segments. The base GetPersonalizedLinkAttributeName
                // returns the preview value itself, so only overrides change the text.
                if (segmentsPath.Contains(parameterValue))
                {
                    string attributeName = GetPersonalizedLinkAttributeName(parameter.Attribute);
                    segmentsPath = segmentsPath.Replace(parameterValue, attributeName);
                }

                if (hasParams && queryParamString.Contains(parameterValue))
                {
                    string attributeName = GetPersonalizedLinkAttributeName(parameter.Attribute);
                    queryParamString = queryParamString.Replace(parameterValue, attributeName);
                }
            }

            // Compares against the original path. If nothing changed and there is no query, the
            // input comes back without decoding or FinalizeLinkAddress.
            if (segmentsPath == uri.LocalPath && !hasParams)
            {
                return linkAddress;
            }

            // segments is decoded here because it is encoded in the uri creation Uri.AbsolutePath in constructor
            linkAddress = DecodeLinkAddressSegments(segmentsPath == uri.LocalPath ? linkAddress : new UriBuilder(linkAddress) { Path = segmentsPath }.Uri.AbsoluteUri);
            if (hasParams)
            {
                // The query is re-attached decoded, with its replacements applied. It is not
                // re-encoded.
                linkAddress += '?' + queryParamString;
            }

            // FinalizeLinkAddress only runs on addresses that were actually rebuilt.
            linkAddress = FinalizeLinkAddress(linkAddress);
            return linkAddress;
        }

        /// <summary>
        /// Decodes the link address segments.
        /// </summary>
        /// <param name="segments">The segments.</param>
        /// <returns></returns>
        protected virtual string DecodeLinkAddressSegments(string segments)
        {
            // UrlDecode also turns '+' into a space, so a literal plus in a path or query comes
            // back as a space.
            return HttpUtility.UrlDecode(segments);
        }

        /// <summary>
        /// Finalizes or modifies the Link Address for fulfillment. Useful to post-manipulate a personalized App Link address.
        /// </summary>
        /// <param name="address">The output link address.</param>
        /// <returns></returns>
        protected virtual string FinalizeLinkAddress(string address)
        {
            // The base returns the address unchanged. It is called only after an address has been
            // rebuilt from its path and query.
            return address;
        }

        /// <summary>
        /// Gets the name of the personalized link attribute.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <returns></returns>
        protected virtual string GetPersonalizedLinkAttributeName(IAttribute attribute)
        {
            var previewParameter = new PreviewParameter(attribute);
            // A null preview value becomes an empty string.
            return (previewParameter.PreviewValue ?? string.Empty).ToString();
        }

        /// <summary>
        /// Gets the personalized link.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="urlAttributes">The URL attributes.</param>
        /// <returns></returns>
        protected virtual string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
        {
            try
            {
                var output = link.OriginalAddress;

                // Existing query keys are read from Address, but parameters are appended to
                // OriginalAddress. When Address is not a well-formed absolute URI, OriginalAddress
                // is returned untouched.
                if (urlAttributes.Count > 0 && Uri.IsWellFormedUriString(link.Address, UriKind.Absolute))
                {
                    var uri = new Uri(link.Address);
                    IList<string> queryKeys = new List<string>();
                    if (!string.IsNullOrEmpty(uri.Query))
                    {
                        queryKeys = HttpUtility.ParseQueryString(uri.Query).AllKeys.ToList();
                    }
                    var adding = queryKeys.Count == 0;

                    var linkBuilder = new StringBuilder(link.OriginalAddress);

                    foreach (URLAttribute urlAttribute in urlAttributes)
                    {
                        /* ignore the AttributeParameter cases.  */
                        var IsValidAttribute = !queryKeys.Where(qk => qk != null && qk.ToLower() == urlAttribute.ParameterName.ToLower()).Any()
                                                        && urlAttribute.Attribute is AttributeConstant
                                                        && !(urlAttribute.Attribute is AttributeParameter);

                        if (IsValidAttribute)
                        {
                            if (adding)
                            {
                                linkBuilder.Append($"?{urlAttribute.ParameterName}={((AttributeConstant)urlAttribute.Attribute).Value}");
                            }
                            else
                            {
                                linkBuilder.Append($"&{urlAttribute.ParameterName}={((AttributeConstant)urlAttribute.Attribute).Value}");
                            }
                            adding = false;
                        }
                    }

                    output = linkBuilder.ToString();
                }
                return output;
            }
            catch (Exception ex)
            {
                // Logged and rethrown unchanged, so a failed link aborts the caller's content
                // build.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
