/*
 * Builds the exceptions the NotificationHub plugin reports to users, tagged with resource file
 * "NotificationHub", group "Plugins", a key and a code. The constructors assign the generic
 * dynamic-message key and code. Each factory with no arguments reads its text from
 * UserExceptions.NotificationHub and overwrites those defaults in an object initializer. It also
 * adds an invariant-culture copy of the message unless the resource culture is invariant. The
 * factories return the exception after AddMetadata and leave throwing it to the caller.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor and every factory in this class set ResourceGroupName to "Plugins" and
    /// ResourceFileName to "NotificationHub".
    /// </summary>
    public class NotificationHubUserException : UserException
    {
        public NotificationHubUserException()
        {
            ResourceFileName = "NotificationHub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-NotificationHub-0000000";
        }
        
        public NotificationHubUserException(string message) : base(message)
        {
            ResourceFileName = "NotificationHub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-NotificationHub-0000000";
        }
        
        public NotificationHubUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "NotificationHub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-NotificationHub-0000000";
        }
        
        /// <summary>
        /// Uses the caller's text, so ResourceKey remains "DynamicMessage" and the code remains the
        /// one the attribute names.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-0000000", "0000000", "Plugins", "NotificationHub", "WithMessage", "NotificationHubUserException")] public static NotificationHubUserException WithMessage(string message) => new NotificationHubUserException(message).AddMetadata<NotificationHubUserException>();

        /// <summary>
        /// Keeps the inner exception as the cause; this overload has no ExceptionDisplay attribute.
        /// </summary>
        public static NotificationHubUserException WithMessage(string message, Exception exception) => new NotificationHubUserException(message, exception).AddMetadata<NotificationHubUserException>();

        /// <summary>
        /// The resource text is used without formatting because the factory takes no arguments. The
        /// initializer then sets the code "Plugins-NotificationHub-DC37FA97", which must match the
        /// attribute.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-DC37FA97", "DC37FA97", "Plugins", "NotificationHub", "AzureNotificationChannelIsRequiredForThisAction", "NotificationHubUserException")] public static NotificationHubUserException AzureNotificationChannelIsRequiredForThisAction()
        {
            var message = UserExceptions.NotificationHub.AzureNotificationChannelIsRequiredForThisAction;
            return new NotificationHubUserException(message)
            {
            ExceptionCode = "Plugins-NotificationHub-DC37FA97" , ResourceKey = "AzureNotificationChannelIsRequiredForThisAction" , ResourceFileName = "NotificationHub" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.NotificationHub.Culture.IsInvariantUICulture() ? null : UserExceptions.NotificationHub.ResourceManager.GetString("AzureNotificationChannelIsRequiredForThisAction", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<NotificationHubUserException>();
        }

        /// <summary>
        /// Same pattern as the factory above. InvariantMessage is looked up with
        /// CultureInfo.InvariantCulture only when the resource culture is not invariant; otherwise
        /// it stays null.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-FE0C861E", "FE0C861E", "Plugins", "NotificationHub", "AzureNotificationTemplateIsNotProvided", "NotificationHubUserException")] public static NotificationHubUserException AzureNotificationTemplateIsNotProvided()
        {
            var message = UserExceptions.NotificationHub.AzureNotificationTemplateIsNotProvided;
            return new NotificationHubUserException(message)
            {
            ExceptionCode = "Plugins-NotificationHub-FE0C861E" , ResourceKey = "AzureNotificationTemplateIsNotProvided" , ResourceFileName = "NotificationHub" , ResourceGroupName = "Plugins"
            , InvariantMessage = UserExceptions.NotificationHub.Culture.IsInvariantUICulture() ? null : UserExceptions.NotificationHub.ResourceManager.GetString("AzureNotificationTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture)}
            .AddMetadata<NotificationHubUserException>();
        }
    }
}
