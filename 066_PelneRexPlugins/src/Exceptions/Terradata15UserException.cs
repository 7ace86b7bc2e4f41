/*
 * Defines the Terradata15 plugin's user-facing exception, with its own resource file name and
 * codes. Constructors assign the DynamicMessage identity, and the WithMessage factories keep it
 * for caller text. MapAttributesMustBeBasedOnStringColumnsContainingValidJSON replaces that
 * identity with a specific code and key and fetches the localized message. It also adds an
 * invariant copy when the culture calls for one. Each factory finishes with AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;
public class Terradata15UserException : UserException
{
    public Terradata15UserException()
    {
        ResourceFileName = "Terradata15";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Terradata15-0000000";
    }

    public Terradata15UserException(string message) : base(message)
    {
        ResourceFileName = "Terradata15";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Terradata15-0000000";
    }

    public Terradata15UserException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "Terradata15";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Terradata15-0000000";
    }

    /// <summary>
    /// Only this one-argument overload carries the attribute; the overload taking an inner
    /// exception produces the same code without it.
    /// </summary>
    [ExceptionDisplay("Plugins-Terradata15-0000000", "0000000", "Plugins", "Terradata15", "WithMessage", "Terradata15UserException")]
    public static Terradata15UserException WithMessage(string message)
    {
        return new Terradata15UserException(message).AddMetadata<Terradata15UserException>();
    }

    public static Terradata15UserException WithMessage(string message, Exception exception)
    {
        return new Terradata15UserException(message, exception).AddMetadata<Terradata15UserException>();
    }

    [ExceptionDisplay("Plugins-Terradata15-D5862FA1", "D5862FA1", "Plugins", "Terradata15", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "Terradata15UserException")]
    public static Terradata15UserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
    {
        var message = Globalization.UserExceptions.Terradata15.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
        // Properties set in the initializer overwrite the constructor's defaults, so the code
        // becomes Plugins-Terradata15-D5862FA1. The key names the resource entry the message was
        // just read from.
        var ex = new Terradata15UserException(message)
        {
            ExceptionCode = "Plugins-Terradata15-D5862FA1",
            ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
            ResourceFileName = "Terradata15",
            ResourceGroupName = "Plugins",
        };
        // When the resource culture is already invariant, the localized message is the invariant
        // text, so no second lookup is made.
        if (!Globalization.UserExceptions.Terradata15.Culture.IsInvariantUICulture())
        {
            // GetString with the invariant culture returns the invariant text here.
            ex.InvariantMessage = Globalization.UserExceptions.Terradata15.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<Terradata15UserException>();
    }
}
