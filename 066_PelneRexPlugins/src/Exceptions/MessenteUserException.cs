/*
 * Defines the Messente plugin's UserException subclass. Its constructors tag each instance with
 * the Messente resource file, the Plugins group, the DynamicMessage key and the code
 * Plugins-Messente-0000000. The WithMessage factories wrap caller text, with or without an inner
 * exception, and return the result of AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MessenteUserException : UserException
    {
        public MessenteUserException()
        {
            base.ResourceFileName = "Messente";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Messente-0000000";
        }

        public MessenteUserException(string message) : base(message)
        {
            // These run after base(message), so the message text comes from the caller while the
            // resource fields still hold the generic values.
            base.ResourceFileName = "Messente";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Messente-0000000";
        }

        public MessenteUserException(string message, System.Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "Messente";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Messente-0000000";
        }

        /// <summary>
        /// Only this one-argument overload carries an ExceptionDisplay attribute; the overload
        /// below produces the same code.
        /// </summary>
        [ExceptionDisplay("Plugins-Messente-0000000", "0000000", "Plugins", "Messente", "WithMessage", "MessenteUserException")]
        public static MessenteUserException WithMessage(string message)
        {
            return new MessenteUserException(message).AddMetadata<MessenteUserException>();
        }

        public static MessenteUserException WithMessage(string message, System.Exception exception)
        {
            return new MessenteUserException(message, exception).AddMetadata<MessenteUserException>();
        }
    }
}
