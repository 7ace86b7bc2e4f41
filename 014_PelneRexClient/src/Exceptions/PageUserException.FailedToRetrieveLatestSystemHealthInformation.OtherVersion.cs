/*
 * Produces the PageUserException tied to the FailedToRetrieveLatestSystemHealthInformation
 * resource entry, with the caller's exception handed to the constructor and the code
 * Client-Page-5039A304 assigned.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-5039A304", "5039A304", "Client", "Page", "FailedToRetrieveLatestSystemHealthInformation", "PageUserException")]
    public static PageUserException FailedToRetrieveLatestSystemHealthInformation(System.Exception exception)
    {
        // The constructor receives the message already localized, while InvariantMessage is filled
        // separately below, so the two can differ only when the culture is not invariant.
        var e = new PageUserException(UserExceptions.Page.FailedToRetrieveLatestSystemHealthInformation, exception) { ExceptionCode = "Client-Page-5039A304", ResourceKey = "FailedToRetrieveLatestSystemHealthInformation", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestSystemHealthInformation", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
