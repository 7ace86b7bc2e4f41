/*
 * Produces a parameterless PageUserException for the FailedToSaveChangesMadeToSystemTasks
 * resource, stamped with the code Client-Page-51F60251.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-51F60251", "51F60251", "Client", "Page", "FailedToSaveChangesMadeToSystemTasks", "PageUserException")]
    public static PageUserException FailedToSaveChangesMadeToSystemTasks()
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSaveChangesMadeToSystemTasks) { ExceptionCode = "Client-Page-51F60251", ResourceKey = "FailedToSaveChangesMadeToSystemTasks", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // With no arguments to format, the invariant text is the raw resource string for the key,
        // read in CultureInfo.InvariantCulture.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveChangesMadeToSystemTasks", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
