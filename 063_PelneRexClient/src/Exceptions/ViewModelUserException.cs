/*
 * Builds a user-facing exception whose constructors each stamp the same resource file, group, key
 * and error code, so every instance carries identical lookup values whatever message it holds.
 * Callers get one through the WithMessage factories, which construct it and return the result of
 * calling AddMetadata on it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public class ViewModelUserException : UserException
    {
        public ViewModelUserException()
        {
            ResourceFileName = "ViewModel";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ViewModel-0000000";
        }

        public ViewModelUserException(string message) : base(message)
        {
            ResourceFileName = "ViewModel";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ViewModel-0000000";
        }

        public ViewModelUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "ViewModel";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ViewModel-0000000";
        }

        /// <summary>
        /// The attribute's first, third and fourth arguments repeat the ExceptionCode,
        /// ResourceGroupName and ResourceFileName set above. Only this one-argument overload
        /// carries it.
        /// </summary>
        [ExceptionDisplay("Client-ViewModel-0000000", "0000000", "Client", "ViewModel", "WithMessage", "ViewModelUserException")]
        public static ViewModelUserException WithMessage(string message)
        {
            return new ViewModelUserException(message).AddMetadata();
        }

        public static ViewModelUserException WithMessage(string message, System.Exception exception)
        {
            return new ViewModelUserException(message, exception).AddMetadata();
        }
    }
}
