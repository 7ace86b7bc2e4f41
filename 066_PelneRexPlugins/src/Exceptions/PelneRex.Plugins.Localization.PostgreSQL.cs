/*
 * Builds the exceptions the PostgreSQL plugin throws. Each one carries a localized message plus
 * fixed lookup data: a resource group, a resource file, a resource key and an exception code. The
 * constructors set the catch-all values, and the keyed static factories replace them in object
 * initializers, which run after the constructor body, so the factory values win. Every factory
 * ends by calling AddMetadata on the new instance and returns what that call gives back. Keyed
 * factories also store an InvariantMessage, read from the same resources in the invariant culture,
 * unless the resource class's Culture already counts as invariant.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// An instance made straight through a constructor keeps the code Plugins-PostgreSQL-0000000
    /// and the key DynamicMessage. Only the keyed factories below give it a specific code.
    /// </summary>
    public class PostgreSQLPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same four values. A change to the file, group, key or
        /// code prefix has to be made in each of them and in every factory initializer.
        /// </summary>
        public PostgreSQLPelneRexException()
        {
            this.ResourceFileName = "PostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }

        public PostgreSQLPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "PostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }

        public PostgreSQLPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "PostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }

        /// <summary>
        /// The first attribute argument repeats the exception code and the second is its suffix.
        /// Both must stay equal to what the method really assigns, which here is the constructor
        /// default.
        /// </summary>
        [ExceptionDisplay("Plugins-PostgreSQL-0000000", "0000000", "Plugins", "PostgreSQL", "WithMessage", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException WithMessage(string message)
        {
            return new PostgreSQLPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute, but it produces the same default code.
        /// The given exception is kept as the inner exception.
        /// </summary>
        public static PostgreSQLPelneRexException WithMessage(string message, Exception exception)
        {
            return new PostgreSQLPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The code in the attribute and the ExceptionCode in the initializer must stay identical.
        /// The ResourceKey must name an entry that exists in the PostgreSQL resources.
        /// </summary>
        [ExceptionDisplay("Plugins-PostgreSQL-8AA53A14", "8AA53A14", "Plugins", "PostgreSQL", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            var message = PelneRexExceptions.PostgreSQL.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured;
            // When IsInvariantUICulture reports true for the resource culture, InvariantMessage
            // stays null. Otherwise the same key is read again with CultureInfo.InvariantCulture.
            return new PostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-8AA53A14",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.PostgreSQL.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.PostgreSQL.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }

        [ExceptionDisplay("Plugins-PostgreSQL-22857481", "22857481", "Plugins", "PostgreSQL", "NoAttributeKeyValueIsSpecified", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException NoAttributeKeyValueIsSpecified()
        {
            var message = PelneRexExceptions.PostgreSQL.NoAttributeKeyValueIsSpecified;
            return new PostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.PostgreSQL.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.PostgreSQL.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }

        [ExceptionDisplay("Plugins-PostgreSQL-13B37DBB", "13B37DBB", "Plugins", "PostgreSQL", "NoMapColumnIsSpecified", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException NoMapColumnIsSpecified()
        {
            var message = PelneRexExceptions.PostgreSQL.NoMapColumnIsSpecified;
            return new PostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.PostgreSQL.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.PostgreSQL.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }

        /// <summary>
        /// The argument may be of any type and is rendered by string.Format. A null arg0 fills the
        /// placeholder with an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-PostgreSQL-BB2A0BC0", "BB2A0BC0", "Plugins", "PostgreSQL", "NoPrimaryKeyIsDefinedForTable", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // For example, if the localized text contains {0} and arg0 is "orders", that
            // placeholder becomes "orders". A text without {0} simply ignores arg0.
            var message = string.Format(PelneRexExceptions.PostgreSQL.NoPrimaryKeyIsDefinedForTable, arg0);
            // The invariant copy is formatted with the same arg0, so both messages name the same
            // value. GetString returns null for a missing key and string.Format rejects a null
            // format, so the invariant resource must contain this key.
            return new PostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-BB2A0BC0",
                ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.PostgreSQL.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.PostgreSQL.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0),
            }.AddMetadata();
        }

        /// <summary>
        /// Works like NoPrimaryKeyIsDefinedForTable: arg0 is formatted into both the localized text
        /// and the invariant text.
        /// </summary>
        [ExceptionDisplay("Plugins-PostgreSQL-C9878362", "C9878362", "Plugins", "PostgreSQL", "ResourceWithNameNotFound", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException ResourceWithNameNotFound(object arg0)
        {
            // The localized text is formatted once here. Its result becomes Message, while the
            // invariant text below is formatted separately.
            var message = string.Format(PelneRexExceptions.PostgreSQL.ResourceWithNameNotFound, arg0);
            return new PostgreSQLPelneRexException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-C9878362",
                ResourceKey = "ResourceWithNameNotFound",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.PostgreSQL.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.PostgreSQL.ResourceManager.GetString("ResourceWithNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0),
            }.AddMetadata();
        }
    }
}
