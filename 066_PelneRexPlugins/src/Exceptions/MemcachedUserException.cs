/*
 * Defines the Memcached plugin's UserException subclass, tagged with the Memcached resource file,
 * the Plugins group, the generic DynamicMessage key and the code Plugins-Memcached-0000000. Its
 * other partial declaration adds no members, so the only ways to give it specific text are the
 * WithMessage factories, which take caller text and return the instance after AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MemcachedUserException : UserException
    {
        public MemcachedUserException()
        {
            // Every constructor writes the same four values after the base has run, so each
            // instance starts with the generic code whichever overload is used.
            base.ResourceFileName = "Memcached";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Memcached-0000000";
        }

        public MemcachedUserException(string message) : base(message)
        {
            base.ResourceFileName = "Memcached";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Memcached-0000000";
        }

        public MemcachedUserException(string message, System.Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "Memcached";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-Memcached-0000000";
        }

        [ExceptionDisplay("Plugins-Memcached-0000000", "0000000", "Plugins", "Memcached", "WithMessage", "MemcachedUserException")]
        public static MemcachedUserException WithMessage(string message)
        {
            return new MemcachedUserException(message).AddMetadata<MemcachedUserException>();
        }

        public static MemcachedUserException WithMessage(string message, System.Exception exception)
        {
            // Keeps the caught exception as InnerException while the code and key stay at their
            // generic DynamicMessage values.
            return new MemcachedUserException(message, exception).AddMetadata<MemcachedUserException>();
        }
    }
}
