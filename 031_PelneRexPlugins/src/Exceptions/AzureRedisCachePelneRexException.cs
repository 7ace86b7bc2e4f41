/*
 * Defines the exception type for the AzureRedisCache plugin. It has only the three constructors,
 * which set default resource coordinates (file AzureRedisCache, group Plugins, key DynamicMessage,
 * code ending in 0000000), and two WithMessage factories. These wrap free text, optionally chain
 * an inner exception, and return the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureRedisCachePelneRexException : PelneRexException
    {
        public AzureRedisCachePelneRexException()
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }
        
        public AzureRedisCachePelneRexException(string? message) : base(message)
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }
        
        public AzureRedisCachePelneRexException(string? message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureRedisCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureRedisCache-0000000";
        }
        
        /// <summary>
        /// The attribute's code must match the default ExceptionCode the constructors assign.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureRedisCache-0000000", "0000000", "Plugins", "AzureRedisCache", "WithMessage", "AzureRedisCachePelneRexException")]
        public static AzureRedisCachePelneRexException WithMessage(string message) => new AzureRedisCachePelneRexException(message).AddMetadata();
        
        /// <summary>
        /// Also chains exception as InnerException; this overload carries no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static AzureRedisCachePelneRexException WithMessage(string message, Exception exception) => new AzureRedisCachePelneRexException(message, exception).AddMetadata();
    }
}
