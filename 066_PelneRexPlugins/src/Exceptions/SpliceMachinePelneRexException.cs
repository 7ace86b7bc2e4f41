/*
 * The exception type for the SpliceMachine plugin, built on PelneRexException. It has only the
 * three constructors and the two WithMessage factories. Every instance therefore keeps code
 * Plugins-SpliceMachine-0000000 and the "DynamicMessage" key, with text supplied by the caller.
 */
using PelneRex.Shared.Exceptions;
namespace PelneRex.Plugins.Exceptions
{
    using global::PelneRex.Shared;
    using global::PelneRex.Shared.Exceptions;
    using global::System;

    public class SpliceMachinePelneRexException : PelneRexException
    {
        public SpliceMachinePelneRexException()
        {
            ResourceFileName = "SpliceMachine";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            // No factory here overwrites these fields, so they are the final values for every
            // instance of this type.
            ExceptionCode = "Plugins-SpliceMachine-0000000";
        }

        public SpliceMachinePelneRexException(
            string message) : base(message)
        {
            ResourceFileName = "SpliceMachine";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SpliceMachine-0000000";
        }

        public SpliceMachinePelneRexException(
            string message,
            Exception inner) : base(message, inner)
        {
            ResourceFileName = "SpliceMachine";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SpliceMachine-0000000";
        }
        [ExceptionDisplay("Plugins-SpliceMachine-0000000", "0000000", "Plugins", "SpliceMachine", "WithMessage", "SpliceMachinePelneRexException")]
        public static SpliceMachinePelneRexException WithMessage(
            string message)
        {
            return new SpliceMachinePelneRexException(message).AddMetadata();
        }


        public static SpliceMachinePelneRexException WithMessage(
            string message,
            Exception exception)
        {
            // The given exception is passed to the base constructor as the inner exception, and
            // the result of AddMetadata is returned.
            return new SpliceMachinePelneRexException(message, exception).AddMetadata();
        }
    }
}
