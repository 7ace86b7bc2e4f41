/*
 * Adds a parameterless factory for when no activity is selected for viewing the SQL trace log. The
 * message is taken from the Operations resource class, and the key and code replace the
 * constructor defaults. An invariant-culture copy is added when the resource culture is not
 * invariant, and AddMetadata's result is returned.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    
    public partial class OperationsUserException
    {
        
        [ExceptionDisplay("Client-Operations-D0BA08E4", "D0BA08E4", "Client", "Operations", "NoActivityHasBeenSelectedToViewSqlTraceLog", "OperationsUserException")]
        public static OperationsUserException NoActivityHasBeenSelectedToViewSqlTraceLog()
        {
            // The single-argument constructor receives the resource text; the initializer that
            // follows overrides the key and code.
            var exception = new OperationsUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.NoActivityHasBeenSelectedToViewSqlTraceLog)
            {
                ExceptionCode = "Client-Operations-D0BA08E4",
                ResourceKey = "NoActivityHasBeenSelectedToViewSqlTraceLog",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // GetString with InvariantCulture reads the neutral entry; a missing key would
                // leave InvariantMessage null.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Operations.ResourceManager.GetString("NoActivityHasBeenSelectedToViewSqlTraceLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationsUserException>();
        }
    }
}
