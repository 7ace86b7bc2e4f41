/*
 * Builds exceptions for failures in the client's Page area, with one static factory per failure,
 * each wrapping the exception that was caught. Every factory runs the same sequence. It constructs
 * the exception with the Page resource message for the current resource culture and the inner
 * exception, then sets ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName. It adds
 * a culture-neutral InvariantMessage only when that culture isn't invariant, and finally returns
 * the result of AddMetadata. The ExceptionDisplay attribute above each factory repeats the code,
 * key, group and file as literals, so the attribute and the initializer must be edited together.
 * The factories return the exception instead of throwing it, which leaves throwing to the caller.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

public partial class PagePelneRexException : PelneRexException
{
    /// <summary>
    /// The attribute arguments are, in order: the full code, its suffix, the group, the resource
    /// file, the resource key and the class name. They are literals and are not read from the
    /// object. Here the full code "Client-Page-16AFDA18" is the group "Client", the file "Page" and
    /// the suffix "16AFDA18" joined by hyphens, and it must equal the ExceptionCode set below.
    /// </summary>
    [ExceptionDisplay("Client-Page-16AFDA18", "16AFDA18", "Client", "Page", "FailedToCheckWorkspaceForAnyDirtyItems", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWorkspaceForAnyDirtyItems(Exception exception)
    {
        // PelneRexExceptions.Page.FailedToCheckWorkspaceForAnyDirtyItems supplies the message text
        // in the resource class's current culture, and the caught exception is passed beside it.
        // The initializer then records where that text came from: ResourceKey names the entry,
        // while ResourceFileName and ResourceGroupName name the resource set it belongs to.
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWorkspaceForAnyDirtyItems, exception)
        {
            ExceptionCode = "Client-Page-16AFDA18",
            ResourceKey = "FailedToCheckWorkspaceForAnyDirtyItems",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // When the resource culture is the invariant one, the constructor's message already comes
        // from the invariant entry, so no second lookup is made and InvariantMessage is not
        // assigned here. Under a French UI culture, for example, the condition holds and the
        // neutral text is fetched as well.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The literal key must name the same entry as the property used in the constructor;
            // otherwise the two messages describe different failures. ResourceManager.GetString
            // returns null for a key it can't find, so a mistyped key leaves InvariantMessage null
            // rather than raising an error.
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWorkspaceForAnyDirtyItems", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs last, after every property and the optional InvariantMessage are set,
        // so whatever it attaches sees the final values. Its result is returned instead of pageException.
        return pageException.AddMetadata();
    }
    /// <summary>
    /// This factory follows the same steps as the one above; only the resource entry and the code
    /// 12602CA9 change. A new factory must copy these literals consistently: the attribute code and
    /// suffix, ExceptionCode, ResourceKey, the constructor's property and the GetString key.
    /// </summary>
    [ExceptionDisplay("Client-Page-12602CA9", "12602CA9", "Client", "Page", "FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved(Exception exception)
    {
        // The message property and ResourceKey both name
        // FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved. ResourceFileName "Page"
        // matches the Page resource class that both the message and the invariant lookup read
        // from.
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved, exception)
        {
            ExceptionCode = "Client-Page-12602CA9",
            ResourceKey = "FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        // The check uses PelneRexExceptions.Page.Culture, the same culture setting that the
        // message property reads in. That setting decides whether an invariant copy is attached.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The three "within current workspace" factories share one pattern and differ only in the
    /// workspace word of the key. They are rule here (BFDC8155), realtime decision (57B69730) and
    /// metric (BC813853). Each keeps its own code, so a logged code maps back to exactly one
    /// workspace kind.
    /// </summary>
    [ExceptionDisplay("Client-Page-BFDC8155", "BFDC8155", "Client", "Page", "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace, exception)
        {
            ExceptionCode = "Client-Page-BFDC8155",
            ResourceKey = "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// This is the realtime-decision counterpart of the dirty-item and dirty-metric factories
    /// above, with code 69927438. Callers choose the factory that matches the check that failed,
    /// because nothing here inspects the inner exception to decide.
    /// </summary>
    [ExceptionDisplay("Client-Page-69927438", "69927438", "Client", "Page", "FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved, exception)
        {
            ExceptionCode = "Client-Page-69927438",
            ResourceKey = "FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The code 57B69730 appears in both the attribute and ExceptionCode, so a search on that
    /// suffix finds this one factory.
    /// </summary>
    [ExceptionDisplay("Client-Page-57B69730", "57B69730", "Client", "Page", "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace(Exception exception)
    {
        // Both the constructor message and the invariant copy read the same entry. The constructor
        // goes through the generated property, and the branch below uses the string key.
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace, exception)
        {
            ExceptionCode = "Client-Page-57B69730",
            ResourceKey = "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// This is the metric-workspace variant. Its key differs from the rule and realtime-decision
    /// keys only in the workspace word, so an edit here must change the constructor property,
    /// ResourceKey and the GetString key together.
    /// </summary>
    [ExceptionDisplay("Client-Page-BC813853", "BC813853", "Client", "Page", "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace, exception)
        {
            ExceptionCode = "Client-Page-BC813853",
            ResourceKey = "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Wraps a failure while clearing a drag effect, with code 5BDCC2E4. The inner exception is
    /// handed to the constructor unchanged, and none of its message text is merged into the
    /// resource message here.
    /// </summary>
    [ExceptionDisplay("Client-Page-5BDCC2E4", "5BDCC2E4", "Client", "Page", "FailedToClearDragEffect", "PagePelneRexException")]
    public static PagePelneRexException FailedToClearDragEffect(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToClearDragEffect, exception)
        {
            ExceptionCode = "Client-Page-5BDCC2E4",
            ResourceKey = "FailedToClearDragEffect",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToClearDragEffect", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The key FailedToClearGridview is spelled with a lowercase v in the property, in ResourceKey
    /// and in the GetString call. GetString matches keys case-sensitively by default, so all three
    /// spellings must stay identical.
    /// </summary>
    [ExceptionDisplay("Client-Page-93A7FEE6", "93A7FEE6", "Client", "Page", "FailedToClearGridview", "PagePelneRexException")]
    public static PagePelneRexException FailedToClearGridview(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToClearGridview, exception)
        {
            ExceptionCode = "Client-Page-93A7FEE6",
            ResourceKey = "FailedToClearGridview",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToClearGridview", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Wraps a failure in cleaning up a page before it closes, with code 83C67A13. The factory
    /// doesn't touch the page itself; it only builds the exception and returns whatever AddMetadata
    /// gives back.
    /// </summary>
    [ExceptionDisplay("Client-Page-83C67A13", "83C67A13", "Client", "Page", "FailedToCleanUpPageBeforeItIsClosed", "PagePelneRexException")]
    public static PagePelneRexException FailedToCleanUpPageBeforeItIsClosed(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCleanUpPageBeforeItIsClosed, exception)
        {
            ExceptionCode = "Client-Page-83C67A13",
            ResourceKey = "FailedToCleanUpPageBeforeItIsClosed",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCleanUpPageBeforeItIsClosed", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The failure description lives entirely in the key name, and the user-facing text comes from
    /// the Page resource entry of that name. Rewording the message therefore means editing the
    /// resource, not this code.
    /// </summary>
    [ExceptionDisplay("Client-Page-8D728E7E", "8D728E7E", "Client", "Page", "FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus", "PagePelneRexException")]
    public static PagePelneRexException FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus, exception)
        {
            ExceptionCode = "Client-Page-8D728E7E",
            ResourceKey = "FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Its suffix BA8E80B is seven characters long. The attribute and ExceptionCode both carry it
    /// exactly as written, and any lookup by code has to use that same string.
    /// </summary>
    [ExceptionDisplay("Client-Page-BA8E80B", "BA8E80B", "Client", "Page", "FailedToConvertCriteriaListToSelectionRule", "PagePelneRexException")]
    public static PagePelneRexException FailedToConvertCriteriaListToSelectionRule(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToConvertCriteriaListToSelectionRule, exception)
        {
            ExceptionCode = "Client-Page-BA8E80B",
            ResourceKey = "FailedToConvertCriteriaListToSelectionRule",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToConvertCriteriaListToSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Code 73D2BA64 covers a failure creating a new cell list. The entry name appears three times
    /// below and once in the attribute.
    /// </summary>
    [ExceptionDisplay("Client-Page-73D2BA64", "73D2BA64", "Client", "Page", "FailedToCreateNewCellList", "PagePelneRexException")]
    public static PagePelneRexException FailedToCreateNewCellList(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCreateNewCellList, exception)
        {
            ExceptionCode = "Client-Page-73D2BA64",
            ResourceKey = "FailedToCreateNewCellList",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateNewCellList", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The suffix A482FF7 is also seven characters long and is stored verbatim in both places, like
    /// BA8E80B above.
    /// </summary>
    [ExceptionDisplay("Client-Page-A482FF7", "A482FF7", "Client", "Page", "FailedToCreateMessageListDesignerPage", "PagePelneRexException")]
    public static PagePelneRexException FailedToCreateMessageListDesignerPage(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCreateMessageListDesignerPage, exception)
        {
            ExceptionCode = "Client-Page-A482FF7",
            ResourceKey = "FailedToCreateMessageListDesignerPage",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateMessageListDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// From here through FailedToCreateRuleDesignerPage, each creation failure gets its own
    /// resource entry and code. The code 57254060 belongs to creating a new engagement whiteboard.
    /// </summary>
    [ExceptionDisplay("Client-Page-57254060", "57254060", "Client", "Page", "FailedToCreateNewEngagementWhiteboard", "PagePelneRexException")]
    public static PagePelneRexException FailedToCreateNewEngagementWhiteboard(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCreateNewEngagementWhiteboard, exception)
        {
            ExceptionCode = "Client-Page-57254060",
            ResourceKey = "FailedToCreateNewEngagementWhiteboard",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateNewEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// FailedToCreateNewItem (4A367FD5) and FailedToCreateTheNewItem (E3DF8342) below are separate
    /// resource entries with separate codes. The message and code a caller gets depend on which of
    /// the two factories it names.
    /// </summary>
    [ExceptionDisplay("Client-Page-4A367FD5", "4A367FD5", "Client", "Page", "FailedToCreateNewItem", "PagePelneRexException")]
    public static PagePelneRexException FailedToCreateNewItem(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCreateNewItem, exception)
        {
            ExceptionCode = "Client-Page-4A367FD5",
            ResourceKey = "FailedToCreateNewItem",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateNewItem", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// This GetString key includes "The", matching its own property. Using the key of the factory
    /// above would pair this exception's code and message with the other entry's invariant text.
    /// </summary>
    [ExceptionDisplay("Client-Page-E3DF8342", "E3DF8342", "Client", "Page", "FailedToCreateTheNewItem", "PagePelneRexException")]
    public static PagePelneRexException FailedToCreateTheNewItem(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCreateTheNewItem, exception)
        {
            ExceptionCode = "Client-Page-E3DF8342",
            ResourceKey = "FailedToCreateTheNewItem",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateTheNewItem", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Code 3008C276 covers creating a new wiki page. Its resource file and group are the same
    /// "Page" and "Client" as every other factory in the class.
    /// </summary>
    [ExceptionDisplay("Client-Page-3008C276", "3008C276", "Client", "Page", "FailedToCreateTheNewWikiPage", "PagePelneRexException")]
    public static PagePelneRexException FailedToCreateTheNewWikiPage(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCreateTheNewWikiPage, exception)
        {
            ExceptionCode = "Client-Page-3008C276",
            ResourceKey = "FailedToCreateTheNewWikiPage",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateTheNewWikiPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Code B82D0827 covers building a new rule from a supplied attribute. The factory itself
    /// receives only the caught exception, not the attribute.
    /// </summary>
    [ExceptionDisplay("Client-Page-B82D0827", "B82D0827", "Client", "Page", "FailedToCreateNewRuleFromAttributeProvided", "PagePelneRexException")]
    public static PagePelneRexException FailedToCreateNewRuleFromAttributeProvided(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCreateNewRuleFromAttributeProvided, exception)
        {
            ExceptionCode = "Client-Page-B82D0827",
            ResourceKey = "FailedToCreateNewRuleFromAttributeProvided",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateNewRuleFromAttributeProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Code A009538A covers creating the rule designer page, the last of the creation failures in
    /// this run.
    /// </summary>
    [ExceptionDisplay("Client-Page-A009538A", "A009538A", "Client", "Page", "FailedToCreateRuleDesignerPage", "PagePelneRexException")]
    public static PagePelneRexException FailedToCreateRuleDesignerPage(Exception exception)
    {
        // As with every factory here, the inner exception is the method's only input, and the
        // code, key, file and group are fixed literals. Two calls therefore differ only in the
        // wrapped exception and in the resource culture in force at the time.
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCreateRuleDesignerPage, exception)
        {
            ExceptionCode = "Client-Page-A009538A",
            ResourceKey = "FailedToCreateRuleDesignerPage",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateRuleDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Code 1FE9A318 covers the check across all open configuration pages. The earlier
    /// FailedToCheckWorkspace factories cover checks within a single workspace.
    /// </summary>
    [ExceptionDisplay("Client-Page-1FE9A318", "1FE9A318", "Client", "Page", "FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved", "PagePelneRexException")]
    public static PagePelneRexException FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved, exception)
        {
            ExceptionCode = "Client-Page-1FE9A318",
            ResourceKey = "FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The general association check uses code B5049356. The engagement-activity variant that
    /// follows has its own entry and code, 69296AE1.
    /// </summary>
    [ExceptionDisplay("Client-Page-B5049356", "B5049356", "Client", "Page", "FailedToDetermineIfAssociationIsValidAtRuntime", "PagePelneRexException")]
    public static PagePelneRexException FailedToDetermineIfAssociationIsValidAtRuntime(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineIfAssociationIsValidAtRuntime, exception)
        {
            ExceptionCode = "Client-Page-B5049356",
            ResourceKey = "FailedToDetermineIfAssociationIsValidAtRuntime",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfAssociationIsValidAtRuntime", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The key includes "Activitys" exactly as spelled in the property and the GetString call.
    /// Resource lookup depends on that exact string.
    /// </summary>
    [ExceptionDisplay("Client-Page-69296AE1", "69296AE1", "Client", "Page", "FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime", "PagePelneRexException")]
    public static PagePelneRexException FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime, exception)
        {
            ExceptionCode = "Client-Page-69296AE1",
            ResourceKey = "FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// This factory (A2A8AD0E) and the next one (F72A710C) differ in key only by the two uses of
    /// "The". Each has a distinct code and resource entry, so they aren't interchangeable.
    /// </summary>
    [ExceptionDisplay("Client-Page-A2A8AD0E", "A2A8AD0E", "Client", "Page", "FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem, exception)
        {
            ExceptionCode = "Client-Page-A2A8AD0E",
            ResourceKey = "FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// Its GetString key omits "The", matching its own property rather than the one in the factory
    /// above.
    /// </summary>
    [ExceptionDisplay("Client-Page-F72A710C", "F72A710C", "Client", "Page", "FailedToCheckWhetherInteractionDesignerPageContainsStorageItem", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWhetherInteractionDesignerPageContainsStorageItem(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWhetherInteractionDesignerPageContainsStorageItem, exception)
        {
            ExceptionCode = "Client-Page-F72A710C",
            ResourceKey = "FailedToCheckWhetherInteractionDesignerPageContainsStorageItem",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherInteractionDesignerPageContainsStorageItem", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The engagement group designer counterpart of the two interaction designer checks above, with
    /// code 6E25CC9A.
    /// </summary>
    [ExceptionDisplay("Client-Page-6E25CC9A", "6E25CC9A", "Client", "Page", "FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem", "PagePelneRexException")]
    public static PagePelneRexException FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem, exception)
        {
            ExceptionCode = "Client-Page-6E25CC9A",
            ResourceKey = "FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
    /// <summary>
    /// The last factory, code 1B1B6937, covers the general check of whether a storage item is
    /// contained within this page. It sits alongside the interaction and engagement group designer
    /// variants above.
    /// </summary>
    [ExceptionDisplay("Client-Page-1B1B6937", "1B1B6937", "Client", "Page", "FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage", "PagePelneRexException")]
    public static PagePelneRexException FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage(Exception exception)
    {
        var pageException = new PagePelneRexException(PelneRexExceptions.Page.FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage, exception)
        {
            ExceptionCode = "Client-Page-1B1B6937",
            ResourceKey = "FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage",
            ResourceFileName = "Page",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
        {
            pageException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return pageException.AddMetadata();
    }
}
