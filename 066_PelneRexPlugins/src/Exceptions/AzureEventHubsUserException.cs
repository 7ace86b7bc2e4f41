using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// User-facing error for the Azure Event Hubs connector; only the generic dynamic-message code
    /// exists, so every instance reports "Plugins-AzureEventHubs-0000000".
    /// </summary>
    public class AzureEventHubsUserException : UserException
    {
        public AzureEventHubsUserException()
        {
            ResourceFileName = "AzureEventHubs";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }
        
        /// <summary>
        /// The caller's text is used unchanged, with no invariant copy.
        /// </summary>
        public AzureEventHubsUserException(string message) : base (message)
        {
            ResourceFileName = "AzureEventHubs";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }

        public AzureEventHubsUserException(string message, Exception inner) : base (message, inner)
        {
            ResourceFileName = "AzureEventHubs";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }
        
        /// <summary>
        /// The attribute values must match the code, file and key the constructors assign.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureEventHubs-0000000", "0000000", "Plugins", "AzureEventHubs", "WithMessage", "AzureEventHubsUserException")]
        public static AzureEventHubsUserException WithMessage(string message)
        {
            return (new AzureEventHubsUserException(message)).AddMetadata();
        }

        /// <summary>
        /// Wraps the underlying failure as the inner exception under the generic code.
        /// </summary>
        public static AzureEventHubsUserException WithMessage(string message, System.Exception exception)
        {
            return (new AzureEventHubsUserException(message, exception)).AddMetadata();
        }
    }
}
