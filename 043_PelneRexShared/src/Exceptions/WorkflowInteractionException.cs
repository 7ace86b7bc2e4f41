/*
 * Builds WorkflowInteractionException instances that carry a localized message along with an
 * exception code, resource key, resource file name and resource group name, so each message can be
 * traced to its resource entry. The constructors set a generic key, "DynamicMessage", and a
 * default code. Each named factory passes the localized resource text to a constructor and then
 * overrides those defaults with its own key and code. When the resource culture is not the
 * invariant UI culture, the factory also reads the same key in the invariant culture and stores it
 * as InvariantMessage. Every factory returns the result of AddMetadata, so callers throw the
 * returned object.
 */
using System;
using PelneRex.Shared.Exceptions.Globalization;

namespace PelneRex.Shared.Exceptions;

/// <summary>
/// Custom exception for workflow interaction. Use this exception for all issues relating to workflow interaction.
/// </summary>
public class WorkflowInteractionException : PelneRexException
{
    /// <summary>
    /// All three constructors assign identical defaults, so an instance built directly reports the
    /// generic "DynamicMessage" key and the default code rather than a specific resource entry.
    /// </summary>
    public WorkflowInteractionException()
    {
        this.ResourceFileName = "WorkflowInteraction";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-WorkflowInteraction-0000000";
    }

    /// <summary>
    /// The message goes to the base constructor as given and is not looked up in any resource; only
    /// the identifying properties are set here.
    /// </summary>
    public WorkflowInteractionException(string message) : base(message)
    {
        this.ResourceFileName = "WorkflowInteraction";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-WorkflowInteraction-0000000";
    }

    /// <summary>
    /// Same defaults as the other constructors, with the inner exception passed to the base so the
    /// original failure stays chained.
    /// </summary>
    public WorkflowInteractionException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "WorkflowInteraction";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-WorkflowInteraction-0000000";
    }
    
    /// <summary>
    /// Create a WorkflowInteractionException with a message.
    /// </summary>
    [ExceptionDisplay("Shared-WorkflowInteraction-0000000", "0000000", "Shared", "WorkflowInteraction", "WithMessage", "WorkflowInteractionException")]
    public static WorkflowInteractionException WithMessage(string message)
    {
        // The attribute on this overload repeats the constructor defaults, so the code reported
        // for a WithMessage exception matches the one the constructor assigned.
        return new WorkflowInteractionException(message).AddMetadata();
    }

    /// <summary>
    /// Create a WorkflowInteractionException with a message and inner exception.
    /// </summary>
    public static WorkflowInteractionException WithMessage(string message, Exception exception)
    {
        // Caller-supplied text and cause are kept unchanged; AddMetadata runs on the new instance
        // before it is returned.
        return new WorkflowInteractionException(message, exception).AddMetadata();
    }
    
    [ExceptionDisplay("Shared-WorkflowInteraction-DCD5AA1D", "DCD5AA1D", "Shared", "WorkflowInteraction", "DataWorkflowNotFoundInTable", "WorkflowInteractionException")]
    public static WorkflowInteractionException DataWorkflowNotFoundInTable()
    {
        // The resource property yields the message in the resource class's current Culture. The
        // object initializer runs after the constructor, so its values replace the generic
        // defaults the constructor just set.
        var result = new WorkflowInteractionException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.DataWorkflowNotFoundInTable)
        {
            ExceptionCode = "Shared-WorkflowInteraction-DCD5AA1D",
            ResourceKey = "DataWorkflowNotFoundInTable",
            ResourceFileName = "WorkflowInteraction",
            ResourceGroupName = "Shared"
        };
        // If the culture is already invariant, Message already holds the invariant text, so the
        // second lookup is skipped and InvariantMessage is not set here.
        if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("DataWorkflowNotFoundInTable", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-WorkflowInteraction-2274A15A", "2274A15A", "Shared", "WorkflowInteraction", "InitialiseDataWorkflowActivityName", "WorkflowInteractionException")]
    public static WorkflowInteractionException InitialiseDataWorkflowActivityName(
        object arg0)
    {
        // string.Format substitutes arg0 into the template's {0} placeholder. For example, a
        // template "Activity {0}" with arg0 "Load" gives "Activity Load". A null arg0 is formatted
        // as an empty string.
        var result = new WorkflowInteractionException(string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.InitialiseDataWorkflowActivityName, arg0))
        {
            ExceptionCode = "Shared-WorkflowInteraction-2274A15A",
            ResourceKey = "InitialiseDataWorkflowActivityName",
            ResourceFileName = "WorkflowInteraction",
            ResourceGroupName = "Shared"
        };
        if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
        {
            // The invariant template is formatted with the same arg0, so both messages carry the
            // same value.
            result.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("InitialiseDataWorkflowActivityName", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-WorkflowInteraction-6F7A8A3E", "6F7A8A3E", "Shared", "WorkflowInteraction", "InterimResultsReturnedAsNull", "WorkflowInteractionException")]
    public static WorkflowInteractionException InterimResultsReturnedAsNull()
    {
        // Takes no arguments, so the resource text is used as it stands, with no formatting.
        var result = new WorkflowInteractionException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.InterimResultsReturnedAsNull)
        {
            ExceptionCode = "Shared-WorkflowInteraction-6F7A8A3E",
            ResourceKey = "InterimResultsReturnedAsNull",
            ResourceFileName = "WorkflowInteraction",
            ResourceGroupName = "Shared"
        };
        if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
        {
            // The lookup uses the literal key, which must stay in step with the ResourceKey
            // assigned above for the two messages to match.
            result.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("InterimResultsReturnedAsNull", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-WorkflowInteraction-95B7C23", "95B7C23", "Shared", "WorkflowInteraction", "NoReportingMetricsProvided", "WorkflowInteractionException")]
    public static WorkflowInteractionException NoReportingMetricsProvided()
    {
        // Same pattern as the other argument-free factories, differing only in key and code.
        var result = new WorkflowInteractionException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.NoReportingMetricsProvided)
        {
            ExceptionCode = "Shared-WorkflowInteraction-95B7C23",
            ResourceKey = "NoReportingMetricsProvided",
            ResourceFileName = "WorkflowInteraction",
            ResourceGroupName = "Shared"
        };
        if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("NoReportingMetricsProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-WorkflowInteraction-65AC451", "65AC451", "Shared", "WorkflowInteraction", "WorkflowHostIDNotFound", "WorkflowInteractionException")]
    public static WorkflowInteractionException WorkflowHostIDNotFound(
        object arg0)
    {
        // Formats the host identifier passed as arg0 into the localized template.
        var result = new WorkflowInteractionException(string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.WorkflowHostIDNotFound, arg0))
        {
            ExceptionCode = "Shared-WorkflowInteraction-65AC451",
            ResourceKey = "WorkflowHostIDNotFound",
            ResourceFileName = "WorkflowInteraction",
            ResourceGroupName = "Shared"
        };
        if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
        {
            // The invariant template is formatted separately because the culture-specific text
            // above cannot be reused for the invariant message.
            result.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("WorkflowHostIDNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // AddMetadata is called last, after InvariantMessage has been filled in, so it sees the
        // complete instance.
        return result.AddMetadata();
    }
}
