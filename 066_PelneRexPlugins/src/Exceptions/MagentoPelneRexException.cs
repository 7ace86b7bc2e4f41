/*
 * Defines the Magento exception type and static factories that build it from the
 * PelneRexExceptions.Magento resource class. The three constructors set a catch-all code ending in
 * 0000000 and the DynamicMessage key, and each named factory overrides both in an object
 * initializer after construction. Factories that take arg0 format the resource template with it.
 * Factories that take an Exception chain it as the inner exception, and the rest use the resource
 * text as is. A neutral copy goes into InvariantMessage only when the resource class's Culture is
 * not the invariant UI culture, and each factory returns the AddMetadata result.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Uses the same identifier scheme as the LuxSci exception: ExceptionCode is group, file name
    /// and suffix joined by hyphens, e.g. Plugins + Magento + 0000000 gives
    /// Plugins-Magento-0000000.
    /// </summary>
    public class MagentoPelneRexException : PelneRexException
    {
        /// <summary>
        /// No message is passed to the base, so Message is the framework default, while the code
        /// and key keep their catch-all values.
        /// </summary>
        public MagentoPelneRexException()
        {
            this.ResourceFileName = "Magento";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Magento-0000000";
        }

        /// <summary>
        /// The text goes to the base as is; the key stays DynamicMessage because the wording is the
        /// caller's and not a resource entry.
        /// </summary>
        public MagentoPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Magento";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Magento-0000000";
        }

        /// <summary>
        /// inner becomes InnerException; the four identifiers are set exactly as in the other
        /// constructors, so they cannot tell which constructor ran.
        /// </summary>
        public MagentoPelneRexException(string message, Exception inner)
        : base(message, inner)
        {
            this.ResourceFileName = "Magento";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Magento-0000000";
        }

        /// <summary>
        /// Caller text with catch-all identifiers; InvariantMessage is not set, since there is no
        /// resource entry to read a neutral version from.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-0000000", "0000000", "Plugins", "Magento", "WithMessage", "MagentoPelneRexException")]
        public static MagentoPelneRexException WithMessage(string message)
        {
            return (new MagentoPelneRexException(message)).AddMetadata();
        }

        /// <summary>
        /// exception is kept as InnerException; the resulting code and key are the same as in the
        /// single-argument overload.
        /// </summary>
        public static MagentoPelneRexException WithMessage(string message, Exception exception)
        {
            return (new MagentoPelneRexException(message, exception)).AddMetadata();
        }


        [ExceptionDisplay("Plugins-Magento-D3D972ED", "D3D972ED", "Plugins", "Magento", "AFileWithTheNameAlreadyExists", "MagentoPelneRexException")]
        public static MagentoPelneRexException AFileWithTheNameAlreadyExists(object arg0)
        {
            // arg0 fills the template's format item using the current culture; with arg0 = null
            // the item is rendered as an empty string.
            var message = String.Format(PelneRexExceptions.Magento.AFileWithTheNameAlreadyExists, arg0);
            
            var exception = new MagentoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Magento-D3D972ED",
                ResourceKey = "AFileWithTheNameAlreadyExists",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            // When the resource class already uses the invariant UI culture, Message is the
            // neutral text and no second lookup is done.
            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                // The neutral template is formatted with the same arg0, so a value such as
                // "report.csv" appears verbatim in both Message and InvariantMessage.
                exception.InvariantMessage = String.Format(PelneRexExceptions.Magento.ResourceManager.GetString("AFileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// No arguments and no String.Format, so any braces in this resource text are kept
        /// literally.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-DC41BBC4", "DC41BBC4", "Plugins", "Magento", "DisallowedFileType", "MagentoPelneRexException")]
        public static MagentoPelneRexException DisallowedFileType()
        {
            var message = PelneRexExceptions.Magento.DisallowedFileType;
            
            var exception = new MagentoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Magento-DC41BBC4",
                ResourceKey = "DisallowedFileType",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Magento.ResourceManager.GetString("DisallowedFileType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// Factories that take an Exception pass it on as the inner exception, which keeps the
        /// underlying connector failure in the chain. The variable is named ex because the
        /// parameter already uses the name "exception".
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-24A9CB52", "24A9CB52", "Plugins", "Magento", "FailedToCreateANewMagentoConnectorObject", "MagentoPelneRexException")]
        public static MagentoPelneRexException FailedToCreateANewMagentoConnectorObject(Exception exception)
        {
            // Message is the resource text alone; the details of the failure are reachable only
            // through the inner exception passed below.
            var message = PelneRexExceptions.Magento.FailedToCreateANewMagentoConnectorObject;
            
            var ex = new MagentoPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Magento-24A9CB52",
                ResourceKey = "FailedToCreateANewMagentoConnectorObject",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            // The inner exception has no bearing on which text is chosen; only the resource
            // class's Culture decides whether a neutral copy is added.
            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Magento.ResourceManager.GetString("FailedToCreateANewMagentoConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }


        /// <summary>
        /// Follows the same chaining pattern as the connector factory, with its own code, key and
        /// resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-5C118C78", "5C118C78", "Plugins", "Magento", "FailedToLoadFolderContents", "MagentoPelneRexException")]
        public static MagentoPelneRexException FailedToLoadFolderContents(Exception exception)
        {
            var message = PelneRexExceptions.Magento.FailedToLoadFolderContents;
            
            var ex = new MagentoPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Magento-5C118C78",
                ResourceKey = "FailedToLoadFolderContents",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Magento.ResourceManager.GetString("FailedToLoadFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }


        /// <summary>
        /// The ExceptionCode, the attribute's code and the ResourceKey belong together, so a new
        /// entry copied from this one must change all three and both resource-name strings.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-8E0FE116", "8E0FE116", "Plugins", "Magento", "FailedToLoadRootFolder", "MagentoPelneRexException")]
        public static MagentoPelneRexException FailedToLoadRootFolder(Exception exception)
        {
            var message = PelneRexExceptions.Magento.FailedToLoadRootFolder;
            
            var ex = new MagentoPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Magento-8E0FE116",
                ResourceKey = "FailedToLoadRootFolder",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Magento.ResourceManager.GetString("FailedToLoadRootFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }


        /// <summary>
        /// Unlike the load and upload factories, this one takes no exception, so nothing is chained
        /// and InnerException stays as the single-argument constructor leaves it.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-EBE8A390", "EBE8A390", "Plugins", "Magento", "FailedToSearchFile", "MagentoPelneRexException")]
        public static MagentoPelneRexException FailedToSearchFile()
        {
            var message = PelneRexExceptions.Magento.FailedToSearchFile;
            
            var exception = new MagentoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Magento-EBE8A390",
                ResourceKey = "FailedToSearchFile",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Magento.ResourceManager.GetString("FailedToSearchFile", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// The underlying upload error is kept as the inner exception, while Message shows only the
        /// resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-A2A3C4ED", "A2A3C4ED", "Plugins", "Magento", "FailedToUploadFile", "MagentoPelneRexException")]
        public static MagentoPelneRexException FailedToUploadFile(Exception exception)
        {
            var message = PelneRexExceptions.Magento.FailedToUploadFile;
            
            var ex = new MagentoPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Magento-A2A3C4ED",
                ResourceKey = "FailedToUploadFile",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Magento.ResourceManager.GetString("FailedToUploadFile", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }


        /// <summary>
        /// Parameterless, so a given culture always yields the same Message, since nothing from the
        /// caller is mixed in.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-2D62D48D", "2D62D48D", "Plugins", "Magento", "FailedUploadFileFolderLongerExists", "MagentoPelneRexException")]
        public static MagentoPelneRexException FailedUploadFileFolderLongerExists()
        {
            var message = PelneRexExceptions.Magento.FailedUploadFileFolderLongerExists;
            
            var exception = new MagentoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Magento-2D62D48D",
                ResourceKey = "FailedUploadFileFolderLongerExists",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Magento.ResourceManager.GetString("FailedUploadFileFolderLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// Builds a fresh instance per call, so codes or messages set on one thrown exception never
        /// carry into another.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-451C6C54", "451C6C54", "Plugins", "Magento", "NoFolderExist", "MagentoPelneRexException")]
        public static MagentoPelneRexException NoFolderExist()
        {
            var message = PelneRexExceptions.Magento.NoFolderExist;
            
            var exception = new MagentoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Magento-451C6C54",
                ResourceKey = "NoFolderExist",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Magento.ResourceManager.GetString("NoFolderExist", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// The second formatting factory in the file; arg0 is inserted into both the localized and
        /// the neutral template.
        /// </summary>
        [ExceptionDisplay("Plugins-Magento-F6EB0E2E", "F6EB0E2E", "Plugins", "Magento", "RootFolderWithNameNotFound", "MagentoPelneRexException")]
        public static MagentoPelneRexException RootFolderWithNameNotFound(object arg0)
        {
            var message = String.Format(PelneRexExceptions.Magento.RootFolderWithNameNotFound, arg0);
            
            var exception = new MagentoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Magento-F6EB0E2E",
                ResourceKey = "RootFolderWithNameNotFound",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Magento.Culture.IsInvariantUICulture())
            {
                // String.Format is applied to the GetString result, so the neutral template needs
                // the same {0} format item as the localized one for arg0 to appear in
                // InvariantMessage.
                exception.InvariantMessage = String.Format(PelneRexExceptions.Magento.ResourceManager.GetString("RootFolderWithNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // The caller receives the AddMetadata result, as with every other factory in the file.
            return exception.AddMetadata();
        }

    }
}
