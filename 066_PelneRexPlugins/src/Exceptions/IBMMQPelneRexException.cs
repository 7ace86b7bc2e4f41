/*
 * Creates exceptions for the IBMMQ plugin area, each carrying a resource group, resource file,
 * resource key and exception code. The constructors tag instances with the generic DynamicMessage
 * key and 0000000 code, and the WithMessage factories keep those for caller-supplied text. The
 * connector factory wraps a caught exception, overrides the key and code, and stores
 * invariant-culture text when the accessor culture is not invariant. It then returns the
 * AddMetadata result.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class IBMMQPelneRexException : PelneRexException
    {
        public IBMMQPelneRexException()
        {
            ResourceFileName = "IBMMQ";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-IBMMQ-0000000";
        }

        public IBMMQPelneRexException(string message) : base(message)
        {
            ResourceFileName = "IBMMQ";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-IBMMQ-0000000";
        }

        public IBMMQPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "IBMMQ";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-IBMMQ-0000000";
        }
        
        [ExceptionDisplay("Plugins-IBMMQ-0000000", "0000000", "Plugins", "IBMMQ", "WithMessage", "IBMMQPelneRexException")]
        public static IBMMQPelneRexException WithMessage(string message)
        {
            return new IBMMQPelneRexException(message).AddMetadata<IBMMQPelneRexException>();
        }

        public static IBMMQPelneRexException WithMessage(string message, Exception exception)
        {
            return new IBMMQPelneRexException(message, exception).AddMetadata<IBMMQPelneRexException>();
        
        }

        [ExceptionDisplay("Plugins-IBMMQ-6B1A1F68", "6B1A1F68", "Plugins", "IBMMQ", "FailedToCreateNewIBMMQConnectorObject", "IBMMQPelneRexException")]
        public static IBMMQPelneRexException FailedToCreateNewIBMMQConnectorObject(Exception exception)
        {
            // The caught exception becomes InnerException through the base constructor while
            // Message is the localized accessor text, so the original failure detail stays
            // reachable through the inner exception.
            var result = new IBMMQPelneRexException(PelneRexExceptions.IBMMQ.FailedToCreateNewIBMMQConnectorObject, exception)
                        {
                        ExceptionCode = "Plugins-IBMMQ-6B1A1F68",
                        ResourceKey = "FailedToCreateNewIBMMQConnectorObject",
                        ResourceFileName = "IBMMQ",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.IBMMQ.Culture.IsInvariantUICulture())
            {
                // Only the fixed invariant text is stored; the inner exception's message is not
                // folded into either text.
                result.InvariantMessage = PelneRexExceptions.IBMMQ.ResourceManager.GetString("FailedToCreateNewIBMMQConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<IBMMQPelneRexException>();    
        }
    }
}
