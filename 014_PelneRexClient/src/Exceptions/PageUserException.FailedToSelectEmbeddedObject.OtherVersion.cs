/*
 * Produces the PageUserException for the FailedToSelectEmbeddedObject resource, passing the given
 * exception to the constructor and recording the code Client-Page-99D6EEE3.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-99D6EEE3", "99D6EEE3", "Client", "Page", "FailedToSelectEmbeddedObject", "PageUserException")]
    public static PageUserException FailedToSelectEmbeddedObject(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToSelectEmbeddedObject, exception) { ExceptionCode = "Client-Page-99D6EEE3", ResourceKey = "FailedToSelectEmbeddedObject", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSelectEmbeddedObject", System.Globalization.CultureInfo.InvariantCulture)!;
        // The caller gets back the object returned by AddMetadata, so this factory's result
        // depends on that call as well as on the properties set above.
        return e.AddMetadata();
    }
}
