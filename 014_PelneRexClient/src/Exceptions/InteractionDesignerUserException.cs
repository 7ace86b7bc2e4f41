/*
 * Builds user exceptions for the designer screens. Each carries a localized message, a code string
 * and the resource file, group and key that identify its text. A factory first runs a constructor,
 * which stores fallback values. Its object initializer then replaces the code and key with the
 * factory's own, it stores the invariant-culture text when the resource class's culture is not the
 * invariant UI culture, and it calls AddMetadata last. The factories only build and return the
 * exception; the caller decides whether to throw it.
 */
namespace PelneRex.Client.Exceptions;

using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// Declares no fields of its own. Its state is the set of UserException properties written by the
/// constructors and factories below: ResourceFileName, ResourceGroupName, ResourceKey,
/// ExceptionCode and InvariantMessage.
/// </summary>
public class InteractionDesignerUserException : UserException
{
    /// <summary>
    /// Sets the fallbacks that all three constructors share: file "InteractionDesigner", group
    /// "Client", key "DynamicMessage" and a code ending in seven zeros. They survive only when
    /// nothing overrides them, as in WithMessage. The named factories replace the key and code in
    /// their object initializers.
    /// </summary>
    public InteractionDesignerUserException()
    {
        ResourceFileName = "InteractionDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        // The fallback code joins the group, the file and a seven-zero suffix with hyphens. The
        // same string is the first argument of the attribute on WithMessage(string), so a change
        // to one of the two leaves them out of step.
        ExceptionCode = "Client-InteractionDesigner-0000000";
    }

    /// <summary>
    /// Hands the caller's text to the base constructor, then writes the same fallbacks as the
    /// parameterless constructor. An instance made here therefore reports key DynamicMessage until
    /// a factory's initializer overwrites it.
    /// </summary>
    public InteractionDesignerUserException(
        string message)
        : base(message)
    {
        // These assignments run only after base(message) has returned. They therefore replace any
        // value the base constructor may have given these four properties.
        ResourceFileName = "InteractionDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-InteractionDesigner-0000000";
    }

    /// <summary>
    /// Used by the factories that wrap a caught exception. The inner exception goes to
    /// base(message, inner), and the fallbacks are written afterwards, in the same order as in the
    /// other two constructors.
    /// </summary>
    public InteractionDesignerUserException(
        string message,
        Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "InteractionDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-InteractionDesigner-0000000";
    }

    /// <summary>
    /// Attribute for the free-text factory. Its first argument is the constructor's fallback code,
    /// its second is that code's last segment, and its fifth names this method rather than a
    /// resource entry.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-0000000", "0000000", "Client", "InteractionDesigner", "WithMessage", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException WithMessage(string message)
    {
        // No initializer and no invariant lookup run here, so the exception keeps key
        // DynamicMessage and the fallback code. The caller's message is the only text it carries
        // and is not looked up in any resource file.
        return new InteractionDesignerUserException(message).AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Does the same as the one-argument overload but also passes exception on as the inner
    /// exception. Unlike that overload, it has no ExceptionDisplay attribute above it.
    /// </summary>
    public static InteractionDesignerUserException WithMessage(string message, Exception exception)
    {
        // AddMetadata is given this class as its type argument. Its result is returned directly as
        // InteractionDesignerUserException, with no cast, so the method can be chained after throw
        // or return.
        return new InteractionDesignerUserException(message, exception).AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First of the resource-backed factories. Worked example: ExceptionCode is "Client" + "-" +
    /// "InteractionDesigner" + "-" + "21F427A0", the group, the file and the attribute's second
    /// argument joined by hyphens. The attribute's first argument repeats that whole string, and
    /// its fifth argument and ResourceKey both equal the method name.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-21F427A0", "21F427A0", "Client", "InteractionDesigner", "ActivityIsNotCurrentlySupported", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException ActivityIsNotCurrentlySupported()
    {
        // The object initializer runs after the constructor has stored key DynamicMessage and the
        // zero-suffix code, so these assignments replace them. ResourceFileName and
        // ResourceGroupName are rewritten with the values the constructor already wrote, which
        // keeps each factory complete on its own.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ActivityIsNotCurrentlySupported)
        {
            ExceptionCode = "Client-InteractionDesigner-21F427A0",
            ResourceKey = "ActivityIsNotCurrentlySupported",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant lookup runs only when the resource class's Culture is not reported as the
        // invariant UI culture. When it is, this method leaves InvariantMessage unassigned, and
        // the exception carries only the message read through the resource property.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            // GetString is called with the invariant culture. It therefore reads the resource set
            // for the invariant culture, and the key string must match the resource entry
            // exactly. A renamed key returns null here and leaves no invariant text.
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("ActivityIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
        }

        // AddMetadata runs after the code, key, file, group and invariant text are all in place,
        // so anything it reads from the exception sees the final values. Called before the lookup,
        // it would see InvariantMessage not yet assigned.
        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Takes no argument and wraps no inner exception. Its code is
    /// Client-InteractionDesigner-16790DA4. The key string appears three times: in the attribute,
    /// in the initializer and in the GetString call, and only the last two take part in what this
    /// method stores.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-16790DA4", "16790DA4", "Client", "InteractionDesigner", "ActivityMustBeConnectedToWorkflowToViewResults", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException ActivityMustBeConnectedToWorkflowToViewResults()
    {
        // The message argument is the resource class property with the same name as the key. The
        // base Message text therefore follows that class's culture, while InvariantMessage below
        // is read explicitly with CultureInfo.InvariantCulture.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ActivityMustBeConnectedToWorkflowToViewResults)
        {
            ExceptionCode = "Client-InteractionDesigner-16790DA4",
            ResourceKey = "ActivityMustBeConnectedToWorkflowToViewResults",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            // Both strings come from the same ResourceManager, one through the property above and
            // one through this call with the invariant culture. For a non-invariant culture, the
            // exception can hold two texts of one entry.
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("ActivityMustBeConnectedToWorkflowToViewResults", System.Globalization.CultureInfo.InvariantCulture);
        }

        // Returned, not thrown. A caller that forgets the throw keyword gets no error from this
        // method, only an unused exception object.
        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Argument-free factory with code suffix 70830D93. The key ChosenFileIsNotSupported must name
    /// an existing entry in the InteractionDesigner resources, or the GetString call below yields
    /// no invariant text.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-70830D93", "70830D93", "Client", "InteractionDesigner", "ChosenFileIsNotSupported", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException ChosenFileIsNotSupported()
    {
        // Constructor first, initializer second: after this statement the key is
        // ChosenFileIsNotSupported, not DynamicMessage, and the code ends in 70830D93, not
        // 0000000.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ChosenFileIsNotSupported)
        {
            ExceptionCode = "Client-InteractionDesigner-70830D93",
            ResourceKey = "ChosenFileIsNotSupported",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The culture is read from the resource class's static Culture property at the moment the
        // factory runs. Two calls made under different settings of that property can differ in
        // whether InvariantMessage is filled.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("ChosenFileIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
        }

        // Metadata is attached to the fully built instance and the same object goes back to the
        // caller.
        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First factory that wraps a cause. The caught exception becomes the inner exception, so the
    /// user sees the localized text while the original failure stays reachable through the inner
    /// exception. Code suffix 50E75D2D.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-50E75D2D", "50E75D2D", "Client", "InteractionDesigner", "FailedToAddSelectedValuesToList", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToAddSelectedValuesToList(Exception exception)
    {
        // The local is named userException because the parameter already uses the name exception.
        // Here exception is the cause and userException is the object being built and returned.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToAddSelectedValuesToList, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-50E75D2D",
            ResourceKey = "FailedToAddSelectedValuesToList",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The culture check and the lookup do not involve the inner exception. Its message is
        // never used as the text, whatever it says.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToAddSelectedValuesToList", System.Globalization.CultureInfo.InvariantCulture);
        }

        // The inner exception is already attached through the constructor before AddMetadata runs,
        // so anything that method reads sees the cause as well.
        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Reports a failure but takes no Exception parameter, so the returned exception has no inner
    /// exception and carries no cause on it. Code suffix 82DF349B, key
    /// FailedToApplyChangesToBlockConfiguration.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-82DF349B", "82DF349B", "Client", "InteractionDesigner", "FailedToApplyChangesToBlockConfiguration", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToApplyChangesToBlockConfiguration()
    {
        // Uses the one-argument constructor for that reason. Only the localized message reaches
        // the base class.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToApplyChangesToBlockConfiguration)
        {
            ExceptionCode = "Client-InteractionDesigner-82DF349B",
            ResourceKey = "FailedToApplyChangesToBlockConfiguration",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant lookup is gated exactly as in the other factories, so a missing resource
        // entry only leaves InvariantMessage null. It does not stop the exception from being
        // built.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToBlockConfiguration", System.Globalization.CultureInfo.InvariantCulture);
        }

        // Same closing step as the other factories: metadata last, then return.
        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps the failure raised while a results dialog was being opened. Code suffix 62BC30BD. The
    /// caught exception passes through the two-argument constructor, and the initializer then swaps
    /// in the specific key and code.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-62BC30BD", "62BC30BD", "Client", "InteractionDesigner", "FailedToCallUpDynamicContentResultsDialog", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToCallUpDynamicContentResultsDialog(Exception exception)
    {
        // Passing the cause to the constructor, and not assigning it later, is needed because an
        // exception's inner exception can only be supplied at construction.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToCallUpDynamicContentResultsDialog, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-62BC30BD",
            ResourceKey = "FailedToCallUpDynamicContentResultsDialog",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // When this check reports the invariant UI culture, the property read above already used
        // that culture, and the method skips a second lookup.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCallUpDynamicContentResultsDialog", System.Globalization.CultureInfo.InvariantCulture);
        }

        // The returned object holds the cause, the localized text, the key and the code together.
        // A handler can show the text and still log the inner exception.
        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure to open a results window. Code suffix B5435FC8, key
    /// FailedToCallUpWorkflowResultsWindow. It differs from the dialog factory above only in these
    /// strings and in the resource entry it reads.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-B5435FC8", "B5435FC8", "Client", "InteractionDesigner", "FailedToCallUpWorkflowResultsWindow", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToCallUpWorkflowResultsWindow(Exception exception)
    {
        // The resource property name, the ResourceKey string and the GetString key are three
        // separate spellings of one entry. A rename has to change all three or the texts stop
        // matching.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToCallUpWorkflowResultsWindow, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-B5435FC8",
            ResourceKey = "FailedToCallUpWorkflowResultsWindow",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // This gate depends only on the resource class's culture, not on the current thread's
        // culture, unless the two are the same object; the shown code reads only the former.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCallUpWorkflowResultsWindow", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while cancelling a wizard. Code suffix 7B718071. The caller supplies the
    /// caught exception, and a null argument is passed to the base constructor as it is.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-7B718071", "7B718071", "Client", "InteractionDesigner", "FailedToCancelWizard", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToCancelWizard(Exception exception)
    {
        // The key in the initializer is FailedToCancelWizard. Because the initializer runs after
        // the constructor, the fallback key DynamicMessage never reaches the caller.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToCancelWizard, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-7B718071",
            ResourceKey = "FailedToCancelWizard",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // InvariantMessage is set only inside this branch, so with an invariant culture the
        // returned exception has whatever value the base class gives that property by default.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCancelWizard", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a clipboard failure while copying helper text. Code suffix 2262DDFD. It is one of
    /// three clipboard factories, and each has its own key and code, so handlers can tell them
    /// apart by ExceptionCode.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-2262DDFD", "2262DDFD", "Client", "InteractionDesigner", "FailedToCopyHelperTextToClipboard", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToCopyHelperTextToClipboard(Exception exception)
    {
        // Built with the cause as inner exception, then retagged by the initializer with code
        // Client-InteractionDesigner-2262DDFD and key FailedToCopyHelperTextToClipboard.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToCopyHelperTextToClipboard, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-2262DDFD",
            ResourceKey = "FailedToCopyHelperTextToClipboard",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The lookup key passed to GetString repeats the initializer's ResourceKey character for
        // character.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCopyHelperTextToClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a clipboard failure while copying a grid. Code suffix 54B72431, key
    /// FailedToCopySegmentSummaryGridToClipboard. The attribute's six arguments repeat the code,
    /// its suffix, group, file, method name and class name.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-54B72431", "54B72431", "Client", "InteractionDesigner", "FailedToCopySegmentSummaryGridToClipboard", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToCopySegmentSummaryGridToClipboard(Exception exception)
    {
        // The localized text comes from the FailedToCopySegmentSummaryGridToClipboard property and
        // the cause from the parameter. Neither text is combined with the other.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToCopySegmentSummaryGridToClipboard, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-54B72431",
            ResourceKey = "FailedToCopySegmentSummaryGridToClipboard",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Skipping the invariant lookup for the invariant culture avoids reading the same entry
        // twice.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCopySegmentSummaryGridToClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a clipboard failure while copying a trace log. Code suffix 93535E2D. The attribute's
    /// second argument has to equal the part of ExceptionCode after the last hyphen, as it does
    /// here.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-93535E2D", "93535E2D", "Client", "InteractionDesigner", "FailedToCopySqlTraceLogToClipboard", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToCopySqlTraceLogToClipboard(Exception exception)
    {
        // Built through the two-argument constructor so the clipboard error stays available as the
        // inner exception.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToCopySqlTraceLogToClipboard, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-93535E2D",
            ResourceKey = "FailedToCopySqlTraceLogToClipboard",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // GetString with CultureInfo.InvariantCulture reads the neutral resources, not the
        // satellite assembly for the current language.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCopySqlTraceLogToClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure to create the job that produces a report. Code suffix 618A7403. The factory
    /// only describes the failure and creates no job itself.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-618A7403", "618A7403", "Client", "InteractionDesigner", "FailedToCreateJobToGenerateWaterfallReport", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToCreateJobToGenerateWaterfallReport(Exception exception)
    {
        // The key FailedToCreateJobToGenerateWaterfallReport replaces DynamicMessage, and the code
        // replaces the zero-suffix fallback, before anything else reads them.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToCreateJobToGenerateWaterfallReport, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-618A7403",
            ResourceKey = "FailedToCreateJobToGenerateWaterfallReport",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The same key string appears in this GetString call. A typo here would not fail to
        // compile; it would only leave InvariantMessage null.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCreateJobToGenerateWaterfallReport", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure to create a diagnostics export job for a selected instance. Code suffix
    /// 7464255C. The long method name doubles as the resource key and the attribute's fifth
    /// argument.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-7464255C", "7464255C", "Client", "InteractionDesigner", "FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance(Exception exception)
    {
        // Message text and inner exception are fixed at construction. The initializer afterwards
        // changes only the code, key, file and group.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-7464255C",
            ResourceKey = "FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Gate and lookup have the same shape as in every other resource-backed factory, with this
        // factory's key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure when finishing a wizard that creates an interaction. Code suffix 7F60FC6D,
    /// key FailedToFinishWizardAndCreateInteraction.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-7F60FC6D", "7F60FC6D", "Client", "InteractionDesigner", "FailedToFinishWizardAndCreateInteraction", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToFinishWizardAndCreateInteraction(Exception exception)
    {
        // Receives the caught exception as inner, so the original stack trace stays on that object
        // while the user sees the resource text.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToFinishWizardAndCreateInteraction, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-7F60FC6D",
            ResourceKey = "FailedToFinishWizardAndCreateInteraction",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // InvariantMessage is the only property that can stay unassigned here; the other four are
        // always written by the initializer.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToFinishWizardAndCreateInteraction", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure to load a chosen offer into a new activity. Code suffix F00B49B7. It pairs
    /// with the subscription-group factory below, which has the same shape but a different key and
    /// code.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-F00B49B7", "F00B49B7", "Client", "InteractionDesigner", "FailedToLoadChosenOfferIntoNewActivity", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToLoadChosenOfferIntoNewActivity(Exception exception)
    {
        // The cause becomes the inner exception. The text comes from the
        // FailedToLoadChosenOfferIntoNewActivity entry.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToLoadChosenOfferIntoNewActivity, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-F00B49B7",
            ResourceKey = "FailedToLoadChosenOfferIntoNewActivity",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // For a non-invariant culture, the exception ends up with two texts of this entry: the
        // localized Message and the invariant InvariantMessage.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToLoadChosenOfferIntoNewActivity", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Code suffix 8C34B57 has seven characters, not eight like most suffixes here. The attribute's
    /// second argument repeats it exactly, so the two stay equal as written.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-8C34B57", "8C34B57", "Client", "InteractionDesigner", "FailedToLoadChosenSubscriptionGroupIntoNewActivity", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToLoadChosenSubscriptionGroupIntoNewActivity(Exception exception)
    {
        // Key FailedToLoadChosenSubscriptionGroupIntoNewActivity. The initializer writes it over
        // DynamicMessage after the two-argument constructor has run.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToLoadChosenSubscriptionGroupIntoNewActivity, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-8C34B57",
            ResourceKey = "FailedToLoadChosenSubscriptionGroupIntoNewActivity",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // When the check reports the invariant UI culture, the lookup is skipped, and only the
        // property read above supplies text.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToLoadChosenSubscriptionGroupIntoNewActivity", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while refreshing a list of instances. Code suffix EF3769F4, key
    /// FailedToRefreshListOfInstances.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-EF3769F4", "EF3769F4", "Client", "InteractionDesigner", "FailedToRefreshListOfInstances", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToRefreshListOfInstances(Exception exception)
    {
        // The parameter name exception is taken by the cause, hence the local name userException
        // for the instance being returned.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToRefreshListOfInstances, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-EF3769F4",
            ResourceKey = "FailedToRefreshListOfInstances",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Runs the same culture gate before reading the invariant text.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRefreshListOfInstances", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while refreshing results for the current activity. Its code suffix 54F1E9F
    /// also has seven characters. The initializer and the attribute both use
    /// Client-InteractionDesigner-54F1E9F.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-54F1E9F", "54F1E9F", "Client", "InteractionDesigner", "FailedToRefreshResultsForCurrentWorkflowActivity", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToRefreshResultsForCurrentWorkflowActivity(Exception exception)
    {
        // Worked example: after this statement ExceptionCode is
        // Client-InteractionDesigner-54F1E9F, ResourceKey is
        // FailedToRefreshResultsForCurrentWorkflowActivity, and the inner exception is the
        // argument.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToRefreshResultsForCurrentWorkflowActivity, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-54F1E9F",
            ResourceKey = "FailedToRefreshResultsForCurrentWorkflowActivity",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The lookup key below matches ResourceKey. For this entry, both the localized and the
        // invariant texts come from the same resource name.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRefreshResultsForCurrentWorkflowActivity", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while removing selected activities from an interaction. Code suffix
    /// C8D80799.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-C8D80799", "C8D80799", "Client", "InteractionDesigner", "FailedToRemoveSelectedActivitiesFromCurrentInteraction", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToRemoveSelectedActivitiesFromCurrentInteraction(Exception exception)
    {
        // Key FailedToRemoveSelectedActivitiesFromCurrentInteraction. The cause is kept as inner
        // exception through the two-argument constructor.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToRemoveSelectedActivitiesFromCurrentInteraction, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-C8D80799",
            ResourceKey = "FailedToRemoveSelectedActivitiesFromCurrentInteraction",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate as the other factories: invariant text only for a non-invariant resource
        // culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveSelectedActivitiesFromCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while removing selected values from a list. It is the counterpart of
    /// FailedToAddSelectedValuesToList, with its own code suffix 3751A0FF and key.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-3751A0FF", "3751A0FF", "Client", "InteractionDesigner", "FailedToRemoveSelectedValuesFromList", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToRemoveSelectedValuesFromList(Exception exception)
    {
        // Built with the caught exception as inner. The initializer then writes the
        // remove-specific key and code.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToRemoveSelectedValuesFromList, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-3751A0FF",
            ResourceKey = "FailedToRemoveSelectedValuesFromList",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Reading the invariant text here keeps a culture-independent copy next to the localized
        // one.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveSelectedValuesFromList", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while rolling back a selected instance. Code suffix FBA0AECD. The
    /// not-yet-created and recurring-trigger factories further down cover the rollback cases that
    /// carry no cause.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-FBA0AECD", "FBA0AECD", "Client", "InteractionDesigner", "FailedToRollbackSelectedWorkflowInstance", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToRollbackSelectedWorkflowInstance(Exception exception)
    {
        // Key FailedToRollbackSelectedWorkflowInstance, with the failure that stopped the rollback
        // as inner exception.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToRollbackSelectedWorkflowInstance, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-FBA0AECD",
            ResourceKey = "FailedToRollbackSelectedWorkflowInstance",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The culture read here is the resource class's Culture, the same source that decides the
        // text of the property used above.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRollbackSelectedWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First of four result-update factories, one per activity kind. They share one shape and
    /// differ only in key and code. This one has code suffix 363651C4.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-363651C4", "363651C4", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedAudienceActivity", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToUpdateResultsForSelectedAudienceActivity(Exception exception)
    {
        // Key FailedToUpdateResultsForSelectedAudienceActivity. A handler can tell the four kinds
        // apart only by this key or by ExceptionCode.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedAudienceActivity, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-363651C4",
            ResourceKey = "FailedToUpdateResultsForSelectedAudienceActivity",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is read under the same culture condition as in the other update
        // factories.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Result-update factory for the broadcast kind, code suffix E006EC1F.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-E006EC1F", "E006EC1F", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedBroadcastActivity", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToUpdateResultsForSelectedBroadcastActivity(Exception exception)
    {
        // Key FailedToUpdateResultsForSelectedBroadcastActivity. The cause is passed through the
        // two-argument constructor.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedBroadcastActivity, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-E006EC1F",
            ResourceKey = "FailedToUpdateResultsForSelectedBroadcastActivity",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The lookup uses the broadcast key, so each kind keeps its own invariant text.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedBroadcastActivity", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Result-update factory for the fulfillment kind, code suffix C213A05E.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-C213A05E", "C213A05E", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedFulfillmentActivity", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToUpdateResultsForSelectedFulfillmentActivity(Exception exception)
    {
        // Key FailedToUpdateResultsForSelectedFulfillmentActivity, with the inner exception set at
        // construction.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedFulfillmentActivity, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-C213A05E",
            ResourceKey = "FailedToUpdateResultsForSelectedFulfillmentActivity",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The gate decides whether InvariantMessage is filled. It does not affect the code or the
        // key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedFulfillmentActivity", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Result-update factory for the fourth kind, code suffix 3FC6C5BD, key
    /// FailedToUpdateResultsForSelectedTranspromoActivity.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-3FC6C5BD", "3FC6C5BD", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedTranspromoActivity", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToUpdateResultsForSelectedTranspromoActivity(Exception exception)
    {
        // Built like the other three update factories; only the resource property and the strings
        // differ.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedTranspromoActivity, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-3FC6C5BD",
            ResourceKey = "FailedToUpdateResultsForSelectedTranspromoActivity",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // With an invariant resource culture, this branch is skipped and only the property read
        // above supplies text.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedTranspromoActivity", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while updating a list view. Code suffix F9E91181, key
    /// FailedToUpdateSegmentSummaryListView.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-F9E91181", "F9E91181", "Client", "InteractionDesigner", "FailedToUpdateSegmentSummaryListView", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToUpdateSegmentSummaryListView(Exception exception)
    {
        // The cause is attached as inner exception, and the list-view key replaces DynamicMessage.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToUpdateSegmentSummaryListView, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-F9E91181",
            ResourceKey = "FailedToUpdateSegmentSummaryListView",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant lookup key equals the initializer's ResourceKey.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSegmentSummaryListView", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while viewing the current audience instance. Code suffix CD6E4F39. It pairs
    /// with the workflow-instance factory below.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-CD6E4F39", "CD6E4F39", "Client", "InteractionDesigner", "FailedToViewCurrentAudienceInstance", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToViewCurrentAudienceInstance(Exception exception)
    {
        // Key FailedToViewCurrentAudienceInstance, with the caught exception kept as inner.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToViewCurrentAudienceInstance, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-CD6E4F39",
            ResourceKey = "FailedToViewCurrentAudienceInstance",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same culture gate before the invariant read.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewCurrentAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Wraps a failure while viewing the current workflow instance. Code suffix AD172D26, key
    /// FailedToViewCurrentWorkflowInstance.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-AD172D26", "AD172D26", "Client", "InteractionDesigner", "FailedToViewCurrentWorkflowInstance", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FailedToViewCurrentWorkflowInstance(Exception exception)
    {
        // Last of the factories that take a cause. The factories after this one take no arguments
        // and create exceptions with no inner exception.
        var userException = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FailedToViewCurrentWorkflowInstance, exception)
        {
            ExceptionCode = "Client-InteractionDesigner-AD172D26",
            ResourceKey = "FailedToViewCurrentWorkflowInstance",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is read only for a non-invariant resource culture, as elsewhere.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewCurrentWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
        }

        return userException.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Argument-free factory for a channel with no fulfillment definition configured. Code suffix
    /// C6B553BC. It describes a state, not a caught failure, so it carries no inner exception.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-C6B553BC", "C6B553BC", "Client", "InteractionDesigner", "FulfillmentDefinitionHasNotBeenConfiguredForThisChannel", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException FulfillmentDefinitionHasNotBeenConfiguredForThisChannel()
    {
        // Built with the one-argument constructor from the resource property
        // FulfillmentDefinitionHasNotBeenConfiguredForThisChannel, then retagged by the
        // initializer.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.FulfillmentDefinitionHasNotBeenConfiguredForThisChannel)
        {
            ExceptionCode = "Client-InteractionDesigner-C6B553BC",
            ResourceKey = "FulfillmentDefinitionHasNotBeenConfiguredForThisChannel",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The lookup key repeats the long entry name exactly. Any difference leaves
        // InvariantMessage null without a compile error.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("FulfillmentDefinitionHasNotBeenConfiguredForThisChannel", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Factory for the case where no interaction is available to show results. Code suffix
    /// EEDC0018, no arguments.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-EEDC0018", "EEDC0018", "Client", "InteractionDesigner", "NoInteractionIsAvailableToShowResults", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException NoInteractionIsAvailableToShowResults()
    {
        // Key NoInteractionIsAvailableToShowResults replaces the DynamicMessage fallback.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.NoInteractionIsAvailableToShowResults)
        {
            ExceptionCode = "Client-InteractionDesigner-EEDC0018",
            ResourceKey = "NoInteractionIsAvailableToShowResults",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is gated on the resource class's culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("NoInteractionIsAvailableToShowResults", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Factory for the case where no interaction reports are available. Code suffix EDF7762D.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-EDF7762D", "EDF7762D", "Client", "InteractionDesigner", "NoInteractionReportsAreAvailable", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException NoInteractionReportsAreAvailable()
    {
        // Key NoInteractionReportsAreAvailable, no inner exception.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.NoInteractionReportsAreAvailable)
        {
            ExceptionCode = "Client-InteractionDesigner-EDF7762D",
            ResourceKey = "NoInteractionReportsAreAvailable",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // When the check reports the invariant UI culture, the entry is not read a second time.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("NoInteractionReportsAreAvailable", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Factory for the case where no instance is selected. Code suffix 331E0A6 has seven characters
    /// and is repeated unchanged in the attribute.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-331E0A6", "331E0A6", "Client", "InteractionDesigner", "NoWorkflowInstanceHasBeenSelected", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException NoWorkflowInstanceHasBeenSelected()
    {
        // Worked example: ExceptionCode becomes Client-InteractionDesigner-331E0A6 and ResourceKey
        // becomes NoWorkflowInstanceHasBeenSelected.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.NoWorkflowInstanceHasBeenSelected)
        {
            ExceptionCode = "Client-InteractionDesigner-331E0A6",
            ResourceKey = "NoWorkflowInstanceHasBeenSelected",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same invariant-text gate as every factory from ActivityIsNotCurrentlySupported on.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("NoWorkflowInstanceHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Factory for a rollback requested on an instance of the wrong kind. Code suffix 4598B5A3. The
    /// key and the method name share one long identifier, which must match the resource entry.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-4598B5A3", "4598B5A3", "Client", "InteractionDesigner", "OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere()
    {
        // Text comes from the property of that long name. There is no inner exception, since
        // nothing was caught.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere)
        {
            ExceptionCode = "Client-InteractionDesigner-4598B5A3",
            ResourceKey = "OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant lookup below uses the same long key string.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Factory for a diagnostics export requested on an instance that has not run. Code suffix
    /// 9722ABA0.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-9722ABA0", "9722ABA0", "Client", "InteractionDesigner", "OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported()
    {
        // Key OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported
        // replaces the fallback key.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported)
        {
            ExceptionCode = "Client-InteractionDesigner-9722ABA0",
            ResourceKey = "OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is read only for a non-invariant resource culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First of the input-check factories, all without arguments. This one reports that no channel
    /// is chosen, with code suffix 8A8B3B7F.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-8A8B3B7F", "8A8B3B7F", "Client", "InteractionDesigner", "PleaseChooseAtLeastOneChannelBeforeContinuing", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseAtLeastOneChannelBeforeContinuing()
    {
        // Key PleaseChooseAtLeastOneChannelBeforeContinuing, set by the initializer after the
        // one-argument constructor.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseAtLeastOneChannelBeforeContinuing)
        {
            ExceptionCode = "Client-InteractionDesigner-8A8B3B7F",
            ResourceKey = "PleaseChooseAtLeastOneChannelBeforeContinuing",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate: the invariant entry is read under CultureInfo.InvariantCulture when the
        // resource culture differs.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseAtLeastOneChannelBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Input check for no value chosen. Code suffix 7B04B7A3, key
    /// PleaseChooseAtLeastOneValueBeforeContinuing.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-7B04B7A3", "7B04B7A3", "Client", "InteractionDesigner", "PleaseChooseAtLeastOneValueBeforeContinuing", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseAtLeastOneValueBeforeContinuing()
    {
        // Built from the resource property of that name, with no inner exception.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseAtLeastOneValueBeforeContinuing)
        {
            ExceptionCode = "Client-InteractionDesigner-7B04B7A3",
            ResourceKey = "PleaseChooseAtLeastOneValueBeforeContinuing",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The lookup key repeats ResourceKey.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseAtLeastOneValueBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Input check for a missing attribute choice. Code suffix 82997052.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-82997052", "82997052", "Client", "InteractionDesigner", "PleaseChooseAttributeBeforeContinuing", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseAttributeBeforeContinuing()
    {
        // Key PleaseChooseAttributeBeforeContinuing replaces DynamicMessage.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseAttributeBeforeContinuing)
        {
            ExceptionCode = "Client-InteractionDesigner-82997052",
            ResourceKey = "PleaseChooseAttributeBeforeContinuing",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is gated as in the other factories.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseAttributeBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Input check for a missing audience choice. Code suffix 5779A612.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-5779A612", "5779A612", "Client", "InteractionDesigner", "PleaseChooseAudienceBeforeContinuing", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseAudienceBeforeContinuing()
    {
        // Key PleaseChooseAudienceBeforeContinuing, no inner exception.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseAudienceBeforeContinuing)
        {
            ExceptionCode = "Client-InteractionDesigner-5779A612",
            ResourceKey = "PleaseChooseAudienceBeforeContinuing",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same culture gate before the invariant read.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseAudienceBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First of three folder-choice checks, one each for audience, interaction and selection rule.
    /// This one has code suffix 315130EE.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-315130EE", "315130EE", "Client", "InteractionDesigner", "PleaseChooseFolderForAudienceToBeCreated", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseFolderForAudienceToBeCreated()
    {
        // Key PleaseChooseFolderForAudienceToBeCreated.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseFolderForAudienceToBeCreated)
        {
            ExceptionCode = "Client-InteractionDesigner-315130EE",
            ResourceKey = "PleaseChooseFolderForAudienceToBeCreated",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant lookup uses the audience-folder key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseFolderForAudienceToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Folder-choice check for saving an interaction. Code suffix 263BED8D.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-263BED8D", "263BED8D", "Client", "InteractionDesigner", "PleaseChooseFolderForInteractionToBeSaved", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseFolderForInteractionToBeSaved()
    {
        // Key PleaseChooseFolderForInteractionToBeSaved, set after the constructor's fallback.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseFolderForInteractionToBeSaved)
        {
            ExceptionCode = "Client-InteractionDesigner-263BED8D",
            ResourceKey = "PleaseChooseFolderForInteractionToBeSaved",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text only for a non-invariant resource culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseFolderForInteractionToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Folder-choice check for a selection rule. Code suffix A6ECE108.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-A6ECE108", "A6ECE108", "Client", "InteractionDesigner", "PleaseChooseFolderForSelectionRuleToBeCreated", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseFolderForSelectionRuleToBeCreated()
    {
        // Key PleaseChooseFolderForSelectionRuleToBeCreated.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseFolderForSelectionRuleToBeCreated)
        {
            ExceptionCode = "Client-InteractionDesigner-A6ECE108",
            ResourceKey = "PleaseChooseFolderForSelectionRuleToBeCreated",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate and lookup shape, with this key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseFolderForSelectionRuleToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Input check for a missing offer. Code suffix EEB9694C.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-EEB9694C", "EEB9694C", "Client", "InteractionDesigner", "PleaseChooseOfferBeforeContinuing", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseOfferBeforeContinuing()
    {
        // Key PleaseChooseOfferBeforeContinuing, no inner exception.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseOfferBeforeContinuing)
        {
            ExceptionCode = "Client-InteractionDesigner-EEB9694C",
            ResourceKey = "PleaseChooseOfferBeforeContinuing",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant entry is read by the same key string.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseOfferBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Input check for a missing selection rule. Code suffix 2D0BF932.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-2D0BF932", "2D0BF932", "Client", "InteractionDesigner", "PleaseChooseSelectionRuleBeforeContinuing", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseSelectionRuleBeforeContinuing()
    {
        // Key PleaseChooseSelectionRuleBeforeContinuing replaces DynamicMessage.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseSelectionRuleBeforeContinuing)
        {
            ExceptionCode = "Client-InteractionDesigner-2D0BF932",
            ResourceKey = "PleaseChooseSelectionRuleBeforeContinuing",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is gated on the resource class's culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseSelectionRuleBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First of the scheduling checks. This one reports an invalid date and time for a scheduled
    /// trigger, with code suffix 19E89EB6.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-19E89EB6", "19E89EB6", "Client", "InteractionDesigner", "PleaseChooseValidDatetimeForScheduledTrigger", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseValidDatetimeForScheduledTrigger()
    {
        // Key PleaseChooseValidDatetimeForScheduledTrigger. The factory does no date check itself;
        // the caller decides when it applies.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseValidDatetimeForScheduledTrigger)
        {
            ExceptionCode = "Client-InteractionDesigner-19E89EB6",
            ResourceKey = "PleaseChooseValidDatetimeForScheduledTrigger",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same invariant-text gate.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseValidDatetimeForScheduledTrigger", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Scheduling check for an invalid recurrence pattern. Code suffix 635F52ED.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-635F52ED", "635F52ED", "Client", "InteractionDesigner", "PleaseChooseValidRecurrencePattern", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseChooseValidRecurrencePattern()
    {
        // Key PleaseChooseValidRecurrencePattern, with no inner exception.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseChooseValidRecurrencePattern)
        {
            ExceptionCode = "Client-InteractionDesigner-635F52ED",
            ResourceKey = "PleaseChooseValidRecurrencePattern",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant lookup under the same culture condition.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseValidRecurrencePattern", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Check for missing resolution-level configuration. Code suffix 2306DB7D. Like the other input
    /// checks, it takes no arguments and carries no values from the caller.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-2306DB7D", "2306DB7D", "Client", "InteractionDesigner", "PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder()
    {
        // Key PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder)
        {
            ExceptionCode = "Client-InteractionDesigner-2306DB7D",
            ResourceKey = "PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant lookup repeats that key exactly.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Scheduling check for a missing date and time. Code suffix 9C234015.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-9C234015", "9C234015", "Client", "InteractionDesigner", "PleaseEnterDateAndTimeToScheduleWorkflow", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterDateAndTimeToScheduleWorkflow()
    {
        // Key PleaseEnterDateAndTimeToScheduleWorkflow.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterDateAndTimeToScheduleWorkflow)
        {
            ExceptionCode = "Client-InteractionDesigner-9C234015",
            ResourceKey = "PleaseEnterDateAndTimeToScheduleWorkflow",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate before the invariant read.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterDateAndTimeToScheduleWorkflow", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First of the name-entry checks. Code suffix 43025EA has seven characters and is repeated in
    /// the attribute.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-43025EA", "43025EA", "Client", "InteractionDesigner", "PleaseEnterNameForAudienceToBeCreated", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterNameForAudienceToBeCreated()
    {
        // Key PleaseEnterNameForAudienceToBeCreated replaces DynamicMessage.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterNameForAudienceToBeCreated)
        {
            ExceptionCode = "Client-InteractionDesigner-43025EA",
            ResourceKey = "PleaseEnterNameForAudienceToBeCreated",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text only for a non-invariant resource culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterNameForAudienceToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Name-entry check for saving an interaction. Code suffix DEA82C61.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-DEA82C61", "DEA82C61", "Client", "InteractionDesigner", "PleaseEnterNameForInteractionToBeSaved", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterNameForInteractionToBeSaved()
    {
        // Key PleaseEnterNameForInteractionToBeSaved.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterNameForInteractionToBeSaved)
        {
            ExceptionCode = "Client-InteractionDesigner-DEA82C61",
            ResourceKey = "PleaseEnterNameForInteractionToBeSaved",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate and lookup shape, with this key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterNameForInteractionToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Name-entry check for a selection rule. Code suffix AE4DD6C0.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-AE4DD6C0", "AE4DD6C0", "Client", "InteractionDesigner", "PleaseEnterNameForSelectionRuleToBeCreated", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterNameForSelectionRuleToBeCreated()
    {
        // Key PleaseEnterNameForSelectionRuleToBeCreated, no inner exception.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterNameForSelectionRuleToBeCreated)
        {
            ExceptionCode = "Client-InteractionDesigner-AE4DD6C0",
            ResourceKey = "PleaseEnterNameForSelectionRuleToBeCreated",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant entry is read with this key under the invariant culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterNameForSelectionRuleToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Name-entry check for a new workflow. Code suffix 766A501A.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-766A501A", "766A501A", "Client", "InteractionDesigner", "PleaseEnterNameOfNewWorkflowBeforeContinuing", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterNameOfNewWorkflowBeforeContinuing()
    {
        // Key PleaseEnterNameOfNewWorkflowBeforeContinuing.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterNameOfNewWorkflowBeforeContinuing)
        {
            ExceptionCode = "Client-InteractionDesigner-766A501A",
            ResourceKey = "PleaseEnterNameOfNewWorkflowBeforeContinuing",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same culture gate.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterNameOfNewWorkflowBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First of eleven value checks for schedule fields, each with its own key and code. This one
    /// covers day frequency, with code suffix 150F8AB8.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-150F8AB8", "150F8AB8", "Client", "InteractionDesigner", "PleaseEnterValidValueForDayFrequency", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForDayFrequency()
    {
        // Key PleaseEnterValidValueForDayFrequency. The message names no limit and takes no value,
        // because the factory receives none.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForDayFrequency)
        {
            ExceptionCode = "Client-InteractionDesigner-150F8AB8",
            ResourceKey = "PleaseEnterValidValueForDayFrequency",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is gated on the resource class's culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForDayFrequency", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for day of month. Code suffix ADC10469.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-ADC10469", "ADC10469", "Client", "InteractionDesigner", "PleaseEnterValidValueForDayOfMonth", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForDayOfMonth()
    {
        // Key PleaseEnterValidValueForDayOfMonth.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForDayOfMonth)
        {
            ExceptionCode = "Client-InteractionDesigner-ADC10469",
            ResourceKey = "PleaseEnterValidValueForDayOfMonth",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate before the invariant read.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForDayOfMonth", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for end hour. Code suffix 985B8B9B. It pairs with the end-minute check below.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-985B8B9B", "985B8B9B", "Client", "InteractionDesigner", "PleaseEnterValidValueForEndHour", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForEndHour()
    {
        // Key PleaseEnterValidValueForEndHour.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForEndHour)
        {
            ExceptionCode = "Client-InteractionDesigner-985B8B9B",
            ResourceKey = "PleaseEnterValidValueForEndHour",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant lookup by the same key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForEndHour", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for end minute. Code suffix 15DC2D05.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-15DC2D05", "15DC2D05", "Client", "InteractionDesigner", "PleaseEnterValidValueForEndMinute", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForEndMinute()
    {
        // Key PleaseEnterValidValueForEndMinute.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForEndMinute)
        {
            ExceptionCode = "Client-InteractionDesigner-15DC2D05",
            ResourceKey = "PleaseEnterValidValueForEndMinute",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate and lookup shape.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForEndMinute", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for execution hour. Code suffix 5DBBAEB0.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-5DBBAEB0", "5DBBAEB0", "Client", "InteractionDesigner", "PleaseEnterValidValueForExecutionHour", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForExecutionHour()
    {
        // Key PleaseEnterValidValueForExecutionHour.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForExecutionHour)
        {
            ExceptionCode = "Client-InteractionDesigner-5DBBAEB0",
            ResourceKey = "PleaseEnterValidValueForExecutionHour",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text only for a non-invariant resource culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForExecutionHour", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for execution minute. Code suffix 97177ADE.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-97177ADE", "97177ADE", "Client", "InteractionDesigner", "PleaseEnterValidValueForExecutionMinute", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForExecutionMinute()
    {
        // Key PleaseEnterValidValueForExecutionMinute.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForExecutionMinute)
        {
            ExceptionCode = "Client-InteractionDesigner-97177ADE",
            ResourceKey = "PleaseEnterValidValueForExecutionMinute",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same culture gate.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForExecutionMinute", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for frequency amount. Code suffix 35101AC6.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-35101AC6", "35101AC6", "Client", "InteractionDesigner", "PleaseEnterValidValueForFrequencyAmount", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForFrequencyAmount()
    {
        // Key PleaseEnterValidValueForFrequencyAmount.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForFrequencyAmount)
        {
            ExceptionCode = "Client-InteractionDesigner-35101AC6",
            ResourceKey = "PleaseEnterValidValueForFrequencyAmount",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant entry read by this key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForFrequencyAmount", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for month frequency. Code suffix 939215C0.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-939215C0", "939215C0", "Client", "InteractionDesigner", "PleaseEnterValidValueForMonthFrequency", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForMonthFrequency()
    {
        // Key PleaseEnterValidValueForMonthFrequency.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForMonthFrequency)
        {
            ExceptionCode = "Client-InteractionDesigner-939215C0",
            ResourceKey = "PleaseEnterValidValueForMonthFrequency",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate before the invariant read.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForMonthFrequency", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for start hour. Code suffix 5A727C32. It pairs with the start-minute check
    /// below.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-5A727C32", "5A727C32", "Client", "InteractionDesigner", "PleaseEnterValidValueForStartHour", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForStartHour()
    {
        // Key PleaseEnterValidValueForStartHour.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForStartHour)
        {
            ExceptionCode = "Client-InteractionDesigner-5A727C32",
            ResourceKey = "PleaseEnterValidValueForStartHour",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant lookup under the usual condition.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForStartHour", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for start minute. Code suffix 4B4DE754.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-4B4DE754", "4B4DE754", "Client", "InteractionDesigner", "PleaseEnterValidValueForStartMinute", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForStartMinute()
    {
        // Key PleaseEnterValidValueForStartMinute.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForStartMinute)
        {
            ExceptionCode = "Client-InteractionDesigner-4B4DE754",
            ResourceKey = "PleaseEnterValidValueForStartMinute",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate and lookup shape.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForStartMinute", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Value check for week frequency, the last of the eleven field checks. Code suffix D902B04A.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-D902B04A", "D902B04A", "Client", "InteractionDesigner", "PleaseEnterValidValueForWeekFrequency", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValidValueForWeekFrequency()
    {
        // Key PleaseEnterValidValueForWeekFrequency.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValidValueForWeekFrequency)
        {
            ExceptionCode = "Client-InteractionDesigner-D902B04A",
            ResourceKey = "PleaseEnterValidValueForWeekFrequency",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text only for a non-invariant resource culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForWeekFrequency", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Check for a missing count of events to end after. Code suffix 475198E has seven characters,
    /// repeated in the attribute.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-475198E", "475198E", "Client", "InteractionDesigner", "PleaseEnterValueForAmountOfEventsToEndAfter", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValueForAmountOfEventsToEndAfter()
    {
        // Key PleaseEnterValueForAmountOfEventsToEndAfter.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValueForAmountOfEventsToEndAfter)
        {
            ExceptionCode = "Client-InteractionDesigner-475198E",
            ResourceKey = "PleaseEnterValueForAmountOfEventsToEndAfter",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same culture gate.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValueForAmountOfEventsToEndAfter", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Check for a missing end date. Code suffix 2071D8BD. It pairs with the start-date check
    /// below.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-2071D8BD", "2071D8BD", "Client", "InteractionDesigner", "PleaseEnterValueForEndDate", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValueForEndDate()
    {
        // Key PleaseEnterValueForEndDate.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValueForEndDate)
        {
            ExceptionCode = "Client-InteractionDesigner-2071D8BD",
            ResourceKey = "PleaseEnterValueForEndDate",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant lookup by this key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValueForEndDate", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Check for a missing start date. Code suffix CACCB5A has seven characters.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-CACCB5A", "CACCB5A", "Client", "InteractionDesigner", "PleaseEnterValueForStartDate", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseEnterValueForStartDate()
    {
        // Worked example: ExceptionCode becomes Client-InteractionDesigner-CACCB5A and ResourceKey
        // becomes PleaseEnterValueForStartDate.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseEnterValueForStartDate)
        {
            ExceptionCode = "Client-InteractionDesigner-CACCB5A",
            ResourceKey = "PleaseEnterValueForStartDate",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate and lookup shape.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValueForStartDate", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Check for results requested before an interaction is saved. Code suffix 63BACFED.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-63BACFED", "63BACFED", "Client", "InteractionDesigner", "PleaseSaveThisInteractionBeforeViewingResults", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseSaveThisInteractionBeforeViewingResults()
    {
        // Key PleaseSaveThisInteractionBeforeViewingResults, no inner exception.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseSaveThisInteractionBeforeViewingResults)
        {
            ExceptionCode = "Client-InteractionDesigner-63BACFED",
            ResourceKey = "PleaseSaveThisInteractionBeforeViewingResults",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is gated on the resource culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseSaveThisInteractionBeforeViewingResults", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Check for a missing choice of how instances are created. Code suffix E2BC0805.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-E2BC0805", "E2BC0805", "Client", "InteractionDesigner", "PleaseSelectHowWorkflowInstancesAreCreated", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException PleaseSelectHowWorkflowInstancesAreCreated()
    {
        // Key PleaseSelectHowWorkflowInstancesAreCreated.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.PleaseSelectHowWorkflowInstancesAreCreated)
        {
            ExceptionCode = "Client-InteractionDesigner-E2BC0805",
            ResourceKey = "PleaseSelectHowWorkflowInstancesAreCreated",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same culture gate.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseSelectHowWorkflowInstancesAreCreated", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Check for an attribute that cannot be used in queries. Code suffix 70868485. It takes no
    /// argument, so the text cannot name the attribute.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-70868485", "70868485", "Client", "InteractionDesigner", "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries()
    {
        // Key SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries)
        {
            ExceptionCode = "Client-InteractionDesigner-70868485",
            ResourceKey = "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // The invariant lookup repeats that key exactly.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Report-load factory. Code suffix 39906F3 has seven characters. It takes no Exception, so any
    /// load error is not attached as inner exception.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-39906F3", "39906F3", "Client", "InteractionDesigner", "SelectedReportCouldNotBeLoaded", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException SelectedReportCouldNotBeLoaded()
    {
        // Key SelectedReportCouldNotBeLoaded.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.SelectedReportCouldNotBeLoaded)
        {
            ExceptionCode = "Client-InteractionDesigner-39906F3",
            ResourceKey = "SelectedReportCouldNotBeLoaded",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate before the invariant read.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedReportCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// First of three not-yet-created instance checks: generic, rollback and view. This one has
    /// code suffix 6115C790.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-6115C790", "6115C790", "Client", "InteractionDesigner", "SelectedWorkflowInstanceHasNotYetBeenCreated", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException SelectedWorkflowInstanceHasNotYetBeenCreated()
    {
        // Key SelectedWorkflowInstanceHasNotYetBeenCreated.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.SelectedWorkflowInstanceHasNotYetBeenCreated)
        {
            ExceptionCode = "Client-InteractionDesigner-6115C790",
            ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreated",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text only for a non-invariant resource culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Not-yet-created check for a rollback. Code suffix 2503393A.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-2503393A", "2503393A", "Client", "InteractionDesigner", "SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack()
    {
        // Key SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack)
        {
            ExceptionCode = "Client-InteractionDesigner-2503393A",
            ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same gate and lookup shape.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Not-yet-created check for viewing. Code suffix 7F1C6669.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-7F1C6669", "7F1C6669", "Client", "InteractionDesigner", "SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed()
    {
        // Key SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed)
        {
            ExceptionCode = "Client-InteractionDesigner-7F1C6669",
            ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant lookup by this key.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Check for an instance created in test mode. Code suffix 3B9799BA.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-3B9799BA", "3B9799BA", "Client", "InteractionDesigner", "SelectedWorkflowInstanceWasCreatedInTestMode", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException SelectedWorkflowInstanceWasCreatedInTestMode()
    {
        // Key SelectedWorkflowInstanceWasCreatedInTestMode, no inner exception.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.SelectedWorkflowInstanceWasCreatedInTestMode)
        {
            ExceptionCode = "Client-InteractionDesigner-3B9799BA",
            ResourceKey = "SelectedWorkflowInstanceWasCreatedInTestMode",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Same culture gate.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedWorkflowInstanceWasCreatedInTestMode", System.Globalization.CultureInfo.InvariantCulture);
        }

        return exception.AddMetadata<InteractionDesignerUserException>();
    }

    /// <summary>
    /// Last factory, for a version of an interaction that no longer exists. Code suffix 7BA75123.
    /// </summary>
    [ExceptionDisplay("Client-InteractionDesigner-7BA75123", "7BA75123", "Client", "InteractionDesigner", "ThisVersionOfInteractionNoLongerExists", "InteractionDesignerUserException")]
    public static InteractionDesignerUserException ThisVersionOfInteractionNoLongerExists()
    {
        // Key ThisVersionOfInteractionNoLongerExists replaces DynamicMessage.
        var exception = new InteractionDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ThisVersionOfInteractionNoLongerExists)
        {
            ExceptionCode = "Client-InteractionDesigner-7BA75123",
            ResourceKey = "ThisVersionOfInteractionNoLongerExists",
            ResourceFileName = "InteractionDesigner",
            ResourceGroupName = "Client",
        };

        // Invariant text is read only for a non-invariant resource culture.
        if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.InteractionDesigner.ResourceManager.GetString("ThisVersionOfInteractionNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
        }

        // Metadata last, then the instance goes back to the caller unthrown, as in every factory
        // above.
        return exception.AddMetadata<InteractionDesignerUserException>();
    }
}
