/*
 * Defines the shared shape of OperationsUserException. Every constructor stamps the same resource
 * location, the key "DynamicMessage" and the catch-all code "Client-Operations-0000000". The two
 * WithMessage factories wrap a message supplied by the caller and return the result of
 * AddMetadata. The named factory methods of this class start from these defaults and then override
 * the key and code.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    public partial class OperationsUserException : UserException
    {
        /// <summary>
        /// All three constructors assign identical values, so an instance created directly keeps
        /// ResourceKey "DynamicMessage" and the zero code until an object initializer replaces
        /// them.
        /// </summary>
        public OperationsUserException() : base()
        {
            base.ResourceFileName = "Operations";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-Operations-0000000";
        }
        
        public OperationsUserException(string message) : 
                base(message)
        {
            base.ResourceFileName = "Operations";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-Operations-0000000";
        }

        public OperationsUserException(string message, System.Exception inner) : 
                base(message, inner)
        {
            base.ResourceFileName = "Operations";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-Operations-0000000";
        }
        
        /// <summary>
        /// The attribute's first argument is "Client-Operations-" joined to its second, and it
        /// equals the ExceptionCode the constructor sets; its fifth argument names this method,
        /// while ResourceKey stays "DynamicMessage".
        /// </summary>
        [ExceptionDisplay("Client-Operations-0000000", "0000000", "Client", "Operations", "WithMessage", "OperationsUserException")]
        public static OperationsUserException WithMessage(string message)
        {
            return new OperationsUserException(message).AddMetadata<OperationsUserException>();
        }
        
        /// <summary>
        /// Behaves like the one-argument overload, but also forwards the given exception to the
        /// base constructor as the inner exception; this overload has no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static OperationsUserException WithMessage(string message, System.Exception exception)
        {
            return new OperationsUserException(message, exception).AddMetadata<OperationsUserException>();
        }
    }
}
