/*
 * Returns a PageUserException with the FailedToSaveAllDashboardParts message, passing the caught
 * exception to the constructor and recording the resource group Client, the file Page and the
 * matching key.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    /// <summary>
    /// The attribute lists, in order, the code, its suffix, the group, the file, the key and the
    /// type name, matching the values assigned in the initializer below.
    /// </summary>
    [ExceptionDisplay("Client-Page-5E7FC25C", "5E7FC25C", "Client", "Page", "FailedToSaveAllDashboardParts", "PageUserException")]
    public static PageUserException FailedToSaveAllDashboardParts(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSaveAllDashboardParts, exception) { ExceptionCode = "Client-Page-5E7FC25C", ResourceKey = "FailedToSaveAllDashboardParts", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllDashboardParts", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
