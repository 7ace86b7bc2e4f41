namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Interactions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Interactions() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Interactions", typeof(Interactions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Broadcast Channel Not Found ID {0}.
        /// </summary>
        internal static string BroadcastChannelNotFoundID {
            get {
                return ResourceManager.GetString("BroadcastChannelNotFoundID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Is Not Subscription Group Channel.
        /// </summary>
        internal static string ChannelIsNotSubscriptionGroupChannel {
            get {
                return ResourceManager.GetString("ChannelIsNotSubscriptionGroupChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Not Found {0}.
        /// </summary>
        internal static string ChannelNotFound {
            get {
                return ResourceManager.GetString("ChannelNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Management File Import Is Not Supported By This Email Channel.
        /// </summary>
        internal static string DataManagementFileImportIsNotSupportedByThisEmailChannel {
            get {
                return ResourceManager.GetString("DataManagementFileImportIsNotSupportedByThisEmailChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Interaction Realtime Cache {0} {1}.
        /// </summary>
        internal static string ErrorInteractionRealtimeCache {
            get {
                return ResourceManager.GetString("ErrorInteractionRealtimeCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Interaction Realtime Cache Getting Token {0} {1}.
        /// </summary>
        internal static string ErrorInteractionRealtimeCacheGettingToken {
            get {
                return ResourceManager.GetString("ErrorInteractionRealtimeCacheGettingToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Interaction Realtime Cache Getting Token No Token Received.
        /// </summary>
        internal static string ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived {
            get {
                return ResourceManager.GetString("ErrorInteractionRealtimeCacheGettingTokenNoTokenReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Setting Attachment For Image {0}.
        /// </summary>
        internal static string ErrorSettingAttachmentForImage {
            get {
                return ResourceManager.GetString("ErrorSettingAttachmentForImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Content Provider For Caching Images Not Found {0}.
        /// </summary>
        internal static string ExternalContentProviderForCachingImagesNotFound {
            get {
                return ResourceManager.GetString("ExternalContentProviderForCachingImagesNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Content Provider Not Found.
        /// </summary>
        internal static string ExternalContentProviderNotFound {
            get {
                return ResourceManager.GetString("ExternalContentProviderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP Location Not Found.
        /// </summary>
        internal static string FTPLocationNotFound {
            get {
                return ResourceManager.GetString("FTPLocationNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build Up Asset Specific Details For Campaign.
        /// </summary>
        internal static string FailedToBuildUpAssetSpecificDetailsForCampaign {
            get {
                return ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForCampaign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Not Found For Workflow Format {0}.
        /// </summary>
        internal static string FileNotFoundForWorkflowFormat {
            get {
                return ResourceManager.GetString("FileNotFoundForWorkflowFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Not Found {0}.
        /// </summary>
        internal static string ImageNotFound {
            get {
                return ResourceManager.GetString("ImageNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Dynamic Content Level.
        /// </summary>
        internal static string InvalidDynamicContentLevel {
            get {
                return ResourceManager.GetString("InvalidDynamicContentLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List Instance Not Found.
        /// </summary>
        internal static string MessageListInstanceNotFound {
            get {
                return ResourceManager.GetString("MessageListInstanceNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Command Executor Available.
        /// </summary>
        internal static string NoCommandExecutorAvailable {
            get {
                return ResourceManager.GetString("NoCommandExecutorAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Command Listener Has Been Registered.
        /// </summary>
        internal static string NoCommandListenerHasBeenRegistered {
            get {
                return ResourceManager.GetString("NoCommandListenerHasBeenRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Default Dynamic Content Folder Has Been Configured.
        /// </summary>
        internal static string NoDefaultDynamicContentFolderHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoDefaultDynamicContentFolderHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Offer Content Review Folder Has Been Configured.
        /// </summary>
        internal static string NoOfferContentReviewFolderHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoOfferContentReviewFolderHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Publishing Web Site Has Been Specified.
        /// </summary>
        internal static string NoPublishingWebSiteHasBeenSpecified {
            get {
                return ResourceManager.GetString("NoPublishingWebSiteHasBeenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Web Site Folder Has Been Specified To Publish To.
        /// </summary>
        internal static string NoWebSiteFolderHasBeenSpecifiedToPublishTo {
            get {
                return ResourceManager.GetString("NoWebSiteFolderHasBeenSpecifiedToPublishTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Workflow Command Handler Has Been Registered.
        /// </summary>
        internal static string NoWorkflowCommandHandlerHasBeenRegistered {
            get {
                return ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Not Found {0}.
        /// </summary>
        internal static string OfferNotFound {
            get {
                return ResourceManager.GetString("OfferNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Template Not Found For Channel {0}.
        /// </summary>
        internal static string OfferTemplateNotFoundForChannel {
            get {
                return ResourceManager.GetString("OfferTemplateNotFoundForChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Web Pages Realtime Content Inbound Message Lists And Offers Containing Web Channels Can Be Published.
        /// </summary>
        internal static string OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished {
            get {
                return ResourceManager.GetString("OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Publish Location Type Not Supported.
        /// </summary>
        internal static string PublishLocationTypeNotSupported {
            get {
                return ResourceManager.GetString("PublishLocationTypeNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Published File Not Found {0}.
        /// </summary>
        internal static string PublishedFileNotFound {
            get {
                return ResourceManager.GetString("PublishedFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Published Instance Not Found {0}.
        /// </summary>
        internal static string PublishedInstanceNotFound {
            get {
                return ResourceManager.GetString("PublishedInstanceNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Publishing Web Site Does Not Have External Content Provider Configured.
        /// </summary>
        internal static string PublishingWebSiteDoesNotHaveExternalContentProviderConfigured {
            get {
                return ResourceManager.GetString("PublishingWebSiteDoesNotHaveExternalContentProviderConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Publishing Web Site Does Not Have FTP Location Configured.
        /// </summary>
        internal static string PublishingWebSiteDoesNotHaveFTPLocationConfigured {
            get {
                return ResourceManager.GetString("PublishingWebSiteDoesNotHaveFTPLocationConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Publishing Web Site Not Found.
        /// </summary>
        internal static string PublishingWebSiteNotFound {
            get {
                return ResourceManager.GetString("PublishingWebSiteNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Audience Definition Type.
        /// </summary>
        internal static string UnexpectedAudienceDefinitionType {
            get {
                return ResourceManager.GetString("UnexpectedAudienceDefinitionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Audience Type.
        /// </summary>
        internal static string UnexpectedAudienceType {
            get {
                return ResourceManager.GetString("UnexpectedAudienceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Process Type.
        /// </summary>
        internal static string UnexpectedProcessType {
            get {
                return ResourceManager.GetString("UnexpectedProcessType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workflow Format Not Found {0}.
        /// </summary>
        internal static string WorkflowFormatNotFound {
            get {
                return ResourceManager.GetString("WorkflowFormatNotFound", resourceCulture);
            }
        }
    }
}
