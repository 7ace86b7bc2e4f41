/*
 * Turns a caught exception into a PageUserException for one named client page failure, with one
 * public static factory per resource key, ordered alphabetically by key. Every factory runs the
 * same steps. It builds the exception from the UserExceptions.Page message value and the caught
 * exception, then stamps a fixed code plus the key, file and group that locate that message. It
 * adds the invariant-culture text when the resource culture is not judged invariant, then returns
 * whatever AddMetadata yields. The ExceptionDisplay attribute on each factory repeats the code,
 * key and grouping, so attribute and initializer must be edited together; no state is shared
 * between calls.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

public partial class PageUserException : UserException
{
    /// <summary>
    /// Attribute arguments are, in order: full code, code suffix, group, file, key and owning type.
    /// The full code is group, file and suffix joined by hyphens, so "Client" + "-" + "Page" + "-"
    /// + "CFDE04B7" gives "Client-Page-CFDE04B7".
    /// </summary>
    [ExceptionDisplay("Client-Page-CFDE04B7", "CFDE04B7", "Client", "Page", nameof(UserExceptions.Page.FailedToCallUpPopupToEditSelectedSystemTask), nameof(PageUserException))]
    public static PageUserException FailedToCallUpPopupToEditSelectedSystemTask(Exception exception)
    {
        // The constructor receives the message value and the caught exception first, and the
        // initializer assigns the four properties only afterwards. Anything the constructor does
        // therefore runs before ExceptionCode or ResourceKey hold their values.
        var ex = new PageUserException(UserExceptions.Page.FailedToCallUpPopupToEditSelectedSystemTask, exception)
        {
            ExceptionCode = "Client-Page-CFDE04B7",
            ResourceKey = nameof(UserExceptions.Page.FailedToCallUpPopupToEditSelectedSystemTask),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // The second lookup runs only when IsInvariantUICulture returns false for
        // UserExceptions.Page.Culture. It reuses the same nameof string as ResourceKey, so both
        // texts come from one resource entry.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCallUpPopupToEditSelectedSystemTask), System.Globalization.CultureInfo.InvariantCulture);
        // AddMetadata is called after every property, including any InvariantMessage, is set, and
        // its return value rather than ex itself goes back to the caller.
        return ex.AddMetadata();
    }

    /// <summary>
    /// nameof is evaluated at compile time to "FailedToCancelCreatingNewDimension". Renaming that
    /// resource member therefore changes the attribute key, ResourceKey and the lookup key
    /// together, while the hexadecimal code strings stay exactly as written.
    /// </summary>
    [ExceptionDisplay("Client-Page-D69988CF", "D69988CF", "Client", "Page", nameof(UserExceptions.Page.FailedToCancelCreatingNewDimension), nameof(PageUserException))]
    public static PageUserException FailedToCancelCreatingNewDimension(Exception exception)
    {
        // ResourceFileName "Page" and ResourceGroupName "Client" are also the third and fourth
        // attribute arguments and the middle of "Client-Page-D69988CF"; a change to one needs the
        // same change in all three places.
        var ex = new PageUserException(UserExceptions.Page.FailedToCancelCreatingNewDimension, exception)
        {
            ExceptionCode = "Client-Page-D69988CF",
            ResourceKey = nameof(UserExceptions.Page.FailedToCancelCreatingNewDimension),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // When the culture counts as invariant, this block is skipped and InvariantMessage keeps
        // whatever value the constructor left in it.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCancelCreatingNewDimension), System.Globalization.CultureInfo.InvariantCulture);
        // Because the declared return type is PageUserException, AddMetadata must hand back
        // something assignable to that type for this line to compile.
        return ex.AddMetadata();
    }

    /// <summary>
    /// The last attribute argument, nameof(PageUserException), is the literal "PageUserException",
    /// naming the type that owns this factory; the key argument resolves to
    /// "FailedToCancelCurrentFileUpload".
    /// </summary>
    [ExceptionDisplay("Client-Page-1BDF9A32", "1BDF9A32", "Client", "Page", nameof(UserExceptions.Page.FailedToCancelCurrentFileUpload), nameof(PageUserException))]
    public static PageUserException FailedToCancelCurrentFileUpload(Exception exception)
    {
        // The exception parameter is forwarded to the constructor as-is; this factory neither
        // inspects nor wraps it before construction.
        var ex = new PageUserException(UserExceptions.Page.FailedToCancelCurrentFileUpload, exception)
        {
            ExceptionCode = "Client-Page-1BDF9A32",
            ResourceKey = nameof(UserExceptions.Page.FailedToCancelCurrentFileUpload),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // Passing CultureInfo.InvariantCulture asks the resource lookup for the culture-neutral
        // form of "FailedToCancelCurrentFileUpload". InvariantMessage then holds that text beside
        // the message chosen under the resource class's current culture.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCancelCurrentFileUpload), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Worked code: suffix "67B1B06C" with group "Client" and file "Page" yields
    /// "Client-Page-67B1B06C", which must equal both the attribute's first argument and
    /// ExceptionCode below.
    /// </summary>
    [ExceptionDisplay("Client-Page-67B1B06C", "67B1B06C", "Client", "Page", nameof(UserExceptions.Page.FailedToCascadeAllPanels), nameof(PageUserException))]
    public static PageUserException FailedToCascadeAllPanels(Exception exception)
    {
        // The first constructor argument reads UserExceptions.Page.FailedToCascadeAllPanels as a
        // value. ResourceKey applies nameof to the same member, so it records the member's name,
        // not its text.
        var ex = new PageUserException(UserExceptions.Page.FailedToCascadeAllPanels, exception)
        {
            ExceptionCode = "Client-Page-67B1B06C",
            ResourceKey = nameof(UserExceptions.Page.FailedToCascadeAllPanels),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // The value tested is UserExceptions.Page.Culture, not the thread's culture directly;
        // deciding what counts as invariant is left to IsInvariantUICulture.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCascadeAllPanels), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Code "Client-Page-65062F60" appears twice, in the attribute and in ExceptionCode, and the
    /// second attribute argument "65062F60" is its suffix alone; all three must agree.
    /// </summary>
    [ExceptionDisplay("Client-Page-65062F60", "65062F60", "Client", "Page", nameof(UserExceptions.Page.FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible), nameof(PageUserException))]
    public static PageUserException FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible(Exception exception)
    {
        // The key is long, but ResourceKey stores it in full through nameof, so a lookup by this
        // key needs no shortening or mapping.
        var ex = new PageUserException(UserExceptions.Page.FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible, exception)
        {
            ExceptionCode = "Client-Page-65062F60",
            ResourceKey = nameof(UserExceptions.Page.FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // GetString is called with the same long key that ResourceKey holds. Editing only one of
        // the two nameof expressions would make them point at different entries.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToChangeCurrentCalendarViewToMakeCurrentPlanOrInteractionVisible), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// ExceptionDisplay attaches metadata to the method itself, so the code "Client-Page-FF3EB1B8"
    /// can be read from the method without calling it, while ExceptionCode carries it on each built
    /// instance.
    /// </summary>
    [ExceptionDisplay("Client-Page-FF3EB1B8", "FF3EB1B8", "Client", "Page", nameof(UserExceptions.Page.FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval), nameof(PageUserException))]
    public static PageUserException FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval(Exception exception)
    {
        // ResourceGroupName is assigned last in the initializer. Order does not matter here, since
        // these are independent constant assignments made before AddMetadata runs.
        var ex = new PageUserException(UserExceptions.Page.FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval, exception)
        {
            ExceptionCode = "Client-Page-FF3EB1B8",
            ResourceKey = nameof(UserExceptions.Page.FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCheckColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval), System.Globalization.CultureInfo.InvariantCulture);
        // The instance returned is the one from AddMetadata; callers should use this result rather
        // than assume ex is returned unchanged.
        return ex.AddMetadata();
    }

    /// <summary>
    /// For this key the suffix is "B2242AE0", so the full code is "Client-Page-B2242AE0"; the same
    /// suffix appears as the attribute's second argument.
    /// </summary>
    [ExceptionDisplay("Client-Page-B2242AE0", "B2242AE0", "Client", "Page", nameof(UserExceptions.Page.FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten), nameof(PageUserException))]
    public static PageUserException FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten(Exception exception)
    {
        // The message value and the key name both come from
        // UserExceptions.Page.FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten: one as a
        // runtime value, the other as a compile-time name.
        var ex = new PageUserException(UserExceptions.Page.FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten, exception)
        {
            ExceptionCode = "Client-Page-B2242AE0",
            ResourceKey = nameof(UserExceptions.Page.FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // Reaching this assignment needs two things: the culture test must fail and the nested
        // class must expose a ResourceManager that can look up the key by name.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCheckIfCellNeedsToBeSavedBeforeItIsOverwritten), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Key "FailedToCheckIfCurrentInteractionIsDirty" and suffix "28FB854A" form this factory's
    /// pair; the attribute lists the key fifth and the suffix second.
    /// </summary>
    [ExceptionDisplay("Client-Page-28FB854A", "28FB854A", "Client", "Page", nameof(UserExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty), nameof(PageUserException))]
    public static PageUserException FailedToCheckIfCurrentInteractionIsDirty(Exception exception)
    {
        // Each call creates a new PageUserException, so two failures of the same kind yield
        // separate objects that share only their constant property values.
        var ex = new PageUserException(UserExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty, exception)
        {
            ExceptionCode = "Client-Page-28FB854A",
            ResourceKey = nameof(UserExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // If the current resource culture is not invariant, the text stored in InvariantMessage
        // comes from the same entry as the localized message, read with
        // CultureInfo.InvariantCulture.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// The attribute's group and file arguments "Client" and "Page" match every other factory in
    /// this class; only the key and the suffix differ.
    /// </summary>
    [ExceptionDisplay("Client-Page-E18EF853", "E18EF853", "Client", "Page", nameof(UserExceptions.Page.FailedToCheckIfCurrentUserCanStillAccessConfiguration), nameof(PageUserException))]
    public static PageUserException FailedToCheckIfCurrentUserCanStillAccessConfiguration(Exception exception)
    {
        // The constructor's first argument is read at call time, so the message reflects whatever
        // culture UserExceptions.Page is set to at that moment.
        var ex = new PageUserException(UserExceptions.Page.FailedToCheckIfCurrentUserCanStillAccessConfiguration, exception)
        {
            ExceptionCode = "Client-Page-E18EF853",
            ResourceKey = nameof(UserExceptions.Page.FailedToCheckIfCurrentUserCanStillAccessConfiguration),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCheckIfCurrentUserCanStillAccessConfiguration), System.Globalization.CultureInfo.InvariantCulture);
        // Metadata is added only after all constant properties are in place, so AddMetadata sees
        // the final ExceptionCode "Client-Page-E18EF853".
        return ex.AddMetadata();
    }

    /// <summary>
    /// Worked code: "Client" + "-" + "Page" + "-" + "195849C6" gives "Client-Page-195849C6", the
    /// value repeated in ExceptionCode.
    /// </summary>
    [ExceptionDisplay("Client-Page-195849C6", "195849C6", "Client", "Page", nameof(UserExceptions.Page.FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval), nameof(PageUserException))]
    public static PageUserException FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval(Exception exception)
    {
        // Unlike the column variant above, this factory uses its own resource member and code; the
        // two share only their structure.
        var ex = new PageUserException(UserExceptions.Page.FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval, exception)
        {
            ExceptionCode = "Client-Page-195849C6",
            ResourceKey = nameof(UserExceptions.Page.FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // Only the resource key changes between this lookup and the ones in other factories; the
        // culture argument is CultureInfo.InvariantCulture in each.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCheckRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// The suffix "F72A710C" appears here as a plain string argument and again inside the full
    /// code; these duplicates are independent literals, so typing one differently would not be
    /// caught by the compiler.
    /// </summary>
    [ExceptionDisplay("Client-Page-F72A710C", "F72A710C", "Client", "Page", nameof(UserExceptions.Page.FailedToCheckWhetherInteractionDesignerPageContainsStorageItem), nameof(PageUserException))]
    public static PageUserException FailedToCheckWhetherInteractionDesignerPageContainsStorageItem(Exception exception)
    {
        // The caught exception is the constructor's second argument; the first is the message
        // taken from
        // UserExceptions.Page.FailedToCheckWhetherInteractionDesignerPageContainsStorageItem.
        var ex = new PageUserException(UserExceptions.Page.FailedToCheckWhetherInteractionDesignerPageContainsStorageItem, exception)
        {
            ExceptionCode = "Client-Page-F72A710C",
            ResourceKey = nameof(UserExceptions.Page.FailedToCheckWhetherInteractionDesignerPageContainsStorageItem),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // With an invariant culture, InvariantMessage is left as the constructor set it, and the
        // lookup below is skipped.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCheckWhetherInteractionDesignerPageContainsStorageItem), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Key "FailedToChooseAndAssignNewItemToBlock" pairs with code "Client-Page-707ACCB0". The
    /// alphabetical placement puts it just before the other "Choose" key.
    /// </summary>
    [ExceptionDisplay("Client-Page-707ACCB0", "707ACCB0", "Client", "Page", nameof(UserExceptions.Page.FailedToChooseAndAssignNewItemToBlock), nameof(PageUserException))]
    public static PageUserException FailedToChooseAndAssignNewItemToBlock(Exception exception)
    {
        // ResourceFileName and ResourceGroupName give the file "Page" and group "Client" under
        // which ResourceKey is to be found, recorded as plain strings rather than as references.
        var ex = new PageUserException(UserExceptions.Page.FailedToChooseAndAssignNewItemToBlock, exception)
        {
            ExceptionCode = "Client-Page-707ACCB0",
            ResourceKey = nameof(UserExceptions.Page.FailedToChooseAndAssignNewItemToBlock),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToChooseAndAssignNewItemToBlock), System.Globalization.CultureInfo.InvariantCulture);
        // The returned object is the only thing the caller gets; ex is local and not kept anywhere
        // else in this method.
        return ex.AddMetadata();
    }

    /// <summary>
    /// Suffix "3C5FCF8A" gives full code "Client-Page-3C5FCF8A"; the attribute and ExceptionCode
    /// both hold the full form.
    /// </summary>
    [ExceptionDisplay("Client-Page-3C5FCF8A", "3C5FCF8A", "Client", "Page", nameof(UserExceptions.Page.FailedToChooseFileToUseAsYourProfileImage), nameof(PageUserException))]
    public static PageUserException FailedToChooseFileToUseAsYourProfileImage(Exception exception)
    {
        // Because the initializer follows the constructor call, each property assignment here
        // replaces any value the constructor may have given that property.
        var ex = new PageUserException(UserExceptions.Page.FailedToChooseFileToUseAsYourProfileImage, exception)
        {
            ExceptionCode = "Client-Page-3C5FCF8A",
            ResourceKey = nameof(UserExceptions.Page.FailedToChooseFileToUseAsYourProfileImage),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // Reading the invariant text through ResourceManager uses the key as a string, which is
        // why nameof is used rather than the property value.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToChooseFileToUseAsYourProfileImage), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// The suffix here is the seven-character "3651955", and the full code is built the same way:
    /// "Client" + "-" + "Page" + "-" + "3651955" gives "Client-Page-3651955".
    /// </summary>
    [ExceptionDisplay("Client-Page-3651955", "3651955", "Client", "Page", nameof(UserExceptions.Page.FailedToClearCellCodeValue), nameof(PageUserException))]
    public static PageUserException FailedToClearCellCodeValue(Exception exception)
    {
        // The four initializer values match the attribute exactly: ExceptionCode with its first
        // argument, ResourceKey with its fifth, ResourceFileName with its fourth and
        // ResourceGroupName with its third.
        var ex = new PageUserException(UserExceptions.Page.FailedToClearCellCodeValue, exception)
        {
            ExceptionCode = "Client-Page-3651955",
            ResourceKey = nameof(UserExceptions.Page.FailedToClearCellCodeValue),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // The culture checked is the resource class's own setting, so changing
        // UserExceptions.Page.Culture elsewhere changes whether this branch runs.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToClearCellCodeValue), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Key "FailedToClearSearchCriteria" with suffix "1CE60A22"; the attribute's owning-type
    /// argument is the same "PageUserException" as in every factory here.
    /// </summary>
    [ExceptionDisplay("Client-Page-1CE60A22", "1CE60A22", "Client", "Page", nameof(UserExceptions.Page.FailedToClearSearchCriteria), nameof(PageUserException))]
    public static PageUserException FailedToClearSearchCriteria(Exception exception)
    {
        // The message is read from UserExceptions.Page before the initializer runs, so it reflects
        // the culture in effect at that point in the call.
        var ex = new PageUserException(UserExceptions.Page.FailedToClearSearchCriteria, exception)
        {
            ExceptionCode = "Client-Page-1CE60A22",
            ResourceKey = nameof(UserExceptions.Page.FailedToClearSearchCriteria),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToClearSearchCriteria), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Code "Client-Page-C19204BE" is set once here and once in the initializer below; nothing
    /// derives one from the other at run time.
    /// </summary>
    [ExceptionDisplay("Client-Page-C19204BE", "C19204BE", "Client", "Page", nameof(UserExceptions.Page.FailedToCloneSelectedCell), nameof(PageUserException))]
    public static PageUserException FailedToCloneSelectedCell(Exception exception)
    {
        // The factory takes only the caught exception; the message, code, key, file and group are
        // all fixed by this method and cannot be chosen by the caller.
        var ex = new PageUserException(UserExceptions.Page.FailedToCloneSelectedCell, exception)
        {
            ExceptionCode = "Client-Page-C19204BE",
            ResourceKey = nameof(UserExceptions.Page.FailedToCloneSelectedCell),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCloneSelectedCell), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Suffix "37EB5FB5" with "Client" and "Page" gives "Client-Page-37EB5FB5"; keep the attribute
    /// and ExceptionCode identical when editing.
    /// </summary>
    [ExceptionDisplay("Client-Page-37EB5FB5", "37EB5FB5", "Client", "Page", nameof(UserExceptions.Page.FailedToCloseCurrentConfigurationPanel), nameof(PageUserException))]
    public static PageUserException FailedToCloseCurrentConfigurationPanel(Exception exception)
    {
        // The caught exception travels with the message into the constructor, so the original
        // failure is handed over together with the page-level one.
        var ex = new PageUserException(UserExceptions.Page.FailedToCloseCurrentConfigurationPanel, exception)
        {
            ExceptionCode = "Client-Page-37EB5FB5",
            ResourceKey = nameof(UserExceptions.Page.FailedToCloseCurrentConfigurationPanel),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCloseCurrentConfigurationPanel), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Key "FailedToConfigureBlock" and code "Client-Page-FC83769D" identify this failure in both
    /// the attribute and the built instance.
    /// </summary>
    [ExceptionDisplay("Client-Page-FC83769D", "FC83769D", "Client", "Page", nameof(UserExceptions.Page.FailedToConfigureBlock), nameof(PageUserException))]
    public static PageUserException FailedToConfigureBlock(Exception exception)
    {
        var ex = new PageUserException(UserExceptions.Page.FailedToConfigureBlock, exception)
        {
            ExceptionCode = "Client-Page-FC83769D",
            ResourceKey = nameof(UserExceptions.Page.FailedToConfigureBlock),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // The InvariantMessage lookup uses the key "FailedToConfigureBlock" produced by nameof,
        // the same string stored in ResourceKey just above.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToConfigureBlock), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Code "Client-Page-5770EC6B" follows the group, file and suffix pattern, with "5770EC6B" also
    /// passed alone as the second argument.
    /// </summary>
    [ExceptionDisplay("Client-Page-5770EC6B", "5770EC6B", "Client", "Page", nameof(UserExceptions.Page.FailedToCopyLatestResultsToClipboard), nameof(PageUserException))]
    public static PageUserException FailedToCopyLatestResultsToClipboard(Exception exception)
    {
        var ex = new PageUserException(UserExceptions.Page.FailedToCopyLatestResultsToClipboard, exception)
        {
            ExceptionCode = "Client-Page-5770EC6B",
            ResourceKey = nameof(UserExceptions.Page.FailedToCopyLatestResultsToClipboard),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // When the culture is not invariant, InvariantMessage gets the neutral text of
        // "FailedToCopyLatestResultsToClipboard"; otherwise it is not touched here.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCopyLatestResultsToClipboard), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// This factory follows the same layout as the one above it but uses suffix "29BBDE98" and key
    /// "FailedToCopySelectedBlockToClipboard".
    /// </summary>
    [ExceptionDisplay("Client-Page-29BBDE98", "29BBDE98", "Client", "Page", nameof(UserExceptions.Page.FailedToCopySelectedBlockToClipboard), nameof(PageUserException))]
    public static PageUserException FailedToCopySelectedBlockToClipboard(Exception exception)
    {
        var ex = new PageUserException(UserExceptions.Page.FailedToCopySelectedBlockToClipboard, exception)
        {
            ExceptionCode = "Client-Page-29BBDE98",
            ResourceKey = nameof(UserExceptions.Page.FailedToCopySelectedBlockToClipboard),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCopySelectedBlockToClipboard), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Full code "Client-Page-237DAFE6" is the attribute's first argument, and its last eight
    /// characters form the second.
    /// </summary>
    [ExceptionDisplay("Client-Page-237DAFE6", "237DAFE6", "Client", "Page", nameof(UserExceptions.Page.FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache), nameof(PageUserException))]
    public static PageUserException FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache(Exception exception)
    {
        // ResourceKey records the member name as text, so anything that later looks the message up
        // by ResourceKey uses this same name.
        var ex = new PageUserException(UserExceptions.Page.FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache, exception)
        {
            ExceptionCode = "Client-Page-237DAFE6",
            ResourceKey = nameof(UserExceptions.Page.FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCreateJobToPublishEngagementGroupInboundRulesToWebCache), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Suffix "CCA59D11" gives "Client-Page-CCA59D11"; the neighbouring publish factories use their
    /// own distinct suffixes.
    /// </summary>
    [ExceptionDisplay("Client-Page-CCA59D11", "CCA59D11", "Client", "Page", nameof(UserExceptions.Page.FailedToCreateJobToPublishLandingPage), nameof(PageUserException))]
    public static PageUserException FailedToCreateJobToPublishLandingPage(Exception exception)
    {
        var ex = new PageUserException(UserExceptions.Page.FailedToCreateJobToPublishLandingPage, exception)
        {
            ExceptionCode = "Client-Page-CCA59D11",
            ResourceKey = nameof(UserExceptions.Page.FailedToCreateJobToPublishLandingPage),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // The invariant lookup repeats the ResourceKey nameof expression rather than reading
        // ex.ResourceKey, so both expressions must name the same member.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCreateJobToPublishLandingPage), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Key "FailedToCreateNewAudience" sorts before the two longer keys that start with it, which
    /// is why it precedes them here.
    /// </summary>
    [ExceptionDisplay("Client-Page-38B11D86", "38B11D86", "Client", "Page", nameof(UserExceptions.Page.FailedToCreateNewAudience), nameof(PageUserException))]
    public static PageUserException FailedToCreateNewAudience(Exception exception)
    {
        // The constructor receives the message for "FailedToCreateNewAudience" and the caught
        // exception; the initializer then fixes its code as "Client-Page-38B11D86".
        var ex = new PageUserException(UserExceptions.Page.FailedToCreateNewAudience, exception)
        {
            ExceptionCode = "Client-Page-38B11D86",
            ResourceKey = nameof(UserExceptions.Page.FailedToCreateNewAudience),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCreateNewAudience), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Suffix "A0918B27" yields "Client-Page-A0918B27", distinct from the plain audience factory
    /// above even though the keys share a prefix.
    /// </summary>
    [ExceptionDisplay("Client-Page-A0918B27", "A0918B27", "Client", "Page", nameof(UserExceptions.Page.FailedToCreateNewAudienceFromCurrentTemplate), nameof(PageUserException))]
    public static PageUserException FailedToCreateNewAudienceFromCurrentTemplate(Exception exception)
    {
        var ex = new PageUserException(UserExceptions.Page.FailedToCreateNewAudienceFromCurrentTemplate, exception)
        {
            ExceptionCode = "Client-Page-A0918B27",
            ResourceKey = nameof(UserExceptions.Page.FailedToCreateNewAudienceFromCurrentTemplate),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // Culture handling matches the other factories: a neutral-culture copy of this key's text
        // is stored only when the resource culture is not invariant.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCreateNewAudienceFromCurrentTemplate), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Code "Client-Page-1A77E316" with key "FailedToCreateNewAudienceSnapshot"; the snapshot key
    /// sorts after the template key because "S" follows "F".
    /// </summary>
    [ExceptionDisplay("Client-Page-1A77E316", "1A77E316", "Client", "Page", nameof(UserExceptions.Page.FailedToCreateNewAudienceSnapshot), nameof(PageUserException))]
    public static PageUserException FailedToCreateNewAudienceSnapshot(Exception exception)
    {
        var ex = new PageUserException(UserExceptions.Page.FailedToCreateNewAudienceSnapshot, exception)
        {
            ExceptionCode = "Client-Page-1A77E316",
            ResourceKey = nameof(UserExceptions.Page.FailedToCreateNewAudienceSnapshot),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCreateNewAudienceSnapshot), System.Globalization.CultureInfo.InvariantCulture);
        // AddMetadata receives the fully initialized instance for this snapshot failure and
        // supplies the value returned.
        return ex.AddMetadata();
    }

    /// <summary>
    /// Suffix "B8574D8A" gives full code "Client-Page-B8574D8A", repeated verbatim in
    /// ExceptionCode.
    /// </summary>
    [ExceptionDisplay("Client-Page-B8574D8A", "B8574D8A", "Client", "Page", nameof(UserExceptions.Page.FailedToCreateNewControlCells), nameof(PageUserException))]
    public static PageUserException FailedToCreateNewControlCells(Exception exception)
    {
        var ex = new PageUserException(UserExceptions.Page.FailedToCreateNewControlCells, exception)
        {
            ExceptionCode = "Client-Page-B8574D8A",
            ResourceKey = nameof(UserExceptions.Page.FailedToCreateNewControlCells),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // GetString is given the key "FailedToCreateNewControlCells" and the invariant culture,
        // matching the entry whose current-culture value was passed to the constructor.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCreateNewControlCells), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Key "FailedToCreateNewDataProject" with suffix "4E42FF31"; as elsewhere, the group and file
    /// arguments are "Client" and "Page".
    /// </summary>
    [ExceptionDisplay("Client-Page-4E42FF31", "4E42FF31", "Client", "Page", nameof(UserExceptions.Page.FailedToCreateNewDataProject), nameof(PageUserException))]
    public static PageUserException FailedToCreateNewDataProject(Exception exception)
    {
        var ex = new PageUserException(UserExceptions.Page.FailedToCreateNewDataProject, exception)
        {
            ExceptionCode = "Client-Page-4E42FF31",
            ResourceKey = nameof(UserExceptions.Page.FailedToCreateNewDataProject),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // The invariant branch depends only on the resource class's culture, not on the caught
        // exception or the key.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCreateNewDataProject), System.Globalization.CultureInfo.InvariantCulture);
        return ex.AddMetadata();
    }

    /// <summary>
    /// Last factory in key order: "FailedToCreateNewDimension" with code "Client-Page-8456FD50". A
    /// new factory belongs in the sorted position that its key takes.
    /// </summary>
    [ExceptionDisplay("Client-Page-8456FD50", "8456FD50", "Client", "Page", nameof(UserExceptions.Page.FailedToCreateNewDimension), nameof(PageUserException))]
    public static PageUserException FailedToCreateNewDimension(Exception exception)
    {
        // As in every factory here, the constructor receives the resource value and the exception,
        // and the initializer records where that value came from.
        var ex = new PageUserException(UserExceptions.Page.FailedToCreateNewDimension, exception)
        {
            ExceptionCode = "Client-Page-8456FD50",
            ResourceKey = nameof(UserExceptions.Page.FailedToCreateNewDimension),
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString(nameof(UserExceptions.Page.FailedToCreateNewDimension), System.Globalization.CultureInfo.InvariantCulture);
        // The instance returned here has passed through AddMetadata, like the result of every
        // other factory in this class.
        return ex.AddMetadata();
    }
}
