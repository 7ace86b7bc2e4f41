/*
 * Defines the exception type for the AzureQueue plugin. Its constructors set default resource
 * coordinates: file AzureQueue, group Plugins, key DynamicMessage and a code ending in 0000000.
 * The one named factory overrides the key and code in an object initializer and reads its message
 * from PelneRexExceptions.AzureQueue. When that class's Culture is not invariant, it also stores
 * an invariant-culture copy in InvariantMessage, then returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureQueuePelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same defaults, so exceptions not built by a named
        /// factory report the 0000000 code.
        /// </summary>
        public AzureQueuePelneRexException()
        {
            ResourceFileName = "AzureQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureQueue-0000000";
        }
        
        public AzureQueuePelneRexException(string? message) : base(message)
        {
            ResourceFileName = "AzureQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureQueue-0000000";
        }
        
        public AzureQueuePelneRexException(string? message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureQueue-0000000";
        }
        
        [ExceptionDisplay("Plugins-AzureQueue-0000000", "0000000", "Plugins", "AzureQueue", "WithMessage", "AzureQueuePelneRexException")]
        public static AzureQueuePelneRexException WithMessage(string message) => new AzureQueuePelneRexException(message).AddMetadata();
        
        /// <summary>
        /// Chains exception as the inner exception; unlike the single-argument overload, it has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static AzureQueuePelneRexException WithMessage(string message, Exception exception) => new AzureQueuePelneRexException(message, exception).AddMetadata();

                [ExceptionDisplay("Plugins-AzureQueue-A52B521B", "A52B521B", "Plugins", "AzureQueue", "FailedToCreateANewAzureServiceBusConnectorObject", "AzureQueuePelneRexException")]
        public static AzureQueuePelneRexException FailedToCreateANewAzureServiceBusConnectorObject(Exception exception)         {
            // The initializer runs after the constructor, replacing its DynamicMessage key and
            // default code with the A52B521B entry.
            var ex = new AzureQueuePelneRexException(PelneRexExceptions.AzureQueue.FailedToCreateANewAzureServiceBusConnectorObject, exception) {
                ExceptionCode = "Plugins-AzureQueue-A52B521B",
                ResourceKey = "FailedToCreateANewAzureServiceBusConnectorObject",
                ResourceFileName = "AzureQueue",
                ResourceGroupName = "Plugins"};
            // Skipped for an invariant culture. Otherwise a missing invariant entry leaves
            // InvariantMessage null.
            if(!(PelneRexExceptions.AzureQueue.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzureQueue.ResourceManager.GetString("FailedToCreateANewAzureServiceBusConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
