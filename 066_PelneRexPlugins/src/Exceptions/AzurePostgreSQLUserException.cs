/*
 * Builds AzurePostgreSQL exceptions. The constructors set the default identity: file
 * AzurePostgreSQL, group Plugins, key DynamicMessage and a 0000000 code. WithMessage wraps caller
 * text with that identity. The five named factories take text from
 * Globalization.UserExceptions.AzurePostgreSQL, where only
 * AttributeTypeDoesNotSupportGettingValues formats an argument into it. They then assign their own
 * code and resource key and, when the resource culture is not invariant, also store the invariant
 * text. Each returns the instance after AddMetadata. The codes in the attributes and in the
 * assignments are kept in step by hand.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class AzurePostgreSQLUserException : UserException
    {
        /// <summary>
        /// Assigning the four values in each constructor body means a bare instance still has the
        /// DynamicMessage key and the zero-suffix code.
        /// </summary>
        public AzurePostgreSQLUserException()
        {
            ResourceFileName = "AzurePostgreSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }
        
        public AzurePostgreSQLUserException(string message) : base (message)
        {
            ResourceFileName = "AzurePostgreSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }

        public AzurePostgreSQLUserException(string message, Exception inner) : base (message, inner)
        {
            ResourceFileName = "AzurePostgreSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }
        
        [ExceptionDisplay("Plugins-AzurePostgreSQL-0000000", "0000000", "Plugins", "AzurePostgreSQL", "WithMessage", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException WithMessage(string message)
        {
            return (new AzurePostgreSQLUserException(message)).AddMetadata();
        }

        /// <summary>
        /// The inner exception goes to the base constructor. The resulting identity is the same as
        /// for the one-argument overload.
        /// </summary>
        public static AzurePostgreSQLUserException WithMessage(string message, System.Exception exception)
        {
            return (new AzurePostgreSQLUserException(message, exception)).AddMetadata();
        }

        /// <summary>
        /// The code suffix 7F8482E has seven characters and is the same suffix used for the
        /// AzureDatabaseMySQL entry with this key. Only the file part of the code differs.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-7F8482E", "7F8482E", "Plugins", "AzurePostgreSQL", "AttributeAggregateJoinNotFound", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException AttributeAggregateJoinNotFound()
        {
            var message = Globalization.UserExceptions.AzurePostgreSQL.AttributeAggregateJoinNotFound;
            var exception = new AzurePostgreSQLUserException(message);
            exception.ExceptionCode = "Plugins-AzurePostgreSQL-7F8482E";
            exception.ResourceKey = "AttributeAggregateJoinNotFound";
            exception.ResourceFileName = "AzurePostgreSQL";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 is placed into {0} of the template. For example, arg0 = "Map" puts "Map" at each
        /// {0}. A null arg0 formats as an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-478E9261", "478E9261", "Plugins", "AzurePostgreSQL", "AttributeTypeDoesNotSupportGettingValues", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            // If this template contained {1}, string.Format with one argument would throw
            // FormatException before the exception object is created.
            var message = string.Format(Globalization.UserExceptions.AzurePostgreSQL.AttributeTypeDoesNotSupportGettingValues, arg0);
            var exception = new AzurePostgreSQLUserException(message);
            exception.ExceptionCode = "Plugins-AzurePostgreSQL-478E9261";
            exception.ResourceKey = "AttributeTypeDoesNotSupportGettingValues";
            exception.ResourceFileName = "AzurePostgreSQL";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so both texts agree on
                // the value shown.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The resource key carries the AzurePostgreSQL prefix, unlike the same-named keys
        /// elsewhere. The key string below must match the resource entry name exactly for the
        /// invariant lookup to find it.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-3AC09D58", "3AC09D58", "Plugins", "AzurePostgreSQL", "AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            var message = Globalization.UserExceptions.AzurePostgreSQL.AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            var exception = new AzurePostgreSQLUserException(message);
            exception.ExceptionCode = "Plugins-AzurePostgreSQL-3AC09D58";
            // ResourceManager.GetString uses this exact key text, so the assigned key and the
            // lookup key must stay identical.
            exception.ResourceKey = "AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON";
            exception.ResourceFileName = "AzurePostgreSQL";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the localized text and the invariant text are both stored as
        /// read.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-D563C17A", "D563C17A", "Plugins", "AzurePostgreSQL", "DatePartIsNotSupported", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException DatePartIsNotSupported()
        {
            var message = Globalization.UserExceptions.AzurePostgreSQL.DatePartIsNotSupported;
            var exception = new AzurePostgreSQLUserException(message);
            exception.ExceptionCode = "Plugins-AzurePostgreSQL-D563C17A";
            exception.ResourceKey = "DatePartIsNotSupported";
            exception.ResourceFileName = "AzurePostgreSQL";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("DatePartIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// This entry follows the same read, assign, optional invariant copy, AddMetadata sequence
        /// as the other argument-free factories.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-B7BE06B4", "B7BE06B4", "Plugins", "AzurePostgreSQL", "ThisAttributeComparisonIsNotCurrentlySupported", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            var message = Globalization.UserExceptions.AzurePostgreSQL.ThisAttributeComparisonIsNotCurrentlySupported;
            var exception = new AzurePostgreSQLUserException(message);
            exception.ExceptionCode = "Plugins-AzurePostgreSQL-B7BE06B4";
            exception.ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported";
            exception.ResourceFileName = "AzurePostgreSQL";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives the instance from AddMetadata and is responsible for throwing
            // it.
            return exception.AddMetadata();
        }
    }
}
