/*
 * Defines the exception raised for shared queue failures, carrying resource lookup details (file
 * "Queues", group "Shared"), a resource key and an exception code. Each constructor starts with
 * the generic "DynamicMessage" key and the code ending in 0000000. The static factories build
 * instances and return them through AddMetadata. The read-failure factory takes its message from
 * the localized Queues resource, replaces the generic code and key, and may also store an
 * invariant-culture copy of the text.
 */
namespace PelneRex.Shared.Exceptions
{
    using PelneRex.Shared.Exceptions.Globalization;
    using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
    using System;

    /// <summary>
    /// <para>QueuesException is exception type for Shared.Queues messages.</para>
    /// </summary>
    public class QueuesException : PelneRexException
    {
        /// <summary>
        /// The three constructors assign the same four defaults, so an instance made directly with
        /// new still has a code and resource key.
        /// </summary>
        public QueuesException() : base()
        {
            this.ResourceFileName = "Queues";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Queues-0000000";
        }

        public QueuesException(string message) : base(message)
        {
            this.ResourceFileName = "Queues";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Queues-0000000";
        }

        public QueuesException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Queues";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Queues-0000000";
        }

        [ExceptionDisplay(
 code: "Shared-Queues-0000000",
 suffix: "0000000",
 group: "Shared",
 file: "Queues",
 identifier: "WithMessage",
 exceptionClassName: "QueuesException")]
        public static QueuesException WithMessage(string message)
        {
            var ex = new QueuesException(message);
            return ex.AddMetadata<QueuesException>();
        }

        /// <summary>
        /// Unlike the single-argument overload, this one has no ExceptionDisplay attribute, though
        /// it produces the same code.
        /// </summary>
        public static QueuesException WithMessage(string message, Exception exception)
        {
            var ex = new QueuesException(message, exception);
            return ex.AddMetadata<QueuesException>();
        }

        [ExceptionDisplay(
 code: "Shared-Queues-E77CC5B",
 suffix: "E77CC5B",
 group: "Shared",
 file: "Queues",
 identifier: "UnableToReadFromQueuePleaseCheckQueuePathIsCorrect",
 exceptionClassName: "QueuesException")]
        public static QueuesException UnableToReadFromQueuePleaseCheckQueuePathIsCorrect(Exception exception)
        {
            // The object initializer runs after the constructor, so it overwrites the default key
            // and the 0000000 code.
            var ex = new QueuesException(
                PelneRexExceptions.Queues.UnableToReadFromQueuePleaseCheckQueuePathIsCorrect,
                exception)
            {
                ExceptionCode = "Shared-Queues-E77CC5B",
                ResourceKey = "UnableToReadFromQueuePleaseCheckQueuePathIsCorrect",
                ResourceFileName = "Queues",
                ResourceGroupName = "Shared"
            };
            // The invariant-culture text is fetched only when the resource culture is not the
            // invariant UI culture; otherwise InvariantMessage is not assigned here.
            if (!PelneRexExceptions.Queues.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Queues.ResourceManager.GetString("UnableToReadFromQueuePleaseCheckQueuePathIsCorrect", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<QueuesException>();
        }
    }
}
