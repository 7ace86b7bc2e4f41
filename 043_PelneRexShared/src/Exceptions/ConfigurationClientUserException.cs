/*
 * Constructors for ConfigurationClientUserException that give every new instance generic resource
 * metadata: file ConfigurationClient, group Shared, key DynamicMessage and code
 * Shared-ConfigurationClient-0000000. The static factories overwrite these through object
 * initializers, which run after these bodies, while WithMessage keeps them.
 */
using System;

namespace PelneRex.Shared.Exceptions;

public partial class ConfigurationClientUserException : UserException
{
    public ConfigurationClientUserException()
    {
        ResourceFileName = "ConfigurationClient";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ConfigurationClient-0000000";
    }

    public ConfigurationClientUserException(string message) : base(message)
    {
        ResourceFileName = "ConfigurationClient";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ConfigurationClient-0000000";
    }

    public ConfigurationClientUserException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "ConfigurationClient";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ConfigurationClient-0000000";
    }
}
