/*
 * Builds PageUserException instances for user-facing page errors, with one static factory per
 * error, each tying a fixed code to a resource key in the Page resources of the Client group.
 * Every factory follows the same path. The typed UserExceptions.Page property supplies Message,
 * and an object initializer stamps the code, key, file and group names. A second lookup through
 * UserExceptions.Page.ResourceManager fills InvariantMessage only when the resource culture is not
 * the invariant one, and AddMetadata is called last before the exception is returned for the
 * caller to throw. The shared state is the static resource class, whose Culture and
 * ResourceManager are read on every call, while three factories format one object argument into
 * both texts and one passes an inner exception to the constructor.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions;

public partial class PageUserException : UserException
{
    /// <summary>
    /// Each factory repeats one pattern. The attribute's first argument must equal the
    /// ExceptionCode set below, its second argument is the code's suffix, and its fifth argument is
    /// the resource key. Change all of these together, or the displayed entry and the thrown
    /// exception will stop matching.
    /// </summary>
    [ExceptionDisplay("Client-Page-5F36C876", "5F36C876", "Client", "Page", "ReportCouldNotBeOpened", nameof(PageUserException))]
    public static PageUserException ReportCouldNotBeOpened()
    {
        // The message comes from the strongly typed resource property, which resolves against
        // UserExceptions.Page.Culture. ResourceKey must match that property's name exactly,
        // because the second lookup below and any later lookup by key both use this string.
        var ex = new PageUserException(UserExceptions.Page.ReportCouldNotBeOpened) { ExceptionCode = "Client-Page-5F36C876", ResourceKey = "ReportCouldNotBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // InvariantMessage is filled only when the resource culture is not the invariant UI
        // culture. Otherwise it stays unset, because Message already holds the same text and a
        // second copy would add nothing.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // This is a second lookup by key through the ResourceManager, not through the typed
            // property. A mistyped key here returns null without raising any error.
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ReportCouldNotBeOpened", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs last so it sees every property set above, including InvariantMessage.
        // The exception is returned rather than thrown, so callers write "throw
        // PageUserException.X()".
        return ex.AddMetadata();
    }
    /// <summary>
    /// The attribute's first argument is its third, fourth and second arguments joined by hyphens:
    /// "Client" + "-" + "Page" + "-" + "3186CE24" gives "Client-Page-3186CE24", which is also the
    /// ExceptionCode string assigned in the initializer below.
    /// </summary>
    [ExceptionDisplay("Client-Page-3186CE24", "3186CE24", "Client", "Page", "ReportToBeEditedIsNotSupported", nameof(PageUserException))]
    public static PageUserException ReportToBeEditedIsNotSupported()
    {
        // The object initializer runs after the constructor returns. Message is therefore already
        // fixed from the typed resource when ExceptionCode, ResourceKey, ResourceFileName and
        // ResourceGroupName are assigned, and the constructor cannot use any of those four values.
        var ex = new PageUserException(UserExceptions.Page.ReportToBeEditedIsNotSupported) { ExceptionCode = "Client-Page-3186CE24", ResourceKey = "ReportToBeEditedIsNotSupported", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // Culture is read again on every call. If other code changes UserExceptions.Page.Culture
        // between two calls, one returned exception can carry InvariantMessage while the next one
        // does not.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The key is a string literal, not a nameof expression, so renaming the typed property
            // leaves this literal unchanged. The by-key lookup would then come back null, and
            // InvariantMessage would hold null.
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ReportToBeEditedIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The caller receives whatever AddMetadata returns, so anything that call adds is in place
        // before the exception can be thrown.
        return ex.AddMetadata();
    }
    /// <summary>
    /// The text "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries" occurs four times in
    /// this factory: in the attribute, the typed property, ResourceKey and the GetString key. Each
    /// copy has to match the others for the display entry and both messages to refer to the same
    /// resource.
    /// </summary>
    [ExceptionDisplay("Client-Page-70868485", "70868485", "Client", "Page", "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", nameof(PageUserException))]
    public static PageUserException SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries()
    {
        // With no arguments, Message depends only on the resource culture in effect at the call,
        // so every caller under the same culture gets identical text.
        var ex = new PageUserException(UserExceptions.Page.SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries) { ExceptionCode = "Client-Page-70868485", ResourceKey = "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // Unlike the formatted factories further down, the GetString result is assigned
            // directly here with no string.Format around it. A missing invariant entry therefore
            // leaves InvariantMessage null instead of making the factory throw.
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// The second argument "FF17590D" is the part of the first argument after the last hyphen. When
    /// the code changes, both strings and the ExceptionCode value below have to move together.
    /// </summary>
    [ExceptionDisplay("Client-Page-FF17590D", "FF17590D", "Client", "Page", "SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", nameof(PageUserException))]
    public static PageUserException SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues()
    {
        // ResourceFileName "Page" and ResourceGroupName "Client" repeat the attribute's fourth and
        // third arguments, the same pair that every factory in this class sets.
        var ex = new PageUserException(UserExceptions.Page.SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues) { ExceptionCode = "Client-Page-FF17590D", ResourceKey = "SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // When this line runs, Message and InvariantMessage come from one key but two
            // cultures, so they can differ in language while naming the same error.
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// Three factories in a row share the "SelectedAttributeCannotBeUsed" prefix but have distinct
    /// codes and keys. Calling the wrong one gives the user a different sentence and a different
    /// code, and the compiler cannot catch it.
    /// </summary>
    [ExceptionDisplay("Client-Page-25F1E6E0", "25F1E6E0", "Client", "Page", "SelectedAttributeCannotBeUsedInThisContext", nameof(PageUserException))]
    public static PageUserException SelectedAttributeCannotBeUsedInThisContext()
    {
        // The typed property is resolved at construction, so the text reflects Culture as it
        // stands at this moment, not when the exception is later caught or shown.
        var ex = new PageUserException(UserExceptions.Page.SelectedAttributeCannotBeUsedInThisContext) { ExceptionCode = "Client-Page-25F1E6E0", ResourceKey = "SelectedAttributeCannotBeUsedInThisContext", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedAttributeCannotBeUsedInThisContext", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata is called after the conditional branch, so it runs on both the invariant
        // path and the localized path.
        return ex.AddMetadata();
    }
    /// <summary>
    /// nameof(PageUserException) is evaluated at compile time to "PageUserException". Renaming the
    /// class therefore updates the attribute's last argument, while the literal strings beside it
    /// stay as written.
    /// </summary>
    [ExceptionDisplay("Client-Page-B88BEDB8", "B88BEDB8", "Client", "Page", "SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList", nameof(PageUserException))]
    public static PageUserException SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList()
    {
        // ResourceKey, ResourceFileName and ResourceGroupName together record the group, file and
        // key that the Message text was read from.
        var ex = new PageUserException(UserExceptions.Page.SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList) { ExceptionCode = "Client-Page-B88BEDB8", ResourceKey = "SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// This code has six hex characters where the others have eight. The attribute and
    /// ExceptionCode still carry the identical string, and the two must stay equal if either is
    /// edited.
    /// </summary>
    [ExceptionDisplay("Client-Page-104691", "104691", "Client", "Page", "SelectedBlockCouldNotBeRemoved", nameof(PageUserException))]
    public static PageUserException SelectedBlockCouldNotBeRemoved()
    {
        // The ExceptionCode follows the same hyphen composition as the rest: "Client" + "-" +
        // "Page" + "-" + "104691". Nothing in this factory checks the suffix, so it is accepted
        // exactly as written.
        var ex = new PageUserException(UserExceptions.Page.SelectedBlockCouldNotBeRemoved) { ExceptionCode = "Client-Page-104691", ResourceKey = "SelectedBlockCouldNotBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedBlockCouldNotBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The factory only builds the exception. Calling it without a throw statement creates the
        // object and raises nothing.
        return ex.AddMetadata();
    }
    /// <summary>
    /// This factory and the one after it differ in wording, CouldNotBeRemoved versus WasNotRemoved,
    /// and carry separate codes and keys. The caller's choice decides which code the user sees.
    /// </summary>
    [ExceptionDisplay("Client-Page-37D02B0C", "37D02B0C", "Client", "Page", "SelectedConnectionCouldNotBeRemoved", nameof(PageUserException))]
    public static PageUserException SelectedConnectionCouldNotBeRemoved()
    {
        var ex = new PageUserException(UserExceptions.Page.SelectedConnectionCouldNotBeRemoved) { ExceptionCode = "Client-Page-37D02B0C", ResourceKey = "SelectedConnectionCouldNotBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedConnectionCouldNotBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-3E2AE57D", "3E2AE57D", "Client", "Page", "SelectedConnectionWasNotRemoved", nameof(PageUserException))]
    public static PageUserException SelectedConnectionWasNotRemoved()
    {
        var ex = new PageUserException(UserExceptions.Page.SelectedConnectionWasNotRemoved) { ExceptionCode = "Client-Page-3E2AE57D", ResourceKey = "SelectedConnectionWasNotRemoved", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedConnectionWasNotRemoved", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// This is the key a caller raises when an engagement group is added a second time. It takes no
    /// argument, so the text cannot name the group.
    /// </summary>
    [ExceptionDisplay("Client-Page-4B7E1EC4", "4B7E1EC4", "Client", "Page", "SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard", nameof(PageUserException))]
    public static PageUserException SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard()
    {
        // This long key is typed out in full in the attribute, ResourceKey and the GetString call.
        // A one-letter slip in the GetString copy yields a null InvariantMessage, and a slip in
        // the attribute breaks the pairing with the thrown code.
        var ex = new PageUserException(UserExceptions.Page.SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard) { ExceptionCode = "Client-Page-4B7E1EC4", ResourceKey = "SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-14A479EE", "14A479EE", "Client", "Page", "SelectedItemWasNotRemoved", nameof(PageUserException))]
    public static PageUserException SelectedItemWasNotRemoved()
    {
        var ex = new PageUserException(UserExceptions.Page.SelectedItemWasNotRemoved) { ExceptionCode = "Client-Page-14A479EE", ResourceKey = "SelectedItemWasNotRemoved", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedItemWasNotRemoved", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-E4CDB450", "E4CDB450", "Client", "Page", "SelectedNoteCouldNotBeRemoved", nameof(PageUserException))]
    public static PageUserException SelectedNoteCouldNotBeRemoved()
    {
        var ex = new PageUserException(UserExceptions.Page.SelectedNoteCouldNotBeRemoved) { ExceptionCode = "Client-Page-E4CDB450", ResourceKey = "SelectedNoteCouldNotBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedNoteCouldNotBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// This factory takes no argument, so the message cannot name the plan that was looked for.
    /// </summary>
    [ExceptionDisplay("Client-Page-8C92515F", "8C92515F", "Client", "Page", "SelectedPlanCouldNotBeFoundOnThisPage", nameof(PageUserException))]
    public static PageUserException SelectedPlanCouldNotBeFoundOnThisPage()
    {
        var ex = new PageUserException(UserExceptions.Page.SelectedPlanCouldNotBeFoundOnThisPage) { ExceptionCode = "Client-Page-8C92515F", ResourceKey = "SelectedPlanCouldNotBeFoundOnThisPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedPlanCouldNotBeFoundOnThisPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-6115C790", "6115C790", "Client", "Page", "SelectedWorkflowInstanceHasNotYetBeenCreated", nameof(PageUserException))]
    public static PageUserException SelectedWorkflowInstanceHasNotYetBeenCreated()
    {
        var ex = new PageUserException(UserExceptions.Page.SelectedWorkflowInstanceHasNotYetBeenCreated) { ExceptionCode = "Client-Page-6115C790", ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreated", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// This is the first of three factories that take one object argument. The attribute records
    /// nothing about the parameter, so its entry has the same shape as a parameterless factory's.
    /// </summary>
    [ExceptionDisplay("Client-Page-E5F7988C", "E5F7988C", "Client", "Page", "SelectionRuleIsNotValidAndAnExportCannotBeStarted", nameof(PageUserException))]
    public static PageUserException SelectionRuleIsNotValidAndAnExportCannotBeStarted(object arg0)
    {
        // The localized template is formatted once for Message. If the template refers to a
        // placeholder index above {0}, string.Format throws FormatException here, before any
        // property is set.
        var ex = new PageUserException(string.Format(UserExceptions.Page.SelectionRuleIsNotValidAndAnExportCannotBeStarted, arg0)) { ExceptionCode = "Client-Page-E5F7988C", ResourceKey = "SelectionRuleIsNotValidAndAnExportCannotBeStarted", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The culture check runs only after the localized template has been formatted, so a format
        // error in that template stops the factory before the invariant text is read.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The same argument is formatted into the text fetched by key. If GetString returns
            // null because the key is missing, string.Format throws ArgumentNullException, and the
            // factory fails instead of returning an exception.
            ex.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("SelectionRuleIsNotValidAndAnExportCannotBeStarted", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // A null arg0 does not throw, because string.Format renders a null argument as an empty
        // string. A "{0}" placeholder then simply vanishes from both Message and InvariantMessage.
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-4F694A4F", "4F694A4F", "Client", "Page", "SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated", nameof(PageUserException))]
    public static PageUserException SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated(object arg0)
    {
        // Only {0} may appear in this resource text, because only arg0 is supplied.
        var ex = new PageUserException(string.Format(UserExceptions.Page.SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated, arg0)) { ExceptionCode = "Client-Page-4F694A4F", ResourceKey = "SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // string.Format without a format provider uses the current culture for both calls. A
        // double 1.5 under a culture with a comma decimal separator therefore renders as "1,5"
        // even in InvariantMessage, although that template comes from the invariant resources.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The argument must be passed to both calls so that Message and InvariantMessage
            // describe the same rule.
            ex.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // Any exception from either string.Format call propagates out of the factory, so
        // AddMetadata is reached only when both texts were built.
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-B3FFD289", "B3FFD289", "Client", "Page", "SelectionRuleIsNotValidAndCountCannotBeRefreshed", nameof(PageUserException))]
    public static PageUserException SelectionRuleIsNotValidAndCountCannotBeRefreshed(object arg0)
    {
        // Only {0} may appear in this resource text, because only arg0 is supplied.
        var ex = new PageUserException(string.Format(UserExceptions.Page.SelectionRuleIsNotValidAndCountCannotBeRefreshed, arg0)) { ExceptionCode = "Client-Page-B3FFD289", ResourceKey = "SelectionRuleIsNotValidAndCountCannotBeRefreshed", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The branch depends on the resource culture, not on arg0, so whenever the culture is not
        // invariant, InvariantMessage is built for every argument value, null included.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The argument must be passed to both calls so that Message and InvariantMessage
            // describe the same rule.
            ex.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("SelectionRuleIsNotValidAndCountCannotBeRefreshed", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// The three SpecificVersionOf factories that follow share one shape and differ only in the
    /// item named (landing page, digital asset or offer), each with its own code and key.
    /// </summary>
    [ExceptionDisplay("Client-Page-939B08C2", "939B08C2", "Client", "Page", "SpecificVersionOfLandingPageCouldntBeOpenedInDesigner", nameof(PageUserException))]
    public static PageUserException SpecificVersionOfLandingPageCouldntBeOpenedInDesigner()
    {
        var ex = new PageUserException(UserExceptions.Page.SpecificVersionOfLandingPageCouldntBeOpenedInDesigner) { ExceptionCode = "Client-Page-939B08C2", ResourceKey = "SpecificVersionOfLandingPageCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SpecificVersionOfLandingPageCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-E39D50D0", "E39D50D0", "Client", "Page", "SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner", nameof(PageUserException))]
    public static PageUserException SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner()
    {
        var ex = new PageUserException(UserExceptions.Page.SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner) { ExceptionCode = "Client-Page-E39D50D0", ResourceKey = "SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-A55CAF84", "A55CAF84", "Client", "Page", "SpecificVersionOfThisOfferCouldntBeOpenedInDesigner", nameof(PageUserException))]
    public static PageUserException SpecificVersionOfThisOfferCouldntBeOpenedInDesigner()
    {
        var ex = new PageUserException(UserExceptions.Page.SpecificVersionOfThisOfferCouldntBeOpenedInDesigner) { ExceptionCode = "Client-Page-A55CAF84", ResourceKey = "SpecificVersionOfThisOfferCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SpecificVersionOfThisOfferCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// This factory and the next both concern subscription groups but are separate errors. Each has
    /// its own code, key and attribute entry, and swapping one for the other changes what the user
    /// is shown.
    /// </summary>
    [ExceptionDisplay("Client-Page-DAE20B35", "DAE20B35", "Client", "Page", "SubscriptionGroupCouldntBeOpened", nameof(PageUserException))]
    public static PageUserException SubscriptionGroupCouldntBeOpened()
    {
        var ex = new PageUserException(UserExceptions.Page.SubscriptionGroupCouldntBeOpened) { ExceptionCode = "Client-Page-DAE20B35", ResourceKey = "SubscriptionGroupCouldntBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SubscriptionGroupCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-BC3C6CC6", "BC3C6CC6", "Client", "Page", "SubscriptionGroupDesignerPluginCouldNotBeLoaded", nameof(PageUserException))]
    public static PageUserException SubscriptionGroupDesignerPluginCouldNotBeLoaded()
    {
        // Because this factory takes no argument, a caller holding the loader's own exception
        // cannot pass it through here.
        var ex = new PageUserException(UserExceptions.Page.SubscriptionGroupDesignerPluginCouldNotBeLoaded) { ExceptionCode = "Client-Page-BC3C6CC6", ResourceKey = "SubscriptionGroupDesignerPluginCouldNotBeLoaded", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SubscriptionGroupDesignerPluginCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// The resource text states the rule, but this factory does not check the URL. The caller
    /// decides that the address lacks an http or https scheme before raising it.
    /// </summary>
    [ExceptionDisplay("Client-Page-1213037B", "1213037B", "Client", "Page", "ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", nameof(PageUserException))]
    public static PageUserException ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
    {
        // ResourceKey is long, and the GetString call below repeats it in full. Both must be
        // spelled exactly like the typed property for the invariant lookup to return text.
        var ex = new PageUserException(UserExceptions.Page.ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser) { ExceptionCode = "Client-Page-1213037B", ResourceKey = "ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// The caller raises this when it has no details to copy. Nothing here inspects the clipboard
    /// or the details.
    /// </summary>
    [ExceptionDisplay("Client-Page-9A483D62", "9A483D62", "Client", "Page", "ThereAreNoErrorDetailsToCopyToClipboard", nameof(PageUserException))]
    public static PageUserException ThereAreNoErrorDetailsToCopyToClipboard()
    {
        var ex = new PageUserException(UserExceptions.Page.ThereAreNoErrorDetailsToCopyToClipboard) { ExceptionCode = "Client-Page-9A483D62", ResourceKey = "ThereAreNoErrorDetailsToCopyToClipboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThereAreNoErrorDetailsToCopyToClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// This is the only factory in this file that takes an inner exception. The attribute records
    /// nothing about it, so the display entry looks the same as those of the parameterless
    /// factories.
    /// </summary>
    [ExceptionDisplay("Client-Page-11CA29DF", "11CA29DF", "Client", "Page", "ThereIsNoPageToBeSaved", nameof(PageUserException))]
    public static PageUserException ThereIsNoPageToBeSaved(Exception exception)
    {
        // The inner exception is passed through the base constructor. InvariantMessage below
        // carries only the resource text, not the inner exception's message.
        var ex = new PageUserException(UserExceptions.Page.ThereIsNoPageToBeSaved, exception) { ExceptionCode = "Client-Page-11CA29DF", ResourceKey = "ThereIsNoPageToBeSaved", ResourceFileName = "Page", ResourceGroupName = "Client" };
        // The exception argument plays no part in choosing whether InvariantMessage is set; the
        // branch is the same culture check used everywhere else.
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThereIsNoPageToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs after the constructor has received the inner exception, so it is called
        // on an instance built with both the resource text and the cause.
        return ex.AddMetadata();
    }
    [ExceptionDisplay("Client-Page-99AE591C", "99AE591C", "Client", "Page", "ThisActivityBlockDoesNotHaveAnyConfiguration", nameof(PageUserException))]
    public static PageUserException ThisActivityBlockDoesNotHaveAnyConfiguration()
    {
        // Message is fixed resource text with no formatting step, so no FormatException is
        // possible here, whatever the resource contains.
        var ex = new PageUserException(UserExceptions.Page.ThisActivityBlockDoesNotHaveAnyConfiguration) { ExceptionCode = "Client-Page-99AE591C", ResourceKey = "ThisActivityBlockDoesNotHaveAnyConfiguration", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisActivityBlockDoesNotHaveAnyConfiguration", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    /// <summary>
    /// This factory carries no inner exception, so the cause of the failed creation is not attached
    /// to it.
    /// </summary>
    [ExceptionDisplay("Client-Page-3865DE03", "3865DE03", "Client", "Page", "ThisActivityIsSupportedButFailedToBeCreated", nameof(PageUserException))]
    public static PageUserException ThisActivityIsSupportedButFailedToBeCreated()
    {
        // As in every parameterless factory, the same key string drives the typed property read
        // and the GetString call below. When the names match, both lookups land on one resource
        // entry in two cultures.
        var ex = new PageUserException(UserExceptions.Page.ThisActivityIsSupportedButFailedToBeCreated) { ExceptionCode = "Client-Page-3865DE03", ResourceKey = "ThisActivityIsSupportedButFailedToBeCreated", ResourceFileName = "Page", ResourceGroupName = "Client" };
        if (!UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisActivityIsSupportedButFailedToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
        }
        // A new factory copied from this one has to keep every step in the same order:
        // constructor, initializer, culture check, key lookup, then AddMetadata, with the
        // attribute and ExceptionCode carrying the same code string.
        return ex.AddMetadata();
    }
}
