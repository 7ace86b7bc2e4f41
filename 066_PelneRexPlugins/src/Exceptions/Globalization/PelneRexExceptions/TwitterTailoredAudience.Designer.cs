namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TwitterTailoredAudience {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TwitterTailoredAudience() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.TwitterTailoredAudi" +
                            "ence", typeof(TwitterTailoredAudience).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AnAccountIdIsRequired {
            get {
                return ResourceManager.GetString("AnAccountIdIsRequired", resourceCulture);
            }
        }
        
        internal static string APIConsumerKeyIsMissing {
            get {
                return ResourceManager.GetString("APIConsumerKeyIsMissing", resourceCulture);
            }
        }
        
        internal static string AudienceIdIsRequired {
            get {
                return ResourceManager.GetString("AudienceIdIsRequired", resourceCulture);
            }
        }
        
        internal static string ChangesIdIsRequired {
            get {
                return ResourceManager.GetString("ChangesIdIsRequired", resourceCulture);
            }
        }
        
        internal static string CouldNotFindFile {
            get {
                return ResourceManager.GetString("CouldNotFindFile", resourceCulture);
            }
        }
        
        internal static string EffectiveAtWasNotProvided {
            get {
                return ResourceManager.GetString("EffectiveAtWasNotProvided", resourceCulture);
            }
        }
        
        internal static string ErrorExecutingHTTPRequestOnEndpointNumberOfReTryAttemptsHasBeenReached {
            get {
                return ResourceManager.GetString("ErrorExecutingHTTPRequestOnEndpointNumberOfReTryAttemptsHasBeenReached", resourceCulture);
            }
        }
        
        internal static string ErrorExecutingHTTPRequestOnEndpointStatusCodeReason {
            get {
                return ResourceManager.GetString("ErrorExecutingHTTPRequestOnEndpointStatusCodeReason", resourceCulture);
            }
        }
        
        internal static string ErrorUploadingTailoredAudienceUsersSuccessCountTotalCountAttemptWillReTryInSeconds {
            get {
                return ResourceManager.GetString("ErrorUploadingTailoredAudienceUsersSuccessCountTotalCountAttemptWillReTryInSeconds", resourceCulture);
            }
        }
        
        internal static string ExpiresAtWasNotProvided {
            get {
                return ResourceManager.GetString("ExpiresAtWasNotProvided", resourceCulture);
            }
        }
        
        internal static string FailedToComputeHash {
            get {
                return ResourceManager.GetString("FailedToComputeHash", resourceCulture);
            }
        }
        
        internal static string FailedToCreateANewChannelTwitterTailoredAudienceChannelObject {
            get {
                return ResourceManager.GetString("FailedToCreateANewChannelTwitterTailoredAudienceChannelObject", resourceCulture);
            }
        }
        
        internal static string FailedToGenerateSigningSignatureParameters {
            get {
                return ResourceManager.GetString("FailedToGenerateSigningSignatureParameters", resourceCulture);
            }
        }
        
        internal static string FailedToInitializeResumableUpload {
            get {
                return ResourceManager.GetString("FailedToInitializeResumableUpload", resourceCulture);
            }
        }
        
        internal static string FailedToSetAccessTokenInformation {
            get {
                return ResourceManager.GetString("FailedToSetAccessTokenInformation", resourceCulture);
            }
        }
        
        internal static string IsNotValidFileLocationFormat {
            get {
                return ResourceManager.GetString("IsNotValidFileLocationFormat", resourceCulture);
            }
        }
        
        internal static string NoContentToUpload {
            get {
                return ResourceManager.GetString("NoContentToUpload", resourceCulture);
            }
        }
        
        internal static string ParameterNameIsNullOrEmpty {
            get {
                return ResourceManager.GetString("ParameterNameIsNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string ParameterWithNameAlreadyExists {
            get {
                return ResourceManager.GetString("ParameterWithNameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ProvideAtLeastOneExportAttributeMapping {
            get {
                return ResourceManager.GetString("ProvideAtLeastOneExportAttributeMapping", resourceCulture);
            }
        }
        
        internal static string SourceFileIsNotFound {
            get {
                return ResourceManager.GetString("SourceFileIsNotFound", resourceCulture);
            }
        }
        
        internal static string SourceFileIsRequired {
            get {
                return ResourceManager.GetString("SourceFileIsRequired", resourceCulture);
            }
        }
        
        internal static string SourceTONFilePathIsRequired {
            get {
                return ResourceManager.GetString("SourceTONFilePathIsRequired", resourceCulture);
            }
        }
        
        internal static string TailoredAudienceCannotBeUsedAsItIsMarkedAsDeleted {
            get {
                return ResourceManager.GetString("TailoredAudienceCannotBeUsedAsItIsMarkedAsDeleted", resourceCulture);
            }
        }
        
        internal static string TailoredAudienceDataSourceFileIsRequiredToCompleteThisRequest {
            get {
                return ResourceManager.GetString("TailoredAudienceDataSourceFileIsRequiredToCompleteThisRequest", resourceCulture);
            }
        }
        
        internal static string TailoredAudienceDataSourceFileMustBeExistingToCompleteThisRequest {
            get {
                return ResourceManager.GetString("TailoredAudienceDataSourceFileMustBeExistingToCompleteThisRequest", resourceCulture);
            }
        }
        
        internal static string TailoredAudienceDoesNotExists {
            get {
                return ResourceManager.GetString("TailoredAudienceDoesNotExists", resourceCulture);
            }
        }
        
        internal static string TailoredAudienceDoesNotExistsOrFailedToCreate {
            get {
                return ResourceManager.GetString("TailoredAudienceDoesNotExistsOrFailedToCreate", resourceCulture);
            }
        }
        
        internal static string TailoredAudienceNameIsRequiredToCompleteThisRequest {
            get {
                return ResourceManager.GetString("TailoredAudienceNameIsRequiredToCompleteThisRequest", resourceCulture);
            }
        }
        
        internal static string TextValueCannotBeParsedWithEnumeration {
            get {
                return ResourceManager.GetString("TextValueCannotBeParsedWithEnumeration", resourceCulture);
            }
        }
        
        internal static string TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer {
            get {
                return ResourceManager.GetString("TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAu" +
                        "dienceOffer", resourceCulture);
            }
        }
        
        internal static string TheTypeEnumMustNotBeNull {
            get {
                return ResourceManager.GetString("TheTypeEnumMustNotBeNull", resourceCulture);
            }
        }
        
        internal static string TheTypeMustBeForAnEnum {
            get {
                return ResourceManager.GetString("TheTypeMustBeForAnEnum", resourceCulture);
            }
        }
        
        internal static string TwitterTailoredAudienceSendDescriptorFileCouldNotBeLocatedAt {
            get {
                return ResourceManager.GetString("TwitterTailoredAudienceSendDescriptorFileCouldNotBeLocatedAt", resourceCulture);
            }
        }
        
        internal static string UploadingCouldNotBeExecutedNoTailoredAudienceUsersHaveBeenProcessed {
            get {
                return ResourceManager.GetString("UploadingCouldNotBeExecutedNoTailoredAudienceUsersHaveBeenProcessed", resourceCulture);
            }
        }
    }
}
}
