/*
 * Defines the client's security exception. It has only the generic form: group Client, file
 * Security, key DynamicMessage and code Client-Security-0000000. Its two WithMessage factories
 * pass the new exception through AddMetadata<T> before returning it.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Shared;


namespace PelneRex.Client.Exceptions
{
    public class SecurityPelneRexException       : PelneRexException
    {
		public SecurityPelneRexException()
			: base()
        {
            this.ResourceFileName = "Security";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Security-0000000";

        }

        public SecurityPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Security";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Security-0000000";

        }

        public SecurityPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Security";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Security-0000000";

        }

        /// <summary>
        /// Only free-text messages are built here. No factory sets another key or code, so every
        /// instance this class creates reports Client-Security-0000000.
        /// </summary>
        [ExceptionDisplay("Client-Security-0000000", "0000000", "Client", "Security", "WithMessage", "SecurityPelneRexException")]
        public static SecurityPelneRexException WithMessage(string message)
        {
            return new SecurityPelneRexException(message).AddMetadata<SecurityPelneRexException>();
        }

        public static SecurityPelneRexException WithMessage(string message, Exception exception)
        {
            return new SecurityPelneRexException(message, exception).AddMetadata<SecurityPelneRexException>();
        }
        
    }
}
