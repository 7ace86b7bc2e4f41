/*
 * Adds a factory that reports that the audience status summary could not be loaded, with no inner
 * exception and no format arguments. The message is read from the Operations resource class. A
 * culture-invariant copy is stored only when that class's Culture is not invariant, and
 * AddMetadata runs before the exception is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-515A33E9", "515A33E9", "Client", "Operations", "AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance", "OperationsUserException")]
        public static OperationsUserException AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance()
        {
            // The object initializer runs after the one-argument constructor, so ExceptionCode and
            // ResourceKey replace the constructor's zero code and "DynamicMessage" key, matching
            // the ExceptionDisplay attribute above.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance)
            {
                ExceptionCode = "Client-Operations-515A33E9",
                ResourceKey = "AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
