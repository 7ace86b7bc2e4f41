/*
 * Adds a parameterless factory for when no workflow file is selected for viewing the audit log. It
 * reads the message from the Operations resources and sets its own key and code over the defaults.
 * An invariant-culture copy is recorded when the resource culture is not invariant, and
 * AddMetadata's result is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-51A70426", "51A70426", "Client", "Operations", "NoWorkflowFileHasBeenSelectedToViewAuditLog", "OperationsUserException")]
        public static OperationsUserException NoWorkflowFileHasBeenSelectedToViewAuditLog()
        {
            // The initializer runs after the constructor, so "Client-Operations-51A70426" replaces
            // the default zero code.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.NoWorkflowFileHasBeenSelectedToViewAuditLog)
            {
                ExceptionCode = "Client-Operations-51A70426",
                ResourceKey = "NoWorkflowFileHasBeenSelectedToViewAuditLog",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // This lookup runs only under a non-invariant resource culture and reads the
                // neutral text for the same key.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("NoWorkflowFileHasBeenSelectedToViewAuditLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
