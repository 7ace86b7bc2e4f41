/*
 * Defines the Twilio plugin's user-facing exception. Constructors assign a default identity built
 * on the DynamicMessage key and the 0000000 code, which the WithMessage factories keep for
 * caller-supplied text. TwilioNotifyTemplateIsNotProvided reads its message from the Twilio
 * resource class, overrides code and key, and may add an invariant-culture message. All factories
 * return the AddMetadata result.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;
public class TwilioUserException : UserException
{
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

    /// <summary>
    /// The attribute's first argument repeats the code set in the constructors: group Plugins, file
    /// Twilio and suffix 0000000 joined by hyphens.
    /// </summary>
    [ExceptionDisplay("Plugins-Twilio-0000000", "0000000", "Plugins", "Twilio", "WithMessage", "TwilioUserException")]
    public static TwilioUserException WithMessage(string message)
    {
        return new TwilioUserException(message).AddMetadata<TwilioUserException>();
    }

    public static TwilioUserException WithMessage(string message, Exception exception)
    {
        return new TwilioUserException(message, exception).AddMetadata<TwilioUserException>();
    }

    [ExceptionDisplay("Plugins-Twilio-C13E5F8B", "C13E5F8B", "Plugins", "Twilio", "TwilioNotifyTemplateIsNotProvided", "TwilioUserException")]
    public static TwilioUserException TwilioNotifyTemplateIsNotProvided()
    {
        var message = Globalization.UserExceptions.Twilio.TwilioNotifyTemplateIsNotProvided;
        // Because initializers run after the constructor body, Plugins-Twilio-C13E5F8B and the
        // TwilioNotifyTemplateIsNotProvided key replace the DynamicMessage defaults.
        var ex = new TwilioUserException(message)
        {
            ExceptionCode = "Plugins-Twilio-C13E5F8B",
            ResourceKey = "TwilioNotifyTemplateIsNotProvided",
            ResourceFileName = "Twilio",
            ResourceGroupName = "Plugins",
        };
        // The invariant text is looked up by the same key string as the property read above, so
        // the two names must stay in step.
        if (!Globalization.UserExceptions.Twilio.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.UserExceptions.Twilio.ResourceManager.GetString("TwilioNotifyTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<TwilioUserException>();
    }
}
