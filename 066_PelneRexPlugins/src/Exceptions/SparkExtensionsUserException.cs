/*
 * Defines the exception type shown to users for the SparkExtensions plugin group. All three
 * constructors assign the same resource file, group, DynamicMessage key and generic code. Only the
 * WithMessage factories exist here, so every message is caller-written text under that generic
 * code, with no resource lookup and no invariant copy.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class SparkExtensionsUserException : UserException {
        public SparkExtensionsUserException() {
            ResourceFileName = "SparkExtensions";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkExtensions-0000000";
        }
        public SparkExtensionsUserException(string message)
            : base(message) {
            ResourceFileName = "SparkExtensions";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkExtensions-0000000";
        }
        public SparkExtensionsUserException(string message, Exception inner)
            : base(message, inner) {
            ResourceFileName = "SparkExtensions";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkExtensions-0000000";
        }
        [ExceptionDisplay("Plugins-SparkExtensions-0000000","0000000","Plugins","SparkExtensions","WithMessage","SparkExtensionsUserException")]
        public static SparkExtensionsUserException WithMessage(string message)
        {
            // The message is taken as given, and AddMetadata is applied before the instance is
            // returned.
            return new SparkExtensionsUserException(message).AddMetadata<SparkExtensionsUserException>();
        }
        public static SparkExtensionsUserException WithMessage(string message, Exception exception)
        {
            // Hands the inner exception to the base constructor together with the text.
            return new SparkExtensionsUserException(message, exception).AddMetadata<SparkExtensionsUserException>();
        }
    }
}
