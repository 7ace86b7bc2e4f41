/*
 * Adds a parameterless factory asking the user to choose a status and try again. It takes its
 * message from the Operations resource class and sets its own key and code. It stores an
 * invariant-culture copy when the resource culture is not invariant, then returns what AddMetadata
 * produces.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-C3513237", "C3513237", "Client", "Operations", "PleaseChooseStatusAndTryAgain", "OperationsUserException")]
        public static OperationsUserException PleaseChooseStatusAndTryAgain()
        {
            // The one-argument constructor is used because there is no inner exception; its
            // default key and code are overwritten by the initializer.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.PleaseChooseStatusAndTryAgain)
            {
                ExceptionCode = "Client-Operations-C3513237",
                ResourceKey = "PleaseChooseStatusAndTryAgain",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The neutral entry is read with the same key as ResourceKey.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("PleaseChooseStatusAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
