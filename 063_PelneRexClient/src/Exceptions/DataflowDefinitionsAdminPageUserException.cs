/*
 * Defines the user exception raised for the dataflow definitions admin page. Every constructor
 * fixes the group to Client, the file to DataflowDefinitionsAdminPage, the key to DynamicMessage
 * and the code to its 0000000 variant. The WithMessage factories build an instance from caller
 * text, with or without an inner exception, and return it after AddMetadata.
 */
using System;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class DataflowDefinitionsAdminPageUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// The base type's parameterless constructor supplies the message here, but the four
        /// identifiers are still set, so even a bare instance reports the page's code.
        /// </summary>
        public DataflowDefinitionsAdminPageUserException()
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

        public DataflowDefinitionsAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DataflowDefinitionsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDefinitionsAdminPage-0000000";
        }

        /// <summary>
        /// Keep this attribute's code, file name and class name in step with the constructors
        /// whenever the class is renamed.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowDefinitionsAdminPage-0000000", "0000000", "Client", "DataflowDefinitionsAdminPage", "WithMessage", "DataflowDefinitionsAdminPageUserException")]
        public static DataflowDefinitionsAdminPageUserException WithMessage(string message)
        {
            return new DataflowDefinitionsAdminPageUserException(message).AddMetadata<DataflowDefinitionsAdminPageUserException>();
        }

        public static DataflowDefinitionsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new DataflowDefinitionsAdminPageUserException(message, exception).AddMetadata<DataflowDefinitionsAdminPageUserException>();
        }
    }
}
