/*
 * Adds a factory for a failure to resume the workflow manager. It keeps the caller's exception as
 * the inner exception, reads the message from the Operations resource class, and stores an
 * invariant-culture copy when the resource culture is not invariant. It returns what AddMetadata
 * yields.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-4B6147C9", "4B6147C9", "Client", "Operations", "FailedToResumeWorkflowManager", "OperationsUserException")]
        public static OperationsUserException FailedToResumeWorkflowManager(System.Exception exception)
        {
            // The initializer's ExceptionCode "Client-Operations-4B6147C9" equals the attribute's
            // first argument and overrides the constructor's zero code.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToResumeWorkflowManager, exception)
            {
                ExceptionCode = "Client-Operations-4B6147C9",
                ResourceKey = "FailedToResumeWorkflowManager",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToResumeWorkflowManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The value returned here is the one produced by AddMetadata, called only after the
            // optional invariant message has been set.
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
