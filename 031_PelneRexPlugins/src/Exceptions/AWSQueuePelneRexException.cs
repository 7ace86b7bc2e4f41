/*
 * Builds the exceptions for the queue connector under the AWSQueue resource file. The three
 * constructors set DynamicMessage defaults with the zero code, and WithMessage wraps free text in
 * one of them. The single named factory overrides those defaults, reads its text from
 * PelneRexExceptions.AWSQueue and keeps the caught exception as its inner exception. Like every
 * factory here, it finishes with AddMetadata and returns that result.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>PelneRexException definition;</summary>
    public class AWSQueuePelneRexException : PelneRexException
    {
        /// <summary>
        /// AWSQueuePelneRexException exception
        /// </summary>
        public AWSQueuePelneRexException()
        {
            // Every code in this class starts with Plugins-AWSQueue-, which keeps these codes
            // apart from the AWS and AWSRedshift codes that share the Plugins group.
            ResourceFileName = "AWSQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSQueue-0000000";
        }

        /// <summary>
        /// AWSQueuePelneRexException exception
        /// </summary>
        public AWSQueuePelneRexException(string message)
            : base(message)
        {
            // Same defaults as the parameterless constructor; the message is used as given.
            ResourceFileName = "AWSQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSQueue-0000000";
        }

        /// <summary>
        /// AWSQueuePelneRexException exception
        /// </summary>
        public AWSQueuePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // Same defaults; inner is handed to the base constructor along with message.
            ResourceFileName = "AWSQueue";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSQueue-0000000";
        }

        /// <summary>
        /// {0}
        /// </summary>
        /// <param name="message">
        /// Message
        /// </param>
        /// <returns></returns>
        [ExceptionDisplay("Plugins-AWSQueue-0000000", "0000000", "Plugins", "AWSQueue", "WithMessage", "AWSQueuePelneRexException")]
        public static AWSQueuePelneRexException WithMessage(string message) =>
            new AWSQueuePelneRexException(message).AddMetadata<AWSQueuePelneRexException>();

        /// <summary>
        /// AWSQueuePelneRexException exception
        /// </summary>
        public static AWSQueuePelneRexException WithMessage(string message, Exception exception) =>
            new AWSQueuePelneRexException(message, exception).AddMetadata<AWSQueuePelneRexException>();

        /// <summary>
        /// Failed to create a new Amazon simple queue service connector object
        /// </summary>
        [ExceptionDisplay("Plugins-AWSQueue-E8E41577", "E8E41577", "Plugins", "AWSQueue", "FailedToCreateANewAmazonSimpleQueueServiceConnectorObject", "AWSQueuePelneRexException")]
        public static AWSQueuePelneRexException FailedToCreateANewAmazonSimpleQueueServiceConnectorObject(Exception exception)
        {
            // The initializer runs after the constructor body and replaces the defaults with this
            // factory's code and key. The exception argument becomes the inner exception of the
            // result.
            var ex = new AWSQueuePelneRexException(PelneRexExceptions.AWSQueue.FailedToCreateANewAmazonSimpleQueueServiceConnectorObject, exception) { ExceptionCode = "Plugins-AWSQueue-E8E41577", ResourceKey = "FailedToCreateANewAmazonSimpleQueueServiceConnectorObject", ResourceFileName = "AWSQueue", ResourceGroupName = "Plugins" };
            // The invariant-culture text is fetched only when the resource culture is not
            // invariant; otherwise InvariantMessage is not set here.
            if (!PelneRexExceptions.AWSQueue.Culture.IsInvariantUICulture())
            {
                // Looks up the same key as the initializer, but with CultureInfo.InvariantCulture,
                // so this text is independent of the user's language.
                ex.InvariantMessage = PelneRexExceptions.AWSQueue.ResourceManager.GetString("FailedToCreateANewAmazonSimpleQueueServiceConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called after all properties are populated, and its result is returned
            // to the caller.
            return ex.AddMetadata<AWSQueuePelneRexException>();
        }
    }
}
