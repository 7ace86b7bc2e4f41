/*
 * Gives customer-view admin page errors their own UserException type. Every instance reports
 * resource file CustomerViewAdminPage, group Client, key DynamicMessage and code
 * Client-CustomerViewAdminPage-0000000. WithMessage constructs the exception and hands it to
 * AddMetadata, and the caller receives that method's return value.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class CustomerViewAdminPageUserException : UserException
    {
        /// <summary>
        /// The parameterless overload still assigns all four identifiers, so an exception created
        /// without a message also reports this class's code.
        /// </summary>
        public CustomerViewAdminPageUserException() : base()
        {
            ResourceFileName = "CustomerViewAdminPage";
            ResourceGroupName = "Client";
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

        [ExceptionDisplay("Client-CustomerViewAdminPage-0000000", "0000000", "Client", "CustomerViewAdminPage", "WithMessage", "CustomerViewAdminPageUserException")]
        public static CustomerViewAdminPageUserException WithMessage(
            string message)
        {
            return new CustomerViewAdminPageUserException(
                 message)
                .AddMetadata<CustomerViewAdminPageUserException>();
        }

        /// <summary>
        /// Works like the single-argument factory but also passes the supplied exception to the
        /// constructor as the inner exception. Only the single-argument form carries the
        /// ExceptionDisplay attribute.
        /// </summary>
        public static CustomerViewAdminPageUserException WithMessage(
            string message,
            Exception exception)
        {
            return new CustomerViewAdminPageUserException(
                 message,
                 exception)
                .AddMetadata<CustomerViewAdminPageUserException>();
        }
    }
}
