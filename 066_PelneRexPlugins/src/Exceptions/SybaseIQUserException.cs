/*
 * Defines the SybaseIQ plugin's user-facing exception. Every constructor gives it the same
 * resource file, group, key and code, so a free-text message still carries a fixed identity. The
 * static WithMessage factories build an instance through a matching constructor and return
 * whatever AddMetadata gives back for it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;
public class SybaseIQUserException : UserException
{
    public SybaseIQUserException()
    {
        ResourceFileName = "SybaseIQ";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-SybaseIQ-0000000";
    }

    public SybaseIQUserException(string message) : base(message)
    {
        ResourceFileName = "SybaseIQ";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-SybaseIQ-0000000";
    }

    public SybaseIQUserException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "SybaseIQ";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-SybaseIQ-0000000";
    }

    /// <summary>
    /// The first attribute argument equals the code the constructors assign. It is the group, the
    /// file and the second argument joined by hyphens: Plugins, SybaseIQ and 0000000 give
    /// Plugins-SybaseIQ-0000000.
    /// </summary>
    [ExceptionDisplay("Plugins-SybaseIQ-0000000", "0000000", "Plugins", "SybaseIQ", "WithMessage", "SybaseIQUserException")]
    public static SybaseIQUserException WithMessage(string message)
    {
        return new SybaseIQUserException(message).AddMetadata<SybaseIQUserException>();
    }

    public static SybaseIQUserException WithMessage(string message, Exception exception)
    {
        return new SybaseIQUserException(message, exception).AddMetadata<SybaseIQUserException>();
    }
}
