/*
 * Builds user-facing exceptions for FTP operations, each tagged with the resource file "FTP", the
 * group "Plugins", a resource key and an exception code. The constructors set the default code
 * ending in 0000000 with the resource key DynamicMessage, and WithMessage keeps those defaults for
 * text the caller supplies. Each named factory builds its message from the matching entry of the
 * FTP resource class, then replaces the code and key in an object initializer, which runs after
 * the constructor body. When IsInvariantUICulture reports false for that resource class's Culture,
 * the same entry is read again with the invariant culture into InvariantMessage. Every factory
 * returns the result of AddMetadata called on the new exception.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions;

public class FTPUserException : UserException
{
    /// <summary>
    /// All three constructors set the same four values, so a change to the default code or resource
    /// names has to be made in each of them and in the WithMessage attribute, which repeats the
    /// code as its first argument.
    /// </summary>
    public FTPUserException()
    {
        ResourceFileName = "FTP";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-FTP-0000000";
    }

    public FTPUserException(string message) : base(message)
    {
        ResourceFileName = "FTP";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-FTP-0000000";
    }

    /// <summary>
    /// Passes inner to the base so the underlying cause stays attached, while the code and key stay
    /// at the DynamicMessage defaults.
    /// </summary>
    public FTPUserException(string message, System.Exception inner) : base(message, inner)
    {
        ResourceFileName = "FTP";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-FTP-0000000";
    }

    [ExceptionDisplay(
        "Plugins-FTP-0000000",
        "0000000",
        "Plugins",
        "FTP",
        nameof(WithMessage),
        "FTPUserException")]
    public static FTPUserException WithMessage(
        string message)
    {
        return new FTPUserException(
            message).AddMetadata();
    }

    /// <summary>
    /// Wraps exception as the inner exception, and the code stays the default Plugins-FTP-0000000.
    /// </summary>
    public static FTPUserException WithMessage(string message, System.Exception exception)
    {
        return new FTPUserException(message, exception).AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-FTP-EDF6A75C",
        "EDF6A75C",
        "Plugins",
        "FTP",
        nameof(FileWithTheNameAlreadyExists),
        "FTPUserException")]
    public static FTPUserException FileWithTheNameAlreadyExists(

            object arg0)
        {
            // With arg0 = "a.txt", every {0} in the localized text becomes a.txt. A null arg0
            // formats as an empty string, and a placeholder numbered above {0} makes string.Format
            // throw FormatException, because only one argument is supplied.
            FTPUserException exception = new FTPUserException(string.Format(Globalization.UserExceptions.FTP.FileWithTheNameAlreadyExists, arg0)) 
        {
            ExceptionCode = "Plugins-FTP-EDF6A75C",
            ResourceKey = "FileWithTheNameAlreadyExists",
            ResourceFileName = "FTP",
            ResourceGroupName = "Plugins"
        };
        // InvariantMessage is assigned only when this check passes; otherwise this method leaves
        // it unset.
        if (!Globalization.UserExceptions.FTP.Culture.IsInvariantUICulture())
        {
            // The key passed to GetString must equal ResourceKey and the property read above. If
            // GetString returns null for a missing entry, string.Format throws
            // ArgumentNullException.
            exception.InvariantMessage = string.Format(Globalization.UserExceptions.FTP.ResourceManager.GetString("FileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-FTP-D6051DA2",
        "D6051DA2",
        "Plugins",
        "FTP",
        nameof(FolderWithTheNameAlreadyExists),
        "FTPUserException")]
    public static FTPUserException FolderWithTheNameAlreadyExists(

            object arg0)
        {
            FTPUserException exception = new FTPUserException(string.Format(Globalization.UserExceptions.FTP.FolderWithTheNameAlreadyExists, arg0)) 
        {
            ExceptionCode = "Plugins-FTP-D6051DA2",
            ResourceKey = "FolderWithTheNameAlreadyExists",
            ResourceFileName = "FTP",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.FTP.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = string.Format(Globalization.UserExceptions.FTP.ResourceManager.GetString("FolderWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-FTP-CD4167BA",
        "CD4167BA",
        "Plugins",
        "FTP",
        nameof(OnlyEmptyFoldersCanBeDeleted),
        "FTPUserException")]
    public static FTPUserException OnlyEmptyFoldersCanBeDeleted()
        {
            // Takes no argument, so the resource text is used as is, without string.Format, and
            // any braces in it are kept literally.
            FTPUserException exception = new FTPUserException(Globalization.UserExceptions.FTP.OnlyEmptyFoldersCanBeDeleted) 
        {
            ExceptionCode = "Plugins-FTP-CD4167BA",
            ResourceKey = "OnlyEmptyFoldersCanBeDeleted",
            ResourceFileName = "FTP",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.FTP.Culture.IsInvariantUICulture())
        {
            // Without formatting, a missing invariant entry simply leaves InvariantMessage null
            // instead of throwing.
            exception.InvariantMessage = Globalization.UserExceptions.FTP.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay(
        "Plugins-FTP-5DEF3947",
        "5DEF3947",
        "Plugins",
        "FTP",
        nameof(RootFolderNotFound),
        "FTPUserException")]
    public static FTPUserException RootFolderNotFound()
        {
            FTPUserException exception = new FTPUserException(Globalization.UserExceptions.FTP.RootFolderNotFound) 
        {
            ExceptionCode = "Plugins-FTP-5DEF3947",
            ResourceKey = "RootFolderNotFound",
            ResourceFileName = "FTP",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.UserExceptions.FTP.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = Globalization.UserExceptions.FTP.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }
}
