/*
 * Builds typed exceptions for a second plugin with the same shape as the other exception classes
 * here: fallback constructors, WithMessage for free-form text, and one static factory per resource
 * entry. Most factories take two values, which are formatted into {0} and {1} of a template from
 * PelneRexExceptions.WebDAV. In the templates shown, {0} follows Status Code and {1} comes after
 * the support text. Each factory sets its own code and key in an initializer and adds an
 * invariant-culture copy of the message when the resource Culture is not invariant. It then
 * returns the result of AddMetadata.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Only the factories set per-entry codes and call AddMetadata; instances from the constructors
    /// keep the fallback code ending in 0000000.
    /// </summary>
    public class WebDAVPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors set the same four fallback values, and the WithMessage attribute
        /// repeats the fallback code, so a change to it has to be made in all four places.
        /// </summary>
        public WebDAVPelneRexException() : base()
        {
            this.ResourceFileName = "WebDAV";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAV-0000000";
        }
        public WebDAVPelneRexException(string message) : base(message) 
        {
            this.ResourceFileName = "WebDAV";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAV-0000000";
        }
        
        /// <summary>
        /// Passes the cause to the base; among the resource-based factories,
        /// FailedToCreateANewWebDAVConnectorObject is the only one that uses this overload.
        /// </summary>
        public WebDAVPelneRexException(string message, System.Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = "WebDAV";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAV-0000000";
        }
        
        /// <summary>
        /// Dynamic Message: 
        /// {0}.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-0000000", "0000000", "Plugins", "WebDAV", "WithMessage", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException WithMessage(string message)
        {
            // No resource lookup happens: the caller's text becomes Message as given and no
            // InvariantMessage is produced.
            return (new WebDAVPelneRexException(message)).AddMetadata<WebDAVPelneRexException>();
        }
        /// <summary>
        /// Attaches the cause as InnerException while keeping the fallback code, for errors that
        /// have no dedicated resource entry.
        /// </summary>
        public static WebDAVPelneRexException WithMessage(string message, System.Exception exception)
        {
            return (new WebDAVPelneRexException(message, exception)).AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// FailedCreatingFolderStatusCode:
        /// Failed creating folder. Status Code: {0}, Contact support (0000002).
        ///  {1}
        ///
        /// Default:
        /// Failed creating folder. Status Code: {0}, Contact support (0000002).
        ///  {1}
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-EC72FDF1", "EC72FDF1", "Plugins", "WebDAV", "FailedCreatingFolderStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedCreatingFolderStatusCode(object arg0, object arg1)
        {
            // Both arguments go through String.Format. With the template above, arg0 = 405 and
            // arg1 = "Method Not Allowed" give Failed creating folder. Status Code: 405, Contact
            // support (0000002). followed by Method Not Allowed. Null values become empty strings.
            string message = System.String.Format(PelneRexExceptions.WebDAV.FailedCreatingFolderStatusCode, arg0, arg1);
            // The initializer overrides the constructor's DynamicMessage key and fallback code;
            // the code here matches the attribute's first argument, as it does in every factory in
            // this class.
            WebDAVPelneRexException exception = new WebDAVPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAV-EC72FDF1",
                ResourceKey = "FailedCreatingFolderStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };

            // The invariant copy is built only when the resource Culture is not invariant;
            // otherwise InvariantMessage is not assigned here.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAV.Culture))
            {
                // The same arg0 and arg1 go into the invariant template, so the status code and
                // detail appear identically in both texts.
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedCreatingFolderStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            // AddMetadata is called last, after InvariantMessage is set, so anything it reads from
            // the object already includes the invariant text.
            return exception.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// FailedDeletingItemStatusCode:
        /// Failed deleting item. Status Code: {0}, Contact support (0000015).
        ///  {1}
        ///
        /// Default:
        /// Failed deleting item. Status Code: {0}, Contact support (0000015).
        ///  {1}
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-180D41DB", "180D41DB", "Plugins", "WebDAV", "FailedDeletingItemStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedDeletingItemStatusCode(object arg0, object arg1)
        {
            // Uses its own template and key but the same two-argument format path as
            // FailedCreatingFolderStatusCode.
            string message = System.String.Format(PelneRexExceptions.WebDAV.FailedDeletingItemStatusCode, arg0, arg1);
            WebDAVPelneRexException exception = new WebDAVPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAV-180D41DB",
                ResourceKey = "FailedDeletingItemStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAV.Culture))
            {
                // The literal key must equal ResourceKey. If the key is absent from the invariant
                // resources, GetString returns null and String.Format throws
                // ArgumentNullException.
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedDeletingItemStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// FailedDeserializingDataReturnedFromServer:
        /// Failed deserializing data returned from server.
        /// Contact support (0000009).
        ///
        /// Default:
        /// Failed deserializing data returned from server.
        /// Contact support (0000009).
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-9FFA2D7D", "9FFA2D7D", "Plugins", "WebDAV", "FailedDeserializingDataReturnedFromServer", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedDeserializingDataReturnedFromServer()
        {
            // This template has no placeholders, so the resource string is used as is, the factory
            // takes no arguments, and no inner exception is passed to the constructor.
            string message = PelneRexExceptions.WebDAV.FailedDeserializingDataReturnedFromServer;
            WebDAVPelneRexException exception = new WebDAVPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAV-9FFA2D7D",
                ResourceKey = "FailedDeserializingDataReturnedFromServer",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAV.Culture))
            {
                // With no arguments, the invariant text is the raw resource string rather than a
                // format result.
                exception.InvariantMessage = PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedDeserializingDataReturnedFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// FailedRetrievingFileStatusCode:
        /// Failed retrieving file. Status Code: {0}, Contact support (0000016).
        ///  {1}
        ///
        /// Default:
        /// Failed retrieving file. Status Code: {0}, Contact support (0000016).
        ///  {1}
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-E043CE4B", "E043CE4B", "Plugins", "WebDAV", "FailedRetrievingFileStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedRetrievingFileStatusCode(object arg0, object arg1)
        {
            // arg0 and arg1 fill the file-retrieval template; for example, 404 and "Not Found"
            // give Status Code: 404 in the first sentence and Not Found after the support text.
            string message = System.String.Format(PelneRexExceptions.WebDAV.FailedRetrievingFileStatusCode, arg0, arg1);
            WebDAVPelneRexException exception = new WebDAVPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAV-E043CE4B",
                ResourceKey = "FailedRetrievingFileStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAV.Culture))
            {
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedRetrievingFileStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// FailedRetrievingItemFolderStatusCode:
        /// Failed retrieving item folder. Status Code: {0}, Contact support (0000018).
        ///  {1}
        ///
        /// Default:
        /// Failed retrieving item folder. Status Code: {0}, Contact support (0000018).
        ///  {1}
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-6821CC48", "6821CC48", "Plugins", "WebDAV", "FailedRetrievingItemFolderStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedRetrievingItemFolderStatusCode(object arg0, object arg1)
        {
            // ResourceKey, the resource property name and the GetString key all spell
            // FailedRetrievingItemFolderStatusCode and must change together.
            string message = System.String.Format(PelneRexExceptions.WebDAV.FailedRetrievingItemFolderStatusCode, arg0, arg1);
            WebDAVPelneRexException exception = new WebDAVPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAV-6821CC48",
                ResourceKey = "FailedRetrievingItemFolderStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAV.Culture))
            {
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedRetrievingItemFolderStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// FailedRetrievingItemsInFolderStatusCode:
        /// Failed retrieving items in folder. Status Code: {0}, Contact support (0000017).
        ///  {1}
        ///
        /// Default:
        /// Failed retrieving items in folder. Status Code: {0}, Contact support (0000017).
        ///  {1}
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-2927BB94", "2927BB94", "Plugins", "WebDAV", "FailedRetrievingItemsInFolderStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedRetrievingItemsInFolderStatusCode(object arg0, object arg1)
        {
            // Both slots must be supplied; a caller with a status code but no detail still passes
            // a value for arg1, and null formats as an empty string.
            string message = System.String.Format(PelneRexExceptions.WebDAV.FailedRetrievingItemsInFolderStatusCode, arg0, arg1);
            WebDAVPelneRexException exception = new WebDAVPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAV-2927BB94",
                ResourceKey = "FailedRetrievingItemsInFolderStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAV.Culture))
            {
                // The invariant format mirrors the localized one argument for argument.
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedRetrievingItemsInFolderStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// FailedToCreateANewWebDAVConnectorObject:
        /// Failed to create a new WebDAVConnector object.
        ///
        /// Default:
        /// Failed to create a new WebDAVConnector object.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-945834F4", "945834F4", "Plugins", "WebDAV", "FailedToCreateANewWebDAVConnectorObject", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedToCreateANewWebDAVConnectorObject(System.Exception exception)
        {
            // The parameter is named exception, so the new object is exception2. The template has
            // no placeholders, so the cause appears only as InnerException and not in the message
            // text.
            string message = PelneRexExceptions.WebDAV.FailedToCreateANewWebDAVConnectorObject;
            // The inner-exception constructor keeps the caught error and its stack trace reachable
            // from the new exception.
            WebDAVPelneRexException exception2 = new WebDAVPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-WebDAV-945834F4",
                ResourceKey = "FailedToCreateANewWebDAVConnectorObject",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAV.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedToCreateANewWebDAVConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception2.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// FailedUploadingFileStatusCode:
        /// Failed uploading file. Status Code: {0}, Contact support (0000019).
        ///  {1}
        ///
        /// Default:
        /// Failed uploading file. Status Code: {0}, Contact support (0000019).
        ///  {1}
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-58FAE5EB", "58FAE5EB", "Plugins", "WebDAV", "FailedUploadingFileStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedUploadingFileStatusCode(object arg0, object arg1)
        {
            // Formats the upload template; with arg0 = 507 and arg1 = "Insufficient Storage" the
            // message states Status Code: 507 and then the detail after the support text.
            string message = System.String.Format(PelneRexExceptions.WebDAV.FailedUploadingFileStatusCode, arg0, arg1);
            WebDAVPelneRexException exception = new WebDAVPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAV-58FAE5EB",
                ResourceKey = "FailedUploadingFileStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAV.Culture))
            {
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedUploadingFileStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            // Returns the AddMetadata result; nothing here throws, so the caller throws the
            // returned object.
            return exception.AddMetadata<WebDAVPelneRexException>();
        }
    }
}
