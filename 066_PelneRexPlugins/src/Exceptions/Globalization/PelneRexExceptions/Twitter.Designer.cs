namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Twitter {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Twitter() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Twitter", typeof(Twitter).Assembly);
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
        
        internal static string AttachImageIsAlreadyUsed {
            get {
                return ResourceManager.GetString("AttachImageIsAlreadyUsed", resourceCulture);
            }
        }
        
        internal static string CouldNotFindFile {
            get {
                return ResourceManager.GetString("CouldNotFindFile", resourceCulture);
            }
        }
        
        internal static string ErrorEncounteredDuringTwitterFeedWidgetSearch {
            get {
                return ResourceManager.GetString("ErrorEncounteredDuringTwitterFeedWidgetSearch", resourceCulture);
            }
        }
        
        internal static string ErrorEncounteredDuringTwitterFeedWidgetUnloading {
            get {
                return ResourceManager.GetString("ErrorEncounteredDuringTwitterFeedWidgetUnloading", resourceCulture);
            }
        }
        
        internal static string FailedToBuildPrimaryOfferContent {
            get {
                return ResourceManager.GetString("FailedToBuildPrimaryOfferContent", resourceCulture);
            }
        }
        
        internal static string FailedToChangeATwitterStream {
            get {
                return ResourceManager.GetString("FailedToChangeATwitterStream", resourceCulture);
            }
        }
        
        internal static string FailedToClearTheTwitterFeedReader {
            get {
                return ResourceManager.GetString("FailedToClearTheTwitterFeedReader", resourceCulture);
            }
        }
        
        internal static string FailedToConnectToTheTwitterStreamAPI {
            get {
                return ResourceManager.GetString("FailedToConnectToTheTwitterStreamAPI", resourceCulture);
            }
        }
        
        internal static string FailedToConnectToTheTwitterStreamAPI2 {
            get {
                return ResourceManager.GetString("FailedToConnectToTheTwitterStreamAPI2", resourceCulture);
            }
        }
        
        internal static string FailedToCreateANewTwitterCallChannelObject {
            get {
                return ResourceManager.GetString("FailedToCreateANewTwitterCallChannelObject", resourceCulture);
            }
        }
        
        internal static string FailedToCreateOfferTemplate {
            get {
                return ResourceManager.GetString("FailedToCreateOfferTemplate", resourceCulture);
            }
        }
        
        internal static string FailedToDeleteConnectionToTheTwitterStreamingAPI {
            get {
                return ResourceManager.GetString("FailedToDeleteConnectionToTheTwitterStreamingAPI", resourceCulture);
            }
        }
        
        internal static string FailedToGetTheListOfStreamedTweets {
            get {
                return ResourceManager.GetString("FailedToGetTheListOfStreamedTweets", resourceCulture);
            }
        }
        
        internal static string FailedToGetTheSavedStreamTweets {
            get {
                return ResourceManager.GetString("FailedToGetTheSavedStreamTweets", resourceCulture);
            }
        }
        
        internal static string FailedToHandleTheChangeInOfferTemplate {
            get {
                return ResourceManager.GetString("FailedToHandleTheChangeInOfferTemplate", resourceCulture);
            }
        }
        
        internal static string FailedToInitializeResumableUpload {
            get {
                return ResourceManager.GetString("FailedToInitializeResumableUpload", resourceCulture);
            }
        }
        
        internal static string FailedToInitializeTheTwitterDirectOfferDesigner {
            get {
                return ResourceManager.GetString("FailedToInitializeTheTwitterDirectOfferDesigner", resourceCulture);
            }
        }
        
        internal static string FailedToLoadATwitterStreamWorker {
            get {
                return ResourceManager.GetString("FailedToLoadATwitterStreamWorker", resourceCulture);
            }
        }
        
        internal static string FailedToPurgeTheListOfStreamedTweets {
            get {
                return ResourceManager.GetString("FailedToPurgeTheListOfStreamedTweets", resourceCulture);
            }
        }
        
        internal static string FailedToPurgeTheSavedStreamedTweets {
            get {
                return ResourceManager.GetString("FailedToPurgeTheSavedStreamedTweets", resourceCulture);
            }
        }
        
        internal static string FailedToRetrieveTheAuthenticationURL {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", resourceCulture);
            }
        }
        
        internal static string FailedToScrollTheTwitterFeedToTheTop {
            get {
                return ResourceManager.GetString("FailedToScrollTheTwitterFeedToTheTop", resourceCulture);
            }
        }
        
        internal static string FailedToStartATwitterStream {
            get {
                return ResourceManager.GetString("FailedToStartATwitterStream", resourceCulture);
            }
        }
        
        internal static string FailedToStopATwitterStream {
            get {
                return ResourceManager.GetString("FailedToStopATwitterStream", resourceCulture);
            }
        }
        
        internal static string FailedToUnloadATwitterStreamWorker {
            get {
                return ResourceManager.GetString("FailedToUnloadATwitterStreamWorker", resourceCulture);
            }
        }
        
        internal static string FailedToUpdatePreview {
            get {
                return ResourceManager.GetString("FailedToUpdatePreview", resourceCulture);
            }
        }
        
        internal static string FailedToUpdateTheTwitterPreview {
            get {
                return ResourceManager.GetString("FailedToUpdateTheTwitterPreview", resourceCulture);
            }
        }
        
        internal static string FailedToUploadImage {
            get {
                return ResourceManager.GetString("FailedToUploadImage", resourceCulture);
            }
        }
        
        internal static string ImageNotFound {
            get {
                return ResourceManager.GetString("ImageNotFound", resourceCulture);
            }
        }
        
        internal static string InvalidScreenName {
            get {
                return ResourceManager.GetString("InvalidScreenName", resourceCulture);
            }
        }
        
        internal static string MessageAlreadySent {
            get {
                return ResourceManager.GetString("MessageAlreadySent", resourceCulture);
            }
        }
        
        internal static string MissingSendQueueRootFolder {
            get {
                return ResourceManager.GetString("MissingSendQueueRootFolder", resourceCulture);
            }
        }
        
        internal static string NoMailMergeHasBeenGeneratedSendingWillBeTerminated {
            get {
                return ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", resourceCulture);
            }
        }
        
        internal static string NoURLShortenedInContent {
            get {
                return ResourceManager.GetString("NoURLShortenedInContent", resourceCulture);
            }
        }
        
        internal static string OfferContentIDIsMissing {
            get {
                return ResourceManager.GetString("OfferContentIDIsMissing", resourceCulture);
            }
        }
        
        internal static string OverTheDailyLimitForSendingMessages {
            get {
                return ResourceManager.GetString("OverTheDailyLimitForSendingMessages", resourceCulture);
            }
        }
        
        internal static string SendingCouldNotBeExecuted {
            get {
                return ResourceManager.GetString("SendingCouldNotBeExecuted", resourceCulture);
            }
        }
        
        internal static string TheTweetIDContainsInvalidCharacters {
            get {
                return ResourceManager.GetString("TheTweetIDContainsInvalidCharacters", resourceCulture);
            }
        }
        
        internal static string TheTweetIDMustNotBeBlank {
            get {
                return ResourceManager.GetString("TheTweetIDMustNotBeBlank", resourceCulture);
            }
        }
        
        internal static string TheTwitterStreamProcessEncounteredAnError {
            get {
                return ResourceManager.GetString("TheTwitterStreamProcessEncounteredAnError", resourceCulture);
            }
        }
        
        internal static string TwitterFeedWidgetStreamWorkerEncounteredAnError {
            get {
                return ResourceManager.GetString("TwitterFeedWidgetStreamWorkerEncounteredAnError", resourceCulture);
            }
        }
        
        internal static string TwitterStreamProcessCompletionEncounteredAnError {
            get {
                return ResourceManager.GetString("TwitterStreamProcessCompletionEncounteredAnError", resourceCulture);
            }
        }
        
        internal static string TwitterTemplateIsNotOfTheCorrectType {
            get {
                return ResourceManager.GetString("TwitterTemplateIsNotOfTheCorrectType", resourceCulture);
            }
        }
        
        internal static string TwitterUsernameIsNotValid {
            get {
                return ResourceManager.GetString("TwitterUsernameIsNotValid", resourceCulture);
            }
        }
        
        internal static string TwitterUsernameMustNotBeBlank {
            get {
                return ResourceManager.GetString("TwitterUsernameMustNotBeBlank", resourceCulture);
            }
        }
        
        internal static string TwitterUsernameMustNotExceed15Characters {
            get {
                return ResourceManager.GetString("TwitterUsernameMustNotExceed15Characters", resourceCulture);
            }
        }
        
        internal static string WidgetFailedToConnectToTheTwitterStream {
            get {
                return ResourceManager.GetString("WidgetFailedToConnectToTheTwitterStream", resourceCulture);
            }
        }
    }
}
}
