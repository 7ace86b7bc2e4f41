/*
 * Adds a parameterless factory reporting that no workflow association was found for an audience
 * instance. It reads the message from the Operations resource class and replaces the constructor's
 * default key and code. When the resource culture is not invariant, it also records the
 * invariant-culture text. It then returns the output of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-6818B36F", "6818B36F", "Client", "Operations", "FailedToFindWorkflowAssociationForThisAudienceInstance", "OperationsUserException")]
        public static OperationsUserException FailedToFindWorkflowAssociationForThisAudienceInstance()
        {
            // There is no inner exception here, so the one-argument constructor is used; its
            // defaults are then overwritten by the initializer.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToFindWorkflowAssociationForThisAudienceInstance)
            {
                ExceptionCode = "Client-Operations-6818B36F",
                ResourceKey = "FailedToFindWorkflowAssociationForThisAudienceInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // Using the same key string for ResourceKey and for this lookup keeps the stored
                // key and the invariant text pointing at one resource entry.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToFindWorkflowAssociationForThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
