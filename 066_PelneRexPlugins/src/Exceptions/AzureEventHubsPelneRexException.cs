/*
 * Builds AzureEventHubs plugin errors tagged with a resource file, group, key and exception code.
 * The constructors set the generic DynamicMessage identity with the 0000000 code. The single named
 * factory replaces that identity, reads localized text from PelneRexExceptions.AzureEventHubs and
 * keeps the caught exception as the inner cause. It adds an invariant-culture copy of the text
 * when the resource culture is not invariant, and AddMetadata is applied last.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureEventHubsPelneRexException : PelneRexException
    {
        public AzureEventHubsPelneRexException()
        {
            ResourceFileName = "AzureEventHubs";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }

        /// <summary>
        /// The object initializer in the factory below runs after this body, so it replaces these
        /// defaults.
        /// </summary>
        public AzureEventHubsPelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzureEventHubs";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }

        public AzureEventHubsPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureEventHubs";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureEventHubs-0000000";
        }

        /// <summary>
        /// Uses caller text unchanged with no resource lookup, so ResourceKey stays DynamicMessage
        /// and no invariant copy exists.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureEventHubs-0000000", "0000000", "Plugins", "AzureEventHubs", "WithMessage", "AzureEventHubsPelneRexException")]
        public static AzureEventHubsPelneRexException WithMessage(string message)
        {
            return new AzureEventHubsPelneRexException(message).AddMetadata<AzureEventHubsPelneRexException>();
        }

        /// <summary>
        /// Chains exception as the inner cause but, unlike the one-argument form, has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static AzureEventHubsPelneRexException WithMessage(string message, Exception exception)
        {
            return new AzureEventHubsPelneRexException(message, exception).AddMetadata<AzureEventHubsPelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureEventHubs-44109044", "44109044", "Plugins", "AzureEventHubs", "FailedToCreateANewAzureEventHubsConnectorObject", "AzureEventHubsPelneRexException")]
        public static AzureEventHubsPelneRexException FailedToCreateANewAzureEventHubsConnectorObject(Exception exception)
        {
            var message = PelneRexExceptions.AzureEventHubs.FailedToCreateANewAzureEventHubsConnectorObject;
            // The two-argument constructor chains the cause, and the initializer then overwrites
            // the 0000000 code and DynamicMessage key.
            var result = new AzureEventHubsPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-AzureEventHubs-44109044",
                ResourceKey = "FailedToCreateANewAzureEventHubsConnectorObject",
                ResourceFileName = "AzureEventHubs",
                ResourceGroupName = "Plugins",
            };
            // Skipped when the resource culture is already invariant, because the localized
            // message is then the invariant text.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureEventHubs.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.AzureEventHubs.ResourceManager.GetString("FailedToCreateANewAzureEventHubsConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzureEventHubsPelneRexException>();
        }
    }
}
