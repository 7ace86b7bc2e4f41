/*
 * Builds the exceptions the Twitter plugin throws. Each catalogue factory passes a message from
 * the PelneRexExceptions.Twitter resources to a constructor, and the object initializer then
 * overwrites the generic resource key and code that the constructor set. When the resource culture
 * is not invariant, the factory also stores an invariant-culture copy of the text, and it returns
 * the object through AddMetadata. The WithMessage factories skip the catalogue and keep the
 * constructor defaults. Each ExceptionDisplay attribute repeats, as compile-time constants, the
 * code, group, file and key that its factory assigns at run time, so the two must be edited
 * together.
 */
using System;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Sets only inherited members: ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode
    /// and InvariantMessage. Every factory here assigns "Twitter" as the file and "Plugins" as the
    /// group, so between catalogue factories only ResourceKey, ExceptionCode and the message
    /// differ. A new factory should follow the same shape: a resource property for the message, a
    /// matching key string, a unique code suffix and a matching attribute.
    /// </summary>
    public class TwitterPelneRexException : PelneRexException
    {
        /// <summary>
        /// The message is left to whatever the base parameterless constructor supplies. The four
        /// assignments below give even a bare instance a complete resource identity.
        /// </summary>
        public TwitterPelneRexException() : base()
        {
            // The file and group are set here as well as in every factory initializer. An instance
            // built with new or through WithMessage therefore still names the Twitter resource
            // file.
            ResourceFileName = "Twitter";
            ResourceGroupName = "Plugins";
            // DynamicMessage stays as the key on any instance that no catalogue factory touched,
            // which includes WithMessage results. Catalogue factories replace it with their own
            // key in the initializer, which runs after this constructor body.
            ResourceKey = "DynamicMessage";
            // Both operands are literals, so the concatenation folds at compile time into the
            // single constant "Plugins-Twitter-0000000". Because it is a constant, the same
            // expression can also appear as the attribute argument on WithMessage.
            ExceptionCode = "Plugins-Twitter-" + "0000000";
        }
        
        /// <summary>
        /// Forwards the caller's text to the base constructor unchanged, with no resource lookup
        /// and no InvariantMessage. The catalogue factories call this overload when they have no
        /// inner exception.
        /// </summary>
        public TwitterPelneRexException(string message) : base(message)
        {
            // None of the constructors chains to another through this(...), so each one repeats
            // the same four defaults. Changing a default means editing all three constructors so
            // they stay identical.
            ResourceFileName = "Twitter";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Twitter-" + "0000000";
        }
        
        /// <summary>
        /// Used by factories that wrap a caught exception. The message and the inner exception go
        /// to the base constructor, and the defaults below are then applied on top.
        /// </summary>
        public TwitterPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Twitter";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Twitter-" + "0000000";
        }
        /// <summary>
        /// The attribute arguments line up with the values set at run time: the full code, the bare
        /// suffix, the group, the file, the method name and the type name. For catalogue factories
        /// the fifth argument equals both the method name and the ResourceKey. Here it names
        /// WithMessage while the ResourceKey stays DynamicMessage. Without an initializer, the code
        /// stays "Plugins-Twitter-0000000" and the message is the caller's text in any culture.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "0000000", "0000000", "Plugins", "Twitter", "WithMessage", "TwitterPelneRexException")]
        public static TwitterPelneRexException WithMessage(string message) { return new TwitterPelneRexException(message).AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Same result as the single-argument overload, with the exception added as the inner
        /// exception. It carries no ExceptionDisplay attribute, so anything that reads the
        /// attributes sees only the overload above for this code.
        /// </summary>
        public static TwitterPelneRexException WithMessage(string message, Exception exception) { return new TwitterPelneRexException(message, exception).AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Catalogue factory pattern, used by every method from here on. The message comes from the
        /// strongly typed resource property, in the culture that PelneRexExceptions.Twitter.Culture
        /// selects. The object initializer runs after the constructor, so it replaces the generic
        /// code and DynamicMessage key set there. When that culture is not the invariant UI
        /// culture, a second text is read by key through ResourceManager.GetString and stored in
        /// InvariantMessage. Otherwise InvariantMessage is not assigned here and keeps whatever the
        /// base class holds. AddMetadata is called only after all fields are set.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "38440473", "38440473", "Plugins", "Twitter", "AttachImageIsAlreadyUsed", "TwitterPelneRexException")]
        public static TwitterPelneRexException AttachImageIsAlreadyUsed() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.AttachImageIsAlreadyUsed) { ExceptionCode = "Plugins-Twitter-" + "38440473", ResourceKey = "AttachImageIsAlreadyUsed", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("AttachImageIsAlreadyUsed", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// One of the formatting factories. arg0 goes through string.Format against the localized
        /// template for Message, and then against the invariant template for InvariantMessage.
        /// string.Format is called without a provider, so both texts format arg0 with the current
        /// thread culture; under de-DE, for example, 2.5 renders as "2,5" in both. A null arg0
        /// becomes an empty string in the output.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "3F9BE34B", "3F9BE34B", "Plugins", "Twitter", "CouldNotFindFile", "TwitterPelneRexException")]
        public static TwitterPelneRexException CouldNotFindFile(object arg0) { var result = new TwitterPelneRexException(string.Format(PelneRexExceptions.Twitter.CouldNotFindFile, arg0)) { ExceptionCode = "Plugins-Twitter-" + "3F9BE34B", ResourceKey = "CouldNotFindFile", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = string.Format(PelneRexExceptions.Twitter.ResourceManager.GetString("CouldNotFindFile", System.Globalization.CultureInfo.InvariantCulture), arg0); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the caller's exception as the inner exception. The message is the fixed resource
        /// text alone and does not include the inner exception's message, so the underlying detail
        /// is reachable only through the inner exception. The code is "Plugins-Twitter-EF7A0178".
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "EF7A0178", "EF7A0178", "Plugins", "Twitter", "ErrorEncounteredDuringTwitterFeedWidgetSearch", "TwitterPelneRexException")]
        public static TwitterPelneRexException ErrorEncounteredDuringTwitterFeedWidgetSearch(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.ErrorEncounteredDuringTwitterFeedWidgetSearch, exception) { ExceptionCode = "Plugins-Twitter-" + "EF7A0178", ResourceKey = "ErrorEncounteredDuringTwitterFeedWidgetSearch", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("ErrorEncounteredDuringTwitterFeedWidgetSearch", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Same wrapping shape as the factory above, with its own key and the code
        /// "Plugins-Twitter-25B36C8F". Keeping the codes distinct lets a handler tell the two cases
        /// apart without parsing message text.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "25B36C8F", "25B36C8F", "Plugins", "Twitter", "ErrorEncounteredDuringTwitterFeedWidgetUnloading", "TwitterPelneRexException")]
        public static TwitterPelneRexException ErrorEncounteredDuringTwitterFeedWidgetUnloading(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.ErrorEncounteredDuringTwitterFeedWidgetUnloading, exception) { ExceptionCode = "Plugins-Twitter-" + "25B36C8F", ResourceKey = "ErrorEncounteredDuringTwitterFeedWidgetUnloading", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("ErrorEncounteredDuringTwitterFeedWidgetUnloading", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// The initializer sets ResourceKey to the same string as the resource property name,
        /// "FailedToBuildPrimaryOfferContent". Renaming either one without the other leaves the key
        /// pointing at a different entry than the text actually shown.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "A059F16B", "A059F16B", "Plugins", "Twitter", "FailedToBuildPrimaryOfferContent", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToBuildPrimaryOfferContent(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToBuildPrimaryOfferContent, exception) { ExceptionCode = "Plugins-Twitter-" + "A059F16B", ResourceKey = "FailedToBuildPrimaryOfferContent", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToBuildPrimaryOfferContent", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Takes an inner exception. Message uses the culture chosen by
        /// PelneRexExceptions.Twitter.Culture. For example, with a non-invariant culture such as
        /// fr-FR, Message holds that culture's text and InvariantMessage holds the
        /// invariant-culture text for "FailedToChangeATwitterStream".
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "AF6DABFC", "AF6DABFC", "Plugins", "Twitter", "FailedToChangeATwitterStream", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToChangeATwitterStream(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToChangeATwitterStream, exception) { ExceptionCode = "Plugins-Twitter-" + "AF6DABFC", ResourceKey = "FailedToChangeATwitterStream", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToChangeATwitterStream", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// The attribute's first argument and the initializer's ExceptionCode are written as the
        /// same constant expression, "Plugins-Twitter-" + "EEFDE42A". The attribute's second
        /// argument is the bare suffix on its own.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "EEFDE42A", "EEFDE42A", "Plugins", "Twitter", "FailedToClearTheTwitterFeedReader", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToClearTheTwitterFeedReader(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToClearTheTwitterFeedReader, exception) { ExceptionCode = "Plugins-Twitter-" + "EEFDE42A", ResourceKey = "FailedToClearTheTwitterFeedReader", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToClearTheTwitterFeedReader", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// A parameterless factory, so the constructor without an inner exception is used. Its code
        /// suffix, "91EA3E9", is a separate literal from the one in the overload that follows.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "91EA3E9", "91EA3E9", "Plugins", "Twitter", "FailedToConnectToTheTwitterStreamAPI", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToConnectToTheTwitterStreamAPI() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToConnectToTheTwitterStreamAPI) { ExceptionCode = "Plugins-Twitter-" + "91EA3E9", ResourceKey = "FailedToConnectToTheTwitterStreamAPI", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToConnectToTheTwitterStreamAPI", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Separate resource key and code from the factory above. This variant also records an
        /// inner exception, so callers that hold a caught exception should use this one to keep it
        /// attached.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "55F2A697", "55F2A697", "Plugins", "Twitter", "FailedToConnectToTheTwitterStreamAPI2", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToConnectToTheTwitterStreamAPI2(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToConnectToTheTwitterStreamAPI2, exception) { ExceptionCode = "Plugins-Twitter-" + "55F2A697", ResourceKey = "FailedToConnectToTheTwitterStreamAPI2", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToConnectToTheTwitterStreamAPI2", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception. InvariantMessage is assigned only in the non-invariant
        /// branch; when the resource culture is invariant, the base-class value of InvariantMessage
        /// is left as it was.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "B48E3F0C", "B48E3F0C", "Plugins", "Twitter", "FailedToCreateANewTwitterCallChannelObject", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToCreateANewTwitterCallChannelObject(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToCreateANewTwitterCallChannelObject, exception) { ExceptionCode = "Plugins-Twitter-" + "B48E3F0C", ResourceKey = "FailedToCreateANewTwitterCallChannelObject", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToCreateANewTwitterCallChannelObject", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// If the invariant resource set has no "FailedToCreateOfferTemplate" entry,
        /// ResourceManager.GetString returns null and InvariantMessage becomes null. No exception
        /// is raised by that lookup.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "AFB0E636", "AFB0E636", "Plugins", "Twitter", "FailedToCreateOfferTemplate", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToCreateOfferTemplate(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToCreateOfferTemplate, exception) { ExceptionCode = "Plugins-Twitter-" + "AFB0E636", ResourceKey = "FailedToCreateOfferTemplate", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToCreateOfferTemplate", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception under the code "Plugins-Twitter-72B903A2". Every assignment
        /// happens before AddMetadata, so AddMetadata sees the final code, key, file, group and
        /// messages.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "72B903A2", "72B903A2", "Plugins", "Twitter", "FailedToDeleteConnectionToTheTwitterStreamingAPI", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToDeleteConnectionToTheTwitterStreamingAPI(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToDeleteConnectionToTheTwitterStreamingAPI, exception) { ExceptionCode = "Plugins-Twitter-" + "72B903A2", ResourceKey = "FailedToDeleteConnectionToTheTwitterStreamingAPI", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToDeleteConnectionToTheTwitterStreamingAPI", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Same pattern with an inner exception. The return value is whatever
        /// AddMetadata&lt;TwitterPelneRexException&gt; returns, so the object the caller throws is
        /// that result and not necessarily the local variable itself.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "77B8AA59", "77B8AA59", "Plugins", "Twitter", "FailedToGetTheListOfStreamedTweets", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToGetTheListOfStreamedTweets(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToGetTheListOfStreamedTweets, exception) { ExceptionCode = "Plugins-Twitter-" + "77B8AA59", ResourceKey = "FailedToGetTheListOfStreamedTweets", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToGetTheListOfStreamedTweets", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception. Both the localized and the invariant lookups use the literal
        /// key "FailedToGetTheSavedStreamTweets", once through the typed property and once through
        /// GetString.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "2DF6AF4A", "2DF6AF4A", "Plugins", "Twitter", "FailedToGetTheSavedStreamTweets", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToGetTheSavedStreamTweets(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToGetTheSavedStreamTweets, exception) { ExceptionCode = "Plugins-Twitter-" + "2DF6AF4A", ResourceKey = "FailedToGetTheSavedStreamTweets", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToGetTheSavedStreamTweets", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Inner-exception factory with the code "Plugins-Twitter-89BC7250". The message is fixed
        /// text, so two failures with different causes produce the same Message and differ only in
        /// their inner exceptions.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "89BC7250", "89BC7250", "Plugins", "Twitter", "FailedToHandleTheChangeInOfferTemplate", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToHandleTheChangeInOfferTemplate(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToHandleTheChangeInOfferTemplate, exception) { ExceptionCode = "Plugins-Twitter-" + "89BC7250", ResourceKey = "FailedToHandleTheChangeInOfferTemplate", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToHandleTheChangeInOfferTemplate", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless, so there is no inner exception and no format argument. The resulting
        /// exception carries only the catalogue text, its key and the code
        /// "Plugins-Twitter-3A6B7349".
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "3A6B7349", "3A6B7349", "Plugins", "Twitter", "FailedToInitializeResumableUpload", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToInitializeResumableUpload() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToInitializeResumableUpload) { ExceptionCode = "Plugins-Twitter-" + "3A6B7349", ResourceKey = "FailedToInitializeResumableUpload", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToInitializeResumableUpload", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception. The group "Plugins" and file "Twitter" in the initializer
        /// repeat the constructor's defaults; they are restated so that each factory line spells
        /// out its full resource identity.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "DDA5E9BA", "DDA5E9BA", "Plugins", "Twitter", "FailedToInitializeTheTwitterDirectOfferDesigner", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToInitializeTheTwitterDirectOfferDesigner(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToInitializeTheTwitterDirectOfferDesigner, exception) { ExceptionCode = "Plugins-Twitter-" + "DDA5E9BA", ResourceKey = "FailedToInitializeTheTwitterDirectOfferDesigner", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToInitializeTheTwitterDirectOfferDesigner", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Inner-exception factory. The code string is built the same way in the attribute and in
        /// the initializer, so editing the suffix in only one place would make the attribute
        /// describe a code that this method never produces.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "1A83CB0E", "1A83CB0E", "Plugins", "Twitter", "FailedToLoadATwitterStreamWorker", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToLoadATwitterStreamWorker(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToLoadATwitterStreamWorker, exception) { ExceptionCode = "Plugins-Twitter-" + "1A83CB0E", ResourceKey = "FailedToLoadATwitterStreamWorker", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToLoadATwitterStreamWorker", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception. Its key, "FailedToPurgeTheListOfStreamedTweets", and its code
        /// are distinct from the similarly named factory that follows, which has its own entry.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "D97BF10E", "D97BF10E", "Plugins", "Twitter", "FailedToPurgeTheListOfStreamedTweets", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToPurgeTheListOfStreamedTweets(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToPurgeTheListOfStreamedTweets, exception) { ExceptionCode = "Plugins-Twitter-" + "D97BF10E", ResourceKey = "FailedToPurgeTheListOfStreamedTweets", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToPurgeTheListOfStreamedTweets", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Separate key and the code "Plugins-Twitter-AEC18360", distinct from the factory above. A
        /// handler matching on ExceptionCode treats the two as different cases.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "AEC18360", "AEC18360", "Plugins", "Twitter", "FailedToPurgeTheSavedStreamedTweets", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToPurgeTheSavedStreamedTweets(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToPurgeTheSavedStreamedTweets, exception) { ExceptionCode = "Plugins-Twitter-" + "AEC18360", ResourceKey = "FailedToPurgeTheSavedStreamedTweets", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToPurgeTheSavedStreamedTweets", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless factory. Like the others, the second lookup runs only when
        /// IsInvariantUICulture reports false for the resource culture, so an invariant setup
        /// avoids reading the same resource twice.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "AA91667A", "AA91667A", "Plugins", "Twitter", "FailedToRetrieveTheAuthenticationURL", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToRetrieveTheAuthenticationURL() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToRetrieveTheAuthenticationURL) { ExceptionCode = "Plugins-Twitter-" + "AA91667A", ResourceKey = "FailedToRetrieveTheAuthenticationURL", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Inner-exception factory. The property read and the GetString call resolve the same key
        /// in two cultures; the first is always performed, and the second only in the non-invariant
        /// branch.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "B684C742", "B684C742", "Plugins", "Twitter", "FailedToScrollTheTwitterFeedToTheTop", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToScrollTheTwitterFeedToTheTop(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToScrollTheTwitterFeedToTheTop, exception) { ExceptionCode = "Plugins-Twitter-" + "B684C742", ResourceKey = "FailedToScrollTheTwitterFeedToTheTop", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToScrollTheTwitterFeedToTheTop", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception under the code "Plugins-Twitter-704B7B44". It pairs with the
        /// stop factory below: each has its own key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "704B7B44", "704B7B44", "Plugins", "Twitter", "FailedToStartATwitterStream", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToStartATwitterStream(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToStartATwitterStream, exception) { ExceptionCode = "Plugins-Twitter-" + "704B7B44", ResourceKey = "FailedToStartATwitterStream", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToStartATwitterStream", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Same shape as the factory above, with the key "FailedToStopATwitterStream" and the code
        /// "Plugins-Twitter-987790E0".
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "987790E0", "987790E0", "Plugins", "Twitter", "FailedToStopATwitterStream", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToStopATwitterStream(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToStopATwitterStream, exception) { ExceptionCode = "Plugins-Twitter-" + "987790E0", ResourceKey = "FailedToStopATwitterStream", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToStopATwitterStream", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Inner-exception factory. The method name, the resource property, the ResourceKey and the
        /// fifth attribute argument are all the same identifier, which is the invariant every
        /// catalogue factory here keeps.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "6E35A8B7", "6E35A8B7", "Plugins", "Twitter", "FailedToUnloadATwitterStreamWorker", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToUnloadATwitterStreamWorker(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToUnloadATwitterStreamWorker, exception) { ExceptionCode = "Plugins-Twitter-" + "6E35A8B7", ResourceKey = "FailedToUnloadATwitterStreamWorker", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToUnloadATwitterStreamWorker", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Its key and code are separate from those of the following factory,
        /// "FailedToUpdateTheTwitterPreview", even though both take an inner exception. Callers
        /// choose between them by method, and that choice fixes the code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "1E854203", "1E854203", "Plugins", "Twitter", "FailedToUpdatePreview", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToUpdatePreview(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToUpdatePreview, exception) { ExceptionCode = "Plugins-Twitter-" + "1E854203", ResourceKey = "FailedToUpdatePreview", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToUpdatePreview", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Inner-exception factory with the code "Plugins-Twitter-8079B15B". Its resource entry is
        /// independent of the one used by the factory above.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "8079B15B", "8079B15B", "Plugins", "Twitter", "FailedToUpdateTheTwitterPreview", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToUpdateTheTwitterPreview(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.FailedToUpdateTheTwitterPreview, exception) { ExceptionCode = "Plugins-Twitter-" + "8079B15B", ResourceKey = "FailedToUpdateTheTwitterPreview", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToUpdateTheTwitterPreview", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Formatting factory. If the localized template refers to a placeholder index above {0},
        /// string.Format throws FormatException, because only one argument is supplied. Resource
        /// templates for this key must therefore use {0} at most.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "FFB1FA88", "FFB1FA88", "Plugins", "Twitter", "FailedToUploadImage", "TwitterPelneRexException")]
        public static TwitterPelneRexException FailedToUploadImage(object arg0) { var result = new TwitterPelneRexException(string.Format(PelneRexExceptions.Twitter.FailedToUploadImage, arg0)) { ExceptionCode = "Plugins-Twitter-" + "FFB1FA88", ResourceKey = "FailedToUploadImage", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = string.Format(PelneRexExceptions.Twitter.ResourceManager.GetString("FailedToUploadImage", System.Globalization.CultureInfo.InvariantCulture), arg0); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Formatting factory keyed "ImageNotFound". arg0 is typed as object, so any value is
        /// accepted and rendered through its ToString or IFormattable formatting under the current
        /// culture.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "16672BB4", "16672BB4", "Plugins", "Twitter", "ImageNotFound", "TwitterPelneRexException")]
        public static TwitterPelneRexException ImageNotFound(object arg0) { var result = new TwitterPelneRexException(string.Format(PelneRexExceptions.Twitter.ImageNotFound, arg0)) { ExceptionCode = "Plugins-Twitter-" + "16672BB4", ResourceKey = "ImageNotFound", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = string.Format(PelneRexExceptions.Twitter.ResourceManager.GetString("ImageNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless. The factory only builds the exception and performs no check on a screen
        /// name itself, so whatever decides that a name is invalid lives with the caller.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "9CB39BB2", "9CB39BB2", "Plugins", "Twitter", "InvalidScreenName", "TwitterPelneRexException")]
        public static TwitterPelneRexException InvalidScreenName() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.InvalidScreenName) { ExceptionCode = "Plugins-Twitter-" + "9CB39BB2", ResourceKey = "InvalidScreenName", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("InvalidScreenName", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless factory with the code "Plugins-Twitter-BE5429B5". The text comes entirely
        /// from the resources, and nothing about the message is passed in.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "BE5429B5", "BE5429B5", "Plugins", "Twitter", "MessageAlreadySent", "TwitterPelneRexException")]
        public static TwitterPelneRexException MessageAlreadySent() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.MessageAlreadySent) { ExceptionCode = "Plugins-Twitter-" + "BE5429B5", ResourceKey = "MessageAlreadySent", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("MessageAlreadySent", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception. The resource text is used as is, and no folder path is
        /// formatted into it; any path detail would have to come from the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "831D2361", "831D2361", "Plugins", "Twitter", "MissingSendQueueRootFolder", "TwitterPelneRexException")]
        public static TwitterPelneRexException MissingSendQueueRootFolder(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.MissingSendQueueRootFolder, exception) { ExceptionCode = "Plugins-Twitter-" + "831D2361", ResourceKey = "MissingSendQueueRootFolder", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("MissingSendQueueRootFolder", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless factory keyed "NoMailMergeHasBeenGeneratedSendingWillBeTerminated". The
        /// long key string must match the resource entry name exactly for the invariant GetString
        /// lookup to find it.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "8AB2D769", "8AB2D769", "Plugins", "Twitter", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "TwitterPelneRexException")]
        public static TwitterPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.NoMailMergeHasBeenGeneratedSendingWillBeTerminated) { ExceptionCode = "Plugins-Twitter-" + "8AB2D769", ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Inner-exception factory with the code "Plugins-Twitter-852B6B62". The same instance
        /// carries both the localized text and, in the non-invariant case, the invariant text.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "852B6B62", "852B6B62", "Plugins", "Twitter", "NoURLShortenedInContent", "TwitterPelneRexException")]
        public static TwitterPelneRexException NoURLShortenedInContent(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.NoURLShortenedInContent, exception) { ExceptionCode = "Plugins-Twitter-" + "852B6B62", ResourceKey = "NoURLShortenedInContent", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("NoURLShortenedInContent", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless. Nothing is formatted into the message, so the missing identifier is not
        /// named in the text produced here.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "96CDDAD8", "96CDDAD8", "Plugins", "Twitter", "OfferContentIDIsMissing", "TwitterPelneRexException")]
        public static TwitterPelneRexException OfferContentIDIsMissing() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.OfferContentIDIsMissing) { ExceptionCode = "Plugins-Twitter-" + "96CDDAD8", ResourceKey = "OfferContentIDIsMissing", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless factory. No limit value is read or formatted into the text here; the
        /// message is the resource string alone.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "148FEA84", "148FEA84", "Plugins", "Twitter", "OverTheDailyLimitForSendingMessages", "TwitterPelneRexException")]
        public static TwitterPelneRexException OverTheDailyLimitForSendingMessages() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.OverTheDailyLimitForSendingMessages) { ExceptionCode = "Plugins-Twitter-" + "148FEA84", ResourceKey = "OverTheDailyLimitForSendingMessages", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("OverTheDailyLimitForSendingMessages", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Formatting factory. The same arg0 fills both templates, so the localized and invariant
        /// messages describe the same value. An invariant template containing no placeholder simply
        /// ignores arg0.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "B8846A9A", "B8846A9A", "Plugins", "Twitter", "SendingCouldNotBeExecuted", "TwitterPelneRexException")]
        public static TwitterPelneRexException SendingCouldNotBeExecuted(object arg0) { var result = new TwitterPelneRexException(string.Format(PelneRexExceptions.Twitter.SendingCouldNotBeExecuted, arg0)) { ExceptionCode = "Plugins-Twitter-" + "B8846A9A", ResourceKey = "SendingCouldNotBeExecuted", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = string.Format(PelneRexExceptions.Twitter.ResourceManager.GetString("SendingCouldNotBeExecuted", System.Globalization.CultureInfo.InvariantCulture), arg0); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless, with no validation of its own: the method returns an exception describing
        /// the rule and does not inspect any tweet ID.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "6C01BF5B", "6C01BF5B", "Plugins", "Twitter", "TheTweetIDContainsInvalidCharacters", "TwitterPelneRexException")]
        public static TwitterPelneRexException TheTweetIDContainsInvalidCharacters() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TheTweetIDContainsInvalidCharacters) { ExceptionCode = "Plugins-Twitter-" + "6C01BF5B", ResourceKey = "TheTweetIDContainsInvalidCharacters", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TheTweetIDContainsInvalidCharacters", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless factory with the code "Plugins-Twitter-9FFF1C14". It is kept separate from
        /// the invalid-characters factory above, so blank and malformed IDs get different codes.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "9FFF1C14", "9FFF1C14", "Plugins", "Twitter", "TheTweetIDMustNotBeBlank", "TwitterPelneRexException")]
        public static TwitterPelneRexException TheTweetIDMustNotBeBlank() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TheTweetIDMustNotBeBlank) { ExceptionCode = "Plugins-Twitter-" + "9FFF1C14", ResourceKey = "TheTweetIDMustNotBeBlank", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TheTweetIDMustNotBeBlank", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception. The message is constant, so repeated failures of the same
        /// kind share one Message and ExceptionCode, and their inner exceptions carry the
        /// differences.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "2A3A2D62", "2A3A2D62", "Plugins", "Twitter", "TheTwitterStreamProcessEncounteredAnError", "TwitterPelneRexException")]
        public static TwitterPelneRexException TheTwitterStreamProcessEncounteredAnError(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TheTwitterStreamProcessEncounteredAnError, exception) { ExceptionCode = "Plugins-Twitter-" + "2A3A2D62", ResourceKey = "TheTwitterStreamProcessEncounteredAnError", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TheTwitterStreamProcessEncounteredAnError", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Inner-exception factory keyed "TwitterFeedWidgetStreamWorkerEncounteredAnError", with
        /// the code "Plugins-Twitter-51C69B68".
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "51C69B68", "51C69B68", "Plugins", "Twitter", "TwitterFeedWidgetStreamWorkerEncounteredAnError", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterFeedWidgetStreamWorkerEncounteredAnError(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TwitterFeedWidgetStreamWorkerEncounteredAnError, exception) { ExceptionCode = "Plugins-Twitter-" + "51C69B68", ResourceKey = "TwitterFeedWidgetStreamWorkerEncounteredAnError", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterFeedWidgetStreamWorkerEncounteredAnError", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Inner-exception factory with its own key and the code "Plugins-Twitter-45C83D27". It is
        /// distinct from the stream-process error above, so the two failure points report different
        /// codes.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "45C83D27", "45C83D27", "Plugins", "Twitter", "TwitterStreamProcessCompletionEncounteredAnError", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterStreamProcessCompletionEncounteredAnError(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TwitterStreamProcessCompletionEncounteredAnError, exception) { ExceptionCode = "Plugins-Twitter-" + "45C83D27", ResourceKey = "TwitterStreamProcessCompletionEncounteredAnError", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterStreamProcessCompletionEncounteredAnError", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless. No template or type information is passed in, so the message cannot name
        /// the type that was found or the type that was expected.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "62EAD4E6", "62EAD4E6", "Plugins", "Twitter", "TwitterTemplateIsNotOfTheCorrectType", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterTemplateIsNotOfTheCorrectType() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TwitterTemplateIsNotOfTheCorrectType) { ExceptionCode = "Plugins-Twitter-" + "62EAD4E6", ResourceKey = "TwitterTemplateIsNotOfTheCorrectType", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless factory; the username itself is not included in the message. Together with
        /// the blank and length factories below, each username rule has its own key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "8244C010", "8244C010", "Plugins", "Twitter", "TwitterUsernameIsNotValid", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterUsernameIsNotValid() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TwitterUsernameIsNotValid) { ExceptionCode = "Plugins-Twitter-" + "8244C010", ResourceKey = "TwitterUsernameIsNotValid", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterUsernameIsNotValid", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless factory with the code "Plugins-Twitter-E98B019E". It performs no blank
        /// check itself; the caller decides when to use it.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "E98B019E", "E98B019E", "Plugins", "Twitter", "TwitterUsernameMustNotBeBlank", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterUsernameMustNotBeBlank() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TwitterUsernameMustNotBeBlank) { ExceptionCode = "Plugins-Twitter-" + "E98B019E", ResourceKey = "TwitterUsernameMustNotBeBlank", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterUsernameMustNotBeBlank", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Parameterless. The number 15 appears only in the method name and the resource key. No
        /// length is compared or formatted here, so changing the limit means changing the resource
        /// text and this name together with the caller's check.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "978FFFB5", "978FFFB5", "Plugins", "Twitter", "TwitterUsernameMustNotExceed15Characters", "TwitterPelneRexException")]
        public static TwitterPelneRexException TwitterUsernameMustNotExceed15Characters() { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.TwitterUsernameMustNotExceed15Characters) { ExceptionCode = "Plugins-Twitter-" + "978FFFB5", ResourceKey = "TwitterUsernameMustNotExceed15Characters", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("TwitterUsernameMustNotExceed15Characters", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
        /// <summary>
        /// Wraps the inner exception under the code "Plugins-Twitter-6323A129". Like every
        /// catalogue factory, it finishes by returning the AddMetadata result after all properties
        /// are assigned.
        /// </summary>
        [ExceptionDisplay("Plugins-Twitter-" + "6323A129", "6323A129", "Plugins", "Twitter", "WidgetFailedToConnectToTheTwitterStream", "TwitterPelneRexException")]
        public static TwitterPelneRexException WidgetFailedToConnectToTheTwitterStream(Exception exception) { var result = new TwitterPelneRexException(PelneRexExceptions.Twitter.WidgetFailedToConnectToTheTwitterStream, exception) { ExceptionCode = "Plugins-Twitter-" + "6323A129", ResourceKey = "WidgetFailedToConnectToTheTwitterStream", ResourceFileName = "Twitter", ResourceGroupName = "Plugins" }; if (!PelneRexExceptions.Twitter.Culture.IsInvariantUICulture()) result.InvariantMessage = PelneRexExceptions.Twitter.ResourceManager.GetString("WidgetFailedToConnectToTheTwitterStream", System.Globalization.CultureInfo.InvariantCulture); return result.AddMetadata<TwitterPelneRexException>(); }
    }
}
