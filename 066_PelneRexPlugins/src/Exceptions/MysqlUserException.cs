/*
 * Builds the exceptions the Mysql plugin reports to users, each identified by resource file
 * "Mysql", group "Plugins", a resource key and an exception code. The constructors set a generic
 * dynamic-message key and code. Each static factory reads its text from UserExceptions.Mysql,
 * formats it where it takes an argument, and overwrites the key and code in an object initializer.
 * When the resource culture is not invariant, it also records an invariant-culture copy of the
 * message. Every factory returns the result of AddMetadata and leaves throwing to the caller.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor sets the same four defaults, so an instance built without a factory
    /// reports "Plugins-Mysql-0000000" under the key "DynamicMessage".
    /// </summary>
    public class MysqlUserException : UserException
    {
        public MysqlUserException()
        {
            ResourceFileName = "Mysql";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Mysql-0000000";
        }
        
        public MysqlUserException(string message) : base(message)
        {
            ResourceFileName = "Mysql";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Mysql-0000000";
        }
        
        /// <summary>
        /// Keeps the inner exception through the base constructor. The resource fields match the
        /// other constructors.
        /// </summary>
        public MysqlUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Mysql";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Mysql-0000000";
        }
        
        /// <summary>
        /// Uses the caller's text as it is, so the default key and code from the constructor
        /// remain, as the attribute's first argument shows.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-0000000", "0000000", "Plugins", "Mysql", "WithMessage", "MysqlUserException")] public static MysqlUserException WithMessage(string message) => new MysqlUserException(message).AddMetadata<MysqlUserException>();

        /// <summary>
        /// Adds an inner exception; unlike the one-argument overload, it carries no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static MysqlUserException WithMessage(string message, Exception exception) => new MysqlUserException(message, exception).AddMetadata<MysqlUserException>();

        /// <summary>
        /// The suffix 7F8482E is also used by the MongoDB factory with the same key; only the
        /// plugin part of the code differs.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-7F8482E", "7F8482E", "Plugins", "Mysql", "AttributeAggregateJoinNotFound", "MysqlUserException")] public static MysqlUserException AttributeAggregateJoinNotFound()
        {
            var message = UserExceptions.Mysql.AttributeAggregateJoinNotFound;
            // The initializer overrides the constructor defaults because it runs after the
            // constructor body. InvariantMessage is null only when the resource culture is
            // invariant.
            return new MysqlUserException(message)
            {
            ExceptionCode = "Plugins-Mysql-7F8482E" , ResourceKey = "AttributeAggregateJoinNotFound" , ResourceFileName = "Mysql" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.Mysql.Culture.IsInvariantUICulture() ? null : UserExceptions.Mysql.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<MysqlUserException>();
        }

        /// <summary>
        /// Has no arguments; the message is the raw resource text for this key.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-D532AAE6", "D532AAE6", "Plugins", "Mysql", "ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "MysqlUserException")] public static MysqlUserException ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            var message = UserExceptions.Mysql.ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            return new MysqlUserException(message)
            {
            ExceptionCode = "Plugins-Mysql-D532AAE6" , ResourceKey = "ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON" , ResourceFileName = "Mysql" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.Mysql.Culture.IsInvariantUICulture() ? null : UserExceptions.Mysql.ResourceManager.GetString("ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<MysqlUserException>();
        }

        /// <summary>
        /// arg0 fills {0} in both the localized and the invariant template, formatted
        /// independently. The same code suffix appears in the Netezza factory with the same name.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-18F7B326", "18F7B326", "Plugins", "Mysql", "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", "MysqlUserException")] public static MysqlUserException TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery(object arg0)
        {
            var message = string.Format(UserExceptions.Mysql.TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery, arg0);
            return new MysqlUserException(message)
            {
            ExceptionCode = "Plugins-Mysql-18F7B326" , ResourceKey = "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery" , ResourceFileName = "Mysql" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.Mysql.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.Mysql.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", System.Globalization.CultureInfo.InvariantCulture), arg0)}
            .AddMetadata<MysqlUserException>();
        }

        /// <summary>
        /// Another factory with no arguments. Its attribute code and its initializer code must
        /// match character for character.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-E106FE2B", "E106FE2B", "Plugins", "Mysql", "UnknownDatePart", "MysqlUserException")] public static MysqlUserException UnknownDatePart()
        {
            var message = UserExceptions.Mysql.UnknownDatePart;
            return new MysqlUserException(message)
            {
            ExceptionCode = "Plugins-Mysql-E106FE2B" , ResourceKey = "UnknownDatePart" , ResourceFileName = "Mysql" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.Mysql.Culture.IsInvariantUICulture() ? null : UserExceptions.Mysql.ResourceManager.GetString("UnknownDatePart", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<MysqlUserException>();
        }
    }
}
