/*
 * Defines the exception type for the Responsys plugin and a factory method for each of its known
 * errors. Each factory takes its message text from the Responsys resource class and stamps the
 * instance with an error code, resource key, resource file and resource group. When the resource
 * class is not set to the invariant UI culture, the factory also stores the neutral-language text
 * in InvariantMessage. It then hands the instance to AddMetadata and returns the result. The
 * constructors fall back to the generic code ending in 0000000 with the DynamicMessage key, and
 * every factory later overwrites those values.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Represents an exception that carries a Plugins-Responsys error code.
    /// </summary>
    public class ResponsysPelneRexException : PelneRexException
    {
        /// <summary>
        /// Constructs a new instance of the ResponsysPelneRexException type.
        /// </summary>
        public ResponsysPelneRexException()
        {
            // The parameterless constructor sets these values after the base constructor has run,
            // so they replace whatever PelneRexException assigned. The result carries the generic
            // catch-all code rather than a specific error.
            ResourceFileName = "Responsys";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Responsys-0000000";
        }

        /// <summary>
        /// Constructs a new instance of the ResponsysPelneRexException type.
        /// </summary>
        /// <param name="message">The error message.</param>
        public ResponsysPelneRexException(string message) : base(message)
        {
            // Passes the caller's raw text straight to the base type. No resource lookup happens
            // here, so Message is exactly the string given, and the identifying fields get the
            // same generic values as the parameterless constructor.
            ResourceFileName = "Responsys";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Responsys-0000000";
        }

        /// <summary>
        /// Constructs a new instance of the ResponsysPelneRexException type.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The underlying exception.</param>
        public ResponsysPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            // Forwards both the text and the cause to the base constructor, so the cause is kept
            // as InnerException for logging and unwrapping, while the code stays the generic one.
            ResourceFileName = "Responsys";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Responsys-0000000";
        }

        /// <summary>
        /// Create the correct exception for the given message.
        /// </summary>
		[ExceptionDisplay("Plugins-Responsys-0000000", "0000000", "Plugins", "Responsys", "WithMessage", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException WithMessage(string message)
        {
            // Used for errors that have no dedicated resource entry. The instance keeps the
            // DynamicMessage key and the generic code, and the attribute above lists that same
            // code for this method.
            return new ResponsysPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Create the correct exception for the given message.
        /// </summary>
        public static ResponsysPelneRexException WithMessage(
            string message,
            System.Exception exception)
        {
            // Same as the single-argument form, but it chains the given exception as the cause.
            // This overload has no ExceptionDisplay attribute, so anything that lists display
            // entries from those attributes sees only the other overload.
            return new ResponsysPelneRexException(
                message,
                exception).AddMetadata();
        }

        /// <summary>
        /// Responsys API call was not authorized
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-C99A62CD", "C99A62CD", "Plugins", "Responsys", "APICallWasNotAuthorized", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException APICallWasNotAuthorized()
        {
            // Reading the property on the generated resource class gives the text for that class's
            // current Culture, and that text becomes Message. The switch to a specific code and
            // key only happens in the lines that follow.
            var __exception = new ResponsysPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.APICallWasNotAuthorized);
            // The code follows the pattern ResourceGroupName-ResourceFileName-suffix, here
            // Plugins, Responsys and C99A62CD. It must match the first argument of the
            // ExceptionDisplay attribute above the method, so change both together.
            __exception.ExceptionCode = "Plugins-Responsys-C99A62CD";
            // The key equals the method name and the name passed to GetString below. Renaming one
            // without the others makes the stored key point at a different resource entry than the
            // one the message came from.
            __exception.ResourceKey = "APICallWasNotAuthorized";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            // The check uses the same Culture that produced Message. Only when that culture is a
            // localized one does the extra invariant lookup run, so a second copy is kept only
            // when the two texts can differ.
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // GetString here resolves in the invariant culture, not the Culture
                // property, so it returns the neutral-language text rather than the localized one
                // used for Message; support reads this text whatever language the user sees.
                __exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("APICallWasNotAuthorized", System.Globalization.CultureInfo.InvariantCulture);
            }
            // All the identifying fields are assigned before AddMetadata is called, so the
            // instance is fully populated when it is handed over. Callers get back whatever
            // AddMetadata returns, typed as this exception class.
            return __exception.AddMetadata();
        }

        /// <summary>
        /// API Endpoint is invalid, please make sure you have provided a valid credentials
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-DAAFAEB2", "DAAFAEB2", "Plugins", "Responsys", "APIEndpointIsInvalidPleaseMakeSureYouHaveProvidedAValidCredentials", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException APIEndpointIsInvalidPleaseMakeSureYouHaveProvidedAValidCredentials()
        {
            // Same build sequence as APICallWasNotAuthorized, using the resource entry for an
            // invalid endpoint. The long resource key is reused verbatim in the GetString call
            // below.
            var __exception = new ResponsysPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.APIEndpointIsInvalidPleaseMakeSureYouHaveProvidedAValidCredentials);
            __exception.ExceptionCode = "Plugins-Responsys-DAAFAEB2";
            __exception.ResourceKey = "APIEndpointIsInvalidPleaseMakeSureYouHaveProvidedAValidCredentials";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            // When the culture is invariant, this branch is skipped and InvariantMessage is never
            // assigned by this method.
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("APIEndpointIsInvalidPleaseMakeSureYouHaveProvidedAValidCredentials", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Hands the populated instance to AddMetadata as the last step, after code, key, file,
            // group and any invariant text are set.
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Cannot create profile extension table with more than 30 attributes
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-C32C5C9", "C32C5C9", "Plugins", "Responsys", "CannotCreateProfileExtensionTableWithMoreThan30Attributes", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException CannotCreateProfileExtensionTableWithMoreThan30Attributes()
        {
            // The message comes from the resource entry alone. The limit of 30 attributes is part
            // of the resource text and the method name, not a value this method checks or passes
            // in.
            var __exception = new ResponsysPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.CannotCreateProfileExtensionTableWithMoreThan30Attributes);
            __exception.ExceptionCode = "Plugins-Responsys-C32C5C9";
            __exception.ResourceKey = "CannotCreateProfileExtensionTableWithMoreThan30Attributes";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            // Same culture test as the other factories, so the neutral text is added only for a
            // localized Culture.
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("CannotCreateProfileExtensionTableWithMoreThan30Attributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns through AddMetadata like every factory in this class.
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Email template image not found
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-32BED36", "32BED36", "Plugins", "Responsys", "EmailTemplateImageNotFound", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException EmailTemplateImageNotFound()
        {
            // Takes no arguments, so the message cannot say which image was missing. Callers that
            // need that detail must add it some other way.
            var __exception = new ResponsysPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.EmailTemplateImageNotFound);
            __exception.ExceptionCode = "Plugins-Responsys-32BED36";
            __exception.ResourceKey = "EmailTemplateImageNotFound";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // The neutral-language text is fetched by the same key as the ResourceKey assigned
                // above.
                __exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("EmailTemplateImageNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Failed to create a new responsys channel object, reason: {0}
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-29245BF7", "29245BF7", "Plugins", "Responsys", "FailedToCreateANewResponsysChannelObject", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException FailedToCreateANewResponsysChannelObject(System.Exception exception)
        {
            // This is the only dedicated factory that takes a cause. It routes the cause through
            // the two-argument constructor, so the original failure stays reachable as
            // InnerException, and the message is used exactly as the resource property returns it.
            var __exception = new ResponsysPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.FailedToCreateANewResponsysChannelObject, exception);
            __exception.ExceptionCode = "Plugins-Responsys-29245BF7";
            __exception.ResourceKey = "FailedToCreateANewResponsysChannelObject";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // The invariant text is stored as-is, matching how Message is built just above.
                __exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("FailedToCreateANewResponsysChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Failed to create folder for email content
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-9F797D60", "9F797D60", "Plugins", "Responsys", "FailedToCreateFolderForEmailContent", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException FailedToCreateFolderForEmailContent()
        {
            // Plain variant with no arguments and no cause, so any underlying error must be logged
            // by the caller before throwing this.
            var __exception = new ResponsysPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.FailedToCreateFolderForEmailContent);
            __exception.ExceptionCode = "Plugins-Responsys-9F797D60";
            __exception.ResourceKey = "FailedToCreateFolderForEmailContent";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("FailedToCreateFolderForEmailContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Failed to create HTML content
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-A1C59AE8", "A1C59AE8", "Plugins", "Responsys", "FailedToCreateHtmlContent", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException FailedToCreateHtmlContent()
        {
            // Same build sequence as the other parameterless factories, using the resource entry
            // for HTML content.
            var __exception = new ResponsysPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.FailedToCreateHtmlContent);
            __exception.ExceptionCode = "Plugins-Responsys-A1C59AE8";
            __exception.ResourceKey = "FailedToCreateHtmlContent";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("FailedToCreateHtmlContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Failed to create text content
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-3E8A666E", "3E8A666E", "Plugins", "Responsys", "FailedToCreateTextContent", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException FailedToCreateTextContent()
        {
            // Same build sequence, using the text-content entry. Keep its code, key and attribute
            // in step with each other as with the HTML variant.
            var __exception = new ResponsysPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.FailedToCreateTextContent);
            __exception.ExceptionCode = "Plugins-Responsys-3E8A666E";
            __exception.ResourceKey = "FailedToCreateTextContent";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("FailedToCreateTextContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Failed to retrieve document item, reason: {0}
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-EFB9F30C", "EFB9F30C", "Plugins", "Responsys", "FailedToRetrieveDocumentItemReason", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException FailedToRetrieveDocumentItemReason(object arg0)
        {
            // The localized template is filled with arg0 through string.Format. For example, if
            // the template reads "Failed to retrieve document item, reason: {0}" and arg0 is
            // "timeout", then Message becomes "Failed to retrieve document item, reason: timeout".
            // A null arg0 is formatted as an empty string.
            var __exception = new ResponsysPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.FailedToRetrieveDocumentItemReason, arg0));
            __exception.ExceptionCode = "Plugins-Responsys-EFB9F30C";
            __exception.ResourceKey = "FailedToRetrieveDocumentItemReason";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // The invariant template gets the same arg0, so both texts describe the same
                // reason. arg0 itself is not translated, so a localized reason string appears
                // unchanged in the neutral text.
                __exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("FailedToRetrieveDocumentItemReason", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Failed to retrieve folder, reason: {0}
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-4BF7519A", "4BF7519A", "Plugins", "Responsys", "FailedToRetrieveFolderReason", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException FailedToRetrieveFolderReason(object arg0)
        {
            // Formats the localized folder template with arg0 the same way as the document-item
            // factory.
            var __exception = new ResponsysPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.FailedToRetrieveFolderReason, arg0));
            __exception.ExceptionCode = "Plugins-Responsys-4BF7519A";
            __exception.ResourceKey = "FailedToRetrieveFolderReason";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same argument, keeping InvariantMessage
                // parallel to Message.
                __exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("FailedToRetrieveFolderReason", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Failed to retrieve media item, reason: {0}
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-6D1AC353", "6D1AC353", "Plugins", "Responsys", "FailedToRetrieveMediaItemReason", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException FailedToRetrieveMediaItemReason(object arg0)
        {
            // Same pattern again for media items. arg0 is typed object, so any value is turned
            // into text by string.Format through its ToString.
            var __exception = new ResponsysPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.FailedToRetrieveMediaItemReason, arg0));
            __exception.ExceptionCode = "Plugins-Responsys-6D1AC353";
            __exception.ResourceKey = "FailedToRetrieveMediaItemReason";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // The invariant lookup and formatting mirror the localized line above.
                __exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("FailedToRetrieveMediaItemReason", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// The profile extension with name {0} was not created
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-4BAE323B", "4BAE323B", "Plugins", "Responsys", "ProfileExtensionWithName0WasNotCreated", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException ProfileExtensionWithName0WasNotCreated(object arg0)
        {
            // arg0 fills the name slot of the template. For example, with a template "The profile
            // extension with name {0} was not created" and arg0 "Prefs", Message reads "The
            // profile extension with name Prefs was not created".
            var __exception = new ResponsysPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ProfileExtensionWithName0WasNotCreated, arg0));
            __exception.ExceptionCode = "Plugins-Responsys-4BAE323B";
            __exception.ResourceKey = "ProfileExtensionWithName0WasNotCreated";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // The same name is placed into the neutral-language template.
                __exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("ProfileExtensionWithName0WasNotCreated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Unable to resubscribe contacts to profile list {0}
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-6A063B70", "6A063B70", "Plugins", "Responsys", "UnableToResubscribeContactsToProfileList0", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException UnableToResubscribeContactsToProfileList0(object arg0)
        {
            // arg0 identifies the profile list in the message. Passing the list's name or
            // identifier gives the text its meaning, since nothing else about the list is stored
            // on the exception.
            var __exception = new ResponsysPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.UnableToResubscribeContactsToProfileList0, arg0));
            __exception.ExceptionCode = "Plugins-Responsys-6A063B70";
            __exception.ResourceKey = "UnableToResubscribeContactsToProfileList0";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // The neutral text receives the same list argument.
                __exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("UnableToResubscribeContactsToProfileList0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Unable to upload members of profile extension list {0}
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-85F53757", "85F53757", "Plugins", "Responsys", "UnableToUploadMembersOfProfileExtensionList0", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException UnableToUploadMembersOfProfileExtensionList0(object arg0)
        {
            // This is the profile extension list counterpart of the factory below. The two use
            // separate codes and keys, so the upload failure can be told apart by ExceptionCode
            // without parsing the message.
            var __exception = new ResponsysPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.UnableToUploadMembersOfProfileExtensionList0, arg0));
            __exception.ExceptionCode = "Plugins-Responsys-85F53757";
            __exception.ResourceKey = "UnableToUploadMembersOfProfileExtensionList0";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same argument as Message.
                __exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("UnableToUploadMembersOfProfileExtensionList0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Unable to upload members of profile list {0}
        /// </summary>
[ExceptionDisplay("Plugins-Responsys-EF32F4D2", "EF32F4D2", "Plugins", "Responsys", "UnableToUploadMembersOfProfileList0", "ResponsysPelneRexException")]
        public static ResponsysPelneRexException UnableToUploadMembersOfProfileList0(object arg0)
        {
            // Same upload-failure pattern for a profile list, with its own code and resource key.
            var __exception = new ResponsysPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.UnableToUploadMembersOfProfileList0, arg0));
            __exception.ExceptionCode = "Plugins-Responsys-EF32F4D2";
            __exception.ResourceKey = "UnableToUploadMembersOfProfileList0";
            __exception.ResourceFileName = "Responsys";
            __exception.ResourceGroupName = "Plugins";
            if (!global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0 as Message, so the two stay
                // parallel.
                __exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys.ResourceManager.GetString("UnableToUploadMembersOfProfileList0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Returns through AddMetadata, completing the same build sequence used by every
            // factory in this class.
            return __exception.AddMetadata();
        }
    }
}
