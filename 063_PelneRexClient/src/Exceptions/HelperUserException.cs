/*
 * Builds the client's localized, user-facing exceptions for helper-level failures, each tagged
 * with an error code and the coordinates of the resource entry its text came from. Callers get
 * instances through the static factories rather than the constructors. A named factory reads its
 * text from the Globalization.UserExceptions.Helper resource class and fills any placeholders with
 * String.Format. It then sets ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName
 * in an object initializer. When Helper.Culture is not the invariant culture, it also reads the
 * same key under CultureInfo.InvariantCulture, formats it with the same arguments and stores it in
 * InvariantMessage. Every factory returns the result of AddMetadata on the new instance.
 */
using System;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Declares no fields of its own. The four identification properties it assigns are inherited
    /// from UserException or above. Each instance first gets them from a constructor default, and a
    /// named factory then overwrites them with its own values.
    /// </summary>
    public class HelperUserException : UserException
    {
        /// <summary>
        /// Leaves the message to the base default and marks the instance with the generic
        /// "DynamicMessage" key and the catch-all code "Client-Helper-0000000". The WithMessage
        /// factories keep these same values.
        /// </summary>
        public HelperUserException()
        {
            ResourceFileName = "Helper";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// Passes the caller's text to UserException unchanged. The resource key still says
        /// "DynamicMessage" because this text does not come from a resource entry. Named factories
        /// that have no inner exception use this overload and then replace all four defaults in
        /// their initializer.
        /// </summary>
        public HelperUserException(String message) : base(message)
        {
            ResourceFileName = "Helper";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// Sets the same defaults as the other constructors and hands the inner exception to the
        /// base as the cause. Object initializers in the factories run after this body, so the
        /// "0000000" code and the "DynamicMessage" key set here survive only when a caller uses a
        /// constructor or WithMessage directly.
        /// </summary>
        public HelperUserException(String message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Helper";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// Wraps free text with no resource lookup. The attribute's first argument is
        /// ResourceGroupName, ResourceFileName and the short id "0000000" joined by hyphens, which
        /// equals the default code the constructors set. No InvariantMessage is computed, because
        /// there is no resource key to look up under the invariant culture.
        /// </summary>
        [ExceptionDisplay("Client-Helper-0000000", "0000000", "Client", "Helper", "WithMessage", "HelperUserException")]
        public static HelperUserException WithMessage(String message)
        {
            return new HelperUserException(message).AddMetadata();
        }

        /// <summary>
        /// Keeps the given exception as the inner cause. Like the one-argument form, it leaves the
        /// constructor defaults in place and skips the invariant lookup. Unlike every other public
        /// factory here, it carries no ExceptionDisplay attribute.
        /// </summary>
        public static HelperUserException WithMessage(String message, System.Exception exception)
        {
            return new HelperUserException(message, exception).AddMetadata();
        }
        /// <summary>
        /// This factory shows the full pattern that the others repeat with fewer steps. The
        /// localized text is read first. The initializer then sets code "Client-Helper-E97E73E0"
        /// and key "AssemblyForPluginCouldNotBeLoaded", and the invariant copy is built last. The
        /// attribute id, ExceptionCode and the key must be edited together. The key appears three
        /// times: as the Helper property name, as ResourceKey, and as the GetString argument.
        /// </summary>
        [ExceptionDisplay("Client-Helper-E97E73E0", "E97E73E0", "Client", "Helper", "AssemblyForPluginCouldNotBeLoaded", "HelperUserException")]
        public static HelperUserException AssemblyForPluginCouldNotBeLoaded(System.Exception exception, object arg0)
        {
            // The Helper property returns the text for the resource class's culture. The value is
            // a composite format template, not finished text.
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.AssemblyForPluginCouldNotBeLoaded;
            // arg0 fills the {0} slot. For example, with a template "X {0}" and arg0 "Foo.dll",
            // the message becomes "X Foo.dll". A template that refers to {1} would make
            // String.Format throw FormatException, because only one argument is passed.
            message = System.String.Format(message, arg0);
            // The initializer runs after the two-argument constructor body, so it overwrites the
            // "DynamicMessage" key and the "0000000" code that the constructor set.
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-E97E73E0", ResourceKey = "AssemblyForPluginCouldNotBeLoaded", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            // When the resource culture already is the invariant one, the localized message is
            // already the invariant text. The second lookup is then skipped, and InvariantMessage
            // keeps whatever value the base class gave it.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources for the
                // same key. ResourceManager returns null when no entry with that name exists.
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("AssemblyForPluginCouldNotBeLoaded", global::System.Globalization.CultureInfo.InvariantCulture);
                // Formatting with the same arg0 makes both texts name the same value. A null
                // template at this point would make String.Format throw ArgumentNullException.
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            // The object that AddMetadata returns is what this factory hands back, so callers
            // should use that return value.
            return e.AddMetadata();
        }

        /// <summary>
        /// Takes neither an inner exception nor an argument, so it uses the one-argument
        /// constructor and stores the template unformatted. Any braces in the resource text reach
        /// Message literally. Code "Client-Helper-CC0D6420" and key "AttachmentNotFound" replace
        /// the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-Helper-CC0D6420", "CC0D6420", "Client", "Helper", "AttachmentNotFound", "HelperUserException")]
        public static HelperUserException AttachmentNotFound()
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.AttachmentNotFound;
            var e = new HelperUserException(message) { ExceptionCode = "Client-Helper-CC0D6420", ResourceKey = "AttachmentNotFound", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("AttachmentNotFound", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Keeps the failure caught while opening the file as the inner cause. No argument is
        /// formatted into either text, so this factory does not insert the file's name. That detail
        /// can only come from the inner exception or from the caller's context.
        /// </summary>
        [ExceptionDisplay("Client-Helper-9E937AE4", "9E937AE4", "Client", "Helper", "ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication", "HelperUserException")]
        public static HelperUserException ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-9E937AE4", ResourceKey = "ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// One of two factories that format an argument without taking an inner exception, so it
        /// builds on the one-argument constructor. arg0 is formatted into both the localized and
        /// the invariant template, so the two texts match. If arg0 is null, String.Format
        /// substitutes an empty string for {0}.
        /// </summary>
        [ExceptionDisplay("Client-Helper-D1E266D7", "D1E266D7", "Client", "Helper", "ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable", "HelperUserException")]
        public static HelperUserException ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable(object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message) { ExceptionCode = "Client-Helper-D1E266D7", ResourceKey = "ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Its code "Client-Helper-2D9AC28D" is what tells it
        /// apart from ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication when codes are
        /// compared, since both factories have the same shape and both concern a file.
        /// </summary>
        [ExceptionDisplay("Client-Helper-2D9AC28D", "2D9AC28D", "Client", "Helper", "CouldNotOpenThisFileAttachment", "HelperUserException")]
        public static HelperUserException CouldNotOpenThisFileAttachment(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.CouldNotOpenThisFileAttachment;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-2D9AC28D", ResourceKey = "CouldNotOpenThisFileAttachment", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("CouldNotOpenThisFileAttachment", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The short id "BC3C72A" has seven characters. The attribute and ExceptionCode both use it
        /// verbatim, so any lookup by code must match "Client-Helper-BC3C72A" exactly, not a
        /// zero-padded form.
        /// </summary>
        [ExceptionDisplay("Client-Helper-BC3C72A", "BC3C72A", "Client", "Helper", "CouldNotOverwriteExistingFile", "HelperUserException")]
        public static HelperUserException CouldNotOverwriteExistingFile(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.CouldNotOverwriteExistingFile;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-BC3C72A", ResourceKey = "CouldNotOverwriteExistingFile", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("CouldNotOverwriteExistingFile", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Combines an inner exception with one argument. The short id "510782" has six characters
        /// and is used as written. arg0 enters the localized text at once and the invariant text
        /// only inside the culture check. When the resource culture is invariant, arg0 is therefore
        /// formatted only once.
        /// </summary>
        [ExceptionDisplay("Client-Helper-510782", "510782", "Client", "Helper", "ErrorWhileValidatingLocalExcelInstallation", "HelperUserException")]
        public static HelperUserException ErrorWhileValidatingLocalExcelInstallation(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ErrorWhileValidatingLocalExcelInstallation;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-510782", ResourceKey = "ErrorWhileValidatingLocalExcelInstallation", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("ErrorWhileValidatingLocalExcelInstallation", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Takes a caught exception and no path. The localized text is stored as it is. The
        /// invariant copy is only fetched, never formatted, so placeholders in either resource
        /// string would appear literally.
        /// </summary>
        [ExceptionDisplay("Client-Helper-7B7D3D48", "7B7D3D48", "Client", "Helper", "ExcelFileNotFound", "HelperUserException")]
        public static HelperUserException ExcelFileNotFound(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ExcelFileNotFound;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-7B7D3D48", ResourceKey = "ExcelFileNotFound", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("ExcelFileNotFound", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Renaming the resource entry "FailedToApplySortingToSourceObjectProvided" means changing
        /// the property access, ResourceKey, the GetString name and the attribute's fifth argument
        /// together. If only the property changes, the invariant lookup by the old name returns
        /// null.
        /// </summary>
        [ExceptionDisplay("Client-Helper-CE901F52", "CE901F52", "Client", "Helper", "FailedToApplySortingToSourceObjectProvided", "HelperUserException")]
        public static HelperUserException FailedToApplySortingToSourceObjectProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToApplySortingToSourceObjectProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-CE901F52", ResourceKey = "FailedToApplySortingToSourceObjectProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToApplySortingToSourceObjectProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The attribute's last argument names this class. Its fourth and third arguments repeat
        /// ResourceFileName "Helper" and ResourceGroupName "Client" from the initializer. Keeping
        /// them equal makes the attribute describe the same exception that the factory builds, here
        /// with code "Client-Helper-F9AFE267".
        /// </summary>
        [ExceptionDisplay("Client-Helper-F9AFE267", "F9AFE267", "Client", "Helper", "FailedToBindDatatableToResultsGridview", "HelperUserException")]
        public static HelperUserException FailedToBindDatatableToResultsGridview(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToBindDatatableToResultsGridview;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-F9AFE267", ResourceKey = "FailedToBindDatatableToResultsGridview", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToBindDatatableToResultsGridview", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// When Helper.Culture is invariant, this factory does not touch InvariantMessage, and
        /// Message is already the invariant text. A reader of InvariantMessage then gets the base
        /// class's value for it, not a copy of Message.
        /// </summary>
        [ExceptionDisplay("Client-Helper-987ED0F8", "987ED0F8", "Client", "Helper", "FailedToBuildProcessBlockCollection", "HelperUserException")]
        public static HelperUserException FailedToBuildProcessBlockCollection(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToBuildProcessBlockCollection;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-987ED0F8", ResourceKey = "FailedToBuildProcessBlockCollection", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToBuildProcessBlockCollection", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The invariant text is fetched by name with ResourceManager.GetString. An entry that
        /// exists in the culture-specific resources but not in the neutral ones yields null, and
        /// InvariantMessage is then set to null for code "Client-Helper-2CD38021".
        /// </summary>
        [ExceptionDisplay("Client-Helper-2CD38021", "2CD38021", "Client", "Helper", "FailedToBuildSearchStringUsingParameters", "HelperUserException")]
        public static HelperUserException FailedToBuildSearchStringUsingParameters(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToBuildSearchStringUsingParameters;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-2CD38021", ResourceKey = "FailedToBuildSearchStringUsingParameters", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToBuildSearchStringUsingParameters", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Builds a fresh instance on every call and caches nothing. Each call performs two
        /// resource reads when the culture is not invariant and one otherwise, for code
        /// "Client-Helper-3AA0C727".
        /// </summary>
        [ExceptionDisplay("Client-Helper-3AA0C727", "3AA0C727", "Client", "Helper", "FailedToCheckForAvailablePlugInUpdates", "HelperUserException")]
        public static HelperUserException FailedToCheckForAvailablePlugInUpdates(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToCheckForAvailablePlugInUpdates;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-3AA0C727", ResourceKey = "FailedToCheckForAvailablePlugInUpdates", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToCheckForAvailablePlugInUpdates", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The culture test reads Helper.Culture at the moment of the call. Two instances created
        /// before and after a change of that culture can therefore differ in whether
        /// InvariantMessage was set.
        /// </summary>
        [ExceptionDisplay("Client-Helper-DD04763D", "DD04763D", "Client", "Helper", "FailedToClearSelectionFromTree", "HelperUserException")]
        public static HelperUserException FailedToClearSelectionFromTree(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToClearSelectionFromTree;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-DD04763D", ResourceKey = "FailedToClearSelectionFromTree", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToClearSelectionFromTree", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The exception argument is only forwarded to the constructor. The factory neither
        /// inspects it nor copies its text into either message, so the details of the conversion
        /// failure live only in the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Helper-7ABC261A", "7ABC261A", "Client", "Helper", "FailedToConvertBitmapSourceProvidedToImage", "HelperUserException")]
        public static HelperUserException FailedToConvertBitmapSourceProvidedToImage(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToConvertBitmapSourceProvidedToImage;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-7ABC261A", ResourceKey = "FailedToConvertBitmapSourceProvidedToImage", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToConvertBitmapSourceProvidedToImage", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Never calls String.Format, so it cannot throw FormatException whatever the resource text
        /// contains. Its only lookups are the Helper property and, for a non-invariant culture,
        /// GetString for "FailedToCopyDataViewerResultsToClipboard".
        /// </summary>
        [ExceptionDisplay("Client-Helper-621BCD52", "621BCD52", "Client", "Helper", "FailedToCopyDataViewerResultsToClipboard", "HelperUserException")]
        public static HelperUserException FailedToCopyDataViewerResultsToClipboard(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToCopyDataViewerResultsToClipboard;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-621BCD52", ResourceKey = "FailedToCopyDataViewerResultsToClipboard", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToCopyDataViewerResultsToClipboard", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Returns the exception rather than throwing it; the caller decides, for example with
        /// throw HelperUserException.FailedToCreateThumbnailFromImageProvided(ex). The stack trace
        /// of the returned object is captured at that throw, not inside this factory.
        /// </summary>
        [ExceptionDisplay("Client-Helper-76E7B5F4", "76E7B5F4", "Client", "Helper", "FailedToCreateThumbnailFromImageProvided", "HelperUserException")]
        public static HelperUserException FailedToCreateThumbnailFromImageProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToCreateThumbnailFromImageProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-76E7B5F4", ResourceKey = "FailedToCreateThumbnailFromImageProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToCreateThumbnailFromImageProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Shares its subject with FailedToCheckForAvailablePlugInUpdates but has its own code
        /// "Client-Helper-41588EF7". Both wrap only a cause with no argument, so ExceptionCode and
        /// ResourceKey are the only things that tell them apart.
        /// </summary>
        [ExceptionDisplay("Client-Helper-41588EF7", "41588EF7", "Client", "Helper", "FailedToDownloadPlugInUpdates", "HelperUserException")]
        public static HelperUserException FailedToDownloadPlugInUpdates(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToDownloadPlugInUpdates;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-41588EF7", ResourceKey = "FailedToDownloadPlugInUpdates", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToDownloadPlugInUpdates", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Starts a run of export factories: audit log, dataflow status summary, health monitor,
        /// log item, SQL trace log, execution service search results and workflow info. They all
        /// have the identical cause-only shape and differ only in their code and key strings.
        /// </summary>
        [ExceptionDisplay("Client-Helper-4A7E5503", "4A7E5503", "Client", "Helper", "FailedToExportAuditLogItems", "HelperUserException")]
        public static HelperUserException FailedToExportAuditLogItems(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportAuditLogItems;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-4A7E5503", ResourceKey = "FailedToExportAuditLogItems", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportAuditLogItems", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The key "FailedToExportDataflowstatussummaryItems" must keep its exact casing.
        /// ResourceManager matches names case-sensitively unless IgnoreCase is set, so the
        /// GetString argument has to be spelled exactly as the property is.
        /// </summary>
        [ExceptionDisplay("Client-Helper-3CD49D4E", "3CD49D4E", "Client", "Helper", "FailedToExportDataflowstatussummaryItems", "HelperUserException")]
        public static HelperUserException FailedToExportDataflowstatussummaryItems(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportDataflowstatussummaryItems;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-3CD49D4E", ResourceKey = "FailedToExportDataflowstatussummaryItems", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportDataflowstatussummaryItems", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToRecursivelyExportHealthMonitorDetails, further down, covers the recursive
        /// export. Both take only the cause, so a caller choosing between them is really choosing
        /// which code, "Client-Helper-24526D36" or "Client-Helper-1C39C74D", gets recorded.
        /// </summary>
        [ExceptionDisplay("Client-Helper-24526D36", "24526D36", "Client", "Helper", "FailedToExportHealthMonitorDetails", "HelperUserException")]
        public static HelperUserException FailedToExportHealthMonitorDetails(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportHealthMonitorDetails;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-24526D36", ResourceKey = "FailedToExportHealthMonitorDetails", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportHealthMonitorDetails", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// ResourceFileName and ResourceGroupName repeat the constructor defaults, yet the
        /// initializer assigns them again. As a result, all four identity properties for code
        /// "Client-Helper-CAD4B743" are stated together in one place.
        /// </summary>
        [ExceptionDisplay("Client-Helper-CAD4B743", "CAD4B743", "Client", "Helper", "FailedToExportLogitemItems", "HelperUserException")]
        public static HelperUserException FailedToExportLogitemItems(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportLogitemItems;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-CAD4B743", ResourceKey = "FailedToExportLogitemItems", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportLogitemItems", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Separate from SaveSqlTraceLog further down. This factory uses code
        /// "Client-Helper-63B63555" and that one uses "Client-Helper-847E0EF0". Both wrap a cause
        /// without formatting, so picking the wrong factory changes only the code and the text.
        /// </summary>
        [ExceptionDisplay("Client-Helper-63B63555", "63B63555", "Client", "Helper", "FailedToExportSqlTraceLogItems", "HelperUserException")]
        public static HelperUserException FailedToExportSqlTraceLogItems(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportSqlTraceLogItems;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-63B63555", ResourceKey = "FailedToExportSqlTraceLogItems", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportSqlTraceLogItems", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The localized text is read through the Helper property, which uses the resource class's
        /// Culture. The invariant text is read through ResourceManager by the name
        /// "FailedToExportTheExecutionServiceSearchResultsItems". Both paths must point at the same
        /// entry for the two texts to correspond.
        /// </summary>
        [ExceptionDisplay("Client-Helper-D6E14E50", "D6E14E50", "Client", "Helper", "FailedToExportTheExecutionServiceSearchResultsItems", "HelperUserException")]
        public static HelperUserException FailedToExportTheExecutionServiceSearchResultsItems(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportTheExecutionServiceSearchResultsItems;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-D6E14E50", ResourceKey = "FailedToExportTheExecutionServiceSearchResultsItems", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportTheExecutionServiceSearchResultsItems", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Ends the export group. The object returned is a HelperUserException and therefore also a
        /// UserException, so handlers that catch UserException receive it as well.
        /// </summary>
        [ExceptionDisplay("Client-Helper-40894983", "40894983", "Client", "Helper", "FailedToExportWorkflowinfoItems", "HelperUserException")]
        public static HelperUserException FailedToExportWorkflowinfoItems(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportWorkflowinfoItems;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-40894983", ResourceKey = "FailedToExportWorkflowinfoItems", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportWorkflowinfoItems", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Forwards only the cause. If null is passed as the exception, the two-argument
        /// constructor is still used and receives null as the inner value.
        /// </summary>
        [ExceptionDisplay("Client-Helper-2C0504F7", "2C0504F7", "Client", "Helper", "FailedToFindTreeviewItemForSpecifiedItem", "HelperUserException")]
        public static HelperUserException FailedToFindTreeviewItemForSpecifiedItem(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToFindTreeviewItemForSpecifiedItem;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-2C0504F7", ResourceKey = "FailedToFindTreeviewItemForSpecifiedItem", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToFindTreeviewItemForSpecifiedItem", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Every property is set before AddMetadata runs, so AddMetadata sees the final code
        /// "Client-Helper-8A49D6E0", the key and both texts.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8A49D6E0", "8A49D6E0", "Client", "Helper", "FailedToGetDetailsForFolderviewmodelProvided", "HelperUserException")]
        public static HelperUserException FailedToGetDetailsForFolderviewmodelProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetDetailsForFolderviewmodelProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-8A49D6E0", ResourceKey = "FailedToGetDetailsForFolderviewmodelProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetDetailsForFolderviewmodelProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into both texts. For example, arg0 "Status" and a template "... {0} ..."
        /// put "Status" at {0} in each. arg0 is typed object, so a value such as an int is boxed
        /// and formatted with the current culture's conventions.
        /// </summary>
        [ExceptionDisplay("Client-Helper-249F0AF3", "249F0AF3", "Client", "Helper", "FailedToGetFieldFromListOfFieldsProvided", "HelperUserException")]
        public static HelperUserException FailedToGetFieldFromListOfFieldsProvided(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetFieldFromListOfFieldsProvided;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-249F0AF3", ResourceKey = "FailedToGetFieldFromListOfFieldsProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetFieldFromListOfFieldsProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Receives no reference to the stream; only the caught exception is stored. Code
        /// "Client-Helper-50CE4EE5" and the key of the same name identify the failure.
        /// </summary>
        [ExceptionDisplay("Client-Helper-50CE4EE5", "50CE4EE5", "Client", "Helper", "FailedToGetImageFromMemoryStreamProvided", "HelperUserException")]
        public static HelperUserException FailedToGetImageFromMemoryStreamProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetImageFromMemoryStreamProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-50CE4EE5", ResourceKey = "FailedToGetImageFromMemoryStreamProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetImageFromMemoryStreamProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The culture check and the invariant read happen when the object is built, not lazily. A
        /// call whose result is discarded still costs the extra resource read for
        /// "FailedToGetListOfStringValuesAsLines".
        /// </summary>
        [ExceptionDisplay("Client-Helper-67A08EDF", "67A08EDF", "Client", "Helper", "FailedToGetListOfStringValuesAsLines", "HelperUserException")]
        public static HelperUserException FailedToGetListOfStringValuesAsLines(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetListOfStringValuesAsLines;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-67A08EDF", ResourceKey = "FailedToGetListOfStringValuesAsLines", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetListOfStringValuesAsLines", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formatting happens on the line right after the lookup. If the template's placeholders do
        /// not match the single argument, FormatException is thrown before any HelperUserException
        /// exists, and the caller sees that FormatException instead.
        /// </summary>
        [ExceptionDisplay("Client-Helper-6F11ED74", "6F11ED74", "Client", "Helper", "FailedToGetValueFromTargetUsingPropertyName", "HelperUserException")]
        public static HelperUserException FailedToGetValueFromTargetUsingPropertyName(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetValueFromTargetUsingPropertyName;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-6F11ED74", ResourceKey = "FailedToGetValueFromTargetUsingPropertyName", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetValueFromTargetUsingPropertyName", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// ResourceKey is set to the same name used for the lookup. Code that later reads
        /// ResourceKey and ResourceFileName can therefore address the same entry,
        /// "FailedToLoadAndAttachFileToDigitalcontentfile" in file "Helper".
        /// </summary>
        [ExceptionDisplay("Client-Helper-76CB57CE", "76CB57CE", "Client", "Helper", "FailedToLoadAndAttachFileToDigitalcontentfile", "HelperUserException")]
        public static HelperUserException FailedToLoadAndAttachFileToDigitalcontentfile(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadAndAttachFileToDigitalcontentfile;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-76CB57CE", ResourceKey = "FailedToLoadAndAttachFileToDigitalcontentfile", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadAndAttachFileToDigitalcontentfile", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The short id "53E70B8" has seven characters and is used unchanged in both the attribute
        /// and ExceptionCode. Both places must be kept identical when either is edited.
        /// </summary>
        [ExceptionDisplay("Client-Helper-53E70B8", "53E70B8", "Client", "Helper", "FailedToLoadAttachAndImageToImagecontentfile", "HelperUserException")]
        public static HelperUserException FailedToLoadAttachAndImageToImagecontentfile(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadAttachAndImageToImagecontentfile;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-53E70B8", ResourceKey = "FailedToLoadAttachAndImageToImagecontentfile", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadAttachAndImageToImagecontentfile", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps any failure to load the chosen file under code "Client-Helper-A66FDE6A".
        /// ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication has the same cause-only shape, so
        /// the caller alone decides which of the two codes to raise.
        /// </summary>
        [ExceptionDisplay("Client-Helper-A66FDE6A", "A66FDE6A", "Client", "Helper", "FailedToLoadChosenFile", "HelperUserException")]
        public static HelperUserException FailedToLoadChosenFile(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadChosenFile;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-A66FDE6A", ResourceKey = "FailedToLoadChosenFile", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadChosenFile", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Neither text includes which field's value list failed, because nothing is formatted into
        /// the localized or the invariant string. The inner exception is the only carrier of that
        /// detail.
        /// </summary>
        [ExceptionDisplay("Client-Helper-BEEB9AAB", "BEEB9AAB", "Client", "Helper", "FailedToLoadComboboxUsingSearchFieldsConstrainedValueList", "HelperUserException")]
        public static HelperUserException FailedToLoadComboboxUsingSearchFieldsConstrainedValueList(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadComboboxUsingSearchFieldsConstrainedValueList;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-BEEB9AAB", ResourceKey = "FailedToLoadComboboxUsingSearchFieldsConstrainedValueList", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadComboboxUsingSearchFieldsConstrainedValueList", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into both texts. If arg0 is a Type, String.Format writes its ToString
        /// result, which is the type's full name, for example "Ns.Part" rather than "Part".
        /// </summary>
        [ExceptionDisplay("Client-Helper-8250303D", "8250303D", "Client", "Helper", "FailedToLoadPagePartFromPluginType", "HelperUserException")]
        public static HelperUserException FailedToLoadPagePartFromPluginType(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadPagePartFromPluginType;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-8250303D", ResourceKey = "FailedToLoadPagePartFromPluginType", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadPagePartFromPluginType", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Used for an image load that threw and keeps that failure as the cause. The size-limit
        /// factories further down take no exception at all.
        /// </summary>
        [ExceptionDisplay("Client-Helper-6127D2A7", "6127D2A7", "Client", "Helper", "FailedToLoadSpecifiedFileAsImage", "HelperUserException")]
        public static HelperUserException FailedToLoadSpecifiedFileAsImage(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadSpecifiedFileAsImage;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-6127D2A7", ResourceKey = "FailedToLoadSpecifiedFileAsImage", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadSpecifiedFileAsImage", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// One of three plugin-loading factories. This one takes only the cause, while
        /// AssemblyForPluginCouldNotBeLoaded and OneOfPluginObjectsCouldNotBeLoaded each add one
        /// formatted argument.
        /// </summary>
        [ExceptionDisplay("Client-Helper-4436D5C5", "4436D5C5", "Client", "Helper", "FailedToLoadSpecifiedPlugin", "HelperUserException")]
        public static HelperUserException FailedToLoadSpecifiedPlugin(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadSpecifiedPlugin;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-4436D5C5", ResourceKey = "FailedToLoadSpecifiedPlugin", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadSpecifiedPlugin", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The only factory with two arguments: arg0 fills {0} and arg1 fills {1}. For example,
        /// arg0 "src", arg1 "dst" and a template "from {0} to {1}" give "from src to dst". Swapping
        /// the arguments swaps those places in both texts.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8C893667", "8C893667", "Client", "Helper", "FailedToPerformFtpDownloadFromTo1UsingDefaultLocation", "HelperUserException")]
        public static HelperUserException FailedToPerformFtpDownloadFromTo1UsingDefaultLocation(System.Exception exception, object arg0, object arg1)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToPerformFtpDownloadFromTo1UsingDefaultLocation;
            // Both values go to the three-parameter String.Format overload. A template that uses
            // only {0} silently ignores arg1, while one that uses {2} throws FormatException.
            message = System.String.Format(message, arg0, arg1);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-8C893667", ResourceKey = "FailedToPerformFtpDownloadFromTo1UsingDefaultLocation", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToPerformFtpDownloadFromTo1UsingDefaultLocation", global::System.Globalization.CultureInfo.InvariantCulture);
                // The invariant text is formatted with the same two arguments in the same order,
                // so the two messages name the same locations.
                invariant = System.String.Format(invariant, arg0, arg1);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The initializer assigns ExceptionCode only after construction finishes. Any logic inside
        /// the constructors that reads ExceptionCode therefore still sees the default
        /// "Client-Helper-0000000", not "Client-Helper-1C39C74D".
        /// </summary>
        [ExceptionDisplay("Client-Helper-1C39C74D", "1C39C74D", "Client", "Helper", "FailedToRecursivelyExportHealthMonitorDetails", "HelperUserException")]
        public static HelperUserException FailedToRecursivelyExportHealthMonitorDetails(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRecursivelyExportHealthMonitorDetails;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-1C39C74D", ResourceKey = "FailedToRecursivelyExportHealthMonitorDetails", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRecursivelyExportHealthMonitorDetails", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The two activity-input factories, meta and samples, differ only in code and key. A
        /// caller handling both can tell them apart by comparing ResourceKey with these names.
        /// </summary>
        [ExceptionDisplay("Client-Helper-82E7E8F5", "82E7E8F5", "Client", "Helper", "FailedToRetrieveActivityInputMetaForActivityProvided", "HelperUserException")]
        public static HelperUserException FailedToRetrieveActivityInputMetaForActivityProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveActivityInputMetaForActivityProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-82E7E8F5", ResourceKey = "FailedToRetrieveActivityInputMetaForActivityProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveActivityInputMetaForActivityProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Because the test is negated, the block runs for every culture other than the invariant
        /// one, whether neutral or specific. Only then is the invariant text for
        /// "FailedToRetrieveActivityInputSamplesForActivityProvided" fetched.
        /// </summary>
        [ExceptionDisplay("Client-Helper-63E29D81", "63E29D81", "Client", "Helper", "FailedToRetrieveActivityInputSamplesForActivityProvided", "HelperUserException")]
        public static HelperUserException FailedToRetrieveActivityInputSamplesForActivityProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveActivityInputSamplesForActivityProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-63E29D81", ResourceKey = "FailedToRetrieveActivityInputSamplesForActivityProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveActivityInputSamplesForActivityProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Message, code and resource identity are fixed for this failure, and only the inner
        /// exception varies between calls. Two instances from this factory are therefore told apart
        /// only by their causes.
        /// </summary>
        [ExceptionDisplay("Client-Helper-BF279B5C", "BF279B5C", "Client", "Helper", "FailedToRetrieveAssociationsActivitiesAsFlatList", "HelperUserException")]
        public static HelperUserException FailedToRetrieveAssociationsActivitiesAsFlatList(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveAssociationsActivitiesAsFlatList;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-BF279B5C", ResourceKey = "FailedToRetrieveAssociationsActivitiesAsFlatList", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveAssociationsActivitiesAsFlatList", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Reads no instance state and touches nothing but the resource class. It can be called
        /// from any catch block that has the caught exception at hand, producing code
        /// "Client-Helper-981DB4FB".
        /// </summary>
        [ExceptionDisplay("Client-Helper-981DB4FB", "981DB4FB", "Client", "Helper", "FailedToRetrieveCollectionOfObjectsFromInteraction", "HelperUserException")]
        public static HelperUserException FailedToRetrieveCollectionOfObjectsFromInteraction(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveCollectionOfObjectsFromInteraction;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-981DB4FB", ResourceKey = "FailedToRetrieveCollectionOfObjectsFromInteraction", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveCollectionOfObjectsFromInteraction", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// By their keys, this is the mirror of FailedToGetImageFromMemoryStreamProvided: that one
        /// concerns stream to image, this one image to stream. Each has its own code, here
        /// "Client-Helper-BCFA60A1".
        /// </summary>
        [ExceptionDisplay("Client-Helper-BCFA60A1", "BCFA60A1", "Client", "Helper", "FailedToRetrieveMemorystreamFromImageProvided", "HelperUserException")]
        public static HelperUserException FailedToRetrieveMemorystreamFromImageProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveMemorystreamFromImageProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-BCFA60A1", ResourceKey = "FailedToRetrieveMemorystreamFromImageProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveMemorystreamFromImageProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Both texts come straight from resources with no formatting. InvariantMessage, when set,
        /// is therefore exactly the neutral resource string for
        /// "FailedToRetrieveObjectFromElement".
        /// </summary>
        [ExceptionDisplay("Client-Helper-1AACDCAF", "1AACDCAF", "Client", "Helper", "FailedToRetrieveObjectFromElement", "HelperUserException")]
        public static HelperUserException FailedToRetrieveObjectFromElement(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveObjectFromElement;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-1AACDCAF", ResourceKey = "FailedToRetrieveObjectFromElement", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveObjectFromElement", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Takes no argument, so the string being reversed does not appear in the message. Only
        /// code "Client-Helper-900C144E" and the cause identify the failure.
        /// </summary>
        [ExceptionDisplay("Client-Helper-900C144E", "900C144E", "Client", "Helper", "FailedToReverseContentsOfString", "HelperUserException")]
        public static HelperUserException FailedToReverseContentsOfString(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToReverseContentsOfString;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-900C144E", ResourceKey = "FailedToReverseContentsOfString", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToReverseContentsOfString", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Starts a group of selection factories: first item, first visible tab, any item, last
        /// item and row. They all wrap only a cause and format nothing.
        /// </summary>
        [ExceptionDisplay("Client-Helper-D05E7CE5", "D05E7CE5", "Client", "Helper", "FailedToSelectFirstItemWithinSourceObjectProvided", "HelperUserException")]
        public static HelperUserException FailedToSelectFirstItemWithinSourceObjectProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectFirstItemWithinSourceObjectProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-D05E7CE5", ResourceKey = "FailedToSelectFirstItemWithinSourceObjectProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectFirstItemWithinSourceObjectProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The attribute's short id "F80CD473" is also the last hyphen-separated segment of
        /// ExceptionCode. Change both or neither, or the attribute and the built exception will
        /// report different codes.
        /// </summary>
        [ExceptionDisplay("Client-Helper-F80CD473", "F80CD473", "Client", "Helper", "FailedToSelectFirstVisibleTabInTabControlProvided", "HelperUserException")]
        public static HelperUserException FailedToSelectFirstVisibleTabInTabControlProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectFirstVisibleTabInTabControlProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-F80CD473", ResourceKey = "FailedToSelectFirstVisibleTabInTabControlProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectFirstVisibleTabInTabControlProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Message is fixed text taken when the object is created. A later change of Helper.Culture
        /// does not retranslate it, while ResourceKey and ResourceFileName still identify the entry
        /// if a fresh lookup is needed.
        /// </summary>
        [ExceptionDisplay("Client-Helper-DAD6D4B7", "DAD6D4B7", "Client", "Helper", "FailedToSelectItemWithinSourceObjectProvided", "HelperUserException")]
        public static HelperUserException FailedToSelectItemWithinSourceObjectProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectItemWithinSourceObjectProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-DAD6D4B7", ResourceKey = "FailedToSelectItemWithinSourceObjectProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectItemWithinSourceObjectProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// InvariantMessage is assigned after the initializer and before AddMetadata. No other code
        /// sees the object in between, because e is a local variable until the return.
        /// </summary>
        [ExceptionDisplay("Client-Helper-1BD54E55", "1BD54E55", "Client", "Helper", "FailedToSelectLastItemWithinSourceObjectProvided", "HelperUserException")]
        public static HelperUserException FailedToSelectLastItemWithinSourceObjectProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectLastItemWithinSourceObjectProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-1BD54E55", ResourceKey = "FailedToSelectLastItemWithinSourceObjectProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectLastItemWithinSourceObjectProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The only selection factory whose key names a row. Like its siblings, it passes the
        /// caught exception straight through under code "Client-Helper-63322688".
        /// </summary>
        [ExceptionDisplay("Client-Helper-63322688", "63322688", "Client", "Helper", "FailedToSelectRowWhereSourceProvidedIsItem", "HelperUserException")]
        public static HelperUserException FailedToSelectRowWhereSourceProvidedIsItem(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectRowWhereSourceProvidedIsItem;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-63322688", ResourceKey = "FailedToSelectRowWhereSourceProvidedIsItem", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectRowWhereSourceProvidedIsItem", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Uses the two-argument constructor, whose "DynamicMessage" key is then overwritten with
        /// "FailedToUpdateDetailsForLoadedAttribute". A reader of ResourceKey never sees the
        /// default on instances from this factory.
        /// </summary>
        [ExceptionDisplay("Client-Helper-143D9A23", "143D9A23", "Client", "Helper", "FailedToUpdateDetailsForLoadedAttribute", "HelperUserException")]
        public static HelperUserException FailedToUpdateDetailsForLoadedAttribute(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToUpdateDetailsForLoadedAttribute;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-143D9A23", ResourceKey = "FailedToUpdateDetailsForLoadedAttribute", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToUpdateDetailsForLoadedAttribute", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Together with FailedToUpdateDetailsForLoadedAttribute and
        /// FailedToUpdateSearchOptionsFromSearchText, forms the update group. All three are
        /// cause-only and format no text.
        /// </summary>
        [ExceptionDisplay("Client-Helper-F81C1823", "F81C1823", "Client", "Helper", "FailedToUpdateDetailsForSearchResultItemTooltip", "HelperUserException")]
        public static HelperUserException FailedToUpdateDetailsForSearchResultItemTooltip(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToUpdateDetailsForSearchResultItemTooltip;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-F81C1823", ResourceKey = "FailedToUpdateDetailsForSearchResultItemTooltip", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToUpdateDetailsForSearchResultItemTooltip", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Produces code "Client-Helper-A60458F0". The last cause-only factory before the file,
        /// installer and size-limit factories, several of which take arguments or no exception.
        /// </summary>
        [ExceptionDisplay("Client-Helper-A60458F0", "A60458F0", "Client", "Helper", "FailedToUpdateSearchOptionsFromSearchText", "HelperUserException")]
        public static HelperUserException FailedToUpdateSearchOptionsFromSearchText(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToUpdateSearchOptionsFromSearchText;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-A60458F0", ResourceKey = "FailedToUpdateSearchOptionsFromSearchText", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToUpdateSearchOptionsFromSearchText", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into both texts and also keeps the overwrite failure as the inner cause.
        /// With arg0 "report.xlsx" and a template "... {0} ...", the name appears once in each text
        /// under code "Client-Helper-D60A0E7E".
        /// </summary>
        [ExceptionDisplay("Client-Helper-D60A0E7E", "D60A0E7E", "Client", "Helper", "FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion", "HelperUserException")]
        public static HelperUserException FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-D60A0E7E", ResourceKey = "FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The short id "8F69C48" has seven characters. Unlike
        /// ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication, this factory takes arg0 and
        /// formats it into both the localized and the invariant text.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8F69C48", "8F69C48", "Client", "Helper", "FileIsCurrentlyInUseInAnotherApplication", "HelperUserException")]
        public static HelperUserException FileIsCurrentlyInUseInAnotherApplication(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FileIsCurrentlyInUseInAnotherApplication;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-8F69C48", ResourceKey = "FileIsCurrentlyInUseInAnotherApplication", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FileIsCurrentlyInUseInAnotherApplication", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Takes an exception even though its key describes an extension check. The factory only
        /// forwards it, so a caller with nothing caught must still supply a value for this
        /// parameter, null included.
        /// </summary>
        [ExceptionDisplay("Client-Helper-77E94A0C", "77E94A0C", "Client", "Helper", "FileSuppliedDoesNotHaveExcelFileExtension", "HelperUserException")]
        public static HelperUserException FileSuppliedDoesNotHaveExcelFileExtension(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FileSuppliedDoesNotHaveExcelFileExtension;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-77E94A0C", ResourceKey = "FileSuppliedDoesNotHaveExcelFileExtension", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FileSuppliedDoesNotHaveExcelFileExtension", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps the failed download as the cause under code "Client-Helper-8575A56E". Neither text
        /// receives the installer's name or location.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8575A56E", "8575A56E", "Client", "Helper", "InstallerDownloadWasNotSuccessful", "HelperUserException")]
        public static HelperUserException InstallerDownloadWasNotSuccessful(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.InstallerDownloadWasNotSuccessful;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-8575A56E", ResourceKey = "InstallerDownloadWasNotSuccessful", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("InstallerDownloadWasNotSuccessful", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Cause-only factory for code "Client-Helper-CF823E4C". Like every named factory, it
        /// writes its key, "InstallerNotFoundInInstalledList", into ResourceKey so that the text's
        /// origin travels with the exception.
        /// </summary>
        [ExceptionDisplay("Client-Helper-CF823E4C", "CF823E4C", "Client", "Helper", "InstallerNotFoundInInstalledList", "HelperUserException")]
        public static HelperUserException InstallerNotFoundInInstalledList(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.InstallerNotFoundInInstalledList;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-CF823E4C", ResourceKey = "InstallerNotFoundInInstalledList", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("InstallerNotFoundInInstalledList", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Takes no exception and no argument, so it calls the one-argument constructor and
        /// attaches no cause. Code "Client-Helper-22A94CAD" replaces the default.
        /// </summary>
        [ExceptionDisplay("Client-Helper-22A94CAD", "22A94CAD", "Client", "Helper", "MaximumPermissibleFileSizeExceeded", "HelperUserException")]
        public static HelperUserException MaximumPermissibleFileSizeExceeded()
        {
            // The text is used as read. No formatting is done, so this factory does not insert the
            // size limit into the message.
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.MaximumPermissibleFileSizeExceeded;
            var e = new HelperUserException(message) { ExceptionCode = "Client-Helper-22A94CAD", ResourceKey = "MaximumPermissibleFileSizeExceeded", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("MaximumPermissibleFileSizeExceeded", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Built with no cause and no argument, because there is nothing caught to wrap. The code
        /// "Client-Helper-8EE01E6B" is set in the initializer as usual.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8EE01E6B", "8EE01E6B", "Client", "Helper", "NoDefaultFtpLocationHasBeenConfigured", "HelperUserException")]
        public static HelperUserException NoDefaultFtpLocationHasBeenConfigured()
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.NoDefaultFtpLocationHasBeenConfigured;
            var e = new HelperUserException(message) { ExceptionCode = "Client-Helper-8EE01E6B", ResourceKey = "NoDefaultFtpLocationHasBeenConfigured", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("NoDefaultFtpLocationHasBeenConfigured", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into both texts and keeps the cause. With a template "... {0} ..." and arg0
        /// "PartA", "PartA" appears at {0} in the localized and the invariant message alike.
        /// </summary>
        [ExceptionDisplay("Client-Helper-642860CE", "642860CE", "Client", "Helper", "OneOfPluginObjectsCouldNotBeLoaded", "HelperUserException")]
        public static HelperUserException OneOfPluginObjectsCouldNotBeLoaded(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.OneOfPluginObjectsCouldNotBeLoaded;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-642860CE", ResourceKey = "OneOfPluginObjectsCouldNotBeLoaded", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("OneOfPluginObjectsCouldNotBeLoaded", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Forwards the cause under code "Client-Helper-2366578D". Neither the requested type nor
        /// the provided one is formatted into the text.
        /// </summary>
        [ExceptionDisplay("Client-Helper-2366578D", "2366578D", "Client", "Helper", "PluginRequestedDoesNotMatchTypeProvided", "HelperUserException")]
        public static HelperUserException PluginRequestedDoesNotMatchTypeProvided(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.PluginRequestedDoesNotMatchTypeProvided;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-2366578D", ResourceKey = "PluginRequestedDoesNotMatchTypeProvided", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("PluginRequestedDoesNotMatchTypeProvided", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failed save under code "Client-Helper-847E0EF0". It is distinct from
        /// FailedToExportSqlTraceLogItems, although both take only the cause.
        /// </summary>
        [ExceptionDisplay("Client-Helper-847E0EF0", "847E0EF0", "Client", "Helper", "SaveSqlTraceLog", "HelperUserException")]
        public static HelperUserException SaveSqlTraceLog(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.SaveSqlTraceLog;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-847E0EF0", ResourceKey = "SaveSqlTraceLog", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("SaveSqlTraceLog", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments and attaches no cause, like MaximumPermissibleFileSizeExceeded. The
        /// two differ only in code and key, here "Client-Helper-9BF60222".
        /// </summary>
        [ExceptionDisplay("Client-Helper-9BF60222", "9BF60222", "Client", "Helper", "SelectedImageFileIsLargerThanMaximumPermissibleSize", "HelperUserException")]
        public static HelperUserException SelectedImageFileIsLargerThanMaximumPermissibleSize()
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.SelectedImageFileIsLargerThanMaximumPermissibleSize;
            var e = new HelperUserException(message) { ExceptionCode = "Client-Helper-9BF60222", ResourceKey = "SelectedImageFileIsLargerThanMaximumPermissibleSize", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("SelectedImageFileIsLargerThanMaximumPermissibleSize", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats an argument but takes no inner exception, so it uses the one-argument
        /// constructor. Code "Client-Helper-73D87E0D" replaces the default.
        /// </summary>
        [ExceptionDisplay("Client-Helper-73D87E0D", "73D87E0D", "Client", "Helper", "SftpDownloadError", "HelperUserException")]
        public static HelperUserException SftpDownloadError(object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.SftpDownloadError;
            // No cause can be attached, so any detail the caller wants shown has to be passed as
            // arg0. For example, passing "/in/a.csv" puts it at {0} in both texts.
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message) { ExceptionCode = "Client-Helper-73D87E0D", ResourceKey = "SftpDownloadError", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("SftpDownloadError", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into both texts and keeps the cause. If arg0 is null, both texts show an
        /// empty string where {0} stood.
        /// </summary>
        [ExceptionDisplay("Client-Helper-A43664EB", "A43664EB", "Client", "Helper", "UnableToTranslateMessage", "HelperUserException")]
        public static HelperUserException UnableToTranslateMessage(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.UnableToTranslateMessage;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-A43664EB", ResourceKey = "UnableToTranslateMessage", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("UnableToTranslateMessage", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Unlike UnableToTranslateMessage, this factory takes no argument, so nothing is formatted
        /// into its text. Only the cause is attached, under code "Client-Helper-191E21FE".
        /// </summary>
        [ExceptionDisplay("Client-Helper-191E21FE", "191E21FE", "Client", "Helper", "UnableToTranslateMessageCodeWasNullOrEmpty", "HelperUserException")]
        public static HelperUserException UnableToTranslateMessageCodeWasNullOrEmpty(System.Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.UnableToTranslateMessageCodeWasNullOrEmpty;
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-191E21FE", ResourceKey = "UnableToTranslateMessageCodeWasNullOrEmpty", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("UnableToTranslateMessageCodeWasNullOrEmpty", global::System.Globalization.CultureInfo.InvariantCulture);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The last factory follows the formatted pattern with a cause: arg0 goes into both texts
        /// and the code becomes "Client-Helper-80F344AD". A template with more than one placeholder
        /// would throw FormatException before the object is built.
        /// </summary>
        [ExceptionDisplay("Client-Helper-80F344AD", "80F344AD", "Client", "Helper", "WorksheetNotFound", "HelperUserException")]
        public static HelperUserException WorksheetNotFound(System.Exception exception, object arg0)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.WorksheetNotFound;
            message = System.String.Format(message, arg0);
            var e = new HelperUserException(message, exception) { ExceptionCode = "Client-Helper-80F344AD", ResourceKey = "WorksheetNotFound", ResourceFileName = "Helper", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture.IsInvariantUICulture())
            {
                var invariant = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("WorksheetNotFound", global::System.Globalization.CultureInfo.InvariantCulture);
                invariant = System.String.Format(invariant, arg0);
                e.InvariantMessage = invariant;
            }
            return e.AddMetadata();
        }
    }
}
