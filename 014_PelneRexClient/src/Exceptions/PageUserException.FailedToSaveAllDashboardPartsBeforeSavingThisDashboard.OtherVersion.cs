/*
 * Creates a PageUserException from the FailedToSaveAllDashboardPartsBeforeSavingThisDashboard
 * message, passing on the caller's exception and the code Client-Page-E5F21FEF together with the
 * resource group, file and key.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-E5F21FEF", "E5F21FEF", "Client", "Page", "FailedToSaveAllDashboardPartsBeforeSavingThisDashboard", "PageUserException")]
    public static PageUserException FailedToSaveAllDashboardPartsBeforeSavingThisDashboard(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSaveAllDashboardPartsBeforeSavingThisDashboard, exception) { ExceptionCode = "Client-Page-E5F21FEF", ResourceKey = "FailedToSaveAllDashboardPartsBeforeSavingThisDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllDashboardPartsBeforeSavingThisDashboard", System.Globalization.CultureInfo.InvariantCulture)!;
        // AddMetadata is called after the optional InvariantMessage assignment, so whatever it
        // does sees that property in its final state for either branch.
        return e.AddMetadata();
    }
}
