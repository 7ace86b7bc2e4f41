/*
 * Defines the user-facing exception type for the Drupal plugin, built on UserException.
 * Constructors set the Drupal resource file, the Plugins group, the DynamicMessage key and the
 * generic code. WithMessage wraps free text. AFileWithTheNameAlreadyExists formats a caller's
 * value into localized Drupal text, replaces the key and code, and adds an invariant copy when
 * needed. Every factory returns AddMetadata's result.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class DrupalUserException : UserException
    {        
        public DrupalUserException() :
            base()
        {
            // These run after the base constructor, so they hold unless a factory's initializer
            // replaces them.
            this.ResourceFileName = "Drupal";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Drupal-0000000";
        }
        
        public DrupalUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "Drupal";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Drupal-0000000";
        }
                
        public DrupalUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "Drupal";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Drupal-0000000";
        }
              
        /// <summary>
        /// The caller's text is used unchanged, under code "Plugins-Drupal-0000000".
        /// </summary>
        [ExceptionDisplay("Plugins-Drupal-0000000", "0000000", "Plugins", "Drupal", "WithMessage", "DrupalUserException")]
        public static DrupalUserException WithMessage(string message)
        {
            return new DrupalUserException(message).AddMetadata<DrupalUserException>();
        }
                
        /// <summary>
        /// Passes the inner exception to the base. This overload has no ExceptionDisplay attribute.
        /// </summary>
        public static DrupalUserException WithMessage(string message, System.Exception exception)
        {
            return new DrupalUserException(message, exception).AddMetadata<DrupalUserException>();
        }
               
        [ExceptionDisplay("Plugins-Drupal-D3D972ED", "D3D972ED", "Plugins", "Drupal", "AFileWithTheNameAlreadyExists", "DrupalUserException")]
        public static DrupalUserException AFileWithTheNameAlreadyExists(object arg0)
        {
              // arg0 fills the template's {0} placeholder, and a null arg0 becomes an empty
              // string. No format provider is given, so current-culture formatting applies.
              var text = string.Format(Globalization.UserExceptions.Drupal.AFileWithTheNameAlreadyExists, arg0);
              var ex = new DrupalUserException(text)
              {
                  ExceptionCode = "Plugins-Drupal-D3D972ED",
                  ResourceKey = "AFileWithTheNameAlreadyExists",
                  ResourceFileName = "Drupal",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.Drupal.Culture.IsInvariantUICulture())
              {
                  // The same arg0 is formatted into the invariant template. A key missing from the
                  // resources makes GetString return null, and string.Format then throws
                  // ArgumentNullException.
                  ex.InvariantMessage = string.Format(Globalization.UserExceptions.Drupal.ResourceManager.GetString("AFileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
              }
                  
              // Called last, once the code, key and any invariant message are in place.
              return ex.AddMetadata<DrupalUserException>();
        }
            
    }
}
