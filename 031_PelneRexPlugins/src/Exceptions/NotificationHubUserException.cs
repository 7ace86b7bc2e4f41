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
    /// ResourceFileName "NotificationHub". Every member follows the same construct, set properties,
    /// then AddMetadata sequence as the other plugin exception classes, differing only in these
    /// names and codes.
    /// </summary>
    public class NotificationHubUserException : UserException
    {
        /// <summary>
        /// The parameterless constructor passes no message to the base; it only sets the default
        /// key "DynamicMessage" and the "0000000" code, which named factories then replace.
        /// </summary>
        public NotificationHubUserException() { ResourceFileName = "NotificationHub"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-NotificationHub-0000000"; }
        /// <summary>
        /// The caller's text becomes the message as given; there is no resource lookup, so no
        /// InvariantMessage is produced.
        /// </summary>
        public NotificationHubUserException(string message) : base(message) { ResourceFileName = "NotificationHub"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-NotificationHub-0000000"; }
        /// <summary>
        /// Same defaults as the other constructors, with inner kept as the inner exception.
        /// </summary>
        public NotificationHubUserException(string message, Exception inner) : base(message, inner) { ResourceFileName = "NotificationHub"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-NotificationHub-0000000"; }

        /// <summary>
        /// The attribute lists "WithMessage" as its key, while the instance itself keeps
        /// ResourceKey "DynamicMessage"; the returned object is the result of AddMetadata.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-0000000", "0000000", "Plugins", "NotificationHub", "WithMessage", "NotificationHubUserException")]
        public static NotificationHubUserException WithMessage(string message) { return new NotificationHubUserException(message).AddMetadata<NotificationHubUserException>(); }
        /// <summary>
        /// This overload has no attribute and keeps the default code, wrapping exception as the
        /// inner exception.
        /// </summary>
        public static NotificationHubUserException WithMessage(string message, Exception exception) { return new NotificationHubUserException(message, exception).AddMetadata<NotificationHubUserException>(); }
        /// <summary>
        /// The localized text is read from UserExceptions.NotificationHub. InvariantMessage is
        /// filled from the same resource key under CultureInfo.InvariantCulture only when that
        /// class's Culture is not the invariant UI culture. The code suffix in the initializer and
        /// in the attribute must stay identical.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-DC37FA97", "DC37FA97", "Plugins", "NotificationHub", "AzureNotificationChannelIsRequiredForThisAction", "NotificationHubUserException")]
        public static NotificationHubUserException AzureNotificationChannelIsRequiredForThisAction() { var __ex = new NotificationHubUserException(UserExceptions.NotificationHub.AzureNotificationChannelIsRequiredForThisAction) { ExceptionCode = "Plugins-NotificationHub-DC37FA97", ResourceKey = "AzureNotificationChannelIsRequiredForThisAction", ResourceFileName = "NotificationHub", ResourceGroupName = "Plugins" }; if (!UserExceptions.NotificationHub.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.NotificationHub.ResourceManager.GetString("AzureNotificationChannelIsRequiredForThisAction", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<NotificationHubUserException>(); }
        /// <summary>
        /// Same sequence: the initializer replaces the constructor's default code and key, then the
        /// optional invariant lookup runs before AddMetadata.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-FE0C861E", "FE0C861E", "Plugins", "NotificationHub", "AzureNotificationTemplateIsNotProvided", "NotificationHubUserException")]
        public static NotificationHubUserException AzureNotificationTemplateIsNotProvided() { var __ex = new NotificationHubUserException(UserExceptions.NotificationHub.AzureNotificationTemplateIsNotProvided) { ExceptionCode = "Plugins-NotificationHub-FE0C861E", ResourceKey = "AzureNotificationTemplateIsNotProvided", ResourceFileName = "NotificationHub", ResourceGroupName = "Plugins" }; if (!UserExceptions.NotificationHub.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.NotificationHub.ResourceManager.GetString("AzureNotificationTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<NotificationHubUserException>(); }
        /// <summary>
        /// Takes no arguments, so both the localized and the invariant message are fixed resource
        /// strings.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-8DF6691A", "8DF6691A", "Plugins", "NotificationHub", "PleaseSpecifyValidJSONContent", "NotificationHubUserException")]
        public static NotificationHubUserException PleaseSpecifyValidJSONContent() { var __ex = new NotificationHubUserException(UserExceptions.NotificationHub.PleaseSpecifyValidJSONContent) { ExceptionCode = "Plugins-NotificationHub-8DF6691A", ResourceKey = "PleaseSpecifyValidJSONContent", ResourceFileName = "NotificationHub", ResourceGroupName = "Plugins" }; if (!UserExceptions.NotificationHub.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.NotificationHub.ResourceManager.GetString("PleaseSpecifyValidJSONContent", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<NotificationHubUserException>(); }
    }
}
#pragma warning restore All
// ReSharper restore All
