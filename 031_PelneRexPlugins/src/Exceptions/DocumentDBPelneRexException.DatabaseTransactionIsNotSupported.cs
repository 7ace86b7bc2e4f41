/*
 * Creates the DocumentDB exception for an unsupported transaction, using a fixed resource message.
 * The initializer runs after the constructor, so its code and resource key replace the
 * "DynamicMessage" defaults the constructor set.
 */
namespace PelneRex.Plugins.Exceptions;

using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class DocumentDBPelneRexException : PelneRexException
{
    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <returns>Exception object to throw.</returns>
    [ExceptionDisplay("Plugins-DocumentDB-6FDBB224", "6FDBB224", "Plugins", "DocumentDB", "DatabaseTransactionIsNotSupported", "DocumentDBPelneRexException")]
    public static DocumentDBPelneRexException DatabaseTransactionIsNotSupported()
    {
        var ex = new DocumentDBPelneRexException(PelneRexExceptions.DocumentDB.DatabaseTransactionIsNotSupported)
        {
            ExceptionCode = "Plugins-DocumentDB-6FDBB224", ResourceKey = "DatabaseTransactionIsNotSupported", ResourceFileName = "DocumentDB", ResourceGroupName = "Plugins"
        };
        // The neutral-culture text is looked up only when the resource culture is not invariant;
        // otherwise InvariantMessage is left untouched here.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DocumentDB.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.DocumentDB.ResourceManager.GetString("DatabaseTransactionIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata is applied last, after every property above has been set.
        return ex.AddMetadata<DocumentDBPelneRexException>();
    }
}
