/*
 * Gives the customer view admin page its own user exception type. Each of the three constructors
 * sets the resource group to Client and the resource file to CustomerViewAdminPage. The
 * WithMessage factories are the entry points: they wrap caller text, optionally with an inner
 * exception, and return whatever AddMetadata gives back.
 */
using System;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class CustomerViewAdminPageUserException : Shared.Exceptions.UserException
    {
        public CustomerViewAdminPageUserException()
        {
            ResourceFileName = "CustomerViewAdminPage";
            ResourceGroupName = "Client";
            // DynamicMessage is the key used when the text comes from the caller rather than from
            // a named resource entry; it pairs with the code ending in 0000000.
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CustomerViewAdminPage-0000000";
        }

        public CustomerViewAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "CustomerViewAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CustomerViewAdminPage-0000000";
        }

        public CustomerViewAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "CustomerViewAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CustomerViewAdminPage-0000000";
        }

        /// <summary>
        /// The attribute repeats the full code, its suffix, the group, the file, the factory name
        /// and the class name, and these must stay equal to the constructors' values.
        /// </summary>
        [Shared.ExceptionDisplay("Client-CustomerViewAdminPage-0000000", "0000000", "Client", "CustomerViewAdminPage", "WithMessage", "CustomerViewAdminPageUserException")]
        public static CustomerViewAdminPageUserException WithMessage(string message)
        {
            return new CustomerViewAdminPageUserException(message).AddMetadata<CustomerViewAdminPageUserException>();
        }

        public static CustomerViewAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new CustomerViewAdminPageUserException(message, exception).AddMetadata<CustomerViewAdminPageUserException>();
        }
    }
}
