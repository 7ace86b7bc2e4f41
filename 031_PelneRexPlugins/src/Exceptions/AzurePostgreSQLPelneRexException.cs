using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Error type for the PostgreSQL connector. Several factories share their names and hash codes with
/// the MySQL type but use this group, so the full code differs only in the middle segment.
/// </summary>
public class AzurePostgreSQLPelneRexException : PelneRexException
{
    /// <summary>
    /// Direct construction always yields the catch-all code and DynamicMessage key. Factories
    /// replace both through object initializers.
    /// </summary>
    public AzurePostgreSQLPelneRexException() { ResourceFileName = "AzurePostgreSQL"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzurePostgreSQL-0000000"; }

    public AzurePostgreSQLPelneRexException(string message) : base(message) { ResourceFileName = "AzurePostgreSQL"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzurePostgreSQL-0000000"; }

    public AzurePostgreSQLPelneRexException(string message, Exception inner) : base(message, inner) { ResourceFileName = "AzurePostgreSQL"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzurePostgreSQL-0000000"; }

    /// <summary>
    /// Gets a exception with a customized message in the 
    /// Plugins-AzurePostgreSQL group.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzurePostgreSQL-0000000", "0000000", "Plugins", "AzurePostgreSQL", "WithMessage", "AzurePostgreSQLPelneRexException")]
    public static AzurePostgreSQLPelneRexException WithMessage(string message)
    {
        // The cast is needed because AddMetadata returns the base type.
        return new AzurePostgreSQLPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// Overload that also keeps the inner exception. It carries the same catch-all code as the
    /// one-argument form.
    /// </summary>
    public static AzurePostgreSQLPelneRexException WithMessage(string message, Exception exception)
    {
        return new AzurePostgreSQLPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    /// Gets a exception that is displayed as "The aggregate attribute table requires a primary key to be configured." (en-US) 
    /// </summary>
    /// <remarks>
    /// Localized resource name: AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzurePostgreSQL-1FD202BB", "1FD202BB", "Plugins", "AzurePostgreSQL", "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", "AzurePostgreSQLPelneRexException")]
    public static AzurePostgreSQLPelneRexException AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured()
    {
        // The resource key here contains "A" (RequiresAPrimaryKey), unlike the MySQL key, so the
        // two types read different resource entries even though the English text matches.
        var ex = new AzurePostgreSQLPelneRexException(PelneRexExceptions.AzurePostgreSQL.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured) 
        {
            ExceptionCode = "Plugins-AzurePostgreSQL-1FD202BB",
            ResourceKey = "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured",
            ResourceFileName = "AzurePostgreSQL",
            ResourceGroupName = "Plugins",
        };
        // When the resource culture is invariant, the message above is already invariant and no
        // second lookup is made.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
        {
            // The key string must match the resource entry exactly; a mismatch makes GetString
            // return null despite the null-forgiving operator.
            ex.InvariantMessage = PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Gets a exception that is displayed as "No attribute key value is specified." (en-US) 
    /// No attribute key value is specified.
    /// </summary>
    /// <remarks>
    /// Localized resource name: NoAttributeKeyValueIsSpecified
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzurePostgreSQL-22857481", "22857481", "Plugins", "AzurePostgreSQL", "NoAttributeKeyValueIsSpecified", "AzurePostgreSQLPelneRexException")]
    public static AzurePostgreSQLPelneRexException NoAttributeKeyValueIsSpecified()
    {
        var ex = new AzurePostgreSQLPelneRexException(PelneRexExceptions.AzurePostgreSQL.NoAttributeKeyValueIsSpecified) 
        {
            ExceptionCode = "Plugins-AzurePostgreSQL-22857481",
            ResourceKey = "NoAttributeKeyValueIsSpecified",
            ResourceFileName = "AzurePostgreSQL",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Gets a exception indicating that no map column is specified.
    /// </summary>
    /// <remarks>
    /// Localized resource name: NoMapColumnIsSpecified
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzurePostgreSQL-13B37DBB", "13B37DBB", "Plugins", "AzurePostgreSQL", "NoMapColumnIsSpecified", "AzurePostgreSQLPelneRexException")]
    public static AzurePostgreSQLPelneRexException NoMapColumnIsSpecified()
    {
        // The code suffix 13B37DBB is shared with the MySQL factory of the same name. The group
        // segment keeps the full codes distinct.
        var ex = new AzurePostgreSQLPelneRexException(PelneRexExceptions.AzurePostgreSQL.NoMapColumnIsSpecified) 
        {
            ExceptionCode = "Plugins-AzurePostgreSQL-13B37DBB",
            ResourceKey = "NoMapColumnIsSpecified",
            ResourceFileName = "AzurePostgreSQL",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Gets a exception that is displayed as "No primary key is defined for table {0}. This is required as the database does not support sub-queries." (en-US) 
    /// No primary key is defined for table {0}. This is required as the database does not support sub-queries.
    /// </summary>
    /// <remarks>
    /// Localized resource name: NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzurePostgreSQL-89870875", "89870875", "Plugins", "AzurePostgreSQL", "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "AzurePostgreSQLPelneRexException")]
    public static AzurePostgreSQLPelneRexException NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(object arg0)
    {
        // Unlike the MySQL counterpart, this resource key includes the explanatory sentence, so it
        // maps to a different resource entry and code.
        var ex = new AzurePostgreSQLPelneRexException(string.Format(PelneRexExceptions.AzurePostgreSQL.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries, arg0)) 
        {
            ExceptionCode = "Plugins-AzurePostgreSQL-89870875",
            ResourceKey = "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries",
            ResourceFileName = "AzurePostgreSQL",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
        {
            // The formatting argument is applied to the invariant template too, so both messages
            // name the same table. A null argument formats as an empty string.
            ex.InvariantMessage = string.Format(PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Gets a exception indicating that the resolution level was not found.
    /// </summary>
    /// <remarks>
    /// Localized resource name: ResolutionLevelNotFound
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzurePostgreSQL-FC239E9B", "FC239E9B", "Plugins", "AzurePostgreSQL", "ResolutionLevelNotFound", "AzurePostgreSQLPelneRexException")]
    public static AzurePostgreSQLPelneRexException ResolutionLevelNotFound()
    {
        // No formatting argument: the message names no specific resolution level.
        var ex = new AzurePostgreSQLPelneRexException(PelneRexExceptions.AzurePostgreSQL.ResolutionLevelNotFound) 
        {
            ExceptionCode = "Plugins-AzurePostgreSQL-FC239E9B",
            ResourceKey = "ResolutionLevelNotFound",
            ResourceFileName = "AzurePostgreSQL",
            ResourceGroupName = "Plugins",
        };
        // Skipped for an invariant resource culture, in which case InvariantMessage is left as the
        // base type sets it.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePostgreSQL.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.AzurePostgreSQL.ResourceManager.GetString("ResolutionLevelNotFound", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return ex.AddMetadata();
    }
}
