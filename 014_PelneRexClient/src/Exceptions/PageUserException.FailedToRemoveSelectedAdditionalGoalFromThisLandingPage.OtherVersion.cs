/*
 * Returns a PageUserException built from the
 * FailedToRemoveSelectedAdditionalGoalFromThisLandingPage message, passing the given exception to
 * the constructor and tagging the instance with code Client-Page-C54A8073.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-C54A8073", "C54A8073", "Client", "Page", "FailedToRemoveSelectedAdditionalGoalFromThisLandingPage", "PageUserException")]
    public static PageUserException FailedToRemoveSelectedAdditionalGoalFromThisLandingPage(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveSelectedAdditionalGoalFromThisLandingPage, exception) { ExceptionCode = "Client-Page-C54A8073", ResourceKey = "FailedToRemoveSelectedAdditionalGoalFromThisLandingPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedAdditionalGoalFromThisLandingPage", System.Globalization.CultureInfo.InvariantCulture)!;
        // AddMetadata runs last, after every property in this method, including InvariantMessage,
        // has been set, and callers receive its return value rather than e itself.
        return e.AddMetadata();
    }
}
