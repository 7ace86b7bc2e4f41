/*
 * Defines a job-processor error type whose constructors all stamp the same resource file, group,
 * key and code, so every instance starts tagged as the generic dynamic-message error. The static
 * WithMessage overloads build one and return the result of AddMetadata on it.
 */
using System;

namespace PelneRex.Shared.Exceptions;

public class JobProcessorException : PelneRexException
{
    public JobProcessorException()
    {
        ResourceFileName = "JobProcessor";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-JobProcessor-0000000";
    }

    public JobProcessorException(string message) : base(message)
    {
        ResourceFileName = "JobProcessor";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-JobProcessor-0000000";
    }

    public JobProcessorException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "JobProcessor";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-JobProcessor-0000000";
    }

    [ExceptionDisplay("Shared-JobProcessor-0000000", "0000000", "Shared", "JobProcessor", "WithMessage", "JobProcessorException")]
    public static JobProcessorException WithMessage(string message)
    {
        return new JobProcessorException(message)
            .AddMetadata();
    }

    /// <summary>
    /// Unlike the one-argument overload, this one carries no ExceptionDisplay attribute, and the
    /// caller's exception becomes InnerException.
    /// </summary>
    public static JobProcessorException WithMessage(string message, Exception exception)
    {
        return new JobProcessorException(message, exception)
            .AddMetadata();
    }
}
