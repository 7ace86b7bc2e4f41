/*
 * Builds the exceptions raised by the Facebook plugin code. Each one is tagged with an exception
 * code, a resource key, the resource file name Facebook and the group name Plugins. The
 * constructors give every instance a generic code ending in 0000000 with the key DynamicMessage.
 * The resource-backed factories then overwrite those four values in an object initializer, fill
 * their message template from the Facebook resource class with string.Format, and, when that
 * class's culture is not the invariant UI culture, also store an invariant-culture text in
 * InvariantMessage. Every static factory returns the result of AddMetadata instead of throwing.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Adds no fields of its own. Everything it sets (ExceptionCode, ResourceKey, ResourceFileName,
    /// ResourceGroupName, InvariantMessage) lives on PelneRexException, so those setters must stay
    /// reachable from this subclass for the factories below to compile.
    /// </summary>
    public class FacebookPelneRexException : PelneRexException
    {
        /// <summary>
        /// Leaves the message to the base constructor and marks the instance with the generic
        /// DynamicMessage key and the code ending in 0000000. WithMessage relies on exactly this
        /// pair of values.
        /// </summary>
        public FacebookPelneRexException() : base()
        {
            // These four defaults are repeated word for word in all three constructors, and the
            // code is repeated again in the ExceptionDisplay attribute on WithMessage. Changing
            // the default therefore means editing every one of those places.
            ResourceFileName = "Facebook";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Facebook-0000000";
        }

        /// <summary>
        /// Takes a ready-made message. Every factory without an inner exception builds its text
        /// first and passes it through here. It then replaces the code and key set below in its
        /// object initializer.
        /// </summary>
        public FacebookPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Facebook";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Facebook-0000000";
        }

        /// <summary>
        /// Hands both the message and the caught exception to the two-argument base constructor.
        /// Every factory that has an Exception parameter comes through this overload, so the
        /// original failure stays attached to the new instance.
        /// </summary>
        public FacebookPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Facebook";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Facebook-0000000";
        }

        /// <summary>
        /// Wraps free text that has no resource entry of its own. The instance keeps the
        /// DynamicMessage key and the generic code from the constructor, and InvariantMessage is
        /// not computed here. The attribute arguments mirror those defaults: full code, the part
        /// after the last hyphen, group, file, method name and class name.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-0000000", "0000000", "Plugins", "Facebook", "WithMessage", "FacebookPelneRexException")]
        public static FacebookPelneRexException WithMessage(string message)
        {
             // The message is used exactly as given, with no string.Format pass. Braces in caller
             // text are therefore kept literally and cannot raise a FormatException.
             return new FacebookPelneRexException(message).AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Same as the single-argument WithMessage, but routes through the inner-exception
        /// constructor. The wrapped failure is kept alongside the free-text message.
        /// </summary>
        public static FacebookPelneRexException WithMessage(string message, Exception exception)
        {
             // The code and key stay at the constructor defaults, so every instance made here
             // reports the generic 0000000 code whatever exception it wraps.
             return new FacebookPelneRexException(message, exception).AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Resource-backed factory with one substituted value. Its attribute repeats the code, the
        /// code's suffix, the group, the file and the method name. Those strings have to stay
        /// identical to the ones in the object initializer below, because nothing ties the two
        /// together at compile time.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-7E5A67DD", "7E5A67DD", "Plugins", "Facebook", "CannotFindFacebookAudienceID0", "FacebookPelneRexException")]
        public static FacebookPelneRexException CannotFindFacebookAudienceID0(object @arg0)
        {
	        // The Facebook resource class property returns the template for that class's current
	        // culture. string.Format then inserts arg0 wherever the template uses index 0. A null
	        // arg0 formats as an empty string. A template that refers to index 1 or higher throws
	        // FormatException before any exception object exists.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.CannotFindFacebookAudienceID0, @arg0);
	        // An object initializer runs after the constructor body, so the code and key written
	        // here replace the DynamicMessage defaults. The file and group equal the defaults but
	        // are set again explicitly.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-7E5A67DD",
		        ResourceKey = "CannotFindFacebookAudienceID0",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // InvariantMessage is filled only when IsInvariantUICulture reports that the resource
	        // class's culture is not invariant. Otherwise this step is skipped and the property
	        // keeps whatever value the base type gives it.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        // GetString is asked for the invariant culture explicitly, and the same arg0 is
		        // substituted. string.Format gets no format provider, so numbers or dates in arg0
		        // are still rendered with the current thread culture. If the invariant key were
		        // absent, GetString would return null and string.Format would throw
		        // ArgumentNullException.
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("CannotFindFacebookAudienceID0", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        // The object is returned, not thrown, so callers write "throw
	        // FacebookPelneRexException.X(...)". Because nothing is thrown here, the stack trace
	        // starts at the caller's throw statement.
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Two-argument factory. arg0 and arg1 map to indexes 0 and 1 of the template, in both the
        /// localized and the invariant message. Because both parameters are typed object, swapping
        /// them at a call site compiles and only shows up in the resulting text.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-AA403FA0", "AA403FA0", "Plugins", "Facebook", "CannotSaveFileToPathMaximumFilePathExceedsCharacters", "FacebookPelneRexException")]
        public static FacebookPelneRexException CannotSaveFileToPathMaximumFilePathExceedsCharacters(object @arg0, object @arg1)
        {
	        // With two arguments, a template that uses only index 0 still formats, because surplus
	        // arguments are ignored. Any index of 2 or more throws FormatException.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.CannotSaveFileToPathMaximumFilePathExceedsCharacters, @arg0, @arg1);
	        // The initializer overrides the constructor's defaults. The ExceptionCode set here and
	        // the first argument of the attribute above carry the same string.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-AA403FA0",
		        ResourceKey = "CannotSaveFileToPathMaximumFilePathExceedsCharacters",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Same culture check as the other factories. Both arguments are passed again in the
	        // same order, so the two messages differ only in the language of the template.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("CannotSaveFileToPathMaximumFilePathExceedsCharacters", System.Globalization.CultureInfo.InvariantCulture), @arg0, @arg1);
	        }
	        // AddMetadata runs after every property, including InvariantMessage, has been
	        // assigned. Its return value is what the caller receives.
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// No-argument factory. The template is used as stored with no string.Format call, so
        /// literal braces in the resource text are harmless here.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-9FD7908E", "9FD7908E", "Plugins", "Facebook", "ChannelMustBeConfiguredWithAWebPublishSite", "FacebookPelneRexException")]
        public static FacebookPelneRexException ChannelMustBeConfiguredWithAWebPublishSite()
        {
	        // The resource property's value becomes the message directly, with no formatting step
	        // in between.
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ChannelMustBeConfiguredWithAWebPublishSite;
	        // Uses the message-only constructor, so no inner exception is attached.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-9FD7908E",
		        ResourceKey = "ChannelMustBeConfiguredWithAWebPublishSite",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // For argument-free messages the invariant branch performs a single resource lookup
	        // and nothing else.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        // Unlike the formatting factories, a null returned by GetString is simply stored
		        // in InvariantMessage rather than causing an exception.
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ChannelMustBeConfiguredWithAWebPublishSite", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Separately keyed sibling of the previous factory, with its own code and a resource key
        /// ending in 2. The two take the same empty argument list and can be told apart only by
        /// their code, key and resource text.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-4E739480", "4E739480", "Plugins", "Facebook", "ChannelMustBeConfiguredWithAWebPublishSite2", "FacebookPelneRexException")]
        public static FacebookPelneRexException ChannelMustBeConfiguredWithAWebPublishSite2()
        {
	        // Reads the entry ending in 2, not the one used by
	        // ChannelMustBeConfiguredWithAWebPublishSite. Editing one resource text does not
	        // change the other.
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ChannelMustBeConfiguredWithAWebPublishSite2;
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-4E739480",
		        ResourceKey = "ChannelMustBeConfiguredWithAWebPublishSite2",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Identical invariant-culture handling to the first variant; only the key passed to
	        // GetString differs.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ChannelMustBeConfiguredWithAWebPublishSite2", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        // Returned, not thrown, like every factory in this class.
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Keeps the exception that caused the upload failure as the inner exception. The message
        /// is fixed text with no arguments, so nothing from the cause appears in it; the cause is
        /// reachable only through the attached exception.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-3649FEC4", "3649FEC4", "Plugins", "Facebook", "CustomAudienceUploadFailedWithUnretryableError", "FacebookPelneRexException")]
        public static FacebookPelneRexException CustomAudienceUploadFailedWithUnretryableError(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.CustomAudienceUploadFailedWithUnretryableError;
	        // The two-argument constructor is used, so exception reaches the base type. No null
	        // check is made on it first.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-3649FEC4",
		        ResourceKey = "CustomAudienceUploadFailedWithUnretryableError",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // The invariant text is looked up independently of the inner exception, which is not
	        // consulted when building either message.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("CustomAudienceUploadFailedWithUnretryableError", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Same shape as the unretryable-error factory: fixed text with the caught exception kept
        /// as inner. A caller's choice between the two decides which code and resource key get
        /// recorded.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-599F279", "599F279", "Plugins", "Facebook", "CustomAudienceUploadStillFailedAfterReachingRetryLimit", "FacebookPelneRexException")]
        public static FacebookPelneRexException CustomAudienceUploadStillFailedAfterReachingRetryLimit(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.CustomAudienceUploadStillFailedAfterReachingRetryLimit;
	        // Passes the caught exception on unchanged. Any retry count is not part of this object
	        // and would have to live in the wrapped exception or the resource text.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-599F279",
		        ResourceKey = "CustomAudienceUploadStillFailedAfterReachingRetryLimit",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant lookup uses this factory's own key, so the two upload-failure factories
	        // never share an invariant text.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("CustomAudienceUploadStillFailedAfterReachingRetryLimit", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. Because the template is not formatted, any values a caller wants
        /// in the text cannot be supplied through this method; WithMessage is the free-text
        /// alternative.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-B29936CD", "B29936CD", "Plugins", "Facebook", "FacebookActionForChannelAndOfferDoesnTMatch", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookActionForChannelAndOfferDoesnTMatch()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FacebookActionForChannelAndOfferDoesnTMatch;
	        // Message-only constructor: no cause is attached even when the caller has one in hand.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-B29936CD",
		        ResourceKey = "FacebookActionForChannelAndOfferDoesnTMatch",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Same culture gate as elsewhere; with no arguments, the localized and invariant texts
	        // are each just a stored resource string.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookActionForChannelAndOfferDoesnTMatch", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory with its own code and key. It follows the same sequence as the
        /// others: read template, build instance, optionally add the invariant text, return through
        /// AddMetadata.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-5E7E234", "5E7E234", "Plugins", "Facebook", "FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel;
	        // The initializer's four assignments replace all four constructor defaults. Dropping
	        // one would leave that property at the DynamicMessage or 0000000 value.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-5E7E234",
		        ResourceKey = "FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Skipped when the resource class already reports the invariant UI culture.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// First of four authentication-related factories, each with a distinct code. This one
        /// takes no arguments and carries a fixed message only.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-10497A4A", "10497A4A", "Plugins", "Facebook", "FacebookAuthenticationWasNotSuccessful", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAuthenticationWasNotSuccessful()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FacebookAuthenticationWasNotSuccessful;
	        // No inner exception is attached; callers that have the underlying error must either
	        // pick an overload that accepts it or put it into WithMessage text.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-10497A4A",
		        ResourceKey = "FacebookAuthenticationWasNotSuccessful",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant text comes straight from GetString with the invariant culture,
	        // unformatted.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAuthenticationWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// One-argument authentication factory. arg0 is substituted into the template, so whatever
        /// object the caller passes is turned into text via string.Format, using its ToString or
        /// its IFormattable implementation.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-63D4D903", "63D4D903", "Plugins", "Facebook", "FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason(object @arg0)
        {
	        // If arg0 is an exception or a response object, its string form goes into the message
	        // as is. A null arg0 yields an empty slot rather than an error.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason, @arg0);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-63D4D903",
		        ResourceKey = "FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Both messages receive the same arg0. Only the template language differs between
	        // them; argument formatting still follows the current thread culture.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        // A missing invariant entry would make string.Format throw ArgumentNullException
		        // here, after the localized message has already been built.
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Takes no arguments, so its resource text is used exactly as stored and cannot include a
        /// per-call value.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-4DB9EB37", "4DB9EB37", "Plugins", "Facebook", "FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret;
	        // Plain message-only construction with its own code and key.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-4DB9EB37",
		        ResourceKey = "FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Only one resource read happens in each branch, because there is nothing to format.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Another fixed-text authentication factory with its own code. It attaches no inner
        /// exception, so any further detail about the failure is not carried by this object.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-357C85F9", "357C85F9", "Plugins", "Facebook", "FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError;
	        // The key set here is what the base type exposes as ResourceKey, and it matches the
	        // resource property read just above.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-357C85F9",
		        ResourceKey = "FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // The same culture test is repeated in every factory, so each one evaluates it at call
	        // time rather than caching the result.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. Its text and code are fixed, so every call produces an equivalent
        /// exception apart from the stack trace set when it is thrown.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-BB9B54D1", "BB9B54D1", "Plugins", "Facebook", "FacebookBroadcastInstanceIsEmpty", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookBroadcastInstanceIsEmpty()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FacebookBroadcastInstanceIsEmpty;
	        // Message-only constructor; the four initializer values override the defaults.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-BB9B54D1",
		        ResourceKey = "FacebookBroadcastInstanceIsEmpty",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant lookup is skipped under the invariant UI culture.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookBroadcastInstanceIsEmpty", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. The caller cannot say which type was found, because no value is
        /// substituted into the template.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-8E5A429", "8E5A429", "Plugins", "Facebook", "FacebookTemplateIsNotOfTheCorrectType", "FacebookPelneRexException")]
        public static FacebookPelneRexException FacebookTemplateIsNotOfTheCorrectType()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FacebookTemplateIsNotOfTheCorrectType;
	        // Same construction pattern with its own code and key.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-8E5A429",
		        ResourceKey = "FacebookTemplateIsNotOfTheCorrectType",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant text, when needed, is the unformatted invariant resource string.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FacebookTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory sharing its pattern with the marketing-channel variant that
        /// follows. The two differ only in code, key and resource text.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-77F19579", "77F19579", "Plugins", "Facebook", "FailedRetrieveAuthenticationFacebookCustomAudienceChannel", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedRetrieveAuthenticationFacebookCustomAudienceChannel()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedRetrieveAuthenticationFacebookCustomAudienceChannel;
	        // No cause is attached even though authentication retrieval failures usually have one;
	        // the constructor chosen here takes a message only.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-77F19579",
		        ResourceKey = "FailedRetrieveAuthenticationFacebookCustomAudienceChannel",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // The culture check is evaluated each time the factory is called, so switching the
	        // resource culture between calls changes whether InvariantMessage is filled.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedRetrieveAuthenticationFacebookCustomAudienceChannel", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Counterpart of the previous factory for the marketing channel, with a separate code so
        /// the two failures can be distinguished in the recorded ExceptionCode.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-FADC7768", "FADC7768", "Plugins", "Facebook", "FailedRetrieveAuthenticationFacebookMarketingChannel", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedRetrieveAuthenticationFacebookMarketingChannel()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedRetrieveAuthenticationFacebookMarketingChannel;
	        // Message-only construction; initializer values replace the constructor defaults.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-FADC7768",
		        ResourceKey = "FailedRetrieveAuthenticationFacebookMarketingChannel",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Same invariant-culture step as the custom-audience variant.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedRetrieveAuthenticationFacebookMarketingChannel", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Exception-taking form of the ad-account assignment failure. The cause travels as the
        /// inner exception, while the next factory carries it as formatted text instead.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-2D8F1B8B", "2D8F1B8B", "Plugins", "Facebook", "FailedToAssignAdAccountInOfflineEvent", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToAssignAdAccountInOfflineEvent(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToAssignAdAccountInOfflineEvent;
	        // The caught exception is passed to the base constructor together with the fixed
	        // message.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-2D8F1B8B",
		        ResourceKey = "FailedToAssignAdAccountInOfflineEvent",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // The inner exception plays no part in the invariant text, which is the plain resource
	        // string.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToAssignAdAccountInOfflineEvent", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Text form of the previous factory. arg0 is formatted into the template and no inner
        /// exception is attached, so any cause survives only as its string representation.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-973F31AE", "973F31AE", "Plugins", "Facebook", "FailedToAssignAdAccountInOfflineEventWithMessage", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToAssignAdAccountInOfflineEventWithMessage(object @arg0)
        {
	        // arg0 goes through string.Format. A null formats as empty, and a template index above
	        // 0 throws FormatException.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToAssignAdAccountInOfflineEventWithMessage, @arg0);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-973F31AE",
		        ResourceKey = "FailedToAssignAdAccountInOfflineEventWithMessage",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Both messages use the same arg0 value, formatted with the current thread culture
	        // even in the invariant branch.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToAssignAdAccountInOfflineEventWithMessage", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        // The resulting code differs from the exception-taking variant, so callers choose the
	        // code by choosing the overload.
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// First of five channel-object creation factories. Each takes the caught exception, keeps
        /// it as inner, and has its own code and key.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-29C5B94B", "29C5B94B", "Plugins", "Facebook", "FailedToCreateANewFacebookAudienceChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookAudienceChannelObject(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookAudienceChannelObject;
	        // The two-argument constructor carries the cause. The message stays the fixed resource
	        // text.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-29C5B94B",
		        ResourceKey = "FailedToCreateANewFacebookAudienceChannelObject",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // The invariant branch is identical in structure across all five creation factories;
	        // only the key differs.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookAudienceChannelObject", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Creation failure for the call channel object. Same inner-exception pattern as the
        /// audience-channel factory above it.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-DE3E8AD", "DE3E8AD", "Plugins", "Facebook", "FailedToCreateANewFacebookCallChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookCallChannelObject(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookCallChannelObject;
	        // Passing the exception here makes it available to whoever catches the returned
	        // object.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-DE3E8AD",
		        ResourceKey = "FailedToCreateANewFacebookCallChannelObject",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant lookup uses this factory's key only.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Creation failure for the custom-audience channel object, with the same shape as its
        /// neighbours and a distinct code.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-F773C984", "F773C984", "Plugins", "Facebook", "FailedToCreateANewFacebookCustomAudienceChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookCustomAudienceChannelObject(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookCustomAudienceChannelObject;
	        // Cause kept as inner exception; the message has no arguments.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-F773C984",
		        ResourceKey = "FailedToCreateANewFacebookCustomAudienceChannelObject",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Skipped under the invariant UI culture, like every other factory.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookCustomAudienceChannelObject", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Creation failure for the marketing call channel object. The inner exception carries the
        /// underlying error.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-6D5A7119", "6D5A7119", "Plugins", "Facebook", "FailedToCreateANewFacebookMarketingCallChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookMarketingCallChannelObject(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookMarketingCallChannelObject;
	        // Initializer values override the constructor defaults after the base constructor has
	        // stored the cause.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-6D5A7119",
		        ResourceKey = "FailedToCreateANewFacebookMarketingCallChannelObject",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Same invariant handling as the other creation factories.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookMarketingCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Last of the creation factories, for the offline-event channel object. The structure is
        /// identical to the others; only the code, the key and the resource text differ.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-892300E8", "892300E8", "Plugins", "Facebook", "FailedToCreateANewFacebookOfflineEventChannelObject", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateANewFacebookOfflineEventChannelObject(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToCreateANewFacebookOfflineEventChannelObject;
	        // Cause attached through the two-argument constructor.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-892300E8",
		        ResourceKey = "FailedToCreateANewFacebookOfflineEventChannelObject",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant text, when needed, is the unformatted resource string for this key.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateANewFacebookOfflineEventChannelObject", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Two-argument factory. arg0 and arg1 fill indexes 0 and 1. Both are object, so the
        /// compiler does not check which value goes where; the order must match the template in
        /// every language.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-11CD1BBB", "11CD1BBB", "Plugins", "Facebook", "FailedToCreateFacebookLookalikeAudience0WithError", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToCreateFacebookLookalikeAudience0WithError(object @arg0, object @arg1)
        {
	        // Each translation of the template may place the two indexes in a different order.
	        // That is why they are passed positionally rather than concatenated.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToCreateFacebookLookalikeAudience0WithError, @arg0, @arg1);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-11CD1BBB",
		        ResourceKey = "FailedToCreateFacebookLookalikeAudience0WithError",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Both arguments are passed again for the invariant text, so it shows the same values
	        // in the invariant template's order.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        // A null from GetString would throw ArgumentNullException here. Null arguments
		        // themselves are formatted as empty strings.
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToCreateFacebookLookalikeAudience0WithError", System.Globalization.CultureInfo.InvariantCulture), @arg0, @arg1);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// One-argument factory. arg0 is substituted into the template; the caller decides what
        /// value is shown.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-6B8E7E7F", "6B8E7E7F", "Plugins", "Facebook", "FailedToDeleteFile", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToDeleteFile(object @arg0)
        {
	        // Formatting happens before construction, so a FormatException from a bad template
	        // surfaces instead of this exception.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToDeleteFile, @arg0);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-6B8E7E7F",
		        ResourceKey = "FailedToDeleteFile",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant branch formats the same arg0 into the invariant template.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToDeleteFile", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Takes the caught exception as inner. The message is fixed text, so the underlying
        /// failure's details stay on the inner exception only.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-8B4B8C35", "8B4B8C35", "Plugins", "Facebook", "FailedToGetDataFromFacebookCom", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToGetDataFromFacebookCom(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToGetDataFromFacebookCom;
	        // Cause passed to the base constructor unchanged.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-8B4B8C35",
		        ResourceKey = "FailedToGetDataFromFacebookCom",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant lookup ignores the inner exception.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToGetDataFromFacebookCom", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Exception-taking factory with its own code. It is built exactly like the data-retrieval
        /// factory above it.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-FF91A57A", "FF91A57A", "Plugins", "Facebook", "FailedToGetListOfCustomAudience", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToGetListOfCustomAudience(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToGetListOfCustomAudience;
	        // The caught exception becomes the inner exception.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-FF91A57A",
		        ResourceKey = "FailedToGetListOfCustomAudience",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Same invariant-culture step as its neighbours.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToGetListOfCustomAudience", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Sibling of the custom-audience list factory, for offline events, with a separate code
        /// and key.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-62D1A43B", "62D1A43B", "Plugins", "Facebook", "FailedToGetListOfOfflineEvents", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToGetListOfOfflineEvents(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToGetListOfOfflineEvents;
	        // Cause kept as inner exception; the message has no arguments.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-62D1A43B",
		        ResourceKey = "FailedToGetListOfOfflineEvents",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant text is the raw invariant resource string.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToGetListOfOfflineEvents", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Exception-taking factory for an initialization failure. The cause is kept, and the text
        /// is fixed.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-81794EFC", "81794EFC", "Plugins", "Facebook", "FailedToInitializeTheFacebookMarketingOfferDesigner", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToInitializeTheFacebookMarketingOfferDesigner(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToInitializeTheFacebookMarketingOfferDesigner;
	        // Two-argument constructor; the initializer then sets this factory's code and key.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-81794EFC",
		        ResourceKey = "FailedToInitializeTheFacebookMarketingOfferDesigner",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Skipped under the invariant UI culture.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToInitializeTheFacebookMarketingOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. A more specific variant for the offline-event channel follows,
        /// with its own code.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-AA91667A", "AA91667A", "Plugins", "Facebook", "FailedToRetrieveTheAuthenticationURL", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToRetrieveTheAuthenticationURL()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToRetrieveTheAuthenticationURL;
	        // No cause attached; message-only constructor.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-AA91667A",
		        ResourceKey = "FailedToRetrieveTheAuthenticationURL",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant lookup by this factory's key.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Channel-specific version of the previous factory. Callers pick one or the other, and
        /// that choice determines the recorded code.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-F2EEDB38", "F2EEDB38", "Plugins", "Facebook", "FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel", "FacebookPelneRexException")]
        public static FacebookPelneRexException FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel;
	        // Same construction as the general variant apart from code, key and text.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-F2EEDB38",
		        ResourceKey = "FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant text is fetched only when the culture check says the current resource
	        // culture is not invariant.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// One-argument factory. arg0 is formatted into the template, so the message can name the
        /// item that was looked for.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-16672BB4", "16672BB4", "Plugins", "Facebook", "ImageNotFound", "FacebookPelneRexException")]
        public static FacebookPelneRexException ImageNotFound(object @arg0)
        {
	        // A null arg0 produces an empty slot, not an error.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ImageNotFound, @arg0);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-16672BB4",
		        ResourceKey = "ImageNotFound",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // The same arg0 is formatted into the invariant template.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ImageNotFound", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. The message cannot include the objective that was rejected.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-2F1E47A6", "2F1E47A6", "Plugins", "Facebook", "InvalidCampaignObjective", "FacebookPelneRexException")]
        public static FacebookPelneRexException InvalidCampaignObjective()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.InvalidCampaignObjective;
	        // Message-only construction with its own code and key.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-2F1E47A6",
		        ResourceKey = "InvalidCampaignObjective",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Standard invariant-culture step.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("InvalidCampaignObjective", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory with a fixed message and no inner exception.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-1C53EEA2", "1C53EEA2", "Plugins", "Facebook", "InvalidChannelFailedToBuildAudienceUsers", "FacebookPelneRexException")]
        public static FacebookPelneRexException InvalidChannelFailedToBuildAudienceUsers()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.InvalidChannelFailedToBuildAudienceUsers;
	        // The initializer overrides all four constructor defaults.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-1C53EEA2",
		        ResourceKey = "InvalidChannelFailedToBuildAudienceUsers",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Skipped under the invariant UI culture.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("InvalidChannelFailedToBuildAudienceUsers", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. The rejected operation type is not passed in, so the message is
        /// the same on every call.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-16183A0D", "16183A0D", "Plugins", "Facebook", "InvalidOfflineOperationType", "FacebookPelneRexException")]
        public static FacebookPelneRexException InvalidOfflineOperationType()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.InvalidOfflineOperationType;
	        // Message-only constructor.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-16183A0D",
		        ResourceKey = "InvalidOfflineOperationType",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant text is the unformatted resource string.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("InvalidOfflineOperationType", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. The offending value is not included in the message.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-6164CBA3", "6164CBA3", "Plugins", "Facebook", "InvalidVerificationURL", "FacebookPelneRexException")]
        public static FacebookPelneRexException InvalidVerificationURL()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.InvalidVerificationURL;
	        // Same construction pattern with its own code and key.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-6164CBA3",
		        ResourceKey = "InvalidVerificationURL",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Standard invariant-culture step.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("InvalidVerificationURL", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-96CDDAD8", "96CDDAD8", "Plugins", "Facebook", "OfferContentIDIsMissing", "FacebookPelneRexException")]
        public static FacebookPelneRexException OfferContentIDIsMissing()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.OfferContentIDIsMissing;
	        // No inner exception; initializer values replace the defaults.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-96CDDAD8",
		        ResourceKey = "OfferContentIDIsMissing",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant lookup by this factory's key.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. The unsupported type is not named in the message because nothing
        /// is substituted.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-3BE19703", "3BE19703", "Plugins", "Facebook", "PublishLocationTypeNotSupported", "FacebookPelneRexException")]
        public static FacebookPelneRexException PublishLocationTypeNotSupported()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.PublishLocationTypeNotSupported;
	        // Message-only construction.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-3BE19703",
		        ResourceKey = "PublishLocationTypeNotSupported",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Skipped under the invariant UI culture.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("PublishLocationTypeNotSupported", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Four-argument factory. arg0 to arg3 fill indexes 0 to 3, in both messages. string.Format
        /// with four values resolves to its params object[] overload, so a template index of 4 or
        /// more throws FormatException.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-186037BC", "186037BC", "Plugins", "Facebook", "ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID", "FacebookPelneRexException")]
        public static FacebookPelneRexException ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID(object @arg0, object @arg1, object @arg2, object @arg3)
        {
	        // All four arguments are object, so any value compiles. Each is rendered through its
	        // ToString or IFormattable, and nulls become empty strings.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID, @arg0, @arg1, @arg2, @arg3);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-186037BC",
		        ResourceKey = "ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // The invariant branch repeats the four arguments in the same order.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        // A null returned by GetString for this key would throw ArgumentNullException
		        // before InvariantMessage is assigned.
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID", System.Globalization.CultureInfo.InvariantCulture), @arg0, @arg1, @arg2, @arg3);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Marketing counterpart of the previous four-argument factory. It has the same argument
        /// handling but its own code, key and template.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-93B38012", "93B38012", "Plugins", "Facebook", "ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID", "FacebookPelneRexException")]
        public static FacebookPelneRexException ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID(object @arg0, object @arg1, object @arg2, object @arg3)
        {
	        // Four values passed positionally; their order has to match what this template
	        // expects.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID, @arg0, @arg1, @arg2, @arg3);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-93B38012",
		        ResourceKey = "ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Same invariant branch as the non-marketing variant, with this factory's key.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID", System.Globalization.CultureInfo.InvariantCulture), @arg0, @arg1, @arg2, @arg3);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text and no inner exception.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-17CBCF52", "17CBCF52", "Plugins", "Facebook", "SelectedAdAccountMustBePartOfABusiness", "FacebookPelneRexException")]
        public static FacebookPelneRexException SelectedAdAccountMustBePartOfABusiness()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.SelectedAdAccountMustBePartOfABusiness;
	        // The initializer overrides the constructor defaults.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-17CBCF52",
		        ResourceKey = "SelectedAdAccountMustBePartOfABusiness",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Standard invariant-culture step.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("SelectedAdAccountMustBePartOfABusiness", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory; the message is the same on every call.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-92E79AD7", "92E79AD7", "Plugins", "Facebook", "TargetMustBeVisibility", "FacebookPelneRexException")]
        public static FacebookPelneRexException TargetMustBeVisibility()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.TargetMustBeVisibility;
	        // Message-only construction with its own code and key.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-92E79AD7",
		        ResourceKey = "TargetMustBeVisibility",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Skipped under the invariant UI culture.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("TargetMustBeVisibility", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// One-argument factory. arg0 is substituted into the template, which lets the message
        /// repeat the name the caller supplied.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-DB5FACB8", "DB5FACB8", "Plugins", "Facebook", "TheProvidedLookalikeName0AlreadyExists", "FacebookPelneRexException")]
        public static FacebookPelneRexException TheProvidedLookalikeName0AlreadyExists(object @arg0)
        {
	        // A null arg0 formats as empty, so the message still builds but shows no name.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.TheProvidedLookalikeName0AlreadyExists, @arg0);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-DB5FACB8",
		        ResourceKey = "TheProvidedLookalikeName0AlreadyExists",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Same arg0 formatted into the invariant template.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("TheProvidedLookalikeName0AlreadyExists", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Exception-taking factory. The cause of the directory-creation failure is kept as the
        /// inner exception.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-AC08F2CB", "AC08F2CB", "Plugins", "Facebook", "UnableToCreateExportDirectory", "FacebookPelneRexException")]
        public static FacebookPelneRexException UnableToCreateExportDirectory(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.UnableToCreateExportDirectory;
	        // The two-argument constructor carries the cause; the text is fixed.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-AC08F2CB",
		        ResourceKey = "UnableToCreateExportDirectory",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant lookup ignores the inner exception.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UnableToCreateExportDirectory", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free counterpart to the factory above. It has no cause parameter, so nothing
        /// underlying is attached.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-5260E9E3", "5260E9E3", "Plugins", "Facebook", "UnableToDetermineTheExportDirectory", "FacebookPelneRexException")]
        public static FacebookPelneRexException UnableToDetermineTheExportDirectory()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.UnableToDetermineTheExportDirectory;
	        // Message-only construction.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-5260E9E3",
		        ResourceKey = "UnableToDetermineTheExportDirectory",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Standard invariant-culture step.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UnableToDetermineTheExportDirectory", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Exception-taking factory. The caught error is kept as inner, and the message has no
        /// arguments.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-1F343DD7", "1F343DD7", "Plugins", "Facebook", "UnableToGetOfflineEventDetails", "FacebookPelneRexException")]
        public static FacebookPelneRexException UnableToGetOfflineEventDetails(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.UnableToGetOfflineEventDetails;
	        // Cause passed to the base constructor unchanged.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-1F343DD7",
		        ResourceKey = "UnableToGetOfflineEventDetails",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant text is the raw resource string for this key.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UnableToGetOfflineEventDetails", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// One-argument factory. arg0 is formatted into the template, so the caller supplies the
        /// file reference shown in the text.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-F2A4B9C0", "F2A4B9C0", "Plugins", "Facebook", "UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists", "FacebookPelneRexException")]
        public static FacebookPelneRexException UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists(object @arg0)
        {
	        // A template referring to any index above 0 throws FormatException here.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists, @arg0);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-F2A4B9C0",
		        ResourceKey = "UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // The same arg0 is formatted into the invariant template.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// One-argument factory of the same shape as the previous one, with its own code and key.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-C57831CD", "C57831CD", "Plugins", "Facebook", "UploadingCouldExecutedOutgoingListPath0DoesExists", "FacebookPelneRexException")]
        public static FacebookPelneRexException UploadingCouldExecutedOutgoingListPath0DoesExists(object @arg0)
        {
	        // A null arg0 yields an empty slot in the message.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.UploadingCouldExecutedOutgoingListPath0DoesExists, @arg0);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-C57831CD",
		        ResourceKey = "UploadingCouldExecutedOutgoingListPath0DoesExists",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant branch formats the same value again.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UploadingCouldExecutedOutgoingListPath0DoesExists", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// One-argument factory with the longest key in the class. The key string appears four
        /// times in this method: attribute, resource property, initializer and GetString. All four
        /// must be kept identical when it is edited.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-6C793B9D", "6C793B9D", "Plugins", "Facebook", "UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated", "FacebookPelneRexException")]
        public static FacebookPelneRexException UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated(object @arg0)
        {
	        // arg0 is inserted at index 0 of the template.
	        var dynamicMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated, @arg0);
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-6C793B9D",
		        ResourceKey = "UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Standard invariant-culture check.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        // GetString takes the key as a literal string, so a typo there compiles but
		        // returns null, which makes string.Format throw ArgumentNullException.
		        ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture), @arg0);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Exception-taking factory. The cause of the folder lookup failure travels as the inner
        /// exception.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-4DEE05DC", "4DEE05DC", "Plugins", "Facebook", "UploadQueueRootFolderCannotBeRetrieved", "FacebookPelneRexException")]
        public static FacebookPelneRexException UploadQueueRootFolderCannotBeRetrieved(Exception exception)
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.UploadQueueRootFolderCannotBeRetrieved;
	        // Two-argument constructor; the text is fixed.
	        var ex = new FacebookPelneRexException(dynamicMessage, exception)
	        {
		        ExceptionCode = "Plugins-Facebook-4DEE05DC",
		        ResourceKey = "UploadQueueRootFolderCannotBeRetrieved",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Invariant lookup ignores the inner exception.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("UploadQueueRootFolderCannotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory. The offending value is not passed, so the message is the same on
        /// every call.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-7536C78B", "7536C78B", "Plugins", "Facebook", "ValueMustBeOfTypeCustomAudienceModeAndParameterIsString", "FacebookPelneRexException")]
        public static FacebookPelneRexException ValueMustBeOfTypeCustomAudienceModeAndParameterIsString()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ValueMustBeOfTypeCustomAudienceModeAndParameterIsString;
	        // Message-only construction with its own code and key.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-7536C78B",
		        ResourceKey = "ValueMustBeOfTypeCustomAudienceModeAndParameterIsString",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Skipped under the invariant UI culture.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("ValueMustBeOfTypeCustomAudienceModeAndParameterIsString", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

        /// <summary>
        /// Argument-free factory with fixed text. It attaches no inner exception, so the underlying
        /// upload error is not carried by this object.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Facebook-81270850", "81270850", "Plugins", "Facebook", "VideoFailedToUpload", "FacebookPelneRexException")]
        public static FacebookPelneRexException VideoFailedToUpload()
        {
	        var dynamicMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.VideoFailedToUpload;
	        // The initializer overrides the constructor defaults.
	        var ex = new FacebookPelneRexException(dynamicMessage)
	        {
		        ExceptionCode = "Plugins-Facebook-81270850",
		        ResourceKey = "VideoFailedToUpload",
		        ResourceFileName = "Facebook",
		        ResourceGroupName = "Plugins"
	        };
	        // Standard invariant-culture step.
	        if (!PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.Culture.IsInvariantUICulture())
	        {
		        ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook.ResourceManager.GetString("VideoFailedToUpload", System.Globalization.CultureInfo.InvariantCulture);
	        }
	        // Returned through AddMetadata like every other factory, ready for the caller to
	        // throw.
	        return ex.AddMetadata<FacebookPelneRexException>();
        }

    }
}
