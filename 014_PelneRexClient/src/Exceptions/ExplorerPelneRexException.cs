/*
 * Builds the Explorer-area exceptions for the client. Each one carries an exception code, a
 * resource key, a resource file name and a resource group name. The constructors give every
 * instance a generic "DynamicMessage" identity, and the WithMessage factories keep that identity
 * while carrying text supplied by the caller. Every other factory reads its message from the
 * Explorer resource class, replaces the identity with its own code and key, and records the
 * invariant-culture wording when the resource culture is not invariant. All the static factories
 * pass the exception through AddMetadata before returning it; an instance built with a constructor
 * alone skips that step.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

/// <summary>
/// A new exception.
/// </summary>
public class ExplorerPelneRexException : PelneRexException
{
    /// <summary>
    /// A constructor.
    /// </summary>
    public ExplorerPelneRexException()
    {
        // With no message argument, the text is the base class default. These four assignments
        // still give the instance the generic Explorer identity, so its code and resource fields
        // are filled even when no factory is used.
        ResourceFileName = "Explorer";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Explorer-0000000";
    }

    /// <summary>
    /// A constructor taking in a custom message.
    /// </summary>
    /// <param name="message">A custom message.</param>
    public ExplorerPelneRexException(string message) : base(message)
    {
        // The caller's message goes to the base constructor unchanged. The exception therefore
        // pairs free text with the generic key "DynamicMessage" rather than with a resource entry.
        ResourceFileName = "Explorer";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Explorer-0000000";
    }

    /// <summary>
    /// A constructor taking in a custom message.
    /// </summary>
    /// <param name="message">A custom message.</param>
    /// <param name="inner">An inner exception.</param>
    public ExplorerPelneRexException(string message, Exception inner) : base(message, inner)
    {
        // The inner exception is handed to the base constructor along with the message, which
        // keeps the original failure as the cause. The identity assigned afterwards is the same
        // generic one the other constructors set.
        ResourceFileName = "Explorer";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Explorer-0000000";
    }

    /// <summary>
    /// A dynamic exception with a custom message.
    /// </summary>
    /// <param name="message">The custom message.</param>
    /// <returns>The exception.</returns>
    [ExceptionDisplay("Client-Explorer-0000000", "0000000", "Client", "Explorer", "WithMessage", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException WithMessage(string message)
    {
        // There is no resource lookup and no InvariantMessage here. The message is exactly what
        // the caller passed, and the instance keeps the constructor's "Client-Explorer-0000000"
        // code when AddMetadata runs on it.
        return new ExplorerPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// A dynamic exception with a custom message.
    /// </summary>
    /// <param name="message">The custom message.</param>
    /// <param name="exception">The inner exception.</param>
    /// <returns>The exception.</returns>
    public static ExplorerPelneRexException WithMessage(string message, Exception exception)
    {
        // Produces the same code, "Client-Explorer-0000000", as the single-argument overload. The
        // two results differ only in whether InnerException is set.
        return new ExplorerPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    /// Failed to set the filter on the data viewer.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-6EAC9A51", "6EAC9A51", "Client", "Explorer", "FailedToSetFilterOnDataViewer", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToSetFilterOnDataViewer(Exception exception)
    {
        // The object initializer runs after the constructor body, so it replaces the constructor's
        // "DynamicMessage" key and 0000000 code with this entry's own values. The code string
        // should match the one in the ExceptionDisplay attribute above. The key must name an
        // existing entry in the Explorer resources, because the invariant lookup below uses the
        // same key.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToSetFilterOnDataViewer, exception) { ExceptionCode = "Client-Explorer-6EAC9A51", ResourceKey = "FailedToSetFilterOnDataViewer", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        // The message read through the resource property follows the resource class's Culture.
        // When that culture is already the invariant UI culture, the message is the invariant
        // text, so the second lookup is skipped and InvariantMessage keeps whatever the base class
        // gives it.
        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            // ResourceManager.GetString with CultureInfo.InvariantCulture returns the neutral
            // resource text for the key, or null if no entry has that name. A mistyped key here
            // would leave InvariantMessage null while Message is still filled.
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToSetFilterOnDataViewer", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs last, after the code, the key and both messages are set, and its result
        // is what the caller receives.
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to set the filter on the data viewer.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-6072F41", "6072F41", "Client", "Explorer", "FailedToSetTheFilterOnTheDataViewer", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToSetTheFilterOnTheDataViewer(Exception exception)
    {
        // Follows the same steps as FailedToSetFilterOnDataViewer but uses its own resource key
        // and the code "Client-Explorer-6072F41". Because the two codes differ, the factory a
        // caller chooses decides which code is reported.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToSetTheFilterOnTheDataViewer, exception) { ExceptionCode = "Client-Explorer-6072F41", ResourceKey = "FailedToSetTheFilterOnTheDataViewer", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        // Checked separately in each factory, so a change to the resource culture between calls
        // affects only the exceptions created after it.
        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            // This key literal must stay equal to the ResourceKey set in the initializer, so that
            // the translated and invariant messages describe the same entry.
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToSetTheFilterOnTheDataViewer", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to update the filter.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-6BF59949", "6BF59949", "Client", "Explorer", "FailedToUpdateFilter", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToUpdateFilter(Exception exception)
    {
        // Wraps the failure with the resource message "FailedToUpdateFilter" and the code
        // "Client-Explorer-6BF59949". The initializer overwrites all four identity fields, not
        // just the code.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToUpdateFilter, exception) { ExceptionCode = "Client-Explorer-6BF59949", ResourceKey = "FailedToUpdateFilter", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToUpdateFilter", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to update the filter.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-AF7EA176", "AF7EA176", "Client", "Explorer", "FailedToUpdateFilterDuplicate", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToUpdateFilterDuplicate(Exception exception)
    {
        // Has its own resource entry and code, separate from FailedToUpdateFilter. The two
        // failures can therefore be told apart by ExceptionCode even though both wrap an inner
        // exception.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToUpdateFilterDuplicate, exception) { ExceptionCode = "Client-Explorer-AF7EA176", ResourceKey = "FailedToUpdateFilterDuplicate", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            // If the key has no neutral entry, InvariantMessage becomes null here, while the
            // culture-specific message above may still exist.
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToUpdateFilterDuplicate", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to update the list of selected values.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-4D2E514F", "4D2E514F", "Client", "Explorer", "FailedToUpdateListOfSelectedValues", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToUpdateListOfSelectedValues(Exception exception)
    {
        // Uses the code "Client-Explorer-4D2E514F". Only the key and code distinguish this factory
        // from FailedToUpdateTheListOfSelectedValues below; the steps are identical.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToUpdateListOfSelectedValues, exception) { ExceptionCode = "Client-Explorer-4D2E514F", ResourceKey = "FailedToUpdateListOfSelectedValues", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToUpdateListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to update the list of selected values.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-96326650", "96326650", "Client", "Explorer", "FailedToUpdateTheListOfSelectedValues", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToUpdateTheListOfSelectedValues(Exception exception)
    {
        // Uses the key "FailedToUpdateTheListOfSelectedValues" and the code
        // "Client-Explorer-96326650". When changing this entry, the resource key, the code literal
        // and the attribute arguments must all be updated together.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToUpdateTheListOfSelectedValues, exception) { ExceptionCode = "Client-Explorer-96326650", ResourceKey = "FailedToUpdateTheListOfSelectedValues", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToUpdateTheListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// The worker completed but no results were returned.
    /// </summary>
    [ExceptionDisplay("Client-Explorer-5652EE34", "5652EE34", "Client", "Explorer", "TheWorkerCompletedButNoResultsWereReturned", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException TheWorkerCompletedButNoResultsWereReturned()
    {
        // Takes no inner exception, so the single-argument constructor is used. InnerException
        // stays unset, and only the resource message describes the failure.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.TheWorkerCompletedButNoResultsWereReturned) { ExceptionCode = "Client-Explorer-5652EE34", ResourceKey = "TheWorkerCompletedButNoResultsWereReturned", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            // The invariant text is fetched with the same key as the initializer, even though
            // there is no inner exception to carry.
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("TheWorkerCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Even without a cause attached, the exception still goes through AddMetadata, like every
        // other factory.
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to apply the results to the data viewer.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-38F1C80F", "38F1C80F", "Client", "Explorer", "FailedToApplyResultsToDataViewer", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToApplyResultsToDataViewer(Exception exception)
    {
        // Wraps the failure under the code "Client-Explorer-38F1C80F". The resource property
        // supplies the message in the current resource culture before the initializer sets the
        // identity.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToApplyResultsToDataViewer, exception) { ExceptionCode = "Client-Explorer-38F1C80F", ResourceKey = "FailedToApplyResultsToDataViewer", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToApplyResultsToDataViewer", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to apply the results to the data viewer.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-6FF08D53", "6FF08D53", "Client", "Explorer", "FailedToApplyTheResultsToTheDataViewer", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToApplyTheResultsToTheDataViewer(Exception exception)
    {
        // Has a separate key and code ("Client-Explorer-6FF08D53") from
        // FailedToApplyResultsToDataViewer, which keeps the two distinguishable in anything that
        // reads ExceptionCode.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToApplyTheResultsToTheDataViewer, exception) { ExceptionCode = "Client-Explorer-6FF08D53", ResourceKey = "FailedToApplyTheResultsToTheDataViewer", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToApplyTheResultsToTheDataViewer", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// The worker completed but no results were returned.
    /// </summary>
    [ExceptionDisplay("Client-Explorer-9903FA61", "9903FA61", "Client", "Explorer", "WorkerCompletedButNoResultsWereReturned", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException WorkerCompletedButNoResultsWereReturned()
    {
        // Like TheWorkerCompletedButNoResultsWereReturned, this factory has no inner exception,
        // but it reads a different resource entry and reports "Client-Explorer-9903FA61".
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.WorkerCompletedButNoResultsWereReturned) { ExceptionCode = "Client-Explorer-9903FA61", ResourceKey = "WorkerCompletedButNoResultsWereReturned", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("WorkerCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to accept the values chosen and close the dialog.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-623EC20D", "623EC20D", "Client", "Explorer", "FailedToAcceptValuesChosenAndCloseDialog", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToAcceptValuesChosenAndCloseDialog(Exception exception)
    {
        // Uses the code "Client-Explorer-623EC20D". The inner exception passed in becomes
        // InnerException through the two-argument constructor.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToAcceptValuesChosenAndCloseDialog, exception) { ExceptionCode = "Client-Explorer-623EC20D", ResourceKey = "FailedToAcceptValuesChosenAndCloseDialog", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            // The invariant wording is looked up only when the resource culture is not invariant.
            // In the invariant case, Message already holds that wording.
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToAcceptValuesChosenAndCloseDialog", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Failed to accept the values chosen and close the dialog.
    /// </summary>
    /// <param name="exception">The inner exception.</param>
    [ExceptionDisplay("Client-Explorer-117C208D", "117C208D", "Client", "Explorer", "FailedToAcceptTheValuesChosenAndCloseTheDialog", "ExplorerPelneRexException")]
    public static ExplorerPelneRexException FailedToAcceptTheValuesChosenAndCloseTheDialog(Exception exception)
    {
        // Uses the key "FailedToAcceptTheValuesChosenAndCloseTheDialog" and the code
        // "Client-Explorer-117C208D". It follows the same sequence as the other factories:
        // resource message, identity, optional invariant text, then metadata.
        var ex = new ExplorerPelneRexException(Globalization.PelneRexExceptions.Explorer.FailedToAcceptTheValuesChosenAndCloseTheDialog, exception) { ExceptionCode = "Client-Explorer-117C208D", ResourceKey = "FailedToAcceptTheValuesChosenAndCloseTheDialog", ResourceFileName = "Explorer", ResourceGroupName = "Client" };

        if (!Globalization.PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToAcceptTheValuesChosenAndCloseTheDialog", System.Globalization.CultureInfo.InvariantCulture);
        }
        // As with every static factory here, the returned object has been through AddMetadata, and
        // throwing it is left to the caller.
        return ex.AddMetadata();
    }
}
