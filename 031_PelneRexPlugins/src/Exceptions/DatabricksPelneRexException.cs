/*
 * Builds the exception objects for the Databricks resource file in the Plugins group, using the
 * shared construct-then-override sequence. Constructors write the DynamicMessage key and 0000000
 * code. Each factory's object initializer then installs its own code and key, which works because
 * initializers run after the constructor body. Factories with arguments format them into the
 * localized template and, when the culture check fails, into the invariant template too.
 * AddMetadata is called last, and the instance is returned for the caller to throw.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException; every path through this class assigns file, group, key and
    /// code before the object is returned.
    /// </summary>
    public class DatabricksPelneRexException : PelneRexException
    {
        public DatabricksPelneRexException()
        {
            ResourceFileName = "Databricks";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Databricks-0000000";
        }

        public DatabricksPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Databricks";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Databricks-0000000";
        }

        /// <summary>
        /// Keeps the inner exception through the base constructor; only WithMessage with two
        /// arguments uses it here, since none of the named factories take an inner exception.
        /// </summary>
        public DatabricksPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Databricks";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Databricks-0000000";
        }

        /// <summary>
        /// The literal arguments of this attribute repeat the default code, file and group; they
        /// must be changed alongside the constructor values.
        /// </summary>
        [ExceptionDisplay("Plugins-Databricks-0000000", "0000000", "Plugins", "Databricks", "WithMessage", "DatabricksPelneRexException")]
        public static DatabricksPelneRexException WithMessage(string message)
        {
            // The caller's text is stored unchanged under the DynamicMessage key, with no
            // InvariantMessage assigned.
            return new DatabricksPelneRexException(message).AddMetadata<DatabricksPelneRexException>();
        }

        public static DatabricksPelneRexException WithMessage(string message, System.Exception exception)
        {
            return new DatabricksPelneRexException(message, exception).AddMetadata<DatabricksPelneRexException>();
        }

        /// <summary>
        /// Takes no table name, so the resource text is used as-is without string.Format and braces
        /// in it are not placeholders.
        /// </summary>
        [ExceptionDisplay("Plugins-Databricks-8AA53A14", "8AA53A14", "Plugins", "Databricks", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "DatabricksPelneRexException")]
        public static DatabricksPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            var exception =  new DatabricksPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured)
            {
                ExceptionCode = "Plugins-Databricks-8AA53A14",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DatabricksPelneRexException>();
        }

        /// <summary>
        /// arg0 fills {0} and arg1 fills {1}. For example, passing "orders" and "customers" puts
        /// those two names at those positions in both the localized and the invariant message. A
        /// null argument formats as an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-Databricks-5C19C739", "5C19C739", "Plugins", "Databricks", "ErrorFoundWithJoinBetweenZeroAndOne", "DatabricksPelneRexException")]
        public static DatabricksPelneRexException ErrorFoundWithJoinBetweenZeroAndOne(object arg0, object arg1)
        {
            // The initializer runs after the constructor, replacing the 0000000 code and
            // DynamicMessage key; file and group are rewritten with the same values.
            var exception =  new DatabricksPelneRexException(
                string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.ErrorFoundWithJoinBetweenZeroAndOne, arg0, arg1))
            {
                ExceptionCode = "Plugins-Databricks-5C19C739",
                ResourceKey = "ErrorFoundWithJoinBetweenZeroAndOne",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.Culture))
            {
                // No format provider is passed, so arguments are rendered with the current culture
                // even inside the invariant template. For example, a decimal 1.5 can appear as 1,5
                // under a culture that uses a decimal comma.
                exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.ResourceManager.GetString("ErrorFoundWithJoinBetweenZeroAndOne", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<DatabricksPelneRexException>();
        }

        /// <summary>
        /// arg0 is the only value formatted into the template. A template with a placeholder above
        /// {0} would make string.Format throw FormatException here.
        /// </summary>
        [ExceptionDisplay("Plugins-Databricks-89870875", "89870875", "Plugins", "Databricks", "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "DatabricksPelneRexException")]
        public static DatabricksPelneRexException NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(object arg0)
        {
            var exception =  new DatabricksPelneRexException(
                string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries, arg0))
            {
                ExceptionCode = "Plugins-Databricks-89870875",
                ResourceKey = "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.Culture))
            {
                // Formats the same arg0 into the invariant text; if GetString returns null for
                // this key, string.Format throws ArgumentNullException instead of returning an
                // exception object.
                exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DatabricksPelneRexException>();
        }

        /// <summary>
        /// Takes no arguments; the resource text is used directly as the message.
        /// </summary>
        [ExceptionDisplay("Plugins-Databricks-474CB7BE", "474CB7BE", "Plugins", "Databricks", "ThereAreNoResultsHaveBeenReturned", "DatabricksPelneRexException")]
        public static DatabricksPelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            var exception =  new DatabricksPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.ThereAreNoResultsHaveBeenReturned)
            {
                ExceptionCode = "Plugins-Databricks-474CB7BE",
                ResourceKey = "ThereAreNoResultsHaveBeenReturned",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.Culture))
            {
                // Without string.Format, a missing invariant entry simply leaves InvariantMessage
                // set to the null returned by GetString.
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Databricks.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the final step here as in every factory, so it sees the code, key and
            // both messages already set.
            return exception.AddMetadata<DatabricksPelneRexException>();
        }
    }
}
