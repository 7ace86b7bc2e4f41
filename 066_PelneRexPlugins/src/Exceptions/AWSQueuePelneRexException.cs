namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// Defines the <see cref="AWSQueuePelneRexException" />
    /// </summary>
    public class AWSQueuePelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AWSQueuePelneRexException"/> class.
        /// </summary>
        public AWSQueuePelneRexException()
            : base()
        {
            this.ResourceFileName = "AWSQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSQueue-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AWSQueuePelneRexException"/> class.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        public AWSQueuePelneRexException(string message)
            : base(message)
        {
            // The message is used as given; ResourceKey "DynamicMessage" marks the text as having
            // no translation entry.
            this.ResourceFileName = "AWSQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSQueue-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AWSQueuePelneRexException"/> class.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="inner">The inner<see cref="Exception"/></param>
        public AWSQueuePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // Keeps the inner exception and resets to the generic queue code.
            this.ResourceFileName = "AWSQueue";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSQueue-0000000";
        }

        #region Factories

        /// <summary>
        /// Creates the exception with the message.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <returns>The <see cref="AWSQueuePelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSQueue-0000000", "0000000", "Plugins", "AWSQueue", "WithMessage", "AWSQueuePelneRexException")]
        public static AWSQueuePelneRexException WithMessage(string message)
        {
            // Caller-supplied text, so no invariant copy is produced.
            return new AWSQueuePelneRexException(message).AddMetadata<AWSQueuePelneRexException>();
        }

        /// <summary>
        /// Creates the exception with the message.
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="exception">The exception<see cref="Exception"/></param>
        /// <returns>The <see cref="AWSQueuePelneRexException"/></returns>
        public static AWSQueuePelneRexException WithMessage(string message, Exception exception)
        {
            // This overload carries no display attribute, because its code is the same one the
            // attribute on the previous overload already registers.
            return new AWSQueuePelneRexException(message, exception).AddMetadata<AWSQueuePelneRexException>();
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="exception">The exception<see cref="Exception"/></param>
        /// <returns>The <see cref="AWSQueuePelneRexException"/></returns>
        [ExceptionDisplay("Plugins-AWSQueue-E8E41577", "E8E41577", "Plugins", "AWSQueue", "FailedToCreateANewAmazonSimpleQueueServiceConnectorObject", "AWSQueuePelneRexException")]
        public static AWSQueuePelneRexException FailedToCreateANewAmazonSimpleQueueServiceConnectorObject(Exception exception)
        {
            // The initializer replaces the generic code and key set by the constructor; the
            // resource file and group are written again even though they already hold these
            // values.
            var result = new AWSQueuePelneRexException(PelneRexExceptions.AWSQueue.FailedToCreateANewAmazonSimpleQueueServiceConnectorObject, exception)
            {
                ExceptionCode = "Plugins-AWSQueue-E8E41577",
                ResourceKey = "FailedToCreateANewAmazonSimpleQueueServiceConnectorObject",
                ResourceFileName = "AWSQueue",
                ResourceGroupName = "Plugins",
            };
            // This is skipped under the invariant culture, where Message already matches the
            // untranslated text.
            if (!PelneRexExceptions.AWSQueue.Culture.IsInvariantUICulture())
            {
                // This key string must stay the same as the property name used above, or the
                // lookup returns null.
                result.InvariantMessage = PelneRexExceptions.AWSQueue.ResourceManager.GetString("FailedToCreateANewAmazonSimpleQueueServiceConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AWSQueuePelneRexException>();
        }

        #endregion
    }
}
