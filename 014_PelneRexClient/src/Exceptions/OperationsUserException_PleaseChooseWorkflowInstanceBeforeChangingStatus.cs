/*
 * Adds a parameterless factory asking the user to choose a workflow instance before changing its
 * status. The message is read from the Operations resources, and the key and code replace the
 * constructor defaults. An invariant-culture copy is stored when the resource culture is not
 * invariant, and the result of AddMetadata is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-A766485B", "A766485B", "Client", "Operations", "PleaseChooseWorkflowInstanceBeforeChangingStatus", "OperationsUserException")]
        public static OperationsUserException PleaseChooseWorkflowInstanceBeforeChangingStatus()
        {
            // The initializer runs after construction, so "Client-Operations-A766485B" and this
            // method's key win over the zero code and "DynamicMessage".
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.PleaseChooseWorkflowInstanceBeforeChangingStatus)
            {
                ExceptionCode = "Client-Operations-A766485B",
                ResourceKey = "PleaseChooseWorkflowInstanceBeforeChangingStatus",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // A key missing from the neutral resources would make GetString return null, and
                // that null would be stored here.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("PleaseChooseWorkflowInstanceBeforeChangingStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
