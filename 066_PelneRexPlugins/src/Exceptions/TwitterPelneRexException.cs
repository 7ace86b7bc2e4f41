/*
 * Creates the exceptions that the Twitter plugin throws, with one static factory per failure. Each
 * factory reads a text from the PelneRexExceptions.Twitter resource class and builds a
 * TwitterPelneRexException around it. It then stamps a code, resource key, file name and group
 * name in an object initializer and returns whatever AddMetadata gives back. The three
 * constructors only set fallback values for those four properties, which the keyed factories
 * overwrite and the WithMessage factories keep. Factories with an Exception parameter pass it on
 * as the inner exception, and those with an object parameter format it into the text. The only
 * outside state read on each call is the resource class's Culture, which decides whether a second,
 * invariant text is looked up.
 */
using System;

using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every instance carries four strings that identify its text. In the code shown,
    /// ResourceFileName is always "Twitter" and ResourceGroupName is always "Plugins", while
    /// ResourceKey and ExceptionCode depend on which constructor or factory built it. A constructor
    /// used on its own yields only the fallback key and code; the static factories are where
    /// specific ones are set.
    /// </summary>
    public class TwitterPelneRexException : PelneRexException
    {
        /// <summary>
        /// Passes no message to the base class, so Message is whatever PelneRexException's
        /// parameterless constructor produces. The four assignments are the same fallbacks as in
        /// the other two constructors, so a change to the fallback code or key has to be made in
        /// all three to keep them consistent.
        /// </summary>
        public TwitterPelneRexException()
        {
            this.ResourceFileName = "Twitter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // The all-zero fallback code is the same string as the one on the WithMessage
            // attribute, so an exception built through any constructor reports the same code as
            // one built through WithMessage.
            this.ExceptionCode = "Plugins-Twitter-0000000";
        }

        /// <summary>
        /// Keeps the caller's text as Message and tags it with the fallback key "DynamicMessage".
        /// Factories that pass a resource text also come through here, and their initializers then
        /// replace the key and code after this body has run.
        /// </summary>
        public TwitterPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Twitter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Twitter-0000000";
        }

        /// <summary>
        /// Same as the single-argument constructor, but it hands inner to the base, and every
        /// factory that takes an Exception relies on this to keep the original failure attached.
        /// The fallback assignments run after the base constructor has finished, so they replace
        /// anything the base set for these properties.
        /// </summary>
        public TwitterPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Twitter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Twitter-0000000";
        }

        /// <summary>
        /// The attribute repeats what the factory produces: the full code, the code suffix, the
        /// group, the file, the method name and the type name. For WithMessage the code is the
        /// all-zero fallback and there is no initializer, so the attribute's code matches only
        /// because the constructor defaults use the same string.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-0000000", "0000000", "Plugins", "Twitter", "WithMessage", "TwitterPelneRexException")]
        public static TwitterPelneRexException WithMessage(string message)
        {
            // No initializer here, so ResourceKey stays "DynamicMessage" and this class never
            // assigns InvariantMessage. The caller's text is used exactly as given, whatever the
            // resource culture is.
            return new TwitterPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// Same as the overload above but keeps exception as the inner exception. Unlike that
        /// overload, it carries no ExceptionDisplay attribute.
        /// </summary>
        public static TwitterPelneRexException WithMessage(string message, Exception exception)
        {
            return new TwitterPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Each keyed factory follows one pattern. The first attribute argument equals the
        /// ExceptionCode in the initializer, the second is that code with "Plugins-Twitter-"
        /// removed, and the fifth equals both the method name and the ResourceKey. Changing one of
        /// these without the others leaves the attribute describing a different exception from the
        /// one returned. This factory takes no arguments, so its text comes from the resource entry
        /// alone and nothing is attached as inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-38440473", "38440473", "Plugins", "Twitter", "AttachImageIsAlreadyUsed", "TwitterPelneRexException")]
        public static TwitterPelneRexException AttachImageIsAlreadyUsed()
        {
            var message = PelneRexExceptions.Twitter.AttachImageIsAlreadyUsed;
            // The object initializer runs after the constructor, so the fields set here override
            // its "DynamicMessage" and all-zero defaults. AddMetadata is called only after the
            // initializer, so it works on the final code and key. InvariantMessage is left null
            // when the resource class's Culture counts as invariant, because Message already holds
            // that text. Otherwise a second lookup by key fills it through
            // ResourceManager.GetString in the invariant culture. The ResourceKey string and the
            // GetString key must both match the resource property read on the line above, or the
            // two texts come from different entries.
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-38440473", ResourceKey = "AttachImageIsAlreadyUsed", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("AttachImageIsAlreadyUsed", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Takes one argument of any type and puts it into the resource text. There is no Exception
        /// parameter, so nothing is attached as inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-3F9BE34B", "3F9BE34B", "Plugins", "Twitter", "CouldNotFindFile", "TwitterPelneRexException")]
        public static TwitterPelneRexException CouldNotFindFile(object arg0)
        {
            // string.Format with a single object fills placeholder {0}. For example, if the
            // template were "File {0} was not found" and arg0 were "a.png", Message would read
            // "File a.png was not found". A null arg0 formats as an empty string, and a {1} in the
            // template would make string.Format throw FormatException before any exception object
            // exists.
            var message = string.Format(PelneRexExceptions.Twitter.CouldNotFindFile, arg0);
            // The invariant branch formats its own template with the same arg0 instead of reusing
            // Message, so each text keeps its own wording around the argument. No format provider
            // is passed, so arg0 is formatted with the current culture in both texts. If GetString
            // returned null for a missing key, string.Format would throw ArgumentNullException
            // here.
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-3F9BE34B", ResourceKey = "CouldNotFindFile", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : string.Format(PelneRexExceptions.Twitter.ResourceManager.GetString("CouldNotFindFile", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure from the feed widget's search. The caught exception goes in as inner and
        /// its message is not copied into the text, so the cause is visible only through
        /// InnerException.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-EF7A0178", "EF7A0178", "Plugins", "Twitter", "ErrorEncounteredDuringTwitterFeedWidgetSearch", "TwitterPelneRexException")]
        public static TwitterPelneRexException ErrorEncounteredDuringTwitterFeedWidgetSearch(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.ErrorEncounteredDuringTwitterFeedWidgetSearch;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-EF7A0178", ResourceKey = "ErrorEncounteredDuringTwitterFeedWidgetSearch", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("ErrorEncounteredDuringTwitterFeedWidgetSearch", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Unloading counterpart of the search factory above, with its own key and code. The text
        /// is again fixed by the resource entry, and the cause travels only as the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-25B36C8F", "25B36C8F", "Plugins", "Twitter", "ErrorEncounteredDuringTwitterFeedWidgetUnloading", "TwitterPelneRexException")]
        public static TwitterPelneRexException ErrorEncounteredDuringTwitterFeedWidgetUnloading(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.ErrorEncounteredDuringTwitterFeedWidgetUnloading;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-25B36C8F", ResourceKey = "ErrorEncounteredDuringTwitterFeedWidgetUnloading", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("ErrorEncounteredDuringTwitterFeedWidgetUnloading", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps an error raised while building primary offer content. The exception argument is
        /// passed to the constructor as it is, with no check of its own.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-A059F16B", "A059F16B", "Plugins", "Twitter", "FailedToBuildPrimaryOfferContent", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToBuildPrimaryOfferContent(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToBuildPrimaryOfferContent;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-A059F16B", ResourceKey = "FailedToBuildPrimaryOfferContent", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToBuildPrimaryOfferContent", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Reports that changing a stream failed. There is no parameter for a stream identifier, so
        /// the text cannot name the stream; only the inner exception may carry such detail.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-AF6DABFC", "AF6DABFC", "Plugins", "Twitter", "FailedToChangeATwitterStream", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToChangeATwitterStream(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToChangeATwitterStream;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-AF6DABFC", ResourceKey = "FailedToChangeATwitterStream", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToChangeATwitterStream", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure to clear the feed reader. The key, the code's attribute entry and the
        /// method name all read FailedToClearTheTwitterFeedReader, and both resource lookups use
        /// that same spelling.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-EEFDE42A", "EEFDE42A", "Plugins", "Twitter", "FailedToClearTheTwitterFeedReader", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToClearTheTwitterFeedReader(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToClearTheTwitterFeedReader;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-EEFDE42A", ResourceKey = "FailedToClearTheTwitterFeedReader", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToClearTheTwitterFeedReader", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Parameterless variant for a failed connection to the stream API, reported with no inner
        /// exception. The variant named with a trailing 2 below takes the caught exception instead
        /// and has its own key, text and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-91EA3E9", "91EA3E9", "Plugins", "Twitter", "FailedToConnectToTheTwitterStreamAPI", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToConnectToTheTwitterStreamAPI()
        {
            // Because the sibling factory differs only by the trailing 2, this property and the
            // GetString key must both stay without it; swapping them would give this exception the
            // other entry's text.
            var message = PelneRexExceptions.Twitter.FailedToConnectToTheTwitterStreamAPI;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-91EA3E9", ResourceKey = "FailedToConnectToTheTwitterStreamAPI", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToConnectToTheTwitterStreamAPI", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Takes the caught exception as inner. Its resource key ends in 2 and must stay distinct
        /// from the parameterless variant's key, or both factories would read the same text.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-55F2A697", "55F2A697", "Plugins", "Twitter", "FailedToConnectToTheTwitterStreamAPI2", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToConnectToTheTwitterStreamAPI2(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToConnectToTheTwitterStreamAPI2;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-55F2A697", ResourceKey = "FailedToConnectToTheTwitterStreamAPI2", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToConnectToTheTwitterStreamAPI2", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure to create a call channel object. The text comes only from the resource,
        /// and the cause is kept as the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-B48E3F0C", "B48E3F0C", "Plugins", "Twitter", "FailedToCreateANewTwitterCallChannelObject", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToCreateANewTwitterCallChannelObject(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToCreateANewTwitterCallChannelObject;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-B48E3F0C", ResourceKey = "FailedToCreateANewTwitterCallChannelObject", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToCreateANewTwitterCallChannelObject", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure to create an offer template. FailedToHandleTheChangeInOfferTemplate and
        /// TwitterTemplateIsNotOfTheCorrectType use separate keys and codes, so the code tells
        /// these three template failures apart.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-AFB0E636", "AFB0E636", "Plugins", "Twitter", "FailedToCreateOfferTemplate", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToCreateOfferTemplate(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToCreateOfferTemplate;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-AFB0E636", ResourceKey = "FailedToCreateOfferTemplate", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToCreateOfferTemplate", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure while deleting the streaming connection. This key spells StreamingAPI,
        /// unlike the StreamAPI keys of the connect factories, and lookups match the exact string,
        /// so the two spellings cannot stand in for each other.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-72B903A2", "72B903A2", "Plugins", "Twitter", "FailedToDeleteConnectionToTheTwitterStreamingAPI", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToDeleteConnectionToTheTwitterStreamingAPI(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToDeleteConnectionToTheTwitterStreamingAPI;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-72B903A2", ResourceKey = "FailedToDeleteConnectionToTheTwitterStreamingAPI", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToDeleteConnectionToTheTwitterStreamingAPI", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Reports that the list of streamed tweets could not be fetched.
        /// FailedToGetTheSavedStreamTweets is a separate entry with a different key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-77B8AA59", "77B8AA59", "Plugins", "Twitter", "FailedToGetTheListOfStreamedTweets", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToGetTheListOfStreamedTweets(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToGetTheListOfStreamedTweets;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-77B8AA59", ResourceKey = "FailedToGetTheListOfStreamedTweets", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToGetTheListOfStreamedTweets", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Saved-tweets counterpart of the factory above. Its key says StreamTweets, while the
        /// matching purge factory says StreamedTweets, and each must match its own resource entry
        /// exactly.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-2DF6AF4A", "2DF6AF4A", "Plugins", "Twitter", "FailedToGetTheSavedStreamTweets", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToGetTheSavedStreamTweets(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToGetTheSavedStreamTweets;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-2DF6AF4A", ResourceKey = "FailedToGetTheSavedStreamTweets", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToGetTheSavedStreamTweets", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure while reacting to a change in the offer template, keeping the caught
        /// exception as inner.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-89BC7250", "89BC7250", "Plugins", "Twitter", "FailedToHandleTheChangeInOfferTemplate", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToHandleTheChangeInOfferTemplate(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToHandleTheChangeInOfferTemplate;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-89BC7250", ResourceKey = "FailedToHandleTheChangeInOfferTemplate", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToHandleTheChangeInOfferTemplate", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Takes no arguments and attaches no inner exception, so the resource text is the whole
        /// report that a resumable upload could not be initialized.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-3A6B7349", "3A6B7349", "Plugins", "Twitter", "FailedToInitializeResumableUpload", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToInitializeResumableUpload()
        {
            var message = PelneRexExceptions.Twitter.FailedToInitializeResumableUpload;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-3A6B7349", ResourceKey = "FailedToInitializeResumableUpload", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToInitializeResumableUpload", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure to initialize the direct offer designer, keeping the cause as the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-DDA5E9BA", "DDA5E9BA", "Plugins", "Twitter", "FailedToInitializeTheTwitterDirectOfferDesigner", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToInitializeTheTwitterDirectOfferDesigner(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToInitializeTheTwitterDirectOfferDesigner;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-DDA5E9BA", ResourceKey = "FailedToInitializeTheTwitterDirectOfferDesigner", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToInitializeTheTwitterDirectOfferDesigner", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Loading and unloading a stream worker each have their own factory and code. This one
        /// wraps the load failure and keeps the caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-1A83CB0E", "1A83CB0E", "Plugins", "Twitter", "FailedToLoadATwitterStreamWorker", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToLoadATwitterStreamWorker(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToLoadATwitterStreamWorker;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-1A83CB0E", ResourceKey = "FailedToLoadATwitterStreamWorker", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToLoadATwitterStreamWorker", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Reports a failed purge of the list of streamed tweets. Together with
        /// FailedToGetTheListOfStreamedTweets it covers the list side, while the two factories with
        /// Saved in their names cover the saved side.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-D97BF10E", "D97BF10E", "Plugins", "Twitter", "FailedToPurgeTheListOfStreamedTweets", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToPurgeTheListOfStreamedTweets(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToPurgeTheListOfStreamedTweets;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-D97BF10E", ResourceKey = "FailedToPurgeTheListOfStreamedTweets", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToPurgeTheListOfStreamedTweets", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Saved-side purge failure, with the caught exception as inner. Its key uses
        /// StreamedTweets, which differs from the StreamTweets spelling in
        /// FailedToGetTheSavedStreamTweets.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-AEC18360", "AEC18360", "Plugins", "Twitter", "FailedToPurgeTheSavedStreamedTweets", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToPurgeTheSavedStreamedTweets(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToPurgeTheSavedStreamedTweets;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-AEC18360", ResourceKey = "FailedToPurgeTheSavedStreamedTweets", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToPurgeTheSavedStreamedTweets", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Parameterless, so this exception carries no cause for the failed retrieval of the
        /// authentication URL. A caller that holds the underlying error has to log it separately or
        /// use WithMessage with it.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-AA91667A", "AA91667A", "Plugins", "Twitter", "FailedToRetrieveTheAuthenticationURL", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToRetrieveTheAuthenticationURL()
        {
            var message = PelneRexExceptions.Twitter.FailedToRetrieveTheAuthenticationURL;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-AA91667A", ResourceKey = "FailedToRetrieveTheAuthenticationURL", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure while scrolling the feed to the top, keeping the caught exception as
        /// inner.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-B684C742", "B684C742", "Plugins", "Twitter", "FailedToScrollTheTwitterFeedToTheTop", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToScrollTheTwitterFeedToTheTop(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToScrollTheTwitterFeedToTheTop;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-B684C742", ResourceKey = "FailedToScrollTheTwitterFeedToTheTop", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToScrollTheTwitterFeedToTheTop", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Start, stop and change of a stream each have their own factory. This one wraps the start
        /// failure with the caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-704B7B44", "704B7B44", "Plugins", "Twitter", "FailedToStartATwitterStream", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToStartATwitterStream(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToStartATwitterStream;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-704B7B44", ResourceKey = "FailedToStartATwitterStream", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToStartATwitterStream", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Stop counterpart of FailedToStartATwitterStream, with its own key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-987790E0", "987790E0", "Plugins", "Twitter", "FailedToStopATwitterStream", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToStopATwitterStream(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToStopATwitterStream;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-987790E0", ResourceKey = "FailedToStopATwitterStream", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToStopATwitterStream", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Unload counterpart of FailedToLoadATwitterStreamWorker. The two keys differ only in Load
        /// and Unload, and each must match its own resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-6E35A8B7", "6E35A8B7", "Plugins", "Twitter", "FailedToUnloadATwitterStreamWorker", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToUnloadATwitterStreamWorker(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToUnloadATwitterStreamWorker;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-6E35A8B7", ResourceKey = "FailedToUnloadATwitterStreamWorker", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToUnloadATwitterStreamWorker", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// FailedToUpdatePreview and FailedToUpdateTheTwitterPreview below are separate entries
        /// with separate codes, so whichever one a caller picks decides the code reported.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-1E854203", "1E854203", "Plugins", "Twitter", "FailedToUpdatePreview", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToUpdatePreview(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToUpdatePreview;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-1E854203", ResourceKey = "FailedToUpdatePreview", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToUpdatePreview", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Second preview-update factory. Its text and code come from the
        /// FailedToUpdateTheTwitterPreview entry, not from the one above.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-8079B15B", "8079B15B", "Plugins", "Twitter", "FailedToUpdateTheTwitterPreview", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToUpdateTheTwitterPreview(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.FailedToUpdateTheTwitterPreview;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-8079B15B", ResourceKey = "FailedToUpdateTheTwitterPreview", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToUpdateTheTwitterPreview", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Formats arg0 into the upload-failure text for both the localized and the invariant
        /// message. For example, arg0 = 42 becomes "42" in each text, formatted with the current
        /// culture in both.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-FFB1FA88", "FFB1FA88", "Plugins", "Twitter", "FailedToUploadImage", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToUploadImage(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Twitter.FailedToUploadImage, arg0);
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-FFB1FA88", ResourceKey = "FailedToUploadImage", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : string.Format(PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToUploadImage", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata();
        }
        /// <summary>
        /// Same formatting path as FailedToUploadImage: arg0 fills {0} in the localized template
        /// and separately in the invariant one, and no inner exception is attached.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-16672BB4", "16672BB4", "Plugins", "Twitter", "ImageNotFound", "TwitterPelneRexException")]
        public static TwitterPelneRexException ImageNotFound(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Twitter.ImageNotFound, arg0);
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-16672BB4", ResourceKey = "ImageNotFound", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : string.Format(PelneRexExceptions.Twitter.ResourceManager.GetString("ImageNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata();
        }
        /// <summary>
        /// Parameterless validation failure for a screen name. The offending value is not passed
        /// in, so it does not appear in the text.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-9CB39BB2", "9CB39BB2", "Plugins", "Twitter", "InvalidScreenName", "TwitterPelneRexException")]
        public static TwitterPelneRexException InvalidScreenName()
        {
            var message = PelneRexExceptions.Twitter.InvalidScreenName;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-9CB39BB2", ResourceKey = "InvalidScreenName", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("InvalidScreenName", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Parameterless; signals that a message was already sent, with no cause attached.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-BE5429B5", "BE5429B5", "Plugins", "Twitter", "MessageAlreadySent", "TwitterPelneRexException")]
        public static TwitterPelneRexException MessageAlreadySent()
        {
            var message = PelneRexExceptions.Twitter.MessageAlreadySent;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-BE5429B5", ResourceKey = "MessageAlreadySent", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("MessageAlreadySent", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Takes the caught exception as inner, so the failure that revealed the missing send queue
        /// root folder stays attached to this one.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-831D2361", "831D2361", "Plugins", "Twitter", "MissingSendQueueRootFolder", "TwitterPelneRexException")]
        public static TwitterPelneRexException MissingSendQueueRootFolder(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.MissingSendQueueRootFolder;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-831D2361", ResourceKey = "MissingSendQueueRootFolder", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("MissingSendQueueRootFolder", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Parameterless; the resource text alone reports that no mail merge was generated and
        /// sending ends.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-8AB2D769", "8AB2D769", "Plugins", "Twitter", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "TwitterPelneRexException")]
        public static TwitterPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            var message = PelneRexExceptions.Twitter.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-8AB2D769", ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps the caught exception as inner for content in which no URL was shortened. The text
        /// itself is fixed by the resource.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-852B6B62", "852B6B62", "Plugins", "Twitter", "NoURLShortenedInContent", "TwitterPelneRexException")]
        public static TwitterPelneRexException NoURLShortenedInContent(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.NoURLShortenedInContent;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-852B6B62", ResourceKey = "NoURLShortenedInContent", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("NoURLShortenedInContent", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Parameterless; reports a missing offer content ID without naming which content lacked
        /// it.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-96CDDAD8", "96CDDAD8", "Plugins", "Twitter", "OfferContentIDIsMissing", "TwitterPelneRexException")]
        public static TwitterPelneRexException OfferContentIDIsMissing()
        {
            var message = PelneRexExceptions.Twitter.OfferContentIDIsMissing;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-96CDDAD8", ResourceKey = "OfferContentIDIsMissing", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Parameterless; reports that the daily limit for sending messages was passed. No count or
        /// limit value is passed in, so the text holds only what the resource entry says.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-148FEA84", "148FEA84", "Plugins", "Twitter", "OverTheDailyLimitForSendingMessages", "TwitterPelneRexException")]
        public static TwitterPelneRexException OverTheDailyLimitForSendingMessages()
        {
            var message = PelneRexExceptions.Twitter.OverTheDailyLimitForSendingMessages;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-148FEA84", ResourceKey = "OverTheDailyLimitForSendingMessages", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("OverTheDailyLimitForSendingMessages", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Formats arg0 into the text. Like the other formatting factories, it calls string.Format
        /// twice, once per template, so a template lacking {0} simply drops the argument without
        /// error.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-B8846A9A", "B8846A9A", "Plugins", "Twitter", "SendingCouldNotBeExecuted", "TwitterPelneRexException")]
        public static TwitterPelneRexException SendingCouldNotBeExecuted(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Twitter.SendingCouldNotBeExecuted, arg0);
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-B8846A9A", ResourceKey = "SendingCouldNotBeExecuted", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : string.Format(PelneRexExceptions.Twitter.ResourceManager.GetString("SendingCouldNotBeExecuted", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata();
        }
        /// <summary>
        /// Tweet ID validation has two factories, one for invalid characters and one for a blank
        /// ID. The caller's check decides which code is reported.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-6C01BF5B", "6C01BF5B", "Plugins", "Twitter", "TheTweetIDContainsInvalidCharacters", "TwitterPelneRexException")]
        public static TwitterPelneRexException TheTweetIDContainsInvalidCharacters()
        {
            var message = PelneRexExceptions.Twitter.TheTweetIDContainsInvalidCharacters;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-6C01BF5B", ResourceKey = "TheTweetIDContainsInvalidCharacters", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TheTweetIDContainsInvalidCharacters", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Blank-ID counterpart of the factory above, parameterless and with its own key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-9FFF1C14", "9FFF1C14", "Plugins", "Twitter", "TheTweetIDMustNotBeBlank", "TwitterPelneRexException")]
        public static TwitterPelneRexException TheTweetIDMustNotBeBlank()
        {
            var message = PelneRexExceptions.Twitter.TheTweetIDMustNotBeBlank;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-9FFF1C14", ResourceKey = "TheTweetIDMustNotBeBlank", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TheTweetIDMustNotBeBlank", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps an error from the stream process, keeping the caught exception as inner.
        /// TwitterStreamProcessCompletionEncounteredAnError below is a separate entry for errors
        /// during completion.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-2A3A2D62", "2A3A2D62", "Plugins", "Twitter", "TheTwitterStreamProcessEncounteredAnError", "TwitterPelneRexException")]
        public static TwitterPelneRexException TheTwitterStreamProcessEncounteredAnError(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.TheTwitterStreamProcessEncounteredAnError;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-2A3A2D62", ResourceKey = "TheTwitterStreamProcessEncounteredAnError", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TheTwitterStreamProcessEncounteredAnError", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps an error from the feed widget's stream worker, with the caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-51C69B68", "51C69B68", "Plugins", "Twitter", "TwitterFeedWidgetStreamWorkerEncounteredAnError", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterFeedWidgetStreamWorkerEncounteredAnError(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.TwitterFeedWidgetStreamWorkerEncounteredAnError;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-51C69B68", ResourceKey = "TwitterFeedWidgetStreamWorkerEncounteredAnError", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterFeedWidgetStreamWorkerEncounteredAnError", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Completion-stage counterpart of TheTwitterStreamProcessEncounteredAnError, with its own
        /// key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-45C83D27", "45C83D27", "Plugins", "Twitter", "TwitterStreamProcessCompletionEncounteredAnError", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterStreamProcessCompletionEncounteredAnError(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.TwitterStreamProcessCompletionEncounteredAnError;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-45C83D27", ResourceKey = "TwitterStreamProcessCompletionEncounteredAnError", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterStreamProcessCompletionEncounteredAnError", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Parameterless; reports that a template has the wrong type without naming either type.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-62EAD4E6", "62EAD4E6", "Plugins", "Twitter", "TwitterTemplateIsNotOfTheCorrectType", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterTemplateIsNotOfTheCorrectType()
        {
            var message = PelneRexExceptions.Twitter.TwitterTemplateIsNotOfTheCorrectType;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-62EAD4E6", ResourceKey = "TwitterTemplateIsNotOfTheCorrectType", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Username validation has three factories: not valid, blank, and too long. Each is
        /// parameterless, so the rejected username never appears in the text.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-8244C010", "8244C010", "Plugins", "Twitter", "TwitterUsernameIsNotValid", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterUsernameIsNotValid()
        {
            var message = PelneRexExceptions.Twitter.TwitterUsernameIsNotValid;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-8244C010", ResourceKey = "TwitterUsernameIsNotValid", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterUsernameIsNotValid", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Blank-username case of the validation factories, with its own key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-E98B019E", "E98B019E", "Plugins", "Twitter", "TwitterUsernameMustNotBeBlank", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterUsernameMustNotBeBlank()
        {
            var message = PelneRexExceptions.Twitter.TwitterUsernameMustNotBeBlank;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-E98B019E", ResourceKey = "TwitterUsernameMustNotBeBlank", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterUsernameMustNotBeBlank", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Length case of the validation factories. The limit appears only in the name and the
        /// resource key, not as a value this code checks or passes on.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-978FFFB5", "978FFFB5", "Plugins", "Twitter", "TwitterUsernameMustNotExceed15Characters", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterUsernameMustNotExceed15Characters()
        {
            var message = PelneRexExceptions.Twitter.TwitterUsernameMustNotExceed15Characters;
            return new TwitterPelneRexException(message) { ExceptionCode = "Plugins-Twitter-978FFFB5", ResourceKey = "TwitterUsernameMustNotExceed15Characters", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterUsernameMustNotExceed15Characters", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
        /// <summary>
        /// Wraps a widget's failure to connect to the stream, keeping the caught exception as
        /// inner. It is a separate entry from the two FailedToConnectToTheTwitterStreamAPI
        /// factories and reports its own code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-6323A129", "6323A129", "Plugins", "Twitter", "WidgetFailedToConnectToTheTwitterStream", "TwitterPelneRexException")]
        public static TwitterPelneRexException WidgetFailedToConnectToTheTwitterStream(Exception exception)
        {
            var message = PelneRexExceptions.Twitter.WidgetFailedToConnectToTheTwitterStream;
            return new TwitterPelneRexException(message, exception) { ExceptionCode = "Plugins-Twitter-6323A129", ResourceKey = "WidgetFailedToConnectToTheTwitterStream", ResourceFileName = "Twitter", ResourceGroupName = "Plugins", InvariantMessage = ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Twitter.Culture) ? null : PelneRexExceptions.Twitter.ResourceManager.GetString("WidgetFailedToConnectToTheTwitterStream", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata();
        }
    }
}
