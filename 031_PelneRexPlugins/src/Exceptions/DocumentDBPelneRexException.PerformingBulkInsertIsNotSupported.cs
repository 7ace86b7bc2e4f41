/*
 * Creates the DocumentDB exception for an unsupported bulk insert from a fixed resource message,
 * then sets this error's code and key. These override the constructor's generic
 * "Plugins-DocumentDB-0000000" code.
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
    [ExceptionDisplay("Plugins-DocumentDB-EA683B3", "EA683B3", "Plugins", "DocumentDB", "PerformingBulkInsertIsNotSupported", "DocumentDBPelneRexException")]
    public static DocumentDBPelneRexException PerformingBulkInsertIsNotSupported()
    {
        // No argument is formatted in, so the message is the resource text exactly as read in the
        // resource class's current culture.
        var ex = new DocumentDBPelneRexException(PelneRexExceptions.DocumentDB.PerformingBulkInsertIsNotSupported)
        {
            ExceptionCode = "Plugins-DocumentDB-EA683B3", ResourceKey = "PerformingBulkInsertIsNotSupported", ResourceFileName = "DocumentDB", ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DocumentDB.Culture))
        {
            // Filled only for a non-invariant culture, giving a culture-neutral copy beside the
            // localized text.
            ex.InvariantMessage = PelneRexExceptions.DocumentDB.ResourceManager.GetString("PerformingBulkInsertIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<DocumentDBPelneRexException>();
    }
}
