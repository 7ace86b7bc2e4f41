/*
 * Adds a factory for a failure to start refreshing the logs of a selected workflow summary. The
 * caught exception becomes the inner exception, and the message is read from the Operations
 * resources. An invariant-culture copy is added when the resource culture is not invariant, and
 * callers get what AddMetadata returns.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-84D83F9F", "84D83F9F", "Client", "Operations", "FailedToStartRefreshingLogsForSelectedWorkflowSummary", "OperationsUserException")]
        public static OperationsUserException FailedToStartRefreshingLogsForSelectedWorkflowSummary(System.Exception exception)
        {
            // The initializer runs after construction, so the key and code set here replace the
            // constructor defaults and match the ExceptionDisplay attribute's first and fifth
            // arguments.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToStartRefreshingLogsForSelectedWorkflowSummary, exception)
            {
                ExceptionCode = "Client-Operations-84D83F9F",
                ResourceKey = "FailedToStartRefreshingLogsForSelectedWorkflowSummary",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            // When this condition is false, no invariant lookup happens and InvariantMessage is
            // not assigned here.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToStartRefreshingLogsForSelectedWorkflowSummary", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
