/*
 * Defines the MobileConnect plugin's UserException subclass. Its constructors tag each instance
 * with the MobileConnect resource file, the Plugins group, the DynamicMessage key and the code
 * Plugins-MobileConnect-0000000. Its other partial declaration adds no members, so text is
 * supplied only through the WithMessage factories, which return the instance after AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MobileConnectUserException : UserException
    {
        public MobileConnectUserException()
        {
            // Setting the fields in each constructor means an instance built directly with new
            // still carries the generic code, even without going through WithMessage.
            base.ResourceFileName = "MobileConnect";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MobileConnect-0000000";
        }

        public MobileConnectUserException(string message) : base(message)
        {
            base.ResourceFileName = "MobileConnect";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MobileConnect-0000000";
        }

        public MobileConnectUserException(string message, System.Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "MobileConnect";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-MobileConnect-0000000";
        }

        [ExceptionDisplay("Plugins-MobileConnect-0000000", "0000000", "Plugins", "MobileConnect", "WithMessage", "MobileConnectUserException")]
        public static MobileConnectUserException WithMessage(string message)
        {
            return new MobileConnectUserException(message).AddMetadata<MobileConnectUserException>();
        }

        public static MobileConnectUserException WithMessage(string message, System.Exception exception)
        {
            // The caught exception becomes InnerException, while the code and key stay at the
            // generic values set by the constructor.
            return new MobileConnectUserException(message, exception).AddMetadata<MobileConnectUserException>();
        }
    }
}
