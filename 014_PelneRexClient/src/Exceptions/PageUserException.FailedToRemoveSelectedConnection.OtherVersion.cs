/*
 * Creates a PageUserException carrying the FailedToRemoveSelectedConnection message and the
 * exception passed in, identified by the code Client-Page-D13B8535.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-D13B8535", "D13B8535", "Client", "Page", "FailedToRemoveSelectedConnection", "PageUserException")]
    public static PageUserException FailedToRemoveSelectedConnection(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveSelectedConnection, exception) { ExceptionCode = "Client-Page-D13B8535", ResourceKey = "FailedToRemoveSelectedConnection", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // If IsInvariantUICulture returns true, the lookup is skipped and this method leaves
        // InvariantMessage untouched; only the constructor message is set.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedConnection", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
