/*
 * Adds a factory for a failure to terminate a selected workflow instance. It wraps the caught
 * exception as the inner exception and takes its message from the Operations resources. When the
 * resource culture is not invariant, it stores an invariant-culture copy, then returns the result
 * of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-A25DF5BA", "A25DF5BA", "Client", "Operations", "FailedToTerminateSelectedWorkflowInstance", "OperationsUserException")]
        public static OperationsUserException FailedToTerminateSelectedWorkflowInstance(System.Exception exception)
        {
            // The caught exception is forwarded unchanged; the initializer overwrites the
            // constructor's zero code with "Client-Operations-A25DF5BA", the value named in the
            // attribute.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToTerminateSelectedWorkflowInstance, exception)
            {
                ExceptionCode = "Client-Operations-A25DF5BA",
                ResourceKey = "FailedToTerminateSelectedWorkflowInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToTerminateSelectedWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every property, including the optional invariant message, has
            // been set.
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
