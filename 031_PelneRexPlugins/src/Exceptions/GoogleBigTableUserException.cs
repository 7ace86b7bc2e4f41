/*
 * Builds UserException instances for the GoogleBigTable resource file in the Plugins group. The
 * constructors set the "DynamicMessage" key and the all-zero code, which WithMessage keeps. Each
 * keyed factory loads its text from UserExceptions.GoogleBigTable, formats arg0 into it where it
 * takes one, and sets its own code and key. When Culture fails IsInvariantUICulture, it also
 * stores the invariant-culture text, then returns the result of AddMetadata.
 */
using UserExceptions = PelneRex.Plugins.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Declares no fields. The lookup file, group, key and code are inherited UserException
    /// properties set below.
    /// </summary>
    public class GoogleBigTableUserException : UserException
    {
        /// <summary>
        /// The defaults here are the same as in the other two constructors, so every constructed
        /// instance starts with the GoogleBigTable file and code 0000000.
        /// </summary>
        public GoogleBigTableUserException()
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

        /// <summary>
        /// The inner exception reaches the base and is kept as InnerException.
        /// </summary>
        public GoogleBigTableUserException(string message, Exception inner) : base(
                message,
                inner)
        {
            this.ResourceFileName = "GoogleBigTable";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigTable-0000000",
            hashCode: "0000000",
            area: "Plugins",
            group: "GoogleBigTable",
            key: "WithMessage",
            "GoogleBigTableUserException")]
        public static GoogleBigTableUserException WithMessage(string message)
        {
            // The caller's text is stored without resource lookup, and the default key and
            // all-zero code stay in place.
            return (new GoogleBigTableUserException(message)).AddMetadata();
        }

        public static GoogleBigTableUserException WithMessage(
                string message,
                Exception exception)
        {
            // Same as the one-argument form, with exception kept as the inner exception.
            return (new GoogleBigTableUserException(
                message,
                exception)).AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigTable-7F8482E",
            hashCode: "7F8482E",
            area: "Plugins",
            group: "GoogleBigTable",
            key: "AttributeAggregateJoinNotFound",
            "GoogleBigTableUserException")]
        public static GoogleBigTableUserException AttributeAggregateJoinNotFound()
        {
            // Takes no argument, so nothing is formatted into the resource text before it becomes
            // the message.
            GoogleBigTableUserException googleBigTableUserException = new GoogleBigTableUserException(UserExceptions.GoogleBigTable.AttributeAggregateJoinNotFound);
            googleBigTableUserException.ExceptionCode = "Plugins-GoogleBigTable-7F8482E";
            googleBigTableUserException.ResourceKey = "AttributeAggregateJoinNotFound";
            googleBigTableUserException.ResourceFileName = "GoogleBigTable";
            googleBigTableUserException.ResourceGroupName = "Plugins";
            // Culture is read on each call. If it passes IsInvariantUICulture, no InvariantMessage
            // is stored.
            if (!UserExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                // The same key is looked up in the invariant culture. GetString returns null if no
                // entry matches, and that null would be stored.
                googleBigTableUserException.InvariantMessage = UserExceptions.GoogleBigTable.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return googleBigTableUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigTable-6DB5E31C",
            hashCode: "6DB5E31C",
            area: "Plugins",
            group: "GoogleBigTable",
            key: "AttributeComparisonIsNotCurrentlySupported",
            "GoogleBigTableUserException")]
        public static GoogleBigTableUserException AttributeComparisonIsNotCurrentlySupported()
        {
            // Codes and keys belong to their resource file, so a similarly named key under
            // GoogleBigQuery carries a different code.
            GoogleBigTableUserException googleBigTableUserException = new GoogleBigTableUserException(UserExceptions.GoogleBigTable.AttributeComparisonIsNotCurrentlySupported);
            googleBigTableUserException.ExceptionCode = "Plugins-GoogleBigTable-6DB5E31C";
            googleBigTableUserException.ResourceKey = "AttributeComparisonIsNotCurrentlySupported";
            googleBigTableUserException.ResourceFileName = "GoogleBigTable";
            googleBigTableUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                googleBigTableUserException.InvariantMessage = UserExceptions.GoogleBigTable.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return googleBigTableUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigTable-478E9261",
            hashCode: "478E9261",
            area: "Plugins",
            group: "GoogleBigTable",
            key: "AttributeTypeDoesNotSupportGettingValues",
            "GoogleBigTableUserException")]
        public static GoogleBigTableUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            // arg0 fills the template's {0} slot. A null arg0 renders as empty text, and an index
            // above 0 in the template throws FormatException.
            GoogleBigTableUserException googleBigTableUserException = new GoogleBigTableUserException(
                string.Format(
                    UserExceptions.GoogleBigTable.AttributeTypeDoesNotSupportGettingValues,
                    arg0));
            // This code, the attribute's exceptionCode and its hashCode suffix must stay
            // identical.
            googleBigTableUserException.ExceptionCode = "Plugins-GoogleBigTable-478E9261";
            googleBigTableUserException.ResourceKey = "AttributeTypeDoesNotSupportGettingValues";
            googleBigTableUserException.ResourceFileName = "GoogleBigTable";
            googleBigTableUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, but string.Format still
                // uses the current culture for culture-sensitive values.
                googleBigTableUserException.InvariantMessage = string.Format(UserExceptions.GoogleBigTable.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return googleBigTableUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigTable-B9E4E20F",
            hashCode: "B9E4E20F",
            area: "Plugins",
            group: "GoogleBigTable",
            key: "QueryIsNotSupportedInGoogleBigTable",
            "GoogleBigTableUserException")]
        public static GoogleBigTableUserException QueryIsNotSupportedInGoogleBigTable()
        {
            // Takes no argument, so the message is the resource text unchanged.
            GoogleBigTableUserException googleBigTableUserException = new GoogleBigTableUserException(UserExceptions.GoogleBigTable.QueryIsNotSupportedInGoogleBigTable);
            googleBigTableUserException.ExceptionCode = "Plugins-GoogleBigTable-B9E4E20F";
            googleBigTableUserException.ResourceKey = "QueryIsNotSupportedInGoogleBigTable";
            googleBigTableUserException.ResourceFileName = "GoogleBigTable";
            googleBigTableUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                googleBigTableUserException.InvariantMessage = UserExceptions.GoogleBigTable.ResourceManager.GetString("QueryIsNotSupportedInGoogleBigTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, and its return value is what callers throw.
            return googleBigTableUserException.AddMetadata();
        }

    }
}
