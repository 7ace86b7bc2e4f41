/*
 * Builds the client exceptions for the DigitalAssetManagement area, and tags each one with a code,
 * a resource key, a resource file name and a group name that point back to a string resource. The
 * constructors stamp fallback tags. The named static factories then read a localized message from
 * the PelneRexExceptions.DigitalAssetManagement resource class and replace the code and key in an
 * object initializer. When that resource class's Culture is not the invariant UI culture, a
 * factory also fetches the same key under CultureInfo.InvariantCulture into InvariantMessage.
 * Every factory, WithMessage included, returns the result of AddMetadata rather than the bare
 * instance.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Declares no fields of its own. ResourceFileName, ResourceGroupName, ResourceKey,
    /// ExceptionCode and InvariantMessage are all assigned on the PelneRexException base.
    /// </summary>
    public class DigitalAssetManagementPelneRexException : PelneRexException
    {
        /// <summary>
        /// Passes no message to the base. It sets the fallback tags used for free-text errors: file
        /// "DigitalAssetManagement", group "Client", key "DynamicMessage", and the code ending in
        /// "0000000".
        /// </summary>
        public DigitalAssetManagementPelneRexException()
        {
            ResourceFileName = "DigitalAssetManagement";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }
        /// <summary>
        /// Hands the caller's text to the base as Message and sets the same fallback tags. The
        /// factories that have no inner exception use this overload. Their initializers run after
        /// this body, so the code and key written here are overwritten.
        /// </summary>
        public DigitalAssetManagementPelneRexException(string message) : base(message)
        {
            ResourceFileName = "DigitalAssetManagement";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }
        /// <summary>
        /// Passes inner to the base as the InnerException. A null inner is accepted and simply
        /// leaves no inner cause. The tags set here are the same fallback values that the keyed
        /// factories later replace.
        /// </summary>
        public DigitalAssetManagementPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DigitalAssetManagement";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }

        /// <summary>
        /// Keeps the caller's own string instead of looking one up. ResourceKey therefore stays
        /// "DynamicMessage", ExceptionCode keeps the "0000000" suffix, and InvariantMessage is
        /// never set. The attribute repeats, in order: the full code, its suffix, the group, the
        /// resource file, the method name and the class name.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-0000000", "0000000", "Client", "DigitalAssetManagement", "WithMessage", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException WithMessage(string message)
        {
            return new DigitalAssetManagementPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// Works like the one-argument WithMessage but keeps exception as the inner cause. Unlike
        /// its sibling, this overload has no ExceptionDisplay attribute.
        /// </summary>
        public static DigitalAssetManagementPelneRexException WithMessage(string message, Exception exception)
        {
            return new DigitalAssetManagementPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The keyed factories share one shape. The full code joins group, resource file and hex
        /// suffix with hyphens: "Client", "DigitalAssetManagement" and "549DBDA8" give
        /// "Client-DigitalAssetManagement-549DBDA8". The attribute's second argument is that suffix
        /// alone. The same full string is assigned to ExceptionCode in the body, so the attribute
        /// and the initializer must change together.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-549DBDA8", "549DBDA8", "Client", "DigitalAssetManagement", "FailedToDetermineIfImageSizeHasBeenOveridden", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToDetermineIfImageSizeHasBeenOveridden(Exception exception)
        {
            // Reads the message through the resource class's property for this key. That text
            // becomes the exception's Message, while the invariant copy is fetched separately
            // below.
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToDetermineIfImageSizeHasBeenOveridden;
            // Object initializers run after the constructor body. Here the initializer replaces
            // "DynamicMessage" and the "0000000" code with this failure's key and code.
            // ResourceFileName and ResourceGroupName are reassigned to the same values the
            // constructor already wrote.
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-549DBDA8", ResourceKey = "FailedToDetermineIfImageSizeHasBeenOveridden", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            // Only runs the second lookup when the resource class's Culture is not the invariant
            // UI culture. In the invariant case, InvariantMessage keeps whatever value the base
            // class gives it.
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture here is the invariant lookup; the key
                // must match the resource name exactly, including its spelling.
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToDetermineIfImageSizeHasBeenOveridden", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns what AddMetadata gives back, not ex directly, so callers receive and throw
            // that returned instance.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same steps as the factory above and keeps exception as the inner cause. The
        /// key is "FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage" and the code
        /// suffix is "A2CDD40B".
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-A2CDD40B", "A2CDD40B", "Client", "DigitalAssetManagement", "FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-A2CDD40B", ResourceKey = "FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when no invariant resource holds this
                // key, in which case InvariantMessage becomes null rather than failing.
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes no exception parameter, so it has no inner cause to wrap. The lookup, tagging,
        /// invariant-message and AddMetadata steps are otherwise unchanged.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-FA8F9989", "FA8F9989", "Client", "DigitalAssetManagement", "FailedToLoadRootFolders", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToLoadRootFolders()
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToLoadRootFolders;
            // Uses the message-only constructor, so InnerException stays null. The code
            // "Client-DigitalAssetManagement-FA8F9989" and key "FailedToLoadRootFolders" replace
            // the constructor's fallback tags.
            var ex = new DigitalAssetManagementPelneRexException(message){ExceptionCode = "Client-DigitalAssetManagement-FA8F9989", ResourceKey = "FailedToLoadRootFolders", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under code suffix "1164E32F". The identifier
        /// "FailedToModifyValuesForSelectedDyanmicContentItem" appears as written in the attribute,
        /// the resource property, ResourceKey and the GetString key.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-1164E32F", "1164E32F", "Client", "DigitalAssetManagement", "FailedToModifyValuesForSelectedDyanmicContentItem", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToModifyValuesForSelectedDyanmicContentItem(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToModifyValuesForSelectedDyanmicContentItem;
            // The ResourceKey assigned here is the same string passed to GetString below. Keeping
            // the two identical is what ties the stored key to the invariant text recorded with
            // it.
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-1164E32F", ResourceKey = "FailedToModifyValuesForSelectedDyanmicContentItem", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToModifyValuesForSelectedDyanmicContentItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToRevertImageSizeToOriginalSize" and
        /// code suffix "29D2A13B". Every step matches the shared pattern.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-29D2A13B", "29D2A13B", "Client", "DigitalAssetManagement", "FailedToRevertImageSizeToOriginalSize", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToRevertImageSizeToOriginalSize(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToRevertImageSizeToOriginalSize;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-29D2A13B", ResourceKey = "FailedToRevertImageSizeToOriginalSize", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToRevertImageSizeToOriginalSize", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToStartDelayedPreview" and code
        /// suffix "CBE281CC".
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-CBE281CC", "CBE281CC", "Client", "DigitalAssetManagement", "FailedToStartDelayedPreview", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToStartDelayedPreview(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToStartDelayedPreview;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-CBE281CC", ResourceKey = "FailedToStartDelayedPreview", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToStartDelayedPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToUpdateDefaultContentPublishFolder"
        /// and code suffix "1221F700".
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-1221F700", "1221F700", "Client", "DigitalAssetManagement", "FailedToUpdateDefaultContentPublishFolder", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateDefaultContentPublishFolder(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateDefaultContentPublishFolder;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-1221F700", ResourceKey = "FailedToUpdateDefaultContentPublishFolder", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToUpdateDefaultContentPublishFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToUpdateHtmlPreview" and code suffix
        /// "F984FF36". Its text counterpart is the FailedToUpdateTextPreview factory further down.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-F984FF36", "F984FF36", "Client", "DigitalAssetManagement", "FailedToUpdateHtmlPreview", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateHtmlPreview(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateHtmlPreview;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-F984FF36", ResourceKey = "FailedToUpdateHtmlPreview", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToUpdateHtmlPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key
        /// "FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided" and code suffix
        /// "18F172D5".
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-18F172D5", "18F172D5", "Client", "DigitalAssetManagement", "FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-18F172D5", ResourceKey = "FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToUpdateListOfAudienceSegments" and
        /// code suffix "36E03D0E".
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-36E03D0E", "36E03D0E", "Client", "DigitalAssetManagement", "FailedToUpdateListOfAudienceSegments", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateListOfAudienceSegments(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateListOfAudienceSegments;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-36E03D0E", ResourceKey = "FailedToUpdateListOfAudienceSegments", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToUpdateListOfAudienceSegments", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToUpdateTextPreview" and code suffix
        /// "7B4897FC".
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-7B4897FC", "7B4897FC", "Client", "DigitalAssetManagement", "FailedToUpdateTextPreview", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateTextPreview(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateTextPreview;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-7B4897FC", ResourceKey = "FailedToUpdateTextPreview", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToUpdateTextPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToUpdteImageSizeText" and code
        /// suffix "434D9333". The identifier is used as written in all four places it appears.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-434D9333", "434D9333", "Client", "DigitalAssetManagement", "FailedToUpdteImageSizeText", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdteImageSizeText(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdteImageSizeText;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-434D9333", ResourceKey = "FailedToUpdteImageSizeText", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToUpdteImageSizeText", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner cause under key "FailedToUpdteImageZoomPercentageText" and
        /// code suffix "E8BDDD71".
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-E8BDDD71", "E8BDDD71", "Client", "DigitalAssetManagement", "FailedToUpdteImageZoomPercentageText", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdteImageZoomPercentageText(Exception exception)
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdteImageZoomPercentageText;
            var ex = new DigitalAssetManagementPelneRexException(message, exception){ExceptionCode = "Client-DigitalAssetManagement-E8BDDD71", ResourceKey = "FailedToUpdteImageZoomPercentageText", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToUpdteImageZoomPercentageText", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes no exception parameter, so it is built with the message-only constructor and
        /// carries no inner cause. Its key is
        /// "ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight" and its code suffix
        /// is "35365618".
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-35365618", "35365618", "Client", "DigitalAssetManagement", "ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight()
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight;
            var ex = new DigitalAssetManagementPelneRexException(message){ExceptionCode = "Client-DigitalAssetManagement-35365618", ResourceKey = "ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes no exception parameter and is built with the message-only constructor. Its code
        /// suffix is "76994B92", and its key is the long "NoContentInsertInformationWasProvided..."
        /// identifier used as written.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-76994B92", "76994B92", "Client", "DigitalAssetManagement", "NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent()
        {
            string message = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent;
            var ex = new DigitalAssetManagementPelneRexException(message){ExceptionCode = "Client-DigitalAssetManagement-76994B92", ResourceKey = "NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"};
            if (!Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString("NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every factory here, it ends by returning AddMetadata's result, after the code,
            // key and optional invariant text are already in place.
            return ex.AddMetadata();
        }
    }
}
