/*
 * Adds a parameterless factory for a file approval summary search that failed. The message comes
 * from the Operations resource class, and the key and code override the constructor defaults. An
 * invariant-culture copy is added when the resource culture is not invariant, and the result of
 * AddMetadata is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-BD30284A", "BD30284A", "Client", "Operations", "FailedToPerformFileApprovalSummarySearch", "OperationsUserException")]
        public static OperationsUserException FailedToPerformFileApprovalSummarySearch()
        {
            // With no inner exception, the single-argument constructor runs first, then the
            // initializer replaces its ResourceKey and ExceptionCode.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToPerformFileApprovalSummarySearch)
            {
                ExceptionCode = "Client-Operations-BD30284A",
                ResourceKey = "FailedToPerformFileApprovalSummarySearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            // This branch is skipped when the resource culture is invariant, and InvariantMessage
            // is then left untouched.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToPerformFileApprovalSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
