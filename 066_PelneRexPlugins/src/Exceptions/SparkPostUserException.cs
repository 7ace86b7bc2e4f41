/*
 * Defines the exception type reported to users for the SparkPost plugin group. Each constructor
 * sets the resource file, group, DynamicMessage key and generic code. Instances come only from the
 * WithMessage factories, which wrap caller-written text and apply AddMetadata without any resource
 * lookup.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class SparkPostUserException : UserException {
        public SparkPostUserException() {
            ResourceFileName = "SparkPost";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkPost-0000000";
        }
        public SparkPostUserException(string message)
            : base(message) {
            ResourceFileName = "SparkPost";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkPost-0000000";
        }
        public SparkPostUserException(string message, Exception inner)
            : base(message, inner) {
            ResourceFileName = "SparkPost";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkPost-0000000";
        }
        [ExceptionDisplay("Plugins-SparkPost-0000000","0000000","Plugins","SparkPost","WithMessage","SparkPostUserException")]
        public static SparkPostUserException WithMessage(string message)
        {
            // The caller's string becomes the message unchanged, under the generic code.
            return new SparkPostUserException(message).AddMetadata<SparkPostUserException>();
        }
        public static SparkPostUserException WithMessage(string message, Exception exception)
        {
            // Also passes the causing exception to the base constructor; it has no
            // ExceptionDisplay attribute.
            return new SparkPostUserException(message, exception).AddMetadata<SparkPostUserException>();
        }
    }
}
