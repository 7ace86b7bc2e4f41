/*
 * Adds a factory for a failure to pause the workflow manager. It keeps the caller's exception as
 * the inner exception, takes the message from the Operations resources, and stores an
 * invariant-culture copy when the resource culture is not invariant. It returns what AddMetadata
 * produces.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-70E568F8", "70E568F8", "Client", "Operations", "FailedToPauseWorkflowManager", "OperationsUserException")]
        public static OperationsUserException FailedToPauseWorkflowManager(System.Exception exception)
        {
            // After construction, the initializer swaps the default "DynamicMessage" key and the
            // zero code for this method's own values.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToPauseWorkflowManager, exception)
            {
                ExceptionCode = "Client-Operations-70E568F8",
                ResourceKey = "FailedToPauseWorkflowManager",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToPauseWorkflowManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers receive the value returned by AddMetadata, so that call is always made
            // before the exception reaches them.
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
