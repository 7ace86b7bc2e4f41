/*
 * Defines the Twitter plugin's user-facing exception along with factories for five specific
 * failures. Constructors give every instance the DynamicMessage key and the 0000000 code. Each
 * specific factory reads its localized text from the Twitter resource class and overrides code and
 * key in an object initializer. It stores an invariant-culture copy when the resource culture is
 * not invariant, then returns the AddMetadata result. FailedToShortenTheURLs,
 * FailedToShortenURLInMessage and UIPolicy wrap a caller's exception; PleaseEnterThePin and
 * TwitterTemplateIsNotProvided take none.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;
public class TwitterUserException : UserException
{
    public TwitterUserException()
    {
        ResourceFileName = "Twitter";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Twitter-0000000";
    }

    public TwitterUserException(string message) : base(message)
    {
        ResourceFileName = "Twitter";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Twitter-0000000";
    }

    public TwitterUserException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "Twitter";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Twitter-0000000";
    }

    /// <summary>
    /// Both WithMessage overloads end with the generic code Plugins-Twitter-0000000, so their
    /// instances differ only by message and inner exception.
    /// </summary>
    [ExceptionDisplay("Plugins-Twitter-0000000", "0000000", "Plugins", "Twitter", "WithMessage", "TwitterUserException")]
    public static TwitterUserException WithMessage(string message)
    {
        return new TwitterUserException(message).AddMetadata<TwitterUserException>();
    }

    public static TwitterUserException WithMessage(string message, Exception exception)
    {
        return new TwitterUserException(message, exception).AddMetadata<TwitterUserException>();
    }

    [ExceptionDisplay("Plugins-Twitter-CADAA9A8", "CADAA9A8", "Plugins", "Twitter", "FailedToShortenTheURLs", "TwitterUserException")]
    public static TwitterUserException FailedToShortenTheURLs(Exception exception)
    {
        var message = Globalization.UserExceptions.Twitter.FailedToShortenTheURLs;
        // Code and key set here replace the constructor defaults because initializers run after
        // the constructor body.
        var ex = new TwitterUserException(message, exception)
        {
            ExceptionCode = "Plugins-Twitter-CADAA9A8",
            ResourceKey = "FailedToShortenTheURLs",
            ResourceFileName = "Twitter",
            ResourceGroupName = "Plugins",
        };
        // The ResourceManager lookup with CultureInfo.InvariantCulture fetches the neutral text
        // for the same key. That way both a localized and an invariant message travel with the
        // exception.
        if (!Globalization.UserExceptions.Twitter.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.UserExceptions.Twitter.ResourceManager.GetString("FailedToShortenTheURLs", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<TwitterUserException>();
    }

    [ExceptionDisplay("Plugins-Twitter-C74CC7BE", "C74CC7BE", "Plugins", "Twitter", "FailedToShortenURLInMessage", "TwitterUserException")]
    public static TwitterUserException FailedToShortenURLInMessage(Exception exception)
    {
        var message = Globalization.UserExceptions.Twitter.FailedToShortenURLInMessage;
        var ex = new TwitterUserException(message, exception)
        {
            ExceptionCode = "Plugins-Twitter-C74CC7BE",
            ResourceKey = "FailedToShortenURLInMessage",
            ResourceFileName = "Twitter",
            ResourceGroupName = "Plugins",
        };
        if (!Globalization.UserExceptions.Twitter.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.UserExceptions.Twitter.ResourceManager.GetString("FailedToShortenURLInMessage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<TwitterUserException>();
    }

    [ExceptionDisplay("Plugins-Twitter-BF94624C", "BF94624C", "Plugins", "Twitter", "PleaseEnterThePin", "TwitterUserException")]
    public static TwitterUserException PleaseEnterThePin()
    {
        var message = Globalization.UserExceptions.Twitter.PleaseEnterThePin;
        var ex = new TwitterUserException(message)
        {
            ExceptionCode = "Plugins-Twitter-BF94624C",
            ResourceKey = "PleaseEnterThePin",
            ResourceFileName = "Twitter",
            ResourceGroupName = "Plugins",
        };
        if (!Globalization.UserExceptions.Twitter.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.UserExceptions.Twitter.ResourceManager.GetString("PleaseEnterThePin", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<TwitterUserException>();
    }

    [ExceptionDisplay("Plugins-Twitter-9FB39909", "9FB39909", "Plugins", "Twitter", "TwitterTemplateIsNotProvided", "TwitterUserException")]
    public static TwitterUserException TwitterTemplateIsNotProvided()
    {
        var message = Globalization.UserExceptions.Twitter.TwitterTemplateIsNotProvided;
        var ex = new TwitterUserException(message)
        {
            ExceptionCode = "Plugins-Twitter-9FB39909",
            ResourceKey = "TwitterTemplateIsNotProvided",
            ResourceFileName = "Twitter",
            ResourceGroupName = "Plugins",
        };
        if (!Globalization.UserExceptions.Twitter.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.UserExceptions.Twitter.ResourceManager.GetString("TwitterTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<TwitterUserException>();
    }

    [ExceptionDisplay("Plugins-Twitter-C6C32A4E", "C6C32A4E", "Plugins", "Twitter", "UIPolicy", "TwitterUserException")]
    public static TwitterUserException UIPolicy(Exception exception)
    {
        var message = Globalization.UserExceptions.Twitter.UIPolicy;
        var ex = new TwitterUserException(message, exception)
        {
            ExceptionCode = "Plugins-Twitter-C6C32A4E",
            ResourceKey = "UIPolicy",
            ResourceFileName = "Twitter",
            ResourceGroupName = "Plugins",
        };
        if (!Globalization.UserExceptions.Twitter.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.UserExceptions.Twitter.ResourceManager.GetString("UIPolicy", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<TwitterUserException>();
    }
}
