namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Instiller {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Instiller() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Instiller", typeof(Instiller).Assembly);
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
            ///   Looks up a localized string similar to Action Failed.
            /// </summary>
            internal static string ActionFailed {
                get {
                    return ResourceManager.GetString("ActionFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to At Least One Email Profile Is Required To Send An Email Campaign.
            /// </summary>
            internal static string AtLeastOneEmailProfileIsRequiredToSendAnEmailCampaign {
                get {
                    return ResourceManager.GetString("AtLeastOneEmailProfileIsRequiredToSendAnEmailCampaign", resourceCulture);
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
            ///   Looks up a localized string similar to Authorizing Code Has Failed.
            /// </summary>
            internal static string AuthorizingCodeHasFailed {
                get {
                    return ResourceManager.GetString("AuthorizingCodeHasFailed", resourceCulture);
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
            ///   Looks up a localized string similar to Campaign Was Not Added Successfully To The Queue Due To The Following Reasons {0}.
            /// </summary>
            internal static string CampaignWasNotAddedSuccessfullyToTheQueueDueToTheFollowingReasons {
                get {
                    return ResourceManager.GetString("CampaignWasNotAddedSuccessfullyToTheQueueDueToTheFollowingReasons", resourceCulture);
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
            ///   Looks up a localized string similar to Could Not Find File {0}.
            /// </summary>
            internal static string CouldNotFindFile {
                get {
                    return ResourceManager.GetString("CouldNotFindFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Email Address Is Not Valid.
            /// </summary>
            internal static string EmailAddressIsNotValid {
                get {
                    return ResourceManager.GetString("EmailAddressIsNotValid", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Empty Sd Details Attribute.
            /// </summary>
            internal static string EmptySdDetailsAttribute {
                get {
                    return ResourceManager.GetString("EmptySdDetailsAttribute", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Empty Sd Details Attributec.
            /// </summary>
            internal static string EmptySdDetailsAttributec {
                get {
                    return ResourceManager.GetString("EmptySdDetailsAttributec", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Empty Sd Details Attributez.
            /// </summary>
            internal static string EmptySdDetailsAttributez {
                get {
                    return ResourceManager.GetString("EmptySdDetailsAttributez", resourceCulture);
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
            ///   Looks up a localized string similar to Failed To Create A New Channel Instiller Email.
            /// </summary>
            internal static string FailedToCreateANewChannelInstillerEmail {
                get {
                    return ResourceManager.GetString("FailedToCreateANewChannelInstillerEmail", resourceCulture);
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
            ///   Looks up a localized string similar to Failed To Retagged Html Content.
            /// </summary>
            internal static string FailedToRetaggedHtmlContent {
                get {
                    return ResourceManager.GetString("FailedToRetaggedHtmlContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Upload Subscriber To A List Upload Status {0} {1} {2}.
            /// </summary>
            internal static string FailedToUploadSubscriberToAListUploadStatus {
                get {
                    return ResourceManager.GetString("FailedToUploadSubscriberToAListUploadStatus", resourceCulture);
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
            ///   Looks up a localized string similar to Malformed Csv Exception {0} {1} {2} {3}.
            /// </summary>
            internal static string MalformedCsvException {
                get {
                    return ResourceManager.GetString("MalformedCsvException", resourceCulture);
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
            ///   Looks up a localized string similar to No Mail Merge Has Been Generated Sending Will Be Terminated.
            /// </summary>
            internal static string NoMailMergeHasBeenGeneratedSendingWillBeTerminated {
                get {
                    return ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Record Has Been Chosen To Send This Email Campaign.
            /// </summary>
            internal static string NoRecordHasBeenChosenToSendThisEmailCampaign {
                get {
                    return ResourceManager.GetString("NoRecordHasBeenChosenToSendThisEmailCampaign", resourceCulture);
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
            ///   Looks up a localized string similar to Process Failed.
            /// </summary>
            internal static string ProcessFailed {
                get {
                    return ResourceManager.GetString("ProcessFailed", resourceCulture);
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
            ///   Looks up a localized string similar to Working Folder Was Not Generated {0}.
            /// </summary>
            internal static string WorkingFolderWasNotGenerated {
                get {
                    return ResourceManager.GetString("WorkingFolderWasNotGenerated", resourceCulture);
                }
            }
        }
    }
}
