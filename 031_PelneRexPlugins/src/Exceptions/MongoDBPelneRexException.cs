/*
 * Builds MongoDB plugin exceptions through static factories. Each factory pairs a message from the
 * PelneRexExceptions.MongoDB resources with a fixed exception code and resource coordinates. The
 * constructors first stamp generic defaults: key DynamicMessage and a code ending in 0000000. The
 * keyed factories then overwrite those defaults through an object initializer, which runs after
 * the constructor body. When the resource Culture is not the invariant UI culture, a second lookup
 * fills InvariantMessage. Each factory passes its instance through AddMetadata<T> and returns that
 * result, a step that building with new alone skips.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// ResourceFileName "MongoDB" matches the PelneRexExceptions.MongoDB resource class that the
/// factories read from. Every ExceptionCode here has the form Plugins-MongoDB-&lt;suffix&gt;, where
/// the suffix equals the second argument of the matching ExceptionDisplay attribute.
/// </summary>
public class MongoDBPelneRexException : PelneRexException
{
    /// <summary>
    /// The three constructors set the same four defaults and differ only in what they pass to the
    /// base, so a change to one must be repeated in the other two.
    /// </summary>
    public MongoDBPelneRexException()
    {
        ResourceFileName = "MongoDB";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-MongoDB-0000000";
    }
    public MongoDBPelneRexException(string message) : base(message)
    {
        ResourceFileName = "MongoDB";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-MongoDB-0000000";
    }
    /// <summary>
    /// Passes inner to the base constructor as the cause. The two-argument WithMessage uses this
    /// constructor.
    /// </summary>
    public MongoDBPelneRexException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "MongoDB";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-MongoDB-0000000";
    }
    /// <summary>
    /// Free-text factory: the message is stored as given, not looked up, so ResourceKey stays
    /// DynamicMessage, the code stays Plugins-MongoDB-0000000 and no InvariantMessage is assigned.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-0000000", "0000000", "Plugins", "MongoDB", "WithMessage", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException WithMessage(string message)
    {
        return new MongoDBPelneRexException(
            message: message).AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// Same as the one-argument form but keeps exception as the inner cause. Unlike every other
    /// factory here, it has no ExceptionDisplay attribute.
    /// </summary>
    public static MongoDBPelneRexException WithMessage(string message, Exception exception)
    {
        return new MongoDBPelneRexException(
            message: message, inner: exception).AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// Pattern for the keyed factories below. Message is the resource property's text, and the
    /// initializer replaces the constructor defaults. For example, ResourceKey DynamicMessage
    /// becomes AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured, and the code becomes
    /// Plugins-MongoDB-1FD202BB. The attribute's code, suffix and key name, the initializer values
    /// and the GetString key are separate string literals, so nothing at compile time keeps them in
    /// agreement.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-1FD202BB", "1FD202BB", "Plugins", "MongoDB", "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured)
        {
            ExceptionCode = "Plugins-MongoDB-1FD202BB",
            ResourceKey = "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        // The second lookup runs only for a non-invariant Culture. Otherwise InvariantMessage is
        // not assigned here.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            // The lookup is by key in the invariant culture, so the key string must match a
            // resource name exactly. The "!" suppresses the null warning but does not guard
            // against a missing key.
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        // AddMetadata is called last, after InvariantMessage is set, and its return value is what
        // the caller receives.
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// One-argument factory: arg0 fills the resource template through string.Format. With no format
    /// provider, string.Format formats arg0 with the current culture in both calls, so only the
    /// template differs between Message and InvariantMessage. For example, 1234.5 under a culture
    /// with a comma decimal separator appears as 1234,5 in both. A null arg0 becomes an empty
    /// string.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-D3D73300", "D3D73300", "Plugins", "MongoDB", "CollectionWasNotFound", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException CollectionWasNotFound(object arg0)
    {
        var exception = new MongoDBPelneRexException(
            string.Format(PelneRexExceptions.MongoDB.CollectionWasNotFound, arg0))
        {
            ExceptionCode = "Plugins-MongoDB-D3D73300",
            ResourceKey = "CollectionWasNotFound",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            // If GetString returns null, string.Format throws ArgumentNullException here instead
            // of storing a null message.
            exception.InvariantMessage = string.Format(PelneRexExceptions.MongoDB.ResourceManager.GetString("CollectionWasNotFound", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// No-argument factory: the resource text is used verbatim without string.Format, so any braces
    /// in it are kept literally.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-E4B20129", "E4B20129", "Plugins", "MongoDB", "ConnectionStringWasNotSet", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException ConnectionStringWasNotSet()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.ConnectionStringWasNotSet)
        {
            ExceptionCode = "Plugins-MongoDB-E4B20129",
            ResourceKey = "ConnectionStringWasNotSet",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("ConnectionStringWasNotSet", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// Formats arg0 just as CollectionWasNotFound does. An object argument is rendered through its
    /// ToString(), so the same value appears in both Message and InvariantMessage.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-BC24C9CD", "BC24C9CD", "Plugins", "MongoDB", "DecisionAttributeIsNotSupported", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException DecisionAttributeIsNotSupported(object arg0)
    {
        var exception = new MongoDBPelneRexException(
            string.Format(PelneRexExceptions.MongoDB.DecisionAttributeIsNotSupported, arg0))
        {
            ExceptionCode = "Plugins-MongoDB-BC24C9CD",
            ResourceKey = "DecisionAttributeIsNotSupported",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = string.Format(PelneRexExceptions.MongoDB.ResourceManager.GetString("DecisionAttributeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// Each factory in this class uses a different code suffix. A new factory needs an unused
    /// suffix, written identically in the attribute and in the initializer.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-6FF9DAB5", "6FF9DAB5", "Plugins", "MongoDB", "DeleteIsNotPermittedWithoutAFilter", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException DeleteIsNotPermittedWithoutAFilter()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.DeleteIsNotPermittedWithoutAFilter)
        {
            ExceptionCode = "Plugins-MongoDB-6FF9DAB5",
            ResourceKey = "DeleteIsNotPermittedWithoutAFilter",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("DeleteIsNotPermittedWithoutAFilter", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    [ExceptionDisplay("Plugins-MongoDB-58C5B164", "58C5B164", "Plugins", "MongoDB", "InvalidContextType", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException InvalidContextType()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.InvalidContextType)
        {
            ExceptionCode = "Plugins-MongoDB-58C5B164",
            ResourceKey = "InvalidContextType",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("InvalidContextType", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    [ExceptionDisplay("Plugins-MongoDB-CFAC048A", "CFAC048A", "Plugins", "MongoDB", "MongoDBDatabaseIsNotSet", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException MongoDBDatabaseIsNotSet()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.MongoDBDatabaseIsNotSet)
        {
            ExceptionCode = "Plugins-MongoDB-CFAC048A",
            ResourceKey = "MongoDBDatabaseIsNotSet",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("MongoDBDatabaseIsNotSet", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// The key MongodbOperationFailed is written with a lower-case "db" and must match the resource
    /// name exactly, because ResourceManager lookups are case-sensitive unless IgnoreCase is set.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-24ECE294", "24ECE294", "Plugins", "MongoDB", "MongodbOperationFailed", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException MongodbOperationFailed()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.MongodbOperationFailed)
        {
            ExceptionCode = "Plugins-MongoDB-24ECE294",
            ResourceKey = "MongodbOperationFailed",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("MongodbOperationFailed", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// The literal passed to GetString is the same string as ResourceKey and as the resource
    /// property name used for Message.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-48DCBCE", "48DCBCE", "Plugins", "MongoDB", "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations)
        {
            ExceptionCode = "Plugins-MongoDB-48DCBCE",
            ResourceKey = "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    [ExceptionDisplay("Plugins-MongoDB-AF64AB27", "AF64AB27", "Plugins", "MongoDB", "OdbcCommandWasNotSet", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException OdbcCommandWasNotSet()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.OdbcCommandWasNotSet)
        {
            ExceptionCode = "Plugins-MongoDB-AF64AB27",
            ResourceKey = "OdbcCommandWasNotSet",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("OdbcCommandWasNotSet", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    [ExceptionDisplay("Plugins-MongoDB-474CB7BE", "474CB7BE", "Plugins", "MongoDB", "ThereAreNoResultsHaveBeenReturned", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException ThereAreNoResultsHaveBeenReturned()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.ThereAreNoResultsHaveBeenReturned)
        {
            ExceptionCode = "Plugins-MongoDB-474CB7BE",
            ResourceKey = "ThereAreNoResultsHaveBeenReturned",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    [ExceptionDisplay("Plugins-MongoDB-9617C9B7", "9617C9B7", "Plugins", "MongoDB", "UnexpectedDatabaseConnector", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException UnexpectedDatabaseConnector()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.UnexpectedDatabaseConnector)
        {
            ExceptionCode = "Plugins-MongoDB-9617C9B7",
            ResourceKey = "UnexpectedDatabaseConnector",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("UnexpectedDatabaseConnector", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
    /// <summary>
    /// Adding a factory means repeating the whole block: the attribute, the resource property, the
    /// initializer values, the culture check with its GetString key, and the AddMetadata call.
    /// </summary>
    [ExceptionDisplay("Plugins-MongoDB-2AEA1B47", "2AEA1B47", "Plugins", "MongoDB", "UnexpectedDecisionRuleType", "MongoDBPelneRexException")]
    public static MongoDBPelneRexException UnexpectedDecisionRuleType()
    {
        var exception = new MongoDBPelneRexException(
            PelneRexExceptions.MongoDB.UnexpectedDecisionRuleType)
        {
            ExceptionCode = "Plugins-MongoDB-2AEA1B47",
            ResourceKey = "UnexpectedDecisionRuleType",
            ResourceFileName = "MongoDB",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.MongoDB.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("UnexpectedDecisionRuleType", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MongoDBPelneRexException>();
    }
}
