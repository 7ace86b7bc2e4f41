/*
 * Defines the user-facing exception for the fulfillment state flows admin page. Next to the
 * message, it carries a resource file, group, key and exception code. All three constructors
 * assign the same four values, so every instance has the generic code ending in 0000000 and the
 * DynamicMessage key. There are no resource-backed factories, only the two WithMessage overloads,
 * and both pass the new instance through AddMetadata.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Client.Exceptions
{
    public class FulfillmentStateFlowsAdminPageUserException : UserException
    {
        public FulfillmentStateFlowsAdminPageUserException()
        {
            this.ResourceFileName = "FulfillmentStateFlowsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FulfillmentStateFlowsAdminPage-0000000";
        }

        public FulfillmentStateFlowsAdminPageUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "FulfillmentStateFlowsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FulfillmentStateFlowsAdminPage-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base constructor, and the four resource values are then
        /// set on top, exactly as in the other two constructors.
        /// </summary>
        public FulfillmentStateFlowsAdminPageUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "FulfillmentStateFlowsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FulfillmentStateFlowsAdminPage-0000000";
        }

        [ExceptionDisplay("Client-FulfillmentStateFlowsAdminPage-0000000", "0000000", "Client", "FulfillmentStateFlowsAdminPage", "WithMessage", "FulfillmentStateFlowsAdminPageUserException")]
        public static FulfillmentStateFlowsAdminPageUserException WithMessage(string message)
        {
            return new FulfillmentStateFlowsAdminPageUserException(message).AddMetadata<FulfillmentStateFlowsAdminPageUserException>();
        }

        /// <summary>
        /// This overload is the one to use when wrapping a caught exception; it has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static FulfillmentStateFlowsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new FulfillmentStateFlowsAdminPageUserException(message, exception).AddMetadata<FulfillmentStateFlowsAdminPageUserException>();
        }
    }
}
