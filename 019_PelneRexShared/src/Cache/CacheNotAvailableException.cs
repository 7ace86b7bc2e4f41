/*
 * Exception type for signalling that a cache is unavailable, optionally carrying an inner cause.
 */
namespace PelneRex.Shared.Cache
{
    public class CacheNotAvailableException : Exception
    {
        public CacheNotAvailableException(string message) : base(message)
        {
        }

        public CacheNotAvailableException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
