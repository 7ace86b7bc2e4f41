/*
 * Adds a factory for a failed status change on a workflow instance. The caller's exception is kept
 * as the inner exception, and the message comes from the Operations resources. An
 * invariant-culture copy is added when the current resource culture is not invariant, and
 * AddMetadata is applied last.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-718593C9", "718593C9", "Client", "Operations", "FailedToChangeStatusOfWorkflowInstance", "OperationsUserException")]
        public static OperationsUserException FailedToChangeStatusOfWorkflowInstance(System.Exception exception)
        {
            // The initializer replaces the constructor defaults "DynamicMessage" and
            // "Client-Operations-0000000" with this method's key and code; the file and group
            // names are reassigned to the same values.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToChangeStatusOfWorkflowInstance, exception)
            {
                ExceptionCode = "Client-Operations-718593C9",
                ResourceKey = "FailedToChangeStatusOfWorkflowInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            // When the resource culture is invariant, the lookup is skipped and InvariantMessage
            // keeps whatever value the base type gives it.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToChangeStatusOfWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
