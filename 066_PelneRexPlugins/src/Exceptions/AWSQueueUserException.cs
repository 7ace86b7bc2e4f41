/*
 * Defines the exception type raised with the AWSQueue resource identity. Each of the three
 * constructors stamps the same resource file, group, key and code. The two WithMessage factories
 * wrap text the caller supplies, with or without an inner exception, and pass the new instance
 * through AddMetadata before returning it. No resource string is read here, so the message is
 * exactly what the caller passed in.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class AWSQueueUserException : UserException
    {
        /// <summary>
        /// Without a message, an instance still carries the DynamicMessage key and the code ending
        /// in 0000000, because those are set in the body and not by the base call.
        /// </summary>
        public AWSQueueUserException()
        {
            ResourceFileName = "AWSQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSQueue-0000000";
        }
        
        public AWSQueueUserException(string message) : base (message)
        {
            ResourceFileName = "AWSQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSQueue-0000000";
        }

        public AWSQueueUserException(string message, Exception inner) : base (message, inner)
        {
            ResourceFileName = "AWSQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSQueue-0000000";
        }
        
        [ExceptionDisplay("Plugins-AWSQueue-0000000", "0000000", "Plugins", "AWSQueue", "WithMessage", "AWSQueueUserException")]
        public static AWSQueueUserException WithMessage(string message)
        {
            return (new AWSQueueUserException(message)).AddMetadata();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute, unlike the one-argument form, though
        /// both produce the same code and key.
        /// </summary>
        public static AWSQueueUserException WithMessage(string message, System.Exception exception)
        {
            return (new AWSQueueUserException(message, exception)).AddMetadata();
        }
    }
}
