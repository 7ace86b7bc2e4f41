/*
 * Defines the user-facing exception for the GooglePubSub plugin, with no named factories. Each
 * constructor sets the GooglePubSub resource file, the Plugins group, the DynamicMessage key and
 * the free-text code. The WithMessage overloads wrap a caller's text, optionally with an inner
 * exception, and return it through AddMetadata.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    public class GooglePubSubUserException
        : UserException
    {
        public GooglePubSubUserException()
        {
            this.ResourceFileName = "GooglePubSub";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GooglePubSub-0000000";
        }

        /// <summary>
        /// The message text is handled by the base constructor; the four values below are assigned
        /// after it runs, so they hold whatever the base set.
        /// </summary>
        public GooglePubSubUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "GooglePubSub";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GooglePubSub-0000000";
        }

        public GooglePubSubUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "GooglePubSub";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GooglePubSub-0000000";
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        [ExceptionDisplay("Plugins-GooglePubSub-0000000", "0000000", "Plugins", "GooglePubSub", "WithMessage", "GooglePubSubUserException")]
        public static GooglePubSubUserException WithMessage(string message)
        {
            // The caller's text is used as is, so no invariant copy exists for these instances.
            return new GooglePubSubUserException(message).AddMetadata();
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        public static GooglePubSubUserException WithMessage(string message, System.Exception exception)
        {
            return new GooglePubSubUserException(message, exception).AddMetadata();
        }
    }
}
