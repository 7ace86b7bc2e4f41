/*
 * Passes a caught exception to a PageUserException whose message is the
 * FailedToSaveCurrentScheduleViewInformation resource string, tagged with the code
 * Client-Page-86CF89AA.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-86CF89AA", "86CF89AA", "Client", "Page", "FailedToSaveCurrentScheduleViewInformation", "PageUserException")]
    public static PageUserException FailedToSaveCurrentScheduleViewInformation(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSaveCurrentScheduleViewInformation, exception) { ExceptionCode = "Client-Page-86CF89AA", ResourceKey = "FailedToSaveCurrentScheduleViewInformation", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // Because the lookup runs only for a non-invariant culture, an invariant setting costs a
        // single resource read instead of two.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveCurrentScheduleViewInformation", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
