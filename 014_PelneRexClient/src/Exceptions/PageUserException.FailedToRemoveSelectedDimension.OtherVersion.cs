/*
 * Produces the PageUserException for the FailedToRemoveSelectedDimension resource key, with the
 * supplied exception handed to the constructor.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    /// <summary>
    /// ExceptionDisplay lists the code Client-Page-FA038C87, whose last segment is its second
    /// argument, followed by the group Client, the file Page, the key and the type name.
    /// </summary>
    [ExceptionDisplay("Client-Page-FA038C87", "FA038C87", "Client", "Page", "FailedToRemoveSelectedDimension", "PageUserException")]
    public static PageUserException FailedToRemoveSelectedDimension(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveSelectedDimension, exception) { ExceptionCode = "Client-Page-FA038C87", ResourceKey = "FailedToRemoveSelectedDimension", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedDimension", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
