/*
 * Gives the AzureRedisCache plugin an exception type with generic messages only. Each constructor
 * fixes the resource file, the Plugins group, the DynamicMessage key and the 0000000 code. The two
 * WithMessage factories wrap the caller's text, optionally with an inner exception, and return it
 * through AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Unlike the AzureQueue and AzureSQLDatabase files, this one imports no Globalization
    /// namespace, since no factory reads a localized resource.
    /// </summary>
    public class AzureRedisCachePelneRexException : PelneRexException
    {
        public AzureRedisCachePelneRexException()
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }

        public AzureRedisCachePelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }

        public AzureRedisCachePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }

        [ExceptionDisplay("Plugins-AzureRedisCache-0000000", "0000000", "Plugins", "AzureRedisCache", "WithMessage", "AzureRedisCachePelneRexException")]
        public static AzureRedisCachePelneRexException WithMessage(string message)
        {
            return new AzureRedisCachePelneRexException(message).AddMetadata();
        }

        public static AzureRedisCachePelneRexException WithMessage(string message, Exception exception)
        {
            // Both factories return the instance from AddMetadata, so callers throw whatever that
            // call hands back.
            return new AzureRedisCachePelneRexException(message, exception).AddMetadata();
        }
    }
}
