/*
 * Builds MySQL plugin exceptions with the same scheme as the MongoDB class. Constructors stamp the
 * key DynamicMessage and the code Plugins-Mysql-0000000, and keyed factories replace them with
 * their own values. Text is read from PelneRexExceptions.Mysql, with an invariant-culture copy
 * added when the resource Culture differs. Each factory returns the instance after passing it
 * through AddMetadata<T>.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// ResourceFileName "Mysql" matches the resource class PelneRexExceptions.Mysql, and each code has
/// the form Plugins-Mysql-&lt;suffix&gt;.
/// </summary>
public class MysqlPelneRexException : PelneRexException
{
    /// <summary>
    /// All three constructors set identical defaults, so a change to one must be made in the other
    /// two.
    /// </summary>
    public MysqlPelneRexException()
    {
        ResourceFileName = "Mysql";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Mysql-0000000";
    }
    public MysqlPelneRexException(string message) : base(message)
    {
        ResourceFileName = "Mysql";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Mysql-0000000";
    }
    public MysqlPelneRexException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "Mysql";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Mysql-0000000";
    }
    /// <summary>
    /// The message is stored as given, with the default key and code, and no invariant copy is
    /// made.
    /// </summary>
    [ExceptionDisplay("Plugins-Mysql-0000000", "0000000", "Plugins", "Mysql", "WithMessage", "MysqlPelneRexException")]
    public static MysqlPelneRexException WithMessage(string message)
    {
        return new MysqlPelneRexException(
            message: message).AddMetadata<MysqlPelneRexException>();
    }
    /// <summary>
    /// Keeps exception as the inner cause. Like the one-argument form, it leaves the defaults in
    /// place.
    /// </summary>
    public static MysqlPelneRexException WithMessage(string message, Exception exception)
    {
        return new MysqlPelneRexException(
            message: message, inner: exception).AddMetadata<MysqlPelneRexException>();
    }
    /// <summary>
    /// The initializer replaces DynamicMessage with
    /// AggregateAttributeTableRequiresPrimaryKeyToBeConfigured and the code with
    /// Plugins-Mysql-8AA53A14. That key string is repeated in the attribute and in the GetString
    /// call.
    /// </summary>
    [ExceptionDisplay("Plugins-Mysql-8AA53A14", "8AA53A14", "Plugins", "Mysql", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "MysqlPelneRexException")]
    public static MysqlPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
    {
        var exception = new MysqlPelneRexException(
            PelneRexExceptions.Mysql.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured)
        {
            ExceptionCode = "Plugins-Mysql-8AA53A14",
            ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
            ResourceFileName = "Mysql",
            ResourceGroupName = "Plugins"
        };
        // When Culture is the invariant UI culture, the assignment is skipped and InvariantMessage
        // is left as the base class sets it.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Mysql.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.Mysql.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MysqlPelneRexException>();
    }
    [ExceptionDisplay("Plugins-Mysql-22857481", "22857481", "Plugins", "Mysql", "NoAttributeKeyValueIsSpecified", "MysqlPelneRexException")]
    public static MysqlPelneRexException NoAttributeKeyValueIsSpecified()
    {
        var exception = new MysqlPelneRexException(
            PelneRexExceptions.Mysql.NoAttributeKeyValueIsSpecified)
        {
            ExceptionCode = "Plugins-Mysql-22857481",
            ResourceKey = "NoAttributeKeyValueIsSpecified",
            ResourceFileName = "Mysql",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Mysql.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.Mysql.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MysqlPelneRexException>();
    }
    [ExceptionDisplay("Plugins-Mysql-13B37DBB", "13B37DBB", "Plugins", "Mysql", "NoMapColumnIsSpecified", "MysqlPelneRexException")]
    public static MysqlPelneRexException NoMapColumnIsSpecified()
    {
        var exception = new MysqlPelneRexException(
            PelneRexExceptions.Mysql.NoMapColumnIsSpecified)
        {
            ExceptionCode = "Plugins-Mysql-13B37DBB",
            ResourceKey = "NoMapColumnIsSpecified",
            ResourceFileName = "Mysql",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Mysql.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.Mysql.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<MysqlPelneRexException>();
    }
    /// <summary>
    /// arg0 is formatted into both the localized and the invariant template with the current
    /// culture. For example, "orders" replaces {0} wherever a template contains it, and a null arg0
    /// leaves that placeholder empty.
    /// </summary>
    [ExceptionDisplay("Plugins-Mysql-BB2A0BC0", "BB2A0BC0", "Plugins", "Mysql", "NoPrimaryKeyIsDefinedForTable", "MysqlPelneRexException")]
    public static MysqlPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
    {
        var exception = new MysqlPelneRexException(
            string.Format(PelneRexExceptions.Mysql.NoPrimaryKeyIsDefinedForTable, arg0))
        {
            ExceptionCode = "Plugins-Mysql-BB2A0BC0",
            ResourceKey = "NoPrimaryKeyIsDefinedForTable",
            ResourceFileName = "Mysql",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Mysql.Culture))
        {
            // A null template from GetString makes string.Format throw ArgumentNullException.
            exception.InvariantMessage = string.Format(PelneRexExceptions.Mysql.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
        }
        return exception.AddMetadata<MysqlPelneRexException>();
    }
}
