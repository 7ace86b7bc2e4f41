/*
 * Provides the Google BigTable plug-in's user-facing exceptions, following the same construction
 * path as the other plug-in exception classes. The constructors apply the "GoogleBigTable"
 * resource file, the "Plugins" group, the "DynamicMessage" key and a default code, and WithMessage
 * wraps caller text. Named factories read a GoogleBigTable resource, override the code and key,
 * add invariant-culture text outside the invariant culture and end with AddMetadata. Only
 * AttributeTypeDoesNotSupportGettingValues takes an argument; the other named factories take none.
 */
namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Shared;

    /// <summary>
    /// Represents an exception within the Google BigTable plug-in that has a message which should be presented to the user.
    /// </summary>
    public class GoogleBigTableUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// The defaults set here are what WithMessage returns, since that factory sets no code or
        /// key of its own.
        /// </summary>
        public GoogleBigTableUserException() : base()
        {
            this.ResourceFileName = "GoogleBigTable";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        public GoogleBigTableUserException(string message) : base(message)
        {
            this.ResourceFileName = "GoogleBigTable";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        public GoogleBigTableUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "GoogleBigTable";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigTable-0000000", "0000000", "Plugins", "GoogleBigTable", "WithMessage", "GoogleBigTableUserException")]
        public static GoogleBigTableUserException WithMessage(string message)
        {
            return new GoogleBigTableUserException(message).AddMetadata<GoogleBigTableUserException>();
        }

        public static GoogleBigTableUserException WithMessage(string message, Exception exception)
        {
            // This overload wraps the given exception as InnerException, while the message stays
            // the caller's text.
            return new GoogleBigTableUserException(message, exception).AddMetadata<GoogleBigTableUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigTable-7F8482E", "7F8482E", "Plugins", "GoogleBigTable", "AttributeAggregateJoinNotFound", "GoogleBigTableUserException")]
        public static GoogleBigTableUserException AttributeAggregateJoinNotFound()
        {
            var messageInUICulture = Globalization.UserExceptions.GoogleBigTable.AttributeAggregateJoinNotFound;
            // The initializer replaces the default code and key. The message comes from the
            // AttributeAggregateJoinNotFound resource entry with no formatting.
            var ex = new GoogleBigTableUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigTable-7F8482E", ResourceKey = "AttributeAggregateJoinNotFound", ResourceFileName = "GoogleBigTable", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources. It
                // yields null if the key is missing there, which leaves InvariantMessage null.
                ex.InvariantMessage = Globalization.UserExceptions.GoogleBigTable.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigTableUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigTable-6DB5E31C", "6DB5E31C", "Plugins", "GoogleBigTable", "AttributeComparisonIsNotCurrentlySupported", "GoogleBigTableUserException")]
        public static GoogleBigTableUserException AttributeComparisonIsNotCurrentlySupported()
        {
            var messageInUICulture = Globalization.UserExceptions.GoogleBigTable.AttributeComparisonIsNotCurrentlySupported;
            // This factory has the same flow as the previous one, with its own code and resource
            // entry, and attaches no inner exception.
            var ex = new GoogleBigTableUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigTable-6DB5E31C", ResourceKey = "AttributeComparisonIsNotCurrentlySupported", ResourceFileName = "GoogleBigTable", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleBigTable.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigTableUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigTable-478E9261", "478E9261", "Plugins", "GoogleBigTable", "AttributeTypeDoesNotSupportGettingValues", "GoogleBigTableUserException")]
        public static GoogleBigTableUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            // arg0 is the only runtime value in this class's named messages. string.Format places
            // it into the template's placeholders, and a null arg0 becomes an empty string.
            var messageInUICulture = string.Format(Globalization.UserExceptions.GoogleBigTable.AttributeTypeDoesNotSupportGettingValues, arg0);
            var ex = new GoogleBigTableUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigTable-478E9261", ResourceKey = "AttributeTypeDoesNotSupportGettingValues", ResourceFileName = "GoogleBigTable", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                // Formatting the invariant template with the same arg0 keeps both messages
                // describing the same value. If this template is null, string.Format throws
                // ArgumentNullException.
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleBigTable.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleBigTableUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigTable-B9E4E20F", "B9E4E20F", "Plugins", "GoogleBigTable", "QueryIsNotSupportedInGoogleBigTable", "GoogleBigTableUserException")]
        public static GoogleBigTableUserException QueryIsNotSupportedInGoogleBigTable()
        {
            var messageInUICulture = Globalization.UserExceptions.GoogleBigTable.QueryIsNotSupportedInGoogleBigTable;
            // The message text is the QueryIsNotSupportedInGoogleBigTable resource verbatim, and
            // the exception is returned for the caller to throw.
            var ex = new GoogleBigTableUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigTable-B9E4E20F", ResourceKey = "QueryIsNotSupportedInGoogleBigTable", ResourceFileName = "GoogleBigTable", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleBigTable.ResourceManager.GetString("QueryIsNotSupportedInGoogleBigTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the code, the key and any InvariantMessage are in
            // place, with this class as its type argument.
            return ex.AddMetadata<GoogleBigTableUserException>();
        }
    }
}
