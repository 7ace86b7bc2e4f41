using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Something wrong occurred accessing or creating an instance of some kind.
    /// </summary>
    public class InstanceException : PelneRexException
    {
        /// <summary>
        /// The ID of the instance.
        /// </summary>
        public Guid InstanceID { get; set; }

        /// <summary>
        /// The name of the instance.
        /// </summary>
        public string InstanceName { get; set; }

        /// <summary>
        /// The type of instance.
        /// </summary>
        public string InstanceType { get; set; }
        /// <summary>
        /// Same pattern as the other user exceptions: each constructor sets the generic
        /// "Shared-Instance-0000000" code and the DynamicMessage key.
        /// </summary>
        public InstanceException()
        {
            ResourceFileName = "Instance";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Instance-0000000";
        }

        public InstanceException(string message) : base(message)
        {
            ResourceFileName = "Instance";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Instance-0000000";
        }

        public InstanceException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Instance";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Instance-0000000";
        }

        /// <summary>
        /// <para>Exception message</para>
        /// <para>Value: {0}</para>
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [ExceptionDisplay("Shared-Instance-0000000", "0000000", "Shared", "Instance", "WithMessage", "InstanceException")]
        public static InstanceException WithMessage(string message)
        {
            // The message is used verbatim rather than as a resource template, which is why the
            // key is DynamicMessage.
            return new InstanceException(message).AddMetadata();
        }

        /// <summary>
        /// <para>Exception message</para>
        /// <para>Value: {0}</para>
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static InstanceException WithMessage(string message, Exception exception)
        {
            // Keeps the inner exception so its stack is preserved alongside the instance context.
            return new InstanceException(message, exception).AddMetadata();
        }
    }
}
