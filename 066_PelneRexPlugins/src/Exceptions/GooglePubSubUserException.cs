/*
 * Builds the user exception that the Google Pub/Sub plugin raises. It has only the generic
 * factories, so every instance keeps the constructor defaults: the GooglePubSub resource file, the
 * DynamicMessage key and the 0000000 code. Callers supply the message text through WithMessage,
 * optionally with an inner exception, and receive the instance after AddMetadata.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class GooglePubSubUserException : UserException
    {
        public GooglePubSubUserException()
        {
            ResourceFileName = "GooglePubSub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GooglePubSub-0000000";
        }

        public GooglePubSubUserException(string message)
            : base(message)
        {
            ResourceFileName = "GooglePubSub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GooglePubSub-0000000";
        }

        public GooglePubSubUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GooglePubSub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GooglePubSub-0000000";
        }


        /// <summary>
        /// Only this overload carries ExceptionDisplay; its arguments repeat the defaults set in
        /// the constructors above.
        /// </summary>
        [ExceptionDisplay("Plugins-GooglePubSub-0000000", "0000000", "Plugins", "GooglePubSub", "WithMessage", "GooglePubSubUserException")]
        public static GooglePubSubUserException WithMessage(string message)
        {
            // No InvariantMessage is set, because the text comes from the caller and not from a
            // resource entry.
            return new GooglePubSubUserException(message).AddMetadata<GooglePubSubUserException>();
        }

        public static GooglePubSubUserException WithMessage(string message, Exception exception)
        {
            // The caller's exception becomes the InnerException, so the cause is kept with the
            // message.
            return new GooglePubSubUserException(message, exception).AddMetadata<GooglePubSubUserException>();
        }
    }
}
