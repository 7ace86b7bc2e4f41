/*
 * Builds AzureDatabaseMySQL plugin errors that carry a lookup identity (resource file, group and
 * key) and an exception code alongside the message. Every constructor first stamps the generic
 * DynamicMessage identity with the 0000000 code. The named static factories read localized text
 * from PelneRexExceptions.AzureDatabaseMySQL and then override the code and key through an object
 * initializer. When the resource culture is not invariant, they also add an invariant-culture copy
 * of the text, and each factory finishes with AddMetadata. Each factory's ExceptionDisplay
 * attribute repeats the code, suffix, group, file and method name that the factory sets.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ExceptionCode always takes the form Plugins-AzureDatabaseMySQL- followed by a suffix, and
    /// that suffix is also the second ExceptionDisplay argument.
    /// </summary>
    public class AzureDatabaseMySQLPelneRexException : PelneRexException
    {
        /// <summary>
        /// Leaves the message to the base class and applies the same DynamicMessage identity as the
        /// other two constructors.
        /// </summary>
        public AzureDatabaseMySQLPelneRexException()
        {
            ResourceFileName = "AzureDatabaseMySQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }

        /// <summary>
        /// Every named factory below starts here, and its object initializer runs after this body,
        /// so the defaults set here are replaced there.
        /// </summary>
        public AzureDatabaseMySQLPelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzureDatabaseMySQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }

        /// <summary>
        /// Keeps inner as the cause; in this file, only the two-argument WithMessage calls it.
        /// </summary>
        public AzureDatabaseMySQLPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureDatabaseMySQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }

        /// <summary>
        /// Wraps caller text unchanged: there is no resource lookup, ResourceKey stays
        /// DynamicMessage and InvariantMessage is not set, so the message is in whatever language
        /// the caller wrote.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-0000000", "0000000", "Plugins", "AzureDatabaseMySQL", "WithMessage", "AzureDatabaseMySQLPelneRexException")]
        public static AzureDatabaseMySQLPelneRexException WithMessage(string message)
        {
            return new AzureDatabaseMySQLPelneRexException(message).AddMetadata<AzureDatabaseMySQLPelneRexException>();
        }

        /// <summary>
        /// Same as the one-argument form, but chains exception as the inner cause; unlike that
        /// form, it has no ExceptionDisplay attribute.
        /// </summary>
        public static AzureDatabaseMySQLPelneRexException WithMessage(string message, Exception exception)
        {
            return new AzureDatabaseMySQLPelneRexException(message, exception).AddMetadata<AzureDatabaseMySQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-8AA53A14", "8AA53A14", "Plugins", "AzureDatabaseMySQL", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "AzureDatabaseMySQLPelneRexException")]
        public static AzureDatabaseMySQLPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // The resource class property resolves against that class's Culture setting, so this
            // localized text becomes Exception.Message.
            var message = PelneRexExceptions.AzureDatabaseMySQL.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured;
            // Object initializers run after the constructor body, so these values overwrite the
            // DynamicMessage key and 0000000 code set there.
            var result = new AzureDatabaseMySQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzureDatabaseMySQL-8AA53A14",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "AzureDatabaseMySQL",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is fetched only when the resource culture is not already
            // invariant; otherwise the localized message is the invariant text itself and
            // InvariantMessage is left untouched.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureDatabaseMySQL.Culture))
            {
                // The lookup passes the invariant culture, so the key must match the resource entry
                // exactly or the copy comes back null.
                result.InvariantMessage = PelneRexExceptions.AzureDatabaseMySQL.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the code and resource fields hold their final
            // values.
            return result.AddMetadata<AzureDatabaseMySQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-22857481", "22857481", "Plugins", "AzureDatabaseMySQL", "NoAttributeKeyValueIsSpecified", "AzureDatabaseMySQLPelneRexException")]
        public static AzureDatabaseMySQLPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // Follows the same steps as the factory above; the PostgreSQL class reuses the
            // 22857481 suffix and key, so only the Plugins-AzureDatabaseMySQL prefix tells the two
            // codes apart.
            var message = PelneRexExceptions.AzureDatabaseMySQL.NoAttributeKeyValueIsSpecified;
            var result = new AzureDatabaseMySQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzureDatabaseMySQL-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "AzureDatabaseMySQL",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureDatabaseMySQL.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.AzureDatabaseMySQL.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzureDatabaseMySQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-13B37DBB", "13B37DBB", "Plugins", "AzureDatabaseMySQL", "NoMapColumnIsSpecified", "AzureDatabaseMySQLPelneRexException")]
        public static AzureDatabaseMySQLPelneRexException NoMapColumnIsSpecified()
        {
            // The PostgreSQL class also shares the 13B37DBB suffix and this key.
            var message = PelneRexExceptions.AzureDatabaseMySQL.NoMapColumnIsSpecified;
            var result = new AzureDatabaseMySQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzureDatabaseMySQL-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "AzureDatabaseMySQL",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureDatabaseMySQL.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.AzureDatabaseMySQL.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzureDatabaseMySQLPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-BB2A0BC0", "BB2A0BC0", "Plugins", "AzureDatabaseMySQL", "NoPrimaryKeyIsDefinedForTable", "AzureDatabaseMySQLPelneRexException")]
        public static AzureDatabaseMySQLPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            var message = PelneRexExceptions.AzureDatabaseMySQL.NoPrimaryKeyIsDefinedForTable;
            // Fills the {0} placeholder in the localized text with arg0; for example, arg0
            // "Orders" turns each {0} into Orders, and a null arg0 becomes an empty substitution.
            message = String.Format(message, arg0);
            var result = new AzureDatabaseMySQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-AzureDatabaseMySQL-BB2A0BC0",
                ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                ResourceFileName = "AzureDatabaseMySQL",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureDatabaseMySQL.Culture))
            {
                // Formats the invariant text with the same arg0 so that both copies name the same
                // table; a placeholder index above {0} in either text makes String.Format throw
                // FormatException.
                result.InvariantMessage = String.Format(PelneRexExceptions.AzureDatabaseMySQL.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AzureDatabaseMySQLPelneRexException>();
        }
    }
}
