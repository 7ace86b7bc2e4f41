/*
 * Adds a factory for a failure to show the workflow instance of a selected workflow association.
 * The caller's exception becomes the inner exception, and the message comes from the Operations
 * resources. When the resource culture is not invariant, an invariant-culture copy is added. The
 * exception is returned only after AddMetadata has run.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-EE514255", "EE514255", "Client", "Operations", "FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation", "OperationsUserException")]
        public static OperationsUserException FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation(System.Exception exception)
        {
            // The caught exception is passed unchanged to the two-argument constructor, and the
            // initializer replaces the default "DynamicMessage" key and zero code with this
            // method's values.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation, exception)
            {
                ExceptionCode = "Client-Operations-EE514255",
                ResourceKey = "FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // GetString with InvariantCulture returns the neutral text for the same key, or
                // null if that key is absent.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
