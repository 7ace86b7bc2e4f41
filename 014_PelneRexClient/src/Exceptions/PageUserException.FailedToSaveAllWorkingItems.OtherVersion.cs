/*
 * Builds the PageUserException for the FailedToSaveAllWorkingItems resource key, with the supplied
 * exception passed to the constructor and the code Client-Page-629ECE43 recorded.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-629ECE43", "629ECE43", "Client", "Page", "FailedToSaveAllWorkingItems", "PageUserException")]
    public static PageUserException FailedToSaveAllWorkingItems(System.Exception exception)
    {
        // ResourceFileName Page and ResourceGroupName Client match the third and fourth attribute
        // arguments above.
        var e = new PageUserException(UserExceptions.Page.FailedToSaveAllWorkingItems, exception) { ExceptionCode = "Client-Page-629ECE43", ResourceKey = "FailedToSaveAllWorkingItems", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllWorkingItems", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
