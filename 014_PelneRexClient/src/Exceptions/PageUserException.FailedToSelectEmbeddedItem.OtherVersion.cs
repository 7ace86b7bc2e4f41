/*
 * Creates a PageUserException with the FailedToSelectEmbeddedItem message and the supplied
 * exception, identified by the code Client-Page-A2D9690B.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-A2D9690B", "A2D9690B", "Client", "Page", "FailedToSelectEmbeddedItem", "PageUserException")]
    public static PageUserException FailedToSelectEmbeddedItem(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSelectEmbeddedItem, exception) { ExceptionCode = "Client-Page-A2D9690B", ResourceKey = "FailedToSelectEmbeddedItem", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The invariant lookup uses the same key literal as ResourceKey, so both always name one
        // entry in the Page resources.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSelectEmbeddedItem", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
