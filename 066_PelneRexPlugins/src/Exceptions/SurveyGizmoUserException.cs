/*
 * Builds user-facing errors for the SurveyGizmo plugin from entries in the SurveyGizmo resource
 * file of the Plugins group. The constructors give defaults for free text. The named factories
 * replace the code and key with their own, read the text from the generated resource class and
 * format it when given an argument. They record an invariant-culture copy unless that class's
 * Culture is invariant, then return the result of AddMetadata. One factory also takes a caught
 * exception and keeps it as the inner exception.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The default code ends in 0000000 and the key is DynamicMessage, which is the pair
    /// WithMessage lists in its attribute.
    /// </summary>
    public class SurveyGizmoUserException : UserException
    {
        public SurveyGizmoUserException()
            : base()
        {
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        public SurveyGizmoUserException(string message)
            : base(message)
        {
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        /// <summary>
        /// Passes inner to the base constructor, which keeps it as InnerException; the four
        /// defaults are the same as in the other constructors.
        /// </summary>
        public SurveyGizmoUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-0000000", "0000000", "Plugins", "SurveyGizmo", "WithMessage", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException WithMessage(string message)
        {
            return (new SurveyGizmoUserException(message)).AddMetadata<SurveyGizmoUserException>();
        }

        /// <summary>
        /// Uses the same defaults as the one-argument form and keeps the caller's exception as
        /// inner, with no resource lookup and no InvariantMessage.
        /// </summary>
        public static SurveyGizmoUserException WithMessage(string message, System.Exception exception)
        {
            return (new SurveyGizmoUserException(message, exception)).AddMetadata<SurveyGizmoUserException>();
        }

        /// <summary>
        /// The two channel-mismatch factories are separate entries with their own codes and keys,
        /// so each one resolves its own resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyGizmo-E4CCCA5F", "E4CCCA5F", "Plugins", "SurveyGizmo", "ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel;
            // The initializer runs after the constructor, so its code and key replace the
            // defaults. They must match the attribute above so that the display data agree.
            var exception = new SurveyGizmoUserException(message)
            {
                ExceptionCode = "Plugins-SurveyGizmo-E4CCCA5F",
                ResourceKey = "ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.ResourceManager.GetString("ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SurveyGizmoUserException>();
        }

        /// <summary>
        /// arg0 fills the {0} slot. With arg0 = 1234 and a template holding {0}, both Message and
        /// InvariantMessage contain 1234 in that place.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyGizmo-85344ADA", "85344ADA", "Plugins", "SurveyGizmo", "SurveyWithIdNotFound", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException SurveyWithIdNotFound(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.SurveyWithIdNotFound, arg0);
            var exception = new SurveyGizmoUserException(message)
            {
                ExceptionCode = "Plugins-SurveyGizmo-85344ADA",
                ResourceKey = "SurveyWithIdNotFound",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                // Formatted without a format provider, so arg0 is rendered in the current culture
                // even though the template is the invariant one.
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.ResourceManager.GetString("SurveyWithIdNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<SurveyGizmoUserException>();
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-E8626EC8", "E8626EC8", "Plugins", "SurveyGizmo", "TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel;
            var exception = new SurveyGizmoUserException(message)
            {
                ExceptionCode = "Plugins-SurveyGizmo-E8626EC8",
                ResourceKey = "TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.ResourceManager.GetString("TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SurveyGizmoUserException>();
        }

        /// <summary>
        /// Takes the failure that stopped the load and nests it as InnerException, while the text
        /// itself comes only from the resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyGizmo-E8C05E97", "E8C05E97", "Plugins", "SurveyGizmo", "UnableToLoadSurveysPleaseSeeLogsForMoreDetails", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException UnableToLoadSurveysPleaseSeeLogsForMoreDetails(System.Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.UnableToLoadSurveysPleaseSeeLogsForMoreDetails;
            // The local is named result because the parameter already uses the name exception; the
            // base constructor receives both the message and the inner exception.
            var result = new SurveyGizmoUserException(message, exception)
            {
                ExceptionCode = "Plugins-SurveyGizmo-E8C05E97",
                ResourceKey = "UnableToLoadSurveysPleaseSeeLogsForMoreDetails",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                // Only the message text is fetched again for the invariant copy, and the inner
                // exception is left as it is.
                result.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo.ResourceManager.GetString("UnableToLoadSurveysPleaseSeeLogsForMoreDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the object AddMetadata gives back, typed as SurveyGizmoUserException.
            return result.AddMetadata<SurveyGizmoUserException>();
        }
    }
}
