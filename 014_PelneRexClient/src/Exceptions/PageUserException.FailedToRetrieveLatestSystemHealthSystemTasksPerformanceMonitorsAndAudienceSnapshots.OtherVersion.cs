/*
 * Builds the PageUserException whose message is the
 * FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots resource
 * string, passing the supplied exception to the constructor and recording the code
 * Client-Page-B36ED82C.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-B36ED82C", "B36ED82C", "Client", "Page", "FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots", "PageUserException")]
    public static PageUserException FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots, exception) { ExceptionCode = "Client-Page-B36ED82C", ResourceKey = "FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // This key literal, ResourceKey and the attribute all repeat the same long name; because
        // GetString yields null for an unmatched key, a mismatch in this copy would show up only
        // as a missing InvariantMessage.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
