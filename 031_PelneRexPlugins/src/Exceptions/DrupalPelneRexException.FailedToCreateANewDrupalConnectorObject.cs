/*
 * Creates the Drupal exception for a failed connector creation, wrapping the caught exception that
 * caused it. The message is fixed resource text, and the inner exception's own message is not
 * merged into it. The initializer then overrides the constructor's "Plugins-Drupal-0000000" code
 * with this error's code.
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
    [ExceptionDisplay("Plugins-Drupal-B7C96A4D", "B7C96A4D", "Plugins", "Drupal", "FailedToCreateANewDrupalConnectorObject", "DrupalPelneRexException")]
    public static DrupalPelneRexException FailedToCreateANewDrupalConnectorObject(Exception exception)
    {
        // The caught exception goes to the two-argument constructor, which hands it to the base
        // class as the inner exception.
        var ex = new DrupalPelneRexException(PelneRexExceptions.Drupal.FailedToCreateANewDrupalConnectorObject, exception)
        {
            ExceptionCode = "Plugins-Drupal-B7C96A4D", ResourceKey = "FailedToCreateANewDrupalConnectorObject", ResourceFileName = "Drupal", ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Drupal.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.Drupal.ResourceManager.GetString("FailedToCreateANewDrupalConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<DrupalPelneRexException>();
    }
}
