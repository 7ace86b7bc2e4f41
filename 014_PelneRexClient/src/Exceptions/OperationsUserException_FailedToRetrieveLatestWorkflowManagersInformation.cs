/*
 * Adds a factory for a failure to retrieve the latest workflow manager information. The caught
 * exception is kept as the inner exception, and the message comes from the Operations resources.
 * When the resource culture is not invariant, an invariant-culture copy is recorded. AddMetadata
 * is applied before the exception is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-84B1C34A", "84B1C34A", "Client", "Operations", "FailedToRetrieveLatestWorkflowManagersInformation", "OperationsUserException")]
        public static OperationsUserException FailedToRetrieveLatestWorkflowManagersInformation(System.Exception exception)
        {
            // The caught exception is passed straight through as the inner exception, and the
            // initializer replaces the constructor's "DynamicMessage" key with this method's key.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToRetrieveLatestWorkflowManagersInformation, exception)
            {
                ExceptionCode = "Client-Operations-84B1C34A",
                ResourceKey = "FailedToRetrieveLatestWorkflowManagersInformation",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // GetString with InvariantCulture returns the neutral resource text for this key,
                // or null if the key is absent.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToRetrieveLatestWorkflowManagersInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
