/*
 * Defines the user-facing exception for the managed lists admin page. Every constructor stamps the
 * page's resource file, the Client group, the DynamicMessage key and the default code. Both
 * WithMessage overloads differ only in whether a caught exception is forwarded as the inner
 * exception, and both return AddMetadata's result.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public class ManagedListsAdminPageUserException : UserException
{
    public ManagedListsAdminPageUserException()
    {
        ResourceFileName = "ManagedListsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-ManagedListsAdminPage-0000000";
    }

    public ManagedListsAdminPageUserException(string message)
        : base(message)
    {
        ResourceFileName = "ManagedListsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-ManagedListsAdminPage-0000000";
    }
    
    public ManagedListsAdminPageUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "ManagedListsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-ManagedListsAdminPage-0000000";
    }

    /// <summary>
    /// No resource text is looked up here, so the message is exactly what the caller passes and no
    /// invariant copy is set.
    /// </summary>
    [ExceptionDisplay("Client-ManagedListsAdminPage-0000000", "0000000", "Client", "ManagedListsAdminPage", "WithMessage", nameof(ManagedListsAdminPageUserException))]
    public static ManagedListsAdminPageUserException WithMessage(string message)
        => new ManagedListsAdminPageUserException(message).AddMetadata();
    public static ManagedListsAdminPageUserException WithMessage(string message, Exception exception)
        => new ManagedListsAdminPageUserException(message, exception).AddMetadata();
}
