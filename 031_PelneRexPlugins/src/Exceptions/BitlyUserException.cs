/*
 * Defines a user exception with only free-text messages. The three constructors set resource file
 * "Bitly", group "Plugins", key "DynamicMessage" and code "Plugins-Bitly-0000000". The WithMessage
 * factories wrap a constructor call in AddMetadata.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    public class BitlyUserException : UserException
    {
        public BitlyUserException()
        {
            ResourceFileName = "Bitly";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Bitly-0000000";
        }
        
        public BitlyUserException(string message) : base(message)
        {
            ResourceFileName = "Bitly";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Bitly-0000000";
        }

        public BitlyUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Bitly";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Bitly-0000000";
        }

        [ExceptionDisplay("Plugins-Bitly-0000000", "0000000", "Plugins", "Bitly", "WithMessage", "BitlyUserException")]
        public static BitlyUserException WithMessage(string message)
        {
            return new BitlyUserException(message).AddMetadata();
        }

        /// <summary>
        /// This overload also keeps the given exception as InnerException; the attribute on the
        /// other overload is not repeated here.
        /// </summary>
        public static BitlyUserException WithMessage(string message, System.Exception exception)
        {
            return new BitlyUserException(message, exception).AddMetadata();
        }
    }
}
