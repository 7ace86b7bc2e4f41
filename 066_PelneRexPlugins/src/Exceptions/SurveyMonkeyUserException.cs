/*
 * Builds user-facing errors for the SurveyMonkey plugin from the SurveyMonkey resource file in the
 * Plugins group. The constructors set the defaults used for free-text messages. InvalidUrl and
 * ProvidedCredentialsAreNotValid replace the code and key, read the localized text, and add an
 * invariant-culture copy unless the resource class's Culture is invariant. Both return the result
 * of AddMetadata, and the credentials factory also keeps the caught exception as inner.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class SurveyMonkeyUserException : UserException
    {
        public SurveyMonkeyUserException()
            : base()
        {
            ResourceFileName = "SurveyMonkey";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyMonkey-0000000";
        }

        public SurveyMonkeyUserException(string message)
            : base(message)
        {
            ResourceFileName = "SurveyMonkey";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyMonkey-0000000";
        }

        /// <summary>
        /// Passes inner on to the base so it survives as InnerException; the defaults match the
        /// other two constructors.
        /// </summary>
        public SurveyMonkeyUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "SurveyMonkey";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyMonkey-0000000";
        }

        [ExceptionDisplay("Plugins-SurveyMonkey-0000000", "0000000", "Plugins", "SurveyMonkey", "WithMessage", "SurveyMonkeyUserException")]
        public static SurveyMonkeyUserException WithMessage(string message)
        {
            return (new SurveyMonkeyUserException(message)).AddMetadata<SurveyMonkeyUserException>();
        }

        /// <summary>
        /// Keeps the caller's exception as inner under the default code 0000000, and no resource is
        /// read.
        /// </summary>
        public static SurveyMonkeyUserException WithMessage(string message, System.Exception exception)
        {
            return (new SurveyMonkeyUserException(message, exception)).AddMetadata<SurveyMonkeyUserException>();
        }

        [ExceptionDisplay("Plugins-SurveyMonkey-DCD68902", "DCD68902", "Plugins", "SurveyMonkey", "InvalidUrl", "SurveyMonkeyUserException")]
        public static SurveyMonkeyUserException InvalidUrl()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyMonkey.InvalidUrl;
            // Initializer values override the constructor defaults, giving this entry code
            // DCD68902 and key InvalidUrl to match the attribute.
            var exception = new SurveyMonkeyUserException(message)
            {
                ExceptionCode = "Plugins-SurveyMonkey-DCD68902",
                ResourceKey = "InvalidUrl",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            // When the resource Culture is invariant, this branch is skipped and InvariantMessage
            // stays unset.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyMonkey.ResourceManager.GetString("InvalidUrl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SurveyMonkeyUserException>();
        }

        /// <summary>
        /// Message comes from the resource entry alone; the caught exception's own text is kept
        /// only through InnerException.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyMonkey-705D1100", "705D1100", "Plugins", "SurveyMonkey", "ProvidedCredentialsAreNotValid", "SurveyMonkeyUserException")]
        public static SurveyMonkeyUserException ProvidedCredentialsAreNotValid(System.Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyMonkey.ProvidedCredentialsAreNotValid;
            // The local is named result because the parameter already uses the name exception.
            var result = new SurveyMonkeyUserException(message, exception)
            {
                ExceptionCode = "Plugins-SurveyMonkey-705D1100",
                ResourceKey = "ProvidedCredentialsAreNotValid",
                ResourceFileName = "SurveyMonkey",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyMonkey.Culture.IsInvariantUICulture())
            {
                // Uses the same key as ResourceKey above, read in the invariant culture so the
                // copy does not depend on the resource class's Culture.
                result.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyMonkey.ResourceManager.GetString("ProvidedCredentialsAreNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SurveyMonkeyUserException>();
        }
    }
}
