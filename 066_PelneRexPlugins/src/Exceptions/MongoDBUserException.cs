/*
 * Builds the exceptions the MongoDB plugin reports to users, each tagged with a resource file, a
 * resource group, a resource key and an exception code. The constructors set the generic defaults:
 * key "DynamicMessage" and the code ending in 0000000. Each static factory reads its message text
 * from UserExceptions.MongoDB, builds the exception and overrides those defaults in an object
 * initializer. When the resource culture is not invariant, it also stores an invariant-culture
 * copy of the message. Each factory then passes the exception through AddMetadata and returns it
 * without throwing.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// All three constructors and every factory set ResourceGroupName to "Plugins" and
    /// ResourceFileName to "MongoDB". The factories differ only in ResourceKey, ExceptionCode and
    /// the message.
    /// </summary>
    public class MongoDBUserException : UserException
    {
        /// <summary>
        /// Calls the base constructor with no message and marks the instance as a dynamic message
        /// under the generic code.
        /// </summary>
        public MongoDBUserException()
        {
            ResourceFileName = "MongoDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MongoDB-0000000";
        }
        
        public MongoDBUserException(string message) : base(message)
        {
            ResourceFileName = "MongoDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MongoDB-0000000";
        }
        
        /// <summary>
        /// Hands inner to the base constructor so the cause travels with the exception. The
        /// resource fields get the same defaults as in the other two constructors.
        /// </summary>
        public MongoDBUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "MongoDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MongoDB-0000000";
        }
        
        /// <summary>
        /// Wraps text supplied by the caller, so ResourceKey stays "DynamicMessage" and
        /// ExceptionCode stays "Plugins-MongoDB-0000000", matching the attribute's first argument.
        /// InvariantMessage is not set because the text is not a resource lookup.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-0000000", "0000000", "Plugins", "MongoDB", "WithMessage", "MongoDBUserException")] public static MongoDBUserException WithMessage(string message) => new MongoDBUserException(message).AddMetadata<MongoDBUserException>();

        /// <summary>
        /// Same as the one-argument overload plus an inner exception, but this overload has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static MongoDBUserException WithMessage(string message, Exception exception) => new MongoDBUserException(message, exception).AddMetadata<MongoDBUserException>();

        /// <summary>
        /// The attribute repeats the ExceptionCode set below, with its suffix as the second
        /// argument, so both must change together. The Mysql factory with the same name uses the
        /// same suffix.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-7F8482E", "7F8482E", "Plugins", "MongoDB", "AttributeAggregateJoinNotFound", "MongoDBUserException")] public static MongoDBUserException AttributeAggregateJoinNotFound()
        {
            var message = UserExceptions.MongoDB.AttributeAggregateJoinNotFound;
            // The object initializer runs after the constructor body, so it replaces the defaults.
            // ResourceKey "DynamicMessage" becomes "AttributeAggregateJoinNotFound" and
            // "Plugins-MongoDB-0000000" becomes "Plugins-MongoDB-7F8482E". InvariantMessage stays
            // null when IsInvariantUICulture reports the resource culture as invariant. Otherwise
            // the same key is looked up again with CultureInfo.InvariantCulture, so a localized
            // Message gets an invariant copy alongside it.
            return new MongoDBUserException(message)
            {
            ExceptionCode = "Plugins-MongoDB-7F8482E" , ResourceKey = "AttributeAggregateJoinNotFound" , ResourceFileName = "MongoDB" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.MongoDB.Culture.IsInvariantUICulture() ? null : UserExceptions.MongoDB.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<MongoDBUserException>();
        }

        /// <summary>
        /// Takes one argument, which fills placeholder {0} in both templates. The localized message
        /// and the invariant copy are formatted separately with the same arg0, so both show the
        /// same value.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-1A551C2D", "1A551C2D", "Plugins", "MongoDB", "AttributeTypeDoesNotSupportGetingValues", "MongoDBUserException")] public static MongoDBUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
            // Formatting happens before construction because the base constructor receives the
            // finished text.
            var message = string.Format(UserExceptions.MongoDB.AttributeTypeDoesNotSupportGetingValues, arg0);
            return new MongoDBUserException(message)
            {
            ExceptionCode = "Plugins-MongoDB-1A551C2D" , ResourceKey = "AttributeTypeDoesNotSupportGetingValues" , ResourceFileName = "MongoDB" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.MongoDB.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.MongoDB.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0)}
            .AddMetadata<MongoDBUserException>();
        }

        /// <summary>
        /// Has no arguments, so the resource text becomes the message as it is, with no
        /// string.Format step.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-48DCBCE", "48DCBCE", "Plugins", "MongoDB", "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", "MongoDBUserException")] public static MongoDBUserException MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations()
        {
            var message = UserExceptions.MongoDB.MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations;
            return new MongoDBUserException(message)
            {
            ExceptionCode = "Plugins-MongoDB-48DCBCE" , ResourceKey = "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations" , ResourceFileName = "MongoDB" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.MongoDB.Culture.IsInvariantUICulture() ? null : UserExceptions.MongoDB.ResourceManager.GetString("MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<MongoDBUserException>();
        }

        /// <summary>
        /// Follows the same pattern as the factory above; only the key, the code and the attribute
        /// differ.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-FD126CA8", "FD126CA8", "Plugins", "MongoDB", "NThingSamplingRuleIsNotCurrentlySupported", "MongoDBUserException")] public static MongoDBUserException NThingSamplingRuleIsNotCurrentlySupported()
        {
            var message = UserExceptions.MongoDB.NThingSamplingRuleIsNotCurrentlySupported;
            return new MongoDBUserException(message)
            {
            ExceptionCode = "Plugins-MongoDB-FD126CA8" , ResourceKey = "NThingSamplingRuleIsNotCurrentlySupported" , ResourceFileName = "MongoDB" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.MongoDB.Culture.IsInvariantUICulture() ? null : UserExceptions.MongoDB.ResourceManager.GetString("NThingSamplingRuleIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<MongoDBUserException>();
        }

        /// <summary>
        /// Another factory with no arguments. The code string appears both in the attribute and in
        /// the initializer, and the two copies must stay identical.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-B7BE06B4", "B7BE06B4", "Plugins", "MongoDB", "ThisAttributeComparisonIsNotCurrentlySupported", "MongoDBUserException")] public static MongoDBUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            var message = UserExceptions.MongoDB.ThisAttributeComparisonIsNotCurrentlySupported;
            return new MongoDBUserException(message)
            {
            ExceptionCode = "Plugins-MongoDB-B7BE06B4" , ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported" , ResourceFileName = "MongoDB" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.MongoDB.Culture.IsInvariantUICulture() ? null : UserExceptions.MongoDB.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<MongoDBUserException>();
        }
    }
}
