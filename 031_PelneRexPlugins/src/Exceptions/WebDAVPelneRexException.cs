/*
 * Builds the errors raised by the WebDAV plugin. Every factory follows one sequence: it creates
 * the exception with the localized resource text, optionally formatted with its arguments, and
 * uses an object initializer to overwrite the constructor's generic DynamicMessage key and 0000000
 * code with its own. When the resource culture is not invariant, it repeats the lookup with the
 * invariant culture and stores the result in InvariantMessage. It then returns the instance
 * through AddMetadata. The status-code factories take two format arguments. The deserializing
 * factory takes none. The connector factory takes only an inner exception.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class WebDAVPelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor sets the same four values, so an instance created without a factory
        /// always reports the generic WebDAV code and key.
        /// </summary>
        public WebDAVPelneRexException()
        {
            ResourceFileName = "WebDAV";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-WebDAV-0000000";
        }

        public WebDAVPelneRexException(string message) : base(message)
        {
            ResourceFileName = "WebDAV";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-WebDAV-0000000";
        }

        public WebDAVPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "WebDAV";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-WebDAV-0000000";
        }

        [ExceptionDisplay("Plugins-WebDAV-0000000", "0000000", "Plugins", "WebDAV", "WithMessage", "WebDAVPelneRexException")]
        public static new WebDAVPelneRexException WithMessage(string message) => new WebDAVPelneRexException(message).AddMetadata<WebDAVPelneRexException>();

        /// <summary>
        /// Unlike the one-argument form, this overload has no ExceptionDisplay attribute. Both
        /// overloads return the derived type rather than the base one.
        /// </summary>
        public new static WebDAVPelneRexException WithMessage(string message, Exception exception) => new WebDAVPelneRexException(message, exception).AddMetadata<WebDAVPelneRexException>();

        [ExceptionDisplay("Plugins-WebDAV-EC72FDF1", "EC72FDF1", "Plugins", "WebDAV", "FailedCreatingFolderStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedCreatingFolderStatusCode(object arg0, object arg1)
        {
            // The same arg0 and arg1 fill the {0} and {1} slots of the localized template in
            // order. For example, a folder name and 405 are substituted as text, and a null
            // argument becomes empty text. A template that names {2} makes string.Format throw
            // FormatException.
            WebDAVPelneRexException result = new WebDAVPelneRexException(string.Format(PelneRexExceptions.WebDAV.FailedCreatingFolderStatusCode, arg0, arg1))
            {
                ExceptionCode = "Plugins-WebDAV-EC72FDF1",
                ResourceKey = "FailedCreatingFolderStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };
            // The check reads the culture of the resource class, not the thread's UI culture. When
            // that culture is invariant, the localized message already is the invariant one, so
            // InvariantMessage is left unset.
            if (!PelneRexExceptions.WebDAV.Culture.IsInvariantUICulture())
            {
                // The template is looked up with the invariant culture, but arg0 and arg1 are
                // formatted with the thread's current culture, because no format provider is
                // passed to string.Format. If GetString finds no entry and returns null,
                // string.Format throws ArgumentNullException.
                result.InvariantMessage = string.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedCreatingFolderStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// Uses the same two-argument pattern as the folder factory, with its own code and resource
        /// key. Both the localized and the invariant templates receive arg0 and arg1 in that order.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-180D41DB", "180D41DB", "Plugins", "WebDAV", "FailedDeletingItemStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedDeletingItemStatusCode(object arg0, object arg1)
        {
            WebDAVPelneRexException result = new WebDAVPelneRexException(string.Format(PelneRexExceptions.WebDAV.FailedDeletingItemStatusCode, arg0, arg1))
            {
                ExceptionCode = "Plugins-WebDAV-180D41DB",
                ResourceKey = "FailedDeletingItemStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.WebDAV.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedDeletingItemStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// Takes no arguments, so both the localized and the invariant lookups use the resource
        /// text unchanged, with no string.Format step that could fail on placeholders.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-9FFA2D7D", "9FFA2D7D", "Plugins", "WebDAV", "FailedDeserializingDataReturnedFromServer", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedDeserializingDataReturnedFromServer()
        {
            WebDAVPelneRexException result = new WebDAVPelneRexException(PelneRexExceptions.WebDAV.FailedDeserializingDataReturnedFromServer)
            {
                ExceptionCode = "Plugins-WebDAV-9FFA2D7D",
                ResourceKey = "FailedDeserializingDataReturnedFromServer",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.WebDAV.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedDeserializingDataReturnedFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// Uses the two-argument pattern again. Only the code and the resource key distinguish this
        /// error from the other status-code factories.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-E043CE4B", "E043CE4B", "Plugins", "WebDAV", "FailedRetrievingFileStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedRetrievingFileStatusCode(object arg0, object arg1)
        {
            WebDAVPelneRexException result = new WebDAVPelneRexException(string.Format(PelneRexExceptions.WebDAV.FailedRetrievingFileStatusCode, arg0, arg1))
            {
                ExceptionCode = "Plugins-WebDAV-E043CE4B",
                ResourceKey = "FailedRetrievingFileStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.WebDAV.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedRetrievingFileStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// Uses the same two-argument pattern, keyed to FailedRetrievingItemFolderStatusCode and
        /// its own code.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-6821CC48", "6821CC48", "Plugins", "WebDAV", "FailedRetrievingItemFolderStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedRetrievingItemFolderStatusCode(object arg0, object arg1)
        {
            WebDAVPelneRexException result = new WebDAVPelneRexException(string.Format(PelneRexExceptions.WebDAV.FailedRetrievingItemFolderStatusCode, arg0, arg1))
            {
                ExceptionCode = "Plugins-WebDAV-6821CC48",
                ResourceKey = "FailedRetrievingItemFolderStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.WebDAV.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedRetrievingItemFolderStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// Uses the same two-argument pattern, keyed to FailedRetrievingItemsInFolderStatusCode and
        /// its own code.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-2927BB94", "2927BB94", "Plugins", "WebDAV", "FailedRetrievingItemsInFolderStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedRetrievingItemsInFolderStatusCode(object arg0, object arg1)
        {
            WebDAVPelneRexException result = new WebDAVPelneRexException(string.Format(PelneRexExceptions.WebDAV.FailedRetrievingItemsInFolderStatusCode, arg0, arg1))
            {
                ExceptionCode = "Plugins-WebDAV-2927BB94",
                ResourceKey = "FailedRetrievingItemsInFolderStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.WebDAV.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedRetrievingItemsInFolderStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<WebDAVPelneRexException>();
        }

        [ExceptionDisplay("Plugins-WebDAV-945834F4", "945834F4", "Plugins", "WebDAV", "FailedToCreateANewWebDAVConnectorObject", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedToCreateANewWebDAVConnectorObject(Exception exception)
        {
            // The caught exception goes to the base constructor as InnerException, and the message
            // is the plain resource text with nothing formatted in. InvariantMessage comes only
            // from the resource entry, so it contains none of the inner exception's text.
            WebDAVPelneRexException result = new WebDAVPelneRexException(PelneRexExceptions.WebDAV.FailedToCreateANewWebDAVConnectorObject, exception)
            {
                ExceptionCode = "Plugins-WebDAV-945834F4",
                ResourceKey = "FailedToCreateANewWebDAVConnectorObject",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.WebDAV.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedToCreateANewWebDAVConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<WebDAVPelneRexException>();
        }

        /// <summary>
        /// This is the last two-argument factory. Like the others, it returns only after
        /// InvariantMessage is settled and AddMetadata has been applied.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAV-58FAE5EB", "58FAE5EB", "Plugins", "WebDAV", "FailedUploadingFileStatusCode", "WebDAVPelneRexException")]
        public static WebDAVPelneRexException FailedUploadingFileStatusCode(object arg0, object arg1)
        {
            WebDAVPelneRexException result = new WebDAVPelneRexException(string.Format(PelneRexExceptions.WebDAV.FailedUploadingFileStatusCode, arg0, arg1))
            {
                ExceptionCode = "Plugins-WebDAV-58FAE5EB",
                ResourceKey = "FailedUploadingFileStatusCode",
                ResourceFileName = "WebDAV",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.WebDAV.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.WebDAV.ResourceManager.GetString("FailedUploadingFileStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<WebDAVPelneRexException>();
        }
    }
}
