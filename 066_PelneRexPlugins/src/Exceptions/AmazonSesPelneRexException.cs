/*
 * Builds the exceptions raised by the AmazonSes plugin area, each with a code and a resource key
 * that name one error. The WithMessage factories take free text. Each named factory reads a
 * localized message from PelneRexExceptions.AmazonSes, formats any argument into it, and sets the
 * matching code and key on an instance made by the one-string constructor. When the resource
 * culture is not invariant, it also stores the invariant-culture text. All factories return the
 * result of AddMetadata rather than the bare instance.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The code string in each factory's ExceptionDisplay attribute is the same value that factory
    /// assigns to ExceptionCode, so the two must be changed together.
    /// </summary>
    public class AmazonSesPelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor sets the generic DynamicMessage key and the 0000000 code after the base
        /// constructor has run; the named factories below then overwrite the key and code.
        /// </summary>
        public AmazonSesPelneRexException()
            : base()
        {
            ResourceFileName = "AmazonSes";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonSes-0000000";
        }
        public AmazonSesPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "AmazonSes";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonSes-0000000";
        }
        /// <summary>
        /// The inner exception is passed through to the base type unchanged, and the resource
        /// fields are set exactly as in the other two constructors.
        /// </summary>
        public AmazonSesPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "AmazonSes";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonSes-0000000";
        }

        [ExceptionDisplay("Plugins-AmazonSes-0000000", "0000000", "Plugins", "AmazonSes", "WithMessage", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException WithMessage(string message)
        {
            // The caller's text is used as the message without any resource lookup, so the
            // instance keeps the constructor's DynamicMessage key and 0000000 code.
            var ex = new AmazonSesPelneRexException(message);
            return ex.AddMetadata();
        }

        public static AmazonSesPelneRexException WithMessage(string message, Exception exception)
        {
            // Same as the one-argument WithMessage, except that the given exception is attached as
            // the inner exception.
            var ex = new AmazonSesPelneRexException(message, exception);
            return ex.AddMetadata();
        }

        /// <summary>
        /// One of two factories here that take an argument; the other is
        /// FailedToLoadEventsExternalProviderRootFoldersWithError, which follows the same steps.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-8117C330", "8117C330", "Plugins", "AmazonSes", "ErrorCreatingEmailResultFolder", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException ErrorCreatingEmailResultFolder(object arg0)
        {
            // The resource property returns text for the resource class's current culture, and
            // arg0 fills its {0} placeholder. A null arg0 formats as an empty string, while a
            // placeholder index above 0 in the resource text throws FormatException.
            var exactText = global::System.String.Format(PelneRexExceptions.AmazonSes.ErrorCreatingEmailResultFolder, arg0);
            // Creating through the one-string constructor first sets the generic DynamicMessage
            // key and the 0000000 code; the next lines replace them.
            var ex = new AmazonSesPelneRexException(exactText);
            // For example, this factory ends with ExceptionCode Plugins-AmazonSes-8117C330 and
            // ResourceKey ErrorCreatingEmailResultFolder, in place of the constructor's
            // Plugins-AmazonSes-0000000 and DynamicMessage. ResourceFileName and ResourceGroupName
            // get the same values the constructor already gave them.
            ex.ExceptionCode = "Plugins-AmazonSes-8117C330";
            ex.ResourceKey = "ErrorCreatingEmailResultFolder";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            // InvariantMessage is assigned only when IsInvariantUICulture returns false for the
            // resource class's Culture; otherwise this factory leaves it untouched.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                // GetString with the invariant culture reads the invariant (neutral) resources, and
                // the same arg0 is formatted in so both texts carry the same detail.
                ex.InvariantMessage = global::System.String.Format(PelneRexExceptions.AmazonSes.ResourceManager.GetString("ErrorCreatingEmailResultFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The factory returns AddMetadata's result, so callers receive the exception after
            // that step.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used as it stands, with no formatting step.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-255A7C80", "255A7C80", "Plugins", "AmazonSes", "FailedToCreateEmailTemplate", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException FailedToCreateEmailTemplate()
        {
            // Because nothing is formatted, any braces in this resource text stay in the message
            // literally.
            var exactText = PelneRexExceptions.AmazonSes.FailedToCreateEmailTemplate;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-255A7C80";
            ex.ResourceKey = "FailedToCreateEmailTemplate";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            // The check is the same in every factory: the invariant copy is added only when the
            // resource class is not set to the invariant culture.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                // Without an argument, the invariant text is the raw resource string for this key,
                // read with CultureInfo.InvariantCulture.
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("FailedToCreateEmailTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same no-argument pattern, with code Plugins-AmazonSes-C1666D61 and the key
        /// of the same name.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-C1666D61", "C1666D61", "Plugins", "AmazonSes", "FailedToCreateNewAmazonSESChannelObject", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException FailedToCreateNewAmazonSESChannelObject()
        {
            var exactText = PelneRexExceptions.AmazonSes.FailedToCreateNewAmazonSESChannelObject;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-C1666D61";
            ex.ResourceKey = "FailedToCreateNewAmazonSESChannelObject";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("FailedToCreateNewAmazonSESChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// No-argument variant; its key differs from the next factory's only by the WithError
        /// suffix, and each key selects its own resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-60B290CE", "60B290CE", "Plugins", "AmazonSes", "FailedToLoadEventsExternalProviderRootFolders", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException FailedToLoadEventsExternalProviderRootFolders()
        {
            var exactText = PelneRexExceptions.AmazonSes.FailedToLoadEventsExternalProviderRootFolders;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-60B290CE";
            ex.ResourceKey = "FailedToLoadEventsExternalProviderRootFolders";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("FailedToLoadEventsExternalProviderRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into both the localized text and the invariant text, in the same way as
        /// ErrorCreatingEmailResultFolder.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-56B61040", "56B61040", "Plugins", "AmazonSes", "FailedToLoadEventsExternalProviderRootFoldersWithError", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException FailedToLoadEventsExternalProviderRootFoldersWithError(object arg0)
        {
            // Here arg0 fills the {0} slot of the WithError resource text; a null arg0 leaves that
            // slot empty.
            var exactText = global::System.String.Format(PelneRexExceptions.AmazonSes.FailedToLoadEventsExternalProviderRootFoldersWithError, arg0);
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-56B61040";
            ex.ResourceKey = "FailedToLoadEventsExternalProviderRootFoldersWithError";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                // The same arg0 is formatted into the invariant string, so both messages carry the
                // same detail.
                ex.InvariantMessage = global::System.String.Format(PelneRexExceptions.AmazonSes.ResourceManager.GetString("FailedToLoadEventsExternalProviderRootFoldersWithError", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// No-argument factory with code Plugins-AmazonSes-F8ED1D88; the message is the resource
        /// text alone, with no path value included.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-F8ED1D88", "F8ED1D88", "Plugins", "AmazonSes", "FolderPathIsNotValid", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException FolderPathIsNotValid()
        {
            var exactText = PelneRexExceptions.AmazonSes.FolderPathIsNotValid;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-F8ED1D88";
            ex.ResourceKey = "FolderPathIsNotValid";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("FolderPathIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// No-argument factory with code Plugins-AmazonSes-8FA52792, built in the same steps as
        /// FolderPathIsNotValid under its own key.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-8FA52792", "8FA52792", "Plugins", "AmazonSes", "InvalidEmailResultFolderPathFormat", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException InvalidEmailResultFolderPathFormat()
        {
            var exactText = PelneRexExceptions.AmazonSes.InvalidEmailResultFolderPathFormat;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-8FA52792";
            ex.ResourceKey = "InvalidEmailResultFolderPathFormat";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("InvalidEmailResultFolderPathFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The code suffix here has seven characters, and it is used unchanged in both the
        /// attribute and ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-ADFB0B9", "ADFB0B9", "Plugins", "AmazonSes", "MissingEmailTags", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException MissingEmailTags()
        {
            var exactText = PelneRexExceptions.AmazonSes.MissingEmailTags;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-ADFB0B9";
            ex.ResourceKey = "MissingEmailTags";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("MissingEmailTags", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// No-argument factory with code Plugins-AmazonSes-96CDDAD8; the resource key is the
        /// factory name.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-96CDDAD8", "96CDDAD8", "Plugins", "AmazonSes", "OfferContentIDIsMissing", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException OfferContentIDIsMissing()
        {
            var exactText = PelneRexExceptions.AmazonSes.OfferContentIDIsMissing;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-96CDDAD8";
            ex.ResourceKey = "OfferContentIDIsMissing";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// No-argument factory with code Plugins-AmazonSes-50F5C12B, built in the same steps as the
        /// others.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-50F5C12B", "50F5C12B", "Plugins", "AmazonSes", "OperationalActivityConfigFileIsMissing", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException OperationalActivityConfigFileIsMissing()
        {
            var exactText = PelneRexExceptions.AmazonSes.OperationalActivityConfigFileIsMissing;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-50F5C12B";
            ex.ResourceKey = "OperationalActivityConfigFileIsMissing";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("OperationalActivityConfigFileIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The long resource key is used exactly as written in the property access, the attribute,
        /// ResourceKey and the GetString call, so all four must match.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-118C2CB7", "118C2CB7", "Plugins", "AmazonSes", "TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration()
        {
            var exactText = PelneRexExceptions.AmazonSes.TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-118C2CB7";
            ex.ResourceKey = "TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Last factory, with the seven-character code EC0D383, built in the same steps as the
        /// other no-argument factories.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-EC0D383", "EC0D383", "Plugins", "AmazonSes", "UnableToGenerateAmazonSESEventsQueryTemplate", "AmazonSesPelneRexException")]
        public static AmazonSesPelneRexException UnableToGenerateAmazonSESEventsQueryTemplate()
        {
            var exactText = PelneRexExceptions.AmazonSes.UnableToGenerateAmazonSESEventsQueryTemplate;
            var ex = new AmazonSesPelneRexException(exactText);
            ex.ExceptionCode = "Plugins-AmazonSes-EC0D383";
            ex.ResourceKey = "UnableToGenerateAmazonSESEventsQueryTemplate";
            ex.ResourceFileName = "AmazonSes";
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AmazonSes.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonSes.ResourceManager.GetString("UnableToGenerateAmazonSESEventsQueryTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, the returned value comes from AddMetadata.
            return ex.AddMetadata();
        }

    }

}
