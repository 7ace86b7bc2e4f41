/*
 * Builds the exceptions for the Redshift connector's configuration and lookup checks under the
 * AWSRedshift resource file. The constructors set DynamicMessage defaults with the zero code, and
 * the two WithMessage factories wrap free text in them. Each named factory replaces those defaults
 * with its own code and resource key through an object initializer and reads its message from
 * PelneRexExceptions.AWSRedshift. When the resource culture is not invariant, it also stores the
 * invariant-culture text in InvariantMessage. Every factory ends with AddMetadata and returns that
 * result for the caller to throw.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>PelneRexException definition;</summary>
    public class AWSRedshiftPelneRexException : PelneRexException
    {
        /// <summary>
        /// AWSRedshiftPelneRexException exception
        /// </summary>
        public AWSRedshiftPelneRexException()
        {
            // Defaults for a free-text message: key DynamicMessage and the zero code under the
            // AWSRedshift file. The named factories overwrite these in their initializers, which
            // run after this body.
            ResourceFileName = "AWSRedshift";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        /// <summary>
        /// AWSRedshiftPelneRexException exception
        /// </summary>
        public AWSRedshiftPelneRexException(string message)
            : base(message)
        {
            // Same defaults as the parameterless constructor; the message is used as passed, with
            // no resource lookup.
            ResourceFileName = "AWSRedshift";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        /// <summary>
        /// AWSRedshiftPelneRexException exception
        /// </summary>
        public AWSRedshiftPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // Same defaults; inner is passed to the base constructor with message, so a wrapped
            // failure stays attached.
            ResourceFileName = "AWSRedshift";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        /// <summary>
        /// {0}
        /// </summary>
        /// <param name="message">
        /// Message
        /// </param>
        /// <returns></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-0000000", "0000000", "Plugins", "AWSRedshift", "WithMessage", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException WithMessage(string message) =>
            new AWSRedshiftPelneRexException(message).AddMetadata<AWSRedshiftPelneRexException>();

        /// <summary>
        /// AWSRedshiftPelneRexException exception
        /// </summary>
        public static AWSRedshiftPelneRexException WithMessage(string message, Exception exception) =>
            new AWSRedshiftPelneRexException(message, exception).AddMetadata<AWSRedshiftPelneRexException>();

        /// <summary>
        /// At least one content provider is configured in models. Content provider's value is not supported in any of the models since the connector's version is below 30.16.08.0.
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-97CF64E4", "97CF64E4", "Plugins", "AWSRedshift", "AtLeastOneContentProviderIsConfigured", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException AtLeastOneContentProviderIsConfigured()
        {
            // Fixed-text factory. The four initializer values override the DynamicMessage defaults
            // because object initializers run after the constructor body.
            var ex = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.AtLeastOneContentProviderIsConfigured) { ExceptionCode = "Plugins-AWSRedshift-97CF64E4", ResourceKey = "AtLeastOneContentProviderIsConfigured", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            // The invariant copy is needed only for a non-invariant resource culture; otherwise
            // InvariantMessage is left as is.
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // Same key as the initializer, read with CultureInfo.InvariantCulture, so the
                // localized and invariant texts come from the same resource entry.
                ex.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("AtLeastOneContentProviderIsConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every property is set, and its return value is what the
            // caller gets.
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Bucket with name {0} does not exists
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-BD9A4D27", "BD9A4D27", "Plugins", "AWSRedshift", "BucketWithNameDoesNotExists", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException BucketWithNameDoesNotExists(object arg0)
        {
            // arg0 fills {0}, so a bucket name "sales-data" appears verbatim in the message. A
            // null arg0 formats as an empty string rather than throwing.
            var ex = new AWSRedshiftPelneRexException(string.Format(PelneRexExceptions.AWSRedshift.BucketWithNameDoesNotExists, arg0)) { ExceptionCode = "Plugins-AWSRedshift-BD9A4D27", ResourceKey = "BucketWithNameDoesNotExists", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // Formatted with the same arg0, so the invariant message names the same bucket as
                // the localized one.
                ex.InvariantMessage = string.Format(PelneRexExceptions.AWSRedshift.ResourceManager.GetString("BucketWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Content provider and bucket name is missing. Please specify the content provider and bucket name
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-B4B53286", "B4B53286", "Plugins", "AWSRedshift", "ContentProviderAndBucketNameIsMissing", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException ContentProviderAndBucketNameIsMissing()
        {
            // No arguments: the text is taken from the resource as stored, and only the code and
            // key identify this case.
            var ex = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.ContentProviderAndBucketNameIsMissing) { ExceptionCode = "Plugins-AWSRedshift-B4B53286", ResourceKey = "ContentProviderAndBucketNameIsMissing", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("ContentProviderAndBucketNameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Content provider root folder does not exists in the content provider with name {0}
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-FEF5629C", "FEF5629C", "Plugins", "AWSRedshift", "ContentProviderRootFolderDoesNotExists", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException ContentProviderRootFolderDoesNotExists()
        {
            // Takes no arguments, so the resource text is used as stored, both here and in the
            // invariant lookup below.
            var ex = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.ContentProviderRootFolderDoesNotExists) { ExceptionCode = "Plugins-AWSRedshift-FEF5629C", ResourceKey = "ContentProviderRootFolderDoesNotExists", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("ContentProviderRootFolderDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Content provider root folders are not available for the content provider with name {0}
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-DA446E01", "DA446E01", "Plugins", "AWSRedshift", "ContentProviderRootFoldersAreNotAvailable", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException ContentProviderRootFoldersAreNotAvailable()
        {
            // Same pattern as the root-folder factory above, with its own code and key and no
            // arguments.
            var ex = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.ContentProviderRootFoldersAreNotAvailable) { ExceptionCode = "Plugins-AWSRedshift-DA446E01", ResourceKey = "ContentProviderRootFoldersAreNotAvailable", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("ContentProviderRootFoldersAreNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Content provider with name {0} does not exists
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-DF0A1EC5", "DF0A1EC5", "Plugins", "AWSRedshift", "ContentProviderWithNameDoesNotExists", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException ContentProviderWithNameDoesNotExists(object arg0)
        {
            // One placeholder filled from arg0. For example, a provider name "Archive" produces
            // that name where the template has {0}, in both messages.
            var ex = new AWSRedshiftPelneRexException(string.Format(PelneRexExceptions.AWSRedshift.ContentProviderWithNameDoesNotExists, arg0)) { ExceptionCode = "Plugins-AWSRedshift-DF0A1EC5", ResourceKey = "ContentProviderWithNameDoesNotExists", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same argument, keeping the provider
                // name identical in both messages.
                ex.InvariantMessage = string.Format(PelneRexExceptions.AWSRedshift.ResourceManager.GetString("ContentProviderWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Invalid value format for content provider and bucket name. Format should be - ContentProviderName;BucketName
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-30949BD4", "30949BD4", "Plugins", "AWSRedshift", "InvalidValueFormatForContentProviderAndBucketName", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException InvalidValueFormatForContentProviderAndBucketName()
        {
            // Carries no arguments, so the rejected value does not appear in either message; the
            // code and key are what identify this case.
            var ex = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.InvalidValueFormatForContentProviderAndBucketName) { ExceptionCode = "Plugins-AWSRedshift-30949BD4", ResourceKey = "InvalidValueFormatForContentProviderAndBucketName", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("InvalidValueFormatForContentProviderAndBucketName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// No attribute key/values is specified. Please specify the values and try again
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-22857481", "22857481", "Plugins", "AWSRedshift", "NoAttributeKeyValueIsSpecified", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // Fixed text for an empty key/value set; no arguments and no inner exception.
            var ex = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.NoAttributeKeyValueIsSpecified) { ExceptionCode = "Plugins-AWSRedshift-22857481", ResourceKey = "NoAttributeKeyValueIsSpecified", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Atleast one column should be specified as map to make it unique. Specify the key and try again
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-13B37DBB", "13B37DBB", "Plugins", "AWSRedshift", "NoMapColumnIsSpecified", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException NoMapColumnIsSpecified()
        {
            // Fixed text with no arguments; the code Plugins-AWSRedshift-13B37DBB and the key
            // NoMapColumnIsSpecified are the only case-specific values.
            var ex = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.NoMapColumnIsSpecified) { ExceptionCode = "Plugins-AWSRedshift-13B37DBB", ResourceKey = "NoMapColumnIsSpecified", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// One or more table joins not found
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-7FAFAF0C", "7FAFAF0C", "Plugins", "AWSRedshift", "OneOrMoreTableJoinsNotFound", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException OneOrMoreTableJoinsNotFound()
        {
            // Fixed text with no arguments, so the message does not say which joins are absent.
            var ex = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.OneOrMoreTableJoinsNotFound) { ExceptionCode = "Plugins-AWSRedshift-7FAFAF0C", ResourceKey = "OneOrMoreTableJoinsNotFound", ResourceFileName = "AWSRedshift", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("OneOrMoreTableJoinsNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As with every factory in this class, the instance returned is whatever AddMetadata
            // returns, built fresh on each call.
            return ex.AddMetadata<AWSRedshiftPelneRexException>();
        }
    }
}
