/*
 * Creates ClientAccess-domain exceptions that record resource file "ClientAccess", group "Shared",
 * a resource key and a code alongside the message. The constructors default to the DynamicMessage
 * key and the 0000000 code, and the WithMessage factories simply wrap them. UnableToParseVersion
 * instead formats its localized template with the supplied argument and sets its own key and code.
 * It adds an invariant-culture message when the resource culture is not invariant.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Represents an exception in the ClientAccess domain.
    /// </summary>
    public class ClientAccessException : PelneRexException
    {
        public ClientAccessException()
        {
            this.ResourceFileName = "ClientAccess";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientAccess-0000000";
        }

        public ClientAccessException(string message) : base(message)
        {
            this.ResourceFileName = "ClientAccess";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientAccess-0000000";
        }

        public ClientAccessException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "ClientAccess";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientAccess-0000000";
        }

        [ExceptionDisplay("Shared-ClientAccess-0000000", "0000000", "Shared", "ClientAccess", "WithMessage", "ClientAccessException")]
        public static ClientAccessException WithMessage(string message)
        {
            return new ClientAccessException(message).AddMetadata<ClientAccessException>();
        }

        /// <summary>
        /// Only this overload keeps a caught exception, passing it to the base constructor as the
        /// inner exception; unlike the single-argument form it carries no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static ClientAccessException WithMessage(string message, System.Exception exception)
        {
            return new ClientAccessException(message, exception).AddMetadata<ClientAccessException>();
        }

        [ExceptionDisplay("Shared-ClientAccess-114B9AB1", "114B9AB1", "Shared", "ClientAccess", "UnableToParseVersion", "ClientAccessException")]
        public static ClientAccessException UnableToParseVersion(object arg0)
        {
            // Because arg0 is an object, string.Format substitutes its string form wherever the
            // template places {0}; the initializer then replaces the constructor's generic key and
            // code with this method's own.
            ClientAccessException exception = new ClientAccessException(string.Format(PelneRexExceptions.ClientAccess.UnableToParseVersion, arg0))
            {
                ExceptionCode = "Shared-ClientAccess-114B9AB1",
                ResourceKey = "UnableToParseVersion",
                ResourceFileName = "ClientAccess",
                ResourceGroupName = "Shared"
            };

            // When the culture is already invariant, the template used above already came from
            // that culture, so the second lookup is skipped and InvariantMessage is not set here.
            if(!PelneRexExceptions.ClientAccess.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.ClientAccess.ResourceManager.GetString("UnableToParseVersion", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<ClientAccessException>();
        }
    }
}
