/*
 * Builds client exceptions that carry, besides the message, a resource file name, a resource
 * group, a resource key and an exception code. The three constructors stamp a generic default: key
 * DynamicMessage and a code ending in 0000000. Each static factory then replaces those values
 * through an object initializer and takes its message text from the DigitalAssetManagement
 * resource class. When those resources are localized, it also stores an invariant-culture copy,
 * and it returns whatever AddMetadata gives back. The ExceptionDisplay attribute above each
 * factory repeats the code, code suffix, group, file, method name and class name that the factory
 * sets.
 */
#pragma warning disable CS1591

using System;
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every instance reports ResourceGroupName Client and ResourceFileName DigitalAssetManagement,
    /// whichever constructor or factory made it. Only ResourceKey, ExceptionCode, the message and
    /// InvariantMessage vary between factories.
    /// </summary>
    public class DigitalAssetManagementPelneRexException : PelneRexException
    {
        /// <summary>
        /// Takes no message argument, so the message is whatever the base parameterless constructor
        /// supplies; only the four resource values are set here.
        /// </summary>
        public DigitalAssetManagementPelneRexException()
        {
            // These four values name the message source for the base type. The default pair, key
            // DynamicMessage with code suffix 0000000, is the same pair that the ExceptionDisplay
            // attribute on WithMessage lists.
            this.ResourceFileName = @"DigitalAssetManagement";
            this.ResourceGroupName = @"Client";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Client-DigitalAssetManagement-0000000";
        }

        /// <summary>
        /// Used by the one-argument WithMessage and by the factories that wrap no exception. In
        /// those factories the defaults written below are overwritten, because object initializer
        /// assignments run after the constructor body has finished.
        /// </summary>
        public DigitalAssetManagementPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = @"DigitalAssetManagement";
            this.ResourceGroupName = @"Client";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Client-DigitalAssetManagement-0000000";
        }
        /// <summary>
        /// Used by the two-argument WithMessage and by every factory that wraps a caught exception.
        /// The inner exception is handed to the base constructor unchanged.
        /// </summary>
        public DigitalAssetManagementPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = @"DigitalAssetManagement";
            this.ResourceGroupName = @"Client";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Client-DigitalAssetManagement-0000000";
        }

        /// <summary>
        /// The attribute values match what WithMessage produces. Its code and suffix 0000000 come
        /// straight from the constructor defaults, since WithMessage applies no initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-0000000", "0000000", "Client", "DigitalAssetManagement", "WithMessage", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException WithMessage(string message)
        {
            // No InvariantMessage is set, because the text comes from the caller rather than from
            // a resource entry, so there is no key to read again under the invariant culture.
            // AddMetadata gets this class as its type argument, and its result is returned as this
            // class.
            return new DigitalAssetManagementPelneRexException(message).AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Carries no ExceptionDisplay attribute of its own. The instance it returns has the same
        /// key and code as the one-argument overload, plus the wrapped exception.
        /// </summary>
        public static DigitalAssetManagementPelneRexException WithMessage(string message, Exception exception)
        {
            return new DigitalAssetManagementPelneRexException(message, exception).AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Wraps a caught exception. The message is read from the resource-class property whose
        /// name matches the key string set in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-549DBDA8", "549DBDA8", "Client", "DigitalAssetManagement", "FailedToDetermineIfImageSizeHasBeenOveridden", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToDetermineIfImageSizeHasBeenOveridden(Exception exception)
        {
            // The initializer replaces the constructor defaults. ExceptionCode and ResourceKey
            // must stay equal to the attribute's first and fifth arguments, and ResourceKey must
            // be the exact resource entry name, because that string is looked up again for the
            // invariant copy. Changing only the key string would leave Message correct but send
            // GetString to a different name, and ResourceManager.GetString returns null for an
            // entry it cannot find.
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToDetermineIfImageSizeHasBeenOveridden, exception) { ExceptionCode = @"Client-DigitalAssetManagement-549DBDA8", ResourceKey = @"FailedToDetermineIfImageSizeHasBeenOveridden", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            // When the resource culture is not invariant, the same key is read again with the
            // invariant culture, giving an invariant-language copy next to the localized message.
            // Under an invariant culture the message is already invariant, so InvariantMessage is
            // left unset.
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToDetermineIfImageSizeHasBeenOveridden", CultureInfo.InvariantCulture); }
            // AddMetadata is called only after the initializer and the invariant lookup, so any of
            // those values it reads are already final.
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Follows the same steps as the previous factory: localized message plus the caught
        /// exception, code and key override, invariant copy when localized, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-A2CDD40B", "A2CDD40B", "Client", "DigitalAssetManagement", "FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage(Exception exception)
        {
            // ExceptionCode A2CDD40B must match the attribute above; every factory in this class
            // has its own code suffix.
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage, exception) { ExceptionCode = @"Client-DigitalAssetManagement-A2CDD40B", ResourceKey = @"FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Takes no exception to wrap, so the one-argument constructor is used and no inner
        /// exception is attached. The remaining steps match the wrapping factories.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-FA8F9989", "FA8F9989", "Client", "DigitalAssetManagement", "FailedToLoadRootFolders", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToLoadRootFolders()
        {
            // The message comes from the resource property alone; the initializer still overrides
            // the DynamicMessage defaults set by the constructor.
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToLoadRootFolders) { ExceptionCode = @"Client-DigitalAssetManagement-FA8F9989", ResourceKey = @"FailedToLoadRootFolders", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToLoadRootFolders", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern. The key string is copied character for character from the method
        /// and resource names, and must stay that way for the invariant lookup to find the entry.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-1164E32F", "1164E32F", "Client", "DigitalAssetManagement", "FailedToModifyValuesForSelectedDyanmicContentItem", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToModifyValuesForSelectedDyanmicContentItem(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToModifyValuesForSelectedDyanmicContentItem, exception) { ExceptionCode = @"Client-DigitalAssetManagement-1164E32F", ResourceKey = @"FailedToModifyValuesForSelectedDyanmicContentItem", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToModifyValuesForSelectedDyanmicContentItem", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code 29D2A13B in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-29D2A13B", "29D2A13B", "Client", "DigitalAssetManagement", "FailedToRevertImageSizeToOriginalSize", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToRevertImageSizeToOriginalSize(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToRevertImageSizeToOriginalSize, exception) { ExceptionCode = @"Client-DigitalAssetManagement-29D2A13B", ResourceKey = @"FailedToRevertImageSizeToOriginalSize", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToRevertImageSizeToOriginalSize", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code CBE281CC in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-CBE281CC", "CBE281CC", "Client", "DigitalAssetManagement", "FailedToStartDelayedPreview", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToStartDelayedPreview(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToStartDelayedPreview, exception) { ExceptionCode = @"Client-DigitalAssetManagement-CBE281CC", ResourceKey = @"FailedToStartDelayedPreview", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToStartDelayedPreview", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code 1221F700 in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-1221F700", "1221F700", "Client", "DigitalAssetManagement", "FailedToUpdateDefaultContentPublishFolder", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateDefaultContentPublishFolder(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateDefaultContentPublishFolder, exception) { ExceptionCode = @"Client-DigitalAssetManagement-1221F700", ResourceKey = @"FailedToUpdateDefaultContentPublishFolder", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToUpdateDefaultContentPublishFolder", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code F984FF36 in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-F984FF36", "F984FF36", "Client", "DigitalAssetManagement", "FailedToUpdateHtmlPreview", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateHtmlPreview(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateHtmlPreview, exception) { ExceptionCode = @"Client-DigitalAssetManagement-F984FF36", ResourceKey = @"FailedToUpdateHtmlPreview", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToUpdateHtmlPreview", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code 18F172D5 in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-18F172D5", "18F172D5", "Client", "DigitalAssetManagement", "FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided, exception) { ExceptionCode = @"Client-DigitalAssetManagement-18F172D5", ResourceKey = @"FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code 36E03D0E in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-36E03D0E", "36E03D0E", "Client", "DigitalAssetManagement", "FailedToUpdateListOfAudienceSegments", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateListOfAudienceSegments(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateListOfAudienceSegments, exception) { ExceptionCode = @"Client-DigitalAssetManagement-36E03D0E", ResourceKey = @"FailedToUpdateListOfAudienceSegments", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToUpdateListOfAudienceSegments", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code 7B4897FC in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-7B4897FC", "7B4897FC", "Client", "DigitalAssetManagement", "FailedToUpdateTextPreview", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdateTextPreview(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdateTextPreview, exception) { ExceptionCode = @"Client-DigitalAssetManagement-7B4897FC", ResourceKey = @"FailedToUpdateTextPreview", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToUpdateTextPreview", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern. The key string must match the resource entry exactly as spelled,
        /// since GetString compares names literally.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-434D9333", "434D9333", "Client", "DigitalAssetManagement", "FailedToUpdteImageSizeText", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdteImageSizeText(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdteImageSizeText, exception) { ExceptionCode = @"Client-DigitalAssetManagement-434D9333", ResourceKey = @"FailedToUpdteImageSizeText", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToUpdteImageSizeText", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code E8BDDD71 in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-E8BDDD71", "E8BDDD71", "Client", "DigitalAssetManagement", "FailedToUpdteImageZoomPercentageText", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException FailedToUpdteImageZoomPercentageText(Exception exception)
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.FailedToUpdteImageZoomPercentageText, exception) { ExceptionCode = @"Client-DigitalAssetManagement-E8BDDD71", ResourceKey = @"FailedToUpdteImageZoomPercentageText", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"FailedToUpdteImageZoomPercentageText", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Like FailedToLoadRootFolders, it takes no exception, so the one-argument constructor is
        /// used and InnerException is left unset by this factory.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-35365618", "35365618", "Client", "DigitalAssetManagement", "ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight()
        {
            // The key here must match the attribute's fifth argument and the resource property
            // name exactly.
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight) { ExceptionCode = @"Client-DigitalAssetManagement-35365618", ResourceKey = @"ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight", CultureInfo.InvariantCulture); }
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }

        /// <summary>
        /// Wraps no exception either, and uses the longest key in the class. The key string and the
        /// resource property name must still be identical for both lookups to return the same
        /// entry.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-76994B92", "76994B92", "Client", "DigitalAssetManagement", "NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", "DigitalAssetManagementPelneRexException")]
        public static DigitalAssetManagementPelneRexException NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent()
        {
            var ex = new DigitalAssetManagementPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent) { ExceptionCode = @"Client-DigitalAssetManagement-76994B92", ResourceKey = @"NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", ResourceFileName = @"DigitalAssetManagement", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement.ResourceManager.GetString(@"NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", CultureInfo.InvariantCulture); }
            // Returned after AddMetadata, as every factory here does, so callers receive the same
            // typed result as from the wrapping factories.
            return ex.AddMetadata<DigitalAssetManagementPelneRexException>();
        }
    }
}
