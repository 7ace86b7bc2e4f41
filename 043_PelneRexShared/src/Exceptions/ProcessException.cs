/*
 * Builds ProcessException instances for the "Process" resource file of the "Shared" group. Each
 * instance carries an exception code, a resource key and a message read from the
 * PelneRexExceptions.Process resources. The constructors fill default identity fields. Each static
 * factory overrides those fields through an object initializer, may also store the
 * invariant-culture text, and returns the result of AddMetadata. The ExceptionDisplay attribute on
 * a factory repeats the code, suffix, group, file and key that the factory sets, so the two must
 * be edited together.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
#pragma warning disable CS8604

namespace PelneRex.Shared.Exceptions;

public class ProcessException : PelneRexException
{
  /// <summary>
  /// All three constructors assign the same defaults: the "DynamicMessage" key and the code ending
  /// in "0000000". These are used when the caller supplies the text instead of a named resource.
  /// </summary>
  public ProcessException()
  {
    ResourceFileName = "Process";
    ResourceGroupName = "Shared";
    ResourceKey = "DynamicMessage";
    ExceptionCode = "Shared-Process-0000000";
  }

  public ProcessException(string message) : base(message)
  {
    ResourceFileName = "Process";
    ResourceGroupName = "Shared";
    ResourceKey = "DynamicMessage";
    ExceptionCode = "Shared-Process-0000000";
  }

  public ProcessException(string message, System.Exception inner) : base(message, inner)
  {
    ResourceFileName = "Process";
    ResourceGroupName = "Shared";
    ResourceKey = "DynamicMessage";
    ExceptionCode = "Shared-Process-0000000";
  }

  [ExceptionDisplay("Shared-Process-0000000", "0000000", "Shared", "Process", "WithMessage", "ProcessException")]
  public static ProcessException WithMessage(string message)
  {
    // Keeps the constructor defaults, so the code stays "Shared-Process-0000000" whatever message
    // is passed.
    return new ProcessException(message).AddMetadata<ProcessException>();
  }

  /// <summary>
  /// Passes the caller's exception to the base constructor along with the message. Unlike the
  /// one-argument overload, this one has no ExceptionDisplay attribute.
  /// </summary>
  public static ProcessException WithMessage(string message, System.Exception exception)
  {
    return new ProcessException(message, exception).AddMetadata<ProcessException>();
  }

  [ExceptionDisplay("Shared-Process-F648E4DE", "F648E4DE", "Shared", "Process", "DataConnectorCannotCurrentlyBeDeleted", "ProcessException")]
  public static ProcessException DataConnectorCannotCurrentlyBeDeleted()
  {
    // The initializer runs after the one-argument constructor, so its code and key replace the
    // defaults. The message is the resource text in the resource class's current culture.
    var exception = new ProcessException(PelneRexExceptions.Process.DataConnectorCannotCurrentlyBeDeleted)
    {
      ExceptionCode = "Shared-Process-F648E4DE",
      ResourceKey = "DataConnectorCannotCurrentlyBeDeleted",
      ResourceFileName = "Process",
      ResourceGroupName = "Shared"
    };
    // For a non-invariant culture, the invariant text is stored as well. For the invariant
    // culture, the message already is that text, so InvariantMessage is left unset.
    if (!PelneRexExceptions.Process.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.Process.ResourceManager.GetString("DataConnectorCannotCurrentlyBeDeleted", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessException>();
  }

  [ExceptionDisplay("Shared-Process-E4789E0F", "E4789E0F", "Shared", "Process", "DataContextIs0But1IsExpected", "ProcessException")]
  public static ProcessException DataContextIs0But1IsExpected(object arg0, object arg1)
  {
    // Fills the {0} and {1} placeholders of the localized template with arg0 and arg1. For
    // example, with arg0 = 2 and arg1 = 3, "2" and "3" appear at those positions in the sentence.
    var exception = new ProcessException(string.Format(PelneRexExceptions.Process.DataContextIs0But1IsExpected, arg0, arg1))
    {
      ExceptionCode = "Shared-Process-E4789E0F",
      ResourceKey = "DataContextIs0But1IsExpected",
      ResourceFileName = "Process",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.Process.Culture.IsInvariantUICulture())
    {
      // Formats the invariant template with the same two arguments, so both messages describe the
      // same values.
      exception.InvariantMessage = string.Format(PelneRexExceptions.Process.ResourceManager.GetString("DataContextIs0But1IsExpected", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
    }
    return exception.AddMetadata<ProcessException>();
  }

  [ExceptionDisplay("Shared-Process-78DD8A0A", "78DD8A0A", "Shared", "Process", "ListSyncDetailsNotFound", "ProcessException")]
  public static ProcessException ListSyncDetailsNotFound()
  {
    var exception = new ProcessException(PelneRexExceptions.Process.ListSyncDetailsNotFound)
    {
      ExceptionCode = "Shared-Process-78DD8A0A",
      ResourceKey = "ListSyncDetailsNotFound",
      ResourceFileName = "Process",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.Process.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.Process.ResourceManager.GetString("ListSyncDetailsNotFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessException>();
  }

  [ExceptionDisplay("Shared-Process-8BB10777", "8BB10777", "Shared", "Process", "NoWorkflowCommandHandlerHasBeenRegistered", "ProcessException")]
  public static ProcessException NoWorkflowCommandHandlerHasBeenRegistered()
  {
    var exception = new ProcessException(PelneRexExceptions.Process.NoWorkflowCommandHandlerHasBeenRegistered)
    {
      ExceptionCode = "Shared-Process-8BB10777",
      ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered",
      ResourceFileName = "Process",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.Process.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.Process.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessException>();
  }

}
