/*
 * Passes a caught exception to a PageUserException whose message comes from the
 * FailedToRemoveSelectedBlocksAndConnections entry of the Page resources.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-CF0D1613", "CF0D1613", "Client", "Page", "FailedToRemoveSelectedBlocksAndConnections", "PageUserException")]
    public static PageUserException FailedToRemoveSelectedBlocksAndConnections(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveSelectedBlocksAndConnections, exception) { ExceptionCode = "Client-Page-CF0D1613", ResourceKey = "FailedToRemoveSelectedBlocksAndConnections", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // ResourceManager.GetString returns null when no entry matches the key, so this literal
        // has to stay identical to ResourceKey for InvariantMessage to receive the neutral text.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedBlocksAndConnections", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
