/*
 * Defines the user-facing exception type for the Dyn plugin, built on UserException. Constructors
 * set the Dyn resource file, the Plugins group, the DynamicMessage key and the generic code. The
 * two WithMessage factories wrap a caller's message, with or without an inner exception, and
 * return AddMetadata's result.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class DynUserException : UserException
    {        
        public DynUserException() :
            base()
        {
            // These are assigned after the base constructor and are not changed by any factory in
            // this type.
            this.ResourceFileName = "Dyn";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Dyn-0000000";
        }
        
        public DynUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "Dyn";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Dyn-0000000";
        }
                
        public DynUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "Dyn";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Dyn-0000000";
        }
              
        /// <summary>
        /// No resource lookup happens here. The code "Plugins-Dyn-0000000" is group, file and
        /// suffix joined with hyphens.
        /// </summary>
        [ExceptionDisplay("Plugins-Dyn-0000000", "0000000", "Plugins", "Dyn", "WithMessage", "DynUserException")]
        public static DynUserException WithMessage(string message)
        {
            return new DynUserException(message).AddMetadata<DynUserException>();
        }
                
        /// <summary>
        /// Forwards the inner exception to the base. This overload has no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static DynUserException WithMessage(string message, System.Exception exception)
        {
            return new DynUserException(message, exception).AddMetadata<DynUserException>();
        }
                
    }
}
