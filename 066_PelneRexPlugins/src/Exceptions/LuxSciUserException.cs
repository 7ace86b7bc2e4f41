/*
 * Defines the LuxSci UserException, which sets group Plugins, file LuxSci, key DynamicMessage and
 * code Plugins-LuxSci-0000000 in every constructor. It has no named resource entries, so every
 * message is caller-supplied text passed through the two WithMessage factories or the
 * constructors.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Plugins.Exceptions
{
    public class LuxSciUserException : UserException
    {
        public LuxSciUserException()
            : base()
        {
            this.ResourceFileName = "LuxSci";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LuxSci-0000000";
        }

        public LuxSciUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "LuxSci";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LuxSci-0000000";
        }

        public LuxSciUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "LuxSci";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LuxSci-0000000";
        }

        [ExceptionDisplay("Plugins-LuxSci-0000000", "0000000", "Plugins", "LuxSci", "WithMessage", "LuxSciUserException")]
        public static LuxSciUserException WithMessage(string message)
        {
            // The factory returns the AddMetadata result rather than the bare instance, so every
            // instance made through it passes through that finishing step.
            return new LuxSciUserException(message).AddMetadata();
        }

        public static LuxSciUserException WithMessage(string message, Exception exception)
        {
            // This second overload forwards exception to the base constructor together with the
            // message, and it carries no ExceptionDisplay attribute.
            return new LuxSciUserException(message, exception).AddMetadata();
        }
    }
}
