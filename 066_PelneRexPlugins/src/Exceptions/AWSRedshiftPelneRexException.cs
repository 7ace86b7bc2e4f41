/*
 * Creates the exceptions tied to the AWSRedshift resource file, tagging each with group Plugins,
 * that file, a resource key and a code so its message can be looked up again. The constructors set
 * the DynamicMessage key and a seven-zero code. The named factories construct an instance,
 * overwrite the code and key in an object initializer and take their text from
 * PelneRexExceptions.AWSRedshift. They add an invariant-culture copy to InvariantMessage when
 * IsInvariantUICulture on that class's Culture returns false. Each factory returns
 * AddMetadata<AWSRedshiftPelneRexException> of the built object, and each ExceptionDisplay
 * attribute mirrors the values assigned in its method.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// Defines the <see cref="AWSRedshiftPelneRexException" />
    /// </summary>
    public class AWSRedshiftPelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AWSRedshiftPelneRexException"/> class.
        /// </summary>
        public AWSRedshiftPelneRexException()
            : base()
        {
            // Defaults that only direct construction and WithMessage keep; object initializers in
            // the other factories run after this body and replace the code and key.
            this.ResourceFileName = "AWSRedshift";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // Group, file and a seven-zero suffix joined by hyphens, the same string given first
            // in the WithMessage attribute.
            this.ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AWSRedshiftPelneRexException"/> class.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        public AWSRedshiftPelneRexException(string message)
            : base(message)
        {
            // The message reaches the base unchanged, and the tags equal those of the
            // parameterless constructor.
            this.ResourceFileName = "AWSRedshift";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AWSRedshiftPelneRexException"/> class.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="inner">The inner<see cref="Exception"/></param>
        public AWSRedshiftPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception goes to the base with the message, and the tags are again the
            // defaults.
            this.ResourceFileName = "AWSRedshift";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        #region Factories

        /// <summary>
        /// Creates the exception with the message.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-0000000", "0000000", "Plugins", "AWSRedshift", "WithMessage", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException WithMessage(string message)
        {
            // Free-text path: nothing is read from resources, so this method does not set
            // InvariantMessage, and the text is the caller's in every culture.
            return new AWSRedshiftPelneRexException(message).AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception with the message.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="exception">The exception<see cref="Exception"/></param>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        public static AWSRedshiftPelneRexException WithMessage(string message, Exception exception)
        {
            // Adds an inner exception to the free-text path; the tags remain the constructor
            // defaults.
            return new AWSRedshiftPelneRexException(message, exception).AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-97CF64E4", "97CF64E4", "Plugins", "AWSRedshift", "AtLeastOneContentProviderIsConfigured", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException AtLeastOneContentProviderIsConfigured()
        {
            // The property read here returns the text for the resource class's culture;
            // ResourceKey holds the same name so that the key and the GetString lookup below point
            // at one entry.
            var result = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.AtLeastOneContentProviderIsConfigured)
            {
                ExceptionCode = "Plugins-AWSRedshift-97CF64E4",
                ResourceKey = "AtLeastOneContentProviderIsConfigured",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            // IsInvariantUICulture decides whether a second lookup is needed: when it returns
            // true, the message is already invariant and InvariantMessage is not assigned here.
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null for a key missing from the neutral
                // resources, in which case InvariantMessage would be null.
                result.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("AtLeastOneContentProviderIsConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The tags and InvariantMessage are complete before AddMetadata runs, and its return
            // value is what callers receive.
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="arg0">The arg0<see cref="object"/></param>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-BD9A4D27", "BD9A4D27", "Plugins", "AWSRedshift", "BucketWithNameDoesNotExists", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException BucketWithNameDoesNotExists(object arg0)
        {
            // arg0 fills {0}: for a template "Name: {0}" and arg0 = "logs", the message is "Name:
            // logs". A null arg0 formats as an empty string.
            var result = new AWSRedshiftPelneRexException(string.Format(PelneRexExceptions.AWSRedshift.BucketWithNameDoesNotExists, arg0))
            {
                ExceptionCode = "Plugins-AWSRedshift-BD9A4D27",
                ResourceKey = "BucketWithNameDoesNotExists",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // The invariant template is used here, but arg0 is still formatted with the
                // current culture because no provider is passed, so a DateTime, for example,
                // prints in the current culture's format.
                result.InvariantMessage = string.Format(PelneRexExceptions.AWSRedshift.ResourceManager.GetString("BucketWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-B4B53286", "B4B53286", "Plugins", "AWSRedshift", "ContentProviderAndBucketNameIsMissing", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException ContentProviderAndBucketNameIsMissing()
        {
            // No arguments: the resource text is used as it is, so braces in it are not treated as
            // placeholders.
            var result = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.ContentProviderAndBucketNameIsMissing)
            {
                ExceptionCode = "Plugins-AWSRedshift-B4B53286",
                ResourceKey = "ContentProviderAndBucketNameIsMissing",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("ContentProviderAndBucketNameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-FEF5629C", "FEF5629C", "Plugins", "AWSRedshift", "ContentProviderRootFolderDoesNotExists", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException ContentProviderRootFolderDoesNotExists()
        {
            // Same argument-free pattern; the suffix in ExceptionCode and the second attribute
            // argument are the same text and must be edited together.
            var result = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.ContentProviderRootFolderDoesNotExists)
            {
                ExceptionCode = "Plugins-AWSRedshift-FEF5629C",
                ResourceKey = "ContentProviderRootFolderDoesNotExists",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("ContentProviderRootFolderDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-DA446E01", "DA446E01", "Plugins", "AWSRedshift", "ContentProviderRootFoldersAreNotAvailable", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException ContentProviderRootFoldersAreNotAvailable()
        {
            // Another argument-free factory; only the code, key and message property differ from
            // its neighbours, and the key must name an entry present in both the localized and the
            // neutral resources.
            var result = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.ContentProviderRootFoldersAreNotAvailable)
            {
                ExceptionCode = "Plugins-AWSRedshift-DA446E01",
                ResourceKey = "ContentProviderRootFoldersAreNotAvailable",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("ContentProviderRootFoldersAreNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="arg0">The arg0<see cref="object"/></param>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-DF0A1EC5", "DF0A1EC5", "Plugins", "AWSRedshift", "ContentProviderWithNameDoesNotExists", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException ContentProviderWithNameDoesNotExists(object arg0)
        {
            // One placeholder filled from arg0; a {1} in the template would make string.Format
            // throw FormatException, since only one argument is supplied.
            var result = new AWSRedshiftPelneRexException(string.Format(PelneRexExceptions.AWSRedshift.ContentProviderWithNameDoesNotExists, arg0))
            {
                ExceptionCode = "Plugins-AWSRedshift-DF0A1EC5",
                ResourceKey = "ContentProviderWithNameDoesNotExists",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // Both messages receive the same arg0 object, so only the surrounding template
                // text differs between them.
                result.InvariantMessage = string.Format(PelneRexExceptions.AWSRedshift.ResourceManager.GetString("ContentProviderWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-30949BD4", "30949BD4", "Plugins", "AWSRedshift", "InvalidValueFormatForContentProviderAndBucketName", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException InvalidValueFormatForContentProviderAndBucketName()
        {
            // Argument-free again: nothing from the call site enters the message, so the text
            // depends only on the resource culture.
            var result = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.InvalidValueFormatForContentProviderAndBucketName)
            {
                ExceptionCode = "Plugins-AWSRedshift-30949BD4",
                ResourceKey = "InvalidValueFormatForContentProviderAndBucketName",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("InvalidValueFormatForContentProviderAndBucketName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-22857481", "22857481", "Plugins", "AWSRedshift", "NoAttributeKeyValueIsSpecified", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // Same shape as the other parameterless factories; ExceptionCode, ResourceKey and the
            // attribute's first and fifth arguments carry the same identity.
            var result = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.NoAttributeKeyValueIsSpecified)
            {
                ExceptionCode = "Plugins-AWSRedshift-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-13B37DBB", "13B37DBB", "Plugins", "AWSRedshift", "NoMapColumnIsSpecified", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException NoMapColumnIsSpecified()
        {
            // ResourceFileName and ResourceGroupName are reassigned the values the constructor
            // already set, so only ExceptionCode and ResourceKey change from the defaults.
            var result = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.NoMapColumnIsSpecified)
            {
                ExceptionCode = "Plugins-AWSRedshift-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <returns>The <see cref="AWSRedshiftPelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSRedshift-7FAFAF0C", "7FAFAF0C", "Plugins", "AWSRedshift", "OneOrMoreTableJoinsNotFound", "AWSRedshiftPelneRexException")]
        public static AWSRedshiftPelneRexException OneOrMoreTableJoinsNotFound()
        {
            // The last argument-free factory: its code and key come only from the initializer, and
            // its attribute repeats both.
            var result = new AWSRedshiftPelneRexException(PelneRexExceptions.AWSRedshift.OneOrMoreTableJoinsNotFound)
            {
                ExceptionCode = "Plugins-AWSRedshift-7FAFAF0C",
                ResourceKey = "OneOrMoreTableJoinsNotFound",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.AWSRedshift.ResourceManager.GetString("OneOrMoreTableJoinsNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata like every other factory here, typed as
            // AWSRedshiftPelneRexException.
            return result.AddMetadata<AWSRedshiftPelneRexException>();
        }

        #endregion
    }
}
