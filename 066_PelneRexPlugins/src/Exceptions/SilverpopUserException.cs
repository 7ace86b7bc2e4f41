/*
 * Defines the exception type reported to users for the Silverpop plugin group. All three
 * constructors set the same resource file, group, DynamicMessage key and generic code. The class
 * has only the WithMessage factories, so every instance carries caller-written text under the
 * generic code and has no resource-backed message.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class SilverpopUserException : UserException {
        public SilverpopUserException() {
            ResourceFileName = "Silverpop";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Silverpop-0000000";
        }
        public SilverpopUserException(string message)
            : base(message) {
            ResourceFileName = "Silverpop";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Silverpop-0000000";
        }
        public SilverpopUserException(string message, Exception inner)
            : base(message, inner) {
            ResourceFileName = "Silverpop";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Silverpop-0000000";
        }
        [ExceptionDisplay("Plugins-Silverpop-0000000","0000000","Plugins","Silverpop","WithMessage","SilverpopUserException")]
        public static SilverpopUserException WithMessage(string message)
        {
            // The text is used as given, and AddMetadata is applied to the new instance before it
            // is returned.
            return new SilverpopUserException(message).AddMetadata<SilverpopUserException>();
        }
        public static SilverpopUserException WithMessage(string message, Exception exception)
        {
            // Passes the inner exception through to the base constructor along with the text.
            return new SilverpopUserException(message, exception).AddMetadata<SilverpopUserException>();
        }
    }
}
