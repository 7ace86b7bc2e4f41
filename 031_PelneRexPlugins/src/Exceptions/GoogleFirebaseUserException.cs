/*
 * Defines the user-facing exception for the Firebase plugin with only free-text factories. Every
 * instance carries the DynamicMessage key and the GoogleFirebase free-text code, set by whichever
 * constructor runs, and the two WithMessage overloads return it through AddMetadata.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    public class GoogleFirebaseUserException
        : UserException
    {
        /// <summary>
        /// All three constructors set the same four values, so apart from message and inner
        /// exception, instances made here cannot be told apart by code or key.
        /// </summary>
        public GoogleFirebaseUserException()
        {
            this.ResourceFileName = "GoogleFirebase";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }

        public GoogleFirebaseUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "GoogleFirebase";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }

        public GoogleFirebaseUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "GoogleFirebase";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleFirebase-0000000", "0000000", "Plugins", "GoogleFirebase", "WithMessage", "GoogleFirebaseUserException")]
        public static GoogleFirebaseUserException WithMessage(string message)
        {
            return new GoogleFirebaseUserException(message).AddMetadata();
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        public static GoogleFirebaseUserException WithMessage(string message, System.Exception exception)
        {
            // This overload adds the caught exception as InnerException; neither overload looks up
            // a resource, so InvariantMessage is not set.
            return new GoogleFirebaseUserException(message, exception).AddMetadata();
        }
    }
}
