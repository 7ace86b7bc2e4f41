/*
 * Adds a parameterless factory reporting that the interaction used to generate an instance could
 * not be loaded. It reads its message from the Operations resources and sets its own key and code.
 * When the resource culture is not invariant, it records the invariant-culture text, then returns
 * the output of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-ACD8B755", "ACD8B755", "Client", "Operations", "InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded", "OperationsUserException")]
        public static OperationsUserException InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded()
        {
            // The initializer's ExceptionCode equals the attribute's first argument, and it
            // overrides the "Client-Operations-0000000" default that the constructor assigned.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded)
            {
                ExceptionCode = "Client-Operations-ACD8B755",
                ResourceKey = "InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // If the resource culture is invariant, this lookup is skipped, because the
                // message already comes from that culture.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
