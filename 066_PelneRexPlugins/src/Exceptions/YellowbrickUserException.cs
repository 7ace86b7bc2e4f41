/*
 * Builds Yellowbrick plugin user exceptions that carry a resource file, group, key and code
 * alongside their message. The constructors stamp a generic "DynamicMessage" identity, and each
 * named factory then overwrites those four values through an object initializer, which runs after
 * the constructor body and so wins. Factories read their text from the UserExceptions.Yellowbrick
 * resource class, may store an invariant-culture copy, and finish by passing the exception through
 * AddMetadata. Each ExceptionDisplay attribute repeats the code, its suffix, the group, the file,
 * the method name and the type name that its factory assigns.
 */
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    public class YellowbrickUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// These are the defaults for free text that has no resource entry of its own; any factory
        /// with its own resource key replaces all four values after this body runs.
        /// </summary>
        public YellowbrickUserException() : base()
        {
            base.ResourceFileName = "Yellowbrick";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Yellowbrick-0000000";
        }
        /// <summary>
        /// The message goes to the base exception unchanged; no resource lookup or formatting
        /// happens in the constructors.
        /// </summary>
        public YellowbrickUserException(string message) : base(message)
        {
            base.ResourceFileName = "Yellowbrick";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Yellowbrick-0000000";
        }
        /// <summary>
        /// Same defaults as the other constructors, with inner handed to the base constructor so
        /// the cause stays attached to this exception.
        /// </summary>
        public YellowbrickUserException(string message, global::System.Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "Yellowbrick";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Yellowbrick-0000000";
        }
        [global::PelneRex.Shared.ExceptionDisplay(
         "Plugins-Yellowbrick-0000000",
         "0000000",
         "Plugins",
         "Yellowbrick",
         "WithMessage",
         "YellowbrickUserException")]
        public static YellowbrickUserException WithMessage(string message)
        {
            // No InvariantMessage is set because the text comes from the caller, so there is no
            // resource with an invariant version to read. The result of AddMetadata is returned,
            // so callers get back a YellowbrickUserException to throw.
            var e = new YellowbrickUserException(message);
            return e.AddMetadata();
        }
        public static YellowbrickUserException WithMessage(string message, global::System.Exception exception)
        {
            // Same code and key as the overload above; only the inner exception is added.
            var e = new YellowbrickUserException(message, exception);
            return e.AddMetadata();
        }
        [global::PelneRex.Shared.ExceptionDisplay(
         "Plugins-Yellowbrick-7F8482E",
         "7F8482E",
         "Plugins",
         "Yellowbrick",
         "AttributeAggregateJoinNotFound",
         "YellowbrickUserException")]
        public static YellowbrickUserException AttributeAggregateJoinNotFound()
        {
            // The resource property takes no arguments here, so its text is used without
            // string.Format.
            var message = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.AttributeAggregateJoinNotFound;
            var e = new YellowbrickUserException(message) { ExceptionCode = "Plugins-Yellowbrick-7F8482E", ResourceKey = "AttributeAggregateJoinNotFound", ResourceFileName = "Yellowbrick", ResourceGroupName = "Plugins" };
            // GetString resolves through the invariant culture, so this keeps a
            // second copy of the text next to the localized message. It is skipped when Culture is
            // already the invariant UI culture, because both copies would match.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.Culture))
            {
                e.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
        [global::PelneRex.Shared.ExceptionDisplay(
         "Plugins-Yellowbrick-1A551C2D",
         "1A551C2D",
         "Plugins",
         "Yellowbrick",
         "AttributeTypeDoesNotSupportGetingValues",
         "YellowbrickUserException")]
        public static YellowbrickUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
            // The same arg0 is formatted into both the localized and the invariant text, so the
            // two copies differ only in language: if the template has {0} and arg0 is 42, both
            // copies show 42 at that spot. A null arg0 is formatted as an empty string.
            var message = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.AttributeTypeDoesNotSupportGetingValues, arg0);
            var e = new YellowbrickUserException(message) { ExceptionCode = "Plugins-Yellowbrick-1A551C2D", ResourceKey = "AttributeTypeDoesNotSupportGetingValues", ResourceFileName = "Yellowbrick", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.Culture))
            {
                // GetString returns the raw template and not the formatted message, so
                // string.Format has to be applied again with the same argument.
                e.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }
        [global::PelneRex.Shared.ExceptionDisplay(
         "Plugins-Yellowbrick-E64C8116",
         "E64C8116",
         "Plugins",
         "Yellowbrick",
         "ResolutionLevelIsMissing",
         "YellowbrickUserException")]
        public static YellowbrickUserException ResolutionLevelIsMissing()
        {
            var message = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.ResolutionLevelIsMissing;
            // ResourceKey is given the same name that the GetString call below uses, which keeps
            // the stored key and the invariant text in step.
            var e = new YellowbrickUserException(message) { ExceptionCode = "Plugins-Yellowbrick-E64C8116", ResourceKey = "ResolutionLevelIsMissing", ResourceFileName = "Yellowbrick", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.Culture))
            {
                e.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.ResourceManager.GetString("ResolutionLevelIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
        [global::PelneRex.Shared.ExceptionDisplay(
         "Plugins-Yellowbrick-B7BE06B4",
         "B7BE06B4",
         "Plugins",
         "Yellowbrick",
         "ThisAttributeComparisonIsNotCurrentlySupported",
         "YellowbrickUserException")]
        public static YellowbrickUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            var message = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.ThisAttributeComparisonIsNotCurrentlySupported;
            // The message is built before the exception is created, so the base constructor
            // receives the final text and not a resource key.
            var e = new YellowbrickUserException(message) { ExceptionCode = "Plugins-Yellowbrick-B7BE06B4", ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported", ResourceFileName = "Yellowbrick", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.Culture))
            {
                e.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Yellowbrick.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    }
}
