/*
 * Creates the DocumentDB exception reporting that no results were returned, from a fixed resource
 * message with no arguments. The code "Plugins-DocumentDB-474CB7BE" and its key replace the
 * constructor defaults because the initializer runs after the constructor body.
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
    [ExceptionDisplay("Plugins-DocumentDB-474CB7BE", "474CB7BE", "Plugins", "DocumentDB", "ThereAreNoResultsHaveBeenReturned", "DocumentDBPelneRexException")]
    public static DocumentDBPelneRexException ThereAreNoResultsHaveBeenReturned()
    {
        var ex = new DocumentDBPelneRexException(PelneRexExceptions.DocumentDB.ThereAreNoResultsHaveBeenReturned)
        {
            ExceptionCode = "Plugins-DocumentDB-474CB7BE", ResourceKey = "ThereAreNoResultsHaveBeenReturned", ResourceFileName = "DocumentDB", ResourceGroupName = "Plugins"
        };
        // When the check reports an invariant culture, no neutral copy is looked up.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DocumentDB.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.DocumentDB.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Metadata is added only once the code, key and messages are final.
        return ex.AddMetadata<DocumentDBPelneRexException>();
    }
}
