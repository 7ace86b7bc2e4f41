using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    #pragma warning disable 1591 // disable warnings for undocumented code in this file

    /// <summary>
    ///     <para>This is the exception for reporting problems for AWSQueue issues.  It is the fastest way to get a localized, user presentable and friendly error message.</para>
    /// </summary>
    public class AWSQueueUserException : UserException
    {
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public AWSQueueUserException()
        {
            // AWSQueue has no named factories, only WithMessage, and this file has no
            // Globalization using. Every instance therefore carries the generic code and a
            // caller-supplied message.
            this.ResourceFileName = "AWSQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // Because all queue errors share this single code, callers cannot tell them apart by
            // ExceptionCode alone; only the message text differs.
            this.ExceptionCode = "Plugins-AWSQueue-0000000";
        }
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public AWSQueueUserException(string message) : base(message)
        {
            // The message is passed through unchanged. Nothing here produces a localized or
            // invariant variant, so InvariantMessage is left to whatever the base class sets.
            this.ResourceFileName = "AWSQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSQueue-0000000";
        }
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public AWSQueueUserException(string message, Exception inner) : base(message, inner)
        {   
            // The inner exception is preserved for the two-argument WithMessage. The resource
            // names must stay AWSQueue to match the ExceptionDisplay attribute on the one-argument
            // WithMessage.
            this.ResourceFileName = "AWSQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSQueue-0000000";
        }

        /// <summary>
        /// Build a user exception, allowing you to support a custom message.
        /// </summary>
        [ExceptionDisplay("Plugins-AWSQueue-0000000", "0000000", "Plugins", "AWSQueue", "WithMessage", "AWSQueueUserException")]
        public static AWSQueueUserException WithMessage(string message) { return new AWSQueueUserException(message).AddMetadata(); }
        /// <summary>
        /// Build a user exception, allowing you to support a custom message, with a reference to the outer exception.
        /// </summary>
        public static AWSQueueUserException WithMessage(string message, Exception exception) { return new AWSQueueUserException(message, exception).AddMetadata(); }
    }
}
