using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Error type for the MySQL connector. Every instance carries a code, resource group, resource file
/// and resource key; the constructors set the catch-all values and the factories below overwrite
/// them with their own.
/// </summary>
public class AzureDatabaseMySQLPelneRexException : PelneRexException
{
    /// <summary>
    /// All three constructors assign the same four properties, so an exception built directly, not
    /// through a factory, always reports the catch-all code ending in 0000000 and the
    /// DynamicMessage key.
    /// </summary>
    public AzureDatabaseMySQLPelneRexException() { ResourceFileName = "AzureDatabaseMySQL"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000"; }

    public AzureDatabaseMySQLPelneRexException(string message) : base(message) { ResourceFileName = "AzureDatabaseMySQL"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000"; }

    public AzureDatabaseMySQLPelneRexException(string message, Exception inner) : base(message, inner) { ResourceFileName = "AzureDatabaseMySQL"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzureDatabaseMySQL-0000000"; }

    /// <summary>
    /// Gets a exception with a customized message in the 
    /// Plugins-AzureDatabaseMySQL group.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzureDatabaseMySQL-0000000", "0000000", "Plugins", "AzureDatabaseMySQL", "WithMessage", "AzureDatabaseMySQLPelneRexException")]
    public static AzureDatabaseMySQLPelneRexException WithMessage(string message)
    {
        // AddMetadata returns the base type, so the cast restores the concrete type the caller
        // expects. The message passes through as given, with no resource lookup and no invariant
        // copy.
        return new AzureDatabaseMySQLPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// Same as the one-argument overload but keeps the causing exception as the inner exception.
    /// </summary>
    public static AzureDatabaseMySQLPelneRexException WithMessage(string message, Exception exception)
    {
        return new AzureDatabaseMySQLPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    /// Gets a exception that is displayed as "The aggregate attribute table requires a primary key to be configured." (en-US) 
    /// </summary>
    /// <remarks>
    /// Localized resource name: AggregateAttributeTableRequiresPrimaryKeyToBeConfigured
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzureDatabaseMySQL-8AA53A14", "8AA53A14", "Plugins", "AzureDatabaseMySQL", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "AzureDatabaseMySQLPelneRexException")]
    public static AzureDatabaseMySQLPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
    {
        // The message comes from the culture-specific resource accessor. The object initializer
        // runs after the constructor, so it replaces the catch-all code and key set there.
        var ex = new AzureDatabaseMySQLPelneRexException(PelneRexExceptions.AzureDatabaseMySQL.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured) 
        {
            ExceptionCode = "Plugins-AzureDatabaseMySQL-8AA53A14",
            ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
            ResourceFileName = "AzureDatabaseMySQL",
            ResourceGroupName = "Plugins",
        };
        // The invariant-language copy is only looked up when the resource culture is not
        // invariant. Otherwise the localised message already is the invariant text and
        // InvariantMessage stays as the base type leaves it.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureDatabaseMySQL.Culture))
        {
            // GetString with the invariant culture reads the neutral resource. The null-forgiving
            // operator assumes the key exists, so renaming a resource entry without updating this
            // string yields a null here.
            ex.InvariantMessage = PelneRexExceptions.AzureDatabaseMySQL.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture)!;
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
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzureDatabaseMySQL-22857481", "22857481", "Plugins", "AzureDatabaseMySQL", "NoAttributeKeyValueIsSpecified", "AzureDatabaseMySQLPelneRexException")]
    public static AzureDatabaseMySQLPelneRexException NoAttributeKeyValueIsSpecified()
    {
        var ex = new AzureDatabaseMySQLPelneRexException(PelneRexExceptions.AzureDatabaseMySQL.NoAttributeKeyValueIsSpecified) 
        {
            ExceptionCode = "Plugins-AzureDatabaseMySQL-22857481",
            ResourceKey = "NoAttributeKeyValueIsSpecified",
            ResourceFileName = "AzureDatabaseMySQL",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureDatabaseMySQL.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.AzureDatabaseMySQL.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Gets a exception indicating that no map column is specified.
    /// </summary>
    /// <remarks>
    /// Localized resource name: NoMapColumnIsSpecified
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzureDatabaseMySQL-13B37DBB", "13B37DBB", "Plugins", "AzureDatabaseMySQL", "NoMapColumnIsSpecified", "AzureDatabaseMySQLPelneRexException")]
    public static AzureDatabaseMySQLPelneRexException NoMapColumnIsSpecified()
    {
        var ex = new AzureDatabaseMySQLPelneRexException(PelneRexExceptions.AzureDatabaseMySQL.NoMapColumnIsSpecified) 
        {
            ExceptionCode = "Plugins-AzureDatabaseMySQL-13B37DBB",
            ResourceKey = "NoMapColumnIsSpecified",
            ResourceFileName = "AzureDatabaseMySQL",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureDatabaseMySQL.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.AzureDatabaseMySQL.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Gets a exception that is displayed as "No primary key is defined for table {0}. This is required as the database does not support sub-queries." (en-US) 
    /// No primary key is defined for table {0}. This is required as the database does not support sub-queries.
    /// </summary>
    /// <remarks>
    /// Localized resource name: NoPrimaryKeyIsDefinedForTable
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzureDatabaseMySQL-BB2A0BC0", "BB2A0BC0", "Plugins", "AzureDatabaseMySQL", "NoPrimaryKeyIsDefinedForTable", "AzureDatabaseMySQLPelneRexException")]
    public static AzureDatabaseMySQLPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
    {
        // The table name is formatted into the localised template. If the template has no {0} the
        // argument is ignored, and if it uses a higher index string.Format throws.
        var ex = new AzureDatabaseMySQLPelneRexException(string.Format(PelneRexExceptions.AzureDatabaseMySQL.NoPrimaryKeyIsDefinedForTable, arg0)) 
        {
            ExceptionCode = "Plugins-AzureDatabaseMySQL-BB2A0BC0",
            ResourceKey = "NoPrimaryKeyIsDefinedForTable",
            ResourceFileName = "AzureDatabaseMySQL",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureDatabaseMySQL.Culture))
        {
            // The same argument is formatted into the invariant template, so log text and user
            // text name the same table.
            ex.InvariantMessage = string.Format(PelneRexExceptions.AzureDatabaseMySQL.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
        }
        return ex.AddMetadata();
    }
}
