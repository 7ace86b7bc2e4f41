using System;

namespace PelneRex.Client.Exceptions
{
    public class DataManagementProjectsAdminPageUserException : PelneRex.Shared.Exceptions.UserException
    {
        public DataManagementProjectsAdminPageUserException()
        {
            ResourceFileName = "DataManagementProjectsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataManagementProjectsAdminPage-0000000";
        }

        public DataManagementProjectsAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "DataManagementProjectsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataManagementProjectsAdminPage-0000000";
        }

        public DataManagementProjectsAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DataManagementProjectsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataManagementProjectsAdminPage-0000000";
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataManagementProjectsAdminPage-0000000", "0000000", "Client", "DataManagementProjectsAdminPage", "WithMessage", "DataManagementProjectsAdminPageUserException")]
        public static DataManagementProjectsAdminPageUserException WithMessage(string message)
        {
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataManagementProjectsAdminPageUserException>(new DataManagementProjectsAdminPageUserException(message));
        }

        public static DataManagementProjectsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataManagementProjectsAdminPageUserException>(new DataManagementProjectsAdminPageUserException(message, exception));
        }
    }
}
