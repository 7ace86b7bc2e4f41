/*
 * Creates ProcessHelperException instances for the "ProcessHelper" resource file of the "Shared"
 * group. The constructors set default identity fields. Each named factory overrides the code and
 * resource key, reads its message from PelneRexExceptions.ProcessHelper, and returns the instance
 * through AddMetadata. None of the named factories here take arguments, so their messages are
 * fixed resource strings with no string.Format step. Only the two WithMessage overloads accept
 * caller text.
 */
using PelneRex.Shared.Exceptions.Globalization;
#pragma warning disable CS8604

namespace PelneRex.Shared.Exceptions;

public class ProcessHelperException : PelneRexException
{
  /// <summary>
  /// Leaves the message to the base class but still tags the instance with the "DynamicMessage" key
  /// and the default code.
  /// </summary>
  public ProcessHelperException()
  {
    ResourceFileName = "ProcessHelper";
    ResourceGroupName = "Shared";
    ResourceKey = "DynamicMessage";
    ExceptionCode = "Shared-ProcessHelper-0000000";
  }

  /// <summary>
  /// The default code joins the group, the file name and the suffix with hyphens: "Shared",
  /// "ProcessHelper" and "0000000".
  /// </summary>
  public ProcessHelperException(string message) : base(message)
  {
    ResourceFileName = "ProcessHelper";
    ResourceGroupName = "Shared";
    ResourceKey = "DynamicMessage";
    ExceptionCode = "Shared-ProcessHelper-0000000";
  }

  /// <summary>
  /// The identity defaults match the other two constructors. Change all three together, so that the
  /// choice of constructor never alters the reported code.
  /// </summary>
  public ProcessHelperException(string message, System.Exception inner) : base(message, inner)
  {
    ResourceFileName = "ProcessHelper";
    ResourceGroupName = "Shared";
    ResourceKey = "DynamicMessage";
    ExceptionCode = "Shared-ProcessHelper-0000000";
  }

  /// <summary>
  /// The attribute arguments are, in order: the full code, its suffix, the group, the resource
  /// file, the method name and the class name.
  /// </summary>
  [ExceptionDisplay("Shared-ProcessHelper-0000000", "0000000", "Shared", "ProcessHelper", "WithMessage", "ProcessHelperException")]
  public static ProcessHelperException WithMessage(string message)
  {
    return new ProcessHelperException(message).AddMetadata<ProcessHelperException>();
  }

  /// <summary>
  /// Unlike its one-argument sibling, this overload has no ExceptionDisplay attribute. The caller's
  /// exception goes to the base constructor along with the message.
  /// </summary>
  public static ProcessHelperException WithMessage(string message, System.Exception exception)
  {
    return new ProcessHelperException(message, exception).AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-15BF97C5", "15BF97C5", "Shared", "ProcessHelper", "DestinationFolderNotFound", "ProcessHelperException")]
  public static ProcessHelperException DestinationFolderNotFound()
  {
    // The typed resource property reads in the resource class's current culture. The initializer
    // then replaces the "DynamicMessage" defaults with this factory's own code and key.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.DestinationFolderNotFound)
    {
      ExceptionCode = "Shared-ProcessHelper-15BF97C5",
      ResourceKey = "DestinationFolderNotFound",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    // For an invariant culture this step is skipped, and InvariantMessage stays unset because the
    // message is already the invariant text.
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("DestinationFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-EDC545D2", "EDC545D2", "Shared", "ProcessHelper", "ExecutionRecordNotFound", "ProcessHelperException")]
  public static ProcessHelperException ExecutionRecordNotFound()
  {
    // The ResourceKey string, the GetString key below and the attribute's fifth argument must stay
    // identical. A mismatch would read a different entry, or null.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.ExecutionRecordNotFound)
    {
      ExceptionCode = "Shared-ProcessHelper-EDC545D2",
      ResourceKey = "ExecutionRecordNotFound",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      // Passing CultureInfo.InvariantCulture reads the neutral resources, regardless of the
      // current culture.
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("ExecutionRecordNotFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-811B1EA0", "811B1EA0", "Shared", "ProcessHelper", "FileIDDoesNotRelateToAnOffer", "ProcessHelperException")]
  public static ProcessHelperException FileIDDoesNotRelateToAnOffer()
  {
    // The suffix "811B1EA0" appears both inside the full code and as the attribute's second
    // argument, so both copies must change together.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.FileIDDoesNotRelateToAnOffer)
    {
      ExceptionCode = "Shared-ProcessHelper-811B1EA0",
      ResourceKey = "FileIDDoesNotRelateToAnOffer",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("FileIDDoesNotRelateToAnOffer", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-9D29B6D5", "9D29B6D5", "Shared", "ProcessHelper", "FileIDDoesNotRelateToPreviewableFile", "ProcessHelperException")]
  public static ProcessHelperException FileIDDoesNotRelateToPreviewableFile()
  {
    // The property name, the resource key and the attribute entry all use
    // FileIDDoesNotRelateToPreviewableFile.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.FileIDDoesNotRelateToPreviewableFile)
    {
      ExceptionCode = "Shared-ProcessHelper-9D29B6D5",
      ResourceKey = "FileIDDoesNotRelateToPreviewableFile",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("FileIDDoesNotRelateToPreviewableFile", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-5769B233", "5769B233", "Shared", "ProcessHelper", "InvalidAction", "ProcessHelperException")]
  public static ProcessHelperException InvalidAction()
  {
    // The ResourceFileName and ResourceGroupName values here repeat the constructor defaults; the
    // initializer assigns them again explicitly.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.InvalidAction)
    {
      ExceptionCode = "Shared-ProcessHelper-5769B233",
      ResourceKey = "InvalidAction",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("InvalidAction", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-6973E0DA", "6973E0DA", "Shared", "ProcessHelper", "OfferContentNotFound", "ProcessHelperException")]
  public static ProcessHelperException OfferContentNotFound()
  {
    // The code is "Shared-ProcessHelper-6973E0DA": the group, the file and the attribute's suffix
    // joined by hyphens.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.OfferContentNotFound)
    {
      ExceptionCode = "Shared-ProcessHelper-6973E0DA",
      ResourceKey = "OfferContentNotFound",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("OfferContentNotFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    // The generic argument makes AddMetadata hand back a ProcessHelperException, which matches
    // this factory's return type.
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-19E50EC3", "19E50EC3", "Shared", "ProcessHelper", "OfferTemplateNotFound", "ProcessHelperException")]
  public static ProcessHelperException OfferTemplateNotFound()
  {
    // Follows the same steps, in the same order: build the instance, set its identity, add the
    // invariant text if needed, then call AddMetadata.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.OfferTemplateNotFound)
    {
      ExceptionCode = "Shared-ProcessHelper-19E50EC3",
      ResourceKey = "OfferTemplateNotFound",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("OfferTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-609FA7CB", "609FA7CB", "Shared", "ProcessHelper", "OfferTypeNotCurrentlySupported", "ProcessHelperException")]
  public static ProcessHelperException OfferTypeNotCurrentlySupported()
  {
    // The message is fixed resource text, so repeated calls produce equal messages in the same
    // culture.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.OfferTypeNotCurrentlySupported)
    {
      ExceptionCode = "Shared-ProcessHelper-609FA7CB",
      ResourceKey = "OfferTypeNotCurrentlySupported",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("OfferTypeNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-869FD17C", "869FD17C", "Shared", "ProcessHelper", "UnableToRollBackWorkflowAssociationInstanceNotFound", "ProcessHelperException")]
  public static ProcessHelperException UnableToRollBackWorkflowAssociationInstanceNotFound()
  {
    // This key is the longest in the file. It is used unchanged as the property name, the
    // ResourceKey, the GetString key and the attribute's method name.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.UnableToRollBackWorkflowAssociationInstanceNotFound)
    {
      ExceptionCode = "Shared-ProcessHelper-869FD17C",
      ResourceKey = "UnableToRollBackWorkflowAssociationInstanceNotFound",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("UnableToRollBackWorkflowAssociationInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

  [ExceptionDisplay("Shared-ProcessHelper-BC08042E", "BC08042E", "Shared", "ProcessHelper", "WorkflowTypeNotSupported", "ProcessHelperException")]
  public static ProcessHelperException WorkflowTypeNotSupported()
  {
    // The last factory matches the others; new factories added here need an attribute, a code, a
    // key and a resource entry that agree with one another.
    var exception = new ProcessHelperException(PelneRexExceptions.ProcessHelper.WorkflowTypeNotSupported)
    {
      ExceptionCode = "Shared-ProcessHelper-BC08042E",
      ResourceKey = "WorkflowTypeNotSupported",
      ResourceFileName = "ProcessHelper",
      ResourceGroupName = "Shared"
    };
    if (!PelneRexExceptions.ProcessHelper.Culture.IsInvariantUICulture())
    {
      // Uses the same key as the initializer above, so the localized and invariant messages come
      // from one resource entry.
      exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString("WorkflowTypeNotSupported", System.Globalization.CultureInfo.InvariantCulture);
    }
    return exception.AddMetadata<ProcessHelperException>();
  }

}
