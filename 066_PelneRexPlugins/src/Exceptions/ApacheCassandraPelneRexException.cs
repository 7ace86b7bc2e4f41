/*
 * Builds the exceptions raised by the Cassandra plugin code, tagging each with a code, a resource
 * key and resource file and group names. The constructors set defaults for a caller-written
 * message. WithMessage keeps those defaults, and each named factory overrides them in an object
 * initializer. Two named factories pass their argument to string.Format with the resource text as
 * the pattern, for both the localized and the invariant message. No named factory here wraps an
 * inner exception, and each ends by calling AddMetadata.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// Exception that can be thrown when a given situation has occured.
    /// </summary>
    public class ApacheCassandraPelneRexException : PelneRexException
    {
        /// <summary>
        /// Creates a new instance of an exception.
        /// </summary>
        public ApacheCassandraPelneRexException() : base()
        {
            // Defaults for a free-form message; the factories below replace all four in their
            // initializers, though file and group keep the same values.
            this.ResourceFileName = "ApacheCassandra";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        /// <summary>
        /// Creates a new instance of an exception with the specified message.
        /// </summary>
        /// <param name="message">The error message.</param>
        public ApacheCassandraPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "ApacheCassandra";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        /// <summary>
        /// Creates a new instance of an exception with the specified message.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The inner exception being wrapped.</param>
        public ApacheCassandraPelneRexException(string message, Exception? inner) : base(message, inner)
        {
            this.ResourceFileName = "ApacheCassandra";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        /// <summary>
        /// Build an exception with a dynamic English message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-ApacheCassandra-0000000", "0000000", "Plugins", "ApacheCassandra", "WithMessage", "ApacheCassandraPelneRexException")]
        public static ApacheCassandraPelneRexException WithMessage(string message)
        {
            // The type argument lets AddMetadata hand back the Cassandra exception type that this
            // method declares.
            return (new ApacheCassandraPelneRexException(message)).AddMetadata<ApacheCassandraPelneRexException>();
        }
        
        /// <summary>
        /// Build an exception with a dynamic English message and inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The exception.</returns>
        public static ApacheCassandraPelneRexException WithMessage(string message, Exception exception)
        {
            // Passes the caller's exception on as the inner exception and keeps the default
            // 0000000 code.
            return (new ApacheCassandraPelneRexException(message, exception)).AddMetadata<ApacheCassandraPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-ApacheCassandra-89870875", "89870875", "Plugins", "ApacheCassandra", "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "ApacheCassandraPelneRexException")]
        public static ApacheCassandraPelneRexException NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(object arg0)
        {
            // The resource text is the format pattern and arg0 fills any {0} slot; formatting uses
            // the current culture, so with arg0 = 1.5 under a culture that writes decimals with a
            // comma the number appears as 1,5. A null arg0 is written as an empty string.
            string message = string.Format(PelneRexExceptions.ApacheCassandra.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries, arg0);
            // Uses the message-only constructor, so no inner exception is passed; the initializer
            // then replaces the DynamicMessage defaults.
            ApacheCassandraPelneRexException result = new ApacheCassandraPelneRexException(
                message: message)
            {
                ExceptionCode = "Plugins-ApacheCassandra-89870875",
                ResourceKey = "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ApacheCassandra.Culture))
            {
                // Only the pattern is invariant: string.Format gets no format provider, so arg0 is
                // still formatted in the current culture. If GetString returns null for the key,
                // string.Format throws ArgumentNullException here instead of an exception being
                // returned.
                result.InvariantMessage = string.Format(PelneRexExceptions.ApacheCassandra.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ApacheCassandraPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-ApacheCassandra-FC239E9B", "FC239E9B", "Plugins", "ApacheCassandra", "ResolutionLevelNotFound", "ApacheCassandraPelneRexException")]
        public static ApacheCassandraPelneRexException ResolutionLevelNotFound()
        {
            // Takes no arguments, so the resource text is used unformatted, and any braces in it
            // stay as they are because string.Format is not applied.
            string message = PelneRexExceptions.ApacheCassandra.ResolutionLevelNotFound;
            ApacheCassandraPelneRexException result = new ApacheCassandraPelneRexException(
                message: message)
            {
                ExceptionCode = "Plugins-ApacheCassandra-FC239E9B",
                ResourceKey = "ResolutionLevelNotFound",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins"
            };
            // With the resource culture set to invariant, Message is already the invariant text
            // and the second lookup is skipped.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ApacheCassandra.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.ApacheCassandra.ResourceManager.GetString("ResolutionLevelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ApacheCassandraPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-ApacheCassandra-D596A405", "D596A405", "Plugins", "ApacheCassandra", "TheResolutionKeyFieldForTheResolutionLevelIsNull", "ApacheCassandraPelneRexException")]
        public static ApacheCassandraPelneRexException TheResolutionKeyFieldForTheResolutionLevelIsNull(object arg0)
        {
            // arg0 is typed as object, so any value can be passed; string.Format converts it to
            // text, and the same value is inserted again for the invariant message below.
            string message = string.Format(PelneRexExceptions.ApacheCassandra.TheResolutionKeyFieldForTheResolutionLevelIsNull, arg0);
            ApacheCassandraPelneRexException result = new ApacheCassandraPelneRexException(
                message: message)
            {
                ExceptionCode = "Plugins-ApacheCassandra-D596A405",
                ResourceKey = "TheResolutionKeyFieldForTheResolutionLevelIsNull",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ApacheCassandra.Culture))
            {
                // Mirrors the line that builds Message, with the invariant pattern in place of the
                // localized one; both take the same argument so the two texts line up.
                result.InvariantMessage = string.Format(PelneRexExceptions.ApacheCassandra.ResourceManager.GetString("TheResolutionKeyFieldForTheResolutionLevelIsNull", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The exception is returned for the caller to throw; this factory throws only if the
            // resource lookup or the formatting fails.
            return result.AddMetadata<ApacheCassandraPelneRexException>();
        }
    }
}
