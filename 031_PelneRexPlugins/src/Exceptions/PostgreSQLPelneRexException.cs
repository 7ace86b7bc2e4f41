/*
 * Builds the PostgreSQL plugin's exceptions. Each one is tagged with a resource file name, group
 * name, resource key and exception code that together name its message in a localized resource
 * set. The constructors tag every instance with the generic "DynamicMessage" key and a code ending
 * in 0000000. Each named factory takes its message text from the generated
 * PelneRexExceptions.PostgreSQL resource class and then overwrites the code and key with its own.
 * It also fills InvariantMessage with the invariant-culture text unless that resource class's
 * Culture is invariant, and returns the instance after passing it through AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// An exception thrown by the PostgreSQL plugin.
    /// </summary>
    public class PostgreSQLPelneRexException : global::PelneRex.Shared.Exceptions.PelneRexException
    {
        /// <summary>
        /// Create an exception without a message.
        /// </summary>
        public PostgreSQLPelneRexException() 
        {
            // All three constructors assign the same four values, so an instance created directly
            // keeps the generic key and code unless a factory overwrites them afterwards.
            base.ResourceFileName = "PostgreSQL";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public PostgreSQLPelneRexException(string message) : base(message)
        {
            // The message goes to the base constructor as given; nothing here looks it up by
            // ResourceKey or checks it against the resource text.
            base.ResourceFileName = "PostgreSQL";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception, if any.</param>
        public PostgreSQLPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            // The base constructor keeps the inner exception, while the four tags match the other
            // constructors.
            base.ResourceFileName = "PostgreSQL";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PostgreSQL-0000000", "0000000", "Plugins", "PostgreSQL", "WithMessage", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException WithMessage(string message)
        {
            // The generic code set by the constructor is kept, matching the first argument of the
            // ExceptionDisplay attribute above.
            return new PostgreSQLPelneRexException(message).AddMetadata<PostgreSQLPelneRexException>();
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The inner exception, if any.</param>
        public static PostgreSQLPelneRexException WithMessage(string message, System.Exception exception)
        {
            // Unlike the single-argument overload, this one carries no ExceptionDisplay attribute,
            // though it produces the same generic code and key.
            return new PostgreSQLPelneRexException(message, exception).AddMetadata<PostgreSQLPelneRexException>();
        }
        /// <summary>
        /// Create the exception raised when an aggregate attribute table has no primary key configured.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PostgreSQL-8AA53A14", "8AA53A14", "Plugins", "PostgreSQL", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // The message comes from the resource class property, so its text follows whatever
            // culture that class is set to.
            var ret = new PostgreSQLPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured);
            // These assignments must come after construction, because the constructor has just set
            // the generic "DynamicMessage" key and the 0000000 code. The code and key assigned
            // here repeat the first and fifth ExceptionDisplay arguments.
            ret.ExceptionCode = "Plugins-PostgreSQL-8AA53A14";
            ret.ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured";
            ret.ResourceFileName = "PostgreSQL";
            ret.ResourceGroupName = "Plugins";
            // When the resource culture is invariant, Message is already the invariant text, so
            // the empty branch leaves InvariantMessage unassigned here.
            if(global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.Culture))
            {
            }
            else
            {
                // This looks up the same key with InvariantCulture, so a localized Message and an
                // invariant copy can travel together.
                ret.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // AddMetadata runs only after every tag is set, and its result is what the caller
            // receives.
            return ret.AddMetadata<PostgreSQLPelneRexException>();
        }
        /// <summary>
        /// Create the exception raised when no attribute key value is specified.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PostgreSQL-22857481", "22857481", "Plugins", "PostgreSQL", "NoAttributeKeyValueIsSpecified", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // Same sequence as the factory above, with only the resource property, key and code
            // changed.
            var ret = new PostgreSQLPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.NoAttributeKeyValueIsSpecified);
            ret.ExceptionCode = "Plugins-PostgreSQL-22857481";
            ret.ResourceKey = "NoAttributeKeyValueIsSpecified";
            ret.ResourceFileName = "PostgreSQL";
            ret.ResourceGroupName = "Plugins";
            if(global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.Culture))
            {
            }
            else
            {
                // The key string must match the property name read above, or the invariant lookup
                // finds a different or missing entry.
                ret.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return ret.AddMetadata<PostgreSQLPelneRexException>();
        }
        /// <summary>
        /// Create the exception raised when no map column is specified.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PostgreSQL-13B37DBB", "13B37DBB", "Plugins", "PostgreSQL", "NoMapColumnIsSpecified", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException NoMapColumnIsSpecified()
        {
            // This follows the same pattern as the two factories above, with no arguments to
            // format.
            var ret = new PostgreSQLPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.NoMapColumnIsSpecified);
            ret.ExceptionCode = "Plugins-PostgreSQL-13B37DBB";
            ret.ResourceKey = "NoMapColumnIsSpecified";
            ret.ResourceFileName = "PostgreSQL";
            ret.ResourceGroupName = "Plugins";
            if(global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.Culture))
            {
            }
            else
            {
                // The invariant lookup uses the literal key "NoMapColumnIsSpecified", so it stays
                // tied to the property read above.
                ret.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return ret.AddMetadata<PostgreSQLPelneRexException>();
        }
        /// <summary>
        /// Create the exception raised when no primary key is defined for a table.
        /// </summary>
        /// <param name="arg0">The value formatted into the message.</param>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PostgreSQL-BB2A0BC0", "BB2A0BC0", "Plugins", "PostgreSQL", "NoPrimaryKeyIsDefinedForTable", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // arg0 is formatted into the localized template. For example, with a template holding
            // {0} and arg0 of "orders", the message contains "orders". A null arg0 formats as an
            // empty string.
            var ret = new PostgreSQLPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.NoPrimaryKeyIsDefinedForTable, arg0));
            ret.ExceptionCode = "Plugins-PostgreSQL-BB2A0BC0";
            ret.ResourceKey = "NoPrimaryKeyIsDefinedForTable";
            ret.ResourceFileName = "PostgreSQL";
            ret.ResourceGroupName = "Plugins";
            if(global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.Culture))
            {
            }
            else
            {
                // The invariant template is formatted with the same arg0, so both messages name
                // the same table. If GetString returns null for the key, string.Format throws
                // ArgumentNullException.
                ret.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            
            // The returned instance carries the BB2A0BC0 code rather than the generic one.
            return ret.AddMetadata<PostgreSQLPelneRexException>();
        }
        /// <summary>
        /// Create the exception raised when a named resource is not found.
        /// </summary>
        /// <param name="arg0">The value formatted into the message.</param>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PostgreSQL-C9878362", "C9878362", "Plugins", "PostgreSQL", "ResourceWithNameNotFound", "PostgreSQLPelneRexException")]
        public static PostgreSQLPelneRexException ResourceWithNameNotFound(object arg0)
        {
            // Same formatting pattern as NoPrimaryKeyIsDefinedForTable: arg0 fills the placeholder
            // of the ResourceWithNameNotFound template.
            var ret = new PostgreSQLPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.ResourceWithNameNotFound, arg0));
            ret.ExceptionCode = "Plugins-PostgreSQL-C9878362";
            ret.ResourceKey = "ResourceWithNameNotFound";
            ret.ResourceFileName = "PostgreSQL";
            ret.ResourceGroupName = "Plugins";
            if(global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.Culture))
            {
            }
            else
            {
                // Formatting here matches the localized message, so the invariant copy names the
                // same resource.
                ret.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PostgreSQL.ResourceManager.GetString("ResourceWithNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            
            // The caller receives the instance with code C9878362 and key
            // ResourceWithNameNotFound.
            return ret.AddMetadata<PostgreSQLPelneRexException>();
        }
    }
}
