/*
 * Supplies the Google Analytics plug-in's user-facing exceptions. The constructors give every
 * instance the "GoogleAnalytics" resource file, the "Plugins" group, the "DynamicMessage" key and
 * a default code. WithMessage wraps free text, while the other factories read a named resource
 * string as the display message and override the code and key with their own values. When the
 * resource class's Culture is not the invariant UI culture, each named factory also fetches the
 * invariant-culture text into InvariantMessage. Every factory ends by calling AddMetadata with
 * this class as its type argument.
 */
namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Shared;

    /// <summary>
    /// Represents an exception within the Google Analytics plug-in that has a message which should be presented to the user.
    /// </summary>
    public class GoogleAnalyticsUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// The parameterless form keeps the base default message but still applies the plug-in's
        /// resource tags and default code.
        /// </summary>
        public GoogleAnalyticsUserException() : base()
        {
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        public GoogleAnalyticsUserException(string message) : base(message)
        {
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        public GoogleAnalyticsUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-GoogleAnalytics-0000000", "0000000", "Plugins", "GoogleAnalytics", "WithMessage", "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException WithMessage(string message)
        {
            // This is the free-text path: the message is used as given, so ResourceKey stays
            // "DynamicMessage" and the code stays the default set by the constructor.
            return new GoogleAnalyticsUserException(message).AddMetadata<GoogleAnalyticsUserException>();
        }

        public static GoogleAnalyticsUserException WithMessage(string message, Exception exception)
        {
            return new GoogleAnalyticsUserException(message, exception).AddMetadata<GoogleAnalyticsUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleAnalytics-438C1357", "438C1357", "Plugins", "GoogleAnalytics", "MetaDataShouldNotBeEmpty", "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException MetaDataShouldNotBeEmpty()
        {
            var messageInUICulture = Globalization.UserExceptions.GoogleAnalytics.MetaDataShouldNotBeEmpty;
            // The object initializer runs after the constructor body, so its ExceptionCode and
            // ResourceKey overwrite the constructor's defaults. The code here equals the first
            // argument of the ExceptionDisplay attribute above.
            var ex = new GoogleAnalyticsUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleAnalytics-438C1357", ResourceKey = "MetaDataShouldNotBeEmpty", ResourceFileName = "GoogleAnalytics", ResourceGroupName = "Plugins" };
            // The invariant text is looked up only when the resource culture is not invariant.
            // Otherwise this method never assigns InvariantMessage.
            if (!Globalization.UserExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleAnalytics.ResourceManager.GetString("MetaDataShouldNotBeEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleAnalyticsUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleAnalytics-80A4B42D", "80A4B42D", "Plugins", "GoogleAnalytics", "MetaTagUsedMoreThanOnce", "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException MetaTagUsedMoreThanOnce(object arg0)
        {
            // The same arg0 is formatted into both the UI-culture template and the invariant
            // template, so the two messages carry the same value. For example, with arg0 "author",
            // both texts show "author" wherever their template has a {0} placeholder.
            var messageInUICulture = string.Format(Globalization.UserExceptions.GoogleAnalytics.MetaTagUsedMoreThanOnce, arg0);
            var ex = new GoogleAnalyticsUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleAnalytics-80A4B42D", ResourceKey = "MetaTagUsedMoreThanOnce", ResourceFileName = "GoogleAnalytics", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the invariant resources lack the
                // key, and string.Format then throws ArgumentNullException instead of this method
                // returning the exception.
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleAnalytics.ResourceManager.GetString("MetaTagUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleAnalyticsUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleAnalytics-C45D63B", "C45D63B", "Plugins", "GoogleAnalytics", "PleaseEnterTheCodeProvidedByGoogle", "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException PleaseEnterTheCodeProvidedByGoogle()
        {
            var messageInUICulture = Globalization.UserExceptions.GoogleAnalytics.PleaseEnterTheCodeProvidedByGoogle;
            var ex = new GoogleAnalyticsUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleAnalytics-C45D63B", ResourceKey = "PleaseEnterTheCodeProvidedByGoogle", ResourceFileName = "GoogleAnalytics", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleAnalytics.ResourceManager.GetString("PleaseEnterTheCodeProvidedByGoogle", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleAnalyticsUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleAnalytics-CFE378DD", "CFE378DD", "Plugins", "GoogleAnalytics", "TheCodeYouHaveEnteredIsNotValid", "GoogleAnalyticsUserException")]
        public static GoogleAnalyticsUserException TheCodeYouHaveEnteredIsNotValid(Exception exception)
        {
            var messageInUICulture = Globalization.UserExceptions.GoogleAnalytics.TheCodeYouHaveEnteredIsNotValid;
            // The caught exception becomes InnerException through the two-argument constructor.
            // The displayed text comes only from the resource, never from the inner exception's
            // message.
            var ex = new GoogleAnalyticsUserException(messageInUICulture, exception) { ExceptionCode = "Plugins-GoogleAnalytics-CFE378DD", ResourceKey = "TheCodeYouHaveEnteredIsNotValid", ResourceFileName = "GoogleAnalytics", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleAnalytics.ResourceManager.GetString("TheCodeYouHaveEnteredIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleAnalyticsUserException>();
        }
    }
}
