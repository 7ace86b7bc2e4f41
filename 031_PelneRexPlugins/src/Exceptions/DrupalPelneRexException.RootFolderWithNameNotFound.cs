/*
 * Creates the Drupal exception for a root folder that cannot be found by name, with arg0 formatted
 * into the message. After construction, the initializer swaps the generic "DynamicMessage" key for
 * this error's own resource key and code.
 */
namespace PelneRex.Plugins.Exceptions;

using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class DrupalPelneRexException : PelneRexException
{
    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <returns>Exception object to throw.</returns>
    [ExceptionDisplay("Plugins-Drupal-F6EB0E2E", "F6EB0E2E", "Plugins", "Drupal", "RootFolderWithNameNotFound", "DrupalPelneRexException")]
    public static DrupalPelneRexException RootFolderWithNameNotFound(object arg0)
    {
        var ex = new DrupalPelneRexException(string.Format(PelneRexExceptions.Drupal.RootFolderWithNameNotFound, arg0))
        {
            ExceptionCode = "Plugins-Drupal-F6EB0E2E", ResourceKey = "RootFolderWithNameNotFound", ResourceFileName = "Drupal", ResourceGroupName = "Plugins"
        };
        // The neutral-culture message is built only outside the invariant culture. Inside it, this
        // method never sets InvariantMessage.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Drupal.Culture))
        {
            ex.InvariantMessage = string.Format(PelneRexExceptions.Drupal.ResourceManager.GetString("RootFolderWithNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata<DrupalPelneRexException>();
    }
}
