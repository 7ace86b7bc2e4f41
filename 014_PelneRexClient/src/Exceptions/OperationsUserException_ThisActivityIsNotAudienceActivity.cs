/*
 * Adds a parameterless factory reporting that the chosen activity is not an audience activity. The
 * message comes from the Operations resources, and the key and code override the constructor
 * defaults. An invariant-culture copy is recorded when the resource culture is not invariant, and
 * AddMetadata's result is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-7209638D", "7209638D", "Client", "Operations", "ThisActivityIsNotAudienceActivity", "OperationsUserException")]
        public static OperationsUserException ThisActivityIsNotAudienceActivity()
        {
            // The initializer's code "Client-Operations-7209638D" must equal the attribute's first
            // argument and replaces the zero code set by the constructor.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ThisActivityIsNotAudienceActivity)
            {
                ExceptionCode = "Client-Operations-7209638D",
                ResourceKey = "ThisActivityIsNotAudienceActivity",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // This lookup runs only when the resource culture is not invariant, and it uses
                // the same key as ResourceKey.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("ThisActivityIsNotAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
