/*
 * Builds HelperUserException instances from a fixed catalogue: each static factory pairs one
 * exception code with one Helper resource key and takes its display text from the matching Helper
 * resource property. Unless IsInvariantUICulture reports Helper.Culture as invariant, a
 * resource-backed factory also reads the same entry under CultureInfo.InvariantCulture and stores
 * it as InvariantMessage. Factories with object parameters pass them through string.Format for
 * both texts, and factories with an Exception parameter attach it as the inner exception. The
 * constructors write default identifiers, which the factories' object initializers then overwrite.
 * Every factory ends by returning the result of AddMetadata without throwing it, so the caller
 * decides when to throw.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Client-side exception whose four identifiers, ResourceFileName, ResourceGroupName,
    /// ResourceKey and ExceptionCode, come from UserException and tie each instance to an entry in
    /// the Helper resource file of the Client group. Only the static factories assign an
    /// entry-specific key and code; the constructors alone leave the generic defaults.
    /// </summary>
    public class HelperUserException : UserException
    {
        /// <summary>
        /// Parameterless form: no message is handed to the base. The defaults below give the
        /// instance the generic DynamicMessage key and the Client-Helper-0000000 code, the same
        /// pair that WithMessage produces.
        /// </summary>
        public HelperUserException()
        {
            // All three constructors assign these four values identically. A changed default must
            // be changed in each of them, otherwise an instance's key and code would depend on
            // which constructor built it.
            this.ResourceFileName = "Helper";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// Message-only form, used by WithMessage(string) and by the factories that take no
        /// Exception, such as AttachmentNotFound or SftpDownloadError. The text arrives here
        /// already formatted.
        /// </summary>
        public HelperUserException(string message)
            : base(message)
        {
            // These assignments run before any object initializer in a factory. That order is what
            // lets the factories replace ResourceKey and ExceptionCode with entry-specific values
            // afterwards.
            this.ResourceFileName = "Helper";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// Form used by every factory with an Exception parameter: the caught exception goes to the
        /// base constructor untouched as the inner exception, next to the already formatted
        /// message.
        /// </summary>
        public HelperUserException(string message, Exception inner)
            : base(message, inner)
        {
            // Same defaults as the other two constructors; only the base call differs.
            this.ResourceFileName = "Helper";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// Wraps free text without any resource lookup, so InvariantMessage is never assigned here,
        /// and ResourceKey and ExceptionCode keep the constructor defaults, which match the
        /// attribute's first argument. The ExceptionDisplay arguments keep one order throughout the
        /// class: full code, code suffix, resource group, resource file, factory name and class
        /// name. Example: WithMessage("Disk full") yields an instance with that text, key
        /// DynamicMessage and code Client-Helper-0000000.
        /// </summary>
        [ExceptionDisplay(@"Client-Helper-0000000", "0000000", @"Client", @"Helper", @"WithMessage", @"HelperUserException")]
        public static HelperUserException WithMessage(string message)
        {
            // The built instance is returned, not thrown; the caller writes throw
            // HelperUserException.WithMessage(text) to raise it.
            return new HelperUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same result as the one-argument overload, except that the given exception is kept as
        /// inner exception. Key and code are again the constructor defaults.
        /// </summary>
        public static HelperUserException WithMessage(string message, Exception exception)
        {
            return new HelperUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Factory for the AssemblyForPluginCouldNotBeLoaded entry: wraps the caught exception and
        /// inserts arg0 into the text. The attribute and the initializer below spell out code
        /// Client-Helper-E97E73E0, the key, the file and the group separately. An edit to one that
        /// is not mirrored in the other leaves the attribute describing values the instance does
        /// not carry.
        /// </summary>
        [ExceptionDisplay(@"Client-Helper-E97E73E0", "E97E73E0", @"Client", @"Helper", @"AssemblyForPluginCouldNotBeLoaded", @"HelperUserException")]
        public static HelperUserException AssemblyForPluginCouldNotBeLoaded(Exception exception, object arg0)
        {
            // The object initializer runs after the constructor and replaces the DynamicMessage
            // key and the 0000000 code; file and group names are rewritten with the values the
            // constructor already set. string.Format is called without a provider, so arg0 is
            // rendered with the current culture and a null arg0 becomes an empty string. A
            // template containing {1} or higher would throw FormatException here, before any
            // exception object exists.
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.AssemblyForPluginCouldNotBeLoaded, arg0), exception) {
                ExceptionCode = "Client-Helper-E97E73E0",
                ResourceKey = "AssemblyForPluginCouldNotBeLoaded",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            // InvariantMessage is assigned only when IsInvariantUICulture returns false for
            // Helper.Culture. When it returns true, the invariant lookup is skipped and
            // InvariantMessage keeps whatever value the base gave it. Helper.Culture is read on
            // every call, so changing it between two calls can switch the branch.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                // The key string is looked up under CultureInfo.InvariantCulture, so the neutral
                // entry is used even if a localized one exists. The ! only quiets the nullable
                // warning and checks nothing at run time. arg0 is still formatted with the current
                // culture: a double 1234.5 under a German current culture reads 1234,5 in both
                // texts.
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("AssemblyForPluginCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            // AddMetadata is called after every property has been assigned, so anything it reads
            // from the instance is already final. Its return value is what the caller receives.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Factory with no parameters for the AttachmentNotFound entry, code
        /// Client-Helper-CC0D6420. The text is the resource entry as is, with no placeholders
        /// filled, and the message-only constructor leaves the instance without an inner exception.
        /// </summary>
        [ExceptionDisplay(@"Client-Helper-CC0D6420", "CC0D6420", @"Client", @"Helper", @"AttachmentNotFound", @"HelperUserException")]
        public static HelperUserException AttachmentNotFound()
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.AttachmentNotFound) {
                ExceptionCode = "Client-Helper-CC0D6420",
                ResourceKey = "AttachmentNotFound",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                // Assigned without formatting, so the invariant entry is stored verbatim. If
                // GetString finds no entry for the key, it returns null and that null is what gets
                // stored.
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("AttachmentNotFound", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Wraps the caught exception under the
        /// ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication entry, code
        /// Client-Helper-9E937AE4. The text takes no arguments, unlike
        /// FileIsCurrentlyInUseInAnotherApplication further down, which has its own code and
        /// inserts arg0. The caller picks between the two factories; this class does not.
        /// </summary>
        [ExceptionDisplay(@"Client-Helper-9E937AE4", "9E937AE4", @"Client", @"Helper", @"ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication", @"HelperUserException")]
        public static HelperUserException ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication(Exception exception)
        {
            // The exception goes in as inner exception and the resource text as message. There is
            // no string.Format call, so the entry's text is used exactly as stored.
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication, exception) {
                ExceptionCode = "Client-Helper-9E937AE4",
                ResourceKey = "ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into the
        /// ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable entry, code
        /// Client-Helper-D1E266D7. It takes no exception, so the message-only constructor is used
        /// and the result has no inner exception. The key keeps the method's exact spelling,
        /// including UpdateSAvailable, because the invariant lookup matches the string literally.
        /// </summary>
        [ExceptionDisplay(@"Client-Helper-D1E266D7", "D1E266D7", @"Client", @"Helper", @"ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable", @"HelperUserException")]
        public static HelperUserException ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable(object arg0)
        {
            // Message-only constructor plus string.Format: the formatted text is final before the
            // initializer sets the key and code.
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable, arg0)) {
                ExceptionCode = "Client-Helper-D1E266D7",
                ResourceKey = "ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                // Same key and same arg0 as the message above, so the two texts differ only in the
                // template's language, not in the inserted value.
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Wraps the caught exception under the CouldNotOpenThisFileAttachment entry, code
        /// Client-Helper-2D9AC28D. The compiler checks the resource property used in the
        /// constructor call, but the key string in the invariant lookup is checked only at run
        /// time, so renaming the entry means updating both.
        /// </summary>
        [ExceptionDisplay(@"Client-Helper-2D9AC28D", "2D9AC28D", @"Client", @"Helper", @"CouldNotOpenThisFileAttachment", @"HelperUserException")]
        public static HelperUserException CouldNotOpenThisFileAttachment(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.CouldNotOpenThisFileAttachment, exception) {
                ExceptionCode = "Client-Helper-2D9AC28D",
                ResourceKey = "CouldNotOpenThisFileAttachment",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("CouldNotOpenThisFileAttachment", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// From here on the attribute is written ExceptionDisplayAttribute; C# resolves it to the
        /// same attribute as the shorter ExceptionDisplay above, so both spellings record identical
        /// metadata. This factory wraps the exception under CouldNotOverwriteExistingFile with code
        /// Client-Helper-BC3C72A. That suffix has seven characters, and the second attribute
        /// argument repeats it exactly as written.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-BC3C72A", "BC3C72A", @"Client", @"Helper", @"CouldNotOverwriteExistingFile", @"HelperUserException")]
        public static HelperUserException CouldNotOverwriteExistingFile(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.CouldNotOverwriteExistingFile, exception) {
                ExceptionCode = "Client-Helper-BC3C72A",
                ResourceKey = "CouldNotOverwriteExistingFile",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("CouldNotOverwriteExistingFile", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Wraps the exception and formats arg0 into the ErrorWhileValidatingLocalExcelInstallation
        /// entry, code Client-Helper-510782, whose suffix has six characters. Because arg0 is typed
        /// object, any value is accepted; string.Format uses the value's IFormattable formatting
        /// when available and ToString otherwise.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-510782", "510782", @"Client", @"Helper", @"ErrorWhileValidatingLocalExcelInstallation", @"HelperUserException")]
        public static HelperUserException ErrorWhileValidatingLocalExcelInstallation(Exception exception, object arg0)
        {
            // The exception comes first in the parameter list but second in the constructor call,
            // after the formatted message.
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ErrorWhileValidatingLocalExcelInstallation, arg0), exception) {
                ExceptionCode = "Client-Helper-510782",
                ResourceKey = "ErrorWhileValidatingLocalExcelInstallation",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("ErrorWhileValidatingLocalExcelInstallation", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Wraps the caught exception under ExcelFileNotFound, code Client-Helper-7B7D3D48. The
        /// exception is not inspected here, only passed on as inner exception, so its type has no
        /// effect on the message or the code.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-7B7D3D48", "7B7D3D48", @"Client", @"Helper", @"ExcelFileNotFound", @"HelperUserException")]
        public static HelperUserException ExcelFileNotFound(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ExcelFileNotFound, exception) {
                ExceptionCode = "Client-Helper-7B7D3D48",
                ResourceKey = "ExcelFileNotFound",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("ExcelFileNotFound", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToApplySortingToSourceObjectProvided exception, code
        /// Client-Helper-CE901F52, around the caught exception. Like every factory here, it
        /// constructs and returns without throwing, so a call site that omits throw drops the error
        /// without any signal.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-CE901F52", "CE901F52", @"Client", @"Helper", @"FailedToApplySortingToSourceObjectProvided", @"HelperUserException")]
        public static HelperUserException FailedToApplySortingToSourceObjectProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToApplySortingToSourceObjectProvided, exception) {
                ExceptionCode = "Client-Helper-CE901F52",
                ResourceKey = "FailedToApplySortingToSourceObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToApplySortingToSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToBindDatatableToResultsGridview exception, code
        /// Client-Helper-F9AFE267. The message and identifiers are the same on every call; only the
        /// inner exception varies between instances.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-F9AFE267", "F9AFE267", @"Client", @"Helper", @"FailedToBindDatatableToResultsGridview", @"HelperUserException")]
        public static HelperUserException FailedToBindDatatableToResultsGridview(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToBindDatatableToResultsGridview, exception) {
                ExceptionCode = "Client-Helper-F9AFE267",
                ResourceKey = "FailedToBindDatatableToResultsGridview",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToBindDatatableToResultsGridview", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToBuildProcessBlockCollection exception, code Client-Helper-987ED0F8.
        /// Key, code and attribute arguments are string literals, so renaming the method leaves
        /// them unchanged; they must be edited by hand to keep them matching the new name.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-987ED0F8", "987ED0F8", @"Client", @"Helper", @"FailedToBuildProcessBlockCollection", @"HelperUserException")]
        public static HelperUserException FailedToBuildProcessBlockCollection(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToBuildProcessBlockCollection, exception) {
                ExceptionCode = "Client-Helper-987ED0F8",
                ResourceKey = "FailedToBuildProcessBlockCollection",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToBuildProcessBlockCollection", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToBuildSearchStringUsingParameters exception, code
        /// Client-Helper-2CD38021. No argument is formatted, so any braces in that resource entry
        /// appear literally in Message and InvariantMessage.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-2CD38021", "2CD38021", @"Client", @"Helper", @"FailedToBuildSearchStringUsingParameters", @"HelperUserException")]
        public static HelperUserException FailedToBuildSearchStringUsingParameters(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToBuildSearchStringUsingParameters, exception) {
                ExceptionCode = "Client-Helper-2CD38021",
                ResourceKey = "FailedToBuildSearchStringUsingParameters",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToBuildSearchStringUsingParameters", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToCheckForAvailablePlugInUpdates exception, code
        /// Client-Helper-3AA0C727. It shares its pattern, but not its code, with
        /// FailedToDownloadPlugInUpdates below, so the two stay distinguishable by ExceptionCode
        /// alone.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-3AA0C727", "3AA0C727", @"Client", @"Helper", @"FailedToCheckForAvailablePlugInUpdates", @"HelperUserException")]
        public static HelperUserException FailedToCheckForAvailablePlugInUpdates(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToCheckForAvailablePlugInUpdates, exception) {
                ExceptionCode = "Client-Helper-3AA0C727",
                ResourceKey = "FailedToCheckForAvailablePlugInUpdates",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToCheckForAvailablePlugInUpdates", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToClearSelectionFromTree exception, code Client-Helper-DD04763D. The
        /// message is read from the resource property on each call, and this class keeps no copy of
        /// it.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-DD04763D", "DD04763D", @"Client", @"Helper", @"FailedToClearSelectionFromTree", @"HelperUserException")]
        public static HelperUserException FailedToClearSelectionFromTree(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToClearSelectionFromTree, exception) {
                ExceptionCode = "Client-Helper-DD04763D",
                ResourceKey = "FailedToClearSelectionFromTree",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToClearSelectionFromTree", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToConvertBitmapSourceProvidedToImage exception, code
        /// Client-Helper-7ABC261A, with the caught exception as inner exception. The culture check
        /// and the invariant lookup are the same as in AssemblyForPluginCouldNotBeLoaded, minus the
        /// string.Format call.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-7ABC261A", "7ABC261A", @"Client", @"Helper", @"FailedToConvertBitmapSourceProvidedToImage", @"HelperUserException")]
        public static HelperUserException FailedToConvertBitmapSourceProvidedToImage(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToConvertBitmapSourceProvidedToImage, exception) {
                ExceptionCode = "Client-Helper-7ABC261A",
                ResourceKey = "FailedToConvertBitmapSourceProvidedToImage",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToConvertBitmapSourceProvidedToImage", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToCopyDataViewerResultsToClipboard exception, code
        /// Client-Helper-621BCD52. The attribute's fifth argument equals both the method name and
        /// the ResourceKey, the same pairing the other factories keep.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-621BCD52", "621BCD52", @"Client", @"Helper", @"FailedToCopyDataViewerResultsToClipboard", @"HelperUserException")]
        public static HelperUserException FailedToCopyDataViewerResultsToClipboard(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToCopyDataViewerResultsToClipboard, exception) {
                ExceptionCode = "Client-Helper-621BCD52",
                ResourceKey = "FailedToCopyDataViewerResultsToClipboard",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToCopyDataViewerResultsToClipboard", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToCreateThumbnailFromImageProvided exception, code
        /// Client-Helper-76E7B5F4. If IsInvariantUICulture reports invariant, InvariantMessage
        /// stays untouched and only Message carries the text.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-76E7B5F4", "76E7B5F4", @"Client", @"Helper", @"FailedToCreateThumbnailFromImageProvided", @"HelperUserException")]
        public static HelperUserException FailedToCreateThumbnailFromImageProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToCreateThumbnailFromImageProvided, exception) {
                ExceptionCode = "Client-Helper-76E7B5F4",
                ResourceKey = "FailedToCreateThumbnailFromImageProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToCreateThumbnailFromImageProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToDownloadPlugInUpdates exception, code Client-Helper-41588EF7,
        /// wrapping the caught exception. FailedToCheckForAvailablePlugInUpdates above is the
        /// sibling entry, with a different code.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-41588EF7", "41588EF7", @"Client", @"Helper", @"FailedToDownloadPlugInUpdates", @"HelperUserException")]
        public static HelperUserException FailedToDownloadPlugInUpdates(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToDownloadPlugInUpdates, exception) {
                ExceptionCode = "Client-Helper-41588EF7",
                ResourceKey = "FailedToDownloadPlugInUpdates",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToDownloadPlugInUpdates", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// First of the FailedToExport factories, here for FailedToExportAuditLogItems with code
        /// Client-Helper-4A7E5503. Each export entry has its own key and code, so the caller
        /// chooses the factory that matches the export it was running.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-4A7E5503", "4A7E5503", @"Client", @"Helper", @"FailedToExportAuditLogItems", @"HelperUserException")]
        public static HelperUserException FailedToExportAuditLogItems(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportAuditLogItems, exception) {
                ExceptionCode = "Client-Helper-4A7E5503",
                ResourceKey = "FailedToExportAuditLogItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportAuditLogItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToExportDataflowstatussummaryItems entry, code Client-Helper-3CD49D4E. The key
        /// keeps the lower-case run of the method name exactly, because ResourceManager matches
        /// keys case-sensitively by default.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-3CD49D4E", "3CD49D4E", @"Client", @"Helper", @"FailedToExportDataflowstatussummaryItems", @"HelperUserException")]
        public static HelperUserException FailedToExportDataflowstatussummaryItems(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportDataflowstatussummaryItems, exception) {
                ExceptionCode = "Client-Helper-3CD49D4E",
                ResourceKey = "FailedToExportDataflowstatussummaryItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportDataflowstatussummaryItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToExportHealthMonitorDetails entry, code Client-Helper-24526D36.
        /// FailedToRecursivelyExportHealthMonitorDetails further down is a separate entry with code
        /// Client-Helper-1C39C74D, so a handler reading ExceptionCode can tell the two apart.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-24526D36", "24526D36", @"Client", @"Helper", @"FailedToExportHealthMonitorDetails", @"HelperUserException")]
        public static HelperUserException FailedToExportHealthMonitorDetails(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportHealthMonitorDetails, exception) {
                ExceptionCode = "Client-Helper-24526D36",
                ResourceKey = "FailedToExportHealthMonitorDetails",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportHealthMonitorDetails", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToExportLogitemItems entry, code Client-Helper-CAD4B743, wrapping the caught
        /// exception. The text has no placeholders.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-CAD4B743", "CAD4B743", @"Client", @"Helper", @"FailedToExportLogitemItems", @"HelperUserException")]
        public static HelperUserException FailedToExportLogitemItems(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportLogitemItems, exception) {
                ExceptionCode = "Client-Helper-CAD4B743",
                ResourceKey = "FailedToExportLogitemItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportLogitemItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToExportSqlTraceLogItems entry, code Client-Helper-63B63555. SaveSqlTraceLog near
        /// the end of the class is a different entry with a different code, built the same way.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-63B63555", "63B63555", @"Client", @"Helper", @"FailedToExportSqlTraceLogItems", @"HelperUserException")]
        public static HelperUserException FailedToExportSqlTraceLogItems(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportSqlTraceLogItems, exception) {
                ExceptionCode = "Client-Helper-63B63555",
                ResourceKey = "FailedToExportSqlTraceLogItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportSqlTraceLogItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToExportTheExecutionServiceSearchResultsItems entry, code Client-Helper-D6E14E50.
        /// The long key is used whole in both the initializer and the invariant lookup; shortening
        /// one but not the other would make GetString return null for the invariant text.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-D6E14E50", "D6E14E50", @"Client", @"Helper", @"FailedToExportTheExecutionServiceSearchResultsItems", @"HelperUserException")]
        public static HelperUserException FailedToExportTheExecutionServiceSearchResultsItems(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportTheExecutionServiceSearchResultsItems, exception) {
                ExceptionCode = "Client-Helper-D6E14E50",
                ResourceKey = "FailedToExportTheExecutionServiceSearchResultsItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportTheExecutionServiceSearchResultsItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToExportWorkflowinfoItems entry, code Client-Helper-40894983, the last of the
        /// export group. Same shape as the others: the caught exception is wrapped with fixed text.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-40894983", "40894983", @"Client", @"Helper", @"FailedToExportWorkflowinfoItems", @"HelperUserException")]
        public static HelperUserException FailedToExportWorkflowinfoItems(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToExportWorkflowinfoItems, exception) {
                ExceptionCode = "Client-Helper-40894983",
                ResourceKey = "FailedToExportWorkflowinfoItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToExportWorkflowinfoItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToFindTreeviewItemForSpecifiedItem exception, code
        /// Client-Helper-2C0504F7. Unlike AttachmentNotFound, this entry requires an Exception, so
        /// it always goes through the two-argument constructor.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-2C0504F7", "2C0504F7", @"Client", @"Helper", @"FailedToFindTreeviewItemForSpecifiedItem", @"HelperUserException")]
        public static HelperUserException FailedToFindTreeviewItemForSpecifiedItem(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToFindTreeviewItemForSpecifiedItem, exception) {
                ExceptionCode = "Client-Helper-2C0504F7",
                ResourceKey = "FailedToFindTreeviewItemForSpecifiedItem",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToFindTreeviewItemForSpecifiedItem", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Builds the FailedToGetDetailsForFolderviewmodelProvided exception, code
        /// Client-Helper-8A49D6E0. The key keeps the form Folderviewmodel as written, and the
        /// resource entry must use that exact case.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-8A49D6E0", "8A49D6E0", @"Client", @"Helper", @"FailedToGetDetailsForFolderviewmodelProvided", @"HelperUserException")]
        public static HelperUserException FailedToGetDetailsForFolderviewmodelProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetDetailsForFolderviewmodelProvided, exception) {
                ExceptionCode = "Client-Helper-8A49D6E0",
                ResourceKey = "FailedToGetDetailsForFolderviewmodelProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetDetailsForFolderviewmodelProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into FailedToGetFieldFromListOfFieldsProvided, code Client-Helper-249F0AF3,
        /// and wraps the exception. arg0 is inserted into both messages; with a null arg0, both
        /// show nothing in place of {0} and the exception is still created.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-249F0AF3", "249F0AF3", @"Client", @"Helper", @"FailedToGetFieldFromListOfFieldsProvided", @"HelperUserException")]
        public static HelperUserException FailedToGetFieldFromListOfFieldsProvided(Exception exception, object arg0)
        {
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetFieldFromListOfFieldsProvided, arg0), exception) {
                ExceptionCode = "Client-Helper-249F0AF3",
                ResourceKey = "FailedToGetFieldFromListOfFieldsProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                // Same template key and same arg0 as the message above; only the culture used to
                // pick the template differs.
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetFieldFromListOfFieldsProvided", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToGetImageFromMemoryStreamProvided, code Client-Helper-50CE4EE5. The text is fixed
        /// and the caught exception becomes the inner exception; nothing else from the failing
        /// operation is recorded.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-50CE4EE5", "50CE4EE5", @"Client", @"Helper", @"FailedToGetImageFromMemoryStreamProvided", @"HelperUserException")]
        public static HelperUserException FailedToGetImageFromMemoryStreamProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetImageFromMemoryStreamProvided, exception) {
                ExceptionCode = "Client-Helper-50CE4EE5",
                ResourceKey = "FailedToGetImageFromMemoryStreamProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetImageFromMemoryStreamProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToGetListOfStringValuesAsLines, code Client-Helper-67A08EDF, wrapping the caught
        /// exception. InvariantMessage, when it is set at all, is set before AddMetadata runs.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-67A08EDF", "67A08EDF", @"Client", @"Helper", @"FailedToGetListOfStringValuesAsLines", @"HelperUserException")]
        public static HelperUserException FailedToGetListOfStringValuesAsLines(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetListOfStringValuesAsLines, exception) {
                ExceptionCode = "Client-Helper-67A08EDF",
                ResourceKey = "FailedToGetListOfStringValuesAsLines",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetListOfStringValuesAsLines", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into FailedToGetValueFromTargetUsingPropertyName, code
        /// Client-Helper-6F11ED74. Any object works as arg0: a string "Name" is inserted unchanged,
        /// while a DateTime is rendered in the current culture's default format in both texts.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-6F11ED74", "6F11ED74", @"Client", @"Helper", @"FailedToGetValueFromTargetUsingPropertyName", @"HelperUserException")]
        public static HelperUserException FailedToGetValueFromTargetUsingPropertyName(Exception exception, object arg0)
        {
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToGetValueFromTargetUsingPropertyName, arg0), exception) {
                ExceptionCode = "Client-Helper-6F11ED74",
                ResourceKey = "FailedToGetValueFromTargetUsingPropertyName",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToGetValueFromTargetUsingPropertyName", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToLoadAndAttachFileToDigitalcontentfile, code Client-Helper-76CB57CE, wrapping the
        /// caught exception. The key is spelled exactly as the resource entry.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-76CB57CE", "76CB57CE", @"Client", @"Helper", @"FailedToLoadAndAttachFileToDigitalcontentfile", @"HelperUserException")]
        public static HelperUserException FailedToLoadAndAttachFileToDigitalcontentfile(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadAndAttachFileToDigitalcontentfile, exception) {
                ExceptionCode = "Client-Helper-76CB57CE",
                ResourceKey = "FailedToLoadAndAttachFileToDigitalcontentfile",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadAndAttachFileToDigitalcontentfile", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToLoadAttachAndImageToImagecontentfile, code Client-Helper-53E70B8, whose suffix
        /// has seven characters. Its words differ from the previous entry's, so the two are
        /// separate resource entries, not variants of one.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-53E70B8", "53E70B8", @"Client", @"Helper", @"FailedToLoadAttachAndImageToImagecontentfile", @"HelperUserException")]
        public static HelperUserException FailedToLoadAttachAndImageToImagecontentfile(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadAttachAndImageToImagecontentfile, exception) {
                ExceptionCode = "Client-Helper-53E70B8",
                ResourceKey = "FailedToLoadAttachAndImageToImagecontentfile",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadAttachAndImageToImagecontentfile", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToLoadChosenFile, code Client-Helper-A66FDE6A, with fixed text.
        /// ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication is a separate entry with its own
        /// code.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-A66FDE6A", "A66FDE6A", @"Client", @"Helper", @"FailedToLoadChosenFile", @"HelperUserException")]
        public static HelperUserException FailedToLoadChosenFile(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadChosenFile, exception) {
                ExceptionCode = "Client-Helper-A66FDE6A",
                ResourceKey = "FailedToLoadChosenFile",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadChosenFile", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToLoadComboboxUsingSearchFieldsConstrainedValueList, code Client-Helper-BEEB9AAB,
        /// wrapping the caught exception with fixed text.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-BEEB9AAB", "BEEB9AAB", @"Client", @"Helper", @"FailedToLoadComboboxUsingSearchFieldsConstrainedValueList", @"HelperUserException")]
        public static HelperUserException FailedToLoadComboboxUsingSearchFieldsConstrainedValueList(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadComboboxUsingSearchFieldsConstrainedValueList, exception) {
                ExceptionCode = "Client-Helper-BEEB9AAB",
                ResourceKey = "FailedToLoadComboboxUsingSearchFieldsConstrainedValueList",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadComboboxUsingSearchFieldsConstrainedValueList", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into FailedToLoadPagePartFromPluginType and wraps the exception, code
        /// Client-Helper-8250303D. Whatever arg0 is, string.Format inserts its ToString text, or
        /// its IFormattable output if it has one.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-8250303D", "8250303D", @"Client", @"Helper", @"FailedToLoadPagePartFromPluginType", @"HelperUserException")]
        public static HelperUserException FailedToLoadPagePartFromPluginType(Exception exception, object arg0)
        {
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadPagePartFromPluginType, arg0), exception) {
                ExceptionCode = "Client-Helper-8250303D",
                ResourceKey = "FailedToLoadPagePartFromPluginType",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadPagePartFromPluginType", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToLoadSpecifiedFileAsImage, code Client-Helper-6127D2A7. No file name is passed
        /// in, so the text cannot name the file.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-6127D2A7", "6127D2A7", @"Client", @"Helper", @"FailedToLoadSpecifiedFileAsImage", @"HelperUserException")]
        public static HelperUserException FailedToLoadSpecifiedFileAsImage(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadSpecifiedFileAsImage, exception) {
                ExceptionCode = "Client-Helper-6127D2A7",
                ResourceKey = "FailedToLoadSpecifiedFileAsImage",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadSpecifiedFileAsImage", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToLoadSpecifiedPlugin, code Client-Helper-4436D5C5, fixed text with the caught
        /// exception inside. The related entries AssemblyForPluginCouldNotBeLoaded and
        /// OneOfPluginObjectsCouldNotBeLoaded take arg0; this one does not.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-4436D5C5", "4436D5C5", @"Client", @"Helper", @"FailedToLoadSpecifiedPlugin", @"HelperUserException")]
        public static HelperUserException FailedToLoadSpecifiedPlugin(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToLoadSpecifiedPlugin, exception) {
                ExceptionCode = "Client-Helper-4436D5C5",
                ResourceKey = "FailedToLoadSpecifiedPlugin",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToLoadSpecifiedPlugin", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats two values into FailedToPerformFtpDownloadFromTo1UsingDefaultLocation, code
        /// Client-Helper-8C893667, and wraps the exception. It is the only factory in the class
        /// with two object parameters.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-8C893667", "8C893667", @"Client", @"Helper", @"FailedToPerformFtpDownloadFromTo1UsingDefaultLocation", @"HelperUserException")]
        public static HelperUserException FailedToPerformFtpDownloadFromTo1UsingDefaultLocation(Exception exception, object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}: for a template of the form "{0} / {1}", the
            // arguments "x" and "y" give "x / y". Swapping them at the call site swaps them in
            // both texts, and a null for either becomes an empty string.
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToPerformFtpDownloadFromTo1UsingDefaultLocation, arg0, arg1), exception) {
                ExceptionCode = "Client-Helper-8C893667",
                ResourceKey = "FailedToPerformFtpDownloadFromTo1UsingDefaultLocation",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                // Both arguments are formatted again against the invariant template, in the same
                // order as above.
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToPerformFtpDownloadFromTo1UsingDefaultLocation", System.Globalization.CultureInfo.InvariantCulture)!, arg0, arg1);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToRecursivelyExportHealthMonitorDetails, code Client-Helper-1C39C74D. It is
        /// separate from FailedToExportHealthMonitorDetails above, with its own key and code.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-1C39C74D", "1C39C74D", @"Client", @"Helper", @"FailedToRecursivelyExportHealthMonitorDetails", @"HelperUserException")]
        public static HelperUserException FailedToRecursivelyExportHealthMonitorDetails(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRecursivelyExportHealthMonitorDetails, exception) {
                ExceptionCode = "Client-Helper-1C39C74D",
                ResourceKey = "FailedToRecursivelyExportHealthMonitorDetails",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRecursivelyExportHealthMonitorDetails", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToRetrieveActivityInputMetaForActivityProvided, code Client-Helper-82E7E8F5. It
        /// shares a prefix with the Samples entry below but differs in key and code, so a handler
        /// matching on ExceptionCode sees them as distinct.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-82E7E8F5", "82E7E8F5", @"Client", @"Helper", @"FailedToRetrieveActivityInputMetaForActivityProvided", @"HelperUserException")]
        public static HelperUserException FailedToRetrieveActivityInputMetaForActivityProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveActivityInputMetaForActivityProvided, exception) {
                ExceptionCode = "Client-Helper-82E7E8F5",
                ResourceKey = "FailedToRetrieveActivityInputMetaForActivityProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveActivityInputMetaForActivityProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToRetrieveActivityInputSamplesForActivityProvided, code Client-Helper-63E29D81,
        /// wrapping the caught exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-63E29D81", "63E29D81", @"Client", @"Helper", @"FailedToRetrieveActivityInputSamplesForActivityProvided", @"HelperUserException")]
        public static HelperUserException FailedToRetrieveActivityInputSamplesForActivityProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveActivityInputSamplesForActivityProvided, exception) {
                ExceptionCode = "Client-Helper-63E29D81",
                ResourceKey = "FailedToRetrieveActivityInputSamplesForActivityProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveActivityInputSamplesForActivityProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToRetrieveAssociationsActivitiesAsFlatList, code Client-Helper-BF279B5C. The text
        /// is fixed and the caught exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-BF279B5C", "BF279B5C", @"Client", @"Helper", @"FailedToRetrieveAssociationsActivitiesAsFlatList", @"HelperUserException")]
        public static HelperUserException FailedToRetrieveAssociationsActivitiesAsFlatList(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveAssociationsActivitiesAsFlatList, exception) {
                ExceptionCode = "Client-Helper-BF279B5C",
                ResourceKey = "FailedToRetrieveAssociationsActivitiesAsFlatList",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveAssociationsActivitiesAsFlatList", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToRetrieveCollectionOfObjectsFromInteraction, code Client-Helper-981DB4FB. The
        /// invariant branch repeats the key as a string literal rather than using nameof, so the
        /// compiler does not catch a mismatch with the property name.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-981DB4FB", "981DB4FB", @"Client", @"Helper", @"FailedToRetrieveCollectionOfObjectsFromInteraction", @"HelperUserException")]
        public static HelperUserException FailedToRetrieveCollectionOfObjectsFromInteraction(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveCollectionOfObjectsFromInteraction, exception) {
                ExceptionCode = "Client-Helper-981DB4FB",
                ResourceKey = "FailedToRetrieveCollectionOfObjectsFromInteraction",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveCollectionOfObjectsFromInteraction", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToRetrieveMemorystreamFromImageProvided, code Client-Helper-BCFA60A1. The key has
        /// a lower-case Memorystream, unlike the MemoryStream in
        /// FailedToGetImageFromMemoryStreamProvided, and each must match its own resource entry.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-BCFA60A1", "BCFA60A1", @"Client", @"Helper", @"FailedToRetrieveMemorystreamFromImageProvided", @"HelperUserException")]
        public static HelperUserException FailedToRetrieveMemorystreamFromImageProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveMemorystreamFromImageProvided, exception) {
                ExceptionCode = "Client-Helper-BCFA60A1",
                ResourceKey = "FailedToRetrieveMemorystreamFromImageProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveMemorystreamFromImageProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToRetrieveObjectFromElement, code Client-Helper-1AACDCAF, wrapping the caught
        /// exception with fixed text.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-1AACDCAF", "1AACDCAF", @"Client", @"Helper", @"FailedToRetrieveObjectFromElement", @"HelperUserException")]
        public static HelperUserException FailedToRetrieveObjectFromElement(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToRetrieveObjectFromElement, exception) {
                ExceptionCode = "Client-Helper-1AACDCAF",
                ResourceKey = "FailedToRetrieveObjectFromElement",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToRetrieveObjectFromElement", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToReverseContentsOfString, code Client-Helper-900C144E. The string being processed
        /// is not passed in, so it cannot appear in the message.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-900C144E", "900C144E", @"Client", @"Helper", @"FailedToReverseContentsOfString", @"HelperUserException")]
        public static HelperUserException FailedToReverseContentsOfString(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToReverseContentsOfString, exception) {
                ExceptionCode = "Client-Helper-900C144E",
                ResourceKey = "FailedToReverseContentsOfString",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToReverseContentsOfString", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// First of five consecutive selection entries, here
        /// FailedToSelectFirstItemWithinSourceObjectProvided with code Client-Helper-D05E7CE5. All
        /// five take only the caught exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-D05E7CE5", "D05E7CE5", @"Client", @"Helper", @"FailedToSelectFirstItemWithinSourceObjectProvided", @"HelperUserException")]
        public static HelperUserException FailedToSelectFirstItemWithinSourceObjectProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectFirstItemWithinSourceObjectProvided, exception) {
                ExceptionCode = "Client-Helper-D05E7CE5",
                ResourceKey = "FailedToSelectFirstItemWithinSourceObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectFirstItemWithinSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToSelectFirstVisibleTabInTabControlProvided, code Client-Helper-F80CD473, with
        /// fixed text and the caught exception as inner exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-F80CD473", "F80CD473", @"Client", @"Helper", @"FailedToSelectFirstVisibleTabInTabControlProvided", @"HelperUserException")]
        public static HelperUserException FailedToSelectFirstVisibleTabInTabControlProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectFirstVisibleTabInTabControlProvided, exception) {
                ExceptionCode = "Client-Helper-F80CD473",
                ResourceKey = "FailedToSelectFirstVisibleTabInTabControlProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectFirstVisibleTabInTabControlProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToSelectItemWithinSourceObjectProvided, code Client-Helper-DAD6D4B7. It sits
        /// between the First and Last variants, with a code of its own.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-DAD6D4B7", "DAD6D4B7", @"Client", @"Helper", @"FailedToSelectItemWithinSourceObjectProvided", @"HelperUserException")]
        public static HelperUserException FailedToSelectItemWithinSourceObjectProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectItemWithinSourceObjectProvided, exception) {
                ExceptionCode = "Client-Helper-DAD6D4B7",
                ResourceKey = "FailedToSelectItemWithinSourceObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectItemWithinSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToSelectLastItemWithinSourceObjectProvided, code Client-Helper-1BD54E55, wrapping
        /// the caught exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-1BD54E55", "1BD54E55", @"Client", @"Helper", @"FailedToSelectLastItemWithinSourceObjectProvided", @"HelperUserException")]
        public static HelperUserException FailedToSelectLastItemWithinSourceObjectProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectLastItemWithinSourceObjectProvided, exception) {
                ExceptionCode = "Client-Helper-1BD54E55",
                ResourceKey = "FailedToSelectLastItemWithinSourceObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectLastItemWithinSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToSelectRowWhereSourceProvidedIsItem, code Client-Helper-63322688, the last of the
        /// selection group.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-63322688", "63322688", @"Client", @"Helper", @"FailedToSelectRowWhereSourceProvidedIsItem", @"HelperUserException")]
        public static HelperUserException FailedToSelectRowWhereSourceProvidedIsItem(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToSelectRowWhereSourceProvidedIsItem, exception) {
                ExceptionCode = "Client-Helper-63322688",
                ResourceKey = "FailedToSelectRowWhereSourceProvidedIsItem",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToSelectRowWhereSourceProvidedIsItem", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToUpdateDetailsForLoadedAttribute, code Client-Helper-143D9A23, with fixed text
        /// around the caught exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-143D9A23", "143D9A23", @"Client", @"Helper", @"FailedToUpdateDetailsForLoadedAttribute", @"HelperUserException")]
        public static HelperUserException FailedToUpdateDetailsForLoadedAttribute(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToUpdateDetailsForLoadedAttribute, exception) {
                ExceptionCode = "Client-Helper-143D9A23",
                ResourceKey = "FailedToUpdateDetailsForLoadedAttribute",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToUpdateDetailsForLoadedAttribute", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToUpdateDetailsForSearchResultItemTooltip, code Client-Helper-F81C1823, with fixed
        /// text around the caught exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-F81C1823", "F81C1823", @"Client", @"Helper", @"FailedToUpdateDetailsForSearchResultItemTooltip", @"HelperUserException")]
        public static HelperUserException FailedToUpdateDetailsForSearchResultItemTooltip(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToUpdateDetailsForSearchResultItemTooltip, exception) {
                ExceptionCode = "Client-Helper-F81C1823",
                ResourceKey = "FailedToUpdateDetailsForSearchResultItemTooltip",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToUpdateDetailsForSearchResultItemTooltip", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FailedToUpdateSearchOptionsFromSearchText, code Client-Helper-A60458F0. The search text
        /// itself is not passed in, so it is absent from both messages.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-A60458F0", "A60458F0", @"Client", @"Helper", @"FailedToUpdateSearchOptionsFromSearchText", @"HelperUserException")]
        public static HelperUserException FailedToUpdateSearchOptionsFromSearchText(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FailedToUpdateSearchOptionsFromSearchText, exception) {
                ExceptionCode = "Client-Helper-A60458F0",
                ResourceKey = "FailedToUpdateSearchOptionsFromSearchText",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FailedToUpdateSearchOptionsFromSearchText", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into
        /// FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion, code
        /// Client-Helper-D60A0E7E, and wraps the exception. CouldNotOverwriteExistingFile above is
        /// a separate entry without an argument.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-D60A0E7E", "D60A0E7E", @"Client", @"Helper", @"FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion", @"HelperUserException")]
        public static HelperUserException FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion(Exception exception, object arg0)
        {
            // string.Format ignores surplus arguments, so if a resource entry omits {0}, arg0 is
            // dropped from that text without error.
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion, arg0), exception) {
                ExceptionCode = "Client-Helper-D60A0E7E",
                ResourceKey = "FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into FileIsCurrentlyInUseInAnotherApplication, code Client-Helper-8F69C48,
        /// whose suffix has seven characters, and wraps the exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-8F69C48", "8F69C48", @"Client", @"Helper", @"FileIsCurrentlyInUseInAnotherApplication", @"HelperUserException")]
        public static HelperUserException FileIsCurrentlyInUseInAnotherApplication(Exception exception, object arg0)
        {
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FileIsCurrentlyInUseInAnotherApplication, arg0), exception) {
                ExceptionCode = "Client-Helper-8F69C48",
                ResourceKey = "FileIsCurrentlyInUseInAnotherApplication",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FileIsCurrentlyInUseInAnotherApplication", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// FileSuppliedDoesNotHaveExcelFileExtension, code Client-Helper-77E94A0C. It still
        /// requires an Exception, so a caller that detects the condition without a caught exception
        /// must supply one.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-77E94A0C", "77E94A0C", @"Client", @"Helper", @"FileSuppliedDoesNotHaveExcelFileExtension", @"HelperUserException")]
        public static HelperUserException FileSuppliedDoesNotHaveExcelFileExtension(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.FileSuppliedDoesNotHaveExcelFileExtension, exception) {
                ExceptionCode = "Client-Helper-77E94A0C",
                ResourceKey = "FileSuppliedDoesNotHaveExcelFileExtension",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("FileSuppliedDoesNotHaveExcelFileExtension", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// InstallerDownloadWasNotSuccessful, code Client-Helper-8575A56E, wrapping the caught
        /// exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-8575A56E", "8575A56E", @"Client", @"Helper", @"InstallerDownloadWasNotSuccessful", @"HelperUserException")]
        public static HelperUserException InstallerDownloadWasNotSuccessful(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.InstallerDownloadWasNotSuccessful, exception) {
                ExceptionCode = "Client-Helper-8575A56E",
                ResourceKey = "InstallerDownloadWasNotSuccessful",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("InstallerDownloadWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// InstallerNotFoundInInstalledList, code Client-Helper-CF823E4C. Compare
        /// ClientInstallerExecutableWasNotFoundEvenThoughThereAreUpdateSAvailable, which takes arg0
        /// and no exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-CF823E4C", "CF823E4C", @"Client", @"Helper", @"InstallerNotFoundInInstalledList", @"HelperUserException")]
        public static HelperUserException InstallerNotFoundInInstalledList(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.InstallerNotFoundInInstalledList, exception) {
                ExceptionCode = "Client-Helper-CF823E4C",
                ResourceKey = "InstallerNotFoundInInstalledList",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("InstallerNotFoundInInstalledList", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// MaximumPermissibleFileSizeExceeded, code Client-Helper-22A94CAD, with no parameters. No
        /// size or limit is passed in, so the text cannot state either, and there is no inner
        /// exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-22A94CAD", "22A94CAD", @"Client", @"Helper", @"MaximumPermissibleFileSizeExceeded", @"HelperUserException")]
        public static HelperUserException MaximumPermissibleFileSizeExceeded()
        {
            // No string.Format call: the resource text is taken as is, braces included.
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.MaximumPermissibleFileSizeExceeded) {
                ExceptionCode = "Client-Helper-22A94CAD",
                ResourceKey = "MaximumPermissibleFileSizeExceeded",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("MaximumPermissibleFileSizeExceeded", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// NoDefaultFtpLocationHasBeenConfigured, code Client-Helper-8EE01E6B. It is parameterless
        /// and built with the message-only constructor, so the result carries no inner exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-8EE01E6B", "8EE01E6B", @"Client", @"Helper", @"NoDefaultFtpLocationHasBeenConfigured", @"HelperUserException")]
        public static HelperUserException NoDefaultFtpLocationHasBeenConfigured()
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.NoDefaultFtpLocationHasBeenConfigured) {
                ExceptionCode = "Client-Helper-8EE01E6B",
                ResourceKey = "NoDefaultFtpLocationHasBeenConfigured",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("NoDefaultFtpLocationHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into OneOfPluginObjectsCouldNotBeLoaded, code Client-Helper-642860CE, and
        /// wraps the exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-642860CE", "642860CE", @"Client", @"Helper", @"OneOfPluginObjectsCouldNotBeLoaded", @"HelperUserException")]
        public static HelperUserException OneOfPluginObjectsCouldNotBeLoaded(Exception exception, object arg0)
        {
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.OneOfPluginObjectsCouldNotBeLoaded, arg0), exception) {
                ExceptionCode = "Client-Helper-642860CE",
                ResourceKey = "OneOfPluginObjectsCouldNotBeLoaded",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("OneOfPluginObjectsCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// PluginRequestedDoesNotMatchTypeProvided, code Client-Helper-2366578D. Neither the
        /// requested plugin nor the type is passed in, so the message names neither.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-2366578D", "2366578D", @"Client", @"Helper", @"PluginRequestedDoesNotMatchTypeProvided", @"HelperUserException")]
        public static HelperUserException PluginRequestedDoesNotMatchTypeProvided(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.PluginRequestedDoesNotMatchTypeProvided, exception) {
                ExceptionCode = "Client-Helper-2366578D",
                ResourceKey = "PluginRequestedDoesNotMatchTypeProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("PluginRequestedDoesNotMatchTypeProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// SaveSqlTraceLog, code Client-Helper-847E0EF0, wrapping the caught exception. The key is
        /// the short method name as written.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-847E0EF0", "847E0EF0", @"Client", @"Helper", @"SaveSqlTraceLog", @"HelperUserException")]
        public static HelperUserException SaveSqlTraceLog(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.SaveSqlTraceLog, exception) {
                ExceptionCode = "Client-Helper-847E0EF0",
                ResourceKey = "SaveSqlTraceLog",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("SaveSqlTraceLog", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// SelectedImageFileIsLargerThanMaximumPermissibleSize, code Client-Helper-9BF60222. It is
        /// parameterless like MaximumPermissibleFileSizeExceeded, but it is a distinct entry with
        /// its own code.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-9BF60222", "9BF60222", @"Client", @"Helper", @"SelectedImageFileIsLargerThanMaximumPermissibleSize", @"HelperUserException")]
        public static HelperUserException SelectedImageFileIsLargerThanMaximumPermissibleSize()
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.SelectedImageFileIsLargerThanMaximumPermissibleSize) {
                ExceptionCode = "Client-Helper-9BF60222",
                ResourceKey = "SelectedImageFileIsLargerThanMaximumPermissibleSize",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("SelectedImageFileIsLargerThanMaximumPermissibleSize", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into SftpDownloadError, code Client-Helper-73D87E0D. It has no exception
        /// parameter, so the result carries no inner exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-73D87E0D", "73D87E0D", @"Client", @"Helper", @"SftpDownloadError", @"HelperUserException")]
        public static HelperUserException SftpDownloadError(object arg0)
        {
            // Only the formatted argument reaches the message here. If arg0 is itself an
            // exception, string.Format inserts its ToString text, stack trace included, instead of
            // attaching it as inner exception.
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.SftpDownloadError, arg0)) {
                ExceptionCode = "Client-Helper-73D87E0D",
                ResourceKey = "SftpDownloadError",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("SftpDownloadError", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into UnableToTranslateMessage, code Client-Helper-A43664EB, and wraps the
        /// exception. The next factory covers the related entry that takes no argument.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-A43664EB", "A43664EB", @"Client", @"Helper", @"UnableToTranslateMessage", @"HelperUserException")]
        public static HelperUserException UnableToTranslateMessage(Exception exception, object arg0)
        {
            // arg0 ends up inside the message text, while the exception passed in stays separate
            // as the inner exception.
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.UnableToTranslateMessage, arg0), exception) {
                ExceptionCode = "Client-Helper-A43664EB",
                ResourceKey = "UnableToTranslateMessage",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("UnableToTranslateMessage", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// UnableToTranslateMessageCodeWasNullOrEmpty, code Client-Helper-191E21FE, with fixed text
        /// and the caught exception as inner exception.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-191E21FE", "191E21FE", @"Client", @"Helper", @"UnableToTranslateMessageCodeWasNullOrEmpty", @"HelperUserException")]
        public static HelperUserException UnableToTranslateMessageCodeWasNullOrEmpty(Exception exception)
        {
            var userException = new HelperUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.UnableToTranslateMessageCodeWasNullOrEmpty, exception) {
                ExceptionCode = "Client-Helper-191E21FE",
                ResourceKey = "UnableToTranslateMessageCodeWasNullOrEmpty",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("UnableToTranslateMessageCodeWasNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into WorksheetNotFound, code Client-Helper-80F344AD, and wraps the
        /// exception. A new entry added after this one needs the same initializer, culture check
        /// and AddMetadata call, with its attribute arguments matching its code and key.
        /// </summary>
        [ExceptionDisplayAttribute(@"Client-Helper-80F344AD", "80F344AD", @"Client", @"Helper", @"WorksheetNotFound", @"HelperUserException")]
        public static HelperUserException WorksheetNotFound(Exception exception, object arg0)
        {
            var userException = new HelperUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.WorksheetNotFound, arg0), exception) {
                ExceptionCode = "Client-Helper-80F344AD",
                ResourceKey = "WorksheetNotFound",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.Culture))
            {
                // As with the other invariant lookups, this reads the neutral entry regardless of
                // the current UI culture and formats the same arg0 into it.
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Helper.ResourceManager.GetString("WorksheetNotFound", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return userException.AddMetadata();
        }
    }
}
