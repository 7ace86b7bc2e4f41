/*
 * Builds a PageUserException from the FailedToRetrieveTheLatest format template with arg0
 * substituted, and attaches no inner exception.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-268D2DF6", "268D2DF6", "Client", "Page", "FailedToRetrieveTheLatest", "PageUserException")]
    public static PageUserException FailedToRetrieveTheLatest(object arg0)
    {
        var e = new PageUserException(string.Format(UserExceptions.Page.FailedToRetrieveTheLatest, arg0)) { ExceptionCode = "Client-Page-268D2DF6", ResourceKey = "FailedToRetrieveTheLatest", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The invariant template receives the same arg0, so both messages carry the same inserted
        // value; for example, a template with {0} and an arg0 of 3 puts 3 in that place, and a
        // null arg0 is formatted as an empty string.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveTheLatest", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
        return e.AddMetadata();
    }
}
