/*
 * Adds a factory for a failure to toggle the IsSuspended flag of a selected execution service. The
 * caught exception becomes the inner exception, and the message is read from the Operations
 * resource class. An invariant-culture copy is added when the resource culture is not invariant,
 * and AddMetadata is applied before returning.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-1AE0C8F2", "1AE0C8F2", "Client", "Operations", "FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService", "OperationsUserException")]
        public static OperationsUserException FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService(System.Exception exception)
        {
            // The initializer replaces the constructor's "DynamicMessage" key and zero code;
            // ResourceFileName and ResourceGroupName are set again to the same "Operations" and
            // "Client" values.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService, exception)
            {
                ExceptionCode = "Client-Operations-1AE0C8F2",
                ResourceKey = "FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // If the key is missing from the neutral resources, GetString returns null and
                // that null is stored as InvariantMessage.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
