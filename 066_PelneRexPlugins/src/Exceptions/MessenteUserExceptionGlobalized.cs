/*
 * Adds Messente factories for two fixed, argument-free messages. Each factory reads its text from
 * the Messente resource class, builds the exception, replaces the generic code and key with its
 * own, keeps an invariant-culture copy of the text when the resource culture is not invariant, and
 * returns the instance after AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MessenteUserException
    {
        [ExceptionDisplay("Plugins-Messente-9A0B781C", "9A0B781C", "Plugins", "Messente", "MessageLengthExceeded", "MessenteUserException")]
        public static MessenteUserException MessageLengthExceeded()
        {
            var message = Globalization.UserExceptions.Messente.MessageLengthExceeded;
            var e = new MessenteUserException(message);
            // Replaces the 0000000 code and DynamicMessage key set by the constructor; these
            // values must match the first and fifth arguments of the attribute above.
            e.ExceptionCode = "Plugins-Messente-9A0B781C";
            e.ResourceKey = "MessageLengthExceeded";
            e.ResourceFileName = "Messente";
            e.ResourceGroupName = "Plugins";
            // InvariantMessage is only assigned here, so under an invariant resource culture it
            // keeps whatever value the constructor left.
            if (!Globalization.UserExceptions.Messente.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Messente.ResourceManager.GetString("MessageLengthExceeded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MessenteUserException>();
        }

        [ExceptionDisplay("Plugins-Messente-D33EE62C", "D33EE62C", "Plugins", "Messente", "SMSMessageFailedValidationCheck", "MessenteUserException")]
        public static MessenteUserException SMSMessageFailedValidationCheck()
        {
            // The text is read through the resource class's property, so it follows that class's
            // Culture setting.
            var message = Globalization.UserExceptions.Messente.SMSMessageFailedValidationCheck;
            var e = new MessenteUserException(message);
            e.ExceptionCode = "Plugins-Messente-D33EE62C";
            e.ResourceKey = "SMSMessageFailedValidationCheck";
            e.ResourceFileName = "Messente";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.Messente.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Messente.ResourceManager.GetString("SMSMessageFailedValidationCheck", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MessenteUserException>();
        }
    }
}
