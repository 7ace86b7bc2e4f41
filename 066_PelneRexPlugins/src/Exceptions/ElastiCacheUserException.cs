/*
 * Defines the user-facing exception type for the ElastiCache plugin, built on UserException.
 * Constructors forward to the base and set the ElastiCache resource file, the Plugins group, the
 * DynamicMessage key and the generic code. The two WithMessage factories wrap a caller's message,
 * optionally with an inner exception, and return AddMetadata's result.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class ElastiCacheUserException : UserException
    {        
        public ElastiCacheUserException() :
            base()
        {
            // These are assigned after the base constructor has run. No factory in this type
            // changes them.
            this.ResourceFileName = "ElastiCache";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ElastiCache-0000000";
        }
        
        public ElastiCacheUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "ElastiCache";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ElastiCache-0000000";
        }
                
        public ElastiCacheUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "ElastiCache";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ElastiCache-0000000";
        }
              
        /// <summary>
        /// The text is passed through without a resource lookup. The code
        /// "Plugins-ElastiCache-0000000" is group, file and suffix joined with hyphens.
        /// </summary>
        [ExceptionDisplay("Plugins-ElastiCache-0000000", "0000000", "Plugins", "ElastiCache", "WithMessage", "ElastiCacheUserException")]
        public static ElastiCacheUserException WithMessage(string message)
        {
            return new ElastiCacheUserException(message).AddMetadata<ElastiCacheUserException>();
        }
                
        /// <summary>
        /// Forwards the inner exception to the base. This overload carries no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static ElastiCacheUserException WithMessage(string message, System.Exception exception)
        {
            return new ElastiCacheUserException(message, exception).AddMetadata<ElastiCacheUserException>();
        }
                
    }
}
