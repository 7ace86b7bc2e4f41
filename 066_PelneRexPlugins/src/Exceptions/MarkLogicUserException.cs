/*
 * Defines the MarkLogic plugin's user-facing exception, a UserException subclass whose
 * constructors tag every instance with the MarkLogic resource file, the Plugins group, the generic
 * DynamicMessage key and the catch-all code ending in 0000000. The WithMessage factories wrap a
 * caller's own text, optionally with an inner exception, and return the instance after passing it
 * through AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MarkLogicUserException : UserException
    {
        public MarkLogicUserException()
        {
            // These four assignments run after the base constructor, so they replace any values
            // the base gave these properties; the three constructors differ only in what they pass
            // to the base.
            base.ResourceFileName = "MarkLogic";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MarkLogic-0000000";
        }

        public MarkLogicUserException(string message) : base(message)
        {
            base.ResourceFileName = "MarkLogic";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MarkLogic-0000000";
        }

        public MarkLogicUserException(string message, System.Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "MarkLogic";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MarkLogic-0000000";
        }

        [ExceptionDisplay("Plugins-MarkLogic-0000000", "0000000", "Plugins", "MarkLogic", "WithMessage", "MarkLogicUserException")]
        public static MarkLogicUserException WithMessage(string message)
        {
            // The generic argument to AddMetadata keeps the returned value typed as
            // MarkLogicUserException rather than the base type.
            return new MarkLogicUserException(message).AddMetadata<MarkLogicUserException>();
        }

        public static MarkLogicUserException WithMessage(string message, System.Exception exception)
        {
            return new MarkLogicUserException(message, exception).AddMetadata<MarkLogicUserException>();
        }
    }
}
