/*
 * Supplies the PageUserException for the FailedToRemoveSelectedItemsFromCurrentInteraction key,
 * passing the original exception to the constructor alongside the localized message.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-B875337A", "B875337A", "Client", "Page", "FailedToRemoveSelectedItemsFromCurrentInteraction", "PageUserException")]
    public static PageUserException FailedToRemoveSelectedItemsFromCurrentInteraction(System.Exception exception)
    {
        // Object initializer properties are assigned right after the constructor returns, so
        // ExceptionCode and the resource fields are already in place before the culture check and
        // before AddMetadata runs.
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveSelectedItemsFromCurrentInteraction, exception) { ExceptionCode = "Client-Page-B875337A", ResourceKey = "FailedToRemoveSelectedItemsFromCurrentInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedItemsFromCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
