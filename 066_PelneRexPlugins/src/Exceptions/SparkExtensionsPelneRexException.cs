/*
 * Declares the exception type for the SparkExtensions plugin code. Its three constructors tag each
 * instance with the SparkExtensions file name, the Plugins group, the DynamicMessage key and the
 * generic code, and two WithMessage factories pass a new instance through AddMetadata. There are
 * no resource-backed factories, so each message is caller text.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class SparkExtensionsPelneRexException : PelneRexException
    {
        /// <summary>
        /// The base constructor runs first; these assignments replace its values.
        /// </summary>
        public SparkExtensionsPelneRexException()
        {
            ResourceFileName = "SparkExtensions";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkExtensions-0000000";
        }

        public SparkExtensionsPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "SparkExtensions";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkExtensions-0000000";
        }

        public SparkExtensionsPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "SparkExtensions";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkExtensions-0000000";
        }

        [ExceptionDisplay("Plugins-SparkExtensions-0000000", "0000000", "Plugins", "SparkExtensions", "WithMessage", "SparkExtensionsPelneRexException")]
        public static SparkExtensionsPelneRexException WithMessage(string message)
        {
            return new SparkExtensionsPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Attaches the cause; unlike the one-argument form, it has no ExceptionDisplay attribute.
        /// </summary>
        public static SparkExtensionsPelneRexException WithMessage(string message, Exception exception)
        {
            return new SparkExtensionsPelneRexException(message, exception).AddMetadata();
        }

    }
}
