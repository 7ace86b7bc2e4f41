/*
 * Defines the UserException used by the dataflow definitions admin page. Construction always ends
 * with the four identifier properties set to DataflowDefinitionsAdminPage, Client, DynamicMessage
 * and Client-DataflowDefinitionsAdminPage-0000000. The two WithMessage factories reuse those
 * constructors and finish by calling AddMetadata.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class DataflowDefinitionsAdminPageUserException : UserException
    {
        public DataflowDefinitionsAdminPageUserException() : base()
        {
            ResourceFileName = "DataflowDefinitionsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDefinitionsAdminPage-0000000";
        }

        public DataflowDefinitionsAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "DataflowDefinitionsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDefinitionsAdminPage-0000000";
        }

        /// <summary>
        /// The identifiers are assigned in the body, so they apply whatever the base constructor
        /// did with the message and inner exception.
        /// </summary>
        public DataflowDefinitionsAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DataflowDefinitionsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDefinitionsAdminPage-0000000";
        }

        /// <summary>
        /// Only this one-argument factory carries the attribute, and its code argument matches the
        /// ExceptionCode set by the constructors.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDefinitionsAdminPage-0000000", "0000000", "Client", "DataflowDefinitionsAdminPage", "WithMessage", "DataflowDefinitionsAdminPageUserException")]
        public static DataflowDefinitionsAdminPageUserException WithMessage(
            string message)
        {
            return new DataflowDefinitionsAdminPageUserException(
                 message)
                .AddMetadata<DataflowDefinitionsAdminPageUserException>();
        }

        public static DataflowDefinitionsAdminPageUserException WithMessage(
            string message,
            Exception exception)
        {
            // The caller's exception becomes the inner argument of the two-argument constructor.
            // AddMetadata then runs on the new instance before it is returned.
            return new DataflowDefinitionsAdminPageUserException(
                 message,
                 exception)
                .AddMetadata<DataflowDefinitionsAdminPageUserException>();
        }
    }
}
