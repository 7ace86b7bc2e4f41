/*
 * Defines the mPulse plugin's exception type on UserException. The three constructors set
 * ResourceFileName mPulse, group Plugins, the DynamicMessage key and code Plugins-mPulse-0000000.
 * Two WithMessage factories wrap a caller's text, optionally with an inner exception, through
 * AddMetadata<mPulseUserException>().
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions {
    public class mPulseUserException : UserException {

        public mPulseUserException() {
            ResourceFileName = "mPulse";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-mPulse-0000000";
        }

        public mPulseUserException(string message) : base(message) {
            ResourceFileName = "mPulse";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-mPulse-0000000";
        }

        public mPulseUserException(string message, System.Exception inner) : base(message, inner) {
            ResourceFileName = "mPulse";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-mPulse-0000000";
        }

        /// <summary>
        /// This type has no resource-backed factories, so every instance carries the zero code and
        /// the DynamicMessage key, and it sets no InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-mPulse-0000000", "0000000", "Plugins", "mPulse", "WithMessage", "mPulseUserException")]
        public static mPulseUserException WithMessage(string message) {
            return new mPulseUserException(message).AddMetadata<mPulseUserException>();
        }

        public static mPulseUserException WithMessage(string message, System.Exception exception) {
            return new mPulseUserException(message, exception).AddMetadata<mPulseUserException>();
        }

    }
}
