/*
 * Defines the Microsoft Dynamics CRM plugin's UserException subclass. Its constructors tag each
 * instance with the MicrosoftDynamicsCRM resource file, the Plugins group, the generic
 * DynamicMessage key and the code Plugins-MicrosoftDynamicsCRM-0000000. The WithMessage factories
 * wrap caller text, optionally keeping an inner exception, and return the result of AddMetadata so
 * the caller receives the concrete type.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MicrosoftDynamicsCRMUserException : UserException
    {
        public MicrosoftDynamicsCRMUserException()
        {
            base.ResourceFileName = "MicrosoftDynamicsCRM";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-0000000";
        }

        public MicrosoftDynamicsCRMUserException(string message) : base(message)
        {
            base.ResourceFileName = "MicrosoftDynamicsCRM";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base constructor; the four resource fields are then set
        /// exactly as in the other overloads, so only the message and cause differ.
        /// </summary>
        public MicrosoftDynamicsCRMUserException(string message, System.Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "MicrosoftDynamicsCRM";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-0000000";
        }

        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-0000000", "0000000", "Plugins", "MicrosoftDynamicsCRM", "WithMessage", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException WithMessage(string message)
        {
            return new MicrosoftDynamicsCRMUserException(message).AddMetadata<MicrosoftDynamicsCRMUserException>();
        }

        public static MicrosoftDynamicsCRMUserException WithMessage(string message, System.Exception exception)
        {
            // Used when the text is the caller's own but the original failure should stay
            // reachable through InnerException.
            return new MicrosoftDynamicsCRMUserException(message, exception).AddMetadata<MicrosoftDynamicsCRMUserException>();
        }
    }
}
