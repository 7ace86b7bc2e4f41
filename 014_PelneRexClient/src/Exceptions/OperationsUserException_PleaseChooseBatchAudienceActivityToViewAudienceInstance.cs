/*
 * Adds a parameterless factory asking the user to choose a batch audience activity before viewing
 * an audience instance. The message is read from the Operations resources, and the key and code
 * override the constructor's. An invariant-culture copy is added when the resource culture is not
 * invariant, and the result of AddMetadata is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-105BC2F1", "105BC2F1", "Client", "Operations", "PleaseChooseBatchAudienceActivityToViewAudienceInstance", "OperationsUserException")]
        public static OperationsUserException PleaseChooseBatchAudienceActivityToViewAudienceInstance()
        {
            // The key and code set here must stay equal to the ExceptionDisplay attribute's fifth
            // and first arguments; they replace the values the constructor assigned.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.PleaseChooseBatchAudienceActivityToViewAudienceInstance)
            {
                ExceptionCode = "Client-Operations-105BC2F1",
                ResourceKey = "PleaseChooseBatchAudienceActivityToViewAudienceInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // When the resource culture is invariant, this lookup is skipped and
                // InvariantMessage is not assigned here.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("PleaseChooseBatchAudienceActivityToViewAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
