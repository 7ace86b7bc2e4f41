/*
 * Creates the FTP plugin's exceptions, each tagged with a resource file, resource group, resource
 * key and exception code. All three constructors stamp the generic "DynamicMessage" key and the
 * all-zero code. The static factories either keep those defaults around a caller's text or load a
 * fixed localized message from the FTP resource class and replace the tags. Every factory returns
 * the result of AddMetadata on the new instance, so only instances built through a factory get
 * that call.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Resources;


    public class FTPPelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor sets the same four defaults, so an instance built any way carries the
        /// generic key and code until a factory overrides them.
        /// </summary>
        public FTPPelneRexException()
        {
            ResourceFileName = "FTP";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-FTP-0000000";
        }

        public FTPPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "FTP";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-FTP-0000000";
        }

        public FTPPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "FTP";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-FTP-0000000";
        }

        /// <summary>
        /// The caller's text becomes the message and the constructor defaults stay, so the code
        /// reads "Plugins-FTP-0000000".
        /// </summary>
        [ExceptionDisplay("Plugins-FTP-0000000", "0000000", "Plugins", "FTP", "WithMessage", "FTPPelneRexException")]
        public static FTPPelneRexException WithMessage(string message)
        {
            FTPPelneRexException pelneRexException = new FTPPelneRexException(message);
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Wraps the inner exception as well; unlike the one-argument overload it carries no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static FTPPelneRexException WithMessage(string message, Exception exception)
        {
            FTPPelneRexException pelneRexException = new FTPPelneRexException(message, exception);
            return pelneRexException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-FTP-8AC06E49", "8AC06E49", "Plugins", "FTP", "FailedToCreateANewFTPConnectorObject", "FTPPelneRexException")]
        public static FTPPelneRexException FailedToCreateANewFTPConnectorObject(Exception exception)
        {
            // The object initializer runs after the constructor body, so these values replace the
            // DynamicMessage key and zero code set there. The message is the resource property's
            // text for the resource class's current culture.
            FTPPelneRexException pelneRexException = new FTPPelneRexException(PelneRexExceptions.FTP.FailedToCreateANewFTPConnectorObject, exception)
            {
                ExceptionCode = "Plugins-FTP-8AC06E49",
                ResourceKey = "FailedToCreateANewFTPConnectorObject",
                ResourceFileName = "FTP",
                ResourceGroupName = "Plugins",
            };
            // Outside the invariant UI culture, the same key is also read with InvariantCulture,
            // so InvariantMessage holds a culture-neutral copy beside the localized message;
            // otherwise this step leaves InvariantMessage unset.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.FTP.Culture))
            {
                  pelneRexException.InvariantMessage = PelneRexExceptions.FTP.ResourceManager.GetString("FailedToCreateANewFTPConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelneRexException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-FTP-2042F725", "2042F725", "Plugins", "FTP", "FolderNotFound", "FTPPelneRexException")]
        public static FTPPelneRexException FolderNotFound()
        {
            // Takes no arguments and wraps no inner exception, so the message comes only from the
            // resource entry.
            FTPPelneRexException pelneRexException = new FTPPelneRexException(PelneRexExceptions.FTP.FolderNotFound)
            {
                ExceptionCode = "Plugins-FTP-2042F725",
                ResourceKey = "FolderNotFound",
                ResourceFileName = "FTP",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.FTP.Culture))
            {
                  pelneRexException.InvariantMessage = PelneRexExceptions.FTP.ResourceManager.GetString("FolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelneRexException.AddMetadata();
        }
    }
}
