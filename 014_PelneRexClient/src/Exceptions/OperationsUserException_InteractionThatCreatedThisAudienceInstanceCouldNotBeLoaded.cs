/*
 * Adds a parameterless factory reporting that the interaction that created an audience instance
 * could not be loaded. The message is read from the Operations resource class, and the key and
 * code override the constructor defaults. An invariant-culture copy is added when the resource
 * culture is not invariant, and AddMetadata's result is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-7EFC7552", "7EFC7552", "Client", "Operations", "InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded", "OperationsUserException")]
        public static OperationsUserException InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded()
        {
            // There is no inner exception, so the one-argument constructor runs and the
            // initializer then replaces its default key and code.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded)
            {
                ExceptionCode = "Client-Operations-7EFC7552",
                ResourceKey = "InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same key string as ResourceKey, so both refer to
                // one resource entry.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
