/*
 * Defines the AzureQueue plugin exception, built like the other plugin exceptions here:
 * constructors stamp the generic DynamicMessage key and the 0000000 code, and WithMessage passes
 * caller text straight through. The one keyed factory wraps a caught exception with a localized
 * message and its own code, adds an invariant-culture copy for a non-invariant resource culture,
 * and returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureQueuePelneRexException : PelneRexException
    {
        /// <summary>
        /// These four assignments run after the base constructor, giving every directly built
        /// instance the generic key and code.
        /// </summary>
        public AzureQueuePelneRexException()
        {
            ResourceFileName = "AzureQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureQueue-0000000";
        }

        public AzureQueuePelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzureQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureQueue-0000000";
        }

        public AzureQueuePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureQueue-0000000";
        }

        [ExceptionDisplay("Plugins-AzureQueue-0000000", "0000000", "Plugins", "AzureQueue", "WithMessage", "AzureQueuePelneRexException")]
        public static AzureQueuePelneRexException WithMessage(string message)
        {
            // No resource lookup happens, so the caller's message is final and no invariant copy
            // is made.
            return new AzureQueuePelneRexException(message).AddMetadata();
        }

        public static AzureQueuePelneRexException WithMessage(string message, Exception exception)
        {
            return new AzureQueuePelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzureQueue-A52B521B", "A52B521B", "Plugins", "AzureQueue", "FailedToCreateANewAzureServiceBusConnectorObject", "AzureQueuePelneRexException")]
        public static AzureQueuePelneRexException FailedToCreateANewAzureServiceBusConnectorObject (System.Exception exception)
        {
            var message = PelneRexExceptions.AzureQueue.FailedToCreateANewAzureServiceBusConnectorObject;
            // The initializer replaces the constructor defaults with code A52B521B and the
            // matching resource key, while the caught exception stays reachable as InnerException.
            var exception2 = new AzureQueuePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureQueue-A52B521B", ResourceKey = "FailedToCreateANewAzureServiceBusConnectorObject", ResourceFileName = "AzureQueue", ResourceGroupName = "Plugins" };
            // The invariant lookup uses the same key string as ResourceKey above, so the two
            // literals have to be renamed together.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureQueue.Culture)) exception2.InvariantMessage = PelneRexExceptions.AzureQueue.ResourceManager.GetString("FailedToCreateANewAzureServiceBusConnectorObject", System.Globalization.CultureInfo.InvariantCulture);

            return exception2.AddMetadata();
        }
    }
}
