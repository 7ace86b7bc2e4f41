/*
 * Builds the coded exceptions that client page code raises when a page operation fails. Each
 * public static factory creates a PagePelneRexException whose message comes from the Page resource
 * class, wraps the caught exception when it is given one, and sets the code and the three resource
 * identity fields in a single object initializer. Next it asks whether the resource culture is
 * invariant, and if it is not, it attaches the invariant-language text. Finally it passes the
 * instance through ExceptionExtensions.AddMetadata and returns that call's result. The factories
 * hold no state of their own and all read PelneRexExceptions.Page, so a culture set on that class
 * changes every message built here.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

public partial class PagePelneRexException : PelneRexException
{
    /// <summary>
    /// Every factory in this class follows one pattern. The first attribute argument must match the
    /// ExceptionCode set in the method body character for character, and the second must match its
    /// suffix after "Client-Page-". The attribute lets the code be listed without running the
    /// method, so a mismatch makes a listed code differ from the one a thrown error carries.
    /// </summary>
    [ExceptionDisplay("Client-Page-2A2541BC", "2A2541BC", "Client", "Page", "FailedToAddRealtimeDecisionPanelToDesigner", "PagePelneRexException")]
    public static PagePelneRexException FailedToAddRealtimeDecisionPanelToDesigner(Exception exception)
    {
        // The message comes from the localized resource property. The caught exception is kept as
        // the inner exception so its stack and type stay with the coded error. ResourceKey,
        // ResourceFileName and ResourceGroupName identify the same resource entry, so the message
        // can be looked up again from these fields.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToAddRealtimeDecisionPanelToDesigner, exception) { ExceptionCode = "Client-Page-2A2541BC", ResourceKey = "FailedToAddRealtimeDecisionPanelToDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // InvariantMessage is filled only when the resource culture is not the invariant one. When
        // it is invariant, the localized message is already invariant-language text, and a second
        // lookup would just duplicate it.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The key passed here must equal ResourceKey and the property name used above. If a
            // resource entry is renamed in only one place, GetString returns null and
            // InvariantMessage stays empty without any error.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddRealtimeDecisionPanelToDesigner", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Metadata is added last, after the code, resource fields and invariant message are set,
        // so that everything it records from the error is already filled in. The returned instance
        // is the one to throw.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Same pattern as above. The code is the attribute's first argument, and the resource key is
    /// the method name.
    /// </summary>
    [ExceptionDisplay("Client-Page-1CA49B82", "1CA49B82", "Client", "Page", "FailedToAddRealtimeDecisionToDesigner", "PagePelneRexException")]
    public static PagePelneRexException FailedToAddRealtimeDecisionToDesigner(Exception exception)
    {
        // The message is read from the Page resource property when this line runs, so it follows
        // PelneRexExceptions.Page.Culture at that moment. With a non-invariant culture, Message
        // holds the translated text while ResourceKey still names the entry in a culture-neutral
        // way.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToAddRealtimeDecisionToDesigner, exception) { ExceptionCode = "Client-Page-1CA49B82", ResourceKey = "FailedToAddRealtimeDecisionToDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The check reads the same Culture property the message was built from, so the two agree.
        // A non-invariant culture yields a localized Message plus an InvariantMessage, and an
        // invariant one yields Message only.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // Passing CultureInfo.InvariantCulture asks the ResourceManager for the neutral
            // resources, whatever culture the resource class or the current thread is set to.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddRealtimeDecisionToDesigner", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The type argument fixes the static return type, so the factory hands the result back as
        // PagePelneRexException without a cast.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The third and fourth attribute arguments, Client and Page, must equal ResourceGroupName and
    /// ResourceFileName in the body. The last argument names this class, and this six-part layout
    /// holds for every factory in the file.
    /// </summary>
    [ExceptionDisplay("Client-Page-51ED0C08", "51ED0C08", "Client", "Page", "FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull", "PagePelneRexException")]
    public static PagePelneRexException FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull()
    {
        // This overload takes no inner exception because it reports a condition the caller
        // detected, a missing child plan, rather than a caught failure. The error therefore has no
        // cause chain.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull) { ExceptionCode = "Client-Page-51ED0C08", ResourceKey = "FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The culture step runs the same way without an inner exception, because it depends only
        // on the resource culture and not on how the error arose.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // With no cause chain, the message pair is all a log gets for this condition, so the
            // key string must keep pointing at the right entry.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The factory returns the instance rather than throwing it, so the stack trace is captured
        // at the caller's throw statement and not inside this method.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The code string is repeated in the attribute and in the ExceptionCode below. Change both
    /// together.
    /// </summary>
    [ExceptionDisplay("Client-Page-4C201AF1", "4C201AF1", "Client", "Page", "FailedToAddSelectionRuleExportJobToJobQueue", "PagePelneRexException")]
    public static PagePelneRexException FailedToAddSelectionRuleExportJobToJobQueue(Exception exception)
    {
        // The exception argument goes straight to the constructor with no null check here, so what
        // a null inner exception does is left to the constructor.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToAddSelectionRuleExportJobToJobQueue, exception) { ExceptionCode = "Client-Page-4C201AF1", ResourceKey = "FailedToAddSelectionRuleExportJobToJobQueue", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The branch tests the resource class culture, not the thread's UI culture, even though
        // the helper's name speaks of the UI culture.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // This literal repeats ResourceKey from the initializer above. GetString takes a plain
            // string, so the compiler cannot catch a mismatch between the two.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddSelectionRuleExportJobToJobQueue", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Every field AddMetadata can read is already set at this point. Moving this call above
        // the culture branch would hand it an instance whose InvariantMessage is still unset.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The three "apply changes to diagram" factories differ only in their code and resource key.
    /// Each keeps its own code, so logs can tell an audience, an engagement group and an
    /// interaction apart.
    /// </summary>
    [ExceptionDisplay("Client-Page-27B01951", "27B01951", "Client", "Page", "FailedToApplyAnyChangesMadeToDiagramForThisAudience", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyAnyChangesMadeToDiagramForThisAudience(Exception exception)
    {
        // Audience variant: the key and the property name both end in ForThisAudience, which
        // separates it from the two sibling factories below.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyAnyChangesMadeToDiagramForThisAudience, exception) { ExceptionCode = "Client-Page-27B01951", ResourceKey = "FailedToApplyAnyChangesMadeToDiagramForThisAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // Only the culture decides whether the invariant text is fetched. The audience context
        // plays no part in this branch.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The key must keep the ForThisAudience ending. A key shared with the engagement-group
            // or interaction entry would attach the wrong invariant text without any error.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyAnyChangesMadeToDiagramForThisAudience", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The three diagram factories return independent instances, so metadata added to one never
        // reaches the others.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Engagement-group variant. Its code is the only value that tells it apart from the audience
    /// and interaction factories in a log.
    /// </summary>
    [ExceptionDisplay("Client-Page-DF3228E7", "DF3228E7", "Client", "Page", "FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup(Exception exception)
    {
        // Deriving a factory from the audience one takes five edits: the property name,
        // ResourceKey, the GetString key, and both code strings in the attribute and the
        // initializer.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup, exception) { ExceptionCode = "Client-Page-DF3228E7", ResourceKey = "FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The check runs after construction because InvariantMessage is assigned to the finished
        // instance, not passed through the initializer.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // A null from GetString leaves InvariantMessage unset while Message still holds the
            // localized text, so a log shows a message pair that looks complete but is not.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The returned value keeps the ExceptionCode set above, and callers and logs that match on
        // it expect exactly Client-Page-DF3228E7.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Interaction variant of the same three. Apart from its strings, the body is identical to the
    /// two factories above.
    /// </summary>
    [ExceptionDisplay("Client-Page-E7B17ED3", "E7B17ED3", "Client", "Page", "FailedToApplyAnyChangesMadeToDiagramForThisInteraction", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyAnyChangesMadeToDiagramForThisInteraction(Exception exception)
    {
        // ResourceGroupName and ResourceFileName are the same Client and Page pair used by every
        // factory here, and they match the attribute's third and fourth arguments.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyAnyChangesMadeToDiagramForThisInteraction, exception) { ExceptionCode = "Client-Page-E7B17ED3", ResourceKey = "FailedToApplyAnyChangesMadeToDiagramForThisInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The key ends in ForThisInteraction, which matches the method name and the property
            // read on the construction line.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyAnyChangesMadeToDiagramForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The result is returned to the caller, who throws it where the interaction diagram
        // failure was caught.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The attribute's second argument is the code without the Client-Page- prefix, so
    /// Client-Page-A8D16831 gives A8D16831.
    /// </summary>
    [ExceptionDisplay("Client-Page-A8D16831", "A8D16831", "Client", "Page", "FailedToApplyChangesMadeInAddremoveTemplatesPanel", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyChangesMadeInAddremoveTemplatesPanel(Exception exception)
    {
        // The name Addremove is used as written in the attribute, the property, ResourceKey and
        // the GetString key. All four must keep the same spelling, because resource lookups are
        // case-sensitive.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyChangesMadeInAddremoveTemplatesPanel, exception) { ExceptionCode = "Client-Page-A8D16831", ResourceKey = "FailedToApplyChangesMadeInAddremoveTemplatesPanel", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // ResourceManager.GetString compares names with case sensitivity by default, so
            // Addremove and AddRemove are different keys.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyChangesMadeInAddremoveTemplatesPanel", System.Globalization.CultureInfo.InvariantCulture);
        }
        // As in the other factories, metadata comes last so it sees the finished code and message
        // fields.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Same pattern. The resource key, the message property and the method name are the same
    /// identifier.
    /// </summary>
    [ExceptionDisplay("Client-Page-D659D94C", "D659D94C", "Client", "Page", "FailedToApplyChangesToReport", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyChangesToReport(Exception exception)
    {
        // The wrapped exception keeps its own type and stack, so a report failure deep in other
        // code stays traceable under the coded message.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyChangesToReport, exception) { ExceptionCode = "Client-Page-D659D94C", ResourceKey = "FailedToApplyChangesToReport", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // Page.Culture is a property on the shared resource class. A change to it between two
        // factory calls changes which branch each call takes.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The invariant lookup goes through the same ResourceManager as the message, so both
            // texts come from one resource set.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyChangesToReport", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The code in the attribute and the initializer must be the same string, Client-Page-DEBAA419,
    /// for a listed code to equal a thrown one.
    /// </summary>
    [ExceptionDisplay("Client-Page-DEBAA419", "DEBAA419", "Client", "Page", "FailedToApplyEngagementActivityInformationToPanel", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyEngagementActivityInformationToPanel(Exception exception)
    {
        // Message is fixed at construction and does not change if the culture changes afterwards.
        // Only the lookup below reads the culture a second time.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyEngagementActivityInformationToPanel, exception) { ExceptionCode = "Client-Page-DEBAA419", ResourceKey = "FailedToApplyEngagementActivityInformationToPanel", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The key and the method name are identical by design, so finding a key also finds the
            // method that raises it.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyEngagementActivityInformationToPanel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// This factory follows the same six-argument attribute layout. The fifth argument is the
    /// resource key, here FailedToApplyLatestStatusToExecutionTabWithinUserInterface.
    /// </summary>
    [ExceptionDisplay("Client-Page-E3F03942", "E3F03942", "Client", "Page", "FailedToApplyLatestStatusToExecutionTabWithinUserInterface", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyLatestStatusToExecutionTabWithinUserInterface(Exception exception)
    {
        // Even for a long identifier, the property, ResourceKey and lookup key must be the same
        // character sequence.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyLatestStatusToExecutionTabWithinUserInterface, exception) { ExceptionCode = "Client-Page-E3F03942", ResourceKey = "FailedToApplyLatestStatusToExecutionTabWithinUserInterface", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // If the culture is invariant, this line is skipped and InvariantMessage keeps
            // whatever the type defaults it to.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyLatestStatusToExecutionTabWithinUserInterface", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// A short key such as FailedToApplyStatusToDefinitionTab is easy to confuse with a neighbour.
    /// Its code, Client-Page-2E5AEA4D, is what keeps it distinct.
    /// </summary>
    [ExceptionDisplay("Client-Page-2E5AEA4D", "2E5AEA4D", "Client", "Page", "FailedToApplyStatusToDefinitionTab", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyStatusToDefinitionTab(Exception exception)
    {
        // The definition-tab and execution-tab failures use separate resource entries and codes
        // even though their message properties sit side by side.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyStatusToDefinitionTab, exception) { ExceptionCode = "Client-Page-2E5AEA4D", ResourceKey = "FailedToApplyStatusToDefinitionTab", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyStatusToDefinitionTab", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// This factory and the workflows one below differ only in their strings. The canvas target,
    /// engagement activities or workflows, is carried by the code and the key alone.
    /// </summary>
    [ExceptionDisplay("Client-Page-94F82564", "94F82564", "Client", "Page", "FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas(Exception exception)
    {
        // The inner exception is the only link back to the status update that failed, because no
        // other field of the instance records it.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas, exception) { ExceptionCode = "Client-Page-94F82564", ResourceKey = "FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Workflows variant of the canvas status update. Its code, Client-Page-977B1C66, must not be
    /// reused for the engagement activities one above.
    /// </summary>
    [ExceptionDisplay("Client-Page-977B1C66", "977B1C66", "Client", "Page", "FailedToApplyStatusUpdatesToWorkflowsOnCanvas", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyStatusUpdatesToWorkflowsOnCanvas(Exception exception)
    {
        // The message property name must exist on PelneRexExceptions.Page, or this line does not
        // compile. The string keys below have no such compile-time check.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyStatusUpdatesToWorkflowsOnCanvas, exception) { ExceptionCode = "Client-Page-977B1C66", ResourceKey = "FailedToApplyStatusUpdatesToWorkflowsOnCanvas", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // A missing key here does not fail the build. It only shows up as an empty
            // InvariantMessage at run time.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyStatusUpdatesToWorkflowsOnCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Each factory builds a new instance on every call, so two failures of the same kind never
    /// share one exception object.
    /// </summary>
    [ExceptionDisplay("Client-Page-72B438AD", "72B438AD", "Client", "Page", "FailedToApplySummariesToCurrentInstance", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplySummariesToCurrentInstance(Exception exception)
    {
        // ResourceFileName Page and ResourceGroupName Client together pick the resource set, and
        // ResourceKey picks the entry within it.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplySummariesToCurrentInstance, exception) { ExceptionCode = "Client-Page-72B438AD", ResourceKey = "FailedToApplySummariesToCurrentInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplySummariesToCurrentInstance", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The key spells Pagepart as written. The property, ResourceKey and lookup string must all
    /// keep that exact casing.
    /// </summary>
    [ExceptionDisplay("Client-Page-5E6F9B4F", "5E6F9B4F", "Client", "Page", "FailedToApplyTheConfigurationFromThePagepartToTheContainer", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyTheConfigurationFromThePagepartToTheContainer(Exception exception)
    {
        // Wrapping the caught exception keeps the container failure's original type available to
        // handlers that inspect InnerException.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyTheConfigurationFromThePagepartToTheContainer, exception) { ExceptionCode = "Client-Page-5E6F9B4F", ResourceKey = "FailedToApplyTheConfigurationFromThePagepartToTheContainer", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyTheConfigurationFromThePagepartToTheContainer", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The interaction panel failure gets its own code, separate from the
    /// FailedToApplyAnyChangesMadeToDiagramForThisInteraction factory above, although both concern
    /// interactions.
    /// </summary>
    [ExceptionDisplay("Client-Page-FEDAF8D4", "FEDAF8D4", "Client", "Page", "FailedToApplyWorkflowInformationToInteractionPanel", "PagePelneRexException")]
    public static PagePelneRexException FailedToApplyWorkflowInformationToInteractionPanel(Exception exception)
    {
        // As elsewhere, the initializer sets all four identity fields before the culture check
        // reads anything from the instance.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToApplyWorkflowInformationToInteractionPanel, exception) { ExceptionCode = "Client-Page-FEDAF8D4", ResourceKey = "FailedToApplyWorkflowInformationToInteractionPanel", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyWorkflowInformationToInteractionPanel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Same pattern. The caught exception becomes the inner exception.
    /// </summary>
    [ExceptionDisplay("Client-Page-C69ACC91", "C69ACC91", "Client", "Page", "FailedToBuildBlockCollection", "PagePelneRexException")]
    public static PagePelneRexException FailedToBuildBlockCollection(Exception exception)
    {
        // The block collection failure is wrapped rather than rethrown, so callers see one coded
        // type while the cause stays reachable through InnerException.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToBuildBlockCollection, exception) { ExceptionCode = "Client-Page-C69ACC91", ResourceKey = "FailedToBuildBlockCollection", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The lookup is independent of the construction above. A missing neutral entry affects
            // only InvariantMessage, never Message.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToBuildBlockCollection", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The attribute's class-name argument, PagePelneRexException, must name the class that
    /// declares the factory, as in every entry here.
    /// </summary>
    [ExceptionDisplay("Client-Page-48181C72", "48181C72", "Client", "Page", "FailedToBuildListOfSeriesForOverviewChart", "PagePelneRexException")]
    public static PagePelneRexException FailedToBuildListOfSeriesForOverviewChart(Exception exception)
    {
        // The overview chart failure shares nothing with the other build factories apart from the
        // resource class and the metadata call.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToBuildListOfSeriesForOverviewChart, exception) { ExceptionCode = "Client-Page-48181C72", ResourceKey = "FailedToBuildListOfSeriesForOverviewChart", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToBuildListOfSeriesForOverviewChart", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The parent-plan build failure is distinct from the no-argument child-plan factory near the
    /// top, which reports a detected condition and not a caught exception.
    /// </summary>
    [ExceptionDisplay("Client-Page-75D5F565", "75D5F565", "Client", "Page", "FailedToBuildParentPlansFromCurrentChartPlans", "PagePelneRexException")]
    public static PagePelneRexException FailedToBuildParentPlansFromCurrentChartPlans(Exception exception)
    {
        // The caught exception is required here, unlike that no-argument factory, so every thrown
        // instance of this code carries a cause.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToBuildParentPlansFromCurrentChartPlans, exception) { ExceptionCode = "Client-Page-75D5F565", ResourceKey = "FailedToBuildParentPlansFromCurrentChartPlans", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToBuildParentPlansFromCurrentChartPlans", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Code Client-Page-F9F8604C is listed through the attribute without running this method, so
    /// changing only the initializer would leave that listing stale.
    /// </summary>
    [ExceptionDisplay("Client-Page-F9F8604C", "F9F8604C", "Client", "Page", "FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule", "PagePelneRexException")]
    public static PagePelneRexException FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule(Exception exception)
    {
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule, exception) { ExceptionCode = "Client-Page-F9F8604C", ResourceKey = "FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The lookup key ends in SelectionRule, matching the property read on the construction
            // line.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Same pattern. The resource key and the code must stay paired with this method.
    /// </summary>
    [ExceptionDisplay("Client-Page-D86331E8", "D86331E8", "Client", "Page", "FailedToCancelAddremoveTemplatesPanel", "PagePelneRexException")]
    public static PagePelneRexException FailedToCancelAddremoveTemplatesPanel(Exception exception)
    {
        // Cancelling and applying the Addremove templates panel use separate codes, so a log can
        // tell which action failed.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToCancelAddremoveTemplatesPanel, exception) { ExceptionCode = "Client-Page-D86331E8", ResourceKey = "FailedToCancelAddremoveTemplatesPanel", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // As with the apply variant, the Addremove spelling has to match the resource entry
            // exactly for this lookup to return text.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCancelAddremoveTemplatesPanel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// This code identifier is kept exactly as written. Callers and logs match on the full string,
    /// so it has to agree with the ExceptionCode below.
    /// </summary>
    [ExceptionDisplay("Client-Page-1790469", "1790469", "Client", "Page", "FailedToCancelCurrentDelayedSearch", "PagePelneRexException")]
    public static PagePelneRexException FailedToCancelCurrentDelayedSearch(Exception exception)
    {
        // The ExceptionCode here repeats the attribute value above verbatim, as every other
        // factory in this class does.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToCancelCurrentDelayedSearch, exception) { ExceptionCode = "Client-Page-1790469", ResourceKey = "FailedToCancelCurrentDelayedSearch", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The lookup key matches ResourceKey and the method name,
            // FailedToCancelCurrentDelayedSearch.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCancelCurrentDelayedSearch", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The returned instance carries the code exactly as written in the attribute, and matching
        // logic compares the whole string.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// The name FailedToCanceledDelayedRefresh is used as written in the attribute, the property
    /// and both key strings. Renaming it in one place alone breaks the pairing.
    /// </summary>
    [ExceptionDisplay("Client-Page-C5CA8F5C", "C5CA8F5C", "Client", "Page", "FailedToCanceledDelayedRefresh", "PagePelneRexException")]
    public static PagePelneRexException FailedToCanceledDelayedRefresh(Exception exception)
    {
        // The delayed refresh and the delayed search cancellations above are separate failures,
        // each with its own code and resource entry.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToCanceledDelayedRefresh, exception) { ExceptionCode = "Client-Page-C5CA8F5C", ResourceKey = "FailedToCanceledDelayedRefresh", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The key must be FailedToCanceledDelayedRefresh exactly, because a spelling that
            // differs from the property's returns null.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCanceledDelayedRefresh", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Same pattern. The culture check decides whether a second, invariant-language message is
    /// attached.
    /// </summary>
    [ExceptionDisplay("Client-Page-1CABFEE6", "1CABFEE6", "Client", "Page", "FailedToCheckIfAudienceSnapshotsAreCurrentlyValid", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckIfAudienceSnapshotsAreCurrentlyValid(Exception exception)
    {
        // The snapshot validity failure is wrapped so the exception raised during the check stays
        // attached to the coded error.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckIfAudienceSnapshotsAreCurrentlyValid, exception) { ExceptionCode = "Client-Page-1CABFEE6", ResourceKey = "FailedToCheckIfAudienceSnapshotsAreCurrentlyValid", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The neutral entry is read only here, in the non-invariant case, so an
            // invariant-culture run never calls GetString at all.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfAudienceSnapshotsAreCurrentlyValid", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }

    /// <summary>
    /// Same pattern. A changed code breaks any lookup that matches on the old string.
    /// </summary>
    [ExceptionDisplay("Client-Page-B644F594", "B644F594", "Client", "Page", "FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells(Exception exception)
    {
        // The resource key must match the generated property name exactly, including case, for
        // GetString to find it.
        var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells, exception) { ExceptionCode = "Client-Page-B644F594", ResourceKey = "FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
        {
            // The lookup repeats the long key verbatim. If this entry is renamed, all three
            // occurrences and the attribute's fifth argument must change together.
            result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells", System.Globalization.CultureInfo.InvariantCulture);
        }
        // This is the last factory in the file, and like the others it returns the instance from
        // AddMetadata for the caller to throw.
        return ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
    }
}
