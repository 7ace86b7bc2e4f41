/*
 * Defines the exception raised by the Snowflake plugin code and the static factories that build
 * each named case of it. Each named factory reads localized text from
 * PelneRexExceptions.Snowflake, formatting it with one argument where the method takes arg0. It
 * then creates the object through a constructor that sets DynamicMessage defaults and overwrites
 * the code and resource key with its own values. When the culture check reports a non-invariant
 * culture it also stores the invariant-culture text. Finally it passes the object through
 * AddMetadata and casts the result back to this type, with code, key and method name repeated in
 * the ExceptionDisplay attribute and in the body, so they must agree.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor and factory here sets the Snowflake file name and the Plugins group; only
    /// the key and code vary between cases.
    /// </summary>
    public class SnowflakePelneRexException : PelneRexException
    {
        /// <summary>
        /// Runs after the base constructor, so these values replace any the base assigns; an
        /// instance made this way reports the generic code ending in 0000000.
        /// </summary>
        public SnowflakePelneRexException()
        {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }

        /// <summary>
        /// Caller-supplied free text is paired with the DynamicMessage key because no resource
        /// entry names it; named factories reuse this constructor and then replace the key.
        /// </summary>
        public SnowflakePelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base unchanged; the retry-count and unretryable
        /// factories build on this overload.
        /// </summary>
        public SnowflakePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }

        /// <summary>
        /// Keeps the constructor defaults, so the returned object's code is
        /// Plugins-Snowflake-0000000, its Message is the caller's text, and no invariant copy is
        /// added.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-0000000", "0000000", "Plugins", "Snowflake", "WithMessage", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException WithMessage(string message)
        {
            return (SnowflakePelneRexException)new SnowflakePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same tagging as the one-argument form with the cause attached; only the one-argument
        /// overload carries the attribute.
        /// </summary>
        public static SnowflakePelneRexException WithMessage(string message, Exception exception)
        {
            return (SnowflakePelneRexException)new SnowflakePelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Fixed text with no arguments and no cause; its code Plugins-Snowflake-1FD202BB matches
        /// the attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-1FD202BB", "1FD202BB", "Plugins", "Snowflake", "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured()
        {
            string message = PelneRexExceptions.Snowflake.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured;
            var exceptionObject = new SnowflakePelneRexException(message);
            // Overrides the constructor's generic code and DynamicMessage key; the file and group
            // assignments repeat what the constructor already set.
            exceptionObject.ExceptionCode = "Plugins-Snowflake-1FD202BB";
            exceptionObject.ResourceKey = "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            // When the check reports an invariant culture the second lookup is skipped and
            // InvariantMessage is left as the base type holds it.
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                // The key literal must match the property read above exactly; GetString returns
                // null for an unknown key, which would leave InvariantMessage null.
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", CultureInfo.InvariantCulture);
            }
            // All four properties and any invariant text are in place before AddMetadata runs; the
            // cast gives callers the derived return type.
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// Same fixed-text pattern as the primary-key factory above, with its own code and key and
        /// no inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-2FC90F05", "2FC90F05", "Plugins", "Snowflake", "AtLeastOneAWSS3ContentProviderIsConfigured", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException AtLeastOneAWSS3ContentProviderIsConfigured()
        {
            string message = PelneRexExceptions.Snowflake.AtLeastOneAWSS3ContentProviderIsConfigured;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-2FC90F05";
            exceptionObject.ResourceKey = "AtLeastOneAWSS3ContentProviderIsConfigured";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("AtLeastOneAWSS3ContentProviderIsConfigured", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case whose code literal appears twice, in the attribute and in the
        /// assignment below; changing one requires the same change to the other.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-7F8482E", "7F8482E", "Plugins", "Snowflake", "AttributeAggregateJoinNotFound", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException AttributeAggregateJoinNotFound()
        {
            string message = PelneRexExceptions.Snowflake.AttributeAggregateJoinNotFound;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-7F8482E";
            exceptionObject.ResourceKey = "AttributeAggregateJoinNotFound";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("AttributeAggregateJoinNotFound", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// Takes one value that string.Format places into the resource text; the same value is
        /// formatted into the invariant copy, so both messages carry the same inserted value.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-267CBCBE", "267CBCBE", "Plugins", "Snowflake", "AWSS3BucketWithNameDoesNotExists", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException AWSS3BucketWithNameDoesNotExists(object arg0)
        {
            // If the text holds {0} and arg0 is "sales", the result has sales in that place; a
            // null arg0 becomes an empty string, and text with no placeholder ignores arg0.
            string message = string.Format(PelneRexExceptions.Snowflake.AWSS3BucketWithNameDoesNotExists, arg0);
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-267CBCBE";
            exceptionObject.ResourceKey = "AWSS3BucketWithNameDoesNotExists";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                // The invariant lookup happens before formatting; if the key literal did not
                // match, GetString would return null and string.Format would throw
                // ArgumentNullException before any exception object is returned.
                exceptionObject.InvariantMessage = string.Format(PelneRexExceptions.Snowflake.ResourceManager.GetString("AWSS3BucketWithNameDoesNotExists", CultureInfo.InvariantCulture), arg0);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case with no arguments, tagged before AddMetadata so the returned object
        /// carries code Plugins-Snowflake-3E15D8E6.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-3E15D8E6", "3E15D8E6", "Plugins", "Snowflake", "AWSS3ContentProviderAndABucketNameIsMissing", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException AWSS3ContentProviderAndABucketNameIsMissing()
        {
            string message = PelneRexExceptions.Snowflake.AWSS3ContentProviderAndABucketNameIsMissing;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-3E15D8E6";
            exceptionObject.ResourceKey = "AWSS3ContentProviderAndABucketNameIsMissing";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("AWSS3ContentProviderAndABucketNameIsMissing", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// Formatted like the bucket factory above: arg0 fills the resource text for both the
        /// localized and the invariant message.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-10597E6", "10597E6", "Plugins", "Snowflake", "AWSS3ContentProviderWithNameDoesNotExists", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException AWSS3ContentProviderWithNameDoesNotExists(object arg0)
        {
            // string.Format without a provider uses the current culture for arg0, so a value such
            // as 1.5 can appear as 1,5; the invariant copy is formatted the same way, and only its
            // template differs.
            string message = string.Format(PelneRexExceptions.Snowflake.AWSS3ContentProviderWithNameDoesNotExists, arg0);
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-10597E6";
            exceptionObject.ResourceKey = "AWSS3ContentProviderWithNameDoesNotExists";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = string.Format(PelneRexExceptions.Snowflake.ResourceManager.GetString("AWSS3ContentProviderWithNameDoesNotExists", CultureInfo.InvariantCulture), arg0);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case; the single-argument constructor is used, so no inner exception is
        /// attached.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-FEF5629C", "FEF5629C", "Plugins", "Snowflake", "ContentProviderRootFolderDoesNotExists", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException ContentProviderRootFolderDoesNotExists()
        {
            string message = PelneRexExceptions.Snowflake.ContentProviderRootFolderDoesNotExists;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-FEF5629C";
            exceptionObject.ResourceKey = "ContentProviderRootFolderDoesNotExists";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("ContentProviderRootFolderDoesNotExists", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case with its own code and key; the file and group assignments keep the
        /// values the constructor set.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-DA446E01", "DA446E01", "Plugins", "Snowflake", "ContentProviderRootFoldersAreNotAvailable", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException ContentProviderRootFoldersAreNotAvailable()
        {
            string message = PelneRexExceptions.Snowflake.ContentProviderRootFoldersAreNotAvailable;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-DA446E01";
            exceptionObject.ResourceKey = "ContentProviderRootFoldersAreNotAvailable";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("ContentProviderRootFoldersAreNotAvailable", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception as the inner one; the message is fixed resource text, so the
        /// cause's details are in InnerException, not in Message.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-EFC22270", "EFC22270", "Plugins", "Snowflake", "ErrorExceedsMaximumRetryCount", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException ErrorExceedsMaximumRetryCount(Exception exception)
        {
            string message = PelneRexExceptions.Snowflake.ErrorExceedsMaximumRetryCount;
            // Uses the two-argument constructor so the cause reaches the base before the code and
            // key are replaced.
            var exceptionObject = new SnowflakePelneRexException(message, exception);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-EFC22270";
            exceptionObject.ResourceKey = "ErrorExceedsMaximumRetryCount";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("ErrorExceedsMaximumRetryCount", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case that takes no input, so nothing from the rejected value enters either
        /// message.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-45CCF111", "45CCF111", "Plugins", "Snowflake", "InvalidValueFormatForAWSS3ContentProviderAndBucketName", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException InvalidValueFormatForAWSS3ContentProviderAndBucketName()
        {
            string message = PelneRexExceptions.Snowflake.InvalidValueFormatForAWSS3ContentProviderAndBucketName;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-45CCF111";
            exceptionObject.ResourceKey = "InvalidValueFormatForAWSS3ContentProviderAndBucketName";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("InvalidValueFormatForAWSS3ContentProviderAndBucketName", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case with code Plugins-Snowflake-22857481, tagged and passed to AddMetadata
        /// in the same order as the others.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-22857481", "22857481", "Plugins", "Snowflake", "NoAttributeKeyValueIsSpecified", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException NoAttributeKeyValueIsSpecified()
        {
            string message = PelneRexExceptions.Snowflake.NoAttributeKeyValueIsSpecified;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-22857481";
            exceptionObject.ResourceKey = "NoAttributeKeyValueIsSpecified";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case; a new sibling also needs a resource entry, because the property read
        /// fails to compile without it.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-13B37DBB", "13B37DBB", "Plugins", "Snowflake", "NoMapColumnIsSpecified", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException NoMapColumnIsSpecified()
        {
            string message = PelneRexExceptions.Snowflake.NoMapColumnIsSpecified;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-13B37DBB";
            exceptionObject.ResourceKey = "NoMapColumnIsSpecified";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("NoMapColumnIsSpecified", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A formatted case: arg0 goes into both messages, and the long key is repeated verbatim in
        /// the attribute, the property read, the key assignment and the invariant lookup.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-83EB8AC1", "83EB8AC1", "Plugins", "Snowflake", "NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries(object arg0)
        {
            string message = string.Format(PelneRexExceptions.Snowflake.NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries, arg0);
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-83EB8AC1";
            exceptionObject.ResourceKey = "NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = string.Format(PelneRexExceptions.Snowflake.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries", CultureInfo.InvariantCulture), arg0);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case with no arguments and no cause.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-474CB7BE", "474CB7BE", "Plugins", "Snowflake", "ThereAreNoResultsHaveBeenReturned", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            string message = PelneRexExceptions.Snowflake.ThereAreNoResultsHaveBeenReturned;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-474CB7BE";
            exceptionObject.ResourceKey = "ThereAreNoResultsHaveBeenReturned";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A formatted case shaped like the one above: arg0 fills the localized text and, outside
        /// the invariant culture, the invariant text as well.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-9FC0B674", "9FC0B674", "Plugins", "Snowflake", "TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery(object arg0)
        {
            string message = string.Format(PelneRexExceptions.Snowflake.TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery, arg0);
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-9FC0B674";
            exceptionObject.ResourceKey = "TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = string.Format(PelneRexExceptions.Snowflake.ResourceManager.GetString("TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", CultureInfo.InvariantCulture), arg0);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// A fixed-text case; nothing about the unrecognised input is passed in, so within one
        /// culture the message is the same on every call.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-29EAD6CB", "29EAD6CB", "Plugins", "Snowflake", "UnknownDatepart", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException UnknownDatepart()
        {
            string message = PelneRexExceptions.Snowflake.UnknownDatepart;
            var exceptionObject = new SnowflakePelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-29EAD6CB";
            exceptionObject.ResourceKey = "UnknownDatepart";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("UnknownDatepart", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception like the retry-count factory, with its own code E528D259 and
        /// key UnretryableError.
        /// </summary>
        [ExceptionDisplay("Plugins-Snowflake-E528D259", "E528D259", "Plugins", "Snowflake", "UnretryableError", "SnowflakePelneRexException")]
        public static SnowflakePelneRexException UnretryableError(Exception exception)
        {
            string message = PelneRexExceptions.Snowflake.UnretryableError;
            var exceptionObject = new SnowflakePelneRexException(message, exception);
            exceptionObject.ExceptionCode = "Plugins-Snowflake-E528D259";
            exceptionObject.ResourceKey = "UnretryableError";
            exceptionObject.ResourceFileName = "Snowflake";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Snowflake.ResourceManager.GetString("UnretryableError", CultureInfo.InvariantCulture);
            }
            return (SnowflakePelneRexException)exceptionObject.AddMetadata();
        }

    }
}
