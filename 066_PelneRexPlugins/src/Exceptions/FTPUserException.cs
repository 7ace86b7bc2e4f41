/*
 * Builds FTP-specific UserException instances that carry a message together with lookup data: a
 * resource file, a group, a resource key and a code. The constructors stamp the FTP file, the
 * Plugins group, the DynamicMessage key and the zero code. Each named factory reads its text from
 * UserExceptions.FTP, formats it with arg0 when it takes one, and replaces the code and key with
 * its own. It copies invariant-culture text into InvariantMessage when the resource culture is not
 * invariant, then passes the object through AddMetadata last. Factories return the exception, and
 * the caller throws it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor assigns the same four lookup fields after the base constructor runs, so an
    /// instance made directly has the DynamicMessage key and the zero code until a factory
    /// overwrites them.
    /// </summary>
    public class FTPUserException : UserException
    {
        /// <summary>
        /// The three constructors differ only in what they pass to the base: nothing, a message, or
        /// a message plus an inner exception.
        /// </summary>
        public FTPUserException() : base()
        {
            this.ResourceFileName = "FTP";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-FTP-0000000"
;
        }

        public FTPUserException(string message) : base(message)
        {
            this.ResourceFileName = "FTP";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-FTP-0000000"
;
        }

        public FTPUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "FTP";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-FTP-0000000"
;
        }

        /// <summary>
        /// The caller supplies finished text that comes from no resource entry, so the
        /// constructor's DynamicMessage key and zero code stay in place and nothing is assigned to
        /// InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-FTP-0000000", "0000000", "Plugins", "FTP", "WithMessage", "FTPUserException")]
        public static FTPUserException WithMessage(string message)
        {
            return new FTPUserException(message).AddMetadata<FTPUserException>();
        }

        public static FTPUserException WithMessage(string message, System.Exception exception)
        {
            return new FTPUserException(message, exception).AddMetadata<FTPUserException>();
        }

        /// <summary>
        /// The attribute repeats the code, its suffix, the group, the file, the method name and the
        /// class name that the body assigns. A change to one needs the same change in the other.
        /// For arg0 "a.txt" and a template holding {0}, the placeholder becomes a.txt; a null arg0
        /// is substituted as an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-FTP-EDF6A75C", "EDF6A75C", "Plugins", "FTP", "FileWithTheNameAlreadyExists", "FTPUserException")]
        public static FTPUserException FileWithTheNameAlreadyExists(object arg0)
        {
            var exceptionMessage = string.Format(UserExceptions.FTP.FileWithTheNameAlreadyExists, arg0);
            var exception = new FTPUserException(exceptionMessage);
            // These assignments overwrite the defaults that the constructor has just set, so the
            // code and key name this entry rather than DynamicMessage.
            exception.ExceptionCode = "Plugins-FTP-EDF6A75C";
            exception.ResourceKey = "FileWithTheNameAlreadyExists";
            exception.ResourceFileName = "FTP";
            exception.ResourceGroupName = "Plugins";
            // The invariant copy is made only when IsInvariantUICulture reports false for the
            // resource culture; otherwise InvariantMessage keeps whatever the base type gives it.
            if(!UserExceptions.FTP.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.FTP.ResourceManager.GetString("FileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs only after every field is assigned, and its result is what the
            // caller receives.
            return exception.AddMetadata<FTPUserException>();
        }

        [ExceptionDisplay("Plugins-FTP-D6051DA2", "D6051DA2", "Plugins", "FTP", "FolderWithTheNameAlreadyExists", "FTPUserException")]
        public static FTPUserException FolderWithTheNameAlreadyExists(object arg0)
        {
            var exceptionMessage = string.Format(UserExceptions.FTP.FolderWithTheNameAlreadyExists, arg0);
            var exception = new FTPUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-FTP-D6051DA2";
            exception.ResourceKey = "FolderWithTheNameAlreadyExists";
            exception.ResourceFileName = "FTP";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.FTP.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.FTP.ResourceManager.GetString("FolderWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<FTPUserException>();
        }

        [ExceptionDisplay("Plugins-FTP-CD4167BA", "CD4167BA", "Plugins", "FTP", "OnlyEmptyFoldersCanBeDeleted", "FTPUserException")]
        public static FTPUserException OnlyEmptyFoldersCanBeDeleted()
        {
            // The text is used as stored with no string.Format call, so any braces in this
            // resource stay literal.
            var exceptionMessage = UserExceptions.FTP.OnlyEmptyFoldersCanBeDeleted;
            var exception = new FTPUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-FTP-CD4167BA";
            exception.ResourceKey = "OnlyEmptyFoldersCanBeDeleted";
            exception.ResourceFileName = "FTP";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.FTP.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.FTP.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FTPUserException>();
        }

        [ExceptionDisplay("Plugins-FTP-5DEF3947", "5DEF3947", "Plugins", "FTP", "RootFolderNotFound", "FTPUserException")]
        public static FTPUserException RootFolderNotFound()
        {
            // Same steps as the formatted factories, minus formatting; the key passed to GetString
            // must match the assigned ResourceKey.
            var exceptionMessage = UserExceptions.FTP.RootFolderNotFound;
            var exception = new FTPUserException(exceptionMessage);
            exception.ExceptionCode = "Plugins-FTP-5DEF3947";
            exception.ResourceKey = "RootFolderNotFound";
            exception.ResourceFileName = "FTP";
            exception.ResourceGroupName = "Plugins";
            if(!UserExceptions.FTP.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.FTP.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FTPUserException>();
        }
    }
}
