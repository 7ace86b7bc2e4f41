/*
 * Defines the Amazon Pinpoint plugin's exception type, which carries only a free-text message.
 * Every constructor sets the same resource file, group, key and error code. Both WithMessage
 * factories build an instance and return whatever AddMetadata gives back.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class AmazonPinpointPelneRexException : PelneRexException
    {
        /// <summary>
        /// The three constructors differ only in the base constructor they chain to. Keep their
        /// four assignments identical, because a caller can reach any of them and nothing else here
        /// sets these defaults.
        /// </summary>
        public AmazonPinpointPelneRexException()
        {
            ResourceFileName = "AmazonPinpoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }

        public AmazonPinpointPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "AmazonPinpoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }

        public AmazonPinpointPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "AmazonPinpoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }

        /// <summary>
        /// Dynamic message.
        /// 
        /// Plugins-AmazonPinpoint-0000000
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonPinpoint-0000000", "0000000", "Plugins", "AmazonPinpoint", "WithMessage", "AmazonPinpointPelneRexException")]
        public static AmazonPinpointPelneRexException WithMessage(string message)
        {
            return new AmazonPinpointPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Dynamic message.
        /// </summary>
        public static AmazonPinpointPelneRexException WithMessage(string message, Exception exception)
        {
            // This overload keeps the inner exception and still uses the 0000000 code from the
            // constructor. Unlike the one-argument overload, it has no ExceptionDisplay attribute
            // of its own.
            return new AmazonPinpointPelneRexException(message, exception).AddMetadata();
        }
    }
}
