/*
 * Adds a parameterless factory for when no workflow file is selected for viewing pulses. The
 * message comes from the Operations resource class, and the key and code replace the constructor
 * defaults. When the resource culture is not invariant, an invariant-culture copy is stored, and
 * the exception is returned after AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-BA4A0F01", "BA4A0F01", "Client", "Operations", "NoWorkflowFileHasBeenSelectedToViewPulses", "OperationsUserException")]
        public static OperationsUserException NoWorkflowFileHasBeenSelectedToViewPulses()
        {
            // The one-argument constructor runs first; the initializer then overrides its
            // "DynamicMessage" key with this method's key.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.NoWorkflowFileHasBeenSelectedToViewPulses)
            {
                ExceptionCode = "Client-Operations-BA4A0F01",
                ResourceKey = "NoWorkflowFileHasBeenSelectedToViewPulses",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture returns the neutral entry, or null
                // if the key is absent.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("NoWorkflowFileHasBeenSelectedToViewPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
