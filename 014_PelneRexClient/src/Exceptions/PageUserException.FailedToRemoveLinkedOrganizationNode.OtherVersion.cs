/*
 * Produces the PageUserException for the FailedToRemoveLinkedOrganizationNode resource key,
 * passing on the supplied exception and recording which resource group, file and key the message
 * came from.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-A13DFC84", "A13DFC84", "Client", "Page", "FailedToRemoveLinkedOrganizationNode", "PageUserException")]
    public static PageUserException FailedToRemoveLinkedOrganizationNode(System.Exception exception)
    {
        // ResourceKey must equal the key passed to GetString two lines down, because both refer to
        // the same entry in the Page resources.
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveLinkedOrganizationNode, exception) { ExceptionCode = "Client-Page-A13DFC84", ResourceKey = "FailedToRemoveLinkedOrganizationNode", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveLinkedOrganizationNode", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
