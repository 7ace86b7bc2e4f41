/*
 * Builds Google Analytics plugin errors as UserException instances. Each instance carries a
 * message, a resource lookup (group "Plugins", file "GoogleAnalytics", a key) and an exception
 * code. The constructors set the generic "DynamicMessage" key and the all-zero code, and the
 * WithMessage factories keep them. Each keyed factory instead takes its text from the matching
 * property on UserExceptions.GoogleAnalytics and overwrites the code and key. Unless that resource
 * class's Culture passes IsInvariantUICulture, it also stores the invariant-culture text in
 * InvariantMessage. Every factory returns the result of AddMetadata, so callers throw the
 * factory's return value.
 */
using UserExceptions = PelneRex.Plugins.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ResourceFileName, ResourceGroupName, ResourceKey and ExceptionCode start from the
    /// constructor defaults, and the keyed factories below replace the key and code after
    /// construction.
    /// </summary>
    public class GoogleAnalyticsUserException : UserException
    {
        /// <summary>
        /// No message is passed to the base, but the lookup fields still get the same defaults as
        /// in the other two constructors.
        /// </summary>
        public GoogleAnalyticsUserException()
        {
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        /// <summary>
        /// The message goes straight to the base constructor. The key stays "DynamicMessage" and
        /// the code ends in 0000000 unless a factory overwrites them.
        /// </summary>
        public GoogleAnalyticsUserException(string message) : base(message)
        {
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        /// <summary>
        /// Passing inner to the base keeps the causing exception as InnerException, and
        /// TheCodeYouHaveEnteredIsNotValid uses this to carry the caller's exception.
        /// </summary>
        public GoogleAnalyticsUserException(string message, Exception inner) : base(
                message,
                inner)
        {
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleAnalytics-0000000",
            hashCode: "0000000",
            area: "Plugins",
            group: "GoogleAnalytics",
            key: "WithMessage",
            "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException WithMessage(string message)
        {
            // The caller's text is used as is. No InvariantMessage is set, and the code keeps the
            // all-zero default that the attribute above also names.
            return (new GoogleAnalyticsUserException(message)).AddMetadata();
        }

        public static GoogleAnalyticsUserException WithMessage(
                string message,
                Exception exception)
        {
            // Works like the one-argument form, with the given exception kept as the inner
            // exception.
            return (new GoogleAnalyticsUserException(
                message,
                exception)).AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleAnalytics-438C1357",
            hashCode: "438C1357",
            area: "Plugins",
            group: "GoogleAnalytics",
            key: "MetaDataShouldNotBeEmpty",
            "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException MetaDataShouldNotBeEmpty()
        {
            // The localized resource text becomes the message. The next lines overwrite the
            // constructor's default code and key with the values named in this method's
            // ExceptionDisplay attribute.
            GoogleAnalyticsUserException googleAnalyticsUserException = new GoogleAnalyticsUserException(UserExceptions.GoogleAnalytics.MetaDataShouldNotBeEmpty);
            googleAnalyticsUserException.ExceptionCode = "Plugins-GoogleAnalytics-438C1357";
            googleAnalyticsUserException.ResourceKey = "MetaDataShouldNotBeEmpty";
            googleAnalyticsUserException.ResourceFileName = "GoogleAnalytics";
            googleAnalyticsUserException.ResourceGroupName = "Plugins";
            // The Culture check runs on every call, so the branch taken depends on what
            // UserExceptions.GoogleAnalytics.Culture holds at that moment. When it passes
            // IsInvariantUICulture, InvariantMessage is not assigned here.
            if (!UserExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture fetches the same key from the
                // neutral resources, giving a copy of the text that does not follow Culture.
                googleAnalyticsUserException.InvariantMessage = UserExceptions.GoogleAnalytics.ResourceManager.GetString("MetaDataShouldNotBeEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every field is set, and the caller gets its return value, not
            // the local variable.
            return googleAnalyticsUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleAnalytics-80A4B42D",
            hashCode: "80A4B42D",
            area: "Plugins",
            group: "GoogleAnalytics",
            key: "MetaTagUsedMoreThanOnce",
            "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException MetaTagUsedMoreThanOnce(object arg0)
        {
            // arg0 fills the {0} slot of the localized template. string.Format renders a null arg0
            // as empty text and throws FormatException if the template uses an index above 0.
            GoogleAnalyticsUserException googleAnalyticsUserException = new GoogleAnalyticsUserException(
                string.Format(UserExceptions.GoogleAnalytics.MetaTagUsedMoreThanOnce, arg0));
            googleAnalyticsUserException.ExceptionCode = "Plugins-GoogleAnalytics-80A4B42D";
            googleAnalyticsUserException.ResourceKey = "MetaTagUsedMoreThanOnce";
            googleAnalyticsUserException.ResourceFileName = "GoogleAnalytics";
            googleAnalyticsUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0. For example, arg0 "x"
                // appears at the {0} position in both Message and InvariantMessage.
                googleAnalyticsUserException.InvariantMessage = string.Format(UserExceptions.GoogleAnalytics.ResourceManager.GetString("MetaTagUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return googleAnalyticsUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleAnalytics-C45D63B",
            hashCode: "C45D63B",
            area: "Plugins",
            group: "GoogleAnalytics",
            key: "PleaseEnterTheCodeProvidedByGoogle",
            "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException PleaseEnterTheCodeProvidedByGoogle()
        {
            GoogleAnalyticsUserException googleAnalyticsUserException = new GoogleAnalyticsUserException(UserExceptions.GoogleAnalytics.PleaseEnterTheCodeProvidedByGoogle);
            googleAnalyticsUserException.ExceptionCode = "Plugins-GoogleAnalytics-C45D63B";
            googleAnalyticsUserException.ResourceKey = "PleaseEnterTheCodeProvidedByGoogle";
            googleAnalyticsUserException.ResourceFileName = "GoogleAnalytics";
            googleAnalyticsUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                googleAnalyticsUserException.InvariantMessage = UserExceptions.GoogleAnalytics.ResourceManager.GetString("PleaseEnterTheCodeProvidedByGoogle", System.Globalization.CultureInfo.InvariantCulture);
            }
            return googleAnalyticsUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleAnalytics-CFE378DD",
            hashCode: "CFE378DD",
            area: "Plugins",
            group: "GoogleAnalytics",
            key: "TheCodeYouHaveEnteredIsNotValid",
            "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException TheCodeYouHaveEnteredIsNotValid(Exception exception)
        {
            // The message is built from the resource text alone, and the supplied exception is
            // kept separately as InnerException.
            GoogleAnalyticsUserException googleAnalyticsUserException = new GoogleAnalyticsUserException(
                UserExceptions.GoogleAnalytics.TheCodeYouHaveEnteredIsNotValid,
                exception);
            // Keep this literal equal to the attribute's exceptionCode. They are two separate
            // strings, and nothing here ties them together.
            googleAnalyticsUserException.ExceptionCode = "Plugins-GoogleAnalytics-CFE378DD";
            googleAnalyticsUserException.ResourceKey = "TheCodeYouHaveEnteredIsNotValid";
            googleAnalyticsUserException.ResourceFileName = "GoogleAnalytics";
            googleAnalyticsUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                googleAnalyticsUserException.InvariantMessage = UserExceptions.GoogleAnalytics.ResourceManager.GetString("TheCodeYouHaveEnteredIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return googleAnalyticsUserException.AddMetadata();
        }

    }
}
