/*
 * Defines the user exception for the FTP locations admin page, which carries only text supplied by
 * the caller. Each constructor assigns the same resource file, group and DynamicMessage key, plus
 * the generic code ending in 0000000. The static WithMessage factories build an instance and
 * return it through AddMetadata.
 */
using System;

using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class FTPLocationsAdminPageUserException : UserException
    {
        /// <summary>
        /// All three constructors set identical defaults, so a renamed resource or changed code has
        /// to be edited in every one of them to stay consistent.
        /// </summary>
        public FTPLocationsAdminPageUserException() : base()
        {
            ResourceFileName = "FTPLocationsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FTPLocationsAdminPage-0000000";
        }

        public FTPLocationsAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "FTPLocationsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FTPLocationsAdminPage-0000000";
        }

        public FTPLocationsAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "FTPLocationsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FTPLocationsAdminPage-0000000";
        }

        [ExceptionDisplay("Client-FTPLocationsAdminPage-0000000", "0000000", "Client", "FTPLocationsAdminPage", "WithMessage", "FTPLocationsAdminPageUserException")]
        public static FTPLocationsAdminPageUserException WithMessage(string message)
        {
            // The factory returns whatever AddMetadata yields for the new instance, not the bare
            // constructed object.
            return (new FTPLocationsAdminPageUserException(message)).AddMetadata();
        }

        public static FTPLocationsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return (new FTPLocationsAdminPageUserException(message, exception)).AddMetadata();
        }
    }
}
