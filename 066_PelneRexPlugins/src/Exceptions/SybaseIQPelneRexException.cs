/*
 * Builds SybaseIQ plugin exceptions that carry only caller-supplied text. The constructors fix the
 * "SybaseIQ" file, "Plugins" group, "DynamicMessage" key and "-0000000" code. The two WithMessage
 * factories add an optional inner exception and return the result of AddMetadata. No resource
 * lookup happens here, so this class never assigns InvariantMessage.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class SybaseIQPelneRexException : PelneRexException
    {
        public SybaseIQPelneRexException()
        {
            this.ResourceFileName = "SybaseIQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SybaseIQ-0000000";
        }

        public SybaseIQPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "SybaseIQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SybaseIQ-0000000";
        }

        public SybaseIQPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "SybaseIQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SybaseIQ-0000000";
        }

        /// <summary>
        /// Only this single-argument overload carries the ExceptionDisplay attribute, whose values
        /// repeat the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Plugins-SybaseIQ-0000000", "0000000", "Plugins", "SybaseIQ", "WithMessage", "SybaseIQPelneRexException")]
        public static SybaseIQPelneRexException WithMessage(string message)
        {
            return new SybaseIQPelneRexException(message)
                .AddMetadata();
        }
        public static SybaseIQPelneRexException WithMessage(string message, Exception exception)
        {
            return new SybaseIQPelneRexException(message, exception)
                .AddMetadata();
        }
    }
}
