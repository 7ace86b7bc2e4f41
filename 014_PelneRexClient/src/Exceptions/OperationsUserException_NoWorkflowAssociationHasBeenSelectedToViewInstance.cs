/*
 * Adds a parameterless factory for when no workflow association is selected for viewing an
 * instance. The message is read from the Operations resource class, and the key and code override
 * the constructor's defaults. An invariant-culture copy is kept when the resource culture is not
 * invariant, and AddMetadata is applied last.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-A63E0F97", "A63E0F97", "Client", "Operations", "NoWorkflowAssociationHasBeenSelectedToViewInstance", "OperationsUserException")]
        public static OperationsUserException NoWorkflowAssociationHasBeenSelectedToViewInstance()
        {
            // With no inner exception, the one-argument constructor is used; the initializer then
            // swaps in this method's key and code.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.NoWorkflowAssociationHasBeenSelectedToViewInstance)
            {
                ExceptionCode = "Client-Operations-A63E0F97",
                ResourceKey = "NoWorkflowAssociationHasBeenSelectedToViewInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The same key names both ResourceKey and this neutral-resource lookup, so the two
                // cannot point at different entries.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("NoWorkflowAssociationHasBeenSelectedToViewInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
