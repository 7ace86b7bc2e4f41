/*
 * Creates user-facing exceptions for the Facebook plugin, each carrying the resource file
 * "Facebook", the group "Plugins", a resource key and an exception code. The constructors fall
 * back to the DynamicMessage key and the code ending in 0000000, and both WithMessage overloads
 * keep those defaults for text the caller supplies. Every named factory reads its text from the
 * Facebook resource class, formats it with arg0 where it takes one, and replaces the key and code
 * through an object initializer. If IsInvariantUICulture reports false for that class's Culture,
 * the same entry is fetched again with the invariant culture into InvariantMessage. AddMetadata is
 * then applied to the exception before it is returned.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Derives from UserException, whose ResourceFileName, ResourceGroupName, ResourceKey,
/// ExceptionCode and InvariantMessage members are assigned here and in the factories.
/// </summary>
public class FacebookUserException : UserException
{
    /// <summary>
    /// No message text is passed to the base, but the resource identity and default code are still
    /// set, exactly as in the other two constructors.
    /// </summary>
    public FacebookUserException()
    {
        ResourceFileName = "Facebook";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Facebook-0000000";
    }

    /// <summary>
    /// The message is passed to the base unchanged, and the key stays DynamicMessage because no
    /// named resource entry supplies this text.
    /// </summary>
    public FacebookUserException(string message) : base(message)
    {
        ResourceFileName = "Facebook";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Facebook-0000000";
    }

    /// <summary>
    /// Keeps inner as the inner exception so the original failure travels with this one, while the
    /// code and key are the same defaults as in the other constructors.
    /// </summary>
    public FacebookUserException(string message, System.Exception inner) : base(message, inner)
    {
        ResourceFileName = "Facebook";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Facebook-0000000";
    }

    /// <summary>
    /// The first attribute argument repeats the ExceptionCode that the constructors set, and the
    /// second is its suffix. Both must change together with the constructor values.
    /// </summary>
    [ExceptionDisplay(
        "Plugins-Facebook-0000000",
        "0000000",
        "Plugins",
        "Facebook",
        nameof(WithMessage),
        "FacebookUserException")]
    public static FacebookUserException WithMessage(
        string message)
    {
        // Returns whatever AddMetadata gives back when called on the new exception, so callers
        // receive the exception after that step.
        return new FacebookUserException(
            message).AddMetadata();
    }

    /// <summary>
    /// Same as the one-argument WithMessage, but attaches exception as the inner exception. The
    /// code remains Plugins-Facebook-0000000.
    /// </summary>
    public static FacebookUserException WithMessage(string message, System.Exception exception)
    {
        return new FacebookUserException(message, exception).AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-182C399B",
        "182C399B",
        "Plugins",
        "Facebook",
        nameof(AuthenticationWasNotSuccessfulDueToTheFollowingReason),
        "FacebookUserException")]
    public static FacebookUserException AuthenticationWasNotSuccessfulDueToTheFollowingReason(

            object arg0)
        {
            // The constructor runs first and sets DynamicMessage and the default code, and the
            // initializer then replaces them with this entry's key and code. With arg0 = "expired
            // token", each {0} in the localized text becomes expired token, and a null arg0 leaves
            // an empty placeholder.
            FacebookUserException exception = new FacebookUserException(string.Format(Globalization.UserExceptions.Facebook.AuthenticationWasNotSuccessfulDueToTheFollowingReason, arg0)) 
        {
            ExceptionCode = "Plugins-Facebook-182C399B",
            ResourceKey = "AuthenticationWasNotSuccessfulDueToTheFollowingReason",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            // GetString is called with the invariant culture. The key string must match the
            // property name used above, or the invariant copy is formatted from a different or
            // missing entry.
            exception.InvariantMessage = string.Format(Globalization.UserExceptions.Facebook.ResourceManager.GetString("AuthenticationWasNotSuccessfulDueToTheFollowingReason", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // AddMetadata is the last step, after InvariantMessage has been filled, so it is called on
        // the exception with every field already set.
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-F862C7AB",
        "F862C7AB",
        "Plugins",
        "Facebook",
        nameof(AuthenticationWasNotSuccessfulSeeErrorLog),
        "FacebookUserException")]
    public static FacebookUserException AuthenticationWasNotSuccessfulSeeErrorLog()
        {
            // Uses the resource text without string.Format, so braces in the entry are shown as
            // written and no argument is needed.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.AuthenticationWasNotSuccessfulSeeErrorLog) 
        {
            ExceptionCode = "Plugins-Facebook-F862C7AB",
            ResourceKey = "AuthenticationWasNotSuccessfulSeeErrorLog",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        // Reading the entry again with CultureInfo.InvariantCulture gives the neutral resource
        // text regardless of the current UI culture, and that text is what InvariantMessage holds.
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("AuthenticationWasNotSuccessfulSeeErrorLog", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-446ACEFA",
        "446ACEFA",
        "Plugins",
        "Facebook",
        nameof(ErrorValidatingClientSecret),
        "FacebookUserException")]
    public static FacebookUserException ErrorValidatingClientSecret()
        {
            // ResourceKey is the same name as the resource property read here. Keeping the two
            // equal means the resource file, group and key together point at the entry the message
            // came from.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.ErrorValidatingClientSecret) 
        {
            ExceptionCode = "Plugins-Facebook-446ACEFA",
            ResourceKey = "ErrorValidatingClientSecret",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        // When IsInvariantUICulture reports true, this method does not assign InvariantMessage,
        // and it keeps whatever value the base type gives it.
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("ErrorValidatingClientSecret", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-58657330",
        "58657330",
        "Plugins",
        "Facebook",
        nameof(FacebookAppAdTemplateIsNotProvided),
        "FacebookUserException")]
    public static FacebookUserException FacebookAppAdTemplateIsNotProvided()
        {
            // The code in the initializer must equal the first attribute argument. Attribute
            // arguments are constants and cannot read the field, so the two are kept in step by
            // hand.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.FacebookAppAdTemplateIsNotProvided) 
        {
            ExceptionCode = "Plugins-Facebook-58657330",
            ResourceKey = "FacebookAppAdTemplateIsNotProvided",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("FacebookAppAdTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-31DBF320",
        "31DBF320",
        "Plugins",
        "Facebook",
        nameof(FacebookDidNotFindAnyValidInterestFromYourSelection),
        "FacebookUserException")]
    public static FacebookUserException FacebookDidNotFindAnyValidInterestFromYourSelection()
        {
            // Each call builds a new exception and nothing is cached, so two calls give two
            // separate instances.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.FacebookDidNotFindAnyValidInterestFromYourSelection) 
        {
            ExceptionCode = "Plugins-Facebook-31DBF320",
            ResourceKey = "FacebookDidNotFindAnyValidInterestFromYourSelection",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            // If the resource set has no entry for this key, GetString returns null and
            // InvariantMessage is set to null. Unlike the formatting factories, nothing throws
            // here.
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("FacebookDidNotFindAnyValidInterestFromYourSelection", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-89687ED7",
        "89687ED7",
        "Plugins",
        "Facebook",
        nameof(FacebookDidNotFindAnyValidLocationFromYourSelection),
        "FacebookUserException")]
    public static FacebookUserException FacebookDidNotFindAnyValidLocationFromYourSelection()
        {
            // Differs from the interest factory above only in its key and code, and the message
            // comes straight from the resource property.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.FacebookDidNotFindAnyValidLocationFromYourSelection) 
        {
            ExceptionCode = "Plugins-Facebook-89687ED7",
            ResourceKey = "FacebookDidNotFindAnyValidLocationFromYourSelection",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("FacebookDidNotFindAnyValidLocationFromYourSelection", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-96F7C6C6",
        "96F7C6C6",
        "Plugins",
        "Facebook",
        nameof(FacebookMarketingAuthenticationWasNotSuccessful),
        "FacebookUserException")]
    public static FacebookUserException FacebookMarketingAuthenticationWasNotSuccessful()
        {
            // The Marketing authentication factories form a set. This one takes no argument, the 2
            // variant formats arg0 into its text, and the 3 variant again takes none, and each has
            // its own key and code.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.FacebookMarketingAuthenticationWasNotSuccessful) 
        {
            ExceptionCode = "Plugins-Facebook-96F7C6C6",
            ResourceKey = "FacebookMarketingAuthenticationWasNotSuccessful",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-D0BA2940",
        "D0BA2940",
        "Plugins",
        "Facebook",
        nameof(FacebookMarketingAuthenticationWasNotSuccessful2),
        "FacebookUserException")]
    public static FacebookUserException FacebookMarketingAuthenticationWasNotSuccessful2(

            object arg0)
        {
            // Unlike the plain variant, the text here is a format string: with arg0 = 42, each {0}
            // becomes 42. string.Format gets no format provider here or in the invariant copy
            // below, so arg0 itself is formatted with the current culture in both messages.
            FacebookUserException exception = new FacebookUserException(string.Format(Globalization.UserExceptions.Facebook.FacebookMarketingAuthenticationWasNotSuccessful2, arg0)) 
        {
            ExceptionCode = "Plugins-Facebook-D0BA2940",
            ResourceKey = "FacebookMarketingAuthenticationWasNotSuccessful2",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            // A resource entry with no placeholder ignores arg0, while one that uses {1} or higher
            // throws FormatException, because only one argument is supplied.
            exception.InvariantMessage = string.Format(Globalization.UserExceptions.Facebook.ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful2", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-73619DDB",
        "73619DDB",
        "Plugins",
        "Facebook",
        nameof(FacebookMarketingAuthenticationWasNotSuccessful3),
        "FacebookUserException")]
    public static FacebookUserException FacebookMarketingAuthenticationWasNotSuccessful3()
        {
            // The 3 variant has its own key and code, so the three Marketing authentication
            // factories can be told apart by ExceptionCode and ResourceKey.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.FacebookMarketingAuthenticationWasNotSuccessful3) 
        {
            ExceptionCode = "Plugins-Facebook-73619DDB",
            ResourceKey = "FacebookMarketingAuthenticationWasNotSuccessful3",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful3", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-1698132C",
        "1698132C",
        "Plugins",
        "Facebook",
        nameof(FacebookMarketingChannelCredentialsAreInvalid),
        "FacebookUserException")]
    public static FacebookUserException FacebookMarketingChannelCredentialsAreInvalid()
        {
            // ResourceKey, the property read for the message and the GetString key below are the
            // same string. Renaming the resource entry means changing all three, or the invariant
            // lookup returns null.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.FacebookMarketingChannelCredentialsAreInvalid) 
        {
            ExceptionCode = "Plugins-Facebook-1698132C",
            ResourceKey = "FacebookMarketingChannelCredentialsAreInvalid",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("FacebookMarketingChannelCredentialsAreInvalid", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-64881582",
        "64881582",
        "Plugins",
        "Facebook",
        nameof(FacebookTemplateIsNotProvided),
        "FacebookUserException")]
    public static FacebookUserException FacebookTemplateIsNotProvided()
        {
            // Follows the same pattern as FacebookAppAdTemplateIsNotProvided, with its own key and
            // code, and takes the message without formatting.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.FacebookTemplateIsNotProvided) 
        {
            ExceptionCode = "Plugins-Facebook-64881582",
            ResourceKey = "FacebookTemplateIsNotProvided",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("FacebookTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-9531ECEB",
        "9531ECEB",
        "Plugins",
        "Facebook",
        nameof(NoMessageSuppliedWithThePost),
        "FacebookUserException")]
    public static FacebookUserException NoMessageSuppliedWithThePost()
        {
            // Takes no argument, so the message is fixed per culture: the resource class's culture
            // supplies the message, and the invariant lookup supplies InvariantMessage.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.NoMessageSuppliedWithThePost) 
        {
            ExceptionCode = "Plugins-Facebook-9531ECEB",
            ResourceKey = "NoMessageSuppliedWithThePost",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("NoMessageSuppliedWithThePost", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-11F7D5A",
        "11F7D5A",
        "Plugins",
        "Facebook",
        nameof(OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret),
        "FacebookUserException")]
    public static FacebookUserException OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret()
        {
            // The long key is used verbatim in three places: the property read, ResourceKey and
            // the GetString call below. All three must match.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret) 
        {
            ExceptionCode = "Plugins-Facebook-11F7D5A",
            ResourceKey = "OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-86DB0050",
        "86DB0050",
        "Plugins",
        "Facebook",
        nameof(OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0),
        "FacebookUserException")]
    public static FacebookUserException OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0(

            object arg0)
        {
            // Formats the reason into the text: with arg0 = "invalid secret", each {0} becomes
            // invalid secret. ResourceKey keeps the trailing 0 of the property name, so both
            // lookups name the same entry.
            FacebookUserException exception = new FacebookUserException(string.Format(Globalization.UserExceptions.Facebook.OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0, arg0)) 
        {
            ExceptionCode = "Plugins-Facebook-86DB0050",
            ResourceKey = "OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            // The invariant copy is formatted with the same arg0, so both messages carry the
            // caller's value and only the surrounding text differs by culture.
            exception.InvariantMessage = string.Format(Globalization.UserExceptions.Facebook.ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-FA714856",
        "FA714856",
        "Plugins",
        "Facebook",
        nameof(OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog),
        "FacebookUserException")]
    public static FacebookUserException OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog()
        {
            // Takes no argument, so nothing from the caller appears in either message.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog) 
        {
            ExceptionCode = "Plugins-Facebook-FA714856",
            ResourceKey = "OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-BA99A1AD",
        "BA99A1AD",
        "Plugins",
        "Facebook",
        nameof(SessionDoesNotMatchCurrentStoredSession),
        "FacebookUserException")]
    public static FacebookUserException SessionDoesNotMatchCurrentStoredSession()
        {
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.SessionDoesNotMatchCurrentStoredSession) 
        {
            ExceptionCode = "Plugins-Facebook-BA99A1AD",
            ResourceKey = "SessionDoesNotMatchCurrentStoredSession",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("SessionDoesNotMatchCurrentStoredSession", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Returns through AddMetadata, as every factory in this class does, so callers get the
        // exception after that step rather than the bare instance.
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-E4F4DE54",
        "E4F4DE54",
        "Plugins",
        "Facebook",
        nameof(TheFacebookChannelSCredentialsAreInvalid),
        "FacebookUserException")]
    public static FacebookUserException TheFacebookChannelSCredentialsAreInvalid()
        {
            // The property and key names contain ChannelS as written, and the GetString key below
            // must use the same spelling to find the entry.
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.TheFacebookChannelSCredentialsAreInvalid) 
        {
            ExceptionCode = "Plugins-Facebook-E4F4DE54",
            ResourceKey = "TheFacebookChannelSCredentialsAreInvalid",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("TheFacebookChannelSCredentialsAreInvalid", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-Facebook-20AC943A",
        "20AC943A",
        "Plugins",
        "Facebook",
        nameof(TheVerificationUrlYouHaveEnteredIsNotValid),
        "FacebookUserException")]
    public static FacebookUserException TheVerificationUrlYouHaveEnteredIsNotValid()
        {
            FacebookUserException exception = new FacebookUserException(Globalization.UserExceptions.Facebook.TheVerificationUrlYouHaveEnteredIsNotValid) 
        {
            ExceptionCode = "Plugins-Facebook-20AC943A",
            ResourceKey = "TheVerificationUrlYouHaveEnteredIsNotValid",
            ResourceFileName = "Facebook",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.Facebook.Culture.IsInvariantUICulture())
        {
            // The lookup uses the invariant culture whatever the current thread culture is, so
            // InvariantMessage does not follow the user's language.
            exception.InvariantMessage = Globalization.UserExceptions.Facebook.ResourceManager.GetString("TheVerificationUrlYouHaveEnteredIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }
}
