/*
 * Creates the exceptions raised by the AWS plugin code, each tagged with a group, a resource file,
 * a resource key and a code so its message can be looked up again. The constructors set default
 * tags with key DynamicMessage and a code ending in 0000000. Each named factory builds an
 * instance, overwrites those tags in an object initializer and takes its text from
 * PelneRexExceptions.AWS. When IsInvariantUICulture on that class's Culture returns false, it also
 * stores an invariant-culture copy in InvariantMessage. Every factory returns the result of
 * AddMetadata<AWSPelneRexException>, and each ExceptionDisplay attribute repeats the code, suffix,
 * group, file, key and class name set in its method, so the two must change together.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// Defines the <see cref="AWSPelneRexException" />
    /// </summary>
    public class AWSPelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AWSPelneRexException"/> class.
        /// </summary>
        public AWSPelneRexException()
            : base()
        {
            // Defaults for an exception built from free text; the named factories replace
            // ExceptionCode and ResourceKey through object initializers, which run after this
            // constructor body, so these values survive only for WithMessage and direct
            // construction.
            this.ResourceFileName = "AWS";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // The code is the group, the file and a suffix joined by hyphens; the seven-zero
            // suffix matches the one given in the WithMessage attribute.
            this.ExceptionCode = "Plugins-AWS-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AWSPelneRexException"/> class.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        public AWSPelneRexException(string message)
            : base(message)
        {
            // Same defaults as the parameterless constructor; the message is handed to the base
            // class unchanged.
            this.ResourceFileName = "AWS";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWS-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AWSPelneRexException"/> class.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="inner">The inner<see cref="Exception"/></param>
        public AWSPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // Same defaults again; the inner exception is passed to the base so the original
            // failure stays reachable from the new one.
            this.ResourceFileName = "AWS";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWS-0000000";
        }

        #region Factories

        /// <summary>
        /// Creates the exception with the message.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-0000000", "0000000", "Plugins", "AWS", "WithMessage", "AWSPelneRexException")]
        public static AWSPelneRexException WithMessage(string message)
        {
            // The caller's text is used as is: no resource lookup happens and InvariantMessage is
            // not assigned here, so ResourceKey stays DynamicMessage.
            return new AWSPelneRexException(message).AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception with the message.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="exception">The exception<see cref="Exception"/></param>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        public static AWSPelneRexException WithMessage(string message, Exception exception)
        {
            // Wraps another exception under caller text; like the one-argument overload it keeps
            // the default tags.
            return new AWSPelneRexException(message, exception).AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-9BFC3EF8", "9BFC3EF8", "Plugins", "AWS", "CheckProvidedAWSCredentials", "AWSPelneRexException")]
        public static AWSPelneRexException CheckProvidedAWSCredentials()
        {
            // The message is the resource text read through the AWS property for the resource
            // class's culture; ResourceKey holds the same name so that the key and the GetString
            // lookup below point at one entry.
            var result = new AWSPelneRexException(PelneRexExceptions.AWS.CheckProvidedAWSCredentials)
            {
                ExceptionCode = "Plugins-AWS-9BFC3EF8",
                ResourceKey = "CheckProvidedAWSCredentials",
                ResourceFileName = "AWS",
                ResourceGroupName = "Plugins",
            };
            // When IsInvariantUICulture returns true, the message above is already the invariant
            // text, so the second lookup is skipped and InvariantMessage is not assigned by this
            // method.
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture reads the neutral resources, so the
                // resulting text does not depend on the thread at the time of the call.
                result.InvariantMessage = PelneRexExceptions.AWS.ResourceManager.GetString("CheckProvidedAWSCredentials", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every tag and InvariantMessage are in place, and its
            // return value is what the caller receives.
            return result.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="arg0">The arg0<see cref="object"/></param>
        /// <param name="arg1">The arg1<see cref="object"/></param>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-288200A9", "288200A9", "Plugins", "AWS", "ErrorNumberOccurredWhenGettingFullFileDetails", "AWSPelneRexException")]
        public static AWSPelneRexException ErrorNumberOccurredWhenGettingFullFileDetails(object arg0, object arg1)
        {
            // The two arguments fill the {0} and {1} placeholders of the resource text: for a
            // template such as "Error {0}: {1}" with arg0 = 404 and arg1 = "Not Found", the
            // message becomes "Error 404: Not Found". A null argument prints as an empty string,
            // and a placeholder index above 1 would throw FormatException.
            var result = new AWSPelneRexException(string.Format(PelneRexExceptions.AWS.ErrorNumberOccurredWhenGettingFullFileDetails, arg0, arg1))
            {
                ExceptionCode = "Plugins-AWS-288200A9",
                ResourceKey = "ErrorNumberOccurredWhenGettingFullFileDetails",
                ResourceFileName = "AWS",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                // Only the template is invariant: string.Format without a provider still formats
                // arg0 and arg1 with the current culture, so a number like 1.5 may appear as 1,5.
                // If GetString returns null, string.Format throws ArgumentNullException.
                result.InvariantMessage = string.Format(PelneRexExceptions.AWS.ResourceManager.GetString("ErrorNumberOccurredWhenGettingFullFileDetails", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="arg0">The arg0<see cref="object"/></param>
        /// <param name="arg1">The arg1<see cref="object"/></param>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-78AD327F", "78AD327F", "Plugins", "AWS", "ErrorNumberOccurredWhenListingBucketsWithTheMessage", "AWSPelneRexException")]
        public static AWSPelneRexException ErrorNumberOccurredWhenListingBucketsWithTheMessage(object arg0, object arg1)
        {
            // Same two-placeholder pattern as the file-details factory, with its own code and key.
            var result = new AWSPelneRexException(string.Format(PelneRexExceptions.AWS.ErrorNumberOccurredWhenListingBucketsWithTheMessage, arg0, arg1))
            {
                ExceptionCode = "Plugins-AWS-78AD327F",
                ResourceKey = "ErrorNumberOccurredWhenListingBucketsWithTheMessage",
                ResourceFileName = "AWS",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.AWS.ResourceManager.GetString("ErrorNumberOccurredWhenListingBucketsWithTheMessage", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="arg0">The arg0<see cref="object"/></param>
        /// <param name="arg1">The arg1<see cref="object"/></param>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-B6EEB4B1", "B6EEB4B1", "Plugins", "AWS", "ErrorNumberOccurredWhenListingObjectsWithMessage", "AWSPelneRexException")]
        public static AWSPelneRexException ErrorNumberOccurredWhenListingObjectsWithMessage(object arg0, object arg1)
        {
            // Again two arguments; if the template held only {0}, string.Format would simply
            // ignore arg1.
            var result = new AWSPelneRexException(string.Format(PelneRexExceptions.AWS.ErrorNumberOccurredWhenListingObjectsWithMessage, arg0, arg1))
            {
                ExceptionCode = "Plugins-AWS-B6EEB4B1",
                ResourceKey = "ErrorNumberOccurredWhenListingObjectsWithMessage",
                ResourceFileName = "AWS",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.AWS.ResourceManager.GetString("ErrorNumberOccurredWhenListingObjectsWithMessage", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="exception">The exception<see cref="Exception"/></param>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-152CC524", "152CC524", "Plugins", "AWS", "FailedToCreateNewAmazonWebServicesS3ConnectorObject", "AWSPelneRexException")]
        public static AWSPelneRexException FailedToCreateNewAmazonWebServicesS3ConnectorObject(Exception exception)
        {
            // The caught exception becomes the inner exception while the message comes only from
            // the resource, so the cause's own text is not merged into it.
            var result = new AWSPelneRexException(PelneRexExceptions.AWS.FailedToCreateNewAmazonWebServicesS3ConnectorObject, exception)
            {
                ExceptionCode = "Plugins-AWS-152CC524",
                ResourceKey = "FailedToCreateNewAmazonWebServicesS3ConnectorObject",
                ResourceFileName = "AWS",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWS.ResourceManager.GetString("FailedToCreateNewAmazonWebServicesS3ConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="arg0">The arg0<see cref="object"/></param>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-E927BA23", "E927BA23", "Plugins", "AWS", "FolderPathDoesNotExists", "AWSPelneRexException")]
        public static AWSPelneRexException FolderPathDoesNotExists(object arg0)
        {
            // One placeholder: arg0 is inserted at {0}, and the invariant copy below receives the
            // same object.
            var result = new AWSPelneRexException(string.Format(PelneRexExceptions.AWS.FolderPathDoesNotExists, arg0))
            {
                ExceptionCode = "Plugins-AWS-E927BA23",
                ResourceKey = "FolderPathDoesNotExists",
                ResourceFileName = "AWS",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.AWS.ResourceManager.GetString("FolderPathDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-8420ECE1", "8420ECE1", "Plugins", "AWS", "NewFolderNotFound", "AWSPelneRexException")]
        public static AWSPelneRexException NewFolderNotFound()
        {
            // No arguments, so the resource text is used without string.Format, and any braces in
            // it are kept literally.
            var result = new AWSPelneRexException(PelneRexExceptions.AWS.NewFolderNotFound)
            {
                ExceptionCode = "Plugins-AWS-8420ECE1",
                ResourceKey = "NewFolderNotFound",
                ResourceFileName = "AWS",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWS.ResourceManager.GetString("NewFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWS-5DEF3947", "5DEF3947", "Plugins", "AWS", "RootFolderNotFound", "AWSPelneRexException")]
        public static AWSPelneRexException RootFolderNotFound()
        {
            // Same argument-free pattern as NewFolderNotFound; its code, key and attribute must
            // stay identical to one another.
            var result = new AWSPelneRexException(PelneRexExceptions.AWS.RootFolderNotFound)
            {
                ExceptionCode = "Plugins-AWS-5DEF3947",
                ResourceKey = "RootFolderNotFound",
                ResourceFileName = "AWS",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWS.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWS.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSPelneRexException>();
        }

        #endregion
    }
}
