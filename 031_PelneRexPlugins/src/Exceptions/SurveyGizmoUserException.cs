/*
 * Builds SurveyGizmo user exceptions from free text or from keys in the SurveyGizmo resource
 * class. Constructors set default tags (SurveyGizmo file, Plugins group, DynamicMessage key, zero
 * code). Each named factory overrides the code and key, formats or wraps as its signature
 * requires, and adds an invariant-culture message when the resource culture is not invariant. Each
 * factory returns the instance after AddMetadata, leaving the caller to throw it.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class SurveyGizmoUserException : UserException
    {
        /// <summary>
        /// Identical defaults in all three constructors mean ExceptionCode is
        /// Plugins-SurveyGizmo-0000000 unless a factory's initializer replaces it.
        /// </summary>
        public SurveyGizmoUserException()
        {
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        public SurveyGizmoUserException(string message) : base(message)
        {
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        public SurveyGizmoUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-SurveyGizmo-0000000", "0000000", "Plugins", "SurveyGizmo", "WithMessage", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException WithMessage(string message)
        {
            return new SurveyGizmoUserException(message).AddMetadata<SurveyGizmoUserException>();
        }

        /// <summary>
        /// Keeps exception as the inner exception. There is no ExceptionDisplay attribute on this
        /// overload.
        /// </summary>
        public static SurveyGizmoUserException WithMessage(string message, Exception exception)
        {
            return new SurveyGizmoUserException(message, exception).AddMetadata<SurveyGizmoUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-SurveyGizmo-E4CCCA5F", "E4CCCA5F", "Plugins", "SurveyGizmo", "ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel()
        {
            // The initializer runs after the constructor body, so code E4CCCA5F and its key
            // replace the defaults. Message is the resource text in the resource class's culture.
            var ex = new SurveyGizmoUserException(SurveyGizmo.ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel)
            {
                ExceptionCode = "Plugins-SurveyGizmo-E4CCCA5F",
                ResourceKey = "ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins"
            };
            // For a non-invariant resource culture, the same key is read with
            // CultureInfo.InvariantCulture into InvariantMessage. For an invariant culture,
            // Message already holds that text.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(SurveyGizmo.Culture))
            {
                ex.InvariantMessage = SurveyGizmo.ResourceManager.GetString("ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SurveyGizmoUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-SurveyGizmo-85344ADA", "85344ADA", "Plugins", "SurveyGizmo", "SurveyWithIdNotFound", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException SurveyWithIdNotFound(System.Object arg0)
        {
            // Any {0} in the resource text is replaced by arg0. For example, arg0 = 42 yields
            // "42", and a null arg0 yields an empty string. string.Format here uses the current
            // culture to format arg0.
            var ex = new SurveyGizmoUserException(string.Format(SurveyGizmo.SurveyWithIdNotFound, arg0))
            {
                ExceptionCode = "Plugins-SurveyGizmo-85344ADA",
                ResourceKey = "SurveyWithIdNotFound",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(SurveyGizmo.Culture))
            {
                // The invariant copy is built by formatting the invariant resource text with the
                // same arg0, again under the current culture, so both messages show the same
                // argument text.
                ex.InvariantMessage = string.Format(SurveyGizmo.ResourceManager.GetString("SurveyWithIdNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<SurveyGizmoUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-SurveyGizmo-E8626EC8", "E8626EC8", "Plugins", "SurveyGizmo", "TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel()
        {
            // Same pattern with code E8626EC8. The key passed to GetString matches the property
            // read in the constructor call.
            var ex = new SurveyGizmoUserException(SurveyGizmo.TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel)
            {
                ExceptionCode = "Plugins-SurveyGizmo-E8626EC8",
                ResourceKey = "TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(SurveyGizmo.Culture))
            {
                ex.InvariantMessage = SurveyGizmo.ResourceManager.GetString("TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SurveyGizmoUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-SurveyGizmo-E8C05E97", "E8C05E97", "Plugins", "SurveyGizmo", "UnableToLoadSurveysPleaseSeeLogsForMoreDetails", "SurveyGizmoUserException")]
        public static SurveyGizmoUserException UnableToLoadSurveysPleaseSeeLogsForMoreDetails(System.Exception exception)
        {
            // Passes exception to the two-argument constructor, so it becomes InnerException while
            // Message stays the resource text.
            var ex = new SurveyGizmoUserException(SurveyGizmo.UnableToLoadSurveysPleaseSeeLogsForMoreDetails, exception)
            {
                ExceptionCode = "Plugins-SurveyGizmo-E8C05E97",
                ResourceKey = "UnableToLoadSurveysPleaseSeeLogsForMoreDetails",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins"
            };
            // InvariantMessage is filled only when the resource culture is not invariant. The
            // inner exception is unaffected.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(SurveyGizmo.Culture))
            {
                ex.InvariantMessage = SurveyGizmo.ResourceManager.GetString("UnableToLoadSurveysPleaseSeeLogsForMoreDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SurveyGizmoUserException>();
        }
    }
}
