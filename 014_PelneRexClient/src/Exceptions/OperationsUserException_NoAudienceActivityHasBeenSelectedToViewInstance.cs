/*
 * Adds a parameterless factory for when no audience activity is selected for viewing an instance.
 * It takes the message from the Operations resources and sets its own key and code. It stores an
 * invariant-culture copy when the resource culture is not invariant, and returns what AddMetadata
 * yields.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-3FD2FC2", "3FD2FC2", "Client", "Operations", "NoAudienceActivityHasBeenSelectedToViewInstance", "OperationsUserException")]
        public static OperationsUserException NoAudienceActivityHasBeenSelectedToViewInstance()
        {
            // The initializer's ExceptionCode "Client-Operations-3FD2FC2" must equal the first
            // argument of the ExceptionDisplay attribute above.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.NoAudienceActivityHasBeenSelectedToViewInstance)
            {
                ExceptionCode = "Client-Operations-3FD2FC2",
                ResourceKey = "NoAudienceActivityHasBeenSelectedToViewInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("NoAudienceActivityHasBeenSelectedToViewInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers get the value produced by AddMetadata, called after the optional invariant
            // message is set.
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
