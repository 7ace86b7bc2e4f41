/*
 * Creates a PageUserException whose message is the Page resource string
 * FailedToRemoveEngagementGroupFromDesigner, and passes the caught exception to the constructor
 * along with that message.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-5381E95F", "5381E95F", "Client", "Page", "FailedToRemoveEngagementGroupFromDesigner", "PageUserException")]
    public static PageUserException FailedToRemoveEngagementGroupFromDesigner(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveEngagementGroupFromDesigner, exception) { ExceptionCode = "Client-Page-5381E95F", ResourceKey = "FailedToRemoveEngagementGroupFromDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // When IsInvariantUICulture is false for the Page resource culture, the same key is also
        // read in the invariant culture, so the instance holds both the localized text and the
        // culture-neutral text.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveEngagementGroupFromDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
