/*
 * Creates the DocumentDB exception for a resolution level whose key field is null, with arg0
 * formatted into the message. The initializer sets this error's code and resource key after the
 * constructor's generic defaults, so both point at this specific resource entry.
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
    [ExceptionDisplay("Plugins-DocumentDB-D596A405", "D596A405", "Plugins", "DocumentDB", "TheResolutionKeyFieldForTheResolutionLevelIsNull", "DocumentDBPelneRexException")]
    public static DocumentDBPelneRexException TheResolutionKeyFieldForTheResolutionLevelIsNull(object arg0)
    {
        // string.Format calls ToString on arg0, so any object can be passed, and a null arg0
        // formats as empty text.
        var ex = new DocumentDBPelneRexException(string.Format(PelneRexExceptions.DocumentDB.TheResolutionKeyFieldForTheResolutionLevelIsNull, arg0))
        {
            ExceptionCode = "Plugins-DocumentDB-D596A405", ResourceKey = "TheResolutionKeyFieldForTheResolutionLevelIsNull", ResourceFileName = "DocumentDB", ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DocumentDB.Culture))
        {
            ex.InvariantMessage = string.Format(PelneRexExceptions.DocumentDB.ResourceManager.GetString("TheResolutionKeyFieldForTheResolutionLevelIsNull", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // Returns through AddMetadata, typed as DocumentDBPelneRexException so callers can throw
        // it directly.
        return ex.AddMetadata<DocumentDBPelneRexException>();
    }
}
