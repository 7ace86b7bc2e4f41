/*
 * Creates the Drupal exception for a file that could not be extracted, from fixed resource text
 * with no arguments and no inner exception. Its code and key override the constructor's defaults.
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
    [ExceptionDisplay("Plugins-Drupal-710471E1", "710471E1", "Plugins", "Drupal", "UnableToExtractFile", "DrupalPelneRexException")]
    public static DrupalPelneRexException UnableToExtractFile()
    {
        var ex = new DrupalPelneRexException(PelneRexExceptions.Drupal.UnableToExtractFile)
        {
            ExceptionCode = "Plugins-Drupal-710471E1", ResourceKey = "UnableToExtractFile", ResourceFileName = "Drupal", ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Drupal.Culture))
        {
            // Reads the same key with InvariantCulture, so the neutral text is fetched even when
            // the current resource culture differs.
            ex.InvariantMessage = PelneRexExceptions.Drupal.ResourceManager.GetString("UnableToExtractFile", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<DrupalPelneRexException>();
    }
}
