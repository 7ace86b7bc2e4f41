namespace PelneRex.Client.Exceptions;

using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// User exception raised by the data management projects admin page.
/// </summary>
public class DataManagementProjectsAdminPageUserException : UserException
{
    /// <summary>
    /// Creates a new instance of the DataManagementProjectsAdminPageUserException class.
    /// </summary>
    public DataManagementProjectsAdminPageUserException()
    {
        // Every constructor sets the same four values, so an instance made by any path carries the
        // generic code and the "DynamicMessage" key until an initializer overrides them.
        ResourceFileName = "DataManagementProjectsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        // The all-zero suffix marks the free-text code shared by every message passed in at run
        // time; it is not tied to one resource entry.
        ExceptionCode = "Client-DataManagementProjectsAdminPage-0000000";
    }

    /// <summary>
    /// Creates a new instance of the DataManagementProjectsAdminPageUserException class.
    /// </summary>
    public DataManagementProjectsAdminPageUserException(string message)
        : base(message)
    {
        ResourceFileName = "DataManagementProjectsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DataManagementProjectsAdminPage-0000000";
    }

    /// <summary>
    /// Creates a new instance of the DataManagementProjectsAdminPageUserException class.
    /// </summary>
    public DataManagementProjectsAdminPageUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "DataManagementProjectsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DataManagementProjectsAdminPage-0000000";
    }

    /// <summary>
    /// [Client-DataManagementProjectsAdminPage-0000000] WithMessage
    /// </summary>
    [ExceptionDisplay("Client-DataManagementProjectsAdminPage-0000000", "0000000", "Client", "DataManagementProjectsAdminPage", "WithMessage", "DataManagementProjectsAdminPageUserException")]
    public static DataManagementProjectsAdminPageUserException WithMessage(string message)
    {
        // WithMessage is the factory callers use for free text; the message is shown as given and
        // is never looked up in a resource file.
        return new DataManagementProjectsAdminPageUserException(message).AddMetadata();
    }

    /// <summary>
    /// [Client-DataManagementProjectsAdminPage-0000000] WithMessage
    /// </summary>
    public static DataManagementProjectsAdminPageUserException WithMessage(string message, Exception exception)
    {
        // This overload keeps the inner exception as the cause; the code and resource key stay the
        // generic ones.
        return new DataManagementProjectsAdminPageUserException(message, exception).AddMetadata();
    }
}
