namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// Exception that can be thrown when a given situation has occured.
    /// </summary>
    public class ApacheDrillPelneRexException : PelneRexException
    {
        /// <summary>
        /// Creates a new instance of an exception.
        /// </summary>
        public ApacheDrillPelneRexException() : base()
        {
            // These are the defaults for dynamic messages from the Drill connector, under the
            // "ApacheDrill" resource file and the all-zero code.
            this.ResourceFileName = "ApacheDrill";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheDrill-0000000";
        }

        /// <summary>
        /// Creates a new instance of an exception with the specified message.
        /// </summary>
        /// <param name="message">The error message.</param>
        public ApacheDrillPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "ApacheDrill";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheDrill-0000000";
        }

        /// <summary>
        /// Creates a new instance of an exception with the specified message.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The inner exception being wrapped.</param>
        public ApacheDrillPelneRexException(string message, Exception? inner) : base(message, inner)
        {
            this.ResourceFileName = "ApacheDrill";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheDrill-0000000";
        }

        /// <summary>
        /// Build an exception with a dynamic English message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-ApacheDrill-0000000", "0000000", "Plugins", "ApacheDrill", "WithMessage", "ApacheDrillPelneRexException")]
        public static ApacheDrillPelneRexException WithMessage(string message)
        {
            // AddMetadata returns the instance that is thrown, so callers should use this result
            // rather than the object created inside.
            return (new ApacheDrillPelneRexException(message)).AddMetadata<ApacheDrillPelneRexException>();
        }
        
        /// <summary>
        /// Build an exception with a dynamic English message and inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The exception.</returns>
        public static ApacheDrillPelneRexException WithMessage(string message, Exception exception)
        {
            return (new ApacheDrillPelneRexException(message, exception)).AddMetadata<ApacheDrillPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-ApacheDrill-474CB7BE", "474CB7BE", "Plugins", "ApacheDrill", "ThereAreNoResultsHaveBeenReturned", "ApacheDrillPelneRexException")]
        public static ApacheDrillPelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            // This factory takes no arguments, so every instance built here has the same message
            // and code.
            string message = PelneRexExceptions.ApacheDrill.ThereAreNoResultsHaveBeenReturned;
            ApacheDrillPelneRexException result = new ApacheDrillPelneRexException(
                message: message)
            {
                ExceptionCode = "Plugins-ApacheDrill-474CB7BE",
                ResourceKey = "ThereAreNoResultsHaveBeenReturned",
                ResourceFileName = "ApacheDrill",
                ResourceGroupName = "Plugins"
            };
            // As in the other classes, the invariant text is only looked up when the Drill
            // resource culture is not the invariant culture.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ApacheDrill.Culture))
            {
                // GetString is not formatted here, so any braces in this resource text stay as
                // literal characters.
                result.InvariantMessage = PelneRexExceptions.ApacheDrill.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ApacheDrillPelneRexException>();
        }
    }
}
