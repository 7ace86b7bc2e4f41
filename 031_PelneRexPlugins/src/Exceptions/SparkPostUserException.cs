/*
 * Builds SparkPost user exceptions that carry only caller-supplied text. Each instance is tagged
 * with the SparkPost resource file, the Plugins group, the DynamicMessage key and code
 * Plugins-SparkPost-0000000. The WithMessage factories return it after AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class SparkPostUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same tags, so every instance from this type reports the
        /// zero code.
        /// </summary>
        public SparkPostUserException()
        {
            ResourceFileName = "SparkPost";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkPost-0000000";
        }

        public SparkPostUserException(string message) : base(message)
        {
            ResourceFileName = "SparkPost";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkPost-0000000";
        }

        public SparkPostUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "SparkPost";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkPost-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-SparkPost-0000000", "0000000", "Plugins", "SparkPost", "WithMessage", "SparkPostUserException")]
        public static SparkPostUserException WithMessage(string message)
        {
            return new SparkPostUserException(message).AddMetadata<SparkPostUserException>();
        }

        /// <summary>
        /// Keeps exception as the inner exception. This overload has no ExceptionDisplay attribute.
        /// </summary>
        public static SparkPostUserException WithMessage(string message, Exception exception)
        {
            return new SparkPostUserException(message, exception).AddMetadata<SparkPostUserException>();
        }
    }
}
