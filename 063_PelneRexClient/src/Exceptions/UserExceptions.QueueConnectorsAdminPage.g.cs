namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    public class QueueConnectorsAdminPageUserException : PelneRex.Shared.Exceptions.UserException
    {
        public QueueConnectorsAdminPageUserException()
        {
ResourceFileName = "QueueConnectorsAdminPage";
ResourceGroupName = "Client";
ResourceKey = "DynamicMessage";
ExceptionCode = "Client-QueueConnectorsAdminPage-0000000";
        }

        public QueueConnectorsAdminPageUserException(string message)
            : base(message)
        {
ResourceFileName = "QueueConnectorsAdminPage";
ResourceGroupName = "Client";
ResourceKey = "DynamicMessage";
ExceptionCode = "Client-QueueConnectorsAdminPage-0000000";
        }

        public QueueConnectorsAdminPageUserException(string message, System.Exception inner)
            : base(message, inner)
        {
ResourceFileName = "QueueConnectorsAdminPage";
ResourceGroupName = "Client";
ResourceKey = "DynamicMessage";
ExceptionCode = "Client-QueueConnectorsAdminPage-0000000";
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-QueueConnectorsAdminPage-0000000", @"0000000", @"Client", @"QueueConnectorsAdminPage", @"WithMessage", @"QueueConnectorsAdminPageUserException")]
        public static QueueConnectorsAdminPageUserException WithMessage(string message)
        {
            return new QueueConnectorsAdminPageUserException(message).AddMetadata<QueueConnectorsAdminPageUserException>();
        }

        public static QueueConnectorsAdminPageUserException WithMessage(string message, System.Exception exception)
        {
            return new QueueConnectorsAdminPageUserException(message, exception).AddMetadata<QueueConnectorsAdminPageUserException>();
        }
    }
}
