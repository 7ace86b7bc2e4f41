namespace PelneRex.Plugins.Exceptions;

using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// Drupal Pelnerex Exception
/// </summary>
public partial class DrupalPelneRexException : PelneRexException
{
    /// <summary>
    ///  Initializes a new instance of the <see cref="DrupalPelneRexException"/> class.
    /// </summary>
    public DrupalPelneRexException()
    {
        // Every constructor stamps the same four values, so a bare instance reports the generic
        // Drupal code and the DynamicMessage key.
        this.ResourceFileName = "Drupal";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        // The seven-zero suffix marks the free-text code; specific factories overwrite it in their
        // object initializers.
        this.ExceptionCode = "Plugins-Drupal-0000000";
    }

    /// <summary>
    ///  Initializes a new instance of the <see cref="DrupalPelneRexException"/> class.
    /// </summary>
    /// <param name="message">A message that describes the error.</param>
    public DrupalPelneRexException(string message) : base(message)
    {
        this.ResourceFileName = "Drupal";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-Drupal-0000000";
    }

    /// <summary>
    ///  Initializes a new instance of the <see cref="DrupalPelneRexException"/> class.
    /// </summary>
    /// <param name="message">A message that describes the error.</param>
    /// <param name="inner">The exception that is the cause of the current exception.</param>
    public DrupalPelneRexException(string message, Exception inner) : base(message, inner)
    {
        // The inner exception goes to the base unchanged, and the generic code set here is kept.
        this.ResourceFileName = "Drupal";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-Drupal-0000000";
    }

    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <param name="message">Dynamic message container.</param>
    /// <returns>Exception object to throw.</returns>
    [ExceptionDisplay("Plugins-Drupal-0000000", "0000000", "Plugins", "Drupal", "WithMessage", "DrupalPelneRexException")]
    public static DrupalPelneRexException WithMessage(string message)
    {
        // Caller text has no resource key behind it, so no invariant copy is produced.
        return new DrupalPelneRexException(message).AddMetadata<DrupalPelneRexException>();
    }

    /// <summary>
    ///  Factory method to create the exception.
    /// </summary>
    /// <param name="message">Dynamic message container.</param>
    /// <param name="exception">An inner exception.</param>
    /// <returns>Exception object to throw.</returns>
    public static DrupalPelneRexException WithMessage(string message, Exception exception)
    {
        // Same generic code as the one-argument overload, but this overload has no
        // ExceptionDisplay attribute.
        return new DrupalPelneRexException(message, exception).AddMetadata<DrupalPelneRexException>();
    }
}
