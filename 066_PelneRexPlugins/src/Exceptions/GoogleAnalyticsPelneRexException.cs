/*
 * Builds GoogleAnalyticsPelneRexException objects that each carry an exception code plus a
 * resource group, file and key, so callers can raise coded, localizable errors. The three
 * constructors hand the message and any inner exception to PelneRexException and stamp the generic
 * code and the DynamicMessage key. Each static factory reads its text from
 * PelneRexExceptions.GoogleAnalytics, builds the exception, and overwrites the code and key. When
 * the resource culture is not the invariant UI culture, it also stores the invariant-culture text
 * as InvariantMessage. Every factory returns the result of
 * AddMetadata<GoogleAnalyticsPelneRexException>(), and most factories carry an ExceptionDisplay
 * attribute that repeats the code, its suffix, group, file, key and type name.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception type for the GoogleAnalytics plugin. It holds no state of its own beyond the
    /// resource and code properties it sets on the PelneRexException base.
    /// </summary>
    public class GoogleAnalyticsPelneRexException : PelneRexException
    {
        /// <summary>
        /// Parameterless form: the message is whatever the base constructor supplies, and only the
        /// four identifying properties are set here.
        /// </summary>
        public GoogleAnalyticsPelneRexException()
        {
            // File name and group name together select the resource set, and the factories below
            // assign the same pair again after construction.
            ResourceFileName = "GoogleAnalytics";
            ResourceGroupName = "Plugins";
            // DynamicMessage is the key kept whenever the text comes from the caller, as in both
            // WithMessage overloads, because they never replace it.
            ResourceKey = "DynamicMessage";
            // Generic code with the all-zero suffix, shared by every constructor. Each named
            // factory overwrites it with its own suffix, so a caught exception still showing this
            // code came from a constructor or WithMessage.
            ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }
        /// <summary>
        /// Caller-supplied text goes straight to the base. No resource lookup happens, so no
        /// InvariantMessage is set on this path.
        /// </summary>
        public GoogleAnalyticsPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "GoogleAnalytics";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }
        /// <summary>
        /// Keeps the caught exception as InnerException while stamping the same generic code and
        /// DynamicMessage key as the other constructors.
        /// </summary>
        public GoogleAnalyticsPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleAnalytics";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-0000000", "0000000", "Plugins", "GoogleAnalytics", "WithMessage", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException WithMessage(string message)
        {
            // The message is used verbatim, so the exception keeps the generic code and the
            // DynamicMessage key from the constructor.
            var exception = new GoogleAnalyticsPelneRexException(message);
            // The value returned by AddMetadata is what callers receive, so any further setup must
            // happen before this call.
            return exception.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        /// <summary>
        /// Same as the one-argument WithMessage but keeps the caught exception as the inner
        /// exception. No ExceptionDisplay attribute is attached to this overload.
        /// </summary>
        public static GoogleAnalyticsPelneRexException WithMessage(string message, Exception exception)
        {
            // The local is named exception0 because the parameter already uses the name exception.
            var exception0 = new GoogleAnalyticsPelneRexException(message, exception);
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-B382E462", "B382E462", "Plugins", "GoogleAnalytics", "FailedToCreateANewGoogleAnalyticsAdapterObject", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToCreateANewGoogleAnalyticsAdapterObject(Exception exception)
        {
            // Localized text comes from the accessor property, while the invariant text below is
            // fetched by key. The key string must therefore match this property's resource name,
            // or the two messages would come from different entries.
            var message = PelneRexExceptions.GoogleAnalytics.FailedToCreateANewGoogleAnalyticsAdapterObject;
            var exception0 = new GoogleAnalyticsPelneRexException(message, exception);
            // The code is the prefix Plugins-GoogleAnalytics- joined to the suffix given as the
            // second attribute argument. The attribute and this assignment must change together.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-B382E462";
            // The key replaces DynamicMessage so the message can be looked up again from the
            // GoogleAnalytics resources by name.
            exception0.ResourceKey = "FailedToCreateANewGoogleAnalyticsAdapterObject";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            // When the resource culture already counts as the invariant UI culture, Message is the
            // invariant text, so the second lookup is skipped and InvariantMessage is not assigned
            // here.
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resource entry. If no entry has this key it returns null, and InvariantMessage
                // becomes null.
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToCreateANewGoogleAnalyticsAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Code, key, file and group are all set before AddMetadata runs, so that call sees the
            // final values.
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-44DFD769", "44DFD769", "Plugins", "GoogleAnalytics", "FailedToGetClientSecret", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToGetClientSecret(Exception exception)
        {
            var message = PelneRexExceptions.GoogleAnalytics.FailedToGetClientSecret;
            var exception0 = new GoogleAnalyticsPelneRexException(message, exception);
            // Suffix matches the second ExceptionDisplay argument above. Two factories sharing a
            // suffix would make the codes ambiguous.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-44DFD769";
            exception0.ResourceKey = "FailedToGetClientSecret";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // The invariant text is read under the same key as the localized property, so both
                // messages describe the same failure.
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToGetClientSecret", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-6967A52A", "6967A52A", "Plugins", "GoogleAnalytics", "FailedToHandleWebBrowserEvent", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToHandleWebBrowserEvent(Exception exception)
        {
            var message = PelneRexExceptions.GoogleAnalytics.FailedToHandleWebBrowserEvent;
            var exception0 = new GoogleAnalyticsPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-6967A52A";
            exception0.ResourceKey = "FailedToHandleWebBrowserEvent";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // Skipped under an invariant resource culture, in which case Message already holds
                // this text.
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToHandleWebBrowserEvent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-E0933796", "E0933796", "Plugins", "GoogleAnalytics", "FailedToRequestAccessToken", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRequestAccessToken(Exception exception)
        {
            var message = PelneRexExceptions.GoogleAnalytics.FailedToRequestAccessToken;
            var exception0 = new GoogleAnalyticsPelneRexException(message, exception);
            // Each factory owns a distinct suffix; this one is E0933796.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-E0933796";
            exception0.ResourceKey = "FailedToRequestAccessToken";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRequestAccessToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-B740C181", "B740C181", "Plugins", "GoogleAnalytics", "FailedToRetrieveMetrics", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRetrieveMetrics(object arg0)
        {
            // string.Format substitutes arg0 for {0} in the resource text. For example, if the
            // text contains {0} and arg0 is 42, the message shows 42 there, and a null arg0
            // becomes an empty string. Any placeholder numbered 1 or higher throws
            // FormatException, because only one argument is passed.
            var message = string.Format(PelneRexExceptions.GoogleAnalytics.FailedToRetrieveMetrics, arg0);
            // Uses the message-only constructor, so InnerException stays unset.
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-B740C181";
            exception0.ResourceKey = "FailedToRetrieveMetrics";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both messages carry
                // identical values. If GetString returns null here, string.Format throws
                // ArgumentNullException instead of producing the exception.
                exception0.InvariantMessage = string.Format(PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRetrieveMetrics", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-6039892", "6039892", "Plugins", "GoogleAnalytics", "FailedToRetrieveMetricsMessage", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRetrieveMetricsMessage()
        {
            var message = PelneRexExceptions.GoogleAnalytics.FailedToRetrieveMetricsMessage;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            // This suffix, 6039892, has seven characters. The code is taken exactly as written in
            // the attribute.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-6039892";
            exception0.ResourceKey = "FailedToRetrieveMetricsMessage";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRetrieveMetricsMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-52291835", "52291835", "Plugins", "GoogleAnalytics", "FailedToRetrieveMetricsWithDetails", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRetrieveMetricsWithDetails(object arg0, object arg1, object arg2)
        {
            // Example: with arguments "a", 7 and null, {0} becomes a, {1} becomes 7, and {2}
            // becomes empty. A placeholder {3} in the resource text would throw FormatException.
            var message = string.Format(PelneRexExceptions.GoogleAnalytics.FailedToRetrieveMetricsWithDetails, arg0, arg1, arg2);
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-52291835";
            exception0.ResourceKey = "FailedToRetrieveMetricsWithDetails";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // The argument list repeats the one above so the invariant message lines up
                // placeholder for placeholder with the localized one.
                exception0.InvariantMessage = string.Format(PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRetrieveMetricsWithDetails", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-ABF1FDFA", "ABF1FDFA", "Plugins", "GoogleAnalytics", "FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor()
        {
            var message = PelneRexExceptions.GoogleAnalytics.FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            // Stamped after construction, so the constructor's generic code is replaced before
            // AddMetadata sees the object.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-ABF1FDFA";
            exception0.ResourceKey = "FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-51C91B12", "51C91B12", "Plugins", "GoogleAnalytics", "InvalidClientEitherClientIdOrClientSecretIsInvalid", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException InvalidClientEitherClientIdOrClientSecretIsInvalid()
        {
            var message = PelneRexExceptions.GoogleAnalytics.InvalidClientEitherClientIdOrClientSecretIsInvalid;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            // The ExceptionDisplay attribute above carries this same code as its first argument.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-51C91B12";
            exception0.ResourceKey = "InvalidClientEitherClientIdOrClientSecretIsInvalid";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("InvalidClientEitherClientIdOrClientSecretIsInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-EFB32B1", "EFB32B1", "Plugins", "GoogleAnalytics", "InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset()
        {
            var message = PelneRexExceptions.GoogleAnalytics.InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            // Suffix EFB32B1 has seven characters and is used exactly as written in both the
            // attribute and this assignment.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-EFB32B1";
            exception0.ResourceKey = "InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-24CBA235", "24CBA235", "Plugins", "GoogleAnalytics", "InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing()
        {
            var message = PelneRexExceptions.GoogleAnalytics.InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-24CBA235";
            exception0.ResourceKey = "InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // Resolved with CultureInfo.InvariantCulture regardless of the current UI culture.
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-994584A", "994584A", "Plugins", "GoogleAnalytics", "MissingClientIdOrClientSecret", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException MissingClientIdOrClientSecret()
        {
            var message = PelneRexExceptions.GoogleAnalytics.MissingClientIdOrClientSecret;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            // Suffix 994584A is kept exactly as written, with no padding to eight characters.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-994584A";
            exception0.ResourceKey = "MissingClientIdOrClientSecret";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("MissingClientIdOrClientSecret", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-8D5CDEDD", "8D5CDEDD", "Plugins", "GoogleAnalytics", "RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset()
        {
            var message = PelneRexExceptions.GoogleAnalytics.RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-8D5CDEDD";
            exception0.ResourceKey = "RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // Assigned only when the resource culture check reports a non-invariant culture.
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-7E80FF89", "7E80FF89", "Plugins", "GoogleAnalytics", "UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset()
        {
            var message = PelneRexExceptions.GoogleAnalytics.UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            // Code and attribute code must stay identical for lookups by code to reach this
            // factory.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-7E80FF89";
            exception0.ResourceKey = "UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-D0E0FC46", "D0E0FC46", "Plugins", "GoogleAnalytics", "UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated()
        {
            var message = PelneRexExceptions.GoogleAnalytics.UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-D0E0FC46";
            exception0.ResourceKey = "UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // The key string is identical to the accessor property's name read into message
                // above.
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-5354D16E", "5354D16E", "Plugins", "GoogleAnalytics", "UnexpectedResponseFromGoogleAuthenticationNoRefreshToken", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException UnexpectedResponseFromGoogleAuthenticationNoRefreshToken()
        {
            var message = PelneRexExceptions.GoogleAnalytics.UnexpectedResponseFromGoogleAuthenticationNoRefreshToken;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            // Suffix 5354D16E distinguishes this case from 1DA2C7CB, whose key differs only by a
            // trailing phrase.
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-5354D16E";
            exception0.ResourceKey = "UnexpectedResponseFromGoogleAuthenticationNoRefreshToken";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("UnexpectedResponseFromGoogleAuthenticationNoRefreshToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
        [ExceptionDisplay("Plugins-GoogleAnalytics-1DA2C7CB", "1DA2C7CB", "Plugins", "GoogleAnalytics", "UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated()
        {
            var message = PelneRexExceptions.GoogleAnalytics.UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated;
            var exception0 = new GoogleAnalyticsPelneRexException(message);
            exception0.ExceptionCode = "Plugins-GoogleAnalytics-1DA2C7CB";
            exception0.ResourceKey = "UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated";
            exception0.ResourceFileName = "GoogleAnalytics";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.GoogleAnalytics.Culture.IsInvariantUICulture())
            {
                // Keeps the invariant text available for the same condition even when the
                // localized text is shown to the user.
                exception0.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result, consistent with every other factory in this type.
            return exception0.AddMetadata<GoogleAnalyticsPelneRexException>();
        }
    }
}
