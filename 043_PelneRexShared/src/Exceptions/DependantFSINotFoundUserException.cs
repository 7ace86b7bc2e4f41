/*
 * Builds localized exceptions for a dependent file that could not be found, following the same
 * recipe as DataIntakeUserException. Each factory formats its arguments into the
 * DependantFSINotFound resource text and overrides the constructor's code and key through an
 * object initializer. It adds an invariant-culture copy in InvariantMessage when the resource
 * culture is not the invariant UI culture, and returns the result of AddMetadata. The four
 * factories form two pairs, keyed DependantFile and DependentFile, and each pair offers a
 * name-and-type form with two arguments and a UID form with one.
 */
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Constructor defaults are the DependantFSINotFound file, the Shared group, the DynamicMessage
    /// key and the 0000000 suffix. Each factory below replaces the code and key but keeps the same
    /// file and group.
    /// </summary>
    public class DependantFSINotFoundUserException : UserException
    {
        public DependantFSINotFoundUserException()
        {
            this.ResourceFileName = "DependantFSINotFound";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DependantFSINotFound-0000000";
        }
    
        public DependantFSINotFoundUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "DependantFSINotFound";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DependantFSINotFound-0000000";
        }
    
        /// <summary>
        /// Passes inner through to the base constructor. No factory in this class uses this
        /// overload, so only WithMessage with an exception reaches it.
        /// </summary>
        public DependantFSINotFoundUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "DependantFSINotFound";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DependantFSINotFound-0000000";
        }
        #region T3 Constructors
    
        /// <summary>
        /// WithMessage records the constructor defaults in its attribute because it sets no code or
        /// key of its own.
        /// </summary>
        [ExceptionDisplay("Shared-DependantFSINotFound-0000000", "0000000", "Shared", "DependantFSINotFound", "WithMessage", "DependantFSINotFoundUserException")]
        public static DependantFSINotFoundUserException WithMessage(string message)
        {
            return new DependantFSINotFoundUserException(message).AddMetadata<DependantFSINotFoundUserException>();
        }
    
        public static DependantFSINotFoundUserException WithMessage(string message, Exception exception)
        {
            return new DependantFSINotFoundUserException(message, exception).AddMetadata<DependantFSINotFoundUserException>();
        }
        /// <summary>
        /// Its suffix has seven characters, while other suffixes in this class have eight.
        /// </summary>
        [ExceptionDisplay("Shared-DependantFSINotFound-8074144", "8074144", "Shared", "DependantFSINotFound", "DependantFileNotFoundNameAndType", "DependantFSINotFoundUserException")]
    
        public static DependantFSINotFoundUserException DependantFileNotFoundNameAndType(object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}, and the same two values are formatted again into
            // the invariant text. A null argument becomes an empty string in both.
            DependantFSINotFoundUserException exception = new DependantFSINotFoundUserException(string.Format(UserExceptions.DependantFSINotFound.DependantFileNotFoundNameAndType, arg0, arg1)){ExceptionCode = "Shared-DependantFSINotFound-8074144", ResourceKey = "DependantFileNotFoundNameAndType", ResourceFileName = "DependantFSINotFound", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DependantFSINotFound.Culture))
                exception.InvariantMessage = string.Format(UserExceptions.DependantFSINotFound.ResourceManager.GetString("DependantFileNotFoundNameAndType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exception.AddMetadata<DependantFSINotFoundUserException>();
        }
        [ExceptionDisplay("Shared-DependantFSINotFound-CF015062", "CF015062", "Shared", "DependantFSINotFound", "DependantFileNotFoundUID", "DependantFSINotFoundUserException")]
    
        public static DependantFSINotFoundUserException DependantFileNotFoundUID(object arg0)
        {
            // The single argument fills {0} in both the localized and the invariant message.
            DependantFSINotFoundUserException exception = new DependantFSINotFoundUserException(string.Format(UserExceptions.DependantFSINotFound.DependantFileNotFoundUID, arg0)){ExceptionCode = "Shared-DependantFSINotFound-CF015062", ResourceKey = "DependantFileNotFoundUID", ResourceFileName = "DependantFSINotFound", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DependantFSINotFound.Culture))
                exception.InvariantMessage = string.Format(UserExceptions.DependantFSINotFound.ResourceManager.GetString("DependantFileNotFoundUID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata<DependantFSINotFoundUserException>();
        }
        /// <summary>
        /// This key, code and resource entry are separate from DependantFileNotFoundNameAndType, so
        /// each factory reads its own text, and a caller gets the message of whichever factory it
        /// names.
        /// </summary>
        [ExceptionDisplay("Shared-DependantFSINotFound-ACE9EDF", "ACE9EDF", "Shared", "DependantFSINotFound", "DependentFileNotFoundNameType", "DependantFSINotFoundUserException")]
    
        public static DependantFSINotFoundUserException DependentFileNotFoundNameType(object arg0, object arg1)
        {
            DependantFSINotFoundUserException exception = new DependantFSINotFoundUserException(string.Format(UserExceptions.DependantFSINotFound.DependentFileNotFoundNameType, arg0, arg1)){ExceptionCode = "Shared-DependantFSINotFound-ACE9EDF", ResourceKey = "DependentFileNotFoundNameType", ResourceFileName = "DependantFSINotFound", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DependantFSINotFound.Culture))
                exception.InvariantMessage = string.Format(UserExceptions.DependantFSINotFound.ResourceManager.GetString("DependentFileNotFoundNameType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exception.AddMetadata<DependantFSINotFoundUserException>();
        }
        [ExceptionDisplay("Shared-DependantFSINotFound-4D01705E", "4D01705E", "Shared", "DependantFSINotFound", "DependentFileNotFoundUID", "DependantFSINotFoundUserException")]
    
        public static DependantFSINotFoundUserException DependentFileNotFoundUID(object arg0)
        {
            // Spelled Dependent, unlike DependantFileNotFoundUID above; the two differ in key and
            // code, so lookups never fall back from one to the other.
            DependantFSINotFoundUserException exception = new DependantFSINotFoundUserException(string.Format(UserExceptions.DependantFSINotFound.DependentFileNotFoundUID, arg0)){ExceptionCode = "Shared-DependantFSINotFound-4D01705E", ResourceKey = "DependentFileNotFoundUID", ResourceFileName = "DependantFSINotFound", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DependantFSINotFound.Culture))
                exception.InvariantMessage = string.Format(UserExceptions.DependantFSINotFound.ResourceManager.GetString("DependentFileNotFoundUID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata<DependantFSINotFoundUserException>();
        }
        #endregion
    }
}
