/*
 * Builds the Google Analytics plugin's exceptions, each carrying a fixed code and the resource
 * coordinates (file, group, key) that name its text. Every keyed factory method first creates an
 * instance whose Message is read from the PelneRexExceptions.GoogleAnalytics resource class. It
 * then overwrites the constructor defaults through an object initializer. When that resource
 * class's Culture is not the invariant UI culture, it also stores the same entry read under the
 * invariant culture in InvariantMessage. Each path ends in AddMetadata, whose return value is what
 * the caller receives. Most factories repeat their code, suffix, group, file, method name and
 * class name as literals in an ExceptionDisplay attribute, so those strings must be edited
 * together with the initializer values.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Adds no state of its own; it only fills properties inherited from PelneRexException, and all
    /// message text comes either from a caller's argument or from the resource class.
    /// </summary>
    public class GoogleAnalyticsPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless form leaves Message to the base constructor and tags the instance with
        /// the generic "DynamicMessage" key and the 0000000 suffix, the same values the other two
        /// constructors use.
        /// </summary>
        public GoogleAnalyticsPelneRexException()
        {
            // These four assignments are only defaults. C# runs a constructor body before any
            // object initializer, so the factory methods below replace ResourceKey and
            // ExceptionCode after these lines run, and changing a default here does not affect
            // them.
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        /// <summary>
        /// Passes the caller's text straight to the base as Message with no resource lookup, which
        /// is why the key stays "DynamicMessage" and no InvariantMessage is set on this path.
        /// </summary>
        public GoogleAnalyticsPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        /// <summary>
        /// Same defaults as above, while the base constructor keeps inner so the original failure
        /// and its stack trace stay reachable through InnerException.
        /// </summary>
        public GoogleAnalyticsPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "GoogleAnalytics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAnalytics-0000000";
        }

        /// <summary>
        /// The attribute's code and suffix match the constructor defaults, so this entry describes
        /// exceptions built from free text rather than from a resource key.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-0000000", "0000000", "Plugins", "GoogleAnalytics", "WithMessage", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException WithMessage(string message)
        {
            // Wraps arbitrary text; unlike the keyed factories it never consults the resource
            // class, so the message stays in whatever language the caller wrote and no invariant
            // copy is produced.
            return (new GoogleAnalyticsPelneRexException(message)).AddMetadata();
        }

        /// <summary>
        /// Overload that also records the causing exception; the result carries the same code and
        /// key as the single-argument form.
        /// </summary>
        public static GoogleAnalyticsPelneRexException WithMessage(string message, Exception exception)
        {
            return (new GoogleAnalyticsPelneRexException(message, exception)).AddMetadata();
        }

        /// <summary>
        /// Every keyed factory repeats this shape. The method name, resource property, ResourceKey
        /// and GetString key are one identical literal. The code suffix appears both in the
        /// attribute and in ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-B382E462", "B382E462", "Plugins", "GoogleAnalytics", "FailedToCreateANewGoogleAnalyticsAdapterObject", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToCreateANewGoogleAnalyticsAdapterObject(Exception exception)
        {
            // Reading the resource property returns the text for the culture the resource class is
            // using, so Message is localized; the initializer then overwrites the defaults the
            // constructor set a moment earlier.
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.FailedToCreateANewGoogleAnalyticsAdapterObject, exception)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-B382E462",
                ResourceKey = "FailedToCreateANewGoogleAnalyticsAdapterObject",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is only needed when the localized text can differ from it. When
            // the culture is already invariant, Message itself holds the invariant text and
            // InvariantMessage is left as the base class leaves it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                // The key passed to GetString must equal the resource property name exactly, since
                // ResourceManager.GetString returns null when it finds no entry for a key instead
                // of throwing.
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToCreateANewGoogleAnalyticsAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last so it sees the final code, key and both messages; its return
            // value, not ex, is what the method hands back.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while obtaining the client secret. The cause goes to the base as
        /// InnerException, while Message comes only from the resource text and does not quote the
        /// cause.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-44DFD769", "44DFD769", "Plugins", "GoogleAnalytics", "FailedToGetClientSecret", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToGetClientSecret(Exception exception)
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.FailedToGetClientSecret, exception)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-44DFD769",
                ResourceKey = "FailedToGetClientSecret",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToGetClientSecret", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps an exception raised while handling a web browser event; as with the other
        /// exception-taking factories, the cause is kept only as InnerException.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-6967A52A", "6967A52A", "Plugins", "GoogleAnalytics", "FailedToHandleWebBrowserEvent", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToHandleWebBrowserEvent(Exception exception)
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.FailedToHandleWebBrowserEvent, exception)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-6967A52A",
                ResourceKey = "FailedToHandleWebBrowserEvent",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToHandleWebBrowserEvent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps a failed access-token request with its cause kept as InnerException; the suffix
        /// appears twice, in the attribute and in ExceptionCode, and both copies must stay equal.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-E0933796", "E0933796", "Plugins", "GoogleAnalytics", "FailedToRequestAccessToken", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRequestAccessToken(Exception exception)
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.FailedToRequestAccessToken, exception)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-E0933796",
                ResourceKey = "FailedToRequestAccessToken",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRequestAccessToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes a value instead of an exception. The resource text is treated as a composite
        /// format string with arg0 as its only argument, and no inner exception is recorded.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-B740C181", "B740C181", "Plugins", "GoogleAnalytics", "FailedToRetrieveMetrics", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRetrieveMetrics(object arg0)
        {
            // string.Format renders a null arg0 as an empty string. For a template such as
            // "Metrics failed: {0}" and arg0 = 404, Message becomes "Metrics failed: 404". A
            // placeholder index above 0 in the resource text would make string.Format throw
            // FormatException here, before any exception object exists.
            var ex = new GoogleAnalyticsPelneRexException(string.Format(PelneRexExceptions.GoogleAnalytics.FailedToRetrieveMetrics, arg0))
            {
                ExceptionCode = "Plugins-GoogleAnalytics-B740C181",
                ResourceKey = "FailedToRetrieveMetrics",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                // The same arg0 is formatted into the invariant template so both messages carry
                // identical details. Only the template is invariant: this overload of
                // string.Format still uses the current culture when rendering numbers and dates in
                // arg0.
                ex.InvariantMessage = string.Format(PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRetrieveMetrics", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used as it stands with no formatting step,
        /// and any braces in it stay literal.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-6039892", "6039892", "Plugins", "GoogleAnalytics", "FailedToRetrieveMetricsMessage", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRetrieveMetricsMessage()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.FailedToRetrieveMetricsMessage)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-6039892",
                ResourceKey = "FailedToRetrieveMetricsMessage",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRetrieveMetricsMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Three-argument variant: the resource text is formatted with arg0, arg1 and arg2 filling
        /// placeholder indices 0, 1 and 2 in that order.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-52291835", "52291835", "Plugins", "GoogleAnalytics", "FailedToRetrieveMetricsWithDetails", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRetrieveMetricsWithDetails(object arg0, object arg1, object arg2)
        {
            // Given a template such as "{0} failed for {1}: {2}" and the arguments "sessions",
            // "view 7", "timeout", Message reads "sessions failed for view 7: timeout". Arguments
            // the template does not name are ignored, while a placeholder index of 3 or more
            // throws FormatException.
            var ex = new GoogleAnalyticsPelneRexException(string.Format(PelneRexExceptions.GoogleAnalytics.FailedToRetrieveMetricsWithDetails, arg0, arg1, arg2))
            {
                ExceptionCode = "Plugins-GoogleAnalytics-52291835",
                ResourceKey = "FailedToRetrieveMetricsWithDetails",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                // Argument order must match the localized call above so that each value lands at
                // the same index in both messages.
                ex.InvariantMessage = string.Format(PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRetrieveMetricsWithDetails", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed-text factory with no cause attached, so callers get only the code, the resource
        /// key and the message.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-ABF1FDFA", "ABF1FDFA", "Plugins", "GoogleAnalytics", "FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-ABF1FDFA",
                ResourceKey = "FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// No cause is attached here either; the code and resource key are the only data that
        /// separate this case from the neighbouring credential errors.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-51C91B12", "51C91B12", "Plugins", "GoogleAnalytics", "InvalidClientEitherClientIdOrClientSecretIsInvalid", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException InvalidClientEitherClientIdOrClientSecretIsInvalid()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.InvalidClientEitherClientIdOrClientSecretIsInvalid)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-51C91B12",
                ResourceKey = "InvalidClientEitherClientIdOrClientSecretIsInvalid",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("InvalidClientEitherClientIdOrClientSecretIsInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The suffix here is seven characters long, as in a few other entries. Nothing pads it, so
        /// the attribute and ExceptionCode must carry the same literal.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-EFB32B1", "EFB32B1", "Plugins", "GoogleAnalytics", "InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-EFB32B1",
                ResourceKey = "InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The resource property on the next line is read at call time, so a change to the resource
        /// class's Culture between two calls changes the Message of later exceptions.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-24CBA235", "24CBA235", "Plugins", "GoogleAnalytics", "InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-24CBA235",
                ResourceKey = "InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the fixed pattern with no arguments; ResourceKey together with ResourceFileName
        /// and ResourceGroupName names the single entry that both Message and InvariantMessage are
        /// read from.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-994584A", "994584A", "Plugins", "GoogleAnalytics", "MissingClientIdOrClientSecret", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException MissingClientIdOrClientSecret()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.MissingClientIdOrClientSecret)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-994584A",
                ResourceKey = "MissingClientIdOrClientSecret",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("MissingClientIdOrClientSecret", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// ResourceKey and the GetString key are the same literal, so the key stored on the
        /// exception always identifies the entry its invariant text came from.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-8D5CDEDD", "8D5CDEDD", "Plugins", "GoogleAnalytics", "RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-8D5CDEDD",
                ResourceKey = "RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// InvariantMessage is assigned only inside the culture branch, so code reading it must
        /// allow for the base default whenever the resource culture is invariant.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-7E80FF89", "7E80FF89", "Plugins", "GoogleAnalytics", "UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-7E80FF89",
                ResourceKey = "UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless fixed-text factory; its message depends solely on the resource entry named
        /// by its key, with no runtime values mixed in.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-D0E0FC46", "D0E0FC46", "Plugins", "GoogleAnalytics", "UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-D0E0FC46",
                ResourceKey = "UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Differs from the next factory only in key and code. Each key selects its own resource
        /// entry, so the two can carry different text while sharing everything else.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-5354D16E", "5354D16E", "Plugins", "GoogleAnalytics", "UnexpectedResponseFromGoogleAuthenticationNoRefreshToken", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException UnexpectedResponseFromGoogleAuthenticationNoRefreshToken()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.UnexpectedResponseFromGoogleAuthenticationNoRefreshToken)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-5354D16E",
                ResourceKey = "UnexpectedResponseFromGoogleAuthenticationNoRefreshToken",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("UnexpectedResponseFromGoogleAuthenticationNoRefreshToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Last keyed factory. Like the rest, it returns the exception through AddMetadata rather
        /// than throwing it, so the caller decides where the throw happens.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAnalytics-1DA2C7CB", "1DA2C7CB", "Plugins", "GoogleAnalytics", "UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated", "GoogleAnalyticsPelneRexException")]
        public static GoogleAnalyticsPelneRexException UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated()
        {
            var ex = new GoogleAnalyticsPelneRexException(PelneRexExceptions.GoogleAnalytics.UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated)
            {
                ExceptionCode = "Plugins-GoogleAnalytics-1DA2C7CB",
                ResourceKey = "UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated",
                ResourceFileName = "GoogleAnalytics",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAnalytics.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.GoogleAnalytics.ResourceManager.GetString("UnexpectedResponseFromGoogleAuthenticationNoRefreshTokenHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
