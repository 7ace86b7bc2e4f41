/*
 * Adds a factory for a failure to show events for a selected workflow foundation instance. The
 * caller's exception is kept as the inner exception, and the message comes from the Operations
 * resources. An invariant-culture copy is recorded when the resource culture is not invariant, and
 * the result of AddMetadata is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-3017BD29", "3017BD29", "Client", "Operations", "FailedToViewEventsForSelectedWorkflowFoundationInstance", "OperationsUserException")]
        public static OperationsUserException FailedToViewEventsForSelectedWorkflowFoundationInstance(System.Exception exception)
        {
            // Construction with the resource text and the inner exception comes first; the
            // initializer then sets this method's key and code over the defaults.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToViewEventsForSelectedWorkflowFoundationInstance, exception)
            {
                ExceptionCode = "Client-Operations-3017BD29",
                ResourceKey = "FailedToViewEventsForSelectedWorkflowFoundationInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The lookup forces CultureInfo.InvariantCulture, so it reads the neutral entry
                // whatever the current UI culture is.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToViewEventsForSelectedWorkflowFoundationInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
