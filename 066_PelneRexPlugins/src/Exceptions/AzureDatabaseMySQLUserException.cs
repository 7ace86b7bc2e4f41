/*
 * Builds AzureDatabaseMySQL exceptions. The constructors set the default identity: file
 * AzureDatabaseMySQL, group Plugins, key DynamicMessage and a 0000000 code. The two WithMessage
 * overloads wrap caller text. The four named factories read localized text from
 * Globalization.UserExceptions.AzureDatabaseMySQL and format it when they take an argument. Each
 * then overwrites the code and key with its own, adds the invariant-culture text when the resource
 * culture is not invariant, and returns the instance through AddMetadata. Each attribute's code
 * and key name mirror what its method assigns, so a change to one needs the matching change in the
 * other.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureDatabaseMySQLUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same four values in their bodies, so the identity does
        /// not depend on which base constructor runs.
        /// </summary>
        public AzureDatabaseMySQLUserException()
        {
            ResourceFileName = "AzureDatabaseMySQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }
        
        public AzureDatabaseMySQLUserException(string message) : base (message)
        {
            ResourceFileName = "AzureDatabaseMySQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }

        public AzureDatabaseMySQLUserException(string message, Exception inner) : base (message, inner)
        {
            ResourceFileName = "AzureDatabaseMySQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000";
        }
        
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-0000000", "0000000", "Plugins", "AzureDatabaseMySQL", "WithMessage", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException WithMessage(string message)
        {
            return (new AzureDatabaseMySQLUserException(message)).AddMetadata();
        }

        /// <summary>
        /// Keeps the inner exception while using the same default code and key as the one-argument
        /// overload.
        /// </summary>
        public static AzureDatabaseMySQLUserException WithMessage(string message, System.Exception exception)
        {
            return (new AzureDatabaseMySQLUserException(message, exception)).AddMetadata();
        }

        /// <summary>
        /// Code suffix 7F8482E has seven characters, not eight like the others. It is copied
        /// verbatim into both the attribute and the assignment below, so match it exactly when
        /// searching or editing.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-7F8482E", "7F8482E", "Plugins", "AzureDatabaseMySQL", "AttributeAggregateJoinNotFound", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException AttributeAggregateJoinNotFound()
        {
            var message = Globalization.UserExceptions.AzureDatabaseMySQL.AttributeAggregateJoinNotFound;
            var exception = new AzureDatabaseMySQLUserException(message);
            // These assignments run after the constructor and replace its DynamicMessage key and
            // 0000000 code. Moving them before construction is not possible, and omitting them
            // would leave the default identity.
            exception.ExceptionCode = "Plugins-AzureDatabaseMySQL-7F8482E";
            exception.ResourceKey = "AttributeAggregateJoinNotFound";
            exception.ResourceFileName = "AzureDatabaseMySQL";
            exception.ResourceGroupName = "Plugins";
            // For a non-invariant culture, InvariantMessage receives the invariant-culture string
            // under the same key. For the invariant culture it is not set here.
            if (!Globalization.UserExceptions.AzureDatabaseMySQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AzureDatabaseMySQL.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The code Plugins-AzureDatabaseMySQL-D5862FA1 shares its suffix and key with the
        /// AWSRedshift factory of the same name. Only the file name part differs.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-D5862FA1", "D5862FA1", "Plugins", "AzureDatabaseMySQL", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            var message = Globalization.UserExceptions.AzureDatabaseMySQL.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            var exception = new AzureDatabaseMySQLUserException(message);
            exception.ExceptionCode = "Plugins-AzureDatabaseMySQL-D5862FA1";
            exception.ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON";
            exception.ResourceFileName = "AzureDatabaseMySQL";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AzureDatabaseMySQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AzureDatabaseMySQL.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 fills {0} in the template. For example, arg0 = "Customers" appears wherever {0} is.
        /// A null arg0 becomes an empty string in the text.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-18F7B326", "18F7B326", "Plugins", "AzureDatabaseMySQL", "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery(object arg0)
        {
            var message = string.Format(Globalization.UserExceptions.AzureDatabaseMySQL.TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery, arg0);
            var exception = new AzureDatabaseMySQLUserException(message);
            exception.ExceptionCode = "Plugins-AzureDatabaseMySQL-18F7B326";
            exception.ResourceKey = "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery";
            exception.ResourceFileName = "AzureDatabaseMySQL";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AzureDatabaseMySQL.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with the same arg0 so both versions name the
                // same value.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.AzureDatabaseMySQL.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No arguments, so the resource text is used unformatted.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureDatabaseMySQL-E106FE2B", "E106FE2B", "Plugins", "AzureDatabaseMySQL", "UnknownDatePart", "AzureDatabaseMySQLUserException")]
        public static AzureDatabaseMySQLUserException UnknownDatePart()
        {
            var message = Globalization.UserExceptions.AzureDatabaseMySQL.UnknownDatePart;
            var exception = new AzureDatabaseMySQLUserException(message);
            exception.ExceptionCode = "Plugins-AzureDatabaseMySQL-E106FE2B";
            exception.ResourceKey = "UnknownDatePart";
            exception.ResourceFileName = "AzureDatabaseMySQL";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AzureDatabaseMySQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AzureDatabaseMySQL.ResourceManager.GetString("UnknownDatePart", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like the other factories, this one returns the instance from AddMetadata instead of
            // throwing it, so the caller must throw the result.
            return exception.AddMetadata();
        }
    }
}
