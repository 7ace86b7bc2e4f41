/*
 * Adds the only factory in this class that formats its message. It takes an inner exception and
 * one argument, inserts that argument into the Operations resource text, and builds an invariant
 * copy the same way when the resource culture is not invariant. It then returns the result of
 * AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-21FF5721", "21FF5721", "Client", "Operations", "FailedToRefreshExecutionServicesStatus", "OperationsUserException")]
        public static OperationsUserException FailedToRefreshExecutionServicesStatus(System.Exception exception, object arg0)
        {
            // string.Format puts arg0 in place of a {0} placeholder; for example, text "Refresh
            // failed: {0}" with arg0 = 7 gives "Refresh failed: 7". A null arg0 formats as empty
            // text.
            var exception2 = new OperationsUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToRefreshExecutionServicesStatus, arg0), exception)
            {
                ExceptionCode = "Client-Operations-21FF5721",
                ResourceKey = "FailedToRefreshExecutionServicesStatus",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with the same arg0, so both messages carry the
                // same value; a null result from GetString would make string.Format throw
                // ArgumentNullException.
                exception2.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToRefreshExecutionServicesStatus", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
