/*
 * Creates exceptions for the GooglePubSub plugin area that carry a resource group, resource file,
 * resource key and exception code alongside the message. Every constructor tags an instance with
 * the generic DynamicMessage key and the 0000000 code, which the WithMessage factories keep for
 * free-text messages. The connector factory swaps in its own key and code and stores the
 * invariant-culture text when the resource culture is not invariant. It returns the result of
 * AddMetadata rather than throwing.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class GooglePubSubPelneRexException : PelneRexException
    {
        public GooglePubSubPelneRexException()
        {
            ResourceFileName = "GooglePubSub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GooglePubSub-0000000";
        }

        public GooglePubSubPelneRexException(string message) : base(message)
        {
            ResourceFileName = "GooglePubSub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GooglePubSub-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base constructor, so the two-argument WithMessage and
        /// the connector factory keep the original failure as InnerException.
        /// </summary>
        public GooglePubSubPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "GooglePubSub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GooglePubSub-0000000";
        }
        
        [ExceptionDisplay("Plugins-GooglePubSub-0000000", "0000000", "Plugins", "GooglePubSub", "WithMessage", "GooglePubSubPelneRexException")]
        public static GooglePubSubPelneRexException WithMessage(string message)
        {
            return new GooglePubSubPelneRexException(message).AddMetadata<GooglePubSubPelneRexException>();
        }

        public static GooglePubSubPelneRexException WithMessage(string message, Exception exception)
        {
            return new GooglePubSubPelneRexException(message, exception).AddMetadata<GooglePubSubPelneRexException>();
        
        }

        [ExceptionDisplay("Plugins-GooglePubSub-92CBD485", "92CBD485", "Plugins", "GooglePubSub", "FailedToCreateNewGooglePubSubConnector", "GooglePubSubPelneRexException")]
        public static GooglePubSubPelneRexException FailedToCreateNewGooglePubSubConnector(Exception exception)
        {
            // The caught exception is wrapped as the inner exception while Message comes from the
            // localized resource, so the underlying error text is reachable only through
            // InnerException.
            var result = new GooglePubSubPelneRexException(PelneRexExceptions.GooglePubSub.FailedToCreateNewGooglePubSubConnector, exception)
                        {
                        ExceptionCode = "Plugins-GooglePubSub-92CBD485",
                        ResourceKey = "FailedToCreateNewGooglePubSubConnector",
                        ResourceFileName = "GooglePubSub",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.GooglePubSub.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.GooglePubSub.ResourceManager.GetString("FailedToCreateNewGooglePubSubConnector", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<GooglePubSubPelneRexException>();    
        }
    }
}
