/*
 * Builds AzurePostgreSQL plugin errors that carry a resource file, group, key and exception code
 * next to the message. Constructors stamp the generic DynamicMessage identity with the 0000000
 * code. Five named factories look up localized text in PelneRexExceptions.AzurePostgreSQL and
 * overwrite the code and key through an object initializer. When the resource culture is not
 * invariant, they store an invariant-culture copy in InvariantMessage. Only the primary-key
 * factory takes an argument, which is formatted into both texts, and every path ends in
 * AddMetadata with the concrete type.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ExceptionCode always reads Plugins-AzurePostgreSQL- plus a suffix, and that suffix is
    /// repeated as the second ExceptionDisplay argument.
    /// </summary>
    public class AzurePostgreSQLPelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the same DynamicMessage identity as the other constructors, with the message left
        /// to the base class.
        /// </summary>
        public AzurePostgreSQLPelneRexException()
        {
            ResourceFileName = "AzurePostgreSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }

        /// <summary>
        /// Each named factory calls this constructor, and its object initializer runs after this
        /// body, replacing these defaults.
        /// </summary>
        public AzurePostgreSQLPelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzurePostgreSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }

        /// <summary>
        /// Used only by the two-argument WithMessage to keep inner as the cause.
        /// </summary>
        public AzurePostgreSQLPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzurePostgreSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }

        /// <summary>
        /// Caller text is used as-is, so ResourceKey stays DynamicMessage, no resource lookup
        /// happens and InvariantMessage is not set.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-0000000", "0000000", "Plugins", "AzurePostgreSQL", "WithMessage", "AzurePostgreSQLPelneRexException")]
        public static AzurePostgreSQLPelneRexException WithMessage(string message)
        {
            return new AzurePostgreSQLPelneRexException(message).AddMetadata<AzurePostgreSQLPelneRexException>();
        }

        /// <summary>
        /// Adds exception as the inner cause; this overload has no ExceptionDisplay attribute.
        /// </summary>
        public static AzurePostgreSQLPelneRexException WithMessage(string message, Exception exception)
        {
            return new AzurePostgreSQLPelneRexException(message, exception).AddMetadata<AzurePostgreSQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzurePostgreSQL-1FD202BB", "1FD202BB", "Plugins", "AzurePostgreSQL", "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", "AzurePostgreSQLPelneRexException")]
        public static AzurePostgreSQLPelneRexException AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured()
        {
            // This key includes an extra A compared with the MySQL class and uses suffix 1FD202BB,
            // so the two plugins report different codes for this error.
            var message = PelneRexExceptions.AzurePostgreSQL.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured;
            // Initializers run after the constructor body, so these four values win over the
            // constructor's defaults.
            var result = new AzurePostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-1FD202BB",
                ResourceKey = "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            // Fetches an invariant copy only when the resource culture is not already invariant;
            // otherwise, the message is already the invariant text.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzurePostgreSQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzurePostgreSQL-22857481", "22857481", "Plugins", "AzurePostgreSQL", "NoAttributeKeyValueIsSpecified", "AzurePostgreSQLPelneRexException")]
        public static AzurePostgreSQLPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // The MySQL class uses the same 22857481 suffix and key, so only the
            // Plugins-AzurePostgreSQL prefix distinguishes the codes.
            var message = PelneRexExceptions.AzurePostgreSQL.NoAttributeKeyValueIsSpecified;
            var result = new AzurePostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzurePostgreSQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzurePostgreSQL-13B37DBB", "13B37DBB", "Plugins", "AzurePostgreSQL", "NoMapColumnIsSpecified", "AzurePostgreSQLPelneRexException")]
        public static AzurePostgreSQLPelneRexException NoMapColumnIsSpecified()
        {
            // The MySQL class also shares the 13B37DBB suffix and this key.
            var message = PelneRexExceptions.AzurePostgreSQL.NoMapColumnIsSpecified;
            var result = new AzurePostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzurePostgreSQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzurePostgreSQL-89870875", "89870875", "Plugins", "AzurePostgreSQL", "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "AzurePostgreSQLPelneRexException")]
        public static AzurePostgreSQLPelneRexException NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(object arg0)
        {
            var message = PelneRexExceptions.AzurePostgreSQL.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries;
            // Substitutes arg0 for {0} in the localized text; for example, arg0 "Orders" yields
            // the text with Orders in place of {0}, and null becomes an empty string.
            message = String.Format(message, arg0);
            var result = new AzurePostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-89870875",
                ResourceKey = "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
            {
                // The invariant text is formatted with the same arg0 so that both copies agree; a
                // placeholder index above {0} in either resource makes String.Format throw
                // FormatException.
                result.InvariantMessage = String.Format(PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs only after both texts and all identity fields are set.
            return result.AddMetadata<AzurePostgreSQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzurePostgreSQL-FC239E9B", "FC239E9B", "Plugins", "AzurePostgreSQL", "ResolutionLevelNotFound", "AzurePostgreSQLPelneRexException")]
        public static AzurePostgreSQLPelneRexException ResolutionLevelNotFound()
        {
            // This factory has no counterpart in the MySQL class, and because it takes no
            // argument, its message cannot name the missing level.
            var message = PelneRexExceptions.AzurePostgreSQL.ResolutionLevelNotFound;
            var result = new AzurePostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-FC239E9B",
                ResourceKey = "ResolutionLevelNotFound",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            // As in the other factories, the invariant lookup is skipped when the resource culture
            // is already invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("ResolutionLevelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzurePostgreSQLPelneRexException>();
        }
    }
}
