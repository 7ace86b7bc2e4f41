/*
 * Adds a parameterless factory for a selected file that failed to load. It follows the pattern
 * used by the other named factories in this class: it builds the message from the Operations
 * resources, sets its own key and code, copies the invariant-culture text when needed, and returns
 * the result of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-DDE9069", "DDE9069", "Client", "Operations", "FailedToLoadSelectedFile", "OperationsUserException")]
        public static OperationsUserException FailedToLoadSelectedFile()
        {
            // The initializer's ExceptionCode "Client-Operations-DDE9069" equals the first
            // argument of the ExceptionDisplay attribute above; the two must be kept in step.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToLoadSelectedFile)
            {
                ExceptionCode = "Client-Operations-DDE9069",
                ResourceKey = "FailedToLoadSelectedFile",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            // The invariant copy is fetched only when the resource culture is not invariant.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToLoadSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
