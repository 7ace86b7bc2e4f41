/*
 * Defines the exception type for the RedisCache plugin. No factory here sets a specific code, so
 * every instance has the key DynamicMessage and the code Plugins-RedisCache-0000000. The caller
 * supplies the message text, optionally with an inner exception, and each factory returns the
 * result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class RedisCachePelneRexException : PelneRexException
    {
        public RedisCachePelneRexException()
        {
            this.ResourceFileName = "RedisCache";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-RedisCache-0000000";
        }

        public RedisCachePelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "RedisCache";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-RedisCache-0000000";
        }

        public RedisCachePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "RedisCache";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-RedisCache-0000000";
        }

        [ExceptionDisplay("Plugins-RedisCache-0000000", "0000000", "Plugins", "RedisCache", "WithMessage", "RedisCachePelneRexException")]
        public static RedisCachePelneRexException WithMessage(string message)
        {
            return new RedisCachePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same default code as the single-argument overload, with the given exception kept as
        /// InnerException.
        /// </summary>
        public static RedisCachePelneRexException WithMessage(string message, Exception exception)
        {
            return new RedisCachePelneRexException(message, exception).AddMetadata();
        }
    }
}
