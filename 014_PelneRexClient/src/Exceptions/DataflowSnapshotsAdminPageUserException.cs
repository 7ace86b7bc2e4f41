/*
 * Supplies the UserException type for the dataflow snapshots admin page, offering only the generic
 * message path. Every constructor fixes file DataflowSnapshotsAdminPage, group Client, key
 * DynamicMessage and code Client-DataflowSnapshotsAdminPage-0000000. The WithMessage factories
 * wrap those constructors and return the instance from AddMetadata. The class has no named
 * resource-backed factories, so it never sets an invariant-culture message.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class DataflowSnapshotsAdminPageUserException : UserException
    {
        /// <summary>
        /// No constructor performs a resource lookup; the identifiers are plain literals.
        /// </summary>
        public DataflowSnapshotsAdminPageUserException() : base()
        {
            ResourceFileName = "DataflowSnapshotsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowSnapshotsAdminPage-0000000";
        }

        public DataflowSnapshotsAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "DataflowSnapshotsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowSnapshotsAdminPage-0000000";
        }

        public DataflowSnapshotsAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DataflowSnapshotsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowSnapshotsAdminPage-0000000";
        }

        [ExceptionDisplay("Client-DataflowSnapshotsAdminPage-0000000", "0000000", "Client", "DataflowSnapshotsAdminPage", "WithMessage", "DataflowSnapshotsAdminPageUserException")]
        public static DataflowSnapshotsAdminPageUserException WithMessage(
            string message)
        {
            return new DataflowSnapshotsAdminPageUserException(
                 message)
                .AddMetadata<DataflowSnapshotsAdminPageUserException>();
        }

        public static DataflowSnapshotsAdminPageUserException WithMessage(
            string message,
            Exception exception)
        {
            // Forwards the supplied exception to the two-argument constructor, so the identifiers
            // match those of the one-argument factory's result.
            return new DataflowSnapshotsAdminPageUserException(
                 message,
                 exception)
                .AddMetadata<DataflowSnapshotsAdminPageUserException>();
        }
    }
}
