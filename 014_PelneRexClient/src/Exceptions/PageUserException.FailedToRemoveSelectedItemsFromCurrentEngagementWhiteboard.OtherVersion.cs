/*
 * Turns a caught exception into a PageUserException with the
 * FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard message, the code
 * Client-Page-84349B5E, and the group, file and key of that resource entry.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-84349B5E", "84349B5E", "Client", "Page", "FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard", "PageUserException")]
    public static PageUserException FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard, exception) { ExceptionCode = "Client-Page-84349B5E", ResourceKey = "FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The invariant lookup passes CultureInfo.InvariantCulture explicitly, so it reads the
        // neutral resource whatever culture UserExceptions.Page is currently using.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
