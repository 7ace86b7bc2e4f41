namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class CheetahMail {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal CheetahMail() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail", typeof(CheetahMail).Assembly);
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
            ///   Looks up a localized string similar to Asset Attribute File Is Null.
            /// </summary>
            internal static string AssetAttributeFileIsNull {
                get {
                    return ResourceManager.GetString("AssetAttributeFileIsNull", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Building Campaign Files Has Failed.
            /// </summary>
            internal static string BuildingCampaignFilesHasFailed {
                get {
                    return ResourceManager.GetString("BuildingCampaignFilesHasFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Cannot Find Attribute {0}.
            /// </summary>
            internal static string CannotFindAttribute {
                get {
                    return ResourceManager.GetString("CannotFindAttribute", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Dynamic View Compilation To Generate Mail Merge Templates Has Failed.
            /// </summary>
            internal static string DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed {
                get {
                    return ResourceManager.GetString("DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Updating Cheetahmail Report Database Data Id Error {0} {1}.
            /// </summary>
            internal static string ErrorUpdatingCheetahmailReportDatabaseDataIdError {
                get {
                    return ResourceManager.GetString("ErrorUpdatingCheetahmailReportDatabaseDataIdError", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Authenticate Cheetahmail Account {0}.
            /// </summary>
            internal static string FailedToAuthenticateCheetahmailAccount {
                get {
                    return ResourceManager.GetString("FailedToAuthenticateCheetahmailAccount", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Build Mail Merge.
            /// </summary>
            internal static string FailedToBuildMailMerge {
                get {
                    return ResourceManager.GetString("FailedToBuildMailMerge", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Build Test Mail Merge.
            /// </summary>
            internal static string FailedToBuildTestMailMerge {
                get {
                    return ResourceManager.GetString("FailedToBuildTestMailMerge", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Calculate Mail Merge Content Hashcode.
            /// </summary>
            internal static string FailedToCalculateMailMergeContentHashcode {
                get {
                    return ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Convert Row To Mail Merge Row Format.
            /// </summary>
            internal static string FailedToConvertRowToMailMergeRowFormat {
                get {
                    return ResourceManager.GetString("FailedToConvertRowToMailMergeRowFormat", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Mailing List.
            /// </summary>
            internal static string FailedToCreateMailingList {
                get {
                    return ResourceManager.GetString("FailedToCreateMailingList", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create New Cheetah Mail Channel Object.
            /// </summary>
            internal static string FailedToCreateNewCheetahMailChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateNewCheetahMailChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Delete Extracted File From Cheetah Mail Ftp Server {0}.
            /// </summary>
            internal static string FailedToDeleteExtractedFileFromCheetahMailFtpServer {
                get {
                    return ResourceManager.GetString("FailedToDeleteExtractedFileFromCheetahMailFtpServer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Initialize Custom Fields.
            /// </summary>
            internal static string FailedToInitializeCustomFields {
                get {
                    return ResourceManager.GetString("FailedToInitializeCustomFields", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Map Attribute {0}.
            /// </summary>
            internal static string FailedToMapAttribute {
                get {
                    return ResourceManager.GetString("FailedToMapAttribute", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Parse Asset Content On Given Row.
            /// </summary>
            internal static string FailedToParseAssetContentOnGivenRow {
                get {
                    return ResourceManager.GetString("FailedToParseAssetContentOnGivenRow", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Re Construct Asset Content On Given Row.
            /// </summary>
            internal static string FailedToReConstructAssetContentOnGivenRow {
                get {
                    return ResourceManager.GetString("FailedToReConstructAssetContentOnGivenRow", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Re Tag All Custom Formatting Functions.
            /// </summary>
            internal static string FailedToReTagAllCustomFormattingFunctions {
                get {
                    return ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Search Custom Formatting Functions.
            /// </summary>
            internal static string FailedToSearchCustomFormattingFunctions {
                get {
                    return ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Send Mailing With Response And Xdb File {0} {1} {2}.
            /// </summary>
            internal static string FailedToSendMailingWithResponseAndXdbFile {
                get {
                    return ResourceManager.GetString("FailedToSendMailingWithResponseAndXdbFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Set Encoding Original Encoding String {0} {1} {2}.
            /// </summary>
            internal static string FailedToSetEncodingOriginalEncodingString {
                get {
                    return ResourceManager.GetString("FailedToSetEncodingOriginalEncodingString", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update Mailing {0} {1}.
            /// </summary>
            internal static string FailedToUpdateMailing {
                get {
                    return ResourceManager.GetString("FailedToUpdateMailing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Upload Email Recipient {0}.
            /// </summary>
            internal static string FailedToUploadEmailRecipient {
                get {
                    return ResourceManager.GetString("FailedToUploadEmailRecipient", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Write Mail Merge Content To File With Name {0}.
            /// </summary>
            internal static string FailedToWriteMailMergeContentToFileWithName {
                get {
                    return ResourceManager.GetString("FailedToWriteMailMergeContentToFileWithName", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Fast Hash Is Full And Can Add More Keys.
            /// </summary>
            internal static string FastHashIsFullAndCanAddMoreKeys {
                get {
                    return ResourceManager.GetString("FastHashIsFullAndCanAddMoreKeys", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid Cookie {0}.
            /// </summary>
            internal static string InvalidCookie {
                get {
                    return ResourceManager.GetString("InvalidCookie", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid Create Mail Response {0}.
            /// </summary>
            internal static string InvalidCreateMailResponse {
                get {
                    return ResourceManager.GetString("InvalidCreateMailResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid Get Issues Response {0}.
            /// </summary>
            internal static string InvalidGetIssuesResponse {
                get {
                    return ResourceManager.GetString("InvalidGetIssuesResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid Setlist Response {0}.
            /// </summary>
            internal static string InvalidSetlistResponse {
                get {
                    return ResourceManager.GetString("InvalidSetlistResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Mail Merge Output For Content Is Empty {0}.
            /// </summary>
            internal static string MailMergeOutputForContentIsEmpty {
                get {
                    return ResourceManager.GetString("MailMergeOutputForContentIsEmpty", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Mail Merge Has Been Generated And Sending Will Be Terminated.
            /// </summary>
            internal static string NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated {
                get {
                    return ResourceManager.GetString("NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Mail Merge Has Been Generated Sending Will Be Terminated.
            /// </summary>
            internal static string NoMailMergeHasBeenGeneratedSendingWillBeTerminated {
                get {
                    return ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Template Has Been Generated For Mail Merge.
            /// </summary>
            internal static string NoTemplateHasBeenGeneratedForMailMerge {
                get {
                    return ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Null Asset Attribute File.
            /// </summary>
            internal static string NullAssetAttributeFile {
                get {
                    return ResourceManager.GetString("NullAssetAttributeFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Number Of Bytes Read Is Less Than Expected.
            /// </summary>
            internal static string NumberOfBytesReadIsLessThanExpected {
                get {
                    return ResourceManager.GetString("NumberOfBytesReadIsLessThanExpected", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Persisting Mail Merge Content Has Failed.
            /// </summary>
            internal static string PersistingMailMergeContentHasFailed {
                get {
                    return ResourceManager.GetString("PersistingMailMergeContentHasFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Recipient File Is Null.
            /// </summary>
            internal static string RecipientFileIsNull {
                get {
                    return ResourceManager.GetString("RecipientFileIsNull", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Template For Mail Merge Could Not Be Found.
            /// </summary>
            internal static string TemplateForMailMergeCouldNotBeFound {
                get {
                    return ResourceManager.GetString("TemplateForMailMergeCouldNotBeFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Time Out Period For The Request0 Has Expired {0}.
            /// </summary>
            internal static string TheTimeOutPeriodForTheRequest0HasExpired {
                get {
                    return ResourceManager.GetString("TheTimeOutPeriodForTheRequest0HasExpired", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Time Out Period For Request To Send Email Expired {0} {1} {2}.
            /// </summary>
            internal static string TimeOutPeriodForRequestToSendEmailExpired {
                get {
                    return ResourceManager.GetString("TimeOutPeriodForRequestToSendEmailExpired", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Time Out Period For The Request Has Expired {0} {1} {2}.
            /// </summary>
            internal static string TimeOutPeriodForTheRequestHasExpired {
                get {
                    return ResourceManager.GetString("TimeOutPeriodForTheRequestHasExpired", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Resubscribe To Current Channel Token Expired.
            /// </summary>
            internal static string UnableToResubscribeToCurrentChannelTokenExpired {
                get {
                    return ResourceManager.GetString("UnableToResubscribeToCurrentChannelTokenExpired", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Upload Files Mailing List With Path Does Not Exists {0}.
            /// </summary>
            internal static string UnableToUploadFilesMailingListWithPathDoesNotExists {
                get {
                    return ResourceManager.GetString("UnableToUploadFilesMailingListWithPathDoesNotExists", resourceCulture);
                }
            }
        }
    }
}
