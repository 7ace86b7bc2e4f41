/*
 * Builds typed exceptions for a tracking plugin, following the same pattern as the neighbouring
 * exception classes but with no formatted arguments. Every resource-based factory here is
 * parameterless, so each message is the resource string unchanged. A factory reads its text from
 * PelneRexExceptions.WebTracking and sets its own code and key in an initializer that overrides
 * the constructor fallbacks. It copies the invariant-culture text into InvariantMessage when the
 * resource Culture is not invariant, then returns the result of AddMetadata. WithMessage is the
 * only way to supply custom text, and it keeps the fallback code.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The constructors give the fallback identity, and the five resource-based factories replace
    /// it with per-message codes.
    /// </summary>
    public class WebTrackingPelneRexException : PelneRexException
    {
        /// <summary>
        /// No message is passed to the base; only the four identifying fields are set.
        /// </summary>
        public WebTrackingPelneRexException() : base()
        {
            this.ResourceFileName = "WebTracking";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebTracking-0000000";
        }
        public WebTrackingPelneRexException(string message) : base(message) 
        {
            this.ResourceFileName = "WebTracking";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebTracking-0000000";
        }
        
        /// <summary>
        /// Keeps the inner exception; among this class's factories, only the two-argument
        /// WithMessage reaches this overload.
        /// </summary>
        public WebTrackingPelneRexException(string message, System.Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = "WebTracking";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebTracking-0000000";
        }
        
        /// <summary>
        /// Dynamic Message: 
        /// {0}.
        /// </summary>
        [ExceptionDisplay("Plugins-WebTracking-0000000", "0000000", "Plugins", "WebTracking", "WithMessage", "WebTrackingPelneRexException")]
        public static WebTrackingPelneRexException WithMessage(string message)
        {
            // Plain-text path: fallback code and DynamicMessage key, with no InvariantMessage.
            return (new WebTrackingPelneRexException(message)).AddMetadata<WebTrackingPelneRexException>();
        }
        public static WebTrackingPelneRexException WithMessage(string message, System.Exception exception)
        {
            return (new WebTrackingPelneRexException(message, exception)).AddMetadata<WebTrackingPelneRexException>();
        }

        /// <summary>
        /// LinkDoesNotContainAExidQueryParameter:
        /// Link does not contain a &apos;exid&apos; query parameter.
        /// Contact Player Tracking support (0000022).
        ///
        /// Default:
        /// Link does not contain a &apos;exid&apos; query parameter.
        /// Contact Player Tracking support (0000022).
        /// </summary>
        [ExceptionDisplay("Plugins-WebTracking-67E89950", "67E89950", "Plugins", "WebTracking", "LinkDoesNotContainAExidQueryParameter", "WebTrackingPelneRexException")]
        public static WebTrackingPelneRexException LinkDoesNotContainAExidQueryParameter()
        {
            // No placeholders and no arguments, so there is no String.Format step here that could
            // fail on a template mismatch.
            string message = PelneRexExceptions.WebTracking.LinkDoesNotContainAExidQueryParameter;
            // The initializer replaces the constructor's fallback values; the code matches the
            // attribute above, and ResourceKey matches the property read on the previous line.
            WebTrackingPelneRexException exception = new WebTrackingPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebTracking-67E89950",
                ResourceKey = "LinkDoesNotContainAExidQueryParameter",
                ResourceFileName = "WebTracking",
                ResourceGroupName = "Plugins",
            };

            // A second lookup runs only when the resource Culture is not invariant; otherwise
            // InvariantMessage is not assigned here.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebTracking.Culture))
            {
                // The key literal must equal ResourceKey. If the key is absent, GetString returns
                // null, and with no format step that null is stored as is.
                exception.InvariantMessage = PelneRexExceptions.WebTracking.ResourceManager.GetString("LinkDoesNotContainAExidQueryParameter", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The returned object is what AddMetadata yields for this type; callers throw it
            // themselves.
            return exception.AddMetadata<WebTrackingPelneRexException>();
        }

        /// <summary>
        /// LinkDoesNotContainARpcidQueryParameter:
        /// Link does not contain a &apos;rpcid&apos; query parameter.
        /// Contact Player Tracking support (0000023).
        ///
        /// Default:
        /// Link does not contain a &apos;rpcid&apos; query parameter.
        /// Contact Player Tracking support (0000023).
        /// </summary>
        [ExceptionDisplay("Plugins-WebTracking-62F18FBC", "62F18FBC", "Plugins", "WebTracking", "LinkDoesNotContainARpcidQueryParameter", "WebTrackingPelneRexException")]
        public static WebTrackingPelneRexException LinkDoesNotContainARpcidQueryParameter()
        {
            // Same path as the exid check with its own code and key; the two link messages differ
            // only in the query parameter they name.
            string message = PelneRexExceptions.WebTracking.LinkDoesNotContainARpcidQueryParameter;
            WebTrackingPelneRexException exception = new WebTrackingPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebTracking-62F18FBC",
                ResourceKey = "LinkDoesNotContainARpcidQueryParameter",
                ResourceFileName = "WebTracking",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebTracking.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.WebTracking.ResourceManager.GetString("LinkDoesNotContainARpcidQueryParameter", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<WebTrackingPelneRexException>();
        }

        /// <summary>
        /// MetricValueShouldBeNumeric:
        /// Metric value should be numeric.
        /// Contact Player Tracking support (0000010).
        ///
        /// Default:
        /// Metric value should be numeric.
        /// Contact Player Tracking support (0000010).
        /// </summary>
        [ExceptionDisplay("Plugins-WebTracking-BA55FEE8", "BA55FEE8", "Plugins", "WebTracking", "MetricValueShouldBeNumeric", "WebTrackingPelneRexException")]
        public static WebTrackingPelneRexException MetricValueShouldBeNumeric()
        {
            // The message is fixed and takes no argument, so the rejected value never appears in
            // the text.
            string message = PelneRexExceptions.WebTracking.MetricValueShouldBeNumeric;
            WebTrackingPelneRexException exception = new WebTrackingPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebTracking-BA55FEE8",
                ResourceKey = "MetricValueShouldBeNumeric",
                ResourceFileName = "WebTracking",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebTracking.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.WebTracking.ResourceManager.GetString("MetricValueShouldBeNumeric", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<WebTrackingPelneRexException>();
        }

        /// <summary>
        /// PleaseProvideValidLink:
        /// Please provide a valid link.
        /// Contact Player Tracking support (0000012).
        ///
        /// Default:
        /// Please provide a valid link.
        /// Contact Player Tracking support (0000012).
        /// </summary>
        [ExceptionDisplay("Plugins-WebTracking-F7713B6F", "F7713B6F", "Plugins", "WebTracking", "PleaseProvideValidLink", "WebTrackingPelneRexException")]
        public static WebTrackingPelneRexException PleaseProvideValidLink()
        {
            // The identifying fields come from this factory's initializer alone; nothing about the
            // rejected link is recorded on the exception.
            string message = PelneRexExceptions.WebTracking.PleaseProvideValidLink;
            WebTrackingPelneRexException exception = new WebTrackingPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebTracking-F7713B6F",
                ResourceKey = "PleaseProvideValidLink",
                ResourceFileName = "WebTracking",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebTracking.Culture))
            {
                // The invariant text is copied verbatim because there are no arguments to format.
                exception.InvariantMessage = PelneRexExceptions.WebTracking.ResourceManager.GetString("PleaseProvideValidLink", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<WebTrackingPelneRexException>();
        }

        /// <summary>
        /// PleaseProvideValidStateMetricParameterName:
        /// Please provide a valid state metric parameter name!
        /// Contact Player Tracking support (0000015).
        ///
        /// Default:
        /// Please provide a valid state metric parameter name!
        /// Contact Player Tracking support (0000015).
        /// </summary>
        [ExceptionDisplay("Plugins-WebTracking-3792A59E", "3792A59E", "Plugins", "WebTracking", "PleaseProvideValidStateMetricParameterName", "WebTrackingPelneRexException")]
        public static WebTrackingPelneRexException PleaseProvideValidStateMetricParameterName()
        {
            // Last factory, with the same sequence as the others: resource read, initializer,
            // conditional invariant copy, then AddMetadata.
            string message = PelneRexExceptions.WebTracking.PleaseProvideValidStateMetricParameterName;
            WebTrackingPelneRexException exception = new WebTrackingPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebTracking-3792A59E",
                ResourceKey = "PleaseProvideValidStateMetricParameterName",
                ResourceFileName = "WebTracking",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebTracking.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.WebTracking.ResourceManager.GetString("PleaseProvideValidStateMetricParameterName", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs after InvariantMessage is assigned, so it sees the complete set of
            // fields.
            return exception.AddMetadata<WebTrackingPelneRexException>();
        }
    }
}
