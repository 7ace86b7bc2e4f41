/*
 * Builds exceptions for database access failures, each tagged with a resource file, group, key and
 * exception code that point to its message text. The constructors give a generic dynamic-message
 * identity, the DataImportFailed factory replaces it with its own, and every factory returns its
 * exception through AddMetadata.
 */
namespace PelneRex.Shared.Exceptions;

using System;
using PelneRex.Shared.Exceptions.Globalization;

public class DatabaseAccessUserException : UserException
{
    /// <summary>
    /// Each constructor sets the same four values; an object initializer, as in DataImportFailed,
    /// runs after the constructor body and overwrites them.
    /// </summary>
    public DatabaseAccessUserException()
    {
        ResourceFileName = "DatabaseAccess";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-DatabaseAccess-0000000";
    }

    public DatabaseAccessUserException(string message)
        : base(message)
    {
        ResourceFileName = "DatabaseAccess";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-DatabaseAccess-0000000";
    }

    public DatabaseAccessUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "DatabaseAccess";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-DatabaseAccess-0000000";
    }

    [ExceptionDisplay("Shared-DatabaseAccess-0000000", "0000000", "Shared", "DatabaseAccess", "WithMessage", "DatabaseAccessUserException")]
    public static DatabaseAccessUserException WithMessage(string message)
    {
        return new DatabaseAccessUserException(message).AddMetadata();
    }

    /// <summary>
    /// Same as the one-argument overload but keeps the cause as the inner exception; this overload
    /// has no ExceptionDisplay attribute.
    /// </summary>
    public static DatabaseAccessUserException WithMessage(string message, Exception exception)
    {
        return new DatabaseAccessUserException(message, exception).AddMetadata();
    }

    [ExceptionDisplay("Shared-DatabaseAccess-2A502C36", "2A502C36", "Shared", "DatabaseAccess", "DataImportFailed", "DatabaseAccessUserException")]
    public static DatabaseAccessUserException DataImportFailed(Exception exception)
    {
        // The message is the resource class's DataImportFailed text, and the initializer swaps in
        // this failure's code and resource key.
        DatabaseAccessUserException result = new (UserExceptions.DatabaseAccess.DataImportFailed, exception)
        {
            ExceptionCode = "Shared-DatabaseAccess-2A502C36",
            ResourceKey = "DataImportFailed",
            ResourceFileName = "DatabaseAccess",
            ResourceGroupName = "Shared"
        };

        // InvariantMessage is filled only when the resource culture differs from the invariant UI
        // culture; otherwise it is left unset.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DatabaseAccess.Culture))
        {
            // GetString with the invariant culture argument resolves through that culture.
            result.InvariantMessage = UserExceptions.DatabaseAccess.ResourceManager.GetString("DataImportFailed", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }
}
