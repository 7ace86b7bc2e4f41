/*
 * Defines the user exception for the dataflow snapshots admin page. Each constructor fixes the
 * Client group, the DataflowSnapshotsAdminPage file, the DynamicMessage key and the 0000000 code.
 * The WithMessage factories create an instance from caller text, optionally with an inner
 * exception, and return it after AddMetadata.
 */
using System;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class DataflowSnapshotsAdminPageUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// Even without a message, the instance carries the page's code and resource identifiers.
        /// </summary>
        public DataflowSnapshotsAdminPageUserException()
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

        /// <summary>
        /// The attribute arguments mirror the constructors' code, group and file, plus this
        /// factory's name and the class name.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DataflowSnapshotsAdminPage-0000000", "0000000", "Client", "DataflowSnapshotsAdminPage", "WithMessage", "DataflowSnapshotsAdminPageUserException")]
        public static DataflowSnapshotsAdminPageUserException WithMessage(string message)
        {
            return new DataflowSnapshotsAdminPageUserException(message).AddMetadata<DataflowSnapshotsAdminPageUserException>();
        }

        /// <summary>
        /// Gives the same code as the single-argument overload but also passes the caught exception
        /// to the (message, inner) constructor.
        /// </summary>
        public static DataflowSnapshotsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new DataflowSnapshotsAdminPageUserException(message, exception).AddMetadata<DataflowSnapshotsAdminPageUserException>();
        }
    }
}
