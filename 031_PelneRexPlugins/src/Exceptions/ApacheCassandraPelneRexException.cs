/*
 * Builds exceptions for the Apache Cassandra plugin, each tagged with a resource file, group, key
 * and error code. The constructors set the generic DynamicMessage defaults. Each named factory
 * then overwrites those defaults in an object initializer and fills Message from the localized
 * resource accessor. When that accessor's culture is not invariant, the factory also stores an
 * invariant-culture copy in InvariantMessage. Every method returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class ApacheCassandraPelneRexException : PelneRexException
    {
        /// <summary>
        /// The constructors set only the DynamicMessage defaults. The named factories below depend
        /// on their object initializers running after the constructor, so that their own code and
        /// key replace these values.
        /// </summary>
        public ApacheCassandraPelneRexException()
        {
            ResourceFileName = "ApacheCassandra";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        public ApacheCassandraPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "ApacheCassandra";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        public ApacheCassandraPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "ApacheCassandra";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        /// <summary>
        /// Dynamic message.
        /// 
        /// Plugins-ApacheCassandra-0000000
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-0000000", "0000000", "Plugins", "ApacheCassandra", "WithMessage", "ApacheCassandraPelneRexException")]
        public static ApacheCassandraPelneRexException WithMessage(string message)
        {
            // Message is the caller's text exactly as given. This method does no resource lookup,
            // so it never sets InvariantMessage.
            return new ApacheCassandraPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Dynamic message.
        /// </summary>
        public static ApacheCassandraPelneRexException WithMessage(string message, Exception exception)
        {
            return new ApacheCassandraPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// No primary key is defined for table &apos;{0}&apos;. This is required as the database does not support sub-queries.
        /// 
        /// Plugins-ApacheCassandra-89870875
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-89870875", "89870875", "Plugins", "ApacheCassandra", "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "ApacheCassandraPelneRexException")]
        public static ApacheCassandraPelneRexException NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(
            object arg0)
        {
            // string.Format inserts arg0 at {0}, so for arg0 = "orders" the message names table
            // 'orders'. A null arg0 becomes an empty string in that slot. The initializer runs
            // after the constructor and replaces its DynamicMessage defaults with this message's
            // code and key.
            var exceptionInstance = new ApacheCassandraPelneRexException(
                string.Format(PelneRexExceptions.ApacheCassandra.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries, arg0))
            {
                ExceptionCode = "Plugins-ApacheCassandra-89870875",
                ResourceKey = "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins"
            };

            // The same key is read again with the invariant culture and formatted with the same
            // arg0. Both Message and InvariantMessage therefore name the same table.
            if (!PelneRexExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = string.Format(
                    PelneRexExceptions.ApacheCassandra.ResourceManager.GetString(
                    "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Resolution level not found.
        /// 
        /// Plugins-ApacheCassandra-FC239E9B
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-FC239E9B", "FC239E9B", "Plugins", "ApacheCassandra", "ResolutionLevelNotFound", "ApacheCassandraPelneRexException")]
        public static ApacheCassandraPelneRexException ResolutionLevelNotFound()
        {
            // This factory takes no arguments, so the resource text is used as is, with no
            // string.Format call. Braces in the text are not treated as placeholders.
            var exceptionInstance = new ApacheCassandraPelneRexException(
                PelneRexExceptions.ApacheCassandra.ResolutionLevelNotFound)
            {
                ExceptionCode = "Plugins-ApacheCassandra-FC239E9B",
                ResourceKey = "ResolutionLevelNotFound",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins"
            };

            // When the accessor culture is invariant, Message already holds the invariant text, so
            // no second lookup is made.
            if (!PelneRexExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.ApacheCassandra.ResourceManager.GetString(
                    "ResolutionLevelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// The resolution key field for the resolution level &apos;{0}&apos; is null.
        /// 
        /// Plugins-ApacheCassandra-D596A405
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-D596A405", "D596A405", "Plugins", "ApacheCassandra", "TheResolutionKeyFieldForTheResolutionLevelIsNull", "ApacheCassandraPelneRexException")]
        public static ApacheCassandraPelneRexException TheResolutionKeyFieldForTheResolutionLevelIsNull(
            object arg0)
        {
            // Built like the primary-key factory: for arg0 = "Region", {0} becomes Region. The
            // ExceptionDisplay attribute above repeats the code set here as a separate literal, so
            // the two must be changed together.
            var exceptionInstance = new ApacheCassandraPelneRexException(
                string.Format(PelneRexExceptions.ApacheCassandra.TheResolutionKeyFieldForTheResolutionLevelIsNull, arg0))
            {
                ExceptionCode = "Plugins-ApacheCassandra-D596A405",
                ResourceKey = "TheResolutionKeyFieldForTheResolutionLevelIsNull",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // The format string and the key come from the same resource entry, so an
                // invariant template that drops {0} loses only the name, while one with {1} makes
                // string.Format throw FormatException.
                exceptionInstance.InvariantMessage = string.Format(
                    PelneRexExceptions.ApacheCassandra.ResourceManager.GetString(
                    "TheResolutionKeyFieldForTheResolutionLevelIsNull", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }

            return exceptionInstance.AddMetadata();
        }
    }
}
