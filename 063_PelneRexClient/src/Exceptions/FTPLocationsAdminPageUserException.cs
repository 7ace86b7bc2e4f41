/*
 * Defines the user-facing exception for the FTP locations admin page. Alongside the message and
 * inner exception, it carries a resource file, a resource group, a resource key and an exception
 * code. Each constructor sets the same four values, so every instance gets the generic code ending
 * in 0000000 and the DynamicMessage key. The two WithMessage factories build an instance and
 * return the result of AddMetadata on it.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Client.Exceptions
{
    public class FTPLocationsAdminPageUserException : UserException
    {
        /// <summary>
        /// The four assignments are repeated in each constructor instead of being chained, so
        /// renaming the code or a resource name means editing all three constructors.
        /// </summary>
        public FTPLocationsAdminPageUserException()
        {
            this.ResourceFileName = "FTPLocationsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FTPLocationsAdminPage-0000000";
        }

        public FTPLocationsAdminPageUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "FTPLocationsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FTPLocationsAdminPage-0000000";
        }

        public FTPLocationsAdminPageUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "FTPLocationsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FTPLocationsAdminPage-0000000";
        }

        [ExceptionDisplay("Client-FTPLocationsAdminPage-0000000", "0000000", "Client", "FTPLocationsAdminPage", "WithMessage", "FTPLocationsAdminPageUserException")]
        public static FTPLocationsAdminPageUserException WithMessage(string message)
        {
            return new FTPLocationsAdminPageUserException(message).AddMetadata<FTPLocationsAdminPageUserException>();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute, unlike the single-argument WithMessage
        /// above.
        /// </summary>
        public static FTPLocationsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new FTPLocationsAdminPageUserException(message, exception).AddMetadata<FTPLocationsAdminPageUserException>();
        }
    }
}
