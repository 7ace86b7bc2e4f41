namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.Interactions", typeof(Interactions).Assembly);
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
        ///   Looks up a localized string similar to Adding This Asset Would Create Circular Reference.
        /// </summary>
        internal static string AddingThisAssetWouldCreateCircularReference {
            get {
                return ResourceManager.GetString("AddingThisAssetWouldCreateCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Object Cannot Be Embedded In Itself.
        /// </summary>
        internal static string AnObjectCannotBeEmbeddedInItself {
            get {
                return ResourceManager.GetString("AnObjectCannotBeEmbeddedInItself", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Is Not Of A Valid Type To Add To Offer.
        /// </summary>
        internal static string AttributeIsNotOfAValidTypeToAddToOffer {
            get {
                return ResourceManager.GetString("AttributeIsNotOfAValidTypeToAddToOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Broadcast Was Unable To Start After Connection Validation Tests Failed.
        /// </summary>
        internal static string BroadcastWasUnableToStartAfterConnectionValidationTestsFailed {
            get {
                return ResourceManager.GetString("BroadcastWasUnableToStartAfterConnectionValidationTestsFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Be Added As A Child Activity Of {0} {1}.
        /// </summary>
        internal static string CannotBeAddedAsAChildActivityOf {
            get {
                return ResourceManager.GetString("CannotBeAddedAsAChildActivityOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config Setting Is Missing {0}.
        /// </summary>
        internal static string ConfigSettingIsMissing {
            get {
                return ResourceManager.GetString("ConfigSettingIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config Setting Is Missing Value {0}.
        /// </summary>
        internal static string ConfigSettingIsMissingValue {
            get {
                return ResourceManager.GetString("ConfigSettingIsMissingValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Is Not File Image.
        /// </summary>
        internal static string ContentIsNotFileImage {
            get {
                return ResourceManager.GetString("ContentIsNotFileImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Management Connector Missing For Embedded Content {0}.
        /// </summary>
        internal static string ContentManagementConnectorMissingForEmbeddedContent {
            get {
                return ResourceManager.GetString("ContentManagementConnectorMissingForEmbeddedContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Management Connector Missing For Embedded Image {0}.
        /// </summary>
        internal static string ContentManagementConnectorMissingForEmbeddedImage {
            get {
                return ResourceManager.GetString("ContentManagementConnectorMissingForEmbeddedImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dataflow Not Found.
        /// </summary>
        internal static string DataflowNotFound {
            get {
                return ResourceManager.GetString("DataflowNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedded Message Has Not Been Enabled.
        /// </summary>
        internal static string EmbeddedMessageHasNotBeenEnabled {
            get {
                return ResourceManager.GetString("EmbeddedMessageHasNotBeenEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedding This Content Will Cause Circular Reference.
        /// </summary>
        internal static string EmbeddingThisContentWillCauseCircularReference {
            get {
                return ResourceManager.GetString("EmbeddingThisContentWillCauseCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedding This Link Will Cause Circular Reference.
        /// </summary>
        internal static string EmbeddingThisLinkWillCauseCircularReference {
            get {
                return ResourceManager.GetString("EmbeddingThisLinkWillCauseCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Not Found {0}.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Content Not Found In File System.
        /// </summary>
        internal static string ImageContentNotFoundInFileSystem {
            get {
                return ResourceManager.GetString("ImageContentNotFoundInFileSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing Page Contains Dynamic Content That Is Not Supported For Use With Realtime And No SQL Databases {0}.
        /// </summary>
        internal static string LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases {
            get {
                return ResourceManager.GetString("LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Machine Learning Is Not Currently Enabled For Goal Driven Assets.
        /// </summary>
        internal static string MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets {
            get {
                return ResourceManager.GetString("MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List Has Not Been Enabled {0}.
        /// </summary>
        internal static string MessageListHasNotBeenEnabled {
            get {
                return ResourceManager.GetString("MessageListHasNotBeenEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Inbound Membership Filter Has Been Configured.
        /// </summary>
        internal static string NoInboundMembershipFilterHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoInboundMembershipFilterHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Publish Location Has Been Configured.
        /// </summary>
        internal static string NoPublishLocationHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoPublishLocationHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Does Not Contain Email Content.
        /// </summary>
        internal static string OfferDoesNotContainEmailContent {
            get {
                return ResourceManager.GetString("OfferDoesNotContainEmailContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Broadcast Channels Can Be Used With Broadcast Activities.
        /// </summary>
        internal static string OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities {
            get {
                return ResourceManager.GetString("OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Set Configuration Setting For Web Processor Server Address Realtime API Address.
        /// </summary>
        internal static string PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress {
            get {
                return ResourceManager.GetString("PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subscription Group Activation Was Unable To Start After Connection Validation Tests Failed.
        /// </summary>
        internal static string SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed {
            get {
                return ResourceManager.GetString("SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suppression Table Configuration Parameter Is Missing {0}.
        /// </summary>
        internal static string SuppressionTableConfigurationParameterIsMissing {
            get {
                return ResourceManager.GetString("SuppressionTableConfigurationParameterIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Named Already Exists {0}.
        /// </summary>
        internal static string TemplateNamedAlreadyExists {
            get {
                return ResourceManager.GetString("TemplateNamedAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value Lists Can Only Be Used With String Data Type.
        /// </summary>
        internal static string ValueListsCanOnlyBeUsedWithStringDataType {
            get {
                return ResourceManager.GetString("ValueListsCanOnlyBeUsedWithStringDataType", resourceCulture);
            }
        }
    }
}
