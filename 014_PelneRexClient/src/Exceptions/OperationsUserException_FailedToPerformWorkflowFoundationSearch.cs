/*
 * Adds a factory for a workflow foundation search that failed. The caught exception is wrapped as
 * the inner exception, and the message is taken from the Operations resources. An
 * invariant-culture copy is stored when the resource culture is not invariant, and AddMetadata is
 * run before returning.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-A38C5DEB", "A38C5DEB", "Client", "Operations", "FailedToPerformWorkflowFoundationSearch", "OperationsUserException")]
        public static OperationsUserException FailedToPerformWorkflowFoundationSearch(System.Exception exception)
        {
            // The initializer runs after the two-argument constructor, so its key and code win
            // over the constructor's defaults; they match the ExceptionDisplay attribute.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToPerformWorkflowFoundationSearch, exception)
            {
                ExceptionCode = "Client-Operations-A38C5DEB",
                ResourceKey = "FailedToPerformWorkflowFoundationSearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // If the key were missing from the neutral resources, GetString would return null
                // and InvariantMessage would be set to null.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToPerformWorkflowFoundationSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
