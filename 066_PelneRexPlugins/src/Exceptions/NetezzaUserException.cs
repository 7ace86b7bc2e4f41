/*
 * Builds the exceptions the Netezza plugin reports to users, tagged with resource file "Netezza",
 * group "Plugins", a key and a code. The constructors set the generic "DynamicMessage" key and the
 * code ending in 0000000. The two formatting factories replace those in an object initializer
 * after the constructor runs, and store an invariant-culture copy of the message unless the
 * resource culture is already invariant. Each factory returns the result of AddMetadata and does
 * not throw.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Each constructor sets the same four default resource values.
    /// </summary>
    public class NetezzaUserException : UserException
    {
        public NetezzaUserException()
        {
            ResourceFileName = "Netezza";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Netezza-0000000";
        }
        
        public NetezzaUserException(string message) : base(message)
        {
            ResourceFileName = "Netezza";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Netezza-0000000";
        }
        
        public NetezzaUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Netezza";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Netezza-0000000";
        }
        
        /// <summary>
        /// Wraps caller-supplied text, so the default key and code stay on the exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Netezza-0000000", "0000000", "Plugins", "Netezza", "WithMessage", "NetezzaUserException")] public static NetezzaUserException WithMessage(string message) => new NetezzaUserException(message).AddMetadata<NetezzaUserException>();

        /// <summary>
        /// Same as the overload above with an inner exception added, but without the
        /// ExceptionDisplay attribute.
        /// </summary>
        public static NetezzaUserException WithMessage(string message, Exception exception) => new NetezzaUserException(message, exception).AddMetadata<NetezzaUserException>();

        /// <summary>
        /// Formats arg0 into {0} of both templates, then overrides the key and code. For example,
        /// ExceptionCode changes from "Plugins-Netezza-0000000" to "Plugins-Netezza-4B80351C".
        /// </summary>
        [ExceptionDisplay("Plugins-Netezza-4B80351C", "4B80351C", "Plugins", "Netezza", "TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteTheORLogic", "NetezzaUserException")] public static NetezzaUserException TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteTheORLogic(object arg0)
        {
            var message = string.Format(UserExceptions.Netezza.TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteTheORLogic, arg0);
            return new NetezzaUserException(message)
            {
            ExceptionCode = "Plugins-Netezza-4B80351C" , ResourceKey = "TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteTheORLogic" , ResourceFileName = "Netezza" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.Netezza.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.Netezza.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteTheORLogic", System.Globalization.CultureInfo.InvariantCulture), arg0)}
            .AddMetadata<NetezzaUserException>();
        }

        /// <summary>
        /// Uses the same key and code suffix as the Mysql factory with the same name, with
        /// "Netezza" in place of "Mysql". arg0 is formatted into both messages.
        /// </summary>
        [ExceptionDisplay("Plugins-Netezza-18F7B326", "18F7B326", "Plugins", "Netezza", "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", "NetezzaUserException")] public static NetezzaUserException TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery(object arg0)
        {
            var message = string.Format(UserExceptions.Netezza.TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery, arg0);
            return new NetezzaUserException(message)
            {
            ExceptionCode = "Plugins-Netezza-18F7B326" , ResourceKey = "TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery" , ResourceFileName = "Netezza" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.Netezza.Culture.IsInvariantUICulture() ? null : string.Format(UserExceptions.Netezza.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", System.Globalization.CultureInfo.InvariantCulture), arg0)}
            .AddMetadata<NetezzaUserException>();
        }
    }
}
