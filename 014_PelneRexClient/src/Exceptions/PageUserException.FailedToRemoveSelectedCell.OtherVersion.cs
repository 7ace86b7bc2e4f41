/*
 * Builds the PageUserException for the FailedToRemoveSelectedCell resource and hands the original
 * exception to its constructor.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-F68C5C8D", "F68C5C8D", "Client", "Page", "FailedToRemoveSelectedCell", "PageUserException")]
    public static PageUserException FailedToRemoveSelectedCell(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveSelectedCell, exception) { ExceptionCode = "Client-Page-F68C5C8D", ResourceKey = "FailedToRemoveSelectedCell", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The localized text and the invariant text are read separately under one key, so for a
        // non-invariant culture the message and InvariantMessage can differ while naming the same
        // entry.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedCell", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
