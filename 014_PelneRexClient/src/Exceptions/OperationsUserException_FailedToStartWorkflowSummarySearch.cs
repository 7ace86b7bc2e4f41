/*
 * Adds a factory for a failure to start a workflow summary search. The caller's exception is kept
 * as the inner exception, and the message is taken from the Operations resource class. An
 * invariant-culture copy is stored when the resource culture is not invariant, and the return
 * value comes from AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-A913B7C9", "A913B7C9", "Client", "Operations", "FailedToStartWorkflowSummarySearch", "OperationsUserException")]
        public static OperationsUserException FailedToStartWorkflowSummarySearch(System.Exception exception)
        {
            // Unlike the parameterless factory for performing the same search, this one passes the
            // caught exception to the two-argument constructor; the initializer then sets its own
            // key and code.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToStartWorkflowSummarySearch, exception)
            {
                ExceptionCode = "Client-Operations-A913B7C9",
                ResourceKey = "FailedToStartWorkflowSummarySearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The neutral resource entry is read with CultureInfo.InvariantCulture for the
                // same key as ResourceKey.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToStartWorkflowSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
