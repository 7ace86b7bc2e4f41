/*
 * Builds UrbanAirship user exceptions that carry only caller-supplied text. Each is tagged with
 * the UrbanAirship file, the Plugins group, the DynamicMessage key and code
 * Plugins-UrbanAirship-0000000, then returned from WithMessage after AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class UrbanAirshipUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same tags, so no instance of this type carries another
        /// code.
        /// </summary>
        public UrbanAirshipUserException()
        {
            ResourceFileName = "UrbanAirship";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        public UrbanAirshipUserException(string message) : base(message)
        {
            ResourceFileName = "UrbanAirship";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        public UrbanAirshipUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "UrbanAirship";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-UrbanAirship-0000000", "0000000", "Plugins", "UrbanAirship", "WithMessage", "UrbanAirshipUserException")]
        public static UrbanAirshipUserException WithMessage(string message)
        {
            return new UrbanAirshipUserException(message).AddMetadata<UrbanAirshipUserException>();
        }

        /// <summary>
        /// Keeps exception as the inner exception. This overload has no ExceptionDisplay attribute.
        /// </summary>
        public static UrbanAirshipUserException WithMessage(string message, Exception exception)
        {
            return new UrbanAirshipUserException(message, exception).AddMetadata<UrbanAirshipUserException>();
        }
    }
}
