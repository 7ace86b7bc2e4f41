/*
 * Adds a factory for a failure to refresh workflow foundation status. The caught exception becomes
 * the inner exception, and the message is read from the Operations resources. An invariant-culture
 * copy is stored when the resource culture is not invariant, and the return value comes from
 * AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-E7AB0EE9", "E7AB0EE9", "Client", "Operations", "FailedToRefreshWorkflowFoundationStatus", "OperationsUserException")]
        public static OperationsUserException FailedToRefreshWorkflowFoundationStatus(System.Exception exception)
        {
            // The two-argument constructor receives the resource text and the inner exception; the
            // initializer then replaces its default key and code.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToRefreshWorkflowFoundationStatus, exception)
            {
                ExceptionCode = "Client-Operations-E7AB0EE9",
                ResourceKey = "FailedToRefreshWorkflowFoundationStatus",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The lookup uses the same key as ResourceKey, but forces
                // CultureInfo.InvariantCulture instead of the resource class's own culture.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToRefreshWorkflowFoundationStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
