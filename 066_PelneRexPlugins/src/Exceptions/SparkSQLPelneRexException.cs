/*
 * The exception type for the SparkSQL plugin, built the same way as the other plugin exceptions.
 * The constructors set default resource fields and code Plugins-SparkSQL-0000000, and WithMessage
 * keeps them for caller-supplied text. Each catalogued factory reads its text from the SparkSQL
 * resource class, formats it with any arguments, and overwrites the code and key. It also keeps a
 * second, invariant-culture copy of the text when the resource culture fails the invariant check,
 * then returns the AddMetadata result.
 */
using PelneRex.Shared.Exceptions;
namespace PelneRex.Plugins.Exceptions
{
    using global::PelneRex.Shared;
    using global::PelneRex.Shared.Exceptions;
    using global::System;

    public class SparkSQLPelneRexException : PelneRexException
    {
        public SparkSQLPelneRexException()
        {
            // These values are defaults only, because the object initializers in the factories
            // below run after this body and replace ExceptionCode and ResourceKey.
            ResourceFileName = "SparkSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkSQL-0000000";
        }

        public SparkSQLPelneRexException(
            string message) : base(message)
        {
            ResourceFileName = "SparkSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkSQL-0000000";
        }

        public SparkSQLPelneRexException(
            string message,
            Exception inner) : base(message, inner)
        {
            ResourceFileName = "SparkSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkSQL-0000000";
        }
        [ExceptionDisplay("Plugins-SparkSQL-0000000", "0000000", "Plugins", "SparkSQL", "WithMessage", "SparkSQLPelneRexException")]
        public static SparkSQLPelneRexException WithMessage(
            string message)
        {
            // No resource lookup happens here: the text is used as given, and ResourceKey stays
            // "DynamicMessage".
            return new SparkSQLPelneRexException(message).AddMetadata();
        }


        public static SparkSQLPelneRexException WithMessage(
            string message,
            Exception exception)
        {
            // The caught exception reaches the base constructor as the inner exception, while the
            // code and key keep their defaults.
            return new SparkSQLPelneRexException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Plugins-SparkSQL-8AA53A14", "8AA53A14", "Plugins", "SparkSQL", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "SparkSQLPelneRexException")]
        public static SparkSQLPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // The property returns the text for the resource class's current Culture. This factory
            // takes no arguments, so the text is used without formatting.
            string message = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured;
            // ExceptionCode becomes Plugins-SparkSQL-8AA53A14, matching the attribute. ResourceKey
            // is the same name as the property read above and the GetString key below, so all
            // three must change together.
            var ex = new SparkSQLPelneRexException(message) { ExceptionCode = "Plugins-SparkSQL-8AA53A14", ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", ResourceFileName = "SparkSQL", ResourceGroupName = "Plugins" };
            // The invariant copy is made only when the resource culture fails this check.
            // Otherwise InvariantMessage is not set here.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.Culture))
            {
                // GetString uses a fixed invariant culture.
                ex.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SparkSQL-5C19C739", "5C19C739", "Plugins", "SparkSQL", "ErrorFoundWithJoinBetweenZeroAndOne", "SparkSQLPelneRexException")]
        public static SparkSQLPelneRexException ErrorFoundWithJoinBetweenZeroAndOne(object arg0, object arg1)
        {
            // The resource text gets the two arguments in its {0} and {1} slots, formatted with
            // the current culture. For example, arg0 "orders" and arg1 "customers" fill both
            // slots. A slot numbered above {1} would make string.Format throw FormatException.
            string message = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.ErrorFoundWithJoinBetweenZeroAndOne, arg0, arg1);
            var ex = new SparkSQLPelneRexException(message) { ExceptionCode = "Plugins-SparkSQL-5C19C739", ResourceKey = "ErrorFoundWithJoinBetweenZeroAndOne", ResourceFileName = "SparkSQL", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.Culture))
            {
                // The same two arguments are formatted into the invariant text, so both messages
                // name the same values.
                ex.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.ResourceManager.GetString("ErrorFoundWithJoinBetweenZeroAndOne", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SparkSQL-89870875", "89870875", "Plugins", "SparkSQL", "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "SparkSQLPelneRexException")]
        public static SparkSQLPelneRexException NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(object arg0)
        {
            // Only one argument is passed here, so the resource text may use the {0} slot alone.
            string message = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries, arg0);
            var ex = new SparkSQLPelneRexException(message) { ExceptionCode = "Plugins-SparkSQL-89870875", ResourceKey = "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", ResourceFileName = "SparkSQL", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.Culture))
            {
                // The invariant text is formatted with the same single argument, so it stays in
                // step with the localized message.
                ex.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SparkSQL-474CB7BE", "474CB7BE", "Plugins", "SparkSQL", "ThereAreNoResultsHaveBeenReturned", "SparkSQLPelneRexException")]
        public static SparkSQLPelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            // No arguments are passed, so the text is used as read.
            string message = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.ThereAreNoResultsHaveBeenReturned;
            var ex = new SparkSQLPelneRexException(message) { ExceptionCode = "Plugins-SparkSQL-474CB7BE", ResourceKey = "ThereAreNoResultsHaveBeenReturned", ResourceFileName = "SparkSQL", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SparkSQL.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned value is the result of AddMetadata, so that call has to yield this
            // exception type.
            return ex.AddMetadata();
        }
    }
}
