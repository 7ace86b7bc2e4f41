/*
 * Builds PluginHelperException instances whose Message comes from the PluginHelper entries of the
 * resource accessor, tagged with the matching key, code, resource file name and group name. Each
 * named factory reads the localized text, formats any arguments, chains the identifying values,
 * adds an untranslated InvariantMessage when the accessor's Culture is not invariant, and ends
 * with AddMetadata. Only FailedToLoadPluginFrom takes an underlying exception, which it keeps as
 * InnerException.
 */
namespace PelneRex.Shared.Exceptions;

using System;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

/// <summary>
/// The constructors call Init after the base constructor, so a message-only exception carries the
/// "PluginHelper" file name and the generic code set there.
/// </summary>
public class PluginHelperException : PelneRexException
{
    public PluginHelperException()
        : base()
    {
        this.Init();
    }

    public PluginHelperException(string message)
        : base(message)
    {
        this.Init();
    }

    public PluginHelperException(string message, Exception inner)
        : base(message, inner)
    {
        this.Init();
    }

    void Init()
    {
        this.ResourceFileName = "PluginHelper";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-PluginHelper-0000000";
    }
    
    [ExceptionDisplay("Shared-PluginHelper-0000000", "0000000", "Shared", "PluginHelper", "WithMessage", "PluginHelperException")]
    public static PluginHelperException WithMessage(string message)
        => new PluginHelperException(message).AddMetadata();
    
    /// <summary>
    /// Wraps exception as InnerException while keeping the generic code and DynamicMessage key from
    /// Init.
    /// </summary>
    public static PluginHelperException WithMessage(string message, Exception exception)
        => new PluginHelperException(message, exception).AddMetadata();

    [ExceptionDisplay("Shared-PluginHelper-F12E722D", "F12E722D", "Shared", "PluginHelper", "FailedToLoadPluginFrom", "PluginHelperException")]   
    public static PluginHelperException FailedToLoadPluginFrom(Exception exception, object arg0, object arg1)
    {
        // exception comes first in the parameters but becomes the inner exception, while arg0 and
        // arg1 fill {0} and {1}; with arguments "Demo" and "plugins/demo.dll", a text "{0} from
        // {1}" would read "Demo from plugins/demo.dll".
        var result = new PluginHelperException(string.Format(PelneRexExceptions.PluginHelper.FailedToLoadPluginFrom, arg0, arg1), exception)
            .WithResourceKey("FailedToLoadPluginFrom")
            .WithCode("Shared-PluginHelper-F12E722D")
            .WithResourceFileName("PluginHelper")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PluginHelper.Culture))
        {
            // The invariant text holds only the formatted arguments; details of the inner
            // exception stay on InnerException and are not copied into either message.
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginHelper.ResourceManager.GetString("FailedToLoadPluginFrom", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-PluginHelper-401CC70E", "401CC70E", "Shared", "PluginHelper", "PluginRequestedDoesNotExistInAssemblyProvided", "PluginHelperException")]   
    public static PluginHelperException PluginRequestedDoesNotExistInAssemblyProvided()
    {
        // The resource text is used as Message unformatted, so the message names no plugin or
        // assembly; any such detail has to travel separately.
        var result = new PluginHelperException(PelneRexExceptions.PluginHelper.PluginRequestedDoesNotExistInAssemblyProvided)
            .WithResourceKey("PluginRequestedDoesNotExistInAssemblyProvided")
            .WithCode("Shared-PluginHelper-401CC70E")
            .WithResourceFileName("PluginHelper")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PluginHelper.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.PluginHelper.ResourceManager.GetString("PluginRequestedDoesNotExistInAssemblyProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-PluginHelper-2366578D", "2366578D", "Shared", "PluginHelper", "PluginRequestedDoesNotMatchTypeProvided", "PluginHelperException")]   
    public static PluginHelperException PluginRequestedDoesNotMatchTypeProvided()
    {
        // Like the factory above, this returns a new exception on each call, and the caller throws
        // it.
        var result = new PluginHelperException(PelneRexExceptions.PluginHelper.PluginRequestedDoesNotMatchTypeProvided)
            .WithResourceKey("PluginRequestedDoesNotMatchTypeProvided")
            .WithCode("Shared-PluginHelper-2366578D")
            .WithResourceFileName("PluginHelper")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PluginHelper.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.PluginHelper.ResourceManager.GetString("PluginRequestedDoesNotMatchTypeProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
}
