/*
 * Defines the exception type for user-facing errors from the Contentful plugin, built on
 * UserException. Each constructor passes its arguments to the base, then sets the Contentful
 * resource file, the Plugins group, the DynamicMessage key and the generic code. The static
 * factories build an instance and may replace those four values. One of them also stores an
 * invariant-culture copy of its text. Every factory ends by calling AddMetadata and returns its
 * result.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class ContentfulUserException : UserException
    {        
        public ContentfulUserException() :
            base()
        {
            // These assignments run after the base constructor. Construction therefore always ends
            // with these four values, whatever the base set. The same block repeats in each
            // constructor.
            this.ResourceFileName = "Contentful";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Contentful-0000000";
        }
        
        public ContentfulUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "Contentful";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Contentful-0000000";
        }
                
        public ContentfulUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "Contentful";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Contentful-0000000";
        }
              
        /// <summary>
        /// The attribute repeats the values the code uses. "Plugins-Contentful-0000000" is the
        /// group, the file and the suffix "0000000" joined with hyphens.
        /// </summary>
        [ExceptionDisplay("Plugins-Contentful-0000000", "0000000", "Plugins", "Contentful", "WithMessage", "ContentfulUserException")]
        public static ContentfulUserException WithMessage(string message)
        {
            return new ContentfulUserException(message).AddMetadata<ContentfulUserException>();
        }
                
        /// <summary>
        /// Works like the overload above but passes the inner exception to the base. This overload
        /// carries no ExceptionDisplay attribute.
        /// </summary>
        public static ContentfulUserException WithMessage(string message, System.Exception exception)
        {
            return new ContentfulUserException(message, exception).AddMetadata<ContentfulUserException>();
        }
               
        [ExceptionDisplay("Plugins-Contentful-CD4167BA", "CD4167BA", "Plugins", "Contentful", "OnlyEmptyFoldersCanBeDeleted", "ContentfulUserException")]
        public static ContentfulUserException OnlyEmptyFoldersCanBeDeleted()
        {
              // The displayed text is read from the Contentful resource class, with no arguments
              // to format.
              var text = Globalization.UserExceptions.Contentful.OnlyEmptyFoldersCanBeDeleted;
              // The object initializer runs after the constructor. It replaces the DynamicMessage
              // key and generic code with this error's own key and code.
              var ex = new ContentfulUserException(text)
              {
                  ExceptionCode = "Plugins-Contentful-CD4167BA",
                  ResourceKey = "OnlyEmptyFoldersCanBeDeleted",
                  ResourceFileName = "Contentful",
                  ResourceGroupName = "Plugins"
              };
                
              // An invariant-culture copy of the text is stored only when the resource class's
              // Culture is not the invariant UI culture. Otherwise InvariantMessage keeps whatever
              // the base left.
              if (!Globalization.UserExceptions.Contentful.Culture.IsInvariantUICulture())
              {
                  // The literal key must match the resource property read above.
                  // ResourceManager.GetString returns null for a key it does not find.
                  ex.InvariantMessage = Globalization.UserExceptions.Contentful.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              // AddMetadata runs last, after every property is assigned.
              return ex.AddMetadata<ContentfulUserException>();
        }
            
    }
}
