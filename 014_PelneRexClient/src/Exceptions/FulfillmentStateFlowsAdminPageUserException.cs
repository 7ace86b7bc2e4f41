/*
 * Defines the user exception for the fulfillment state flows admin page, which has no fixed
 * messages. Its constructors assign the FulfillmentStateFlowsAdminPage resource file, the Client
 * group, the DynamicMessage key and the 0000000 code. The WithMessage factories wrap caller text,
 * with or without an inner exception, and return it via AddMetadata.
 */
using System;

using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class FulfillmentStateFlowsAdminPageUserException : UserException
    {
        public FulfillmentStateFlowsAdminPageUserException() : base()
        {
            ResourceFileName = "FulfillmentStateFlowsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FulfillmentStateFlowsAdminPage-0000000";
        }

        public FulfillmentStateFlowsAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "FulfillmentStateFlowsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FulfillmentStateFlowsAdminPage-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base constructor unchanged, and these defaults are
        /// assigned after the base constructor has run.
        /// </summary>
        public FulfillmentStateFlowsAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "FulfillmentStateFlowsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FulfillmentStateFlowsAdminPage-0000000";
        }

        [ExceptionDisplay("Client-FulfillmentStateFlowsAdminPage-0000000", "0000000", "Client", "FulfillmentStateFlowsAdminPage", "WithMessage", "FulfillmentStateFlowsAdminPageUserException")]
        public static FulfillmentStateFlowsAdminPageUserException WithMessage(string message)
        {
            return (new FulfillmentStateFlowsAdminPageUserException(message)).AddMetadata();
        }

        /// <summary>
        /// Unlike the one-argument overload, this overload has no ExceptionDisplay attribute,
        /// though it produces the same code.
        /// </summary>
        public static FulfillmentStateFlowsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return (new FulfillmentStateFlowsAdminPageUserException(message, exception)).AddMetadata();
        }
    }
}
