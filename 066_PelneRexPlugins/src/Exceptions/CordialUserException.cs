/*
 * Defines the user-facing exception type for the Cordial plugin, built on UserException. Every
 * constructor sets the Cordial resource file, the Plugins group, the DynamicMessage key and the
 * generic code. The two WithMessage factories wrap a caller-supplied message, optionally with an
 * inner exception, and return the instance after AddMetadata.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class CordialUserException : UserException
    {        
        public CordialUserException() :
            base()
        {
            // These are assigned after the base constructor, so they are the values the instance
            // holds once constructed.
            this.ResourceFileName = "Cordial";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Cordial-0000000";
        }
        
        public CordialUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "Cordial";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Cordial-0000000";
        }
                
        public CordialUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "Cordial";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Cordial-0000000";
        }
              
        /// <summary>
        /// The message text is passed through unchanged. No localized resource is read for this
        /// generic code.
        /// </summary>
        [ExceptionDisplay("Plugins-Cordial-0000000", "0000000", "Plugins", "Cordial", "WithMessage", "CordialUserException")]
        public static CordialUserException WithMessage(string message)
        {
            return new CordialUserException(message).AddMetadata<CordialUserException>();
        }
                
        /// <summary>
        /// Same path as above with the inner exception kept. It carries no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static CordialUserException WithMessage(string message, System.Exception exception)
        {
            return new CordialUserException(message, exception).AddMetadata<CordialUserException>();
        }
                
    }
}
