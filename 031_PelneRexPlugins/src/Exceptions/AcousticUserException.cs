/*
 * Defines the Acoustic plugin's user-facing error. All three constructors set the same resource
 * file, group, DynamicMessage key and Plugins-Acoustic-0000000 code, so every instance starts out
 * pointing at one generic resource entry, whatever message or inner exception it carries. The
 * WithMessage overloads hide the base ones with new, so callers get this type back. Each overload
 * passes the new instance to AddMetadata before returning it.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Unlike the other plugin errors here, this type derives from UserException rather than
    /// PelneRexException. It defines no factories of its own, only WithMessage.
    /// </summary>
    public class AcousticUserException : UserException
    {
        public AcousticUserException()
        {
            ResourceFileName = "Acoustic";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Acoustic-0000000";
        }

        public AcousticUserException(string message) : base(message)
        {
            ResourceFileName = "Acoustic";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Acoustic-0000000";
        }

        public AcousticUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Acoustic";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Acoustic-0000000";
        }

        /// <summary>
        /// Only this overload carries the ExceptionDisplay attribute. Its arguments repeat the
        /// code, its numeric suffix, the group, the file, the factory name and the type that the
        /// constructors set.
        /// </summary>
        [ExceptionDisplay("Plugins-Acoustic-0000000", "0000000", "Plugins", "Acoustic", "WithMessage", "AcousticUserException")]
        public static new AcousticUserException WithMessage(string message) => new AcousticUserException(message).AddMetadata<AcousticUserException>();

        public new static AcousticUserException WithMessage(string message, Exception exception) => new AcousticUserException(message, exception).AddMetadata<AcousticUserException>();
    }
}
