/*
 * Creates localized exceptions for the AzureDatabaseMySQL plugin, each carrying a code plus the
 * resource group, file and key that identify its message text. The constructors stamp a fallback
 * key, DynamicMessage, and a code ending in 0000000. The named factories overwrite all four values
 * in object initializers, which run after the constructor. Each named factory takes its Message
 * from the UserExceptions.AzureDatabaseMySQL resource class, adds an invariant-culture copy only
 * when that class's culture is not invariant, and returns the result after AddMetadata. The two
 * WithMessage overloads take the caller's text as is and keep the fallback code.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// A user exception is an exception that is designed to be caught and handled by
    /// the system and either shown to the user or used internally to apply fallback
    /// logic when handling a library call.
    /// </summary>
    public class AzureDatabaseMySQLUserException : UserException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureDatabaseMySQLUserException()
            : base()
        {
            // Any of these four properties that a factory leaves out of its initializer keeps the
            // default assigned here.
            this.ResourceFileName = "AzureDatabaseMySQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureDatabaseMySQLUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "AzureDatabaseMySQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureDatabaseMySQLUserException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception goes to the base constructor, so it stays reachable as
            // InnerException while the four defaults below still apply.
            this.ResourceFileName = "AzureDatabaseMySQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-0000000", "0000000", "Plugins", "AzureDatabaseMySQL", "WithMessage", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException WithMessage(string message)
        {
            // AddMetadata is applied to every instance before it leaves a factory in this class,
            // including these free-text ones.
            return new AzureDatabaseMySQLUserException(message).AddMetadata<AzureDatabaseMySQLUserException>();
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        public static AzureDatabaseMySQLUserException WithMessage(string message, Exception exception)
        {
            return new AzureDatabaseMySQLUserException(message, exception).AddMetadata<AzureDatabaseMySQLUserException>();
        }

        /// <summary>
        /// Use an attribute aggregate join in order to configure build of attributes into a separate table.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-7F8482E", "7F8482E", "Plugins", "AzureDatabaseMySQL", "AttributeAggregateJoinNotFound", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException AttributeAggregateJoinNotFound()
        {
            // The initializer replaces the constructor defaults with this message's code and key,
            // and these must equal the first and fifth ExceptionDisplay arguments above.
            var ex = new AzureDatabaseMySQLUserException(UserExceptions.AzureDatabaseMySQL.AttributeAggregateJoinNotFound)
            {
                ExceptionCode = "Plugins-AzureDatabaseMySQL-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "AzureDatabaseMySQL",
                ResourceGroupName = "Plugins",
            };
            // A second lookup with the invariant culture is made only when the resource culture is
            // not invariant; otherwise Message itself already holds the invariant text.
            if (!UserExceptions.AzureDatabaseMySQL.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureDatabaseMySQL.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzureDatabaseMySQLUserException>();
        }

        /// <summary>
        /// Map attributes must be based on string columns containing valid JSON.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-D5862FA1", "D5862FA1", "Plugins", "AzureDatabaseMySQL", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            // The code suffix D5862FA1 is also used for the same key in the AWSRedshift plugin,
            // but the full codes still differ because the plugin name sits in the middle segment.
            var ex = new AzureDatabaseMySQLUserException(UserExceptions.AzureDatabaseMySQL.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON)
            {
                ExceptionCode = "Plugins-AzureDatabaseMySQL-D5862FA1",
                ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "AzureDatabaseMySQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AzureDatabaseMySQL.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureDatabaseMySQL.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzureDatabaseMySQLUserException>();
        }

        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-18F7B326", "18F7B326", "Plugins", "AzureDatabaseMySQL", "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery(global::System.Object arg0)
        {
            // string.Format fills the template's placeholder with arg0 using the current culture,
            // so a number or date passed in is shown in that culture's format; a null arg0 becomes
            // an empty string.
            var ex = new AzureDatabaseMySQLUserException(string.Format(UserExceptions.AzureDatabaseMySQL.TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery, arg0))
            {
                ExceptionCode = "Plugins-AzureDatabaseMySQL-18F7B326",
                ResourceKey = "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery",
                ResourceFileName = "AzureDatabaseMySQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AzureDatabaseMySQL.Culture.IsInvariantUICulture())
            {
                // The invariant template gets the same arg0: with arg0 set to a table named
                // "orders", both Message and InvariantMessage contain "orders" where the template
                // has {0}.
                ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureDatabaseMySQL.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<AzureDatabaseMySQLUserException>();
        }

        /// <summary>
        /// Invalid date part in SQL expression.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-E106FE2B", "E106FE2B", "Plugins", "AzureDatabaseMySQL", "UnknownDatePart", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException UnknownDatePart()
        {
            // This factory takes no argument, so the text is fixed and names no particular date
            // part.
            var ex = new AzureDatabaseMySQLUserException(UserExceptions.AzureDatabaseMySQL.UnknownDatePart)
            {
                ExceptionCode = "Plugins-AzureDatabaseMySQL-E106FE2B",
                ResourceKey = "UnknownDatePart",
                ResourceFileName = "AzureDatabaseMySQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AzureDatabaseMySQL.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureDatabaseMySQL.ResourceManager.GetString("UnknownDatePart", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every factory here, it returns the built exception rather than throwing it, so
            // the caller decides whether to throw.
            return ex.AddMetadata<AzureDatabaseMySQLUserException>();
        }
    }
}
