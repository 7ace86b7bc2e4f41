namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// A user exception is an exception that is designed to be caught and handled by
    /// the system and either shown to the user or used internally to apply fallback
    /// logic when handling a library call.
    /// </summary>
    public class AzureQueueUserException : UserException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureQueueUserException()
            : base()
        {
            // These run after the base constructor and fix the resource identity for free-text
            // exceptions of this connector.
            this.ResourceFileName = "AzureQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // Every exception of this class carries this code, since no named factories override
            // it.
            this.ExceptionCode = "Plugins-AzureQueue-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureQueueUserException(string message)
            : base(message)
        {
            // The text is kept verbatim. "DynamicMessage" marks it as not coming from the resource
            // file.
            this.ResourceFileName = "AzureQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureQueue-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureQueueUserException(string message, Exception inner)
            : base(message, inner)
        {
            // Passing inner to the base keeps the original exception as InnerException.
            this.ResourceFileName = "AzureQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureQueue-0000000";
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureQueue-0000000", "0000000", "Plugins", "AzureQueue", "WithMessage", "AzureQueueUserException")]
        public static AzureQueueUserException WithMessage(string message)
        {
            // AddMetadata is applied last, once the code and key are set.
            return new AzureQueueUserException(message).AddMetadata<AzureQueueUserException>();
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        public static AzureQueueUserException WithMessage(string message, Exception exception)
        {
            // This overload has no display attribute and reports the same generic code as the one
            // above.
            return new AzureQueueUserException(message, exception).AddMetadata<AzureQueueUserException>();
        }
    }
}
