/*
 * Defines the user-facing exception type for the Couchbase plugin, built on UserException. The
 * constructors forward to the base and set the Couchbase resource file, the Plugins group, the
 * DynamicMessage key and the generic code. The WithMessage factories build an instance from a
 * caller's message, with or without an inner exception, and return AddMetadata's result.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class CouchbaseUserException : UserException
    {        
        public CouchbaseUserException() :
            base()
        {
            // These run after the base constructor, so the four values below are always in place
            // when construction ends.
            this.ResourceFileName = "Couchbase";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Couchbase-0000000";
        }
        
        public CouchbaseUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "Couchbase";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Couchbase-0000000";
        }
                
        public CouchbaseUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "Couchbase";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Couchbase-0000000";
        }
              
        /// <summary>
        /// The code "Plugins-Couchbase-0000000" is the attribute's group, file and suffix joined
        /// with hyphens. The caller's text is used without any resource lookup.
        /// </summary>
        [ExceptionDisplay("Plugins-Couchbase-0000000", "0000000", "Plugins", "Couchbase", "WithMessage", "CouchbaseUserException")]
        public static CouchbaseUserException WithMessage(string message)
        {
            return new CouchbaseUserException(message).AddMetadata<CouchbaseUserException>();
        }
                
        /// <summary>
        /// Forwards the inner exception to the base. This overload has no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static CouchbaseUserException WithMessage(string message, System.Exception exception)
        {
            return new CouchbaseUserException(message, exception).AddMetadata<CouchbaseUserException>();
        }
                
    }
}
