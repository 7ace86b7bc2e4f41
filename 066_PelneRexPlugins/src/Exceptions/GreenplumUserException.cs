/*
 * Builds the user-facing exceptions for the Greenplum plugin, tagging each with a resource file, a
 * group, a key and a code. The constructors set the generic "DynamicMessage" key and the
 * "-0000000" code. Each named factory pulls its text from UserExceptions.Greenplum, overwrites the
 * tags in an initializer, and adds an invariant-culture copy when the resource culture is not
 * judged invariant. Each factory then returns the result of AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Each factory's ExceptionDisplay values mirror the code, group, file and key it sets, and the
    /// two must be kept in step.
    /// </summary>
    public class GreenplumUserException : UserException
    {
        public GreenplumUserException()
        {
            this.ResourceFileName = "Greenplum";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Greenplum-0000000";
        }

        /// <summary>
        /// These defaults run before any object initializer, so factory-set tags override them.
        /// </summary>
        public GreenplumUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Greenplum";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Greenplum-0000000";
        }

        /// <summary>
        /// Keeps the caught exception as the inner cause alongside the default tags.
        /// </summary>
        public GreenplumUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Greenplum";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Greenplum-0000000";
        }

        /// <summary>
        /// Uses the caller's text unchanged. There is no resource lookup, no InvariantMessage, and
        /// the default key and code stay in place.
        /// </summary>
        [ExceptionDisplay("Plugins-Greenplum-0000000", "0000000", "Plugins", "Greenplum", "WithMessage", "GreenplumUserException")]
        public static GreenplumUserException WithMessage(string message)
        {
            var exception = new GreenplumUserException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument form plus an inner exception, and carries no display
        /// attribute.
        /// </summary>
        public static GreenplumUserException WithMessage(string message, Exception exception)
        {
            var ex = new GreenplumUserException(message, exception);
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Plugins-Greenplum-7F8482E", "7F8482E", "Plugins", "Greenplum", "AttributeAggregateJoinNotFound", "GreenplumUserException")]
        public static GreenplumUserException AttributeAggregateJoinNotFound()
        {
            // The typed resource property yields the text in the resource class's current culture.
            var raw = UserExceptions.Greenplum.AttributeAggregateJoinNotFound;
            // The initializer runs after the constructor body, so this key and code replace the
            // defaults.
            var userException = new GreenplumUserException(raw)
            {
                ExceptionCode = "Plugins-Greenplum-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "Greenplum",
                ResourceGroupName = "Plugins"
            };
            // If IsInvariantUICulture returns true, InvariantMessage is not assigned here.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Greenplum.Culture))
            {
                // The culture type is fully qualified because System.Globalization is not
                // imported. GetString yields null for a missing key.
                userException.InvariantMessage = UserExceptions.Greenplum.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Greenplum-D563C17A", "D563C17A", "Plugins", "Greenplum", "DatePartIsNotSupported", "GreenplumUserException")]
        public static GreenplumUserException DatePartIsNotSupported()
        {
            // Follows the same lookup and tagging steps as above, with its own key and code.
            var raw = UserExceptions.Greenplum.DatePartIsNotSupported;
            var userException = new GreenplumUserException(raw)
            {
                ExceptionCode = "Plugins-Greenplum-D563C17A",
                ResourceKey = "DatePartIsNotSupported",
                ResourceFileName = "Greenplum",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Greenplum.Culture))
            {
                userException.InvariantMessage = UserExceptions.Greenplum.ResourceManager.GetString("DatePartIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Greenplum-FC239E9B", "FC239E9B", "Plugins", "Greenplum", "ResolutionLevelNotFound", "GreenplumUserException")]
        public static GreenplumUserException ResolutionLevelNotFound()
        {
            // Follows the same build steps, keyed "ResolutionLevelNotFound".
            var raw = UserExceptions.Greenplum.ResolutionLevelNotFound;
            var userException = new GreenplumUserException(raw)
            {
                ExceptionCode = "Plugins-Greenplum-FC239E9B",
                ResourceKey = "ResolutionLevelNotFound",
                ResourceFileName = "Greenplum",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Greenplum.Culture))
            {
                userException.InvariantMessage = UserExceptions.Greenplum.ResourceManager.GetString("ResolutionLevelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after every tag and both messages have been set.
            return userException.AddMetadata();
        }

    }
}
