/*
 * Builds user-facing exceptions for the Interactions area. Each one carries a localized message
 * plus the resource coordinates (group, file, key) and a code that identify which message it is.
 * Every named factory follows the same path: read the message template from the
 * UserExceptions.Interactions resource accessor, fill in any arguments with string.Format, and
 * create the exception while an object initializer overwrites the constructor's default code and
 * key. When the accessor's culture is not the invariant UI culture, the factory also stores an
 * invariant-culture copy of the text, then returns the result of AddMetadata. The ExceptionDisplay
 * attribute on each factory repeats the code and key that the body assigns, so the two must be
 * edited together.
 */
namespace PelneRex.Shared.Exceptions
{
    using System;
    using PelneRex.Shared.Exceptions.Globalization;

    /// <summary>
    /// Shared-group exception type. Its three constructors give every instance the same fallback
    /// coordinates, and the named factories below replace the code and resource key with their own.
    /// </summary>
    public class InteractionsUserException : UserException
    {
        /// <summary>
        /// The parameterless form leaves the message to the base class and stamps the generic
        /// DynamicMessage key and the fallback code. An instance built this way carries the same
        /// code as one made through WithMessage.
        /// </summary>
        public InteractionsUserException() : base()
        {
            ResourceFileName = "Interactions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Interactions-0000000";
        }
        
        /// <summary>
        /// Passes the caller's text to the base exception unchanged. The code and key assigned here
        /// remain only if nothing replaces them afterward, as is the case in WithMessage.
        /// </summary>
        public InteractionsUserException(string message) : base(message)
        {
            ResourceFileName = "Interactions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Interactions-0000000";
        }
        
        /// <summary>
        /// Keeps the caller's exception as the inner cause while applying the same fallback
        /// coordinates as the other two constructors. These four assignments are written out in
        /// each constructor, so a change to the defaults must be made in all three.
        /// </summary>
        public InteractionsUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Interactions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Interactions-0000000";
        }

        /// <summary>
        /// The attribute arguments line up as full code, the suffix after the last dash, group,
        /// resource file, a name and the class name. Here the name argument is WithMessage, while
        /// the instance itself keeps DynamicMessage as its ResourceKey.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-0000000", "0000000", "Shared", "Interactions", "WithMessage", "InteractionsUserException")]
        public static InteractionsUserException WithMessage(string message)
        {
            // Free-text path: the caller's message is used as is, with no resource lookup and no
            // InvariantMessage assignment. The fallback code and DynamicMessage key from the
            // constructor stay on the returned instance.
            return new InteractionsUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument WithMessage but also records an inner exception. It carries no
        /// ExceptionDisplay attribute of its own, unlike the other public factories.
        /// </summary>
        public static InteractionsUserException WithMessage(string message, Exception exception)
        {
            // The wrapped exception reaches the base class through the constructor, and
            // AddMetadata runs only after the object is fully built.
            return new InteractionsUserException(message, exception).AddMetadata();
        }
        
        /// <summary>
        /// The code is the group, file and suffix joined by dashes: "Shared" + "-" + "Interactions"
        /// + "-" + "D455F38C" gives "Shared-Interactions-D455F38C", the same string the body
        /// assigns below.
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-D455F38C", "D455F38C", "Shared", "Interactions", "AddingThisAssetWouldCreateCircularReference", "InteractionsUserException")]
        public static InteractionsUserException AddingThisAssetWouldCreateCircularReference()
        {
            // Reading the resource property yields the text for the culture the
            // UserExceptions.Interactions accessor is set to. That text becomes the exception's
            // Message.
            var message = UserExceptions.Interactions.AddingThisAssetWouldCreateCircularReference;
            // The object initializer runs after the constructor body, so the DynamicMessage key
            // and fallback code set there are replaced by this factory's key and code.
            // ResourceFileName and ResourceGroupName are reassigned to the values they already
            // held.
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-D455F38C", ResourceKey = "AddingThisAssetWouldCreateCircularReference", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            // The invariant copy is fetched only when the accessor's culture differs from the
            // invariant UI culture. When they match, Message already holds invariant text and this
            // method leaves InvariantMessage untouched.
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture argument reads the invariant text,
                // whatever the current UI culture.
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("AddingThisAssetWouldCreateCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called on the finished instance, so it sees the final code and key
            // rather than the constructor defaults. Its return value, typed as this class, is what
            // callers receive and throw.
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-62679CCE", "62679CCE", "Shared", "Interactions", "AnObjectCannotBeEmbeddedInItself", "InteractionsUserException")]
        public static InteractionsUserException AnObjectCannotBeEmbeddedInItself()
        {
            // Parameterless factory: the message is the raw resource string, so its text is used
            // exactly as stored, with no formatting pass.
            var message = UserExceptions.Interactions.AnObjectCannotBeEmbeddedInItself;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-62679CCE", ResourceKey = "AnObjectCannotBeEmbeddedInItself", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key has no invariant entry. In
                // that case InvariantMessage ends up null for this factory, without an exception.
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("AnObjectCannotBeEmbeddedInItself", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-6A993988", "6A993988", "Shared", "Interactions", "AttributeIsNotOfAValidTypeToAddToOffer", "InteractionsUserException")]
        public static InteractionsUserException AttributeIsNotOfAValidTypeToAddToOffer()
        {
            var message = UserExceptions.Interactions.AttributeIsNotOfAValidTypeToAddToOffer;
            // The key string in this initializer must match the resource property read on the line
            // above and the name passed to GetString below. The three lookups are independent, and
            // nothing checks that they agree.
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-6A993988", ResourceKey = "AttributeIsNotOfAValidTypeToAddToOffer", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("AttributeIsNotOfAValidTypeToAddToOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-B6289603", "B6289603", "Shared", "Interactions", "BroadcastWasUnableToStartAfterConnectionValidationTestsFailed", "InteractionsUserException")]
        public static InteractionsUserException BroadcastWasUnableToStartAfterConnectionValidationTestsFailed()
        {
            // Another fixed-text factory. Only the resource name, code suffix and key differ from
            // the previous ones; the control flow is identical.
            var message = UserExceptions.Interactions.BroadcastWasUnableToStartAfterConnectionValidationTestsFailed;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-B6289603", ResourceKey = "BroadcastWasUnableToStartAfterConnectionValidationTestsFailed", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("BroadcastWasUnableToStartAfterConnectionValidationTestsFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        /// <summary>
        /// Two-argument factory: arg0 fills placeholder {0} and arg1 fills {1}. With a template "x
        /// {0} y {1}", calling it with 5 and 7 produces "x 5 y 7".
        /// </summary>
        [ExceptionDisplay("Shared-Interactions-5F1C4483", "5F1C4483", "Shared", "Interactions", "CannotBeAddedAsAChildActivityOf", "InteractionsUserException")]
        public static InteractionsUserException CannotBeAddedAsAChildActivityOf(object arg0, object arg1)
        {
            // string.Format turns each argument into text through its ToString, and a null
            // argument becomes an empty string rather than an error. A template that references an
            // index above {1} throws FormatException here, before any exception object exists.
            var message = string.Format(UserExceptions.Interactions.CannotBeAddedAsAChildActivityOf, arg0, arg1);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-5F1C4483", ResourceKey = "CannotBeAddedAsAChildActivityOf", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // The same two arguments are formatted into the invariant template, so Message and
                // InvariantMessage carry identical values in different languages. If GetString
                // returns null here, string.Format throws ArgumentNullException instead of
                // returning the user exception.
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("CannotBeAddedAsAChildActivityOf", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-CB079450", "CB079450", "Shared", "Interactions", "ConfigSettingIsMissing", "InteractionsUserException")]
        public static InteractionsUserException ConfigSettingIsMissing(object arg0)
        {
            // One-argument factory: only {0} has a value, so any template used here may reference
            // that single placeholder and no other.
            var message = string.Format(UserExceptions.Interactions.ConfigSettingIsMissing, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-CB079450", ResourceKey = "ConfigSettingIsMissing", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // Formatting is applied after the invariant lookup, mirroring the localized path
                // above so the two messages differ only in language.
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("ConfigSettingIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-4856C94D", "4856C94D", "Shared", "Interactions", "ConfigSettingIsMissingValue", "InteractionsUserException")]
        public static InteractionsUserException ConfigSettingIsMissingValue(object arg0)
        {
            // Same shape as ConfigSettingIsMissing but reads its own resource key and carries a
            // distinct code, so callers can tell the two cases apart by ExceptionCode.
            var message = string.Format(UserExceptions.Interactions.ConfigSettingIsMissingValue, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-4856C94D", ResourceKey = "ConfigSettingIsMissingValue", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("ConfigSettingIsMissingValue", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-7DC1427B", "7DC1427B", "Shared", "Interactions", "ContentIsNotFileImage", "InteractionsUserException")]
        public static InteractionsUserException ContentIsNotFileImage()
        {
            // Fixed-text factory: no arguments reach the message, so the resource string is the
            // whole text.
            var message = UserExceptions.Interactions.ContentIsNotFileImage;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-7DC1427B", ResourceKey = "ContentIsNotFileImage", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("ContentIsNotFileImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-59116F79", "59116F79", "Shared", "Interactions", "ContentManagementConnectorMissingForEmbeddedContent", "InteractionsUserException")]
        public static InteractionsUserException ContentManagementConnectorMissingForEmbeddedContent(object arg0)
        {
            // arg0 is formatted into the localized template; its ToString result is what appears
            // in the message.
            var message = string.Format(UserExceptions.Interactions.ContentManagementConnectorMissingForEmbeddedContent, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-59116F79", ResourceKey = "ContentManagementConnectorMissingForEmbeddedContent", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same arg0 value as the localized one above,
                // so both messages agree on the inserted text.
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("ContentManagementConnectorMissingForEmbeddedContent", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-25134B1B", "25134B1B", "Shared", "Interactions", "ContentManagementConnectorMissingForEmbeddedImage", "InteractionsUserException")]
        public static InteractionsUserException ContentManagementConnectorMissingForEmbeddedImage(object arg0)
        {
            // Mirrors the factory just above with a different resource key and code, and the same
            // single-argument formatting.
            var message = string.Format(UserExceptions.Interactions.ContentManagementConnectorMissingForEmbeddedImage, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-25134B1B", ResourceKey = "ContentManagementConnectorMissingForEmbeddedImage", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("ContentManagementConnectorMissingForEmbeddedImage", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-2EAD14C5", "2EAD14C5", "Shared", "Interactions", "DataflowNotFound", "InteractionsUserException")]
        public static InteractionsUserException DataflowNotFound()
        {
            // Fixed-text factory. Like the other parameterless factories, it yields the same
            // Message for every call under a given culture.
            var message = UserExceptions.Interactions.DataflowNotFound;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-2EAD14C5", ResourceKey = "DataflowNotFound", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("DataflowNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-59B2204F", "59B2204F", "Shared", "Interactions", "EmbeddedMessageHasNotBeenEnabled", "InteractionsUserException")]
        public static InteractionsUserException EmbeddedMessageHasNotBeenEnabled()
        {
            // The message comes straight from the resource property, with no placeholders filled.
            var message = UserExceptions.Interactions.EmbeddedMessageHasNotBeenEnabled;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-59B2204F", ResourceKey = "EmbeddedMessageHasNotBeenEnabled", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("EmbeddedMessageHasNotBeenEnabled", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-2D43C3D9", "2D43C3D9", "Shared", "Interactions", "EmbeddingThisContentWillCauseCircularReference", "InteractionsUserException")]
        public static InteractionsUserException EmbeddingThisContentWillCauseCircularReference()
        {
            // This factory and the next one differ only in resource key and code, so ExceptionCode
            // is what distinguishes them for callers.
            var message = UserExceptions.Interactions.EmbeddingThisContentWillCauseCircularReference;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-2D43C3D9", ResourceKey = "EmbeddingThisContentWillCauseCircularReference", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("EmbeddingThisContentWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-FF659F38", "FF659F38", "Shared", "Interactions", "EmbeddingThisLinkWillCauseCircularReference", "InteractionsUserException")]
        public static InteractionsUserException EmbeddingThisLinkWillCauseCircularReference()
        {
            // Reads its own resource entry, separate from the factory above, so editing one
            // message text leaves the other as it is.
            var message = UserExceptions.Interactions.EmbeddingThisLinkWillCauseCircularReference;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-FF659F38", ResourceKey = "EmbeddingThisLinkWillCauseCircularReference", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("EmbeddingThisLinkWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-A6C4A329", "A6C4A329", "Shared", "Interactions", "FileNotFound", "InteractionsUserException")]
        public static InteractionsUserException FileNotFound(object arg0)
        {
            // Single-argument factory: arg0 is inserted into {0} of the localized template.
            var message = string.Format(UserExceptions.Interactions.FileNotFound, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-A6C4A329", ResourceKey = "FileNotFound", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // The invariant path formats the same arg0, so logs that use InvariantMessage show
                // the same inserted value as the user-facing Message.
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("FileNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-2E3BCC8D", "2E3BCC8D", "Shared", "Interactions", "ImageContentNotFoundInFileSystem", "InteractionsUserException")]
        public static InteractionsUserException ImageContentNotFoundInFileSystem()
        {
            // Fixed-text factory with its own key and code, following the same four steps as the
            // others.
            var message = UserExceptions.Interactions.ImageContentNotFoundInFileSystem;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-2E3BCC8D", ResourceKey = "ImageContentNotFoundInFileSystem", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("ImageContentNotFoundInFileSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-D5E30CBA", "D5E30CBA", "Shared", "Interactions", "LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases", "InteractionsUserException")]
        public static InteractionsUserException LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases(object arg0)
        {
            // The key string here is long, and the same literal appears in the attribute, the
            // initializer and the GetString call, so all of them must stay identical.
            var message = string.Format(UserExceptions.Interactions.LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-D5E30CBA", ResourceKey = "LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // With an invariant culture on the accessor this line is skipped, and the
                // formatted Message is the only copy of the text.
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-55DC9B44", "55DC9B44", "Shared", "Interactions", "MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets", "InteractionsUserException")]
        public static InteractionsUserException MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets()
        {
            // Fixed-text factory: the resource property is read once, and that single string
            // becomes the message.
            var message = UserExceptions.Interactions.MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-55DC9B44", ResourceKey = "MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-FCC3561F", "FCC3561F", "Shared", "Interactions", "MessageListHasNotBeenEnabled", "InteractionsUserException")]
        public static InteractionsUserException MessageListHasNotBeenEnabled(object arg0)
        {
            // arg0 is the only value formatted into the template, and the invariant copy below
            // receives it too.
            var message = string.Format(UserExceptions.Interactions.MessageListHasNotBeenEnabled, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-FCC3561F", ResourceKey = "MessageListHasNotBeenEnabled", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("MessageListHasNotBeenEnabled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-448B91D2", "448B91D2", "Shared", "Interactions", "NoInboundMembershipFilterHasBeenConfigured", "InteractionsUserException")]
        public static InteractionsUserException NoInboundMembershipFilterHasBeenConfigured()
        {
            // Fixed-text factory. No argument is accepted, so any detail about the situation has
            // to come from the resource text itself.
            var message = UserExceptions.Interactions.NoInboundMembershipFilterHasBeenConfigured;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-448B91D2", ResourceKey = "NoInboundMembershipFilterHasBeenConfigured", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("NoInboundMembershipFilterHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-17DE2CAF", "17DE2CAF", "Shared", "Interactions", "NoPublishLocationHasBeenConfigured", "InteractionsUserException")]
        public static InteractionsUserException NoPublishLocationHasBeenConfigured()
        {
            // Reads its message from the resource property named the same as the method, as every
            // named factory in this class does.
            var message = UserExceptions.Interactions.NoPublishLocationHasBeenConfigured;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-17DE2CAF", ResourceKey = "NoPublishLocationHasBeenConfigured", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("NoPublishLocationHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-799C4E71", "799C4E71", "Shared", "Interactions", "OfferDoesNotContainEmailContent", "InteractionsUserException")]
        public static InteractionsUserException OfferDoesNotContainEmailContent()
        {
            // Fixed-text factory with its own code suffix. The attribute above repeats that suffix
            // separately from the full code.
            var message = UserExceptions.Interactions.OfferDoesNotContainEmailContent;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-799C4E71", ResourceKey = "OfferDoesNotContainEmailContent", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("OfferDoesNotContainEmailContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-259ED495", "259ED495", "Shared", "Interactions", "OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities", "InteractionsUserException")]
        public static InteractionsUserException OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities()
        {
            // The message is taken unformatted, so braces in the resource text would appear
            // literally.
            var message = UserExceptions.Interactions.OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-259ED495", ResourceKey = "OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-E2D0F6B9", "E2D0F6B9", "Shared", "Interactions", "PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress", "InteractionsUserException")]
        public static InteractionsUserException PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress()
        {
            // Fixed-text factory with no arguments; the whole message comes from the resource
            // entry.
            var message = UserExceptions.Interactions.PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-E2D0F6B9", ResourceKey = "PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-5C5B4DA4", "5C5B4DA4", "Shared", "Interactions", "SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed", "InteractionsUserException")]
        public static InteractionsUserException SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed()
        {
            // Same fixed-text pattern. The long resource key appears three times in the body and
            // once in the attribute.
            var message = UserExceptions.Interactions.SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-5C5B4DA4", ResourceKey = "SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-AA0F65D2", "AA0F65D2", "Shared", "Interactions", "SuppressionTableConfigurationParameterIsMissing", "InteractionsUserException")]
        public static InteractionsUserException SuppressionTableConfigurationParameterIsMissing(object arg0)
        {
            // arg0 fills {0} of the template, and a template with more placeholders than that
            // throws FormatException at this line.
            var message = string.Format(UserExceptions.Interactions.SuppressionTableConfigurationParameterIsMissing, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-AA0F65D2", ResourceKey = "SuppressionTableConfigurationParameterIsMissing", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("SuppressionTableConfigurationParameterIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-75507AA5", "75507AA5", "Shared", "Interactions", "TemplateNamedAlreadyExists", "InteractionsUserException")]
        public static InteractionsUserException TemplateNamedAlreadyExists(object arg0)
        {
            // Single-argument factory: with a template "x {0} y", passing 5 gives "x 5 y" in
            // Message, and the invariant template receives the same 5.
            var message = string.Format(UserExceptions.Interactions.TemplateNamedAlreadyExists, arg0);
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-75507AA5", ResourceKey = "TemplateNamedAlreadyExists", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString("TemplateNamedAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-Interactions-F06E7851", "F06E7851", "Shared", "Interactions", "ValueListsCanOnlyBeUsedWithStringDataType", "InteractionsUserException")]
        public static InteractionsUserException ValueListsCanOnlyBeUsedWithStringDataType()
        {
            // Final fixed-text factory. Like the others, it sets the code and key through the
            // initializer so AddMetadata below sees them.
            var message = UserExceptions.Interactions.ValueListsCanOnlyBeUsedWithStringDataType;
            var ex = new InteractionsUserException(message) { ExceptionCode = "Shared-Interactions-F06E7851", ResourceKey = "ValueListsCanOnlyBeUsedWithStringDataType", ResourceFileName = "Interactions", ResourceGroupName = "Shared" };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString("ValueListsCanOnlyBeUsedWithStringDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The instance is returned rather than thrown, so the caller decides where to throw
            // it.
            return ex.AddMetadata();
        }
    }
}
