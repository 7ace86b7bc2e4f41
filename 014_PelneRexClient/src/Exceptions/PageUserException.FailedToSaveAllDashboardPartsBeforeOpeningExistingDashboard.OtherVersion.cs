/*
 * Builds the PageUserException for the FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard
 * resource, with the supplied exception given to the constructor and the code Client-Page-A0CE1D90
 * stored in ExceptionCode.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-A0CE1D90", "A0CE1D90", "Client", "Page", "FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard", "PageUserException")]
    public static PageUserException FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard, exception) { ExceptionCode = "Client-Page-A0CE1D90", ResourceKey = "FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The null-forgiving operator only silences the nullable warning; if GetString finds no
        // entry for this key, InvariantMessage still receives null at run time.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
