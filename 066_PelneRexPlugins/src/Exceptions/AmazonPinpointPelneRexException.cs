using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// PelneRex Engage related exception class
    /// </summary>
    public class AmazonPinpointPelneRexException : PelneRexException
    {
        /// <summary>
        /// PelneRexException default constructor
        /// </summary>
        public AmazonPinpointPelneRexException() : base()
        {
            // These values are repeated in every constructor, so an instance has the same identity
            // whichever constructor creates it.
            this.ResourceFileName = "AmazonPinpoint";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument pass to it.
        /// </summary>
        /// <param name="message">message to be added to exception</param>
        public AmazonPinpointPelneRexException(String message) : base(message)
        {
            this.ResourceFileName = "AmazonPinpoint";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument and inner argument pass to it.
        /// </summary>
        /// <param name="message">message which will be added to the exception</param>
        /// <param name="inner">inner exception</param>
        public AmazonPinpointPelneRexException(String message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AmazonPinpoint";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonPinpoint-0000000";
        }
        
#pragma warning disable CS1591

        /// <summary>
        /// The attribute's code must equal the ExceptionCode that the constructor sets.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonPinpoint-0000000", "0000000", "Plugins", "AmazonPinpoint", "WithMessage", "AmazonPinpointPelneRexException")]
        public static AmazonPinpointPelneRexException WithMessage(String message)
        {
            return new AmazonPinpointPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// This overload keeps the inner exception and uses the generic code. It has no display
        /// attribute.
        /// </summary>
        public static AmazonPinpointPelneRexException WithMessage(String message, Exception exception)
        {
            return new AmazonPinpointPelneRexException(message, exception).AddMetadata();
        }

#pragma warning restore CS1591
    }
}
