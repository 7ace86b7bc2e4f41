/*
 * Builds typed exceptions for one plugin, each carrying a code, a resource key, a resource file
 * name and a group name alongside its message. Every static factory follows the same path. It
 * reads a message template from the PelneRexExceptions.WebDAM resource class and fills any
 * placeholders with String.Format. It sets the identifying fields in an object initializer and
 * adds an InvariantMessage from the invariant resources when the resource Culture is not
 * invariant. It then returns the result of AddMetadata. The constructors only set fallback values,
 * and the factories overwrite them because an object initializer runs after the constructor body.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Instances built directly with a constructor keep the fallback code and the DynamicMessage
    /// key and skip AddMetadata; only the static factories assign a specific code and key.
    /// </summary>
    public class WebDAMPelneRexException : PelneRexException
    {
        /// <summary>
        /// Fallback identity shared by all three constructors: the DynamicMessage key and the code
        /// ending in 0000000, which is the same code the WithMessage attribute declares.
        /// </summary>
        public WebDAMPelneRexException() : base()
        {
            this.ResourceFileName = "WebDAM";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAM-0000000";
        }
        public WebDAMPelneRexException(string message) : base(message) 
        {
            this.ResourceFileName = "WebDAM";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAM-0000000";
        }
        
        /// <summary>
        /// Keeps the given exception as InnerException; both the two-argument WithMessage and the
        /// connector factory below rely on this overload to carry the original error.
        /// </summary>
        public WebDAMPelneRexException(string message, System.Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = "WebDAM";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-WebDAM-0000000";
        }
        
        /// <summary>
        /// Dynamic Message: 
        /// {0}.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAM-0000000", "0000000", "Plugins", "WebDAM", "WithMessage", "WebDAMPelneRexException")]
        public static WebDAMPelneRexException WithMessage(string message)
        {
            // Free-form text keeps the fallback code and DynamicMessage key from the constructor,
            // and no InvariantMessage is set because there is no resource key to look it up by.
            return (new WebDAMPelneRexException(message)).AddMetadata<WebDAMPelneRexException>();
        }
        /// <summary>
        /// Same as the one-argument form, but chains the caught exception as the inner exception;
        /// the ExceptionDisplay attribute sits only on the overload above.
        /// </summary>
        public static WebDAMPelneRexException WithMessage(string message, System.Exception exception)
        {
            return (new WebDAMPelneRexException(message, exception)).AddMetadata<WebDAMPelneRexException>();
        }

        /// <summary>
        /// AccessTokenCouldNotBeGenerated:
        /// Access token could not be generated.
        /// Contact WebDAM support (0000000).
        ///
        /// Default:
        /// Access token could not be generated.
        /// Contact WebDAM support (0000000).
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAM-595D4A63", "595D4A63", "Plugins", "WebDAM", "AccessTokenCouldNotBeGenerated", "WebDAMPelneRexException")]
        public static WebDAMPelneRexException AccessTokenCouldNotBeGenerated()
        {
            // The resource property of the same name has no placeholders, so its text is used as
            // is with no String.Format step.
            string message = PelneRexExceptions.WebDAM.AccessTokenCouldNotBeGenerated;
            // The initializer runs after the constructor body and replaces its fallback code and
            // DynamicMessage key. ResourceKey must match both the resource property name above and
            // the GetString key below, or the localized and invariant texts come from different
            // entries.
            WebDAMPelneRexException exception = new WebDAMPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAM-595D4A63",
                ResourceKey = "AccessTokenCouldNotBeGenerated",
                ResourceFileName = "WebDAM",
                ResourceGroupName = "Plugins",
            };

            // When the check reports an invariant culture, this step is skipped and
            // InvariantMessage keeps whatever value the base gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAM.Culture))
            {
                // GetString with the invariant culture argument uses the invariant resources.
                exception.InvariantMessage = PelneRexExceptions.WebDAM.ResourceManager.GetString("AccessTokenCouldNotBeGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Each factory returns through AddMetadata typed to this class, so the caller receives
            // a WebDAMPelneRexException to throw; the factory itself throws nothing.
            return exception.AddMetadata<WebDAMPelneRexException>();
        }

        /// <summary>
        /// CannotAddBlankMetadata:
        /// Cannot add blank metadata, please provide value(s) and try again.
        /// Contact WebDAM support (0000019).
        ///
        /// Default:
        /// Cannot add blank metadata, please provide value(s) and try again.
        /// Contact WebDAM support (0000019).
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAM-6AFA9097", "6AFA9097", "Plugins", "WebDAM", "CannotAddBlankMetadata", "WebDAMPelneRexException")]
        public static WebDAMPelneRexException CannotAddBlankMetadata()
        {
            // The attribute's first argument and the ExceptionCode set below are the same string,
            // as in every factory in this class; keep them in step when either changes.
            string message = PelneRexExceptions.WebDAM.CannotAddBlankMetadata;
            WebDAMPelneRexException exception = new WebDAMPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAM-6AFA9097",
                ResourceKey = "CannotAddBlankMetadata",
                ResourceFileName = "WebDAM",
                ResourceGroupName = "Plugins",
            };

            // The literal key duplicates ResourceKey, so renaming the resource entry means
            // updating the property access, ResourceKey, this key and the attribute together.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAM.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.WebDAM.ResourceManager.GetString("CannotAddBlankMetadata", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<WebDAMPelneRexException>();
        }

        /// <summary>
        /// FailedToCreateANewWedamConnectorObject:
        /// Failed to create a new wedam connector object.
        ///
        /// Default:
        /// Failed to create a new wedam connector object.
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAM-EB4A26E1", "EB4A26E1", "Plugins", "WebDAM", "FailedToCreateANewWedamConnectorObject", "WebDAMPelneRexException")]
        public static WebDAMPelneRexException FailedToCreateANewWedamConnectorObject(System.Exception exception)
        {
            // The parameter is already named exception, so the new object is exception2. The
            // parameter becomes InnerException, which keeps the caught error and its own stack
            // trace reachable.
            string message = PelneRexExceptions.WebDAM.FailedToCreateANewWedamConnectorObject;
            WebDAMPelneRexException exception2 = new WebDAMPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-WebDAM-EB4A26E1",
                ResourceKey = "FailedToCreateANewWedamConnectorObject",
                ResourceFileName = "WebDAM",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAM.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.WebDAM.ResourceManager.GetString("FailedToCreateANewWedamConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception2.AddMetadata<WebDAMPelneRexException>();
        }

        /// <summary>
        /// HttpRequestHasFailed:
        /// HTTP Request &apos;{0}&apos; has failed. Contact WebDAM support (0000027).
        ///
        /// Default:
        /// HTTP Request &apos;{0}&apos; has failed. Contact WebDAM support (0000027).
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAM-DA58D250", "DA58D250", "Plugins", "WebDAM", "HttpRequestHasFailed", "WebDAMPelneRexException")]
        public static WebDAMPelneRexException HttpRequestHasFailed(object arg0)
        {
            // Fills {0} in the localized template with arg0. With the template shown above and
            // arg0 "GET /folders", Message reads HTTP Request 'GET /folders' has failed, followed
            // by the support text. A null arg0 is formatted as an empty string.
            string message = System.String.Format(PelneRexExceptions.WebDAM.HttpRequestHasFailed, arg0);
            WebDAMPelneRexException exception = new WebDAMPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAM-DA58D250",
                ResourceKey = "HttpRequestHasFailed",
                ResourceFileName = "WebDAM",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAM.Culture))
            {
                // The invariant template gets the same arg0, so both texts carry the same value.
                // If GetString returned null for this key, String.Format would throw
                // ArgumentNullException instead of the factory returning.
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAM.ResourceManager.GetString("HttpRequestHasFailed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<WebDAMPelneRexException>();
        }

        /// <summary>
        /// RequestFailedReceivedHTTP:
        /// Request failed received HTTP {0}.
        /// Contact WebDAM support (0000009).
        ///
        /// Default:
        /// Request failed received HTTP {0}.
        /// Contact WebDAM support (0000009).
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAM-8515FA09", "8515FA09", "Plugins", "WebDAM", "RequestFailedReceivedHTTP", "WebDAMPelneRexException")]
        public static WebDAMPelneRexException RequestFailedReceivedHTTP(object arg0)
        {
            // arg0 is an object, so a status code can be passed directly; arg0 = 404 with the
            // template above yields Request failed received HTTP 404. followed by the support
            // line.
            string message = System.String.Format(PelneRexExceptions.WebDAM.RequestFailedReceivedHTTP, arg0);
            WebDAMPelneRexException exception = new WebDAMPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAM-8515FA09",
                ResourceKey = "RequestFailedReceivedHTTP",
                ResourceFileName = "WebDAM",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAM.Culture))
            {
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAM.ResourceManager.GetString("RequestFailedReceivedHTTP", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<WebDAMPelneRexException>();
        }

        /// <summary>
        /// RootFolderWithNameNotFound:
        /// Root Folder With Name: {0} not found.
        /// Contact WebDAM support (0000001).
        ///
        /// Default:
        /// Root Folder With Name: {0} not found.
        /// Contact WebDAM support (0000001).
        /// </summary>
        [ExceptionDisplay("Plugins-WebDAM-F6EB0E2E", "F6EB0E2E", "Plugins", "WebDAM", "RootFolderWithNameNotFound", "WebDAMPelneRexException")]
        public static WebDAMPelneRexException RootFolderWithNameNotFound(object arg0)
        {
            // arg0 lands in the {0} slot, so a root folder name of "Archive" gives Root Folder
            // With Name: Archive not found.
            string message = System.String.Format(PelneRexExceptions.WebDAM.RootFolderWithNameNotFound, arg0);
            WebDAMPelneRexException exception = new WebDAMPelneRexException(message)
            {
                ExceptionCode = "Plugins-WebDAM-F6EB0E2E",
                ResourceKey = "RootFolderWithNameNotFound",
                ResourceFileName = "WebDAM",
                ResourceGroupName = "Plugins",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.WebDAM.Culture))
            {
                exception.InvariantMessage = System.String.Format(PelneRexExceptions.WebDAM.ResourceManager.GetString("RootFolderWithNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // As with every factory here, the object reaches the caller only after AddMetadata,
            // and the call site is the one that throws it.
            return exception.AddMetadata<WebDAMPelneRexException>();
        }
    }
}
