/*
 * Defines the exception type for user-facing errors from the EDialog plugin, built on
 * UserException. The constructors set the EDialog resource file, the Plugins group, the
 * DynamicMessage key and the generic code. The WithMessage factories wrap free text. The three
 * named factories read fixed localized text from the EDialog resource class and replace the key
 * and code with their own. They add an invariant-culture copy when the resource culture is not
 * invariant, and return AddMetadata's result.
 */
using PelneRex.Shared.Exceptions;

using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class EDialogUserException : UserException
    {        
        public EDialogUserException() :
            base()
        {
            // These run after the base constructor, so an instance holds them until an object
            // initializer in a factory overwrites them.
            this.ResourceFileName = "EDialog";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-EDialog-0000000";
        }
        
        public EDialogUserException(string message) :
            base(message)
        {
            this.ResourceFileName = "EDialog";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-EDialog-0000000";
        }
                
        public EDialogUserException(string message, System.Exception inner) :
            base(message, inner)
        {
            this.ResourceFileName = "EDialog";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-EDialog-0000000";
        }
              
        /// <summary>
        /// Uses the caller's message unchanged, under code "Plugins-EDialog-0000000".
        /// </summary>
        [ExceptionDisplay("Plugins-EDialog-0000000", "0000000", "Plugins", "EDialog", "WithMessage", "EDialogUserException")]
        public static EDialogUserException WithMessage(string message)
        {
            return new EDialogUserException(message).AddMetadata<EDialogUserException>();
        }
                
        /// <summary>
        /// Keeps the inner exception by passing it to the base. This overload has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static EDialogUserException WithMessage(string message, System.Exception exception)
        {
            return new EDialogUserException(message, exception).AddMetadata<EDialogUserException>();
        }
               
        /// <summary>
        /// The attribute's code "Plugins-EDialog-38E94EF8" joins "Plugins", "EDialog" and
        /// "38E94EF8" with hyphens. The initializer below sets the same code.
        /// </summary>
        [ExceptionDisplay("Plugins-EDialog-38E94EF8", "38E94EF8", "Plugins", "EDialog", "ColumnEVENTINFONotFoundInTheAccountConfiguration", "EDialogUserException")]
        public static EDialogUserException ColumnEVENTINFONotFoundInTheAccountConfiguration()
        {
              // There is no argument to format, so the localized text is used as read.
              var text = Globalization.UserExceptions.EDialog.ColumnEVENTINFONotFoundInTheAccountConfiguration;
              // The initializer runs after the constructor and replaces DynamicMessage and the
              // generic code with this error's key and code.
              var ex = new EDialogUserException(text)
              {
                  ExceptionCode = "Plugins-EDialog-38E94EF8",
                  ResourceKey = "ColumnEVENTINFONotFoundInTheAccountConfiguration",
                  ResourceFileName = "EDialog",
                  ResourceGroupName = "Plugins"
              };
                
              // The invariant copy is stored only when the EDialog resource class's Culture is not
              // the invariant UI culture.
              if (!Globalization.UserExceptions.EDialog.Culture.IsInvariantUICulture())
              {
                  // The literal key must match the resource property read above. Otherwise
                  // GetString returns null and InvariantMessage is set to null.
                  ex.InvariantMessage = Globalization.UserExceptions.EDialog.ResourceManager.GetString("ColumnEVENTINFONotFoundInTheAccountConfiguration", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              // AddMetadata is the last step, after all properties are set.
              return ex.AddMetadata<EDialogUserException>();
        }
            
        /// <summary>
        /// Same sequence as above, with code "Plugins-EDialog-5A734BAB" and its own resource key.
        /// </summary>
        [ExceptionDisplay("Plugins-EDialog-5A734BAB", "5A734BAB", "Plugins", "EDialog", "FailedToExportTheSendDataSeeEDialogAccountForDetails", "EDialogUserException")]
        public static EDialogUserException FailedToExportTheSendDataSeeEDialogAccountForDetails()
        {
              var text = Globalization.UserExceptions.EDialog.FailedToExportTheSendDataSeeEDialogAccountForDetails;
              var ex = new EDialogUserException(text)
              {
                  ExceptionCode = "Plugins-EDialog-5A734BAB",
                  ResourceKey = "FailedToExportTheSendDataSeeEDialogAccountForDetails",
                  ResourceFileName = "EDialog",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.EDialog.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.EDialog.ResourceManager.GetString("FailedToExportTheSendDataSeeEDialogAccountForDetails", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<EDialogUserException>();
        }
            
        /// <summary>
        /// Same sequence again, for code "Plugins-EDialog-96DBD0C2". Key, resource property and
        /// GetString literal all use one name.
        /// </summary>
        [ExceptionDisplay("Plugins-EDialog-96DBD0C2", "96DBD0C2", "Plugins", "EDialog", "FailedToUploadTheFileSeeEDialogAccountForDetails", "EDialogUserException")]
        public static EDialogUserException FailedToUploadTheFileSeeEDialogAccountForDetails()
        {
              var text = Globalization.UserExceptions.EDialog.FailedToUploadTheFileSeeEDialogAccountForDetails;
              var ex = new EDialogUserException(text)
              {
                  ExceptionCode = "Plugins-EDialog-96DBD0C2",
                  ResourceKey = "FailedToUploadTheFileSeeEDialogAccountForDetails",
                  ResourceFileName = "EDialog",
                  ResourceGroupName = "Plugins"
              };
                
              if (!Globalization.UserExceptions.EDialog.Culture.IsInvariantUICulture())
              {
                  ex.InvariantMessage = Globalization.UserExceptions.EDialog.ResourceManager.GetString("FailedToUploadTheFileSeeEDialogAccountForDetails", System.Globalization.CultureInfo.InvariantCulture);
              }
                  
              return ex.AddMetadata<EDialogUserException>();
        }
            
    }
}
