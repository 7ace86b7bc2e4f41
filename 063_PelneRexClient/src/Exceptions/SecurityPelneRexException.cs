/*
 * Defines the client Security exception, which has only constructors and the two WithMessage
 * factories. Every instance uses the Security file, the Client group, the "DynamicMessage" key and
 * code "Client-Security-0000000", and its text is whatever the caller supplies.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    
    
    /// <summary>
    /// There is no resource-backed factory here, so nothing in this class sets InvariantMessage or
    /// reads a localized string.
    /// </summary>
    public class SecurityPelneRexException : PelneRexException
    {
        public SecurityPelneRexException()
        {
            this.ResourceFileName = "Security";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Security-0000000";
        }

        public SecurityPelneRexException(string message) : 
                base(message)
        {
            this.ResourceFileName = "Security";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Security-0000000";
        }

        public SecurityPelneRexException(string message, Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "Security";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Security-0000000";
        }

        /// <summary>
        /// AddMetadata is applied by both WithMessage overloads before the instance is returned.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Security-0000000", "0000000", "Client", "Security", "WithMessage", "SecurityPelneRexException")]
        public static SecurityPelneRexException WithMessage(string message)
        {
            return new SecurityPelneRexException(message).AddMetadata();
        }

        public static SecurityPelneRexException WithMessage(string message, Exception exception)
        {
            return new SecurityPelneRexException(message, exception).AddMetadata();
        }
    }
}
