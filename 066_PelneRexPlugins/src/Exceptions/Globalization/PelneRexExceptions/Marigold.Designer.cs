namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Marigold {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Marigold() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Marigold", typeof(Marigold).Assembly);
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
            ///   Looks up a localized string similar to An Invalid Uniform Resource Identifier URI Is Detected {0}.
            /// </summary>
            internal static string AnInvalidUniformResourceIdentifierURIIsDetected {
                get {
                    return ResourceManager.GetString("AnInvalidUniformResourceIdentifierURIIsDetected", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to At Least One Campaingn Email Message Body Is Required.
            /// </summary>
            internal static string AtLeastOneCampaingnEmailMessageBodyIsRequired {
                get {
                    return ResourceManager.GetString("AtLeastOneCampaingnEmailMessageBodyIsRequired", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to At Least One Data Field Of Email Type Must Be Configured.
            /// </summary>
            internal static string AtLeastOneDataFieldOfEmailTypeMustBeConfigured {
                get {
                    return ResourceManager.GetString("AtLeastOneDataFieldOfEmailTypeMustBeConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to At Least One Data Field Of Type Must Be Configured {0}.
            /// </summary>
            internal static string AtLeastOneDataFieldOfTypeMustBeConfigured {
                get {
                    return ResourceManager.GetString("AtLeastOneDataFieldOfTypeMustBeConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Attempted To Access A Path That Is Not On The Disk {0}.
            /// </summary>
            internal static string AttemptedToAccessAPathThatIsNotOnTheDisk {
                get {
                    return ResourceManager.GetString("AttemptedToAccessAPathThatIsNotOnTheDisk", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Audience Filter Not Found.
            /// </summary>
            internal static string AudienceFilterNotFound {
                get {
                    return ResourceManager.GetString("AudienceFilterNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Batch Import Result Not Found.
            /// </summary>
            internal static string BatchImportResultNotFound {
                get {
                    return ResourceManager.GetString("BatchImportResultNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Campaign Not Found.
            /// </summary>
            internal static string CampaignNotFound {
                get {
                    return ResourceManager.GetString("CampaignNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Campaign Stat Does Not Exists.
            /// </summary>
            internal static string CampaignStatDoesNotExists {
                get {
                    return ResourceManager.GetString("CampaignStatDoesNotExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Could Not Establish SFTPFTP Connection.
            /// </summary>
            internal static string CouldNotEstablishSFTPFTPConnection {
                get {
                    return ResourceManager.GetString("CouldNotEstablishSFTPFTPConnection", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Could Not Resolve Selected Ftp Location.
            /// </summary>
            internal static string CouldNotResolveSelectedFtpLocation {
                get {
                    return ResourceManager.GetString("CouldNotResolveSelectedFtpLocation", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Data Field0 Is Missing {0}.
            /// </summary>
            internal static string DataField0IsMissing {
                get {
                    return ResourceManager.GetString("DataField0IsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Data Field Is Missing {0}.
            /// </summary>
            internal static string DataFieldIsMissing {
                get {
                    return ResourceManager.GetString("DataFieldIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Dynamic Asset Attributes Requires At Least Reserve Data Field S Of Type String {0}.
            /// </summary>
            internal static string DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString {
                get {
                    return ResourceManager.GetString("DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Dynamic Assets Require Unmapped Data Fields Of Type Long String For Personalized Content.
            /// </summary>
            internal static string DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent {
                get {
                    return ResourceManager.GetString("DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Dynamic Sender Email Resolves To More Than One Address {0}.
            /// </summary>
            internal static string DynamicSenderEmailResolvesToMoreThanOneAddress {
                get {
                    return ResourceManager.GetString("DynamicSenderEmailResolvesToMoreThanOneAddress", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Email Or Phone Data Field Is Missing.
            /// </summary>
            internal static string EmailOrPhoneDataFieldIsMissing {
                get {
                    return ResourceManager.GetString("EmailOrPhoneDataFieldIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Email Subject Is Required.
            /// </summary>
            internal static string EmailSubjectIsRequired {
                get {
                    return ResourceManager.GetString("EmailSubjectIsRequired", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Email Template Image Not Found.
            /// </summary>
            internal static string EmailTemplateImageNotFound {
                get {
                    return ResourceManager.GetString("EmailTemplateImageNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Export File Not Found.
            /// </summary>
            internal static string ExportFileNotFound {
                get {
                    return ResourceManager.GetString("ExportFileNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Content Block {0}.
            /// </summary>
            internal static string FailedToCreateContentBlock {
                get {
                    return ResourceManager.GetString("FailedToCreateContentBlock", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Dynamic Block Content For Dynamic Asset {0}.
            /// </summary>
            internal static string FailedToCreateDynamicBlockContentForDynamicAsset {
                get {
                    return ResourceManager.GetString("FailedToCreateDynamicBlockContentForDynamicAsset", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Dynamic Content Block {0}.
            /// </summary>
            internal static string FailedToCreateDynamicContentBlock {
                get {
                    return ResourceManager.GetString("FailedToCreateDynamicContentBlock", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Dynamic Content Block0 Database Entity Could Not Be Found {0} {1}.
            /// </summary>
            internal static string FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound {
                get {
                    return ResourceManager.GetString("FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Filter.
            /// </summary>
            internal static string FailedToCreateFilter {
                get {
                    return ResourceManager.GetString("FailedToCreateFilter", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Filter With Args {0}.
            /// </summary>
            internal static string FailedToCreateFilterWithArgs {
                get {
                    return ResourceManager.GetString("FailedToCreateFilterWithArgs", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Mail Merge External Provider Root Folder.
            /// </summary>
            internal static string FailedToLoadMailMergeExternalProviderRootFolder {
                get {
                    return ResourceManager.GetString("FailedToLoadMailMergeExternalProviderRootFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Mail Merge External Provider Root Folder With Error0 {0}.
            /// </summary>
            internal static string FailedToLoadMailMergeExternalProviderRootFolderWithError0 {
                get {
                    return ResourceManager.GetString("FailedToLoadMailMergeExternalProviderRootFolderWithError0", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Send Campaign.
            /// </summary>
            internal static string FailedToSendCampaign {
                get {
                    return ResourceManager.GetString("FailedToSendCampaign", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Upload Image Asset.
            /// </summary>
            internal static string FailedToUploadImageAsset {
                get {
                    return ResourceManager.GetString("FailedToUploadImageAsset", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Field Name Not Found {0}.
            /// </summary>
            internal static string FieldNameNotFound {
                get {
                    return ResourceManager.GetString("FieldNameNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Maximum Duration For File Import Reached.
            /// </summary>
            internal static string MaximumDurationForFileImportReached {
                get {
                    return ResourceManager.GetString("MaximumDurationForFileImportReached", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Email Body Has Been Generated.
            /// </summary>
            internal static string NoEmailBodyHasBeenGenerated {
                get {
                    return ResourceManager.GetString("NoEmailBodyHasBeenGenerated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Lookup Table Has Been Selected.
            /// </summary>
            internal static string NoLookupTableHasBeenSelected {
                get {
                    return ResourceManager.GetString("NoLookupTableHasBeenSelected", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Records Were Imported Successfully.
            /// </summary>
            internal static string NoRecordsWereImportedSuccessfully {
                get {
                    return ResourceManager.GetString("NoRecordsWereImportedSuccessfully", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Triggered Campaigns Have Been Generated.
            /// </summary>
            internal static string NoTriggeredCampaignsHaveBeenGenerated {
                get {
                    return ResourceManager.GetString("NoTriggeredCampaignsHaveBeenGenerated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Property Map Info Not Found.
            /// </summary>
            internal static string PropertyMapInfoNotFound {
                get {
                    return ResourceManager.GetString("PropertyMapInfoNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to SFTPFTP Error Failed To Download File.
            /// </summary>
            internal static string SFTPFTPErrorFailedToDownloadFile {
                get {
                    return ResourceManager.GetString("SFTPFTPErrorFailedToDownloadFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to SFTPFTP Error Failed To List Files.
            /// </summary>
            internal static string SFTPFTPErrorFailedToListFiles {
                get {
                    return ResourceManager.GetString("SFTPFTPErrorFailedToListFiles", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to SMS Campaign Message Body Is Required.
            /// </summary>
            internal static string SMSCampaignMessageBodyIsRequired {
                get {
                    return ResourceManager.GetString("SMSCampaignMessageBodyIsRequired", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Sender Email Does Not Match Any Sender Profile {0}.
            /// </summary>
            internal static string SenderEmailDoesNotMatchAnySenderProfile {
                get {
                    return ResourceManager.GetString("SenderEmailDoesNotMatchAnySenderProfile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Statistics For Campaign Not Found {0}.
            /// </summary>
            internal static string StatisticsForCampaignNotFound {
                get {
                    return ResourceManager.GetString("StatisticsForCampaignNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Save Mail Merge Content Not Configured.
            /// </summary>
            internal static string UnableToSaveMailMergeContentNotConfigured {
                get {
                    return ResourceManager.GetString("UnableToSaveMailMergeContentNotConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Save Mail Merge Content Not Found.
            /// </summary>
            internal static string UnableToSaveMailMergeContentNotFound {
                get {
                    return ResourceManager.GetString("UnableToSaveMailMergeContentNotFound", resourceCulture);
                }
            }
        }
    }
}
