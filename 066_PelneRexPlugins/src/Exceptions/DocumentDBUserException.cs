/*
 * Defines the exception type for user-facing errors from the DocumentDB plugin, built on
 * UserException. The constructors set the DocumentDB resource file, the Plugins group, the
 * DynamicMessage key and the generic code. The WithMessage factories wrap free text. The four
 * named factories read localized text from the DocumentDB resource class, and one of them formats
 * a caller's argument into it. Each named factory then sets its own key and code, adds an
 * invariant-culture copy when the resource culture is not invariant, and returns AddMetadata's
 * result.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class DocumentDBUserException : UserException
    {        
        public DocumentDBUserException() :
            base()
        {
            // Assigned after the base constructor, so every instance starts with these values
            // until a factory's initializer replaces them.
            this.ResourceFileName = "DocumentDB";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-DocumentDB-0000000";
        }
        
        public DocumentDBUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "DocumentDB";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-DocumentDB-0000000";
        }
                
        public DocumentDBUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "DocumentDB";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-DocumentDB-0000000";
        }
              
        /// <summary>
        /// The caller's message is used unchanged, under the generic code
        /// "Plugins-DocumentDB-0000000".
        /// </summary>
        [ExceptionDisplay("Plugins-DocumentDB-0000000", "0000000", "Plugins", "DocumentDB", "WithMessage", "DocumentDBUserException")]
        public static DocumentDBUserException WithMessage(string message)
        {
            return new DocumentDBUserException(message).AddMetadata<DocumentDBUserException>();
        }
                
        /// <summary>
        /// Carries the inner exception through to the base. This overload has no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static DocumentDBUserException WithMessage(string message, System.Exception exception)
        {
            return new DocumentDBUserException(message, exception).AddMetadata<DocumentDBUserException>();
        }
               
        /// <summary>
        /// This is the only factory in the type that takes an argument. arg0 is typed object, so
        /// any value can be passed and is rendered through string.Format.
        /// </summary>
        [ExceptionDisplay("Plugins-DocumentDB-1A551C2D", "1A551C2D", "Plugins", "DocumentDB", "AttributeTypeDoesNotSupportGetingValues", "DocumentDBUserException")]
        public static DocumentDBUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
              // string.Format puts arg0 wherever the localized template holds {0}. A null arg0
              // renders as an empty string there. No format provider is passed, so arg0 is
              // formatted with the current culture.
              var text = string.Format(Globalization.UserExceptions.DocumentDB.AttributeTypeDoesNotSupportGetingValues, arg0);
              var ex = new DocumentDBUserException(text)
              {
                  ExceptionCode = "Plugins-DocumentDB-1A551C2D",
                  ResourceKey = "AttributeTypeDoesNotSupportGetingValues",
                  ResourceFileName = "DocumentDB",
                  ResourceGroupName = "Plugins"
              };
                
              // The invariant copy is built only when the DocumentDB resource class's Culture is
              // not the invariant UI culture.
              if (!Globalization.UserExceptions.DocumentDB.Culture.IsInvariantUICulture())
              {
                  // The same arg0 is formatted into the invariant template, so both messages carry
                  // the same value. If GetString finds no entry it returns null, and string.Format
                  // then throws ArgumentNullException.
                  ex.InvariantMessage = string.Format(Globalization.UserExceptions.DocumentDB.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
              }
                  
              // AddMetadata runs after all properties, including any invariant message, have been
              // assigned.
              return ex.AddMetadata<DocumentDBUserException>();
        }
            
        /// <summary>
        /// Uses the same steps without an argument. The localized text is used as read, and its
        /// code is "Plugins-DocumentDB-588C0A6C".
        /// </summary>
        [ExceptionDisplay("Plugins-DocumentDB-588C0A6C", "588C0A6C", "Plugins", "DocumentDB", "NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB", "DocumentDBUserException")]
        public static DocumentDBUserException NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB()
        {
              var text = Globalization.UserExceptions.DocumentDB.NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB;
              // The initializer runs after the constructor and replaces the generic key and code
              // with this error's own.
              var ex = new DocumentDBUserException(text)
              {
                  ExceptionCode = "Plugins-DocumentDB-588C0A6C",
                  ResourceKey = "NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB",
                  ResourceFileName = "DocumentDB",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.DocumentDB.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.DocumentDB.ResourceManager.GetString("NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<DocumentDBUserException>();
        }
            
        /// <summary>
        /// Same steps as above, for code "Plugins-DocumentDB-227284CA". The literal key passed to
        /// GetString must equal the resource property name.
        /// </summary>
        [ExceptionDisplay("Plugins-DocumentDB-227284CA", "227284CA", "Plugins", "DocumentDB", "TheQueryIsNotSupportedInAzureCosmosDB", "DocumentDBUserException")]
        public static DocumentDBUserException TheQueryIsNotSupportedInAzureCosmosDB()
        {
              var text = Globalization.UserExceptions.DocumentDB.TheQueryIsNotSupportedInAzureCosmosDB;
              var ex = new DocumentDBUserException(text)
              {
                  ExceptionCode = "Plugins-DocumentDB-227284CA",
                  ResourceKey = "TheQueryIsNotSupportedInAzureCosmosDB",
                  ResourceFileName = "DocumentDB",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.DocumentDB.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.DocumentDB.ResourceManager.GetString("TheQueryIsNotSupportedInAzureCosmosDB", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<DocumentDBUserException>();
        }
            
        /// <summary>
        /// Same steps as above, for code "Plugins-DocumentDB-CEB628AB". The code is group, file and
        /// suffix joined with hyphens.
        /// </summary>
        [ExceptionDisplay("Plugins-DocumentDB-CEB628AB", "CEB628AB", "Plugins", "DocumentDB", "ThisTypeOfAttributeComparisonIsNotCurrentlySupported", "DocumentDBUserException")]
        public static DocumentDBUserException ThisTypeOfAttributeComparisonIsNotCurrentlySupported()
        {
              var text = Globalization.UserExceptions.DocumentDB.ThisTypeOfAttributeComparisonIsNotCurrentlySupported;
              var ex = new DocumentDBUserException(text)
              {
                  ExceptionCode = "Plugins-DocumentDB-CEB628AB",
                  ResourceKey = "ThisTypeOfAttributeComparisonIsNotCurrentlySupported",
                  ResourceFileName = "DocumentDB",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.DocumentDB.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.DocumentDB.ResourceManager.GetString("ThisTypeOfAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<DocumentDBUserException>();
        }
            
    }
}
