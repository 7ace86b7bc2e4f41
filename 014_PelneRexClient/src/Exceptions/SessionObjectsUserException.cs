/*
 * Defines a UserException subtype carrying resource lookup data next to its message. Every
 * constructor writes identical defaults: resource file SessionObjects, group Client, key
 * DynamicMessage and a code ending in 0000000. Its two WithMessage factories create an instance
 * from text supplied by the caller and return the result of AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class SessionObjectsUserException : UserException
    {
		/// <summary>
		/// Because these four assignments are repeated in every constructor, any edit must be
		/// applied to all three so that instances agree however they were created.
		/// </summary>
		public SessionObjectsUserException() : base()
        {
            this.ResourceFileName = "SessionObjects";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SessionObjects-0000000";
        }
		public SessionObjectsUserException(String message) : base(message)
        {
            this.ResourceFileName = "SessionObjects";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SessionObjects-0000000";
        }
		public SessionObjectsUserException(String message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "SessionObjects";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SessionObjects-0000000";
        }

		[global::PelneRex.Shared.ExceptionDisplay("Client-SessionObjects-0000000", "0000000", "Client", "SessionObjects", "WithMessage", "SessionObjectsUserException")]
		public static SessionObjectsUserException WithMessage(string message)
        {
            // The constructor defaults are kept, so the code remains Client-SessionObjects-0000000
            // and no invariant-culture text is looked up for the caller's message.
            return new SessionObjectsUserException(message)
                .AddMetadata();
        }
        
        public static SessionObjectsUserException WithMessage(string message, Exception exception)
        {
            return new SessionObjectsUserException(message, exception)
                .AddMetadata();
        }
    }
}
