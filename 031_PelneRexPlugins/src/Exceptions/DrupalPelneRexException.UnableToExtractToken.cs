/*
 * Creates the Drupal exception for a token that could not be extracted, from a fixed resource
 * message. The steps run in a set order: construct, set the code and key, add the neutral message
 * when needed, then call AddMetadata.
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
    [ExceptionDisplay("Plugins-Drupal-F66E95CE", "F66E95CE", "Plugins", "Drupal", "UnableToExtractToken", "DrupalPelneRexException")]
    public static DrupalPelneRexException UnableToExtractToken()
    {
        var ex = new DrupalPelneRexException(PelneRexExceptions.Drupal.UnableToExtractToken)
        {
            ExceptionCode = "Plugins-Drupal-F66E95CE", ResourceKey = "UnableToExtractToken", ResourceFileName = "Drupal", ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Drupal.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.Drupal.ResourceManager.GetString("UnableToExtractToken", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs last, on an exception whose code and key are already set.
        return ex.AddMetadata<DrupalPelneRexException>();
    }
}
