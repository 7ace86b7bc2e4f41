/*
 * Creates the Drupal exception for a response in an unexpected format, with arg0 formatted into
 * the message text. The culture-specific and the neutral-culture messages are both formatted from
 * the same arg0.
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
    [ExceptionDisplay("Plugins-Drupal-DC2EC284", "DC2EC284", "Plugins", "Drupal", "InvalidResponseFormatReceivedFromDrupal", "DrupalPelneRexException")]
    public static DrupalPelneRexException InvalidResponseFormatReceivedFromDrupal(object arg0)
    {
        // ResourceKey "InvalidResponseFormatReceivedFromDrupal" matches the key used for the
        // invariant lookup below, which keeps the stored key and the looked-up text in step.
        var ex = new DrupalPelneRexException(string.Format(PelneRexExceptions.Drupal.InvalidResponseFormatReceivedFromDrupal, arg0))
        {
            ExceptionCode = "Plugins-Drupal-DC2EC284", ResourceKey = "InvalidResponseFormatReceivedFromDrupal", ResourceFileName = "Drupal", ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Drupal.Culture))
        {
            ex.InvariantMessage = string.Format(PelneRexExceptions.Drupal.ResourceManager.GetString("InvalidResponseFormatReceivedFromDrupal", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata<DrupalPelneRexException>();
    }
}
