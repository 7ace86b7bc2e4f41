/*
 * Constructors for ConfigurationSharedUserException that stamp each instance with file
 * ConfigurationShared, group Shared, key DynamicMessage and code
 * Shared-ConfigurationShared-0000000. The factories' object initializers run afterwards and
 * replace these values, so only WithMessage results keep them.
 */
using System;

namespace PelneRex.Shared.Exceptions;

public partial class ConfigurationSharedUserException : UserException
{
    public ConfigurationSharedUserException()
    {
        ResourceFileName = "ConfigurationShared";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ConfigurationShared-0000000";
    }

    public ConfigurationSharedUserException(string message) : base(message)
    {
        ResourceFileName = "ConfigurationShared";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ConfigurationShared-0000000";
    }

    public ConfigurationSharedUserException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "ConfigurationShared";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ConfigurationShared-0000000";
    }
}
