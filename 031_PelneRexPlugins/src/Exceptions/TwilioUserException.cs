/*
 * Builds Twilio user exceptions from free text or from the Twilio resource class. Constructors set
 * the Twilio file, the Plugins group, the DynamicMessage key and the zero code. The named factory
 * overrides code and key, adds an invariant-culture message when needed, and returns the exception
 * after AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class TwilioUserException : UserException
    {
        /// <summary>
        /// All three constructors set identical defaults.
        /// </summary>
        public TwilioUserException()
        {
            ResourceFileName = "Twilio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Twilio-0000000";
        }

        public TwilioUserException(string message) : base(message)
        {
            ResourceFileName = "Twilio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Twilio-0000000";
        }

        public TwilioUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Twilio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Twilio-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-Twilio-0000000", "0000000", "Plugins", "Twilio", "WithMessage", "TwilioUserException")]
        public static TwilioUserException WithMessage(string message)
        {
            return new TwilioUserException(message).AddMetadata<TwilioUserException>();
        }

        /// <summary>
        /// Keeps exception as the inner exception. There is no ExceptionDisplay attribute here.
        /// </summary>
        public static TwilioUserException WithMessage(string message, Exception exception)
        {
            return new TwilioUserException(message, exception).AddMetadata<TwilioUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-Twilio-C13E5F8B", "C13E5F8B", "Plugins", "Twilio", "TwilioNotifyTemplateIsNotProvided", "TwilioUserException")]
        public static TwilioUserException TwilioNotifyTemplateIsNotProvided()
        {
            // Names the resource class through Globalization.UserExceptions instead of the bare
            // Twilio used as a resource class in the other files. The initializer then replaces
            // the default code and key.
            var ex = new TwilioUserException(Globalization.UserExceptions.Twilio.TwilioNotifyTemplateIsNotProvided)
            {
                ExceptionCode = "Plugins-Twilio-C13E5F8B",
                ResourceKey = "TwilioNotifyTemplateIsNotProvided",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };
            // InvariantMessage is set from CultureInfo.InvariantCulture only when the resource
            // culture is not invariant.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Twilio.Culture))
            {
                ex.InvariantMessage = Globalization.UserExceptions.Twilio.ResourceManager.GetString("TwilioNotifyTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<TwilioUserException>();
        }
    }
}
