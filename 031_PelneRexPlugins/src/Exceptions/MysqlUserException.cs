// ReSharper disable All
#pragma warning disable All
using System;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Localization;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Subclass of UserException whose instances all carry ResourceGroupName "Plugins" and
    /// ResourceFileName "Mysql". Callers get instances through the static factories below, which
    /// put a specific ExceptionCode and ResourceKey on top of the defaults that the constructors
    /// set.
    /// </summary>
    public class MysqlUserException : UserException
    {
        /// <summary>
        /// Every constructor sets the same four defaults: the generic key "DynamicMessage" and the
        /// code ending in "0000000". The named factories overwrite the key and code through object
        /// initializers, which run after the constructor body, so the defaults survive only for
        /// WithMessage and direct construction.
        /// </summary>
        public MysqlUserException() { ResourceFileName = "Mysql"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-Mysql-0000000"; }
        /// <summary>
        /// The message goes to the base constructor unchanged, so the text is whatever the caller
        /// passed and is not looked up in resources.
        /// </summary>
        public MysqlUserException(string message) : base(message) { ResourceFileName = "Mysql"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-Mysql-0000000"; }
        /// <summary>
        /// Keeps inner as the inner exception and uses the same default code and key as the other
        /// two constructors.
        /// </summary>
        public MysqlUserException(string message, Exception inner) : base(message, inner) { ResourceFileName = "Mysql"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-Mysql-0000000"; }

        /// <summary>
        /// Here the attribute's fifth argument is the method name "WithMessage", while the instance
        /// keeps ResourceKey "DynamicMessage" from the constructor. As in every factory, the new
        /// instance goes through AddMetadata, and AddMetadata's return value is what the caller
        /// receives.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-0000000", "0000000", "Plugins", "Mysql", "WithMessage", "MysqlUserException")]
        public static MysqlUserException WithMessage(string message) { return new MysqlUserException(message).AddMetadata<MysqlUserException>(); }
        /// <summary>
        /// Has no ExceptionDisplay attribute of its own; it shares the 0000000 code with the
        /// one-argument overload and keeps exception as the inner exception.
        /// </summary>
        public static MysqlUserException WithMessage(string message, Exception exception) { return new MysqlUserException(message, exception).AddMetadata<MysqlUserException>(); }
        /// <summary>
        /// The message comes from the UserExceptions.Mysql property of the same name. When
        /// UserExceptions.Mysql.Culture is not the invariant UI culture, InvariantMessage is also
        /// filled from the same key looked up with CultureInfo.InvariantCulture, so a localized
        /// text and an invariant text both travel with the exception. When the culture is
        /// invariant, this method leaves InvariantMessage unset.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-7F8482E", "7F8482E", "Plugins", "Mysql", "AttributeAggregateJoinNotFound", "MysqlUserException")]
        public static MysqlUserException AttributeAggregateJoinNotFound() { var __ex = new MysqlUserException(UserExceptions.Mysql.AttributeAggregateJoinNotFound) { ExceptionCode = "Plugins-Mysql-7F8482E", ResourceKey = "AttributeAggregateJoinNotFound", ResourceFileName = "Mysql", ResourceGroupName = "Plugins" }; if (!UserExceptions.Mysql.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.Mysql.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<MysqlUserException>(); }
        /// <summary>
        /// The initializer sets ExceptionCode and ResourceKey and restates the constructor's
        /// ResourceFileName and ResourceGroupName. The attribute repeats the same code, suffix,
        /// group, file and key, so editing one without the other leaves them disagreeing.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-D532AAE6", "D532AAE6", "Plugins", "Mysql", "ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "MysqlUserException")]
        public static MysqlUserException ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON() { var __ex = new MysqlUserException(UserExceptions.Mysql.ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON) { ExceptionCode = "Plugins-Mysql-D532AAE6", ResourceKey = "ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", ResourceFileName = "Mysql", ResourceGroupName = "Plugins" }; if (!UserExceptions.Mysql.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.Mysql.ResourceManager.GetString("ForMySQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<MysqlUserException>(); }
        /// <summary>
        /// Uses the same suffix D5862FA1 and key as the method of this name in
        /// OracleDatabaseAdapterUserException. Only the group-file prefix differs, so a suffix
        /// identifies a message only together with its prefix.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-D5862FA1", "D5862FA1", "Plugins", "Mysql", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "MysqlUserException")]
        public static MysqlUserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON() { var __ex = new MysqlUserException(UserExceptions.Mysql.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON) { ExceptionCode = "Plugins-Mysql-D5862FA1", ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", ResourceFileName = "Mysql", ResourceGroupName = "Plugins" }; if (!UserExceptions.Mysql.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.Mysql.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<MysqlUserException>(); }
        /// <summary>
        /// This is the only factory here that takes an argument. arg0 is formatted with
        /// string.Format into both the localized template and the invariant template, so the two
        /// texts carry the same value. For example, with arg0 = "Orders", both messages show Orders
        /// wherever their template has {0}; a null arg0 is formatted as an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-18F7B326", "18F7B326", "Plugins", "Mysql", "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", "MysqlUserException")]
        public static MysqlUserException TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery(object @arg0) { var __ex = new MysqlUserException(string.Format(UserExceptions.Mysql.TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery, @arg0)) { ExceptionCode = "Plugins-Mysql-18F7B326", ResourceKey = "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", ResourceFileName = "Mysql", ResourceGroupName = "Plugins" }; if (!UserExceptions.Mysql.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = string.Format(UserExceptions.Mysql.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", System.Globalization.CultureInfo.InvariantCulture), @arg0); } return __ex.AddMetadata<MysqlUserException>(); }
        /// <summary>
        /// Takes no arguments, so the message is fixed resource text with no inserted values.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-E106FE2B", "E106FE2B", "Plugins", "Mysql", "UnknownDatePart", "MysqlUserException")]
        public static MysqlUserException UnknownDatePart() { var __ex = new MysqlUserException(UserExceptions.Mysql.UnknownDatePart) { ExceptionCode = "Plugins-Mysql-E106FE2B", ResourceKey = "UnknownDatePart", ResourceFileName = "Mysql", ResourceGroupName = "Plugins" }; if (!UserExceptions.Mysql.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.Mysql.ResourceManager.GetString("UnknownDatePart", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<MysqlUserException>(); }
    }
}
#pragma warning restore All
// ReSharper restore All
