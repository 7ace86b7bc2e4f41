using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

/// <summary>
/// A new exception.
/// </summary>
public class GanttPelneRexException : PelneRexException
{
    /// <summary>
    /// A constructor.
    /// </summary>
    public GanttPelneRexException()
    {
        // Defaults for a free-text message in the Gantt resource file. Factory methods overwrite
        // these values in their object initializers, which run after this body.
        ResourceFileName = "Gantt";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Gantt-0000000";
    }

    /// <summary>
    /// A constructor taking in a custom message.
    /// </summary>
    /// <param name="message">A custom message.</param>
    public GanttPelneRexException(string message) : base(message)
    {
        // Same defaults as the parameterless constructor. The message passed to the base is shown
        // as given.
        ResourceFileName = "Gantt";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Gantt-0000000";
    }

    /// <summary>
    /// A constructor taking in a custom message.
    /// </summary>
    /// <param name="message">A custom message.</param>
    /// <param name="inner">An inner exception.</param>
    public GanttPelneRexException(string message, Exception inner) : base(message, inner)
    {
        // Same defaults again, so every construction path carries the group, file and fallback
        // code.
        ResourceFileName = "Gantt";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Gantt-0000000";
    }

    /// <summary>
    /// A dynamic exception with a custom message.
    /// </summary>
    /// <param name="message">The custom message.</param>
    /// <returns>The exception.</returns>
    [ExceptionDisplay("Client-Gantt-0000000", "0000000", "Client", "Gantt", "WithMessage", "GanttPelneRexException")]
    public static GanttPelneRexException WithMessage(string message)
    {
        // Takes the fallback code "Client-Gantt-0000000", matching the attribute above.
        return new GanttPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// A dynamic exception with a custom message.
    /// </summary>
    /// <param name="message">The custom message.</param>
    /// <param name="exception">The inner exception.</param>
    /// <returns>The exception.</returns>
    public static GanttPelneRexException WithMessage(string message, Exception exception)
    {
        // Same fallback code; the inner exception is only passed through to the base.
        return new GanttPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    /// Failed to select the plan provided in the treeview.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Gantt-7AC71050", "7AC71050", "Client", "Gantt", "FailedToSelectThePlanProvidedInTheTreeview", "GanttPelneRexException")]
    public static GanttPelneRexException FailedToSelectThePlanProvidedInTheTreeview(Exception exception)
    {
        // The initializer replaces the constructor defaults. The ExceptionCode, ResourceKey and
        // GetString name must match the attribute's code and method name.
        var ex = new GanttPelneRexException(Globalization.PelneRexExceptions.Gantt.FailedToSelectThePlanProvidedInTheTreeview, exception) { ExceptionCode = "Client-Gantt-7AC71050", ResourceKey = "FailedToSelectThePlanProvidedInTheTreeview", ResourceFileName = "Gantt", ResourceGroupName = "Client" };

        // Under the invariant UI culture, the message is already the neutral text, so
        // InvariantMessage stays unset.
        if (!Globalization.PelneRexExceptions.Gantt.Culture.IsInvariantUICulture())
        {
            // Looked up by the same key as ResourceKey. A missing entry yields null here.
            ex.InvariantMessage = Globalization.PelneRexExceptions.Gantt.ResourceManager.GetString("FailedToSelectThePlanProvidedInTheTreeview", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Metadata is added after all properties are final.
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to bring the plan into vertical view.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Gantt-DD7598ED", "DD7598ED", "Client", "Gantt", "FailedToBringThePlanIntoVerticalView", "GanttPelneRexException")]
    public static GanttPelneRexException FailedToBringThePlanIntoVerticalView(Exception exception)
    {
        // The code and key follow the same rule: they must match the attribute entry for this
        // method.
        var ex = new GanttPelneRexException(Globalization.PelneRexExceptions.Gantt.FailedToBringThePlanIntoVerticalView, exception) { ExceptionCode = "Client-Gantt-DD7598ED", ResourceKey = "FailedToBringThePlanIntoVerticalView", ResourceFileName = "Gantt", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Gantt.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Gantt.ResourceManager.GetString("FailedToBringThePlanIntoVerticalView", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
}
