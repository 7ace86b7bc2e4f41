/*
 * Adds a factory for a failure to start a file approval summary search. The caller's exception is
 * wrapped as the inner exception, with the message read from the Operations resource class. It
 * stores an invariant-culture copy when the resource culture is not invariant and returns the
 * result of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-3AF0709F", "3AF0709F", "Client", "Operations", "FailedToStartFileApprovalSummarySearch", "OperationsUserException")]
        public static OperationsUserException FailedToStartFileApprovalSummarySearch(System.Exception exception)
        {
            // This factory takes an exception, unlike the parameterless one for performing the
            // same search, so it uses the two-argument constructor; its key and code then override
            // the defaults.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToStartFileApprovalSummarySearch, exception)
            {
                ExceptionCode = "Client-Operations-3AF0709F",
                ResourceKey = "FailedToStartFileApprovalSummarySearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The invariant text is looked up under the same key as ResourceKey.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToStartFileApprovalSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
