/*
 * Builds the user exception that the Google Firebase plugin raises. There are no message-specific
 * factories here; every instance carries the generic DynamicMessage key and the 0000000 code from
 * its constructor. WithMessage builds one from caller text, with or without an inner exception,
 * and passes it through AddMetadata.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class GoogleFirebaseUserException : UserException
    {
        public GoogleFirebaseUserException()
        {
            ResourceFileName = "GoogleFirebase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }

        public GoogleFirebaseUserException(string message)
            : base(message)
        {
            ResourceFileName = "GoogleFirebase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }

        public GoogleFirebaseUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleFirebase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }


        /// <summary>
        /// ExceptionDisplay is on the single-argument overload only. Both overloads use the code
        /// and key set by the constructors, because nothing overwrites them.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleFirebase-0000000", "0000000", "Plugins", "GoogleFirebase", "WithMessage", "GoogleFirebaseUserException")]
        public static GoogleFirebaseUserException WithMessage(string message)
        {
            // The caller's text is used as given, and no invariant text is set because there is no
            // resource key to look up.
            return new GoogleFirebaseUserException(message).AddMetadata<GoogleFirebaseUserException>();
        }

        public static GoogleFirebaseUserException WithMessage(string message, Exception exception)
        {
            // The inner exception is passed to the constructor, so the original failure stays
            // attached to the returned instance.
            return new GoogleFirebaseUserException(message, exception).AddMetadata<GoogleFirebaseUserException>();
        }
    }
}
