/*
 * Defines the exception type for the Quora plugin. No factory here sets a specific code, so every
 * instance carries the key DynamicMessage and the code Plugins-Quora-0000000. The caller supplies
 * the message text, optionally with an inner exception, and each factory returns the result of
 * AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class QuoraPelneRexException : PelneRexException
    {
        public QuoraPelneRexException()
        {
            this.ResourceFileName = "Quora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Quora-0000000";
        }

        public QuoraPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Quora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Quora-0000000";
        }

        public QuoraPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Quora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Quora-0000000";
        }

        /// <summary>
        /// The attribute arguments repeat the code, its suffix, the group, the file, the method
        /// name and the type name. They must be kept in step with the values the constructors set.
        /// </summary>
        [ExceptionDisplay("Plugins-Quora-0000000", "0000000", "Plugins", "Quora", "WithMessage", "QuoraPelneRexException")]
        public static QuoraPelneRexException WithMessage(string message)
        {
            return new QuoraPelneRexException(message).AddMetadata();
        }

        public static QuoraPelneRexException WithMessage(string message, Exception exception)
        {
            return new QuoraPelneRexException(message, exception).AddMetadata();
        }
    }
}
