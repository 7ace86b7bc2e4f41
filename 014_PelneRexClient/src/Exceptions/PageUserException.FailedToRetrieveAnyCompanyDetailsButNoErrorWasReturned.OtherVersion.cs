/*
 * Builds the PageUserException for the FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned
 * resource, taking an exception that goes to the constructor and stamping the code
 * Client-Page-7357DAC5.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class PageUserException
{
    [ExceptionDisplay("Client-Page-7357DAC5", "7357DAC5", "Client", "Page", "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", "PageUserException")]
    public static PageUserException FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned(System.Exception exception)
    {
        var e = new PageUserException(UserExceptions.Page.FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned, exception) { ExceptionCode = "Client-Page-7357DAC5", ResourceKey = "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // Only a non-invariant culture triggers the second read; with an invariant culture, the
        // constructor message is the only text this method sets.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture)!;
        return e.AddMetadata();
    }
}
