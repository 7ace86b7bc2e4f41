/*
 * Adds a parameterless factory reporting that workflow instance information could not be loaded to
 * view an instance. It takes the message from the Operations resource class and sets its own key
 * and code over the defaults. When the resource culture is not invariant, it stores an
 * invariant-culture copy. It then returns the result of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-2F5E3AEF", "2F5E3AEF", "Client", "Operations", "WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance", "OperationsUserException")]
        public static OperationsUserException WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance()
        {
            // No inner exception is involved, so the one-argument constructor runs; the
            // initializer then replaces its "DynamicMessage" key and zero code.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance)
            {
                ExceptionCode = "Client-Operations-2F5E3AEF",
                ResourceKey = "WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral text for this key
                // and returns null if the key is absent.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
