/*
 * Creates a PageUserException for the FailedToRetrieveValuesForDimensionAttribute resource, taking
 * no arguments and therefore carrying no inner exception.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-58B956F1", "58B956F1", "Client", "Page", "FailedToRetrieveValuesForDimensionAttribute", "PageUserException")]
    public static PageUserException FailedToRetrieveValuesForDimensionAttribute()
    {
        // Only the message-only constructor is used here, so no cause is chained, and a caller
        // holding an exception has no way to pass it through this factory.
        var e = new PageUserException(UserExceptions.Page.FailedToRetrieveValuesForDimensionAttribute) { ExceptionCode = "Client-Page-58B956F1", ResourceKey = "FailedToRetrieveValuesForDimensionAttribute", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveValuesForDimensionAttribute", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
