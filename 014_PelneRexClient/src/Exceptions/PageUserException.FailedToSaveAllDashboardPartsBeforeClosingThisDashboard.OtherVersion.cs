/*
 * Produces the PageUserException for the FailedToSaveAllDashboardPartsBeforeClosingThisDashboard
 * key, passing on the given exception; it follows the same pattern as the other dashboard-save
 * factories and differs only in its key and the code Client-Page-FF172B4E.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-FF172B4E", "FF172B4E", "Client", "Page", "FailedToSaveAllDashboardPartsBeforeClosingThisDashboard", "PageUserException")]
    public static PageUserException FailedToSaveAllDashboardPartsBeforeClosingThisDashboard(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSaveAllDashboardPartsBeforeClosingThisDashboard, exception) { ExceptionCode = "Client-Page-FF172B4E", ResourceKey = "FailedToSaveAllDashboardPartsBeforeClosingThisDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // Changing the key means editing this GetString argument, ResourceKey and the attribute
        // together, since each holds its own copy of the literal.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllDashboardPartsBeforeClosingThisDashboard", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
