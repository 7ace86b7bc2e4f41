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
    public class AzureEventHubsUserException : UserException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureEventHubsUserException()
            : base()
        {
            // These run after the base constructor, so they set the resource identity for every
            // free-text exception of this connector.
            this.ResourceFileName = "AzureEventHubs";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // The generic code is shared by both WithMessage overloads.
            this.ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureEventHubsUserException(string message)
            : base(message)
        {
            // The message text is used verbatim. "DynamicMessage" marks it as not taken from the
            // resource file.
            this.ResourceFileName = "AzureEventHubs";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzureEventHubsUserException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception goes to the base so the original failure stays attached.
            this.ResourceFileName = "AzureEventHubs";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureEventHubs-0000000", "0000000", "Plugins", "AzureEventHubs", "WithMessage", "AzureEventHubsUserException")]
        public static AzureEventHubsUserException WithMessage(string message)
        {
            // AddMetadata is applied last, after the constructor has fixed the code and key.
            return new AzureEventHubsUserException(message).AddMetadata<AzureEventHubsUserException>();
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        public static AzureEventHubsUserException WithMessage(string message, Exception exception)
        {
            // This overload has no display attribute and reports the same generic code.
            return new AzureEventHubsUserException(message, exception).AddMetadata<AzureEventHubsUserException>();
        }
    }
}
