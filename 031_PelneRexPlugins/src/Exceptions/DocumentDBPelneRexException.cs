namespace PelneRex.Plugins.Exceptions;

using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// DocumentDB Pelnerex Exception
/// </summary>
public partial class DocumentDBPelneRexException : PelneRexException
{
    /// <summary>
    ///  Initializes a new instance of the <see cref="DocumentDBPelneRexException"/> class.
    /// </summary>
    public DocumentDBPelneRexException()
    {
        // Every constructor stamps the same four values, so an instance built without a factory
        // still reports the generic code and the DynamicMessage key.
        this.ResourceFileName = "DocumentDB";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        // The seven-zero suffix marks the free-text code; specific factories overwrite it through
        // their object initializers after this constructor runs.
        this.ExceptionCode = "Plugins-DocumentDB-0000000";
    }

    /// <summary>
    ///  Initializes a new instance of the <see cref="DocumentDBPelneRexException"/> class.
    /// </summary>
    /// <param name="message">A message that describes the error.</param>
    public DocumentDBPelneRexException(string message) : base(message)
    {
        this.ResourceFileName = "DocumentDB";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-DocumentDB-0000000";
    }

    /// <summary>
    ///  Initializes a new instance of the <see cref="DocumentDBPelneRexException"/> class.
    /// </summary>
    /// <param name="message">A message that describes the error.</param>
    /// <param name="inner">The exception that is the cause of the current exception.</param>
    public DocumentDBPelneRexException(string message, Exception inner) : base(message, inner)
    {
        // The inner exception is passed to the base unchanged, and the generic code set here is
        // kept.
        this.ResourceFileName = "DocumentDB";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-DocumentDB-0000000";
    }

    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <param name="message">Dynamic message container.</param>
    /// <returns>Exception object to throw.</returns>
    [ExceptionDisplay("Plugins-DocumentDB-0000000", "0000000", "Plugins", "DocumentDB", "WithMessage", "DocumentDBPelneRexException")]
    public static DocumentDBPelneRexException WithMessage(string message)
    {
        // Caller text is used as-is with no localized resource behind it, so no invariant copy is
        // set here.
        return new DocumentDBPelneRexException(message).AddMetadata<DocumentDBPelneRexException>();
    }

    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <param name="message">Dynamic message container.</param>
    /// <param name="exception">An inner exception.</param>
    /// <returns>Exception object to throw.</returns>
    public static DocumentDBPelneRexException WithMessage(string message, Exception exception)
    {
        // Same generic code as the one-argument overload, but this overload carries no
        // ExceptionDisplay attribute.
        return new DocumentDBPelneRexException(message, exception).AddMetadata<DocumentDBPelneRexException>();
    }
}
