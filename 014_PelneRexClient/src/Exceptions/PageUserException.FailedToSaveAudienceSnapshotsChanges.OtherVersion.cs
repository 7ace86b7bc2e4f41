/*
 * Creates a PageUserException carrying only the FailedToSaveAudienceSnapshotsChanges message,
 * because the factory takes no parameters and attaches no inner exception.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-25231857", "25231857", "Client", "Page", "FailedToSaveAudienceSnapshotsChanges", "PageUserException")]
    public static PageUserException FailedToSaveAudienceSnapshotsChanges()
    {
        // The message-only constructor is used here, unlike the factories that accept an
        // exception, so InnerException is whatever that constructor leaves it as.
        var e = new PageUserException(UserExceptions.Page.FailedToSaveAudienceSnapshotsChanges) { ExceptionCode = "Client-Page-25231857", ResourceKey = "FailedToSaveAudienceSnapshotsChanges", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAudienceSnapshotsChanges", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
