/*
 * Builds GoogleSpannerUserException instances, each pairing a message with a resource file name,
 * resource group, resource key and exception code. The three constructors set a generic default:
 * the DynamicMessage key and a code ending in 0000000. Each named factory follows the same order.
 * It constructs the exception with the resource text in the current resource culture, then
 * overwrites the key and code through an object initializer. It adds an invariant-culture copy of
 * the text when that culture is not invariant, and calls AddMetadata last. The ExceptionDisplay
 * attribute on a factory repeats that factory's code, group, file and name.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class GoogleSpannerUserException : UserException
    {
        /// <summary>
        /// These defaults go with whatever message the caller supplies, and every generic
        /// GoogleSpannerUserException shares the zero-suffixed code.
        /// </summary>
        public GoogleSpannerUserException()
        {
            ResourceFileName = "GoogleSpanner";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }

        /// <summary>
        /// The message goes to the base class unchanged, so it is whatever text the caller built.
        /// </summary>
        public GoogleSpannerUserException(string message) : base(message)
        {
            ResourceFileName = "GoogleSpanner";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }

        /// <summary>
        /// Keeps the causing exception as the inner exception while still using the generic key and
        /// code.
        /// </summary>
        public GoogleSpannerUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "GoogleSpanner";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }

        /// <summary>
        /// The code given to ExceptionDisplay must match the ExceptionCode the method produces; for
        /// WithMessage that is the constructor default.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleSpanner-0000000", "0000000", "Plugins", "GoogleSpanner", nameof(WithMessage), "GoogleSpannerUserException")]
        public static GoogleSpannerUserException WithMessage(string message)
        {
            return new GoogleSpannerUserException(message).AddMetadata<GoogleSpannerUserException>();
        }

        public static GoogleSpannerUserException WithMessage(string message, System.Exception exception)
        {
            return new GoogleSpannerUserException(message, exception).AddMetadata<GoogleSpannerUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-7F8482E", "7F8482E", "Plugins", "GoogleSpanner", nameof(AttributeAggregateJoinNotFound), "GoogleSpannerUserException")]
        public static GoogleSpannerUserException AttributeAggregateJoinNotFound()
        {
            // Object initializers run after the constructor body, so these assignments replace the
            // DynamicMessage key and the zero code set there. ResourceKey uses nameof, so it names
            // the same resource entry the message text was read from.
            var ex = new GoogleSpannerUserException(UserExceptions.GoogleSpanner.AttributeAggregateJoinNotFound)
            {
                ExceptionCode = "Plugins-GoogleSpanner-7F8482E",
                ResourceKey = nameof(UserExceptions.GoogleSpanner.AttributeAggregateJoinNotFound),
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins",
            };
            // InvariantMessage is set only when Culture fails the IsInvariantUICulture check;
            // otherwise this method leaves it untouched.
            if (!UserExceptions.GoogleSpanner.Culture.IsInvariantUICulture())
            {
                // GetString with InvariantCulture reads the same key from the invariant resources
                // and returns null if the key is absent there; the ! only silences the nullable
                // warning.
                ex.InvariantMessage = UserExceptions.GoogleSpanner.ResourceManager.GetString(nameof(UserExceptions.GoogleSpanner.AttributeAggregateJoinNotFound), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<GoogleSpannerUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-6DB5E31C", "6DB5E31C", "Plugins", "GoogleSpanner", nameof(AttributeComparisonIsNotCurrentlySupported), "GoogleSpannerUserException")]
        public static GoogleSpannerUserException AttributeComparisonIsNotCurrentlySupported()
        {
            var ex = new GoogleSpannerUserException(UserExceptions.GoogleSpanner.AttributeComparisonIsNotCurrentlySupported)
            {
                ExceptionCode = "Plugins-GoogleSpanner-6DB5E31C",
                ResourceKey = nameof(UserExceptions.GoogleSpanner.AttributeComparisonIsNotCurrentlySupported),
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.GoogleSpanner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.GoogleSpanner.ResourceManager.GetString(nameof(UserExceptions.GoogleSpanner.AttributeComparisonIsNotCurrentlySupported), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<GoogleSpannerUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-478E9261", "478E9261", "Plugins", "GoogleSpanner", nameof(AttributeTypeDoesNotSupportGettingValues), "GoogleSpannerUserException")]
        public static GoogleSpannerUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            // arg0 fills the {0} placeholder of the localized template. A null arg0 becomes an
            // empty string, and a malformed template throws FormatException before any exception
            // object exists.
            var ex = new GoogleSpannerUserException(string.Format(UserExceptions.GoogleSpanner.AttributeTypeDoesNotSupportGettingValues, arg0))
            {
                ExceptionCode = "Plugins-GoogleSpanner-478E9261",
                ResourceKey = nameof(UserExceptions.GoogleSpanner.AttributeTypeDoesNotSupportGettingValues),
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.GoogleSpanner.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template, but string.Format without a
                // provider uses the current culture, so a double 1.5 under a comma-decimal culture
                // reads 1,5 in both messages.
                ex.InvariantMessage = string.Format(UserExceptions.GoogleSpanner.ResourceManager.GetString(nameof(UserExceptions.GoogleSpanner.AttributeTypeDoesNotSupportGettingValues), System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return ex.AddMetadata<GoogleSpannerUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-ED753363", "ED753363", "Plugins", "GoogleSpanner", nameof(CannotOutputDataSampleToSameTable), "GoogleSpannerUserException")]
        public static GoogleSpannerUserException CannotOutputDataSampleToSameTable()
        {
            // Same fixed-message pattern as AttributeAggregateJoinNotFound, with its own code and
            // resource key.
            var ex = new GoogleSpannerUserException(UserExceptions.GoogleSpanner.CannotOutputDataSampleToSameTable)
            {
                ExceptionCode = "Plugins-GoogleSpanner-ED753363",
                ResourceKey = nameof(UserExceptions.GoogleSpanner.CannotOutputDataSampleToSameTable),
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.GoogleSpanner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.GoogleSpanner.ResourceManager.GetString(nameof(UserExceptions.GoogleSpanner.CannotOutputDataSampleToSameTable), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<GoogleSpannerUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-E106FE2B", "E106FE2B", "Plugins", "GoogleSpanner", nameof(UnknownDatePart), "GoogleSpannerUserException")]
        public static GoogleSpannerUserException UnknownDatePart()
        {
            // Again the initializer overrides the generic key and code, and the attribute above
            // must carry the same code.
            var ex = new GoogleSpannerUserException(UserExceptions.GoogleSpanner.UnknownDatePart)
            {
                ExceptionCode = "Plugins-GoogleSpanner-E106FE2B",
                ResourceKey = nameof(UserExceptions.GoogleSpanner.UnknownDatePart),
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.GoogleSpanner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.GoogleSpanner.ResourceManager.GetString(nameof(UserExceptions.GoogleSpanner.UnknownDatePart), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<GoogleSpannerUserException>();
        }
    }
}
