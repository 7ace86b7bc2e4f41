/*
 * Builds realtime smart-asset URLs and channel content for a channel execution action, and holds
 * the action's serialized execution state. Link tracking points an embedded link at the realtime
 * link-track endpoint and fills the caller's parameter list with tracking values. Dynamic images
 * build a fresh parameter list and pass it, with a new link, to GetPersonalizedLink. Both read the
 * realtime service address from the process instance and throw a UserException when none is
 * configured. GenerateContentTag turns an embedded object into text or HTML by testing its type in
 * a fixed order, recursing for rich text and parameter assets.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using Newtonsoft.Json;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Resonance.Process.Messages;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    public abstract partial class ActionInstanceChannelExecutionBase :
        ActionInstanceDataflowBase,
        IActionInstanceChannelExecution
    {
        /// <summary>
        /// Points the link at the realtime link-track endpoint and adds tracking parameters to the
        /// caller's urlAttributes list, which the caller keeps using after this returns. Most
        /// parameters are added only when no entry with that name already exists. Names are
        /// compared case-insensitively, so a caller-supplied "EXID" stops a second "exid" from
        /// being added. Entries with a null ParameterName never count as a match.
        /// </summary>
        private void SetRealtimeLinkTracking(EmbeddedLink link, List<URLAttribute> urlAttributes)
        {
            // Any failure is logged as a business error and rethrown with "throw;", which keeps
            // the original stack trace.
            try
            {
                // Find the realtime instance address
                string realtimeAddress = string.Empty;
                var pi = this.ProcessInstance as IProcessInstanceDataflow;
                // The address is only looked up when the instance is a dataflow instance and has a
                // non-blank service address. Otherwise realtimeAddress stays empty and the check
                // below throws.
                if (pi != null && !string.IsNullOrWhiteSpace(pi.RealtimeAPIDetails.ServiceAddress))
                {
                    realtimeAddress = InteractionAPIService.GetAPIServiceAddress(pi.RealtimeAPIDetails.ServiceAddress);
                }

                if (string.IsNullOrWhiteSpace(realtimeAddress))
                {
                    // Raised before urlAttributes or the link are touched, so a missing realtime
                    // service leaves both unchanged.
                    throw new UserException($"No Realtime API service address found, please ensure the Realtime API service is configured and enabled before using smart asset links in outbound activities");
                }
                // Static base address
                string baseAddress = $"{realtimeAddress}/api/v2/smart-assets/link-track";

                // Add common tracking generics
                if (this._attrRPContactID != null)
                {
                    // The contact ID parameter depends on _attrRPContactID being set. When it is
                    // null, no rpcid is added at all.
                    if (!urlAttributes.Where(p => p.ParameterName?.Equals("rpcid", StringComparison.InvariantCultureIgnoreCase) == true).Any())
                    {
                        urlAttributes.Add(new URLAttribute
                        {
                            ParameterName = "rpcid",
                            Attribute = this._attrRPContactID
                        });
                    }
                }
                // The channel execution ID and the realtime publish ID are added as decimal
                // constants, so every tracked link carries both unless the caller already supplied
                // them.
                if (!urlAttributes.Where(p => p.ParameterName?.Equals("exid", StringComparison.InvariantCultureIgnoreCase) == true).Any())
                {
                    urlAttributes.Add(new URLAttribute
                    {
                        ParameterName = "exid",
                        Attribute = new AttributeConstant(this.ChannelExecutionID, ColumnDataType.Decimal)
                    });
                }
                if (!urlAttributes.Where(p => p.ParameterName?.Equals("publishID", StringComparison.InvariantCultureIgnoreCase) == true).Any())
                {
                    urlAttributes.Add(new URLAttribute
                    {
                        ParameterName = "publishID",
                        Attribute = new AttributeConstant(this.RealtimePublishID, ColumnDataType.Decimal)
                    });
                }

                // Add per type
                if (link.IsGoal)
                {
                    // Goal links carry isgoal=True. Non-goal links carry no isgoal parameter
                    // rather than a False value.
                    if (!urlAttributes.Where(p => p.ParameterName?.Equals("isgoal", StringComparison.InvariantCultureIgnoreCase) == true).Any())
                    {
                        urlAttributes.Add(new URLAttribute
                        {
                            ParameterName = "isgoal",
                            Attribute = new AttributeConstant("True", ColumnDataType.String)
                        });
                    }
                }
                // The resolution attribute's database column name becomes the parameter name. For
                // example, a column named CustomerKey produces a CustomerKey parameter whose value
                // comes from that attribute.
                var resAttribute = (this.ProcessInstance as IProcessInstanceDataflow).Audience?.AudienceDefinition?.ResolutionAttribute;
                if (resAttribute != null)
                {
                    if (!urlAttributes.Where(p => p.ParameterName?.Equals(resAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase) == true).Any())
                    {
                        urlAttributes.Add(new URLAttribute
                        {
                            ParameterName = resAttribute.DatabaseColumnName,
                            Attribute = resAttribute
                        });
                    }
                }
                // For operational dataflow audiences an idnt parameter bound to a string parameter
                // attribute is appended. Unlike the other parameters, no check for an existing
                // idnt entry is made first.
                if ((this.ProcessInstance as IProcessInstanceDataflow).Audience?.AudienceDefinition?.IsOperationalDataflowDefinition ?? false)
                {
                    urlAttributes.Add(new URLAttribute
                    {
                        ParameterName = "idnt",
                        Attribute = new AttributeParameter()
                        {
                            ConstantDataType = ColumnDataType.String,
                            Name = "NORTALIAIdentity",
                        }
                    });
                }

                // Support Standalone Smart Assets
                if (Guid.TryParse(link.OriginalAddress, out var linkGuid))
                {
                    if (!urlAttributes.Where(p => p.ParameterName?.Equals("publishedContentID", StringComparison.InvariantCultureIgnoreCase) == true).Any())
                    {
                        urlAttributes.Add(new URLAttribute
                        {
                            ParameterName = "publishedContentID",
                            Attribute = new AttributeConstant(linkGuid.ToString(), ColumnDataType.String)
                        });
                    }
                }
                else if (!urlAttributes.Where(p => p.ParameterName?.Equals("rprdir", StringComparison.InvariantCultureIgnoreCase) == true).Any())
                {
                    urlAttributes.Add(new URLAttribute
                    {
                        ParameterName = "rprdir",
                        Attribute = new AttributeConstant(Convert.ToBase64String(Encoding.UTF8.GetBytes(link.OriginalAddress)), ColumnDataType.String)
                    });
                }

                // Runs last, because the branch above still reads the original address. After this
                // the original address survives only inside the rprdir or publishedContentID
                // parameter.
                link.OriginalAddress = baseAddress;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a personalized image URL for a smart asset. It uses the same realtime address
        /// lookup as link tracking, then appends tracking, context, rank and master-message
        /// parameters to a new list. The list always starts empty here, so parameters are added
        /// without duplicate checks.
        /// </summary>
        protected virtual string GetRealtimeDynamicImageURL(IWebDynamicContent wDC, IContentFormat contentFormat)
        {
            try
            {
                // Find the realtime instance address
                string realtimeAddress = string.Empty;
                var pi = this.ProcessInstance as IProcessInstanceDataflow;
                if (pi != null)
                {
                    // The null-conditional on RealtimeAPIDetails means missing details simply
                    // leave the address empty, which leads to the UserException below.
                    if (!string.IsNullOrWhiteSpace(pi.RealtimeAPIDetails?.ServiceAddress))
                    {
                        realtimeAddress = InteractionAPIService.GetAPIServiceAddress(pi.RealtimeAPIDetails.ServiceAddress);
                    }
                }

                if (string.IsNullOrWhiteSpace(realtimeAddress))
                {
                    throw new UserException($"No Realtime API service address found, please ensure the Realtime API service is configured and enabled before using smart asset content in outbound activities");
                }

                // Static base address for a smart asset image
                string baseAddress = $"{realtimeAddress}/api/v2/smart-assets/images/{wDC.PublishID.ToString()}";

                // Add common tracking generics
                var urlAttributes = new List<URLAttribute>();
                if (this._attrRPContactID != null)
                {
                    urlAttributes.Add(new URLAttribute
                    {
                        ParameterName = "rpcid",
                        Attribute = this._attrRPContactID
                    });
                }
                urlAttributes.Add(new URLAttribute
                {
                    ParameterName = "exid",
                    Attribute = new AttributeConstant(this.ChannelExecutionID, ColumnDataType.Decimal)
                });
                urlAttributes.Add(new URLAttribute
                {
                    ParameterName = "publishID",
                    Attribute = new AttributeConstant(this.RealtimePublishID, ColumnDataType.Decimal)
                });
                var resAttribute = (this.ProcessInstance as IProcessInstanceDataflow).Audience?.AudienceDefinition?.ResolutionAttribute;
                if (resAttribute != null)
                {
                    urlAttributes.Add(new URLAttribute
                    {
                        ParameterName = resAttribute.DatabaseColumnName,
                        Attribute = resAttribute
                    });
                }
                // Mirrors the operational dataflow handling in SetRealtimeLinkTracking, binding
                // idnt to a string parameter attribute.
                if ((this.ProcessInstance as IProcessInstanceDataflow).Audience?.AudienceDefinition?.IsOperationalDataflowDefinition ?? false)
                {
                    urlAttributes.Add(new URLAttribute
                    {
                        ParameterName = "idnt",
                        Attribute = new AttributeParameter()
                        {
                            ConstantDataType = ColumnDataType.String,
                            Name = "NORTALIAIdentity",
                        }
                    });
                }
                // Add API context name
                if (this.ProcessAction is ActionChannelExecution ace)
                {
                    // Spaces are removed from the channel's delivery method, so "Push
                    // Notification" would be sent as apiContext=PushNotification. No apiContext is
                    // added when the action has no channel.
                    if (ace.Channel != null)
                    {
                        urlAttributes.Add(new URLAttribute
                        {
                            ParameterName = "apiContext",
                            Attribute = new AttributeConstant(ace.Channel.DeliveryMethod.Replace(" ", ""), ColumnDataType.String)
                        });
                    }
                }

                // Put dedupe rank on URL if present, for recommended assets
                if (wDC is RecommenderSmartAsset)
                {
                    // A rank is only sent when it is above zero. ImageContentFormat is checked
                    // before RecommenderFormatOptions, so at most one rank parameter is added.
                    if (contentFormat is ImageContentFormat icf && icf.RecommendationRank > 0)
                    {
                        urlAttributes.Add(new URLAttribute
                        {
                            ParameterName = "rank",
                            Attribute = new AttributeConstant(icf.RecommendationRank.ToString(), ColumnDataType.String)
                        });
                    }
                    else if (contentFormat is RecommenderFormatOptions rfo && rfo.RecommendationRank > 0)
                    {
                        urlAttributes.Add(new URLAttribute
                        {
                            ParameterName = "rank",
                            Attribute = new AttributeConstant(rfo.RecommendationRank.ToString(), ColumnDataType.String)
                        });
                    }
                }

                // Tag IsModifiedFromMasterList if operating against a message list
                if (wDC is InboundMessageAsset dma &&
                    dma.MessageList != null)
                {
                    // The list is created lazily and kept on the instance, so it remembers message
                    // lists across calls on this same action instance.
                    if (this._messageListMasterIDs == null)
                    {
                        this._messageListMasterIDs = new List<Guid>();
                    }

                    // The first asset from a given message list is treated as the master and gets
                    // no flag. Every later asset from that list gets isMasterMessage=False. For
                    // example, two calls with list X give no flag on the first and False on the
                    // second.
                    if (this._messageListMasterIDs.Contains(dma.MessageList.ID))
                    {
                        urlAttributes.Add(new URLAttribute
                        {
                            ParameterName = "isMasterMessage",
                            Attribute = new AttributeConstant("False", ColumnDataType.String)
                        });
                    }
                    else
                    {
                        // We haven't generated a message with this asset yet, so we are the master record.
                        this._messageListMasterIDs.Add(dma.MessageList.ID);
                    }
                }

                // The link's address and OriginalAddress are both set to the image URL, so
                // GetPersonalizedLink starts from that address when it applies urlAttributes.
                var link = new EmbeddedLink(baseAddress) { OriginalAddress = baseAddress };

                // Append personalization parameters
                baseAddress = GetPersonalizedLink(link, urlAttributes);

                // Return assembled url
                return baseAddress;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// GenerateContentTag with no content format.
        /// </summary>
        public string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment)
        {
            // Passes a null content format, so embedded media keep their own format.
            return GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, null);
        }

        /// <summary>
        /// Converts an embedded object into the string placed in channel content. The type checks
        /// run in order and the first match returns. Objects that match nothing return an empty
        /// string. isHTML gates the media and image-config branches, so plain-text output skips
        /// them.
        /// </summary>
        public virtual string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
        {
            // Handle embeds for localization content items
            if (embeddedObject is IAttribute _attribute)
            {
                if (_attribute is AttributeMetaItem ami)
                {
                    if (ami.ParameterValue != null)
                    {
                        if (ami.ParameterValue.UseSystemVariable)
                        {
                            return ami.ParameterValue.DefaultValue.ToString();
                        }
                    }
                }
            }

            // HTMLContent is tested before the general ITextContent branch because it is itself
            // ITextContent, as the cast shows. Testing in the other order would skip the wrapper
            // stripping below.
            if (embeddedObject is HTMLContent htmlContent)
            {
                var text = ((ITextContent)htmlContent).GetChannelContent(this, false, isTestFulfillment);
                if (text == null)
                {
                    return string.Empty;
                }

                // Strip HTML and body tags
                var trimmedtext = text.Trim().ToLower();
                // The match is case-insensitive because it uses the lowercased copy, but the cut
                // is made on the original text. For "<html><body>Hi</body></html>" (length 28),
                // Substring(12, 28 - 14 - 12) keeps the two characters "Hi". Wrappers with spaces
                // or attributes inside the tags are not stripped.
                if (trimmedtext.StartsWith("<html><body>") && trimmedtext.EndsWith("</body></html>"))
                {
                    var hostBody = text.Trim();
                    text = hostBody.Substring(12, hostBody.Length - 14 - 12);
                }

                return text;
            }
            else if (embeddedObject is ITextContent textContent)
            {
                return textContent.GetChannelContent(this, false, isTestFulfillment);
            }
            else if (embeddedObject is IContentInsert contentInsert)
            {
                return contentInsert.GenerateHTML().GetChannelContent(this, false, isTestFulfillment);
            }
            else if (embeddedObject is LocalisationContent lockContent)
            {
                // Uses the "Default" variant of the localisation asset. It returns null rather
                // than an empty string when there is no asset.
                return lockContent?.Asset?.GetVariantContent("Default");
            }
            else if (isHTML)
            {
                if (embeddedObject is ExternalFileObject nFile)
                {
                    // Only image, audio and video files are embedded as HTML here. Other external
                    // files fall through to the subtype checks below.
                    if (nFile.SubTypeName == "Image" ||
                        nFile.SubTypeName == "Audio" ||
                        nFile.SubTypeName == "Video")
                    {
                        if (!String.IsNullOrEmpty(nFile.FileURL))
                        {
                            var html = new HTMLContent();
                            html.Content = html.EmbedObject(nFile, false);
                            if (contentFormat != null)
                            {
                                // The content format is attached to the embedded copy after
                                // EmbedObject has created it and before the preview renders. That
                                // order lets the format affect the output.
                                var o = html.EmbeddedObjects.GetEmbeddedObject(nFile.ID);
                                if (o != null)
                                {
                                    o.ContentFormat = contentFormat;
                                }
                            }
                            return html.GetTextPreview(new List<PreviewParameter>(), string.Empty);
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                }
            }
            // HTML and plain-text files return their cached content unchanged, with no channel
            // processing.
            if (embeddedObject.SubTypeName == "HTML" || embeddedObject.SubTypeName == "Text")
            {
                if (embeddedObject is ExternalFileObject file)
                {
                    return file.CachedContent;
                }
            }
            if (embeddedObject.SubTypeName == "Rich Text")
            {
                if (embeddedObject is ExternalFileObject file)
                {
                    string content = file.CachedContent;
                    // Rich text with file references has placeholders of the form
                    // [[versionControlID]] that are replaced, case-insensitively, with embed tags
                    // for the referenced objects. Without references, or with blank content, the
                    // cached content is returned as is.
                    if (file.FileReferences?.Count > 0 && !string.IsNullOrWhiteSpace(content))
                    {
                        var hc = new HTMLContent
                        {
                            IsRawHTML = true,
                            Content = content,
                        };
                        foreach (var reference in file.FileReferences)
                        {
                            //this reference is an asset object but to get the right word format we need to embed the actual object
                            var vId = reference?.VersionControlID ?? reference.StorageItem?.VersionControlID;
                            if (vId != null)
                            {
                                var nestTag = hc.EmbedObject(reference, false);
                                hc.Content = hc.Content.Replace($"[[{vId.Value.ToString()}]]", nestTag, StringComparison.InvariantCultureIgnoreCase);
                            }
                        }
                        // The rebuilt content is wrapped in an HTMLContent, so this recursion
                        // takes the HTMLContent branch. That renders the embedded references and
                        // strips any html/body wrapper.
                        content = this.GenerateContentTag(hc, isHTML, isTestFulfillment, contentFormat);
                    }
                    return content;
                }
            }
            if (isHTML)
            {
                if (embeddedObject is ImageContentConfig config)
                {
                    // The image comes from a configuration setting read through the operational
                    // database connection. A missing setting, a value that is not an external
                    // file, or a blank FileURL all produce an empty string.
                    var cp = ConfigurationHelper.GetValue(this.ProcessInstance.OperationalDatabase.ConnectionString, config.ConfigSetting, false);
                    if (cp != null)
                    {
                        if (cp.RawValue is ExternalFileObject nFile)
                        {
                            if (!String.IsNullOrWhiteSpace(nFile.FileURL))
                            {
                                var html = new HTMLContent();
                                html.Content = html.EmbedObject(nFile, false);
                                return html.GetTextPreview(new List<PreviewParameter>(), string.Empty);
                            }
                        }
                    }
                    return string.Empty;
                }
            }
            // Delegates to the wrapped attribute with the same flags and format. A wrapper with no
            // attribute produces an empty string.
            if (embeddedObject is ParameterAttributeAsset paa)
            {
                if (paa.Attribute == null)
                {
                    return string.Empty;
                }
                return this.GenerateContentTag(paa.Attribute, isHTML, isTestFulfillment, contentFormat);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the inner content unchanged. The region name, description and whole-content flag
        /// are ignored here, and derived classes can override this to wrap regions.
        /// </summary>
        public virtual string GenerateRegionTag(string innerContent, string regionName, string regionDescription, bool isEntireContent)
        {
            return innerContent;
        }

        /// <summary>
        /// Called when an interaction finishes. Only document-database executions do any work,
        /// removing their channel selections. The queries list is not read here.
        /// </summary>
        public virtual void OnInteractionComplete(List<string> queries)
        {
            try
            {
                // For document database, we delete our channel selections, because we create temporary segmentation files
                if (this.IsDocumentDatabase == true)
                {
                    this.CleanUpDocChannelSelections(false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        [SerializorProperty("cTsk")]
        public List<string> CompletedTasks
        {
            get
            {
                return this._CompletedTasks;
            }
            set
            {
                // Assigning an equal value raises no PropertyChanged, which avoids change
                // notifications when nothing changed. The same guard is used by the other settable
                // properties below.
                if (this._CompletedTasks == value)
                {
                    return;
                }
                this._CompletedTasks = value;
                this.RaisePropertyChanged(nameof(CompletedTasks));
            }
        }

        [SerializorProperty("dC")]
        public long? DedupeCount
        {
            get
            {
                return this._DedupeCount;
            }
            set
            {
                if (this._DedupeCount == value)
                {
                    return;
                }
                this._DedupeCount = value;
                this.RaisePropertyChanged(nameof(DedupeCount));
            }
        }

        [SerializorProperty("dExp")]
        public DataExport DataExport
        {
            get
            {
                return this._dataExport;
            }
            set
            {
                if (this._dataExport == value)
                {
                    return;
                }
                this._dataExport = value;
                this.RaisePropertyChanged(nameof(DataExport));
            }
        }

        [SerializorProperty("iTF")]
        public bool IsTestFulfillmentInstance
        {
            get
            {
                return this._isTestFulfillmentInstance;
            }
            set
            {
                if (this._isTestFulfillmentInstance == value)
                {
                    return;
                }
                this._isTestFulfillmentInstance = value;
                this.RaisePropertyChanged(nameof(IsTestFulfillmentInstance));
            }
        }

        /// <summary>
        /// Builds the queue path used for personalized content sends. A test send token takes
        /// priority over the execution ID. With base "q", ID 42 and no token the result is "q_42",
        /// and with token "abc" it is "q_Tabc". A null base path counts as empty in both forms,
        /// giving "_Tabc" or "_42".
        /// </summary>
        internal static string BuildPersonalizeContentQueuePath(
            string basePath,
            int channelExecutionID,
            string testSendQueueToken)
        {
            if (!string.IsNullOrEmpty(testSendQueueToken))
            {
                return basePath + "_T" + testSendQueueToken;
            }
            return $"{basePath}_{channelExecutionID}";
        }

        /// <summary>
        /// The base path is null when the action is not an ActionChannelExecution or has no
        /// channel, which leaves only the suffix.
        /// </summary>
        public string PersonalizeContentQueuePath =>
            BuildPersonalizeContentQueuePath(
                (this.ProcessAction as ActionChannelExecution)?.Channel?.PersonalizeContentSendQueuePath,
                this.ChannelExecutionID,
                this._testSendQueueToken);

        [SerializorProperty("offVCID")]
        public Guid? OfferVersionControlID
        {
            get
            {
                return this._offerVersionControlID;
            }
            set
            {
                if (this._offerVersionControlID == value)
                {
                    return;
                }
                this._offerVersionControlID = value;
                this.RaisePropertyChanged(nameof(OfferVersionControlID));
            }
        }

        protected bool IsInteractive
        {
            get
            {
                // Reports false whenever there is no process instance or it is not a
                // DataflowInstance, so only dataflow runs can be interactive.
                if (this.ProcessInstance == null || !(this.ProcessInstance is DataflowInstance))
                {
                    return false;
                }
                return (this.ProcessInstance as DataflowInstance).IsInteractive;
            }
        }

        protected bool IsNotFirstWaveOrIteration
        {
            get
            {
                if (this.ProcessInstance != null)
                {
                    // True on any dataflow iteration above 1 or any wave above 1. For example,
                    // iteration 1 of wave 2 counts as not first, and iteration 1 of wave 1 does
                    // not.
                    if ((this.ProcessInstance is DataflowInstance && (this.ProcessInstance as DataflowInstance).IterationNumber > 1)
                        || this.ProcessInstance.Wave > 1)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        [SerializorProperty("cEXID")]
        public int ChannelExecutionID
        {
            get
            {
                return this._ChannelExecutionID;
            }
            set
            {
                if (this._ChannelExecutionID == value)
                {
                    return;
                }
                this._ChannelExecutionID = value;
                this.RaisePropertyChanged(nameof(ChannelExecutionID));
            }
        }

        [SerializorProperty("oEXID")]
        public int OfferExecutionID
        {
            get
            {
                return this._OfferExecutionID;
            }
            set
            {
                if (this._OfferExecutionID == value)
                {
                    return;
                }
                this._OfferExecutionID = value;
                this.RaisePropertyChanged(nameof(OfferExecutionID));
            }
        }

        [SerializorProperty("oTID")]
        public int OfferTemplateInstanceID
        {
            get
            {
                return this._OfferTemplateInstanceID;
            }
            set
            {
                if (this._OfferTemplateInstanceID == value)
                {
                    return;
                }
                // Unlike the neighbouring properties, this setter raises no PropertyChanged.
                this._OfferTemplateInstanceID = value;
            }
        }

        [SerializorProperty("sdC")]
        public int SeedCount
        {
            get
            {
                return this._SeedCount;
            }
            set
            {
                if (this._SeedCount == value)
                {
                    return;
                }
                this._SeedCount = value;
                this.RaisePropertyChanged(nameof(SeedCount));
            }
        }

        [SerializorProperty("iCKC")]
        public AttributeColumn ImportedContactKeyColumn
        {
            get
            {
                return this._ImportedContactKeyColumn;
            }
            set
            {
                if (this._ImportedContactKeyColumn == value)
                {
                    return;
                }
                this._ImportedContactKeyColumn = value;
                this.RaisePropertyChanged(nameof(ImportedContactKeyColumn));
            }
        }
        /// <summary>
        /// Obtains offer history activity ID. 
        /// (This must be sent on inbound requests (which the information can be obtained from {ATT.rtrp_offerhistory_activity.name} asset) so that the activity
        /// can properly be tracked in offer history.)
        /// </summary>
        public string OfferHistoryActivityName
        {
            get
            {
                // The computed name is cached in a private field. An empty result is not treated
                // as cached, so it is computed again on the next read.
                if (!string.IsNullOrEmpty(_offerHistoryActivityName))
                {
                    return _offerHistoryActivityName;
                }
                _offerHistoryActivityName = string.Empty;
                if (this.ProcessAction is ActionChannelExecution ace)
                {
                    // The activity name and the activity ID as text are passed to
                    // GetOfferHistoryActivityConstant, and its result is cached. Actions that are
                    // not ActionChannelExecution yield an empty string.
                    _offerHistoryActivityName = GetOfferHistoryActivityConstant(ace.ActivityName, ace.ActivityID.ToString());
                }
                return _offerHistoryActivityName;
            }
        }

        public string OfferHistoryChannelSubName
        {
            get
            {
                if (!string.IsNullOrEmpty(_offerHistoryChannelSubName))
                {
                    return _offerHistoryChannelSubName;
                }
                _offerHistoryChannelSubName = string.Empty;
                if (this.ProcessAction is ActionChannelExecution ace)
                {
                    bool isGlobalControlGroup = ace.IsGlobalControlGroup;
                    // Global control groups, and control channels whose action is named exactly
                    // "Control Group", use the OHC-CTRL prefix. For activity 17 that gives
                    // "OHC-CTRL-17", and other actions give "OHC-17".
                    var attributePermittedName = isGlobalControlGroup || (ace.Channel is ChannelControl && string.Equals(ace.Name, "Control Group", StringComparison.Ordinal))
                        ? $"OHC-CTRL-{ace.ActivityID}"
                        : $"OHC-{ace.ActivityID}";
                    // A multi-action activity with offer channel 5 on activity 17 uses "5-17".
                    // Without an offer channel, the action name is returned directly and
                    // GetOfferHistoryActivityConstant is not used.
                    if (ace.IsMultiActionActivity)
                    {
                        if (ace.OfferChannelID.HasValue)
                        {
                            attributePermittedName = $"{ace.OfferChannelID.Value}-{ace.ActivityID}";
                        }
                        else
                        {
                            _offerHistoryChannelSubName = ace.Name;
                            return _offerHistoryChannelSubName;
                        }
                    }
                    else if (ace.OfferID.HasValue && !ace.DisableOfferHistory)
                    {
                        _offerHistoryChannelSubName = ace.Name;
                        return _offerHistoryChannelSubName;
                    }
                    // The action name and the chosen permitted name are combined by
                    // GetOfferHistoryActivityConstant. As with the activity name, an empty result
                    // is recomputed on the next read.
                    _offerHistoryChannelSubName = GetOfferHistoryActivityConstant(ace.Name, attributePermittedName);
                }
                return _offerHistoryChannelSubName;
            }
        }
    }
}
