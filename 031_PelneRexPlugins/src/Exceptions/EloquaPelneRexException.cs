namespace PelneRex.Plugins.Exceptions;

using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// Eloqua Pelnerex Exception
/// </summary>
public partial class EloquaPelneRexException : PelneRexException
{
    /// <summary>
    ///  Initializes a new instance of the <see cref="EloquaPelneRexException"/> class.
    /// </summary>
    public EloquaPelneRexException()
    {
        // Every constructor stamps the same four values, so a bare instance reports the generic
        // Eloqua code and the DynamicMessage key.
        this.ResourceFileName = "Eloqua";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        // The seven-zero suffix marks the free-text code; specific factories replace it in their
        // object initializers.
        this.ExceptionCode = "Plugins-Eloqua-0000000";
    }

    /// <summary>
    ///  Initializes a new instance of the <see cref="EloquaPelneRexException"/> class.
    /// </summary>
    /// <param name="message">A message that describes the error.</param>
    public EloquaPelneRexException(string message) : base(message)
    {
        this.ResourceFileName = "Eloqua";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-Eloqua-0000000";
    }

    /// <summary>
    ///  Initializes a new instance of the <see cref="EloquaPelneRexException"/> class.
    /// </summary>
    /// <param name="message">A message that describes the error.</param>
    /// <param name="inner">The exception that is the cause of the current exception.</param>
    public EloquaPelneRexException(string message, Exception inner) : base(message, inner)
    {
        // The inner exception goes to the base unchanged, and the generic code set here is kept.
        this.ResourceFileName = "Eloqua";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-Eloqua-0000000";
    }

    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <param name="message">Dynamic message container.</param>
    /// <returns>Exception object to throw.</returns>
    [ExceptionDisplay("Plugins-Eloqua-0000000", "0000000", "Plugins", "Eloqua", "WithMessage", "EloquaPelneRexException")]
    public static EloquaPelneRexException WithMessage(string message)
    {
        // Caller text has no resource key behind it, so no invariant copy is set.
        return new EloquaPelneRexException(message).AddMetadata<EloquaPelneRexException>();
    }

    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <param name="message">Dynamic message container.</param>
    /// <param name="exception">An inner exception.</param>
    /// <returns>Exception object to throw.</returns>
    public static EloquaPelneRexException WithMessage(string message, Exception exception)
    {
        // Same generic code as the single-argument overload, but without the ExceptionDisplay
        // attribute.
        return new EloquaPelneRexException(message, exception).AddMetadata<EloquaPelneRexException>();
    }
}
