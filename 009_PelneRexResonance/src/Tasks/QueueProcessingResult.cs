/*
 * Holds one queue's processing outcome (its name, items processed, error count and any exception),
 * and defines separate exception types for messages that fail to parse and for messages that fail
 * while being processed.
 */
using System;

namespace PelneRex.Resonance.Tasks
{
    public class QueueProcessingResult
    {
        public string? Name { get; set; }
        public Exception? QueueException { get; set; }
        public long NumberOfItemsProcessed { get; set; }
        public long ErrorCount { get; set; }
    }

    public class QueueMessageParseException : Exception
    {
        public QueueMessageParseException()
        {
        }

        public QueueMessageParseException(string message) : base(message)
        {
        }
    }

    public class QueueMessageProcessException : Exception
    {
        public QueueMessageProcessException()
        {
        }

        /// <summary>
        /// The underlying failure is kept as the inner exception.
        /// </summary>
        public QueueMessageProcessException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
