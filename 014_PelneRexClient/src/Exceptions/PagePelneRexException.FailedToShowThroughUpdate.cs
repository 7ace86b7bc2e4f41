/*
 * Provides static factory methods, one per page-level failure, that each build a
 * PagePelneRexException rather than throw it. Each factory reads its message from the Page
 * resource class and stores a code of the form "Client-Page-" plus a hex suffix, the resource key,
 * file name "Page" and group "Client". When the resource class culture is not the invariant UI
 * culture, it also stores a culture-neutral copy of the message. It then passes the object through
 * AddMetadata and returns the result. The factories share no state beyond the static resource
 * class, and only the inner-plan factory takes a format argument.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

public partial class PagePelneRexException : PelneRexException
{
    /// <summary>Client-Page-5214FFF1: Failed to show the contact rule configuration window.</summary>
    [ExceptionDisplayAttribute("Client-Page-5214FFF1", "5214FFF1", "Client", "Page", "FailedToShowContactRuleConfigurationWindow", "PagePelneRexException")]
    public static PagePelneRexException FailedToShowContactRuleConfigurationWindow(Exception? exception)
    {
        // ExceptionCode is assembled from group, file and hex suffix, so "Client" + "Page" +
        // "5214FFF1" gives "Client-Page-5214FFF1", the same string as the first attribute argument
        // and the summary. The exception parameter is nullable, so a failure with no underlying
        // cause can still be reported.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToShowContactRuleConfigurationWindow, exception)
        {
            ExceptionCode = "Client-Page-5214FFF1",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToShowContactRuleConfigurationWindow),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The test reads the Culture of the resource class, not the thread's UI culture. A second,
        // culture-neutral message is made only when that culture is not invariant; otherwise
        // InvariantMessage is not assigned here.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // GetString with InvariantCulture reads the neutral entry under the same key that
            // ResourceKey records. With a non-invariant culture, the constructor gets the
            // translated text and InvariantMessage gets the neutral text for the same failure.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToShowContactRuleConfigurationWindow), System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs last, after the initializer and the optional invariant message, so it
        // receives the fully populated object. Its result is what the caller gets and may throw.
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-55FF2FA4: Failed to show create new item dialog.</summary>
    [ExceptionDisplayAttribute("Client-Page-55FF2FA4", "55FF2FA4", "Client", "Page", "FailedToShowCreateNewItemDialog", "PagePelneRexException")]
    public static PagePelneRexException FailedToShowCreateNewItemDialog(Exception? exception)
    {
        // The suffix 55FF2FA4 in ExceptionCode must match the second attribute argument by hand,
        // because nothing in this method derives one from the other.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToShowCreateNewItemDialog, exception)
        {
            ExceptionCode = "Client-Page-55FF2FA4",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToShowCreateNewItemDialog),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // This is the same culture test as in every factory here, so a neutral copy exists exactly
        // when the localized text may differ from it.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // nameof ties this lookup key and ResourceKey to the resource property, so renaming
            // the property changes both together.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToShowCreateNewItemDialog), System.Globalization.CultureInfo.InvariantCulture);
        }
        // The type argument is this class, consistent with the factory's declared return type.
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-C362E919: Failed to show create new report dialog.</summary>
    [ExceptionDisplayAttribute("Client-Page-C362E919", "C362E919", "Client", "Page", "FailedToShowCreateNewReportDialog", "PagePelneRexException")]
    public static PagePelneRexException FailedToShowCreateNewReportDialog(Exception? exception)
    {
        // ResourceFileName "Page" and ResourceGroupName "Client" are the same literals in every
        // factory of this class, and they mirror the third and fourth attribute arguments.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToShowCreateNewReportDialog, exception)
        {
            ExceptionCode = "Client-Page-C362E919",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToShowCreateNewReportDialog),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // Skipping this branch under an invariant culture avoids reading the same neutral text
        // twice.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // If the neutral resource lacks this key, GetString returns null and InvariantMessage
            // is set to null.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToShowCreateNewReportDialog), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-EDE3343B: Failed to show selection rule export popup.</summary>
    [ExceptionDisplayAttribute("Client-Page-EDE3343B", "EDE3343B", "Client", "Page", "FailedToShowSelectionRuleExportPopup", "PagePelneRexException")]
    public static PagePelneRexException FailedToShowSelectionRuleExportPopup(Exception? exception)
    {
        // Code "Client-Page-EDE3343B": group "Client", file "Page", suffix "EDE3343B", matching
        // the attribute's first four string arguments.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToShowSelectionRuleExportPopup, exception)
        {
            ExceptionCode = "Client-Page-EDE3343B",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToShowSelectionRuleExportPopup),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The neutral copy gives the same failure one fixed wording, whichever culture the
        // resource class uses.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // Lookup key and ResourceKey both come from nameof of
            // FailedToShowSelectionRuleExportPopup, so they name the same resource entry.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToShowSelectionRuleExportPopup), System.Globalization.CultureInfo.InvariantCulture);
        }
        // The returned object is not thrown here; the call site decides.
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-9FFB8FA2: Failed to start background status updates for this data project.</summary>
    [ExceptionDisplayAttribute("Client-Page-9FFB8FA2", "9FFB8FA2", "Client", "Page", "FailedToStartBackgroundStatusUpdatesForThisDataProject", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartBackgroundStatusUpdatesForThisDataProject(Exception? exception)
    {
        // The nullable exception becomes the inner cause passed to the constructor alongside the
        // localized text for the data project status-update failure.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisDataProject, exception)
        {
            ExceptionCode = "Client-Page-9FFB8FA2",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisDataProject),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // With an invariant resource culture, only the constructor message is set from the
        // resources.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The neutral lookup repeats the key used for the localized property, so both messages
            // stay paired.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisDataProject), System.Globalization.CultureInfo.InvariantCulture);
        }
        // Metadata is added only after InvariantMessage may have been set, so that step runs last
        // in every branch.
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-68AD154A: Failed to start background status updates for this instance.</summary>
    [ExceptionDisplayAttribute("Client-Page-68AD154A", "68AD154A", "Client", "Page", "FailedToStartBackgroundStatusUpdatesForThisInstance", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartBackgroundStatusUpdatesForThisInstance(Exception? exception)
    {
        // This factory differs from the data project and interaction variants only in its resource
        // key and suffix 68AD154A; the construction steps are identical.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInstance, exception)
        {
            ExceptionCode = "Client-Page-68AD154A",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInstance),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The culture check is repeated per call, so changing the resource class culture at run
        // time affects later factories immediately.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The neutral text is fetched fresh on each call and is not cached by this method.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInstance), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-9DA01DF: Failed to start background status updates for this interaction.</summary>
    [ExceptionDisplayAttribute("Client-Page-9DA01DF", "9DA01DF", "Client", "Page", "FailedToStartBackgroundStatusUpdatesForThisInteraction", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartBackgroundStatusUpdatesForThisInteraction(Exception? exception)
    {
        // The suffix "9DA01DF" has seven characters and is stored as written, without padding, in
        // both ExceptionCode and the attribute.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInteraction, exception)
        {
            ExceptionCode = "Client-Page-9DA01DF",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInteraction),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The neutral copy is produced under the same condition as for the sibling start and stop
        // factories.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The key passed here equals ResourceKey, so the stored metadata and the neutral
            // message refer to one entry.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInteraction), System.Globalization.CultureInfo.InvariantCulture);
        }
        // Each call builds and returns a new instance; no instance is shared between callers.
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-CBE281CC: Failed to start delayed preview.</summary>
    [ExceptionDisplayAttribute("Client-Page-CBE281CC", "CBE281CC", "Client", "Page", "FailedToStartDelayedPreview", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartDelayedPreview(Exception? exception)
    {
        // FailedToStartDelayedPreview and FailedToStartTheDelayedPreview are separate factories
        // with separate keys and codes, CBE281CC and E4D3CF97, so callers choose the code by
        // choosing the method.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartDelayedPreview, exception)
        {
            ExceptionCode = "Client-Page-CBE281CC",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartDelayedPreview),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // When this condition is false, InvariantMessage is not assigned by this method.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The invariant lookup does not format anything, since this message takes no
            // arguments.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartDelayedPreview), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-4A37D2E9: Failed to start delayed refresh.</summary>
    [ExceptionDisplayAttribute("Client-Page-4A37D2E9", "4A37D2E9", "Client", "Page", "FailedToStartDelayedRefresh", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartDelayedRefresh(Exception? exception)
    {
        // The localized text comes from the property FailedToStartDelayedRefresh, and the code
        // suffix is 4A37D2E9.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartDelayedRefresh, exception)
        {
            ExceptionCode = "Client-Page-4A37D2E9",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartDelayedRefresh),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The resource class culture decides whether the extra neutral lookup happens.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // GetString is given CultureInfo.InvariantCulture explicitly, so the current thread
            // culture does not affect which entry is read.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartDelayedRefresh), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-9A58EAB3: Failed to start delayed seaerch.</summary>
    [ExceptionDisplayAttribute("Client-Page-9A58EAB3", "9A58EAB3", "Client", "Page", "FailedToStartDelayedSeaerch", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartDelayedSeaerch(Exception? exception)
    {
        // Key, property and method all use the spelling FailedToStartDelayedSeaerch, and nameof
        // keeps the stored ResourceKey equal to that spelling.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartDelayedSeaerch, exception)
        {
            ExceptionCode = "Client-Page-9A58EAB3",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartDelayedSeaerch),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The lookup must use the same spelling as the property; nameof guarantees this at
            // compile time.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartDelayedSeaerch), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-6149B0F5: Failed to start loading company information.</summary>
    [ExceptionDisplayAttribute("Client-Page-6149B0F5", "6149B0F5", "Client", "Page", "FailedToStartLoadingCompanyInformation", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartLoadingCompanyInformation(Exception? exception)
    {
        // This is a plain-message factory: the resource text is passed to the constructor
        // unchanged, with no formatting step.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartLoadingCompanyInformation, exception)
        {
            ExceptionCode = "Client-Page-6149B0F5",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartLoadingCompanyInformation),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // A neutral copy is added only outside the invariant culture.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartLoadingCompanyInformation), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-C6D3F1B1: Failed to start loading inner plan for view model with static id {0}.</summary>
    [ExceptionDisplayAttribute("Client-Page-C6D3F1B1", "C6D3F1B1", "Client", "Page", "FailedToStartLoadingInnerPlanForViewModelWithStaticId", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartLoadingInnerPlanForViewModelWithStaticId(Exception? exception, object arg0)
    {
        // This is the only factory here that formats its message. string.Format fills {0} with
        // arg0, so arg0 = 17 gives "Failed to start loading inner plan for view model with static
        // id 17.", and a null arg0 fills {0} with an empty string.
        var outcome = new PagePelneRexException(string.Format(PelneRexExceptions.Page.FailedToStartLoadingInnerPlanForViewModelWithStaticId, arg0), exception)
        {
            ExceptionCode = "Client-Page-C6D3F1B1",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartLoadingInnerPlanForViewModelWithStaticId),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The neutral message is formatted separately, because the invariant template is a
        // different string from the localized one.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The same arg0 is inserted into the neutral template. Because no format provider is
            // passed, string.Format formats arg0 with the current culture in both calls. GetString
            // must return a non-null template here, or string.Format throws ArgumentNullException.
            outcome.InvariantMessage = string.Format(PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartLoadingInnerPlanForViewModelWithStaticId), System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // AddMetadata runs after both formatted messages are set, so the final object carries the
        // filled-in text rather than the raw template.
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-99ABC3BB: Failed to start refreshing analysis panel results for page number provided.</summary>
    [ExceptionDisplayAttribute("Client-Page-99ABC3BB", "99ABC3BB", "Client", "Page", "FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided(Exception? exception)
    {
        // Although the resource name mentions a page number, this factory takes no argument, and
        // its text is passed through unformatted.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided, exception)
        {
            ExceptionCode = "Client-Page-99ABC3BB",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // Only a non-invariant resource culture triggers the neutral copy.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-603FEB18: Failed to start the background initialization of the dashboard viewer page.</summary>
    [ExceptionDisplayAttribute("Client-Page-603FEB18", "603FEB18", "Client", "Page", "FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage(Exception? exception)
    {
        // The suffix 603FEB18 identifies the dashboard viewer initialization failure and is stored
        // as the ExceptionCode tail.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage, exception)
        {
            ExceptionCode = "Client-Page-603FEB18",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // Under an invariant culture, this factory sets only the constructor message and the
        // initializer properties.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage), System.Globalization.CultureInfo.InvariantCulture);
        }
        // The returned instance is fully built; callers need no further setup before throwing it.
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-E4D3CF97: Failed to start the delayed preview.</summary>
    [ExceptionDisplayAttribute("Client-Page-E4D3CF97", "E4D3CF97", "Client", "Page", "FailedToStartTheDelayedPreview", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartTheDelayedPreview(Exception? exception)
    {
        // This factory uses its own key and code, E4D3CF97, separate from the similarly named
        // delayed-preview factory above.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartTheDelayedPreview, exception)
        {
            ExceptionCode = "Client-Page-E4D3CF97",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartTheDelayedPreview),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The same culture test decides whether a neutral copy is stored.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartTheDelayedPreview), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-EE2BF97E: Failed to start updating list of external subscription group summaries.</summary>
    [ExceptionDisplayAttribute("Client-Page-EE2BF97E", "EE2BF97E", "Client", "Page", "FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries", "PagePelneRexException")]
    public static PagePelneRexException FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries(Exception? exception)
    {
        // The suffix EE2BF97E goes into ExceptionCode; the key comes from the property named for
        // the subscription group summaries failure.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries, exception)
        {
            ExceptionCode = "Client-Page-EE2BF97E",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The neutral lookup happens only outside the invariant UI culture.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // Key equality with ResourceKey holds through nameof.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-863B1F2E: Failed to stop background status updates for this data project.</summary>
    [ExceptionDisplayAttribute("Client-Page-863B1F2E", "863B1F2E", "Client", "Page", "FailedToStopBackgroundStatusUpdatesForThisDataProject", "PagePelneRexException")]
    public static PagePelneRexException FailedToStopBackgroundStatusUpdatesForThisDataProject(Exception? exception)
    {
        // This stop factory mirrors the start factory for data projects, but uses its own code,
        // 863B1F2E, and its own key, so the two are told apart by code.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisDataProject, exception)
        {
            ExceptionCode = "Client-Page-863B1F2E",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisDataProject),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The branch condition is the same for start and stop factories.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisDataProject), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-6D6F20E: Failed to stop background status updates for this instance.</summary>
    [ExceptionDisplayAttribute("Client-Page-6D6F20E", "6D6F20E", "Client", "Page", "FailedToStopBackgroundStatusUpdatesForThisInstance", "PagePelneRexException")]
    public static PagePelneRexException FailedToStopBackgroundStatusUpdatesForThisInstance(Exception? exception)
    {
        // The suffix "6D6F20E" is seven characters long and is kept exactly as written in the code
        // and the attribute.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInstance, exception)
        {
            ExceptionCode = "Client-Page-6D6F20E",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInstance),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The neutral copy is added only when the resource culture is not invariant.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInstance), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-1E2FD03B: Failed to stop background status updates for this interaction.</summary>
    [ExceptionDisplayAttribute("Client-Page-1E2FD03B", "1E2FD03B", "Client", "Page", "FailedToStopBackgroundStatusUpdatesForThisInteraction", "PagePelneRexException")]
    public static PagePelneRexException FailedToStopBackgroundStatusUpdatesForThisInteraction(Exception? exception)
    {
        // The stop-for-interaction code 1E2FD03B differs from the start-for-interaction code
        // 9DA01DF, so logs separate the two operations.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInteraction, exception)
        {
            ExceptionCode = "Client-Page-1E2FD03B",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInteraction),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // This branch follows the same rule as every other factory here.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInteraction), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-294C57B3: Failed to update annotations on overview chart.</summary>
    [ExceptionDisplayAttribute("Client-Page-294C57B3", "294C57B3", "Client", "Page", "FailedToUpdateAnnotationsOnOverviewChart", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateAnnotationsOnOverviewChart(Exception? exception)
    {
        // The chart annotation failure uses code suffix 294C57B3 and a plain, unformatted resource
        // message.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateAnnotationsOnOverviewChart, exception)
        {
            ExceptionCode = "Client-Page-294C57B3",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToUpdateAnnotationsOnOverviewChart),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // Under a non-invariant culture, a neutral message is added.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToUpdateAnnotationsOnOverviewChart), System.Globalization.CultureInfo.InvariantCulture);
        }
        // Metadata is attached last, as in every other factory of this class.
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-DDA46A3C: Failed to update chart plans using current working plan views.</summary>
    [ExceptionDisplayAttribute("Client-Page-DDA46A3C", "DDA46A3C", "Client", "Page", "FailedToUpdateChartPlansUsingCurrentWorkingPlanViews", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateChartPlansUsingCurrentWorkingPlanViews(Exception? exception)
    {
        // The code suffix DDA46A3C belongs to the chart-plan update failure; the message comes
        // from the matching resource property.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateChartPlansUsingCurrentWorkingPlanViews, exception)
        {
            ExceptionCode = "Client-Page-DDA46A3C",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToUpdateChartPlansUsingCurrentWorkingPlanViews),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The neutral copy depends only on the resource class culture.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToUpdateChartPlansUsingCurrentWorkingPlanViews), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-3C43E2FE: Failed to update charts.</summary>
    [ExceptionDisplayAttribute("Client-Page-3C43E2FE", "3C43E2FE", "Client", "Page", "FailedToUpdateCharts", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateCharts(Exception? exception)
    {
        // The suffix 3C43E2FE identifies the general chart update failure, which is separate from
        // the annotation and chart-plan codes.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateCharts, exception)
        {
            ExceptionCode = "Client-Page-3C43E2FE",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToUpdateCharts),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The same culture condition guards the neutral message.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToUpdateCharts), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-B430B5FB: Failed to update designer using current audience.</summary>
    [ExceptionDisplayAttribute("Client-Page-B430B5FB", "B430B5FB", "Client", "Page", "FailedToUpdateDesignerUsingCurrentAudience", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateDesignerUsingCurrentAudience(Exception? exception)
    {
        // The three designer-update factories, for audience, engagement group and interaction,
        // differ only in key and code; this one uses B430B5FB.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentAudience, exception)
        {
            ExceptionCode = "Client-Page-B430B5FB",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentAudience),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // A neutral copy is stored only outside the invariant culture.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentAudience), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-2021CA65: Failed to update designer using current engagement group.</summary>
    [ExceptionDisplayAttribute("Client-Page-2021CA65", "2021CA65", "Client", "Page", "FailedToUpdateDesignerUsingCurrentEngagementGroup", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateDesignerUsingCurrentEngagementGroup(Exception? exception)
    {
        // Engagement group variant, code 2021CA65, built in the same steps as the audience
        // variant.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentEngagementGroup, exception)
        {
            ExceptionCode = "Client-Page-2021CA65",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentEngagementGroup),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The culture check follows the same rule as in its sibling factories.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentEngagementGroup), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-89FED0C9: Failed to update designer using current interaction.</summary>
    [ExceptionDisplayAttribute("Client-Page-89FED0C9", "89FED0C9", "Client", "Page", "FailedToUpdateDesignerUsingCurrentInteraction", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateDesignerUsingCurrentInteraction(Exception? exception)
    {
        // Interaction variant of the designer-update failure, code 89FED0C9.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentInteraction, exception)
        {
            ExceptionCode = "Client-Page-89FED0C9",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentInteraction),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // Under an invariant culture, this branch is skipped.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentInteraction), System.Globalization.CultureInfo.InvariantCulture);
        }
        return outcome.AddMetadata<PagePelneRexException>();
    }

    /// <summary>Client-Page-B58CE2BA: Failed to update interaction and workflow details for selected interactions.</summary>
    [ExceptionDisplayAttribute("Client-Page-B58CE2BA", "B58CE2BA", "Client", "Page", "FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions(Exception? exception)
    {
        // The suffix B58CE2BA belongs to the failure to update interaction and workflow details;
        // its message takes no arguments.
        var outcome = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions, exception)
        {
            ExceptionCode = "Client-Page-B58CE2BA",
            ResourceKey = nameof(PelneRexExceptions.Page.FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions),
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The neutral message is added only for a non-invariant resource culture.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The key matches ResourceKey through nameof, keeping both messages tied to one entry.
            outcome.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(PelneRexExceptions.Page.FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions), System.Globalization.CultureInfo.InvariantCulture);
        }
        // The fully built exception is returned; this method neither throws nor logs it.
        return outcome.AddMetadata<PagePelneRexException>();
    }
}
