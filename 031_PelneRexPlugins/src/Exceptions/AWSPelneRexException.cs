/*
 * Builds the exceptions raised for AWS errors in the plugins. Each exception carries a code, a
 * resource key, a resource file name and a group name. The three constructors set generic
 * defaults. Each static factory then overwrites those defaults through an object initializer and
 * takes its message text from the PelneRexExceptions.AWS resource class. When that class's culture
 * is not the invariant one, a factory also stores an invariant-culture copy in InvariantMessage.
 * Every factory finishes by calling AddMetadata and returns its result, so callers throw exactly
 * what the factory hands back.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>PelneRexException definition;</summary>
    public class AWSPelneRexException : PelneRexException
    {
        /// <summary>
        /// AWSPelneRexException exception
        /// </summary>
        public AWSPelneRexException()
        {
            // Defaults for a free-text message with no resource entry: key DynamicMessage and the
            // zero code. The WithMessage factories keep these as they stand, while the named
            // factories overwrite them in their initializers, which run after this body.
            ResourceFileName = "AWS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWS-0000000";
        }

        /// <summary>
        /// AWSPelneRexException exception
        /// </summary>
        public AWSPelneRexException(string message)
            : base(message)
        {
            // Same defaults as the parameterless constructor; the message goes to the base
            // constructor exactly as given, with no resource lookup.
            ResourceFileName = "AWS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWS-0000000";
        }

        /// <summary>
        /// AWSPelneRexException exception
        /// </summary>
        public AWSPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // Same defaults again; inner is handed to the base constructor together with message,
            // so the caught failure travels with this exception.
            ResourceFileName = "AWS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWS-0000000";
        }

        /// <summary>
        /// {0}
        /// </summary>
        /// <param name="message">
        /// Message
        /// </param>
        /// <returns></returns>
        [ExceptionDisplay("Plugins-AWS-0000000", "0000000", "Plugins", "AWS", "WithMessage", "AWSPelneRexException")]
        public static AWSPelneRexException WithMessage(string message) =>
            new AWSPelneRexException(message).AddMetadata<AWSPelneRexException>();

        /// <summary>
        /// AWSPelneRexException exception
        /// </summary>
        public static AWSPelneRexException WithMessage(string message, Exception exception) =>
            new AWSPelneRexException(message, exception).AddMetadata<AWSPelneRexException>();

        /// <summary>
        /// Please provide a valid AWS credentials containing an access key ID and a secret access key.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-9BFC3EF8", "9BFC3EF8", "Plugins", "AWS", "CheckProvidedAWSCredentials", "AWSPelneRexException")]
        public static AWSPelneRexException CheckProvidedAWSCredentials()
        {
            // The initializer runs after the constructor body, so these four values replace the
            // DynamicMessage defaults. The message is the resource text as the resource class
            // returns it, with no arguments to fill.
            var ex = new AWSPelneRexException(PelneRexExceptions.AWS.CheckProvidedAWSCredentials) { ExceptionCode = "Plugins-AWS-9BFC3EF8", ResourceKey = "CheckProvidedAWSCredentials", ResourceFileName = "AWS", ResourceGroupName = "Plugins" };
            // A second, invariant-culture text is only needed when the resource culture is not
            // invariant; otherwise InvariantMessage is left untouched here.
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                // Reads the same key straight from the ResourceManager with
                // CultureInfo.InvariantCulture, so this copy comes from the neutral resources
                // whatever language the main message is in.
                ex.InvariantMessage = PelneRexExceptions.AWS.ResourceManager.GetString("CheckProvidedAWSCredentials", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every property above is set, and its return value is
            // what the caller receives.
            return ex.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Error {0} occurred when getting full file details, the error message is {1}
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-288200A9", "288200A9", "Plugins", "AWS", "ErrorNumberOccurredWhenGettingFullFileDetails", "AWSPelneRexException")]
        public static AWSPelneRexException ErrorNumberOccurredWhenGettingFullFileDetails(object arg0, object arg1)
        {
            // string.Format fills {0} and {1} from arg0 and arg1 in that order. For example, a
            // template "Error {0} occurred ... is {1}" with 403 and "Access Denied" becomes "Error
            // 403 occurred ... is Access Denied". A null argument is rendered as an empty string.
            var ex = new AWSPelneRexException(string.Format(PelneRexExceptions.AWS.ErrorNumberOccurredWhenGettingFullFileDetails, arg0, arg1)) { ExceptionCode = "Plugins-AWS-288200A9", ResourceKey = "ErrorNumberOccurredWhenGettingFullFileDetails", ResourceFileName = "AWS", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same two arguments, so both messages
                // carry the same values.
                ex.InvariantMessage = string.Format(PelneRexExceptions.AWS.ResourceManager.GetString("ErrorNumberOccurredWhenGettingFullFileDetails", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Error {0} occurred when listing buckets with the message {1}
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-78AD327F", "78AD327F", "Plugins", "AWS", "ErrorNumberOccurredWhenListingBucketsWithTheMessage", "AWSPelneRexException")]
        public static AWSPelneRexException ErrorNumberOccurredWhenListingBucketsWithTheMessage(object arg0, object arg1)
        {
            // Same two-placeholder pattern as the file-details factory, with its own code and key.
            // The key in the initializer and the key passed to GetString below must name the same
            // resource entry, or the two messages would come from different entries.
            var ex = new AWSPelneRexException(string.Format(PelneRexExceptions.AWS.ErrorNumberOccurredWhenListingBucketsWithTheMessage, arg0, arg1)) { ExceptionCode = "Plugins-AWS-78AD327F", ResourceKey = "ErrorNumberOccurredWhenListingBucketsWithTheMessage", ResourceFileName = "AWS", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AWS.ResourceManager.GetString("ErrorNumberOccurredWhenListingBucketsWithTheMessage", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Error {0} occurred when listing objects, the error message is {1}
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-B6EEB4B1", "B6EEB4B1", "Plugins", "AWS", "ErrorNumberOccurredWhenListingObjectsWithMessage", "AWSPelneRexException")]
        public static AWSPelneRexException ErrorNumberOccurredWhenListingObjectsWithMessage(object arg0, object arg1)
        {
            // arg0 and arg1 are typed object, so any value is accepted and rendered by the
            // formatter when it fills the placeholders.
            var ex = new AWSPelneRexException(string.Format(PelneRexExceptions.AWS.ErrorNumberOccurredWhenListingObjectsWithMessage, arg0, arg1)) { ExceptionCode = "Plugins-AWS-B6EEB4B1", ResourceKey = "ErrorNumberOccurredWhenListingObjectsWithMessage", ResourceFileName = "AWS", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AWS.ResourceManager.GetString("ErrorNumberOccurredWhenListingObjectsWithMessage", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Failed to create new Amazon web services S3 connector object
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-152CC524", "152CC524", "Plugins", "AWS", "FailedToCreateNewAmazonWebServicesS3ConnectorObject", "AWSPelneRexException")]
        public static AWSPelneRexException FailedToCreateNewAmazonWebServicesS3ConnectorObject(Exception exception)
        {
            // Fixed message with no placeholders. The caught exception is passed on as the inner
            // exception, so the underlying failure is kept alongside this code.
            var ex = new AWSPelneRexException(PelneRexExceptions.AWS.FailedToCreateNewAmazonWebServicesS3ConnectorObject, exception) { ExceptionCode = "Plugins-AWS-152CC524", ResourceKey = "FailedToCreateNewAmazonWebServicesS3ConnectorObject", ResourceFileName = "AWS", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                // No string.Format here because the text takes no arguments; the invariant copy is
                // the raw resource string.
                ex.InvariantMessage = PelneRexExceptions.AWS.ResourceManager.GetString("FailedToCreateNewAmazonWebServicesS3ConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Folder path {0} does not exists.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-E927BA23", "E927BA23", "Plugins", "AWS", "FolderPathDoesNotExists", "AWSPelneRexException")]
        public static AWSPelneRexException FolderPathDoesNotExists(object arg0)
        {
            // One placeholder: arg0 fills {0}, so a path value "docs/in" appears verbatim in both
            // the localized and the invariant message.
            var ex = new AWSPelneRexException(string.Format(PelneRexExceptions.AWS.FolderPathDoesNotExists, arg0)) { ExceptionCode = "Plugins-AWS-E927BA23", ResourceKey = "FolderPathDoesNotExists", ResourceFileName = "AWS", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AWS.ResourceManager.GetString("FolderPathDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// New folder not found
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-8420ECE1", "8420ECE1", "Plugins", "AWS", "NewFolderNotFound", "AWSPelneRexException")]
        public static AWSPelneRexException NewFolderNotFound()
        {
            // Fixed text with no arguments and no inner exception; only the code and the key
            // distinguish it from RootFolderNotFound below.
            var ex = new AWSPelneRexException(PelneRexExceptions.AWS.NewFolderNotFound) { ExceptionCode = "Plugins-AWS-8420ECE1", ResourceKey = "NewFolderNotFound", ResourceFileName = "AWS", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWS.ResourceManager.GetString("NewFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Root folder not found
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-5DEF3947", "5DEF3947", "Plugins", "AWS", "RootFolderNotFound", "AWSPelneRexException")]
        public static AWSPelneRexException RootFolderNotFound()
        {
            // Same shape as NewFolderNotFound. Each call builds a fresh instance, so nothing is
            // shared between separate throws.
            var ex = new AWSPelneRexException(PelneRexExceptions.AWS.RootFolderNotFound) { ExceptionCode = "Plugins-AWS-5DEF3947", ResourceKey = "RootFolderNotFound", ResourceFileName = "AWS", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWS.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSPelneRexException>();
        }
    }
}
