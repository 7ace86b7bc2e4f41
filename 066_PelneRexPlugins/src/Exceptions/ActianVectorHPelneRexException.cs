using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// PelneRex Engage related exception class
    /// </summary>
    public class ActianVectorHPelneRexException : PelneRexException
    {
        /// <summary>
        /// PelneRexException default constructor
        /// </summary>
        public ActianVectorHPelneRexException() : base()
        {
            // The same four values are repeated in every constructor. A change to one must be made
            // in all three, so that the code and resource identity do not depend on which
            // constructor was used.
            this.ResourceFileName = "ActianVectorH";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // This class has only the generic code, so every instance carries the all-zero suffix.
            this.ExceptionCode = "Plugins-ActianVectorH-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument pass to it.
        /// </summary>
        /// <param name="message">message to be added to exception</param>
        public ActianVectorHPelneRexException(String message) : base(message)
        {
            this.ResourceFileName = "ActianVectorH";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ActianVectorH-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument and inner argument pass to it.
        /// </summary>
        /// <param name="message">message which will be added to the exception</param>
        /// <param name="inner">inner exception</param>
        public ActianVectorHPelneRexException(String message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "ActianVectorH";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ActianVectorH-0000000";
        }
        
#pragma warning disable CS1591

        /// <summary>
        /// The attribute's code and file must match what the constructor sets, which is why both
        /// carry the ActianVectorH file name.
        /// </summary>
        [ExceptionDisplay("Plugins-ActianVectorH-0000000", "0000000", "Plugins", "ActianVectorH", "WithMessage", "ActianVectorHPelneRexException")]
        public static ActianVectorHPelneRexException WithMessage(String message)
        {
            return new ActianVectorHPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// The inner exception is preserved. The code and key stay generic because no specific
        /// resource applies.
        /// </summary>
        public static ActianVectorHPelneRexException WithMessage(String message, Exception exception)
        {
            return new ActianVectorHPelneRexException(message, exception).AddMetadata();
        }

#pragma warning restore CS1591
    }
}
