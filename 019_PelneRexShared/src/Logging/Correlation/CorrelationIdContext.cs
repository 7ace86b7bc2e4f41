/*
 * Keeps one correlation id per asynchronous flow in an AsyncLocal. Child tasks see the parent's
 * value, but a value set inside a child does not flow back to the parent.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace PelneRex.Shared.Logging.Correlation
{
    [Localizable(false)]
    public class CorrelationIdContext
    {
        private static readonly AsyncLocal<Guid?> CorrelationId = new AsyncLocal<Guid?>();
        
        /// <summary>
        /// A null id throws, while Guid.Empty is accepted. A second set in the same flow throws
        /// unless forceUpdate is true.
        /// </summary>
        public static void SetCorrelationId(Guid? correlationId, bool forceUpdate = false)
        {
            if (!correlationId.HasValue)
            {
                throw new ArgumentException("Correlation Id cannot be null or empty", nameof(correlationId));
            }

            if (CorrelationId.Value.HasValue && !forceUpdate)
            {
                throw new InvalidOperationException("Correlation Id is already set for the context");
            }

            CorrelationId.Value = correlationId;
        }

        public static Guid? GetCorrelationId()
        {
            return CorrelationId?.Value;
        }
    }
}
