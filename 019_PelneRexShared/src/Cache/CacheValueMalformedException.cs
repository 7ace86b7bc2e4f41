/*
 * Exception thrown when cached state cannot be parsed or lacks its expected data, wrapping the
 * underlying error when there is one.
 */
using System;

namespace PelneRex.Shared.Cache
{
    public class CacheValueMalformedException : Exception
    {
        public CacheValueMalformedException(string message) : base(message)
        {
        }

        public CacheValueMalformedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
