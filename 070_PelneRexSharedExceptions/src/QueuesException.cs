/*
 * Specializes the base exception for the Queues resource file, replacing the file name and code
 * prefix in every constructor. It hides both WithMessage factories so they build the subclass, and
 * it adds one factory that wraps a failed queue read.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
    public class QueuesException : PelneRexException
    {
        public QueuesException() : base()
        {
            // Each constructor overwrites the "PelneRex" defaults the base constructor has just
            // set, so these assignments must stay after the base call.
            base.ResourceFileName = "Queues";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-Queues-0000000";
        }
        public QueuesException(String message) : base(message)
        {
            base.ResourceFileName = "Queues";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-Queues-0000000";
        }
        public QueuesException(String message, Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "Queues";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-Queues-0000000";
        }

        /// <summary>
        /// The new modifier hides the base static, so QueuesException.WithMessage builds a
        /// QueuesException, while PelneRexException.WithMessage still builds the base type.
        /// </summary>
        [ExceptionDisplay("Shared-Queues-0000000", "0000000", "Shared", "Queues", "WithMessage", "QueuesException")]
        public static new QueuesException WithMessage(String message)
        {
            var exception = new QueuesException(message);
            return exception.AddMetadata<QueuesException>();
        }
        public static new QueuesException WithMessage(String message, Exception exception)
        {
            var e = new QueuesException(message, exception);
            return e.AddMetadata<QueuesException>();
        }

        [ExceptionDisplay("Shared-Queues-E77CC5B", "E77CC5B", "Shared", "Queues", "UnableToReadFromQueuePleaseCheckQueuePathIsCorrect", "QueuesException")]
        public static QueuesException UnableToReadFromQueuePleaseCheckQueuePathIsCorrect(Exception exception)
        {
            // This text takes no arguments, so it is used as read, with no string.Format call.
            var resource = PelneRexExceptions.Queues.UnableToReadFromQueuePleaseCheckQueuePathIsCorrect;
            // Only ExceptionCode and ResourceKey really change here; the file and group repeat
            // what the constructor already set.
            var exception0 = new QueuesException(resource, exception)
            {
                ExceptionCode = "Shared-Queues-E77CC5B",
                ResourceKey = "UnableToReadFromQueuePleaseCheckQueuePathIsCorrect",
                ResourceFileName = "Queues",
                ResourceGroupName = "Shared"
            };
            // The culture check reads the Queues resource class, not PelneRex, so the two files
            // decide on the invariant copy independently.
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Queues.Culture))
            {
                exception0.InvariantMessage = PelneRexExceptions.Queues.ResourceManager.GetString("UnableToReadFromQueuePleaseCheckQueuePathIsCorrect", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata<QueuesException>();
        }
    }
}
