/*
 * Builds the error objects raised by the Twitter tailored-audience plugin. Each one carries a
 * fixed error code, a resource key and a message read from localized resources. Static factories
 * create an instance through one of three constructors, which set generic defaults, and then an
 * object initializer overwrites the code and key with a case-specific pair. When the resource
 * culture fails the invariant check, each resource-backed factory also reads the same key in the
 * invariant culture and stores that text, filled with the same arguments, as InvariantMessage.
 * Every factory passes the instance through AddMetadata and returns it, so the caller still has to
 * throw it.
 */
using System;
using System.Resources;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every instance gets ResourceFileName "TwitterTailoredAudience" and ResourceGroupName
    /// "Plugins", both from the constructors and again from each factory's initializer.
    /// ExceptionCode and ResourceKey are what tell one case from another. Each code has the form
    /// "Plugins-TwitterTailoredAudience-" followed by a suffix, and that suffix is also the second
    /// argument of the method's ExceptionDisplay attribute.
    /// </summary>
    public class TwitterTailoredAudiencePelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless form keeps whatever message the base constructor supplies. It tags the
        /// instance with the DynamicMessage key and the 0000000 code suffix, the same defaults the
        /// other two constructors apply. An instance built directly rather than through a named
        /// factory therefore reports the code Plugins-TwitterTailoredAudience-0000000.
        /// </summary>
        public TwitterTailoredAudiencePelneRexException() : base()
        {
            ResourceFileName = "TwitterTailoredAudience";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-TwitterTailoredAudience-0000000";
        }

        /// <summary>
        /// The caller's text becomes the message as given, with no resource lookup. The named
        /// factories call this constructor and then replace ExceptionCode and ResourceKey in an
        /// object initializer. Because an initializer runs after the constructor body, the defaults
        /// set here are overwritten for every named factory and survive only through WithMessage.
        /// </summary>
        public TwitterTailoredAudiencePelneRexException(string message) : base(message)
        {
            ResourceFileName = "TwitterTailoredAudience";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-TwitterTailoredAudience-0000000";
        }

        /// <summary>
        /// Applies the same defaults as the other constructors but hands the inner exception to the
        /// base constructor. The factories that wrap a caught failure use this overload: the hash,
        /// channel, signing and access-token cases, plus the two-argument WithMessage.
        /// </summary>
        public TwitterTailoredAudiencePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "TwitterTailoredAudience";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-TwitterTailoredAudience-0000000";
        }

        /// <summary>
        /// The attribute's string arguments repeat values the method itself uses: the full code,
        /// its suffix, "Plugins", "TwitterTailoredAudience", the method name and the class name. In
        /// every attribute here the first argument equals "Plugins-TwitterTailoredAudience-" plus
        /// the second. Changing a code therefore means editing both the attribute and the
        /// initializer, or the two will disagree.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-0000000",
            "0000000",
            "Plugins",
            "TwitterTailoredAudience",
            "WithMessage",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException WithMessage(string message)
        {
            // This is the free-text path. The message is used as given, ResourceKey stays
            // DynamicMessage, and no InvariantMessage is assigned because there is no resource key
            // to look up. The value of AddMetadata is returned directly, which the compiler
            // accepts only because it converts to this exception type.
            return new TwitterTailoredAudiencePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Works like the single-argument overload but also keeps an inner exception. It shares the
        /// 0000000 code and DynamicMessage key, and it has no ExceptionDisplay attribute of its
        /// own.
        /// </summary>
        public static TwitterTailoredAudiencePelneRexException WithMessage(string message, Exception exception)
        {
            return new TwitterTailoredAudiencePelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// This is the first of the resource-backed factories, which all follow one sequence: read
        /// the localized text, build the instance, override code and key, optionally add the
        /// invariant text, then call AddMetadata. Here the code becomes
        /// Plugins-TwitterTailoredAudience-69DA5914 and the key AnAccountIdIsRequired, and the
        /// method takes no arguments, so the message needs no formatting.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-69DA5914",
            "69DA5914",
            "Plugins",
            "TwitterTailoredAudience",
            "AnAccountIdIsRequired",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException AnAccountIdIsRequired()
        {
            // The localized message is read from the property on
            // PelneRexExceptions.TwitterTailoredAudience that shares this factory's name. It is
            // read each time the factory runs, so a culture change between calls is reflected in
            // later instances.
            var message = PelneRexExceptions.TwitterTailoredAudience.AnAccountIdIsRequired;
            // Because the object initializer runs after the constructor body, its ExceptionCode
            // and ResourceKey replace the 0000000 and DynamicMessage defaults. ResourceFileName
            // and ResourceGroupName are assigned again with the values they already hold.
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-69DA5914",
                ResourceKey = "AnAccountIdIsRequired",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is made only when Culture fails the IsInvariantUICulture check.
            // When the check passes, this factory does not assign InvariantMessage at all.
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture here, not the Culture property
                // tested above.
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("AnAccountIdIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after the code, key and optional invariant text are in
            // place, so it receives the finished instance. The factory returns the exception
            // instead of throwing it, so a caller writes throw
            // TwitterTailoredAudiencePelneRexException.AnAccountIdIsRequired().
            return exception.AddMetadata();
        }

        /// <summary>
        /// Follows the same parameterless pattern, with code
        /// Plugins-TwitterTailoredAudience-83F0D03 and key APIConsumerKeyIsMissing. This suffix has
        /// seven characters where most here have eight, so anything that matches codes as text must
        /// use it exactly as written in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-83F0D03",
            "83F0D03",
            "Plugins",
            "TwitterTailoredAudience",
            "APIConsumerKeyIsMissing",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException APIConsumerKeyIsMissing()
        {
            // The property name and the ResourceKey literal below are both
            // APIConsumerKeyIsMissing. Keep them in step if the resource entry is renamed, or the
            // localized message and the invariant lookup could come from different entries.
            var message = PelneRexExceptions.TwitterTailoredAudience.APIConsumerKeyIsMissing;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-83F0D03",
                ResourceKey = "APIConsumerKeyIsMissing",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key has no entry reachable from
                // the invariant resources. In that case InvariantMessage simply becomes null here.
                // The formatted factories further down behave differently, because string.Format
                // throws on a null format string.
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("APIConsumerKeyIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned instance already carries its final code, key and texts. Nothing else is
            // set after AddMetadata.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Another parameterless case: code Plugins-TwitterTailoredAudience-F7C11C78 and key
        /// AudienceIdIsRequired. The message is the resource text unchanged, so any braces in that
        /// text would appear literally rather than being treated as placeholders.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-F7C11C78",
            "F7C11C78",
            "Plugins",
            "TwitterTailoredAudience",
            "AudienceIdIsRequired",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException AudienceIdIsRequired()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.AudienceIdIsRequired;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-F7C11C78",
                ResourceKey = "AudienceIdIsRequired",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            // The culture test reads Culture at call time, so the same factory can produce an
            // instance with or without InvariantMessage depending on how Culture is set when it
            // runs.
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("AudienceIdIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-ADC77FAF and key
        /// ChangesIdIsRequired. Like its neighbours it stores no caller data, so two calls yield
        /// instances with identical code, key and message text.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-ADC77FAF",
            "ADC77FAF",
            "Plugins",
            "TwitterTailoredAudience",
            "ChangesIdIsRequired",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException ChangesIdIsRequired()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.ChangesIdIsRequired;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-ADC77FAF",
                ResourceKey = "ChangesIdIsRequired",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("ChangesIdIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// This is the first factory that formats its text. One caller value fills the resource
        /// template, and code Plugins-TwitterTailoredAudience-3F9BE34B and key CouldNotFindFile are
        /// set as usual.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-3F9BE34B",
            "3F9BE34B",
            "Plugins",
            "TwitterTailoredAudience",
            "CouldNotFindFile",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException CouldNotFindFile(object arg0)
        {
            // string.Format substitutes arg0 for {0}, rendering it with the current culture, and a
            // null arg0 renders as an empty string. Only one argument is supplied, so a resource
            // text that referred to {1} or higher would make this call raise FormatException
            // before any exception object exists.
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.CouldNotFindFile,
                arg0);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-3F9BE34B",
                ResourceKey = "CouldNotFindFile",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                // The invariant template is filled with the same arg0. Because string.Format is
                // called without a format provider, arg0 is still rendered with the current
                // culture, so the invariant text and the localized text show the value in the same
                // form. If the key has no invariant entry, the null format makes string.Format
                // throw ArgumentNullException inside the factory.
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("CouldNotFindFile", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-B0164993 and key
        /// EffectiveAtWasNotProvided. It has the same shape as ExpiresAtWasNotProvided further
        /// down, but a different code and key.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-B0164993",
            "B0164993",
            "Plugins",
            "TwitterTailoredAudience",
            "EffectiveAtWasNotProvided",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException EffectiveAtWasNotProvided()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.EffectiveAtWasNotProvided;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-B0164993",
                ResourceKey = "EffectiveAtWasNotProvided",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("EffectiveAtWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A single-argument formatted case. The code is "Plugins-TwitterTailoredAudience-" plus
        /// 5FA34D7, giving Plugins-TwitterTailoredAudience-5FA34D7, which is again a
        /// seven-character suffix. The key is the full method name,
        /// ErrorExecutingHTTPRequestOnEndpointNumberOfReTryAttemptsHasBeenReached.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-5FA34D7",
            "5FA34D7",
            "Plugins",
            "TwitterTailoredAudience",
            "ErrorExecutingHTTPRequestOnEndpointNumberOfReTryAttemptsHasBeenReached",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException ErrorExecutingHTTPRequestOnEndpointNumberOfReTryAttemptsHasBeenReached(object arg0)
        {
            // arg0 is typed as object, so a number or a string can be passed. A value type is
            // boxed and then rendered through its ToString during formatting. For example, passing
            // the int 3 puts "3" wherever {0} appears.
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.ErrorExecutingHTTPRequestOnEndpointNumberOfReTryAttemptsHasBeenReached,
                arg0);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-5FA34D7",
                ResourceKey = "ErrorExecutingHTTPRequestOnEndpointNumberOfReTryAttemptsHasBeenReached",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("ErrorExecutingHTTPRequestOnEndpointNumberOfReTryAttemptsHasBeenReached", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Three caller values are substituted, in order, for {0}, {1} and {2} in both the
        /// localized and the invariant texts. Swapping two arguments at a call site swaps them in
        /// both messages alike.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-49A95DF6",
            "49A95DF6",
            "Plugins",
            "TwitterTailoredAudience",
            "ErrorExecutingHTTPRequestOnEndpointStatusCodeReason",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException ErrorExecutingHTTPRequestOnEndpointStatusCodeReason(object arg0, object arg1, object arg2)
        {
            // Only the resource template is parsed for placeholders. Braces inside arg0, arg1 or
            // arg2 are copied literally, so a response body or endpoint text containing braces
            // cannot break the formatting.
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.ErrorExecutingHTTPRequestOnEndpointStatusCodeReason,
                arg0,
                arg1,
                arg2);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-49A95DF6",
                ResourceKey = "ErrorExecutingHTTPRequestOnEndpointStatusCodeReason",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                // Both string.Format calls pass the same three arguments, so the localized and
                // invariant messages always describe the same values. If an invariant template
                // expected more placeholders than three, only that call would raise
                // FormatException.
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("ErrorExecutingHTTPRequestOnEndpointStatusCodeReason", System.Globalization.CultureInfo.InvariantCulture),
                    arg0,
                    arg1,
                    arg2);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// This factory has the most arguments in the class. Four values fill {0} through {3}, with
        /// code Plugins-TwitterTailoredAudience-CABD4DCB and a key identical to the method name.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-CABD4DCB",
            "CABD4DCB",
            "Plugins",
            "TwitterTailoredAudience",
            "ErrorUploadingTailoredAudienceUsersSuccessCountTotalCountAttemptWillReTryInSeconds",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException ErrorUploadingTailoredAudienceUsersSuccessCountTotalCountAttemptWillReTryInSeconds(object arg0, object arg1, object arg2, object arg3)
        {
            // Any format specifier written inside a placeholder of the resource text, such as a
            // numeric pattern after a colon, is applied to the matching argument using the current
            // culture. The same applies to the invariant formatting below, since it also passes no
            // provider.
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.ErrorUploadingTailoredAudienceUsersSuccessCountTotalCountAttemptWillReTryInSeconds,
                arg0,
                arg1,
                arg2,
                arg3);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-CABD4DCB",
                ResourceKey = "ErrorUploadingTailoredAudienceUsersSuccessCountTotalCountAttemptWillReTryInSeconds",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("ErrorUploadingTailoredAudienceUsersSuccessCountTotalCountAttemptWillReTryInSeconds", System.Globalization.CultureInfo.InvariantCulture),
                    arg0,
                    arg1,
                    arg2,
                    arg3);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-AB4A3002 and key
        /// ExpiresAtWasNotProvided. No caller data enters the message.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-AB4A3002",
            "AB4A3002",
            "Plugins",
            "TwitterTailoredAudience",
            "ExpiresAtWasNotProvided",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException ExpiresAtWasNotProvided()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.ExpiresAtWasNotProvided;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-AB4A3002",
                ResourceKey = "ExpiresAtWasNotProvided",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("ExpiresAtWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught failure. The parameter is called exception, so the new instance is held
        /// in pelnerexException to keep the two names apart. The caught exception is handed to the
        /// base constructor as the inner exception, while the message stays fixed resource text
        /// that includes nothing from it.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-217A0FAB",
            "217A0FAB",
            "Plugins",
            "TwitterTailoredAudience",
            "FailedToComputeHash",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException FailedToComputeHash(Exception exception)
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.FailedToComputeHash;
            // The two-argument constructor first sets the DynamicMessage and 0000000 defaults. The
            // initializer then switches them to FailedToComputeHash and 217A0FAB without touching
            // the inner exception.
            var pelnerexException = new TwitterTailoredAudiencePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-217A0FAB",
                ResourceKey = "FailedToComputeHash",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("FailedToComputeHash", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught failure in the same way, with code
        /// Plugins-TwitterTailoredAudience-13690CFD and key
        /// FailedToCreateANewChannelTwitterTailoredAudienceChannelObject. The localized message is
        /// fixed text, so details of the cause are reachable only through the inner exception.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-13690CFD",
            "13690CFD",
            "Plugins",
            "TwitterTailoredAudience",
            "FailedToCreateANewChannelTwitterTailoredAudienceChannelObject",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException FailedToCreateANewChannelTwitterTailoredAudienceChannelObject(Exception exception)
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.FailedToCreateANewChannelTwitterTailoredAudienceChannelObject;
            var pelnerexException = new TwitterTailoredAudiencePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-13690CFD",
                ResourceKey = "FailedToCreateANewChannelTwitterTailoredAudienceChannelObject",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("FailedToCreateANewChannelTwitterTailoredAudienceChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Another wrapping factory, with code Plugins-TwitterTailoredAudience-87A241DE and key
        /// FailedToGenerateSigningSignatureParameters. Apart from those two values, its structure
        /// matches FailedToComputeHash step for step.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-87A241DE",
            "87A241DE",
            "Plugins",
            "TwitterTailoredAudience",
            "FailedToGenerateSigningSignatureParameters",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException FailedToGenerateSigningSignatureParameters(Exception exception)
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.FailedToGenerateSigningSignatureParameters;
            var pelnerexException = new TwitterTailoredAudiencePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-87A241DE",
                ResourceKey = "FailedToGenerateSigningSignatureParameters",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("FailedToGenerateSigningSignatureParameters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Despite sitting among the wrapping factories, this one takes no exception. It uses the
        /// single-argument constructor, so the result has no inner exception. Its code is
        /// Plugins-TwitterTailoredAudience-3A6B7349 and its key FailedToInitializeResumableUpload.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-3A6B7349",
            "3A6B7349",
            "Plugins",
            "TwitterTailoredAudience",
            "FailedToInitializeResumableUpload",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException FailedToInitializeResumableUpload()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.FailedToInitializeResumableUpload;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-3A6B7349",
                ResourceKey = "FailedToInitializeResumableUpload",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("FailedToInitializeResumableUpload", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught failure with code Plugins-TwitterTailoredAudience-2732F86D and key
        /// FailedToSetAccessTokenInformation. It is the last of the factories that take an
        /// Exception parameter.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-2732F86D",
            "2732F86D",
            "Plugins",
            "TwitterTailoredAudience",
            "FailedToSetAccessTokenInformation",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException FailedToSetAccessTokenInformation(Exception exception)
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.FailedToSetAccessTokenInformation;
            // pelnerexException is the returned value, and exception is only the cause passed in.
            // Returning the wrong variable would hand back the original failure without this
            // type's code and key.
            var pelnerexException = new TwitterTailoredAudiencePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-2732F86D",
                ResourceKey = "FailedToSetAccessTokenInformation",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("FailedToSetAccessTokenInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// A single-argument formatted case with code Plugins-TwitterTailoredAudience-86DBD79 and
        /// key IsNotValidFileLocationFormat. arg0 fills {0} in both the localized and the invariant
        /// text.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-86DBD79",
            "86DBD79",
            "Plugins",
            "TwitterTailoredAudience",
            "IsNotValidFileLocationFormat",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException IsNotValidFileLocationFormat(object arg0)
        {
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.IsNotValidFileLocationFormat,
                arg0);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-86DBD79",
                ResourceKey = "IsNotValidFileLocationFormat",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("IsNotValidFileLocationFormat", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-4192DBE2 and key
        /// NoContentToUpload.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-4192DBE2",
            "4192DBE2",
            "Plugins",
            "TwitterTailoredAudience",
            "NoContentToUpload",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException NoContentToUpload()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.NoContentToUpload;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-4192DBE2",
                ResourceKey = "NoContentToUpload",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("NoContentToUpload", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-4BF981AF and key
        /// ParameterNameIsNullOrEmpty. Unlike ParameterWithNameAlreadyExists below, it takes no
        /// argument, so the message cannot name the parameter involved.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-4BF981AF",
            "4BF981AF",
            "Plugins",
            "TwitterTailoredAudience",
            "ParameterNameIsNullOrEmpty",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException ParameterNameIsNullOrEmpty()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.ParameterNameIsNullOrEmpty;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-4BF981AF",
                ResourceKey = "ParameterNameIsNullOrEmpty",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("ParameterNameIsNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A single-argument formatted case with code Plugins-TwitterTailoredAudience-3F91A9AA and
        /// key ParameterWithNameAlreadyExists. arg0 is substituted for {0}, so a caller passing a
        /// name such as "count" gets that text placed into both messages.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-3F91A9AA",
            "3F91A9AA",
            "Plugins",
            "TwitterTailoredAudience",
            "ParameterWithNameAlreadyExists",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException ParameterWithNameAlreadyExists(object arg0)
        {
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.ParameterWithNameAlreadyExists,
                arg0);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-3F91A9AA",
                ResourceKey = "ParameterWithNameAlreadyExists",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("ParameterWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-614D7CA1 and key
        /// ProvideAtLeastOneExportAttributeMapping.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-614D7CA1",
            "614D7CA1",
            "Plugins",
            "TwitterTailoredAudience",
            "ProvideAtLeastOneExportAttributeMapping",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException ProvideAtLeastOneExportAttributeMapping()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.ProvideAtLeastOneExportAttributeMapping;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-614D7CA1",
                ResourceKey = "ProvideAtLeastOneExportAttributeMapping",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("ProvideAtLeastOneExportAttributeMapping", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A single-argument formatted case with code Plugins-TwitterTailoredAudience-7E5CEDBA and
        /// key SourceFileIsNotFound. It has the same shape as CouldNotFindFile, but its code and
        /// resource entry are distinct, so the two cannot be told apart by message structure alone.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-7E5CEDBA",
            "7E5CEDBA",
            "Plugins",
            "TwitterTailoredAudience",
            "SourceFileIsNotFound",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException SourceFileIsNotFound(object arg0)
        {
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.SourceFileIsNotFound,
                arg0);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-7E5CEDBA",
                ResourceKey = "SourceFileIsNotFound",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("SourceFileIsNotFound", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-AD60CC40 and key
        /// SourceFileIsRequired.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-AD60CC40",
            "AD60CC40",
            "Plugins",
            "TwitterTailoredAudience",
            "SourceFileIsRequired",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException SourceFileIsRequired()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.SourceFileIsRequired;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-AD60CC40",
                ResourceKey = "SourceFileIsRequired",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("SourceFileIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-2DA21C0C. The key
        /// SourceTONFilePathIsRequired is used as written, both in the initializer and in the
        /// GetString call.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-2DA21C0C",
            "2DA21C0C",
            "Plugins",
            "TwitterTailoredAudience",
            "SourceTONFilePathIsRequired",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException SourceTONFilePathIsRequired()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.SourceTONFilePathIsRequired;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-2DA21C0C",
                ResourceKey = "SourceTONFilePathIsRequired",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("SourceTONFilePathIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A single-argument formatted case with code Plugins-TwitterTailoredAudience-7CA3CDF,
        /// another seven-character suffix, and key
        /// TailoredAudienceCannotBeUsedAsItIsMarkedAsDeleted. arg0 fills {0}.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-7CA3CDF",
            "7CA3CDF",
            "Plugins",
            "TwitterTailoredAudience",
            "TailoredAudienceCannotBeUsedAsItIsMarkedAsDeleted",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TailoredAudienceCannotBeUsedAsItIsMarkedAsDeleted(object arg0)
        {
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.TailoredAudienceCannotBeUsedAsItIsMarkedAsDeleted,
                arg0);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-7CA3CDF",
                ResourceKey = "TailoredAudienceCannotBeUsedAsItIsMarkedAsDeleted",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TailoredAudienceCannotBeUsedAsItIsMarkedAsDeleted", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-2657B8E5 and key
        /// TailoredAudienceDataSourceFileIsRequiredToCompleteThisRequest.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-2657B8E5",
            "2657B8E5",
            "Plugins",
            "TwitterTailoredAudience",
            "TailoredAudienceDataSourceFileIsRequiredToCompleteThisRequest",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TailoredAudienceDataSourceFileIsRequiredToCompleteThisRequest()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.TailoredAudienceDataSourceFileIsRequiredToCompleteThisRequest;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-2657B8E5",
                ResourceKey = "TailoredAudienceDataSourceFileIsRequiredToCompleteThisRequest",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TailoredAudienceDataSourceFileIsRequiredToCompleteThisRequest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-AEFA2F0D and key
        /// TailoredAudienceDataSourceFileMustBeExistingToCompleteThisRequest. It differs from the
        /// factory above only in code, key and message source.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-AEFA2F0D",
            "AEFA2F0D",
            "Plugins",
            "TwitterTailoredAudience",
            "TailoredAudienceDataSourceFileMustBeExistingToCompleteThisRequest",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TailoredAudienceDataSourceFileMustBeExistingToCompleteThisRequest()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.TailoredAudienceDataSourceFileMustBeExistingToCompleteThisRequest;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-AEFA2F0D",
                ResourceKey = "TailoredAudienceDataSourceFileMustBeExistingToCompleteThisRequest",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TailoredAudienceDataSourceFileMustBeExistingToCompleteThisRequest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-D24346FC and key
        /// TailoredAudienceDoesNotExists. A separate formatted variant follows for the case that
        /// carries a value.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-D24346FC",
            "D24346FC",
            "Plugins",
            "TwitterTailoredAudience",
            "TailoredAudienceDoesNotExists",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TailoredAudienceDoesNotExists()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.TailoredAudienceDoesNotExists;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-D24346FC",
                ResourceKey = "TailoredAudienceDoesNotExists",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TailoredAudienceDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A single-argument formatted case with code Plugins-TwitterTailoredAudience-F43388B5 and
        /// key TailoredAudienceDoesNotExistsOrFailedToCreate. arg0 is placed into {0} of both
        /// messages.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-F43388B5",
            "F43388B5",
            "Plugins",
            "TwitterTailoredAudience",
            "TailoredAudienceDoesNotExistsOrFailedToCreate",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TailoredAudienceDoesNotExistsOrFailedToCreate(object arg0)
        {
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.TailoredAudienceDoesNotExistsOrFailedToCreate,
                arg0);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-F43388B5",
                ResourceKey = "TailoredAudienceDoesNotExistsOrFailedToCreate",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TailoredAudienceDoesNotExistsOrFailedToCreate", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-65A8CA49 and key
        /// TailoredAudienceNameIsRequiredToCompleteThisRequest.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-65A8CA49",
            "65A8CA49",
            "Plugins",
            "TwitterTailoredAudience",
            "TailoredAudienceNameIsRequiredToCompleteThisRequest",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TailoredAudienceNameIsRequiredToCompleteThisRequest()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.TailoredAudienceNameIsRequiredToCompleteThisRequest;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-65A8CA49",
                ResourceKey = "TailoredAudienceNameIsRequiredToCompleteThisRequest",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TailoredAudienceNameIsRequiredToCompleteThisRequest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A two-argument formatted case with code Plugins-TwitterTailoredAudience-ADDB8448 and key
        /// TextValueCannotBeParsedWithEnumeration. arg0 fills {0} and arg1 fills {1}, in that
        /// order, in both texts.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-ADDB8448",
            "ADDB8448",
            "Plugins",
            "TwitterTailoredAudience",
            "TextValueCannotBeParsedWithEnumeration",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TextValueCannotBeParsedWithEnumeration(object arg0, object arg1)
        {
            // Because the parameters are object, a Type passed as arg1 is rendered through its
            // ToString, and a null argument appears as an empty string instead of causing an
            // error.
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.TextValueCannotBeParsedWithEnumeration,
                arg0,
                arg1);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-ADDB8448",
                ResourceKey = "TextValueCannotBeParsedWithEnumeration",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TextValueCannotBeParsedWithEnumeration", System.Globalization.CultureInfo.InvariantCulture),
                    arg0,
                    arg1);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-C34D371F. Its key, the
        /// longest in the class, repeats the method name exactly.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-C34D371F",
            "C34D371F",
            "Plugins",
            "TwitterTailoredAudience",
            "TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-C34D371F",
                ResourceKey = "TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-91893C4A and key
        /// TheTypeEnumMustNotBeNull.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-91893C4A",
            "91893C4A",
            "Plugins",
            "TwitterTailoredAudience",
            "TheTypeEnumMustNotBeNull",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TheTypeEnumMustNotBeNull()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.TheTypeEnumMustNotBeNull;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-91893C4A",
                ResourceKey = "TheTypeEnumMustNotBeNull",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TheTypeEnumMustNotBeNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A parameterless case with code Plugins-TwitterTailoredAudience-87BFF9CE and key
        /// TheTypeMustBeForAnEnum.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-87BFF9CE",
            "87BFF9CE",
            "Plugins",
            "TwitterTailoredAudience",
            "TheTypeMustBeForAnEnum",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TheTypeMustBeForAnEnum()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.TheTypeMustBeForAnEnum;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-87BFF9CE",
                ResourceKey = "TheTypeMustBeForAnEnum",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TheTypeMustBeForAnEnum", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A single-argument formatted case with code Plugins-TwitterTailoredAudience-E5D0F6A6 and
        /// key TwitterTailoredAudienceSendDescriptorFileCouldNotBeLocatedAt. arg0 fills {0}, and a
        /// missing invariant entry would make the second string.Format throw ArgumentNullException.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-E5D0F6A6",
            "E5D0F6A6",
            "Plugins",
            "TwitterTailoredAudience",
            "TwitterTailoredAudienceSendDescriptorFileCouldNotBeLocatedAt",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException TwitterTailoredAudienceSendDescriptorFileCouldNotBeLocatedAt(object arg0)
        {
            var message = string.Format(
                PelneRexExceptions.TwitterTailoredAudience.TwitterTailoredAudienceSendDescriptorFileCouldNotBeLocatedAt,
                arg0);
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-E5D0F6A6",
                ResourceKey = "TwitterTailoredAudienceSendDescriptorFileCouldNotBeLocatedAt",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(
                    PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("TwitterTailoredAudienceSendDescriptorFileCouldNotBeLocatedAt", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The last parameterless case, with code Plugins-TwitterTailoredAudience-FF776EF8 and key
        /// UploadingCouldNotBeExecutedNoTailoredAudienceUsersHaveBeenProcessed. It follows the same
        /// sequence as the first factory: read the text, override code and key, optionally add the
        /// invariant copy, call AddMetadata and return.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-TwitterTailoredAudience-FF776EF8",
            "FF776EF8",
            "Plugins",
            "TwitterTailoredAudience",
            "UploadingCouldNotBeExecutedNoTailoredAudienceUsersHaveBeenProcessed",
            "TwitterTailoredAudiencePelneRexException")]
        public static TwitterTailoredAudiencePelneRexException UploadingCouldNotBeExecutedNoTailoredAudienceUsersHaveBeenProcessed()
        {
            var message = PelneRexExceptions.TwitterTailoredAudience.UploadingCouldNotBeExecutedNoTailoredAudienceUsersHaveBeenProcessed;
            var exception = new TwitterTailoredAudiencePelneRexException(message)
            {
                ExceptionCode = "Plugins-TwitterTailoredAudience-FF776EF8",
                ResourceKey = "UploadingCouldNotBeExecutedNoTailoredAudienceUsersHaveBeenProcessed",
                ResourceFileName = "TwitterTailoredAudience",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.TwitterTailoredAudience.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.TwitterTailoredAudience.ResourceManager.GetString("UploadingCouldNotBeExecutedNoTailoredAudienceUsersHaveBeenProcessed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
