/*
 * Builds FTP-plugin exceptions that carry a code and a resource location (group "Plugins", file
 * "FTP", key) alongside their message. The constructors stamp the generic "DynamicMessage" key and
 * the all-zero code, and WithMessage keeps those defaults for caller-supplied text. Each named
 * factory instead reads its localized text from PelneRexExceptions.FTP and overwrites the key and
 * code. When that resource's culture is not invariant, it also stores the invariant-culture text
 * in InvariantMessage. Every factory returns the result of AddMetadata rather than the bare
 * instance.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class FTPPelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor assigns the same four defaults after the base constructor runs, so an
        /// exception built through any overload reports the dynamic-message key until a factory
        /// replaces it.
        /// </summary>
        public FTPPelneRexException()
        {
            ResourceFileName = "FTP";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-FTP-0000000";
        }

        public FTPPelneRexException(String message)
            : base(message)
        {
            ResourceFileName = "FTP";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-FTP-0000000";
        }

        public FTPPelneRexException(String message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "FTP";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-FTP-0000000";
        }

        /// <summary>
        /// The attribute's code argument matches the one the constructors set, joined as
        /// group-file-number: "Plugins" + "FTP" + "0000000" gives "Plugins-FTP-0000000".
        /// </summary>
        [ExceptionDisplay("Plugins-FTP-0000000", "0000000", "Plugins", "FTP", nameof(WithMessage), "FTPPelneRexException")]
        public static FTPPelneRexException WithMessage(string message)
        {
            var ex = new FTPPelneRexException(message);

            return ex.AddMetadata();
        }

        public static FTPPelneRexException WithMessage(string message, Exception exception)
        {
            var ex = new FTPPelneRexException(message, exception);

            return ex.AddMetadata();
        }

        /// <summary>
        /// An error message indicating that a new FTP connector object cannot be created.
        /// </summary>
        [ExceptionDisplay("Plugins-FTP-8AC06E49", "8AC06E49", "Plugins", "FTP", "FailedToCreateANewFTPConnectorObject", "FTPPelneRexException")]
        public static FTPPelneRexException FailedToCreateANewFTPConnectorObject(Exception exception)
        {
            var localized_message = PelneRexExceptions.FTP.FailedToCreateANewFTPConnectorObject;

            // The object initializer runs after the constructor, so these values replace the
            // DynamicMessage defaults. ResourceFileName and ResourceGroupName are set again to the
            // same values the constructor already gave them.
            var exceptionToReturn = new FTPPelneRexException(localized_message, exception)
            {
                ExceptionCode = "Plugins-FTP-8AC06E49",
                ResourceKey = "FailedToCreateANewFTPConnectorObject",
                ResourceFileName = "FTP",
                ResourceGroupName = "Plugins"
            };
            // InvariantMessage is filled only when the resource culture is not invariant. Under
            // the invariant culture, the localized message already is the invariant text.
            if (!PelneRexExceptions.FTP.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = PelneRexExceptions.FTP.ResourceManager.GetString("FailedToCreateANewFTPConnectorObject", CultureInfo.InvariantCulture);
            }

            return exceptionToReturn.AddMetadata();
        }

        /// <summary>
        /// An error message indicating that folder is not found.
        /// </summary>
        [ExceptionDisplay("Plugins-FTP-2042F725", "2042F725", "Plugins", "FTP", "FolderNotFound", "FTPPelneRexException")]
        public static FTPPelneRexException FolderNotFound()
        {
            var localized_message = PelneRexExceptions.FTP.FolderNotFound;

            // Unlike the connector factory, this one has no inner exception to wrap.
            var exceptionToReturn = new FTPPelneRexException(localized_message)
            {
                ExceptionCode = "Plugins-FTP-2042F725",
                ResourceKey = "FolderNotFound",
                ResourceFileName = "FTP",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.FTP.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = PelneRexExceptions.FTP.ResourceManager.GetString("FolderNotFound", CultureInfo.InvariantCulture);
            }

            return exceptionToReturn.AddMetadata();
        }
    }
}
