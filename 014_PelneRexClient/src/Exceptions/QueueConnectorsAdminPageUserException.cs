/*
 * Builds user-facing errors for the QueueConnectorsAdminPage area of the client. Three
 * constructors stamp the QueueConnectorsAdminPage resource file, the Client group, the
 * DynamicMessage key and code Client-QueueConnectorsAdminPage-0000000. The two WithMessage
 * factories wrap caller text and pass it through AddMetadata.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;
using System.Runtime.CompilerServices;
namespace PelneRex.Client.Exceptions
{
    using global::System;

    /// <summary>
    /// Unlike the Pulse class, this one has no resource-backed factories, so every instance keeps
    /// the default code and key unless a caller overrides them.
    /// </summary>
    public class QueueConnectorsAdminPageUserException : UserException
    {
        public QueueConnectorsAdminPageUserException() : base()
        {
            ResourceFileName = "QueueConnectorsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-QueueConnectorsAdminPage-0000000";
        }

        public QueueConnectorsAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "QueueConnectorsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-QueueConnectorsAdminPage-0000000";
        }

        public QueueConnectorsAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "QueueConnectorsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-QueueConnectorsAdminPage-0000000";
        }

#line hidden
        /// <summary>
        /// Uses the supplied text as the message with no resource lookup, so InvariantMessage is
        /// not set. The code matches the attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-QueueConnectorsAdminPage-0000000", "0000000", "Client", "QueueConnectorsAdminPage", "WithMessage", "QueueConnectorsAdminPageUserException")]
        public static QueueConnectorsAdminPageUserException WithMessage(String message)
        {
            return new QueueConnectorsAdminPageUserException(
                message)
                .AddMetadata<QueueConnectorsAdminPageUserException>();
        }

        public static QueueConnectorsAdminPageUserException WithMessage(String message, Exception exception)
        {
            return new QueueConnectorsAdminPageUserException(
                message,
                exception)
                .AddMetadata<QueueConnectorsAdminPageUserException>();
        }

#line default
    }
}
