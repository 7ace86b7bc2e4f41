/*
 * Defines the exception type for the Azure Event Hubs plugin group. Each constructor stamps
 * resource file "AzureEventHubs", group "Plugins", key "DynamicMessage" and the code ending in
 * 0000000, so an instance built directly is tagged as a free-text message. The static factories
 * create instances, replace the code and key when the text comes from a resource, and pass the
 * result through AddMetadata before returning it.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions;

public class AzureEventHubsPelneRexException : PelneRexException
{
    public AzureEventHubsPelneRexException() { ResourceFileName = "AzureEventHubs"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzureEventHubs-0000000"; }

    public AzureEventHubsPelneRexException(string message) : base(message) { ResourceFileName = "AzureEventHubs"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzureEventHubs-0000000"; }

    public AzureEventHubsPelneRexException(string message, Exception inner) : base(message, inner) { ResourceFileName = "AzureEventHubs"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-AzureEventHubs-0000000"; }

    /// <summary>
    /// Gets a exception with a customized message in the 
    /// Plugins-AzureEventHubs group.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzureEventHubs-0000000", "0000000", "Plugins", "AzureEventHubs", "WithMessage", "AzureEventHubsPelneRexException")]
    public static AzureEventHubsPelneRexException WithMessage(string message)
    {
        return new AzureEventHubsPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// Keeps the inner exception but, like the one-argument overload, leaves the 0000000 code and
    /// the DynamicMessage key in place.
    /// </summary>
    public static AzureEventHubsPelneRexException WithMessage(string message, Exception exception)
    {
        return new AzureEventHubsPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    /// Gets a exception that is displayed as "Failed to create a new Azure Event Hubs connector object." (en-US) 
    /// Could not create a new connector instance.
    /// </summary>
    /// <remarks>
    /// Localized resource name: FailedToCreateANewAzureEventHubsConnectorObject
    /// </remarks>
    [PelneRex.Shared.ExceptionDisplay("Plugins-AzureEventHubs-44109044", "44109044", "Plugins", "AzureEventHubs", "FailedToCreateANewAzureEventHubsConnectorObject", "AzureEventHubsPelneRexException")]
    public static AzureEventHubsPelneRexException FailedToCreateANewAzureEventHubsConnectorObject(System.Exception exception)
    {
        // The caught exception becomes the inner exception. The object initializer runs after the
        // constructor, so its code and key replace the DynamicMessage defaults.
        var ex = new AzureEventHubsPelneRexException(PelneRexExceptions.AzureEventHubs.FailedToCreateANewAzureEventHubsConnectorObject, exception) 
        {
            ExceptionCode = "Plugins-AzureEventHubs-44109044",
            ResourceKey = "FailedToCreateANewAzureEventHubsConnectorObject",
            ResourceFileName = "AzureEventHubs",
            ResourceGroupName = "Plugins",
        };
        // When the resource culture is not invariant, the message above is localized.
        // InvariantMessage then also receives the neutral-culture text, read by the same key.
        // Under the invariant culture it is not assigned here.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureEventHubs.Culture))
        {
            ex.InvariantMessage = PelneRexExceptions.AzureEventHubs.ResourceManager.GetString("FailedToCreateANewAzureEventHubsConnectorObject", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return ex.AddMetadata();
    }
}
