/*
 * Builds the exceptions raised by the ElastiCache plugin, which are made only from a
 * caller-supplied message. Every constructor sets file ElastiCache, group Plugins, key
 * DynamicMessage and code Plugins-ElastiCache-0000000. Both WithMessage factories keep those
 * values, wrap the message and an optional inner exception, and return the result of AddMetadata.
 * No code here assigns InvariantMessage.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class ElastiCachePelneRexException : PelneRexException
    {
        public ElastiCachePelneRexException()
        {
            ResourceFileName = "ElastiCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ElastiCache-0000000";
        }

        public ElastiCachePelneRexException(string message) : base(message)
        {
            ResourceFileName = "ElastiCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ElastiCache-0000000";
        }

        public ElastiCachePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "ElastiCache";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ElastiCache-0000000";
        }

        [ExceptionDisplay("Plugins-ElastiCache-0000000", "0000000", "Plugins", "ElastiCache", "WithMessage", nameof(ElastiCachePelneRexException))]
        public static ElastiCachePelneRexException WithMessage(string message)
        {
            // The attribute's "0000000" suffix and ElastiCache file match the constructor
            // defaults, which this factory leaves in place.
            return new ElastiCachePelneRexException(message).AddMetadata();
        }
        public static ElastiCachePelneRexException WithMessage(string message, Exception exception)
        {
            return new ElastiCachePelneRexException(message, exception).AddMetadata();
        }
    }
}
