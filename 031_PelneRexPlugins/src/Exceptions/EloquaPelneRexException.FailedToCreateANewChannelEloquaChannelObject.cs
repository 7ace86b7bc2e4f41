/*
 * Creates the Eloqua exception for a failed channel object creation, using fixed resource text
 * from the Eloqua resource set. The initializer replaces the constructor's
 * "Plugins-Eloqua-0000000" code and "DynamicMessage" key with this error's own.
 */
namespace PelneRex.Plugins.Exceptions;

using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public partial class EloquaPelneRexException : PelneRexException
{
    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <returns>Exception object to throw.</returns>
    [ExceptionDisplay("Plugins-Eloqua-6103FC43", "6103FC43", "Plugins", "Eloqua", "FailedToCreateANewChannelEloquaChannelObject", "EloquaPelneRexException")]
    public static EloquaPelneRexException FailedToCreateANewChannelEloquaChannelObject()
    {
        var ex = new EloquaPelneRexException(PelneRexExceptions.Eloqua.FailedToCreateANewChannelEloquaChannelObject)
        {
            ExceptionCode = "Plugins-Eloqua-6103FC43", ResourceKey = "FailedToCreateANewChannelEloquaChannelObject", ResourceFileName = "Eloqua", ResourceGroupName = "Plugins"
        };
        // The check reads the Eloqua resource class's Culture, the same setting that chose the
        // language of the message above.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Eloqua.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.Eloqua.ResourceManager.GetString("FailedToCreateANewChannelEloquaChannelObject", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<EloquaPelneRexException>();
    }
}
