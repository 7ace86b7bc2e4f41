/*
 * Creates the PageUserException for the FailedToRetrieveLatestHealthAndWorkflowServicesInformation
 * key, passing the given exception to the constructor and tagging the instance with the code
 * Client-Page-B707FAF.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    /// <summary>
    /// The attribute's first two arguments must stay equal to ExceptionCode and to its final
    /// segment, since both literals describe this same factory's output.
    /// </summary>
    [ExceptionDisplay("Client-Page-B707FAF", "B707FAF", "Client", "Page", "FailedToRetrieveLatestHealthAndWorkflowServicesInformation", "PageUserException")]
    public static PageUserException FailedToRetrieveLatestHealthAndWorkflowServicesInformation(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRetrieveLatestHealthAndWorkflowServicesInformation, exception) { ExceptionCode = "Client-Page-B707FAF", ResourceKey = "FailedToRetrieveLatestHealthAndWorkflowServicesInformation", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestHealthAndWorkflowServicesInformation", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
