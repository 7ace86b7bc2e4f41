/*
 * Builds the PageUserException for the FailedToSaveThisDashboardPart key, passing on the given
 * exception and stamping the code Client-Page-CEE24698.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    /// <summary>
    /// Together, the attribute and the initializer record the same code, key and resource location,
    /// so any of these values must be edited in both places.
    /// </summary>
    [ExceptionDisplay("Client-Page-CEE24698", "CEE24698", "Client", "Page", "FailedToSaveThisDashboardPart", "PageUserException")]
    public static PageUserException FailedToSaveThisDashboardPart(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSaveThisDashboardPart, exception) { ExceptionCode = "Client-Page-CEE24698", ResourceKey = "FailedToSaveThisDashboardPart", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveThisDashboardPart", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
