/*
 * Defines the Teradata plugin's user-facing exception. Its constructors stamp a default resource
 * identity keyed to DynamicMessage for caller-supplied text, and the WithMessage factories keep
 * that identity. AttributeComparisonIsNotCurrentlySupported instead reads a localized message from
 * the Teradata resource class and swaps in its own code and key. It also records an
 * invariant-culture copy when needed. Every factory returns the result of AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;
public class TeradataUserException : UserException
{
    public TeradataUserException()
    {
        ResourceFileName = "Teradata";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Teradata-0000000";
    }

    public TeradataUserException(string message) : base(message)
    {
        ResourceFileName = "Teradata";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Teradata-0000000";
    }

    public TeradataUserException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "Teradata";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Teradata-0000000";
    }

    [ExceptionDisplay("Plugins-Teradata-0000000", "0000000", "Plugins", "Teradata", "WithMessage", "TeradataUserException")]
    public static TeradataUserException WithMessage(string message)
    {
        return new TeradataUserException(message).AddMetadata<TeradataUserException>();
    }

    public static TeradataUserException WithMessage(string message, Exception exception)
    {
        return new TeradataUserException(message, exception).AddMetadata<TeradataUserException>();
    }

    [ExceptionDisplay("Plugins-Teradata-6DB5E31C", "6DB5E31C", "Plugins", "Teradata", "AttributeComparisonIsNotCurrentlySupported", "TeradataUserException")]
    public static TeradataUserException AttributeComparisonIsNotCurrentlySupported()
    {
        var message = Globalization.UserExceptions.Teradata.AttributeComparisonIsNotCurrentlySupported;
        // The initializer runs after the constructor body, so its code and key replace the
        // DynamicMessage defaults. For example, the code becomes Plugins-Teradata-6DB5E31C,
        // matching the attribute's first argument.
        var ex = new TeradataUserException(message)
        {
            ExceptionCode = "Plugins-Teradata-6DB5E31C",
            ResourceKey = "AttributeComparisonIsNotCurrentlySupported",
            ResourceFileName = "Teradata",
            ResourceGroupName = "Plugins",
        };
        // InvariantMessage is filled only when IsInvariantUICulture reports the resource culture
        // as not invariant; otherwise this method leaves it untouched.
        if (!Globalization.UserExceptions.Teradata.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.UserExceptions.Teradata.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<TeradataUserException>();
    }
}
