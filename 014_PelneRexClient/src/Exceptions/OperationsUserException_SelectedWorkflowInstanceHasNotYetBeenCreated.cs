/*
 * Adds a parameterless factory reporting that the selected workflow instance has not yet been
 * created. It reads the message from the Operations resource class and overrides the constructor's
 * key and code. When the resource culture is not invariant, it adds the invariant-culture text,
 * then returns the output of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-6115C790", "6115C790", "Client", "Operations", "SelectedWorkflowInstanceHasNotYetBeenCreated", "OperationsUserException")]
        public static OperationsUserException SelectedWorkflowInstanceHasNotYetBeenCreated()
        {
            // The single-argument constructor receives the resource text, and the initializer then
            // replaces its default ResourceKey and ExceptionCode.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.SelectedWorkflowInstanceHasNotYetBeenCreated)
            {
                ExceptionCode = "Client-Operations-6115C790",
                ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreated",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs on the fully populated instance, and its return value is what
            // callers receive.
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
