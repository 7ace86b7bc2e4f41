/*
 * Builds the PageUserException for the FailedToRemoveGroupFromListOfExcludedEngagementGroups
 * resource entry, passing the caller's exception to the constructor and stamping the code
 * Client-Page-1590BC77 on the instance.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    /// <summary>
    /// The attribute repeats the code, its suffix, and the group, file, key and type name that the
    /// factory assigns below, so a change to one copy must be made in both places.
    /// </summary>
    [ExceptionDisplay("Client-Page-1590BC77", "1590BC77", "Client", "Page", "FailedToRemoveGroupFromListOfExcludedEngagementGroups", "PageUserException")]
    public static PageUserException FailedToRemoveGroupFromListOfExcludedEngagementGroups(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRemoveGroupFromListOfExcludedEngagementGroups, exception) { ExceptionCode = "Client-Page-1590BC77", ResourceKey = "FailedToRemoveGroupFromListOfExcludedEngagementGroups", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveGroupFromListOfExcludedEngagementGroups", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
