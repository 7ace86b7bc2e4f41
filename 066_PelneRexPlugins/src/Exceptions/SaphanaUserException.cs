/*
 * Defines the user-facing exception type for the Saphana plugin group, along with factories that
 * fill in its resource coordinates and code. The constructors give every instance a generic code
 * ending in 0000000 and the DynamicMessage key. WithMessage keeps those defaults for
 * caller-written text. The two named factories look up their text in UserExceptions.Saphana and
 * set a specific code and key. They add an invariant-culture copy only when the resource culture
 * is not invariant, and each path ends with AddMetadata.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class SaphanaUserException : UserException {
        public SaphanaUserException() {
            ResourceFileName = "Saphana";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Saphana-0000000";
        }
        public SaphanaUserException(string message)
            : base(message) {
            ResourceFileName = "Saphana";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Saphana-0000000";
        }
        public SaphanaUserException(string message, Exception inner)
            : base(message, inner) {
            ResourceFileName = "Saphana";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Saphana-0000000";
        }
        [ExceptionDisplay("Plugins-Saphana-0000000","0000000","Plugins","Saphana","WithMessage","SaphanaUserException")]
        public static SaphanaUserException WithMessage(string message)
        {
            // No resource lookup takes place here; the caller's string becomes the message as it
            // stands.
            return new SaphanaUserException(message).AddMetadata<SaphanaUserException>();
        }
        public static SaphanaUserException WithMessage(string message, Exception exception)
        {
            // The overload with a cause hands both the text and the inner exception to the base
            // constructor.
            return new SaphanaUserException(message, exception).AddMetadata<SaphanaUserException>();
        }
        [ExceptionDisplay("Plugins-Saphana-7F8482E","7F8482E","Plugins","Saphana","AttributeAggregateJoinNotFound","SaphanaUserException")]
        public static SaphanaUserException AttributeAggregateJoinNotFound() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Saphana.AttributeAggregateJoinNotFound;
            // The initializer sets code, key, file and group after the constructor has run,
            // replacing its generic values.
            var user = new SaphanaUserException(localized) { ExceptionCode = "Plugins-Saphana-7F8482E", ResourceKey = "AttributeAggregateJoinNotFound", ResourceFileName = "Saphana", ResourceGroupName = "Plugins" };
            // The invariant copy is looked up by the same key as the localized property, so
            // renaming that resource entry would have to change both places.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Saphana.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Saphana.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SaphanaUserException>();
        }
        [ExceptionDisplay("Plugins-Saphana-D563C17A","D563C17A","Plugins","Saphana","DatePartIsNotSupported","SaphanaUserException")]
        public static SaphanaUserException DatePartIsNotSupported() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Saphana.DatePartIsNotSupported;
            // Built the same way as AttributeAggregateJoinNotFound, with its own code and resource
            // key.
            var user = new SaphanaUserException(localized) { ExceptionCode = "Plugins-Saphana-D563C17A", ResourceKey = "DatePartIsNotSupported", ResourceFileName = "Saphana", ResourceGroupName = "Plugins" };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Saphana.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Saphana.ResourceManager.GetString("DatePartIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SaphanaUserException>();
        }
    }
}
