/*
 * Adds a factory for a failure to open the location of a selected file. The caller's exception
 * becomes the inner exception. The message is read from the Operations resource class, with an
 * extra invariant-culture copy when the resource culture is not invariant. AddMetadata is applied
 * before the exception is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-72FDAABF", "72FDAABF", "Client", "Operations", "FailedToOpenLocationOfSelectedFile", "OperationsUserException")]
        public static OperationsUserException FailedToOpenLocationOfSelectedFile(System.Exception exception)
        {
            // The caught exception is forwarded unchanged to the base constructor; this method
            // does not check it for null.
            var exception2 = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.FailedToOpenLocationOfSelectedFile, exception)
            {
                ExceptionCode = "Client-Operations-72FDAABF",
                ResourceKey = "FailedToOpenLocationOfSelectedFile",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resource entry for
                // the same key used as ResourceKey.
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("FailedToOpenLocationOfSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<OperationsUserException>();
        }
    }
}
