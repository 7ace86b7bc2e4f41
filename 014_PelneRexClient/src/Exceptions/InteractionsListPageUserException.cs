/*
 * Defines the user-facing exception for the interactions list page, which carries only text
 * supplied by the caller. Each constructor sets the same four properties: the resource file, the
 * Client group, the DynamicMessage key and the page's generic code. The WithMessage factories
 * build an instance and return the result of AddMetadata instead of the bare object.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public class InteractionsListPageUserException : UserException
{
    public InteractionsListPageUserException()
    {
        ResourceFileName = "InteractionsListPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-InteractionsListPage-0000000";
    }

    public InteractionsListPageUserException(string message)
        : base(message)
    {
        ResourceFileName = "InteractionsListPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-InteractionsListPage-0000000";
    }
    
    public InteractionsListPageUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "InteractionsListPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-InteractionsListPage-0000000";
    }

    /// <summary>
    /// Only the one-argument overload carries the attribute. Its code, suffix, group, file and type
    /// name match what the constructors stamp.
    /// </summary>
    [ExceptionDisplay("Client-InteractionsListPage-0000000", "0000000", "Client", "InteractionsListPage", "WithMessage", nameof(InteractionsListPageUserException))]
    public static InteractionsListPageUserException WithMessage(string message)
        => new InteractionsListPageUserException(message).AddMetadata();
    public static InteractionsListPageUserException WithMessage(string message, Exception exception)
        => new InteractionsListPageUserException(message, exception).AddMetadata();
}
