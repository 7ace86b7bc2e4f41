/*
 * Builds the user-facing exceptions for the Apache Drill plugin using the same pattern as the
 * Cassandra exceptions. Constructors set the default code and the DynamicMessage key. Each named
 * factory overrides the code and key in an object initializer and reads its text from the
 * ApacheDrill resource class, adding an invariant-culture copy when that class is not on the
 * invariant UI culture. Every factory returns the exception through AddMetadata rather than
 * throwing it.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// User exceptions for the ApacheDrill plugin.
    /// </summary>
    public class ApacheDrillUserException : UserException
    {
        /// <summary>
        /// Construct a new user exception.
        /// </summary>
        public ApacheDrillUserException()
        {
            // These defaults identify any instance created directly rather than through a named
            // factory, which overwrites the code and key afterwards.
            this.ResourceFileName = "ApacheDrill";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheDrill-0000000";
        }

        /// <summary>
        /// Construct a new user exception.
        /// </summary>
        public ApacheDrillUserException(string? message) : base(message)
        {
            // The message goes to the base UserException unchanged, and every named factory below
            // builds on this overload.
            this.ResourceFileName = "ApacheDrill";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheDrill-0000000";
        }

        /// <summary>
        /// Construct a new user exception.
        /// </summary>
        public ApacheDrillUserException(string? message, Exception? inner) : base(message, inner)
        {
            // Keeps the inner exception reachable through the base class, and is used only by the
            // two-argument WithMessage.
            this.ResourceFileName = "ApacheDrill";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheDrill-0000000";
        }

        /// <summary>
        /// Raised when a unexpected dynamic exception is encountered.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheDrill-0000000", "0000000", "Plugins", "ApacheDrill", "WithMessage", "ApacheDrillUserException")]
        public static ApacheDrillUserException WithMessage(string message)
        {
            // Uses the caller's text directly with the default code and the DynamicMessage key,
            // with no resource lookup and no invariant copy.
            return new ApacheDrillUserException(message).AddMetadata<ApacheDrillUserException>();
        }

        /// <summary>
        /// Raised when a unexpected dynamic exception is encountered.
        /// </summary>
        public static ApacheDrillUserException WithMessage(string? message, Exception exception)
        {
            // Accepts a null message and wraps the given exception, again with no localized
            // lookup.
            return new ApacheDrillUserException(message, exception).AddMetadata<ApacheDrillUserException>();
        }
        
        /// <summary>
        /// To use an aggregate attribute table, the primary will need to be configured.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheDrill-D44E6BED", "D44E6BED", "Plugins", "ApacheDrill", "AggregateAttributeTableRequiresPrimaryConfigured", "ApacheDrillUserException")]
        public static ApacheDrillUserException AggregateAttributeTableRequiresPrimaryConfigured()
        {
            // A fixed-text factory: the resource string becomes the message with no formatting.
            string msg = Globalization.UserExceptions.ApacheDrill.AggregateAttributeTableRequiresPrimaryConfigured;
            var exception = new ApacheDrillUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheDrill-D44E6BED",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryConfigured",
                ResourceFileName = "ApacheDrill",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is made only when the resource class's culture is not invariant.
            if (!Globalization.UserExceptions.ApacheDrill.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.ApacheDrill.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ApacheDrillUserException>();
        }
        
        /// <summary>
        /// Attribute join found on aggregate attribute table, or datasource doesn't support attributes
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheDrill-CDA51415", "CDA51415", "Plugins", "ApacheDrill", "AttributeAggregateJoinFound", "ApacheDrillUserException")]
        public static ApacheDrillUserException AttributeAggregateJoinFound()
        {
            // A fixed-text factory like the one above. Its code suffix CDA51415 must match the
            // ExceptionDisplay attribute.
            string msg = Globalization.UserExceptions.ApacheDrill.AttributeAggregateJoinFound;
            var exception = new ApacheDrillUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheDrill-CDA51415",
                ResourceKey = "AttributeAggregateJoinFound",
                ResourceFileName = "ApacheDrill",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheDrill.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.ApacheDrill.ResourceManager.GetString("AttributeAggregateJoinFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ApacheDrillUserException>();
        }
        
        /// <summary>
        /// Attribute type '{0}' doesn't support getting its values
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheDrill-E8EE5A0C", "E8EE5A0C", "Plugins", "ApacheDrill", "AttributeTypeDoesSupportGettingValues", "ApacheDrillUserException")]
        public static ApacheDrillUserException AttributeTypeDoesSupportGettingValues(object arg0)
        {
            // arg0 fills the template's {0}. With a template matching the summary, arg0 = "Date"
            // gives Attribute type 'Date' doesn't support getting its values. A null arg0 yields
            // ''.
            string msg = string.Format(Globalization.UserExceptions.ApacheDrill.AttributeTypeDoesSupportGettingValues, arg0);
            var exception = new ApacheDrillUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheDrill-E8EE5A0C",
                ResourceKey = "AttributeTypeDoesSupportGettingValues",
                ResourceFileName = "ApacheDrill",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheDrill.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0. If the key were absent,
                // GetString would return null and string.Format would throw ArgumentNullException.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.ApacheDrill.ResourceManager.GetString("AttributeTypeDoesSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ApacheDrillUserException>();
        }
        
        /// <summary>
        /// DateInterval Microsoft SQL Server {0} is not currently supported
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheDrill-63CE54BE", "63CE54BE", "Plugins", "ApacheDrill", "DateInterval0IsNotCurrentlySupported", "ApacheDrillUserException")]
        public static ApacheDrillUserException DateInterval0IsNotCurrentlySupported(object arg0)
        {
            // Worked case: with a template like the summary, arg0 = "Quarter" places Quarter where
            // {0} stands. Any object works, because string.Format calls its ToString.
            string msg = string.Format(Globalization.UserExceptions.ApacheDrill.DateInterval0IsNotCurrentlySupported, arg0);
            var exception = new ApacheDrillUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheDrill-63CE54BE",
                ResourceKey = "DateInterval0IsNotCurrentlySupported",
                ResourceFileName = "ApacheDrill",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheDrill.Culture.IsInvariantUICulture())
            {
                // Produces the culture-neutral twin of msg from the same key and argument.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.ApacheDrill.ResourceManager.GetString("DateInterval0IsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Returns the exception after AddMetadata, and the caller must throw it.
            return exception.AddMetadata<ApacheDrillUserException>();
        }
    }
}
