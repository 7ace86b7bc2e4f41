/*
 * Builds user-facing exceptions for interaction errors, each tagged with an exception code, a
 * resource group, a resource file and a resource key. The constructors give every instance generic
 * defaults. The static factories then override the code and key in an object initializer and take
 * the message from the localized Interactions resources. When the resource culture is not
 * invariant, they also store an invariant-culture rendering in InvariantMessage, and parameterized
 * factories format both texts with the same arguments. Each factory returns the result of
 * AddMetadata, so callers get an exception that is fully tagged but not yet thrown.
 */
using PelneRex.Shared.Exceptions.Globalization;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using Newtonsoft.Json;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Derives from UserException, so the message given to each constructor goes to the base type.
    /// The four resource fields set in this class record which group, file and key the text belongs
    /// to, and which code identifies it.
    /// </summary>
    public class InteractionsUserException : UserException
    {
        /// <summary>
        /// Parameterless constructor: no message reaches the base type, so only the default tagging
        /// below applies. This is the same DynamicMessage key and 0000000 code that both
        /// WithMessage overloads keep for caller-supplied text.
        /// </summary>
        public InteractionsUserException()
        {
            // The same four assignments appear in all three constructors. Changing a default means
            // editing each constructor, or instances would be tagged differently depending on
            // which overload built them.
            this.ResourceFileName = @"Interactions";
            // The group name Shared is also the first part of every exception code in this class,
            // as in Shared-Interactions-0000000.
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            // This generic code stays on the exception only when no factory initializer replaces
            // it. That happens in the WithMessage overloads and when a constructor is called
            // directly.
            this.ExceptionCode = @"Shared-Interactions-0000000";
        }
        /// <summary>
        /// Passes the message to UserException once. The factories call this overload with text
        /// that is already localized and formatted, and their initializers afterwards change only
        /// the tagging fields.
        /// </summary>
        public InteractionsUserException(string message) : base(message)
        {
            this.ResourceFileName = @"Interactions";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Interactions-0000000";
        }
        /// <summary>
        /// Keeps the wrapped exception as the inner exception through the base constructor. In this
        /// class only the two-argument WithMessage calls it.
        /// </summary>
        public InteractionsUserException(string message, global::System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = @"Interactions";
            this.ResourceGroupName = @"Shared";
            // A wrapped failure gets the same generic key as a plain message, so ResourceKey alone
            // cannot tell the two apart; the inner exception can.
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Interactions-0000000";
        }
        /// <summary>
        /// Every attribute here uses the same argument layout: full code, trailing part, group,
        /// file, member name, class name. The full code is group, file and trailing part joined by
        /// hyphens, so Shared plus Interactions plus 0000000 gives Shared-Interactions-0000000.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-0000000", @"0000000", @"Shared", @"Interactions", @"WithMessage", @"InteractionsUserException")]
        public static InteractionsUserException WithMessage(string message)
        {
            // No resource lookup happens: the caller's text becomes the message unchanged and
            // InvariantMessage is not set. The constructor defaults keep ResourceKey at
            // DynamicMessage even though the attribute names the member WithMessage.
            return new InteractionsUserException(message).AddMetadata();
        }
        /// <summary>
        /// Wrapping overload: the exception argument becomes the inner exception, and the tagging
        /// is the same generic set as in the single-argument form.
        /// </summary>
        public static InteractionsUserException WithMessage(string message, global::System.Exception exception)
        {
            // AddMetadata is applied here too, so wrapped and plain messages go through the same
            // final step before reaching the caller.
            return new InteractionsUserException(message, exception).AddMetadata();
        }
        /// <summary>
        /// The first attribute argument must match the ExceptionCode in the initializer below, and
        /// the fifth must match the ResourceKey. They are kept in step by hand, so renaming a
        /// resource entry means editing the attribute, the initializer, the property access and the
        /// invariant lookup string together.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-D455F38C", @"D455F38C", @"Shared", @"Interactions", @"AddingThisAssetWouldCreateCircularReference", @"InteractionsUserException")]
        public static InteractionsUserException AddingThisAssetWouldCreateCircularReference()
        {
            // Object initializers run after the constructor body, so the code and key set here
            // replace the generic defaults. ResourceFileName and ResourceGroupName are written
            // again with the values the constructor already gave them.
            var exception = new InteractionsUserException(UserExceptions.Interactions.AddingThisAssetWouldCreateCircularReference) {
                ExceptionCode = @"Shared-Interactions-D455F38C",
                ResourceKey = @"AddingThisAssetWouldCreateCircularReference",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            // The second lookup happens only when the check on the Interactions resource Culture
            // reports a non-invariant culture. Otherwise InvariantMessage keeps whatever default
            // the base type holds, and no extra resource read takes place.
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // Reads the same key straight from the ResourceManager with
                // CultureInfo.InvariantCulture, so the stored copy is the neutral-resource text
                // whatever language the main message used. GetString returns null for an absent
                // key, which would leave InvariantMessage null.
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"AddingThisAssetWouldCreateCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the code, the keys and the optional invariant text
            // are assigned. Its return value is what the caller receives.
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-62679CCE", @"62679CCE", @"Shared", @"Interactions", @"AnObjectCannotBeEmbeddedInItself", @"InteractionsUserException")]
        public static InteractionsUserException AnObjectCannotBeEmbeddedInItself()
        {
            // The resource text is used without string.Format, so any braces in it appear
            // literally and are not treated as placeholders.
            var exception = new InteractionsUserException(UserExceptions.Interactions.AnObjectCannotBeEmbeddedInItself) {
                ExceptionCode = @"Shared-Interactions-62679CCE",
                ResourceKey = @"AnObjectCannotBeEmbeddedInItself",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            // Culture is read again on every call because it is a static property access. Changing
            // it between calls changes whether later exceptions carry an invariant copy.
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"AnObjectCannotBeEmbeddedInItself", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// The key literal in the invariant lookup must match the resource property name used for
        /// the message; if they diverge, the two texts come from different entries.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-6A993988", @"6A993988", @"Shared", @"Interactions", @"AttributeIsNotOfAValidTypeToAddToOffer", @"InteractionsUserException")]
        public static InteractionsUserException AttributeIsNotOfAValidTypeToAddToOffer()
        {
            var exception = new InteractionsUserException(UserExceptions.Interactions.AttributeIsNotOfAValidTypeToAddToOffer) {
                ExceptionCode = @"Shared-Interactions-6A993988",
                ResourceKey = @"AttributeIsNotOfAValidTypeToAddToOffer",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"AttributeIsNotOfAValidTypeToAddToOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Same closing step as the other factories: the exception is returned, not thrown, so
            // the caller decides where the throw happens.
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-B6289603", @"B6289603", @"Shared", @"Interactions", @"BroadcastWasUnableToStartAfterConnectionValidationTestsFailed", @"InteractionsUserException")]
        public static InteractionsUserException BroadcastWasUnableToStartAfterConnectionValidationTestsFailed()
        {
            // Fixed text: the message says nothing about which connection validation test failed,
            // because it depends only on the resource entry.
            var exception = new InteractionsUserException(UserExceptions.Interactions.BroadcastWasUnableToStartAfterConnectionValidationTestsFailed) {
                ExceptionCode = @"Shared-Interactions-B6289603",
                ResourceKey = @"BroadcastWasUnableToStartAfterConnectionValidationTestsFailed",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"BroadcastWasUnableToStartAfterConnectionValidationTestsFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Two-argument factory: arg0 and arg1 fill the placeholders {0} and {1} by position, so a
        /// translation can reorder them in its text without any change to this call.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-5F1C4483", @"5F1C4483", @"Shared", @"Interactions", @"CannotBeAddedAsAChildActivityOf", @"InteractionsUserException")]
        public static InteractionsUserException CannotBeAddedAsAChildActivityOf(object arg0, object arg1)
        {
            // Passing ("A", "B") puts A wherever {0} appears in the resource text and B wherever
            // {1} appears. Repeated placeholders repeat the value, and an unused placeholder index
            // simply drops that argument.
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.CannotBeAddedAsAChildActivityOf, arg0, arg1)) {
                ExceptionCode = @"Shared-Interactions-5F1C4483",
                ResourceKey = @"CannotBeAddedAsAChildActivityOf",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            // Both the localized and the invariant texts are built from the same argument pair, so
            // the two renderings describe the same objects.
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // string.Format without a format provider uses the current culture, so a numeric
                // or date argument appears in current-culture form even inside InvariantMessage.
                // If GetString returned null here, string.Format would throw ArgumentNullException
                // before the exception object is returned.
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"CannotBeAddedAsAChildActivityOf", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// arg0 is typed object, so any value is accepted. string.Format calls its ToString, and a
        /// null arg0 becomes an empty string rather than causing a throw.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-CB079450", @"CB079450", @"Shared", @"Interactions", @"ConfigSettingIsMissing", @"InteractionsUserException")]
        public static InteractionsUserException ConfigSettingIsMissing(object arg0)
        {
            // The resource property supplies the template and string.Format fills {0}; the result
            // becomes Message before the initializer sets the code.
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.ConfigSettingIsMissing, arg0)) {
                ExceptionCode = @"Shared-Interactions-CB079450",
                ResourceKey = @"ConfigSettingIsMissing",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"ConfigSettingIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Companion to ConfigSettingIsMissing, with its own code and resource entry. Which factory
        /// the caller picks decides both the text and the code the user sees, though both take one
        /// argument.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-4856C94D", @"4856C94D", @"Shared", @"Interactions", @"ConfigSettingIsMissingValue", @"InteractionsUserException")]
        public static InteractionsUserException ConfigSettingIsMissingValue(object arg0)
        {
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.ConfigSettingIsMissingValue, arg0)) {
                ExceptionCode = @"Shared-Interactions-4856C94D",
                ResourceKey = @"ConfigSettingIsMissingValue",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0 as the localized one, so
                // both texts name the same setting value.
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"ConfigSettingIsMissingValue", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-7DC1427B", @"7DC1427B", @"Shared", @"Interactions", @"ContentIsNotFileImage", @"InteractionsUserException")]
        public static InteractionsUserException ContentIsNotFileImage()
        {
            // Fixed-text factory: nothing about the offending content goes into the message, so
            // callers needing detail must log it separately or use WithMessage.
            var exception = new InteractionsUserException(UserExceptions.Interactions.ContentIsNotFileImage) {
                ExceptionCode = @"Shared-Interactions-7DC1427B",
                ResourceKey = @"ContentIsNotFileImage",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"ContentIsNotFileImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// arg0 is inserted into the embedded-content message. The factory that follows has the
        /// same one-argument shape but uses a different key and code for embedded images.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-59116F79", @"59116F79", @"Shared", @"Interactions", @"ContentManagementConnectorMissingForEmbeddedContent", @"InteractionsUserException")]
        public static InteractionsUserException ContentManagementConnectorMissingForEmbeddedContent(object arg0)
        {
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.ContentManagementConnectorMissingForEmbeddedContent, arg0)) {
                ExceptionCode = @"Shared-Interactions-59116F79",
                ResourceKey = @"ContentManagementConnectorMissingForEmbeddedContent",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"ContentManagementConnectorMissingForEmbeddedContent", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-25134B1B", @"25134B1B", @"Shared", @"Interactions", @"ContentManagementConnectorMissingForEmbeddedImage", @"InteractionsUserException")]
        public static InteractionsUserException ContentManagementConnectorMissingForEmbeddedImage(object arg0)
        {
            // Only the resource key and code separate this from the embedded-content factory
            // above. A handler matching on ExceptionCode can tell them apart even when the texts
            // are similar.
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.ContentManagementConnectorMissingForEmbeddedImage, arg0)) {
                ExceptionCode = @"Shared-Interactions-25134B1B",
                ResourceKey = @"ContentManagementConnectorMissingForEmbeddedImage",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"ContentManagementConnectorMissingForEmbeddedImage", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-2EAD14C5", @"2EAD14C5", @"Shared", @"Interactions", @"DataflowNotFound", @"InteractionsUserException")]
        public static InteractionsUserException DataflowNotFound()
        {
            // No arguments: the message cannot identify which dataflow was looked up, only that
            // the lookup failed.
            var exception = new InteractionsUserException(UserExceptions.Interactions.DataflowNotFound) {
                ExceptionCode = @"Shared-Interactions-2EAD14C5",
                ResourceKey = @"DataflowNotFound",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"DataflowNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-59B2204F", @"59B2204F", @"Shared", @"Interactions", @"EmbeddedMessageHasNotBeenEnabled", @"InteractionsUserException")]
        public static InteractionsUserException EmbeddedMessageHasNotBeenEnabled()
        {
            // Has no argument, unlike MessageListHasNotBeenEnabled further down, which formats one
            // caller value into its text.
            var exception = new InteractionsUserException(UserExceptions.Interactions.EmbeddedMessageHasNotBeenEnabled) {
                ExceptionCode = @"Shared-Interactions-59B2204F",
                ResourceKey = @"EmbeddedMessageHasNotBeenEnabled",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"EmbeddedMessageHasNotBeenEnabled", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-2D43C3D9", @"2D43C3D9", @"Shared", @"Interactions", @"EmbeddingThisContentWillCauseCircularReference", @"InteractionsUserException")]
        public static InteractionsUserException EmbeddingThisContentWillCauseCircularReference()
        {
            // The content and link variants are separate factories with separate codes, so
            // code-based handling can distinguish them although both report a circular reference.
            var exception = new InteractionsUserException(UserExceptions.Interactions.EmbeddingThisContentWillCauseCircularReference) {
                ExceptionCode = @"Shared-Interactions-2D43C3D9",
                ResourceKey = @"EmbeddingThisContentWillCauseCircularReference",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"EmbeddingThisContentWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-FF659F38", @"FF659F38", @"Shared", @"Interactions", @"EmbeddingThisLinkWillCauseCircularReference", @"InteractionsUserException")]
        public static InteractionsUserException EmbeddingThisLinkWillCauseCircularReference()
        {
            // Like the other parameterless factories, this builds a fresh exception on each call;
            // nothing is cached or shared between calls.
            var exception = new InteractionsUserException(UserExceptions.Interactions.EmbeddingThisLinkWillCauseCircularReference) {
                ExceptionCode = @"Shared-Interactions-FF659F38",
                ResourceKey = @"EmbeddingThisLinkWillCauseCircularReference",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"EmbeddingThisLinkWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// If the resource text lacks a {0} placeholder, string.Format ignores arg0. If it holds a
        /// higher index such as {1}, string.Format throws FormatException, because only one
        /// argument is supplied.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-A6C4A329", @"A6C4A329", @"Shared", @"Interactions", @"FileNotFound", @"InteractionsUserException")]
        public static InteractionsUserException FileNotFound(object arg0)
        {
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.FileNotFound, arg0)) {
                ExceptionCode = @"Shared-Interactions-A6C4A329",
                ResourceKey = @"FileNotFound",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"FileNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-2E3BCC8D", @"2E3BCC8D", @"Shared", @"Interactions", @"ImageContentNotFoundInFileSystem", @"InteractionsUserException")]
        public static InteractionsUserException ImageContentNotFoundInFileSystem()
        {
            // No file name is carried here, unlike FileNotFound above, which takes the missing
            // item as arg0.
            var exception = new InteractionsUserException(UserExceptions.Interactions.ImageContentNotFoundInFileSystem) {
                ExceptionCode = @"Shared-Interactions-2E3BCC8D",
                ResourceKey = @"ImageContentNotFoundInFileSystem",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"ImageContentNotFoundInFileSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// The long key appears in five places: the attribute, the resource property, the
        /// initializer's ResourceKey, the invariant lookup and the method name. Nothing in this
        /// method ties them together except matching text.
        /// </summary>
        [ExceptionDisplay(@"Shared-Interactions-D5E30CBA", @"D5E30CBA", @"Shared", @"Interactions", @"LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases", @"InteractionsUserException")]
        public static InteractionsUserException LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases(object arg0)
        {
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases, arg0)) {
                ExceptionCode = @"Shared-Interactions-D5E30CBA",
                ResourceKey = @"LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with the same arg0, so an argument that already
                // contains localized text stays in that language even inside InvariantMessage.
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"LandingPageContainsDynamicContentThatIsNotSupportedForUseWithRealtimeAndNoSQLDatabases", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-55DC9B44", @"55DC9B44", @"Shared", @"Interactions", @"MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets", @"InteractionsUserException")]
        public static InteractionsUserException MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets()
        {
            // Parameterless; the initializer overrides only the code and key, exactly as in the
            // other factories.
            var exception = new InteractionsUserException(UserExceptions.Interactions.MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets) {
                ExceptionCode = @"Shared-Interactions-55DC9B44",
                ResourceKey = @"MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"MachineLearningIsNotCurrentlyEnabledForGoalDrivenAssets", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-FCC3561F", @"FCC3561F", @"Shared", @"Interactions", @"MessageListHasNotBeenEnabled", @"InteractionsUserException")]
        public static InteractionsUserException MessageListHasNotBeenEnabled(object arg0)
        {
            // Caller-supplied arg0 is formatted into the resource template, so the message can
            // vary per call while the code stays fixed.
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.MessageListHasNotBeenEnabled, arg0)) {
                ExceptionCode = @"Shared-Interactions-FCC3561F",
                ResourceKey = @"MessageListHasNotBeenEnabled",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"MessageListHasNotBeenEnabled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-448B91D2", @"448B91D2", @"Shared", @"Interactions", @"NoInboundMembershipFilterHasBeenConfigured", @"InteractionsUserException")]
        public static InteractionsUserException NoInboundMembershipFilterHasBeenConfigured()
        {
            // Both texts come from a single resource entry without formatting; only the culture
            // used for the lookup differs.
            var exception = new InteractionsUserException(UserExceptions.Interactions.NoInboundMembershipFilterHasBeenConfigured) {
                ExceptionCode = @"Shared-Interactions-448B91D2",
                ResourceKey = @"NoInboundMembershipFilterHasBeenConfigured",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"NoInboundMembershipFilterHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-17DE2CAF", @"17DE2CAF", @"Shared", @"Interactions", @"NoPublishLocationHasBeenConfigured", @"InteractionsUserException")]
        public static InteractionsUserException NoPublishLocationHasBeenConfigured()
        {
            // A plain lookup with no arguments: the code Shared-Interactions-17DE2CAF and the key
            // are set in the initializer after the message already exists.
            var exception = new InteractionsUserException(UserExceptions.Interactions.NoPublishLocationHasBeenConfigured) {
                ExceptionCode = @"Shared-Interactions-17DE2CAF",
                ResourceKey = @"NoPublishLocationHasBeenConfigured",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"NoPublishLocationHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-799C4E71", @"799C4E71", @"Shared", @"Interactions", @"OfferDoesNotContainEmailContent", @"InteractionsUserException")]
        public static InteractionsUserException OfferDoesNotContainEmailContent()
        {
            // The resource property read here uses the resource class's own culture handling,
            // while the second read below pins InvariantCulture explicitly.
            var exception = new InteractionsUserException(UserExceptions.Interactions.OfferDoesNotContainEmailContent) {
                ExceptionCode = @"Shared-Interactions-799C4E71",
                ResourceKey = @"OfferDoesNotContainEmailContent",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"OfferDoesNotContainEmailContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-259ED495", @"259ED495", @"Shared", @"Interactions", @"OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities", @"InteractionsUserException")]
        public static InteractionsUserException OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities()
        {
            // The invariant branch below runs only for a non-invariant resource culture, matching
            // every other factory in this class.
            var exception = new InteractionsUserException(UserExceptions.Interactions.OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities) {
                ExceptionCode = @"Shared-Interactions-259ED495",
                ResourceKey = @"OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-E2D0F6B9", @"E2D0F6B9", @"Shared", @"Interactions", @"PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress", @"InteractionsUserException")]
        public static InteractionsUserException PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress()
        {
            // The message is taken as is from the resource entry; no configuration values are read
            // or inserted here.
            var exception = new InteractionsUserException(UserExceptions.Interactions.PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress) {
                ExceptionCode = @"Shared-Interactions-E2D0F6B9",
                ResourceKey = @"PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"PleaseSetConfigurationSettingForWebProcessorServerAddressRealtimeAPIAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-5C5B4DA4", @"5C5B4DA4", @"Shared", @"Interactions", @"SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed", @"InteractionsUserException")]
        public static InteractionsUserException SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed()
        {
            // Like the broadcast factory above, it carries fixed text only, with a code of its own
            // so the two start failures stay distinguishable.
            var exception = new InteractionsUserException(UserExceptions.Interactions.SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed) {
                ExceptionCode = @"Shared-Interactions-5C5B4DA4",
                ResourceKey = @"SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"SubscriptionGroupActivationWasUnableToStartAfterConnectionValidationTestsFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-AA0F65D2", @"AA0F65D2", @"Shared", @"Interactions", @"SuppressionTableConfigurationParameterIsMissing", @"InteractionsUserException")]
        public static InteractionsUserException SuppressionTableConfigurationParameterIsMissing(object arg0)
        {
            // One caller value fills {0}; the code and key are set afterwards by the initializer,
            // independent of what arg0 contains.
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.SuppressionTableConfigurationParameterIsMissing, arg0)) {
                ExceptionCode = @"Shared-Interactions-AA0F65D2",
                ResourceKey = @"SuppressionTableConfigurationParameterIsMissing",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"SuppressionTableConfigurationParameterIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-75507AA5", @"75507AA5", @"Shared", @"Interactions", @"TemplateNamedAlreadyExists", @"InteractionsUserException")]
        public static InteractionsUserException TemplateNamedAlreadyExists(object arg0)
        {
            // arg0 goes into the message through ToString only, so passing an object rather than a
            // name shows that object's ToString output to the user.
            var exception = new InteractionsUserException(string.Format(UserExceptions.Interactions.TemplateNamedAlreadyExists, arg0)) {
                ExceptionCode = @"Shared-Interactions-75507AA5",
                ResourceKey = @"TemplateNamedAlreadyExists",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.Interactions.ResourceManager.GetString(@"TemplateNamedAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay(@"Shared-Interactions-F06E7851", @"F06E7851", @"Shared", @"Interactions", @"ValueListsCanOnlyBeUsedWithStringDataType", @"InteractionsUserException")]
        public static InteractionsUserException ValueListsCanOnlyBeUsedWithStringDataType()
        {
            // Final factory, same sequence as the rest: localized message, initializer override,
            // optional invariant copy, then AddMetadata.
            var exception = new InteractionsUserException(UserExceptions.Interactions.ValueListsCanOnlyBeUsedWithStringDataType) {
                ExceptionCode = @"Shared-Interactions-F06E7851",
                ResourceKey = @"ValueListsCanOnlyBeUsedWithStringDataType",
                ResourceFileName = @"Interactions",
                ResourceGroupName = @"Shared"
            };
            if (!UserExceptions.Interactions.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Interactions.ResourceManager.GetString(@"ValueListsCanOnlyBeUsedWithStringDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As with every factory here, the return value is an unthrown exception; calling this
            // without throw or storing the result has no effect.
            return exception.AddMetadata();
        }
    }
}
