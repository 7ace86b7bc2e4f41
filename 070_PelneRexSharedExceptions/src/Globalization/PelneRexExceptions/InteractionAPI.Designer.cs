namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class InteractionAPI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InteractionAPI() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionAPI", typeof(InteractionAPI).Assembly);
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
        ///   Looks up a localized string similar to Adapter Does Not Support URL Shortening {0}.
        /// </summary>
        internal static string AdapterDoesNotSupportURLShortening {
            get {
                return ResourceManager.GetString("AdapterDoesNotSupportURLShortening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Unexpected Error Occurred While Decompressing {0}.
        /// </summary>
        internal static string AnUnexpectedErrorOccurredWhileDecompressing {
            get {
                return ResourceManager.GetString("AnUnexpectedErrorOccurredWhileDecompressing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Updated Client Is Missing Name.
        /// </summary>
        internal static string AnUpdatedClientIsMissingName {
            get {
                return ResourceManager.GetString("AnUpdatedClientIsMissingName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute File Not Found.
        /// </summary>
        internal static string AttributeFileNotFound {
            get {
                return ResourceManager.GetString("AttributeFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Snapshot Not Found.
        /// </summary>
        internal static string AudienceSnapshotNotFound {
            get {
                return ResourceManager.GetString("AudienceSnapshotNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auditing Database Connection String For Client Is Missing {0}.
        /// </summary>
        internal static string AuditingDatabaseConnectionStringForClientIsMissing {
            get {
                return ResourceManager.GetString("AuditingDatabaseConnectionStringForClientIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Is Not Subscription Channel.
        /// </summary>
        internal static string ChannelIsNotSubscriptionChannel {
            get {
                return ResourceManager.GetString("ChannelIsNotSubscriptionChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Not Found.
        /// </summary>
        internal static string ChannelNotFound {
            get {
                return ResourceManager.GetString("ChannelNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client ID Not Available.
        /// </summary>
        internal static string ClientIDNotAvailable {
            get {
                return ResourceManager.GetString("ClientIDNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Not Found.
        /// </summary>
        internal static string ClientNotFound {
            get {
                return ResourceManager.GetString("ClientNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Details Are Missing.
        /// </summary>
        internal static string ClusterDetailsAreMissing {
            get {
                return ResourceManager.GetString("ClusterDetailsAreMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Management Connector Not Found.
        /// </summary>
        internal static string ContentManagementConnectorNotFound {
            get {
                return ResourceManager.GetString("ContentManagementConnectorNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Logged In Username Not Available.
        /// </summary>
        internal static string CurrentLoggedInUsernameNotAvailable {
            get {
                return ResourceManager.GetString("CurrentLoggedInUsernameNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Warehouse Connection Details For Client Are Missing {0}.
        /// </summary>
        internal static string DataWarehouseConnectionDetailsForClientAreMissing {
            get {
                return ResourceManager.GetString("DataWarehouseConnectionDetailsForClientAreMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ECP Folder Has Not Been Configured.
        /// </summary>
        internal static string ECPFolderHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("ECPFolderHasNotBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Address Exceeds Characters In Length {0}.
        /// </summary>
        internal static string EmailAddressExceedsCharactersInLength {
            get {
                return ResourceManager.GetString("EmailAddressExceedsCharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Address Is Associated With Another User {0}.
        /// </summary>
        internal static string EmailAddressIsAssociatedWithAnotherUser {
            get {
                return ResourceManager.GetString("EmailAddressIsAssociatedWithAnotherUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Address Is Missing.
        /// </summary>
        internal static string EmailAddressIsMissing {
            get {
                return ResourceManager.GetString("EmailAddressIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Address Is Not Valid Format.
        /// </summary>
        internal static string EmailAddressIsNotValidFormat {
            get {
                return ResourceManager.GetString("EmailAddressIsNotValidFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execution Record Not Found.
        /// </summary>
        internal static string ExecutionRecordNotFound {
            get {
                return ResourceManager.GetString("ExecutionRecordNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find Current User Details.
        /// </summary>
        internal static string FailedToFindCurrentUserDetails {
            get {
                return ResourceManager.GetString("FailedToFindCurrentUserDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Unlock User Account.
        /// </summary>
        internal static string FailedToUnlockUserAccount {
            get {
                return ResourceManager.GetString("FailedToUnlockUserAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update User {0} {1} {2}.
        /// </summary>
        internal static string FailedToUpdateUser {
            get {
                return ResourceManager.GetString("FailedToUpdateUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature Is No Longer Supported Please Stop Or Start The Workflow Manager Window Service Manually.
        /// </summary>
        internal static string FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually {
            get {
                return ResourceManager.GetString("FeatureIsNoLongerSupportedPleaseStopOrStartTheWorkflowManagerWindowServiceManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File ID Does Not Relate To An Offer.
        /// </summary>
        internal static string FileIDDoesNotRelateToAnOffer {
            get {
                return ResourceManager.GetString("FileIDDoesNotRelateToAnOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File ID Does Not Relate To An Offer Or A Landing Page.
        /// </summary>
        internal static string FileIDDoesNotRelateToAnOfferOrALandingPage {
            get {
                return ResourceManager.GetString("FileIDDoesNotRelateToAnOfferOrALandingPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interaction Not Found.
        /// </summary>
        internal static string InteractionNotFound {
            get {
                return ResourceManager.GetString("InteractionNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Action.
        /// </summary>
        internal static string InvalidAction {
            get {
                return ResourceManager.GetString("InvalidAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Approval Action.
        /// </summary>
        internal static string InvalidApprovalAction {
            get {
                return ResourceManager.GetString("InvalidApprovalAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Request.
        /// </summary>
        internal static string InvalidRequest {
            get {
                return ResourceManager.GetString("InvalidRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Length Of Client Name Is Characters {0}.
        /// </summary>
        internal static string MaximumLengthOfClientNameIsCharacters {
            get {
                return ResourceManager.GetString("MaximumLengthOfClientNameIsCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Length Of The Database Suffix Is Charaters {0}.
        /// </summary>
        internal static string MaximumLengthOfTheDatabaseSuffixIsCharaters {
            get {
                return ResourceManager.GetString("MaximumLengthOfTheDatabaseSuffixIsCharaters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Parent Folder Has Been Provided.
        /// </summary>
        internal static string NoParentFolderHasBeenProvided {
            get {
                return ResourceManager.GetString("NoParentFolderHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Content Not Found.
        /// </summary>
        internal static string OfferContentNotFound {
            get {
                return ResourceManager.GetString("OfferContentNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Template Is Not A Web Template.
        /// </summary>
        internal static string OfferTemplateIsNotAWebTemplate {
            get {
                return ResourceManager.GetString("OfferTemplateIsNotAWebTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Template Not Found.
        /// </summary>
        internal static string OfferTemplateNotFound {
            get {
                return ResourceManager.GetString("OfferTemplateNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Type Not Currently Supported.
        /// </summary>
        internal static string OfferTypeNotCurrentlySupported {
            get {
                return ResourceManager.GetString("OfferTypeNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational Database Connection String For Client Is Missing {0}.
        /// </summary>
        internal static string OperationalDatabaseConnectionStringForClientIsMissing {
            get {
                return ResourceManager.GetString("OperationalDatabaseConnectionStringForClientIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Not Found.
        /// </summary>
        internal static string QueueNotFound {
            get {
                return ResourceManager.GetString("QueueNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strength In Bits Must Be Evenly Divisible By8.
        /// </summary>
        internal static string StrengthInBitsMustBeEvenlyDivisibleBy8 {
            get {
                return ResourceManager.GetString("StrengthInBitsMustBeEvenlyDivisibleBy8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Deserialize Arguments.
        /// </summary>
        internal static string UnableToDeserializeArguments {
            get {
                return ResourceManager.GetString("UnableToDeserializeArguments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Couldnot Be Deleted From System {0} {1}.
        /// </summary>
        internal static string UserCouldnotBeDeletedFromSystem {
            get {
                return ResourceManager.GetString("UserCouldnotBeDeletedFromSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Provided Does Not Exist On System.
        /// </summary>
        internal static string UserProvidedDoesNotExistOnSystem {
            get {
                return ResourceManager.GetString("UserProvidedDoesNotExistOnSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Provided Does Not Exist On System User ID {0}.
        /// </summary>
        internal static string UserProvidedDoesNotExistOnSystemUserID {
            get {
                return ResourceManager.GetString("UserProvidedDoesNotExistOnSystemUserID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username Exceeds Characters In Length {0}.
        /// </summary>
        internal static string UsernameExceedsCharactersInLength {
            get {
                return ResourceManager.GetString("UsernameExceedsCharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username Is Missing.
        /// </summary>
        internal static string UsernameIsMissing {
            get {
                return ResourceManager.GetString("UsernameIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username Provided Is Already Being Used.
        /// </summary>
        internal static string UsernameProvidedIsAlreadyBeingUsed {
            get {
                return ResourceManager.GetString("UsernameProvidedIsAlreadyBeingUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users Full Name Exceeds Characters In Length {0}.
        /// </summary>
        internal static string UsersFullNameExceedsCharactersInLength {
            get {
                return ResourceManager.GetString("UsersFullNameExceedsCharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Adapter Not Found.
        /// </summary>
        internal static string WebAdapterNotFound {
            get {
                return ResourceManager.GetString("WebAdapterNotFound", resourceCulture);
            }
        }
    }
}
