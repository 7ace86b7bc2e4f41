/*
 * Defines the mPulse plugin's user exception, with resource file "mPulse", group "Plugins", the
 * default key "DynamicMessage" and the code "Plugins-mPulse-0000000". It offers only constructors
 * and two WithMessage factories, so every instance carries caller-supplied text rather than a
 * resource lookup.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class mPulseUserException : UserException
    {
        public mPulseUserException()
        {
            ResourceFileName = "mPulse";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-mPulse-0000000";
        }
        
        public mPulseUserException(string message) : base(message)
        {
            ResourceFileName = "mPulse";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-mPulse-0000000";
        }
        
        public mPulseUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "mPulse";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-mPulse-0000000";
        }
        
        /// <summary>
        /// Wraps the given text and returns it through AddMetadata. The key and code keep the
        /// constructor defaults shown in the attribute.
        /// </summary>
        [ExceptionDisplay("Plugins-mPulse-0000000", "0000000", "Plugins", "mPulse", "WithMessage", "mPulseUserException")] public static mPulseUserException WithMessage(string message) => new mPulseUserException(message).AddMetadata<mPulseUserException>();

        public static mPulseUserException WithMessage(string message, Exception exception) => new mPulseUserException(message, exception).AddMetadata<mPulseUserException>();
    }
}
