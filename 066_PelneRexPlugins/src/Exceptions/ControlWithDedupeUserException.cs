/*
 * Defines the user-facing exception type for the ControlWithDedupe plugin, built on UserException.
 * It has only the generic message path. The constructors set the ControlWithDedupe resource file,
 * the Plugins group, the DynamicMessage key and the generic code. The two WithMessage factories
 * wrap a caller's text, with or without an inner exception, and return AddMetadata's result.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class ControlWithDedupeUserException : UserException
    {        
        public ControlWithDedupeUserException() :
            base()
        {
            // These are set after the base constructor runs, so every instance ends construction
            // with these values. No factory here changes them.
            this.ResourceFileName = "ControlWithDedupe";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ControlWithDedupe-0000000";
        }
        
        public ControlWithDedupeUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "ControlWithDedupe";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ControlWithDedupe-0000000";
        }
                
        public ControlWithDedupeUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "ControlWithDedupe";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ControlWithDedupe-0000000";
        }
              
        /// <summary>
        /// The caller's text is used as given, with no resource lookup and no invariant copy. Its
        /// code "Plugins-ControlWithDedupe-0000000" joins group, file and suffix with hyphens.
        /// </summary>
        [ExceptionDisplay("Plugins-ControlWithDedupe-0000000", "0000000", "Plugins", "ControlWithDedupe", "WithMessage", "ControlWithDedupeUserException")]
        public static ControlWithDedupeUserException WithMessage(string message)
        {
            return new ControlWithDedupeUserException(message).AddMetadata<ControlWithDedupeUserException>();
        }
                
        /// <summary>
        /// Keeps the inner exception by passing it to the base. Unlike the overload above, it has
        /// no ExceptionDisplay attribute.
        /// </summary>
        public static ControlWithDedupeUserException WithMessage(string message, System.Exception exception)
        {
            return new ControlWithDedupeUserException(message, exception).AddMetadata<ControlWithDedupeUserException>();
        }
                
    }
}
