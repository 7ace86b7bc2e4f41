/*
 * An exception type whose constructors all stamp one fixed resource file, group, key and code, so
 * every instance carries the same generic dynamic-message identity. Callers supply the text. The
 * static WithMessage factories build an instance from that text, optionally wrapping an inner
 * exception, and run AddMetadata on it before returning it.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
	public class JobProcessorException : PelneRexException
	{
		public JobProcessorException() : base()
		{
			// These assignments run after the base constructor, so they override anything the base
			// sets for these properties. The same four values appear in all three constructors and
			// should be kept in step.
			this.ResourceFileName = "JobProcessor";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = nameof(PelneRexExceptions.JobProcessor.DynamicMessage);
			this.ExceptionCode = "Shared-JobProcessor-0000000";
		}

		public JobProcessorException(string message) : base(message)
		{
			this.ResourceFileName = "JobProcessor";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = nameof(PelneRexExceptions.JobProcessor.DynamicMessage);
			this.ExceptionCode = "Shared-JobProcessor-0000000";
		}

		public JobProcessorException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "JobProcessor";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = nameof(PelneRexExceptions.JobProcessor.DynamicMessage);
			this.ExceptionCode = "Shared-JobProcessor-0000000";
		}

        /// <summary>
        /// Shared-JobProcessor-0000000
        /// {0}
        /// </summary>
        [ExceptionDisplay("Shared-JobProcessor-0000000", "0000000", "Shared", "JobProcessor", "WithMessage", "JobProcessorException")]
        public static JobProcessorException WithMessage(string message)
        {
            // The generic argument gives AddMetadata the concrete type, so the result is already a
            // JobProcessorException and can be thrown as-is.
            return (new JobProcessorException(message)).AddMetadata<JobProcessorException>();
        }

        /// <summary>
        /// Shared-JobProcessor-0000000
        /// {0}
        /// </summary>
        public static JobProcessorException WithMessage(string message, Exception exception)
        {
            return (new JobProcessorException(message, exception)).AddMetadata<JobProcessorException>();
        }
    }
}
