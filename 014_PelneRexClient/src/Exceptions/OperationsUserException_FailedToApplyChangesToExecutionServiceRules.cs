/*
 * Adds a factory for a failure to apply changes to execution service rules. It wraps the caught
 * exception as the inner exception and takes its message from the Operations resource class. It
 * also keeps a copy looked up under the invariant culture when the resource culture is not
 * invariant, and returns what AddMetadata yields.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-1A36F992", "1A36F992", "Client", "Operations", "FailedToApplyChangesToExecutionServiceRules", "OperationsUserException")]
        public static OperationsUserException FailedToApplyChangesToExecutionServiceRules(System.Exception exception)
        {
            // The caught exception goes to the two-argument constructor; the initializer then
            // overrides the constructor's default key and code with this method's own values.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToApplyChangesToExecutionServiceRules, exception)
            {
                ExceptionCode = "Client-Operations-1A36F992",
                ResourceKey = "FailedToApplyChangesToExecutionServiceRules",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with InvariantCulture falls back to the neutral
                // resources, and it returns null if the key is absent.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToApplyChangesToExecutionServiceRules", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
