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
    public class AzurePushDirectUserException : UserException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AzurePushDirectUserException()
            : base()
        {
            // These follow the base constructor and set this connector's resource identity for
            // free-text exceptions.
            this.ResourceFileName = "AzurePushDirect";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // This generic code is shared by both WithMessage overloads and overwritten by the
            // named factories.
            this.ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzurePushDirectUserException(string message)
            : base(message)
        {
            // The message is stored as given, with no resource lookup.
            this.ResourceFileName = "AzurePushDirect";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzurePushDirectUserException(string message, Exception inner)
            : base(message, inner)
        {
            // The base receives inner so the wrapped failure remains reachable.
            this.ResourceFileName = "AzurePushDirect";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePushDirect-0000000", "0000000", "Plugins", "AzurePushDirect", "WithMessage", "AzurePushDirectUserException")]
        public static AzurePushDirectUserException WithMessage(string message)
        {
            // AddMetadata is applied after the code and key are final.
            return new AzurePushDirectUserException(message).AddMetadata<AzurePushDirectUserException>();
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        public static AzurePushDirectUserException WithMessage(string message, Exception exception)
        {
            // This overload has no display attribute and uses the generic code.
            return new AzurePushDirectUserException(message, exception).AddMetadata<AzurePushDirectUserException>();
        }

        /// <summary>
        /// An unexpected error occurred while rendering the message contents with the preview content. The message could be incorrectly formatted. Check the event log on the server for more information. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePushDirect-5B00DCDE", "5B00DCDE", "Plugins", "AzurePushDirect", "FailedToPreviewMessageContent", "AzurePushDirectUserException")]
        public static AzurePushDirectUserException FailedToPreviewMessageContent(global::System.Exception exception)
        {
            // The caught exception is passed as the inner exception, so its details travel with
            // the localized text. The text is used without any formatting arguments.
            var ex = new AzurePushDirectUserException(UserExceptions.AzurePushDirect.FailedToPreviewMessageContent, exception)
            {
                ExceptionCode = "Plugins-AzurePushDirect-5B00DCDE",
                ResourceKey = "FailedToPreviewMessageContent",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins",
            };
            // For the invariant culture, Message already serves as the invariant copy.
            if (!UserExceptions.AzurePushDirect.Culture.IsInvariantUICulture())
            {
                // The invariant text is read under the same key and also gets no formatting
                // arguments.
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.ResourceManager.GetString("FailedToPreviewMessageContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzurePushDirectUserException>();
        }

        /// <summary>
        /// The preview content does not specify a &apos;to&apos; address, and so no message can be sent from this panel.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePushDirect-CA805736", "CA805736", "Plugins", "AzurePushDirect", "NoRecipientAddressHasBeenConfigured", "AzurePushDirectUserException")]
        public static AzurePushDirectUserException NoRecipientAddressHasBeenConfigured()
        {
            // The initializer replaces the constructor's free-text defaults with this specific
            // code and key.
            var ex = new AzurePushDirectUserException(UserExceptions.AzurePushDirect.NoRecipientAddressHasBeenConfigured)
            {
                ExceptionCode = "Plugins-AzurePushDirect-CA805736",
                ResourceKey = "NoRecipientAddressHasBeenConfigured",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AzurePushDirect.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.ResourceManager.GetString("NoRecipientAddressHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzurePushDirectUserException>();
        }

        /// <summary>
        /// You must specify content in valid JSON format.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePushDirect-8DF6691A", "8DF6691A", "Plugins", "AzurePushDirect", "PleaseSpecifyValidJSONContent", "AzurePushDirectUserException")]
        public static AzurePushDirectUserException PleaseSpecifyValidJSONContent()
        {
            // This is a fixed text with no arguments, so no formatting is applied.
            var ex = new AzurePushDirectUserException(UserExceptions.AzurePushDirect.PleaseSpecifyValidJSONContent)
            {
                ExceptionCode = "Plugins-AzurePushDirect-8DF6691A",
                ResourceKey = "PleaseSpecifyValidJSONContent",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is only set when the user's culture is not invariant.
            if (!UserExceptions.AzurePushDirect.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.ResourceManager.GetString("PleaseSpecifyValidJSONContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzurePushDirectUserException>();
        }
    }
}
