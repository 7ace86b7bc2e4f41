/*
 * Defines the client-session exception that carries a caller-supplied message. Its three
 * constructors tag every instance with the same resource file, group, key and exception code, and
 * the two static WithMessage factories build an instance through a constructor and pass it through
 * AddMetadata before returning it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// This exception is thrown by the client session with a dynamic message.
    /// </summary>
    public class ClientSessionPelneRexException : PelneRexException
    {
        public ClientSessionPelneRexException()
        {
            // All three constructors assign these same four values, so the code and resource
            // lookup stay identical whichever overload is used; changing one means changing all
            // three.
            base.ResourceFileName = "ClientSession";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-ClientSession-0000000";
        }

        public ClientSessionPelneRexException(string message) : base(message)
        {
            base.ResourceFileName = "ClientSession";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-ClientSession-0000000";
        }

        public ClientSessionPelneRexException(string message, Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "ClientSession";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-ClientSession-0000000";
        }

        /// <summary>
        /// This exception is thrown by the client session with a dynamic message.
        /// </summary>
        [ExceptionDisplay("Client-ClientSession-0000000", "0000000", "Client", "ClientSession", "WithMessage", "ClientSessionPelneRexException")]
        public static ClientSessionPelneRexException WithMessage(string message)
        {
            // Returns the result of AddMetadata on the new exception rather than the bare
            // instance.
            return new ClientSessionPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Like the single-argument factory, but keeps the given exception as the inner cause; this
        /// overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static ClientSessionPelneRexException WithMessage(string message, Exception exception)
        {
            return new ClientSessionPelneRexException(message, exception).AddMetadata();
        }
    }
}
