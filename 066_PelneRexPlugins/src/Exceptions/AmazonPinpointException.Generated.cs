/*
 * Declares the Amazon Pinpoint connector's user-facing error type, which has only catch-all
 * construction. Every instance gets the DynamicMessage key, the Plugins group and the code
 * Plugins-AmazonPinpoint-0000000. The two WithMessage factories wrap caller text and pass it
 * through AddMetadata. No factory here reads the AmazonPinpoint resources, so none sets
 * InvariantMessage.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class AmazonPinpointUserException : UserException
    {
        /// <summary>
        /// These assignments follow base(), so they replace any resource details set there.
        /// </summary>
        public AmazonPinpointUserException() : base()
        {
            this.ResourceFileName = "AmazonPinpoint";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }

        public AmazonPinpointUserException(string message) : base(message)
        {
            this.ResourceFileName = "AmazonPinpoint";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }

        /// <summary>
        /// Keeps the inner exception as the cause; the resource details are the same as in the
        /// other constructors.
        /// </summary>
        public AmazonPinpointUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AmazonPinpoint";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }

        [ExceptionDisplay(
            "Plugins-AmazonPinpoint-0000000",
            "0000000",
            "Plugins",
            "AmazonPinpoint",
            "WithMessage",
            "AmazonPinpointUserException")]
        public static AmazonPinpointUserException WithMessage(string message)
        {
            return new AmazonPinpointUserException(message).AddMetadata<AmazonPinpointUserException>();
        }

        /// <summary>
        /// Unlike the overload above, this one carries no ExceptionDisplay attribute.
        /// </summary>
        public static AmazonPinpointUserException WithMessage(string message, System.Exception exception)
        {
            return new AmazonPinpointUserException(message, exception).AddMetadata<AmazonPinpointUserException>();
        }
    }
}
