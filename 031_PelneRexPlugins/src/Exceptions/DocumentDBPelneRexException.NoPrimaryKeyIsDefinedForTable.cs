/*
 * Creates the DocumentDB exception raised when a table has no primary key, formatting the caller's
 * arg0 into both the culture-specific and the neutral-culture message. The initializer replaces
 * the constructor's "DynamicMessage" key and generic code with this error's own.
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
    [ExceptionDisplay("Plugins-DocumentDB-89870875", "89870875", "Plugins", "DocumentDB", "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "DocumentDBPelneRexException")]
    public static DocumentDBPelneRexException NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(object arg0)
    {
        // arg0 is formatted into the resource template with string.Format, so a null arg0 becomes
        // empty text rather than failing.
        var ex = new DocumentDBPelneRexException(string.Format(PelneRexExceptions.DocumentDB.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries, arg0))
        {
            ExceptionCode = "Plugins-DocumentDB-89870875", ResourceKey = "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", ResourceFileName = "DocumentDB", ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DocumentDB.Culture))
        {
            // The same arg0 goes into the invariant template, so both messages carry the same
            // value.
            ex.InvariantMessage = string.Format(PelneRexExceptions.DocumentDB.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata<DocumentDBPelneRexException>();
    }
}
