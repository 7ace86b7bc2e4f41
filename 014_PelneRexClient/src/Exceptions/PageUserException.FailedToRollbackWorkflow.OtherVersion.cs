/*
 * Passes the given exception to a PageUserException that carries the FailedToRollbackWorkflow
 * message and the code Client-Page-CBD89611.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-CBD89611", "CBD89611", "Client", "Page", "FailedToRollbackWorkflow", "PageUserException")]
    public static PageUserException FailedToRollbackWorkflow(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRollbackWorkflow, exception) { ExceptionCode = "Client-Page-CBD89611", ResourceKey = "FailedToRollbackWorkflow", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The check reads UserExceptions.Page.Culture rather than the thread's culture, so the
        // second lookup depends on the culture set on that resource class.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRollbackWorkflow", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
