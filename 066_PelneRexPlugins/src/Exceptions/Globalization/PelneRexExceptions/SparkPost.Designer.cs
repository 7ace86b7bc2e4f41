namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class SparkPost {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal SparkPost() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkPost", typeof(SparkPost).Assembly);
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
            ///   Looks up a localized string similar to API Keys Associated With Subaccounts Are Not Supported Please Provide A Master API Key Instead.
            /// </summary>
            internal static string APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead {
                get {
                    return ResourceManager.GetString("APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to At Least One Group By Attribute Is Required.
            /// </summary>
            internal static string AtLeastOneGroupByAttributeIsRequired {
                get {
                    return ResourceManager.GetString("AtLeastOneGroupByAttributeIsRequired", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to At Least One Send Descriptor Is Required To Send A Campaign.
            /// </summary>
            internal static string AtLeastOneSendDescriptorIsRequiredToSendACampaign {
                get {
                    return ResourceManager.GetString("AtLeastOneSendDescriptorIsRequiredToSendACampaign", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Buffer Size Too Small.
            /// </summary>
            internal static string BufferSizeTooSmall {
                get {
                    return ResourceManager.GetString("BufferSizeTooSmall", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Cannot Read Record At Index {0}.
            /// </summary>
            internal static string CannotReadRecordAtIndex {
                get {
                    return ResourceManager.GetString("CannotReadRecordAtIndex", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Connection Is Not Valid.
            /// </summary>
            internal static string ConnectionIsNotValid {
                get {
                    return ResourceManager.GetString("ConnectionIsNotValid", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Endpoint Cannot Be Null Or Empty.
            /// </summary>
            internal static string EndpointCannotBeNullOrEmpty {
                get {
                    return ResourceManager.GetString("EndpointCannotBeNullOrEmpty", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Enumeration Version Check Failed.
            /// </summary>
            internal static string EnumerationVersionCheckFailed {
                get {
                    return ResourceManager.GetString("EnumerationVersionCheckFailed", resourceCulture);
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
            ///   Looks up a localized string similar to Failed To Convert Row To A Mail Merge S Row Format.
            /// </summary>
            internal static string FailedToConvertRowToAMailMergeSRowFormat {
                get {
                    return ResourceManager.GetString("FailedToConvertRowToAMailMergeSRowFormat", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Spark Post Email Channel Object.
            /// </summary>
            internal static string FailedToCreateANewSparkPostEmailChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewSparkPostEmailChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Footer For Email Message.
            /// </summary>
            internal static string FailedToCreateFooterForEmailMessage {
                get {
                    return ResourceManager.GetString("FailedToCreateFooterForEmailMessage", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Evaluate HTML Dynamic Content.
            /// </summary>
            internal static string FailedToEvaluateHTMLDynamicContent {
                get {
                    return ResourceManager.GetString("FailedToEvaluateHTMLDynamicContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Evaluate Subject Line Dynamic Content.
            /// </summary>
            internal static string FailedToEvaluateSubjectLineDynamicContent {
                get {
                    return ResourceManager.GetString("FailedToEvaluateSubjectLineDynamicContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Evaluate Text Dynamic Content.
            /// </summary>
            internal static string FailedToEvaluateTextDynamicContent {
                get {
                    return ResourceManager.GetString("FailedToEvaluateTextDynamicContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Parse Asset Content On A Given Row.
            /// </summary>
            internal static string FailedToParseAssetContentOnAGivenRow {
                get {
                    return ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Re Construct Asset Content On A Given Row.
            /// </summary>
            internal static string FailedToReConstructAssetContentOnAGivenRow {
                get {
                    return ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", resourceCulture);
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
            ///   Looks up a localized string similar to Failed To Retagged Html Content.
            /// </summary>
            internal static string FailedToRetaggedHtmlContent {
                get {
                    return ResourceManager.GetString("FailedToRetaggedHtmlContent", resourceCulture);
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
            ///   Looks up a localized string similar to Field Header Not Found {0}.
            /// </summary>
            internal static string FieldHeaderNotFound {
                get {
                    return ResourceManager.GetString("FieldHeaderNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Field Index Out Of Range {0}.
            /// </summary>
            internal static string FieldIndexOutOfRange {
                get {
                    return ResourceManager.GetString("FieldIndexOutOfRange", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Http Verb Cannot Be Null Or Empty.
            /// </summary>
            internal static string HttpVerbCannotBeNullOrEmpty {
                get {
                    return ResourceManager.GetString("HttpVerbCannotBeNullOrEmpty", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Is Not Valid File Location Format {0}.
            /// </summary>
            internal static string IsNotValidFileLocationFormat {
                get {
                    return ResourceManager.GetString("IsNotValidFileLocationFormat", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Key Is Missing Regular Expression Specification {0}.
            /// </summary>
            internal static string KeyIsMissingRegularExpressionSpecification {
                get {
                    return ResourceManager.GetString("KeyIsMissingRegularExpressionSpecification", resourceCulture);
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
            ///   Looks up a localized string similar to Maximum Number Of HTTP Request Attempts Have Been Reached Please Try Again.
            /// </summary>
            internal static string MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain {
                get {
                    return ResourceManager.GetString("MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Missing Field Action Not Supported {0}.
            /// </summary>
            internal static string MissingFieldActionNotSupported {
                get {
                    return ResourceManager.GetString("MissingFieldActionNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Current Record.
            /// </summary>
            internal static string NoCurrentRecord {
                get {
                    return ResourceManager.GetString("NoCurrentRecord", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Headers.
            /// </summary>
            internal static string NoHeaders {
                get {
                    return ResourceManager.GetString("NoHeaders", resourceCulture);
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
            ///   Looks up a localized string similar to Not Enough Space In Array.
            /// </summary>
            internal static string NotEnoughSpaceInArray {
                get {
                    return ResourceManager.GetString("NotEnoughSpaceInArray", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Parameter Name Is Null Or Empty.
            /// </summary>
            internal static string ParameterNameIsNullOrEmpty {
                get {
                    return ResourceManager.GetString("ParameterNameIsNullOrEmpty", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Parameter With Name Already Exists {0}.
            /// </summary>
            internal static string ParameterWithNameAlreadyExists {
                get {
                    return ResourceManager.GetString("ParameterWithNameAlreadyExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Parse Error Action Invalid Inside Parse Error Event {0}.
            /// </summary>
            internal static string ParseErrorActionInvalidInsideParseErrorEvent {
                get {
                    return ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Parse Error Action Not Supported {0}.
            /// </summary>
            internal static string ParseErrorActionNotSupported {
                get {
                    return ResourceManager.GetString("ParseErrorActionNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Path For Email Template Not Found.
            /// </summary>
            internal static string PathForEmailTemplateNotFound {
                get {
                    return ResourceManager.GetString("PathForEmailTemplateNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Reader Closed.
            /// </summary>
            internal static string ReaderClosed {
                get {
                    return ResourceManager.GetString("ReaderClosed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Request Failed Received HTTP {0}.
            /// </summary>
            internal static string RequestFailedReceivedHTTP {
                get {
                    return ResourceManager.GetString("RequestFailedReceivedHTTP", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Request For Message Events Has Timed Out.
            /// </summary>
            internal static string RequestForMessageEventsHasTimedOut {
                get {
                    return ResourceManager.GetString("RequestForMessageEventsHasTimedOut", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Request Parameter Cannot Be Null.
            /// </summary>
            internal static string RequestParameterCannotBeNull {
                get {
                    return ResourceManager.GetString("RequestParameterCannotBeNull", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Send Descriptor Id Not Found.
            /// </summary>
            internal static string SendDescriptorIdNotFound {
                get {
                    return ResourceManager.GetString("SendDescriptorIdNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Retrieved Metrics For Transmission Error {0} {1}.
            /// </summary>
            internal static string UnableToRetrievedMetricsForTransmissionError {
                get {
                    return ResourceManager.GetString("UnableToRetrievedMetricsForTransmissionError", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Working Folder Was Not Generated {0}.
            /// </summary>
            internal static string WorkingFolderWasNotGenerated {
                get {
                    return ResourceManager.GetString("WorkingFolderWasNotGenerated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Yaml Parsing Expecting Mapping Entry To Contain A At Lin With Format {0}.
            /// </summary>
            internal static string YamlParsingExpectingMappingEntryToContainAAtLinWithFormat {
                get {
                    return ResourceManager.GetString("YamlParsingExpectingMappingEntryToContainAAtLinWithFormat", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Yaml Parsing Expecting Mapping Entry To Contain A At Line Proper Case.
            /// </summary>
            internal static string YamlParsingExpectingMappingEntryToContainAAtLineProperCase {
                get {
                    return ResourceManager.GetString("YamlParsingExpectingMappingEntryToContainAAtLineProperCase", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Yaml Parsing Expecting Scalar Mapping Entry To Contain A At Lin With Format {0}.
            /// </summary>
            internal static string YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat {
                get {
                    return ResourceManager.GetString("YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat", resourceCulture);
                }
            }
        }
    }
}
