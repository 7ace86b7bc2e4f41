/*
 * Builds PiwikPelneRexException instances that carry Piwik resource identifiers and an exception
 * code. The constructors and the WithMessage factories use the "DynamicMessage" key and the
 * "Plugins-Piwik-0000000" code. The single named factory wraps a caller's exception, takes its
 * localized text from PelneRexExceptions.Piwik, and replaces code and key through an object
 * initializer.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// An exception thrown by the 'Piwik' component in 'Plugins'.
    /// </summary>
    public class PiwikPelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the default identifiers that all three constructors share, so any instance starts
        /// as a dynamic-message exception with the code ending in 0000000.
        /// </summary>
        public PiwikPelneRexException()
        {
            this.ResourceFileName = "Piwik";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Piwik-0000000";
        }

        public PiwikPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Piwik";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Piwik-0000000";
        }

        public PiwikPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Piwik";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Piwik-0000000";
        }

        /// <summary>
        /// Throw an exception with a given custom message.
        /// </summary>
        [ExceptionDisplay("Plugins-Piwik-0000000", "0000000", "Plugins", "Piwik", "WithMessage", "PiwikPelneRexException")]
        public static PiwikPelneRexException WithMessage(string message)
        {
            return new PiwikPelneRexException(message).AddMetadata<PiwikPelneRexException>();
        }

        /// <summary>
        /// Throw an exception with a given custom message.
        /// </summary>
        public static PiwikPelneRexException WithMessage(string message, Exception exception)
        {
            // Keeps the cause as InnerException, and code and key stay at their defaults.
            return new PiwikPelneRexException(message, exception).AddMetadata<PiwikPelneRexException>();
        }

        /// <summary>
        /// Failed to create a new Matomo adapter object
        /// </summary>
        [ExceptionDisplay("Plugins-Piwik-F44BB44E", "F44BB44E", "Plugins", "Piwik", "FailedToCreateANewMatomoAdapterObject", "PiwikPelneRexException")]
        public static PiwikPelneRexException FailedToCreateANewMatomoAdapterObject(Exception exception)
        {
            // Unlike the Paubox factories, this one takes the underlying exception and passes it
            // on as the inner exception, so the failure's cause travels with the localized
            // message.
            var localized = PelneRexExceptions.Piwik.FailedToCreateANewMatomoAdapterObject;
            // The initializer runs after the constructor, changing the code from
            // "Plugins-Piwik-0000000" to "Plugins-Piwik-F44BB44E" and the key from
            // "DynamicMessage" to "FailedToCreateANewMatomoAdapterObject".
            var exceptionToReturn = new PiwikPelneRexException(localized, exception)
            {
                ExceptionCode = "Plugins-Piwik-F44BB44E",
                ResourceKey = "FailedToCreateANewMatomoAdapterObject",
                ResourceFileName = "Piwik",
                ResourceGroupName = "Plugins",
            };
            // The invariant-culture text is fetched only when the Piwik resource culture is not
            // reported as invariant. The local is named exceptionToReturn because the parameter
            // already holds the name exception.
            if (!PelneRexExceptions.Piwik.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = PelneRexExceptions.Piwik.ResourceManager.GetString("FailedToCreateANewMatomoAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<PiwikPelneRexException>();
        }
    }
}
