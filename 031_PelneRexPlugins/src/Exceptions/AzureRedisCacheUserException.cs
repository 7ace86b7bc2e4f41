/*
 * Defines a user exception whose message is free text supplied by the caller. Each of the three
 * constructors stamps the same four values: resource file "AzureRedisCache", group "Plugins", key
 * "DynamicMessage" and code "Plugins-AzureRedisCache-0000000". The two WithMessage factories build
 * an instance through the matching constructor and return whatever AddMetadata hands back, so
 * callers get those defaults plus anything AddMetadata attaches.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    public class AzureRedisCacheUserException : UserException
    {
        public AzureRedisCacheUserException()
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }
        
        public AzureRedisCacheUserException(string message) : base(message)
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }

        public AzureRedisCacheUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }

        /// <summary>
        /// The attribute's arguments repeat, in order, the full code, its suffix, the group, the
        /// resource file, this factory's name and the class name.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureRedisCache-0000000", "0000000", "Plugins", "AzureRedisCache", "WithMessage", "AzureRedisCacheUserException")]
        public static AzureRedisCacheUserException WithMessage(string message)
        {
            return new AzureRedisCacheUserException(message).AddMetadata();
        }

        public static AzureRedisCacheUserException WithMessage(string message, System.Exception exception)
        {
            return new AzureRedisCacheUserException(message, exception).AddMetadata();
        }
    }
}
