/*
 * Defines the exception type for user-facing errors from the DB2 plugin, built on UserException.
 * The constructors set the DB2 resource file, the Plugins group, the DynamicMessage key and the
 * generic code. The WithMessage factories wrap free text. The other five factories follow one
 * sequence: read a localized message from the DB2 resource class, and build the exception with it.
 * Then replace the key and code with that error's own, and add an invariant-culture copy when the
 * resource culture is not invariant. Last, call AddMetadata.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class DB2UserException : UserException
    {        
        public DB2UserException() :
            base()
        {
            // These are assigned after the base constructor has run. An object initializer in a
            // factory can still replace them afterwards.
            this.ResourceFileName = "DB2";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-DB2-0000000";
        }
        
        public DB2UserException(string message) :
            base(message)
        {
            this.ResourceFileName = "DB2";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-DB2-0000000";
        }
                
        public DB2UserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "DB2";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-DB2-0000000";
        }
              
        /// <summary>
        /// The caller's message is used as is. The generic suffix "0000000" produces the code
        /// "Plugins-DB2-0000000".
        /// </summary>
        [ExceptionDisplay("Plugins-DB2-0000000", "0000000", "Plugins", "DB2", "WithMessage", "DB2UserException")]
        public static DB2UserException WithMessage(string message)
        {
            return new DB2UserException(message).AddMetadata<DB2UserException>();
        }
                
        /// <summary>
        /// Keeps the inner exception by handing it to the base. This overload has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static DB2UserException WithMessage(string message, System.Exception exception)
        {
            return new DB2UserException(message, exception).AddMetadata<DB2UserException>();
        }
               
        /// <summary>
        /// The attribute's first argument is the group, the file and the second argument joined
        /// with hyphens. For example "Plugins" plus "DB2" plus "7F8482E" gives
        /// "Plugins-DB2-7F8482E", the same code the initializer sets.
        /// </summary>
        [ExceptionDisplay("Plugins-DB2-7F8482E", "7F8482E", "Plugins", "DB2", "AttributeAggregateJoinNotFound", "DB2UserException")]
        public static DB2UserException AttributeAggregateJoinNotFound()
        {
              // This factory takes no arguments, so the resource text is used without formatting.
              var text = Globalization.UserExceptions.DB2.AttributeAggregateJoinNotFound;
              // The initializer runs after the constructor's assignments. It overwrites the
              // DynamicMessage key and the generic code with this error's key and code.
              var ex = new DB2UserException(text)
              {
                  ExceptionCode = "Plugins-DB2-7F8482E",
                  ResourceKey = "AttributeAggregateJoinNotFound",
                  ResourceFileName = "DB2",
                  ResourceGroupName = "Plugins"
              };
                
              // The invariant copy is looked up only when the DB2 resource class's Culture is not
              // the invariant UI culture. Otherwise InvariantMessage stays as the base left it.
              if (!Globalization.UserExceptions.DB2.Culture.IsInvariantUICulture())
              {
                  // The string key repeats the property name read above. If the two differ,
                  // GetString finds no entry and returns null.
                  ex.InvariantMessage = Globalization.UserExceptions.DB2.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              // AddMetadata is called only after all properties are set. Its return value is what
              // the caller receives.
              return ex.AddMetadata<DB2UserException>();
        }
            
        /// <summary>
        /// Same sequence as the factory above, with code "Plugins-DB2-1A551C2D" and its own
        /// resource key.
        /// </summary>
        [ExceptionDisplay("Plugins-DB2-1A551C2D", "1A551C2D", "Plugins", "DB2", "AttributeTypeDoesNotSupportGetingValues", "DB2UserException")]
        public static DB2UserException AttributeTypeDoesNotSupportGetingValues()
        {
              var text = Globalization.UserExceptions.DB2.AttributeTypeDoesNotSupportGetingValues;
              var ex = new DB2UserException(text)
              {
                  ExceptionCode = "Plugins-DB2-1A551C2D",
                  ResourceKey = "AttributeTypeDoesNotSupportGetingValues",
                  ResourceFileName = "DB2",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.DB2.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.DB2.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<DB2UserException>();
        }
            
        /// <summary>
        /// Same sequence as above. The key "CannotOutputDataSampleToSameTable" names both the
        /// resource entry and the ResourceKey property.
        /// </summary>
        [ExceptionDisplay("Plugins-DB2-ED753363", "ED753363", "Plugins", "DB2", "CannotOutputDataSampleToSameTable", "DB2UserException")]
        public static DB2UserException CannotOutputDataSampleToSameTable()
        {
              var text = Globalization.UserExceptions.DB2.CannotOutputDataSampleToSameTable;
              var ex = new DB2UserException(text)
              {
                  ExceptionCode = "Plugins-DB2-ED753363",
                  ResourceKey = "CannotOutputDataSampleToSameTable",
                  ResourceFileName = "DB2",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.DB2.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.DB2.ResourceManager.GetString("CannotOutputDataSampleToSameTable", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<DB2UserException>();
        }
            
        /// <summary>
        /// Same sequence, with code "Plugins-DB2-D5862FA1". The message has no placeholders because
        /// the factory takes no arguments.
        /// </summary>
        [ExceptionDisplay("Plugins-DB2-D5862FA1", "D5862FA1", "Plugins", "DB2", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "DB2UserException")]
        public static DB2UserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
              var text = Globalization.UserExceptions.DB2.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
              var ex = new DB2UserException(text)
              {
                  ExceptionCode = "Plugins-DB2-D5862FA1",
                  ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                  ResourceFileName = "DB2",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.DB2.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.DB2.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<DB2UserException>();
        }
            
        /// <summary>
        /// Same sequence, with the code and key for UnknownDatePart. The invariant copy is again
        /// conditional on the resource class's culture.
        /// </summary>
        [ExceptionDisplay("Plugins-DB2-E106FE2B", "E106FE2B", "Plugins", "DB2", "UnknownDatePart", "DB2UserException")]
        public static DB2UserException UnknownDatePart()
        {
              var text = Globalization.UserExceptions.DB2.UnknownDatePart;
              var ex = new DB2UserException(text)
              {
                  ExceptionCode = "Plugins-DB2-E106FE2B",
                  ResourceKey = "UnknownDatePart",
                  ResourceFileName = "DB2",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.DB2.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.DB2.ResourceManager.GetString("UnknownDatePart", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<DB2UserException>();
        }
            
    }
}
