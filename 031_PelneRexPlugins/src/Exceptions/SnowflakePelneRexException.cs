/*
 * Builds the Snowflake plugin's errors as exceptions that carry a code, a resource group, a
 * resource file name and a resource key beside their message. The three constructors stamp a
 * default code ending in 0000000 together with the DynamicMessage key. The static factories either
 * wrap text supplied by the caller (WithMessage) or read a message from the Snowflake resource
 * class. Each resource-backed factory follows the same order: build the localized message,
 * override the code and key in an object initializer, add an invariant-culture copy of the text
 * when required, then return the result of AddMetadata. The factories return the exception rather
 * than throwing it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Every instance gets group Plugins and file Snowflake, and only ExceptionCode and ResourceKey
/// differ between factories. Each factory's code is written twice, once in its ExceptionDisplay
/// attribute and once in its initializer, so the two strings must be changed together.
/// </summary>
public class SnowflakePelneRexException : PelneRexException
{
    /// <summary>
    /// The parameterless form leaves Message to the base type and stamps the generic code, so its
    /// code alone does not tell it apart from an exception made through WithMessage.
    /// </summary>
    public SnowflakePelneRexException()
    {
        // These four assignments are repeated in every constructor because C# runs only the
        // constructor that is called. A factory's object initializer runs after this body and
        // overwrites ExceptionCode and ResourceKey.
        ResourceFileName = "Snowflake";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        // This is the same code that the WithMessage attribute names, with the suffix 0000000.
        ExceptionCode = "Plugins-Snowflake-0000000";
    }

    /// <summary>
    /// The message goes to the base constructor as given, with no resource lookup, so ResourceKey
    /// stays DynamicMessage.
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
    /// Passes both the message and the causing exception to the base constructor. The two-argument
    /// WithMessage, ErrorExceedsMaximumRetryCount and UnretryableError build through this overload,
    /// so the failure they wrap is handed on with the new exception.
    /// </summary>
    public SnowflakePelneRexException(string message, System.Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "Snowflake";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Snowflake-0000000";
    }

    /// <summary>
    /// The attribute's six strings match, in order, this method's ExceptionCode, that code's
    /// suffix, the group, the file, the method name and the class name. Every attribute below is
    /// built the same way.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-0000000", "0000000", "Plugins", "Snowflake", "WithMessage", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException WithMessage(string message)
    {
        // No InvariantMessage is set here because the text comes from the caller, not from a
        // resource key, so there is nothing to look up in the invariant culture. The constructor
        // defaults stand, giving code Plugins-Snowflake-0000000 and key DynamicMessage.
        return new SnowflakePelneRexException(message).AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Works like the one-argument form but keeps the given exception as the inner cause. It shares
    /// the 0000000 code and the DynamicMessage key.
    /// </summary>
    public static SnowflakePelneRexException WithMessage(string message, System.Exception exception)
    {
        return new SnowflakePelneRexException(message, exception).AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// From here on, the factories differ only in resource key, code, and whether they format one
    /// argument or wrap an inner exception. Adding a factory needs a matching entry in the
    /// Snowflake resources and a new code written in both the attribute and the initializer.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-1FD202BB", "1FD202BB", "Plugins", "Snowflake", "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured()
    {
        // The resource property supplies the message in the resource class's culture. The
        // initializer then runs after the constructor body and replaces the default code and the
        // DynamicMessage key with this method's own. The file and group names are assigned again
        // with the same values the constructor gave them.
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured)
        {
            ExceptionCode = "Plugins-Snowflake-1FD202BB",
            ResourceKey = "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        // InvariantMessage is filled only when IsInvariantUICulture returns false for the resource
        // class's Culture. Otherwise the property keeps whatever value the base type gives it.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            // The key passed to GetString must name the same entry as the resource property used
            // for Message, or the two texts would come from different entries.
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata is called with this type as its type argument, so the result can be returned
        // as a SnowflakePelneRexException without a cast.
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Takes no argument and no inner exception, so both the message and the invariant message are
    /// plain resource lookups under this method's key and code.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-2FC90F05", "2FC90F05", "Plugins", "Snowflake", "AtLeastOneAWSS3ContentProviderIsConfigured", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException AtLeastOneAWSS3ContentProviderIsConfigured()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.AtLeastOneAWSS3ContentProviderIsConfigured)
        {
            ExceptionCode = "Plugins-Snowflake-2FC90F05",
            ResourceKey = "AtLeastOneAWSS3ContentProviderIsConfigured",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("AtLeastOneAWSS3ContentProviderIsConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Follows the same fixed-text steps. Only the key AttributeAggregateJoinNotFound and its code
    /// set this exception apart.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-7F8482E", "7F8482E", "Plugins", "Snowflake", "AttributeAggregateJoinNotFound", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException AttributeAggregateJoinNotFound()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.AttributeAggregateJoinNotFound)
        {
            ExceptionCode = "Plugins-Snowflake-7F8482E",
            ResourceKey = "AttributeAggregateJoinNotFound",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Takes one value for the message's first placeholder. The parameter is typed object, so any
    /// value is accepted and String.Format converts it to text.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-267CBCBE", "267CBCBE", "Plugins", "Snowflake", "AWSS3BucketWithNameDoesNotExists", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException AWSS3BucketWithNameDoesNotExists(object arg0)
    {
        // String.Format puts arg0 in place of {0} using the current culture's formatting. For
        // example, if the resource text were "Bucket {0}" and arg0 were "sales", the message would
        // read "Bucket sales". A null arg0 is formatted as an empty string.
        var exception = new SnowflakePelneRexException(global::System.String.Format(Globalization.PelneRexExceptions.Snowflake.AWSS3BucketWithNameDoesNotExists, arg0))
        {
            ExceptionCode = "Plugins-Snowflake-267CBCBE",
            ResourceKey = "AWSS3BucketWithNameDoesNotExists",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        // The same culture check guards the formatted variant. When the check returns true, only
        // the localized, formatted Message is set.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            // The same arg0 is formatted into the invariant template, so both texts name the same
            // value. GetString returns null for a missing key and String.Format throws
            // ArgumentNullException on a null format, so this key must exist in the invariant
            // resources.
            exception.InvariantMessage = global::System.String.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("AWSS3BucketWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Takes no arguments, so the message is fixed resource text under its own key and code.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-3E15D8E6", "3E15D8E6", "Plugins", "Snowflake", "AWSS3ContentProviderAndABucketNameIsMissing", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException AWSS3ContentProviderAndABucketNameIsMissing()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.AWSS3ContentProviderAndABucketNameIsMissing)
        {
            ExceptionCode = "Plugins-Snowflake-3E15D8E6",
            ResourceKey = "AWSS3ContentProviderAndABucketNameIsMissing",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("AWSS3ContentProviderAndABucketNameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Formats one argument exactly like AWSS3BucketWithNameDoesNotExists. Only the key and the
    /// code differ.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-10597E6", "10597E6", "Plugins", "Snowflake", "AWSS3ContentProviderWithNameDoesNotExists", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException AWSS3ContentProviderWithNameDoesNotExists(object arg0)
    {
        // arg0 fills the first placeholder of the localized text, in the same way as in the bucket
        // factory above.
        var exception = new SnowflakePelneRexException(global::System.String.Format(Globalization.PelneRexExceptions.Snowflake.AWSS3ContentProviderWithNameDoesNotExists, arg0))
        {
            ExceptionCode = "Plugins-Snowflake-10597E6",
            ResourceKey = "AWSS3ContentProviderWithNameDoesNotExists",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            // Uses the same arg0 as the localized message, so the invariant copy refers to the
            // same value.
            exception.InvariantMessage = global::System.String.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("AWSS3ContentProviderWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// A fixed-text factory. The folder that could not be found is not passed in, so the message
    /// cannot name it.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-FEF5629C", "FEF5629C", "Plugins", "Snowflake", "ContentProviderRootFolderDoesNotExists", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException ContentProviderRootFolderDoesNotExists()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.ContentProviderRootFolderDoesNotExists)
        {
            ExceptionCode = "Plugins-Snowflake-FEF5629C",
            ResourceKey = "ContentProviderRootFolderDoesNotExists",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("ContentProviderRootFolderDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// A fixed-text factory with its own key and code. It follows the same lookup order as the
    /// others.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-DA446E01", "DA446E01", "Plugins", "Snowflake", "ContentProviderRootFoldersAreNotAvailable", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException ContentProviderRootFoldersAreNotAvailable()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.ContentProviderRootFoldersAreNotAvailable)
        {
            ExceptionCode = "Plugins-Snowflake-DA446E01",
            ResourceKey = "ContentProviderRootFoldersAreNotAvailable",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("ContentProviderRootFoldersAreNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Wraps the failure that ended the retries as the inner exception. The message text comes only
    /// from the resource and takes no values from that exception.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-EFC22270", "EFC22270", "Plugins", "Snowflake", "ErrorExceedsMaximumRetryCount", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException ErrorExceedsMaximumRetryCount(System.Exception exception)
    {
        // The local is named exception1 because C# does not allow a local in a method to reuse the
        // name of its parameter, exception.
        var exception1 = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.ErrorExceedsMaximumRetryCount, exception)
        {
            ExceptionCode = "Plugins-Snowflake-EFC22270",
            ResourceKey = "ErrorExceedsMaximumRetryCount",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            // The invariant text is not formatted either, matching the localized message above.
            exception1.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("ErrorExceedsMaximumRetryCount", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception1.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// A fixed-text factory. The malformed value is not passed in, so neither text includes it.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-45CCF111", "45CCF111", "Plugins", "Snowflake", "InvalidValueFormatForAWSS3ContentProviderAndBucketName", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException InvalidValueFormatForAWSS3ContentProviderAndBucketName()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.InvalidValueFormatForAWSS3ContentProviderAndBucketName)
        {
            ExceptionCode = "Plugins-Snowflake-45CCF111",
            ResourceKey = "InvalidValueFormatForAWSS3ContentProviderAndBucketName",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("InvalidValueFormatForAWSS3ContentProviderAndBucketName", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Takes no arguments. The message and the invariant copy are both read under the key
    /// NoAttributeKeyValueIsSpecified.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-22857481", "22857481", "Plugins", "Snowflake", "NoAttributeKeyValueIsSpecified", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException NoAttributeKeyValueIsSpecified()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.NoAttributeKeyValueIsSpecified)
        {
            ExceptionCode = "Plugins-Snowflake-22857481",
            ResourceKey = "NoAttributeKeyValueIsSpecified",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// A fixed-text factory with its own key and code, built in the same order as the others.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-13B37DBB", "13B37DBB", "Plugins", "Snowflake", "NoMapColumnIsSpecified", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException NoMapColumnIsSpecified()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.NoMapColumnIsSpecified)
        {
            ExceptionCode = "Plugins-Snowflake-13B37DBB",
            ResourceKey = "NoMapColumnIsSpecified",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Takes one value that fills {0} in both the localized and the invariant text.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-83EB8AC1", "83EB8AC1", "Plugins", "Snowflake", "NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries(object arg0)
    {
        // The method name, resource key and attribute all spell the same long name. Renaming any
        // one of them means renaming all three.
        var exception = new SnowflakePelneRexException(global::System.String.Format(Globalization.PelneRexExceptions.Snowflake.NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries, arg0))
        {
            ExceptionCode = "Plugins-Snowflake-83EB8AC1",
            ResourceKey = "NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            // Uses the same arg0 as the localized message, so both texts name the same table
            // value.
            exception.InvariantMessage = global::System.String.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubqueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// A fixed-text factory with no arguments, looked up under the key
    /// ThereAreNoResultsHaveBeenReturned.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-474CB7BE", "474CB7BE", "Plugins", "Snowflake", "ThereAreNoResultsHaveBeenReturned", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException ThereAreNoResultsHaveBeenReturned()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.ThereAreNoResultsHaveBeenReturned)
        {
            ExceptionCode = "Plugins-Snowflake-474CB7BE",
            ResourceKey = "ThereAreNoResultsHaveBeenReturned",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Takes one value for {0}, built the same way as the other single-argument factories.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-9FC0B674", "9FC0B674", "Plugins", "Snowflake", "TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery(object arg0)
    {
        // String.Format fills the localized text with arg0 before the initializer sets this
        // method's key and code.
        var exception = new SnowflakePelneRexException(global::System.String.Format(Globalization.PelneRexExceptions.Snowflake.TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery, arg0))
        {
            ExceptionCode = "Plugins-Snowflake-9FC0B674",
            ResourceKey = "TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = global::System.String.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("TheTable0RequiresAPrimaryKeyToBeConfiguredToHandleThisTypeOfCorrelatedQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Takes no arguments, so the value that was not recognised is not part of either text.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-29EAD6CB", "29EAD6CB", "Plugins", "Snowflake", "UnknownDatepart", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException UnknownDatepart()
    {
        var exception = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.UnknownDatepart)
        {
            ExceptionCode = "Plugins-Snowflake-29EAD6CB",
            ResourceKey = "UnknownDatepart",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("UnknownDatepart", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<SnowflakePelneRexException>();
    }

    /// <summary>
    /// Built the same way as ErrorExceedsMaximumRetryCount, with its own key and code. The caller's
    /// exception becomes the inner one, and the message is not formatted.
    /// </summary>
    [ExceptionDisplay("Plugins-Snowflake-E528D259", "E528D259", "Plugins", "Snowflake", "UnretryableError", "SnowflakePelneRexException")]
    public static SnowflakePelneRexException UnretryableError(System.Exception exception)
    {
        // The local is named exception1 here for the same reason as above, since the parameter is
        // also called exception.
        var exception1 = new SnowflakePelneRexException(Globalization.PelneRexExceptions.Snowflake.UnretryableError, exception)
        {
            ExceptionCode = "Plugins-Snowflake-E528D259",
            ResourceKey = "UnretryableError",
            ResourceFileName = "Snowflake",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.Culture))
        {
            exception1.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Snowflake.ResourceManager.GetString("UnretryableError", System.Globalization.CultureInfo.InvariantCulture);
        }
        // As in every factory, the exception is returned, not thrown, so the caller decides where
        // to throw it.
        return exception1.AddMetadata<SnowflakePelneRexException>();
    }
}
