/*
 * Adds a factory for a failure to show the popup that manages execution service rules. The caught
 * exception is wrapped as the inner exception, and the message is read from the Operations
 * resource class. An invariant-culture copy is stored when the resource culture is not invariant,
 * and callers receive what AddMetadata returns.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-926A7AA7", "926A7AA7", "Client", "Operations", "FailedToViewPopupToManageExecutionServiceRules", "OperationsUserException")]
        public static OperationsUserException FailedToViewPopupToManageExecutionServiceRules(System.Exception exception)
        {
            // The key and code set here override the constructor defaults and must stay equal to
            // the ExceptionDisplay attribute's fifth and first arguments.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToViewPopupToManageExecutionServiceRules, exception)
            {
                ExceptionCode = "Client-Operations-926A7AA7",
                ResourceKey = "FailedToViewPopupToManageExecutionServiceRules",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // This copy is made only under a non-invariant resource culture; otherwise
                // InvariantMessage is not assigned here.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToViewPopupToManageExecutionServiceRules", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
