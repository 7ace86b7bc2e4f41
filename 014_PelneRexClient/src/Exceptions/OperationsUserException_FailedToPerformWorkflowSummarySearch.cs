/*
 * Adds a parameterless factory for a workflow summary search that failed. It reads the message
 * from the Operations resource class and sets its own key and code. It records the
 * invariant-culture text only when the resource culture is not invariant, and hands back the
 * result of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-B5E361E2", "B5E361E2", "Client", "Operations", "FailedToPerformWorkflowSummarySearch", "OperationsUserException")]
        public static OperationsUserException FailedToPerformWorkflowSummarySearch()
        {
            // The key assigned here, the ExceptionDisplay fifth argument and the name passed to
            // GetString below are the same string, which ties this factory to one resource entry.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToPerformWorkflowSummarySearch)
            {
                ExceptionCode = "Client-Operations-B5E361E2",
                ResourceKey = "FailedToPerformWorkflowSummarySearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToPerformWorkflowSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called on the finished instance, after all properties are set.
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
