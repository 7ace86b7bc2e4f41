/*
 * Defines the user-facing exception for the joins admin page. Every instance built here, directly
 * or through WithMessage, carries caller text under the DynamicMessage key and the page's default
 * code. The factories hand back whatever AddMetadata returns.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public class JoinsAdminPageUserException : UserException
{
    public JoinsAdminPageUserException()
    {
        ResourceFileName = "JoinsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-JoinsAdminPage-0000000";
    }

    public JoinsAdminPageUserException(string message)
        : base(message)
    {
        ResourceFileName = "JoinsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-JoinsAdminPage-0000000";
    }
    
    public JoinsAdminPageUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "JoinsAdminPage";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-JoinsAdminPage-0000000";
    }

    /// <summary>
    /// The attribute's first argument joins the group, the file and the suffix with hyphens, which
    /// reproduces the ExceptionCode the constructors set.
    /// </summary>
    [ExceptionDisplay("Client-JoinsAdminPage-0000000", "0000000", "Client", "JoinsAdminPage", "WithMessage", nameof(JoinsAdminPageUserException))]
    public static JoinsAdminPageUserException WithMessage(string message)
        => new JoinsAdminPageUserException(message).AddMetadata();
    public static JoinsAdminPageUserException WithMessage(string message, Exception exception)
        => new JoinsAdminPageUserException(message, exception).AddMetadata();
}
