/*
 * Builds PagePelneRexException objects for page-level failures on the client, one static factory
 * per entry in the Page resource set. Each factory runs the same steps in the same order. It
 * constructs the exception with the message read from the resource class, stamps the error code
 * and resource identifiers, stores an invariant-culture copy of the text when the resource culture
 * is not invariant, and returns what AddMetadata gives back. The ExceptionDisplay attribute on
 * each factory repeats the code and names as metadata that reflection can read. All but the last
 * two factories take a caught exception; the last two take either nothing or a format argument.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;


namespace PelneRex.Client.Exceptions;

public partial class PagePelneRexException : PelneRexException
{
    /// <summary>
    /// The attribute arguments restate what the body assigns: the full code, its suffix alone, the
    /// group "Client", the file "Page", the resource key and the type name. Changing the code in
    /// only one of the two places leaves the attribute and the produced exception disagreeing.
    /// </summary>
    [ExceptionDisplay("Client-Page-62D495D2", "62D495D2", "Client", "Page", "FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup(System.Exception exception)
    {
        // The message is taken from the generated resource property when the exception is
        // constructed. It is therefore fixed in whatever culture that property resolves to at that
        // moment, and later culture changes do not alter it. The caught exception is passed to the
        // constructor together with the message.
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup, exception);
        // The code is the group, the file and the suffix joined by hyphens. For example, Client,
        // Page and 62D495D2 give Client-Page-62D495D2, which is also the attribute's first
        // argument.
        _result.ExceptionCode = "Client-Page-62D495D2";
        // ResourceKey must be the same identifier as the resource property used in the constructor
        // call and the string passed to GetString below. All three name one resource entry.
        _result.ResourceKey = "FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup";
        // ResourceFileName and ResourceGroupName repeat the attribute's third and fourth
        // arguments, so the resource source can be found from the exception itself.
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        // The check reads the resource class's own Culture property rather than the thread
        // culture. When IsInvariantUICulture is true, the message already holds invariant text, so
        // InvariantMessage is left unassigned here.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
		// Callers get the value AddMetadata returns, typed as PagePelneRexException, and not the
		// local variable itself.
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// This factory has the same shape as the engagement group one. Only the suffix and the key
    /// differ. The key string appears in the attribute, in ResourceKey and in the GetString call,
    /// as well as in the property name.
    /// </summary>
    [ExceptionDisplay("Client-Page-B6E61EF8", "B6E61EF8", "Client", "Page", "FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction, exception);
        _result.ExceptionCode = "Client-Page-B6E61EF8";
        _result.ResourceKey = "FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        // GetString with CultureInfo.InvariantCulture reads the neutral resources. If the key
        // string did not match an entry, GetString would return null. InvariantMessage would then
        // be null while Message is still filled from the property.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// This suffix has six characters, where most have eight. The codes are not padded to a fixed
    /// width anywhere in this file, so they work only as whole strings.
    /// </summary>
    [ExceptionDisplay("Client-Page-434B89", "434B89", "Client", "Page", "FailedToUpdateListOfSubscriptionChannels", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateListOfSubscriptionChannels(System.Exception exception)
    {
        // The caught exception is passed through unchanged. No check is made here on whether it is
        // null.
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateListOfSubscriptionChannels, exception);
        _result.ExceptionCode = "Client-Page-434B89";
        _result.ResourceKey = "FailedToUpdateListOfSubscriptionChannels";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateListOfSubscriptionChannels", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// Here, as in every factory in this file, the method name, the resource property and
    /// ResourceKey are one identifier. Searching for any one of them finds the other two.
    /// </summary>
    [ExceptionDisplay("Client-Page-FCE56F89", "FCE56F89", "Client", "Page", "FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided, exception);
        _result.ExceptionCode = "Client-Page-FCE56F89";
        _result.ResourceKey = "FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        // The invariant lookup repeats the key as a string literal. It is not derived from the
        // property, so renaming the property alone leaves this lookup pointing at the old entry.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The attribute lists the suffix 7038EBC4 again on its own as its second argument. Keep it
    /// equal to the tail of the code assigned in the body.
    /// </summary>
    [ExceptionDisplay("Client-Page-7038EBC4", "7038EBC4", "Client", "Page", "FailedToUpdateOverviewChart", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateOverviewChart(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateOverviewChart, exception);
        _result.ExceptionCode = "Client-Page-7038EBC4";
        _result.ResourceKey = "FailedToUpdateOverviewChart";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateOverviewChart", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The suffix A2C85CB1 appears three times: twice in the attribute and once in ExceptionCode.
    /// All three must change together.
    /// </summary>
    [ExceptionDisplay("Client-Page-A2C85CB1", "A2C85CB1", "Client", "Page", "FailedToUpdatePageAfterItHasBeenNavigatedTo", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdatePageAfterItHasBeenNavigatedTo(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdatePageAfterItHasBeenNavigatedTo, exception);
        _result.ExceptionCode = "Client-Page-A2C85CB1";
        _result.ResourceKey = "FailedToUpdatePageAfterItHasBeenNavigatedTo";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdatePageAfterItHasBeenNavigatedTo", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// This seven-character suffix shows again that code lengths vary between factories. Matching
    /// on a code needs the full string.
    /// </summary>
    [ExceptionDisplay("Client-Page-2934239", "2934239", "Client", "Page", "FailedToUpdatePivotChart", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdatePivotChart(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdatePivotChart, exception);
        _result.ExceptionCode = "Client-Page-2934239";
        _result.ResourceKey = "FailedToUpdatePivotChart";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdatePivotChart", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// FailedToUpdateResultsForContent and FailedToUpdateResultsForContentOverview are separate
    /// keys with separate codes. A caller picks one by calling the factory, and nothing here
    /// chooses between them.
    /// </summary>
    [ExceptionDisplay("Client-Page-EE8A0A4D", "EE8A0A4D", "Client", "Page", "FailedToUpdateResultsForContent", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateResultsForContent(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateResultsForContent, exception);
        _result.ExceptionCode = "Client-Page-EE8A0A4D";
        _result.ResourceKey = "FailedToUpdateResultsForContent";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        // The invariant copy is stored next to the localized Message, so both forms are available
        // after the exception is built. Which one gets shown is up to the code reading the
        // exception.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForContent", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The key here extends the previous factory's key with "Overview". A search for the shorter
    /// name also matches this one, so check the full code when tracing a failure.
    /// </summary>
    [ExceptionDisplay("Client-Page-2169E760", "2169E760", "Client", "Page", "FailedToUpdateResultsForContentOverview", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateResultsForContentOverview(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateResultsForContentOverview, exception);
        _result.ExceptionCode = "Client-Page-2169E760";
        _result.ResourceKey = "FailedToUpdateResultsForContentOverview";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForContentOverview", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// Like every factory in this file, this one accepts any System.Exception. The inner failure's
    /// type is not inspected, so one wrapper code covers all causes of this page failure.
    /// </summary>
    [ExceptionDisplay("Client-Page-D4F3ADE5", "D4F3ADE5", "Client", "Page", "FailedToUpdateResultsForLandingPageInstance", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateResultsForLandingPageInstance(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateResultsForLandingPageInstance, exception);
        _result.ExceptionCode = "Client-Page-D4F3ADE5";
        _result.ResourceKey = "FailedToUpdateResultsForLandingPageInstance";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForLandingPageInstance", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The landing-page overview factory differs from the landing-page instance factory only in key
    /// and suffix. The resource group and file stay Client and Page.
    /// </summary>
    [ExceptionDisplay("Client-Page-169CAEC7", "169CAEC7", "Client", "Page", "FailedToUpdateResultsForLandingPageOverview", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateResultsForLandingPageOverview(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateResultsForLandingPageOverview, exception);
        _result.ExceptionCode = "Client-Page-169CAEC7";
        _result.ResourceKey = "FailedToUpdateResultsForLandingPageOverview";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForLandingPageOverview", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// ResourceGroupName is "Client" for every factory in this file, matching the group prefix of
    /// each code.
    /// </summary>
    [ExceptionDisplay("Client-Page-14B91197", "14B91197", "Client", "Page", "FailedToUpdateResultsForLinks", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateResultsForLinks(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateResultsForLinks, exception);
        _result.ExceptionCode = "Client-Page-14B91197";
        _result.ResourceKey = "FailedToUpdateResultsForLinks";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForLinks", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// A139DD8 is another seven-character suffix. The full code Client-Page-A139DD8 is the value
    /// callers compare against.
    /// </summary>
    [ExceptionDisplay("Client-Page-A139DD8", "A139DD8", "Client", "Page", "FailedToUpdateResultsForReferrals", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateResultsForReferrals(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateResultsForReferrals, exception);
        _result.ExceptionCode = "Client-Page-A139DD8";
        _result.ResourceKey = "FailedToUpdateResultsForReferrals";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForReferrals", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// Each call builds a new exception object. Nothing is cached or shared between calls, so two
    /// failures produce two independent instances.
    /// </summary>
    [ExceptionDisplay("Client-Page-521895B1", "521895B1", "Client", "Page", "FailedToUpdateResultsForWebForms", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateResultsForWebForms(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateResultsForWebForms, exception);
        _result.ExceptionCode = "Client-Page-521895B1";
        _result.ResourceKey = "FailedToUpdateResultsForWebForms";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForWebForms", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The status factories for data project, engagement group and interaction follow one pattern.
    /// Each has a distinct code, so a handler can tell the three apart only through ExceptionCode
    /// or the factory used.
    /// </summary>
    [ExceptionDisplay("Client-Page-78BAED3F", "78BAED3F", "Client", "Page", "FailedToUpdateStatusForDataProject", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateStatusForDataProject(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateStatusForDataProject, exception);
        _result.ExceptionCode = "Client-Page-78BAED3F";
        _result.ResourceKey = "FailedToUpdateStatusForDataProject";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusForDataProject", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// Keep this attribute's key argument identical to ResourceKey. Both hold the same text.
    /// </summary>
    [ExceptionDisplay("Client-Page-483B47DA", "483B47DA", "Client", "Page", "FailedToUpdateStatusForEngagementGroup", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateStatusForEngagementGroup(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateStatusForEngagementGroup, exception);
        _result.ExceptionCode = "Client-Page-483B47DA";
        _result.ResourceKey = "FailedToUpdateStatusForEngagementGroup";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusForEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// Resource lookup happens on each call. A change to the resource class's Culture between calls
    /// changes the message of later exceptions only.
    /// </summary>
    [ExceptionDisplay("Client-Page-D60451BC", "D60451BC", "Client", "Page", "FailedToUpdateStatusForInteraction", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateStatusForInteraction(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateStatusForInteraction, exception);
        _result.ExceptionCode = "Client-Page-D60451BC";
        _result.ResourceKey = "FailedToUpdateStatusForInteraction";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusForInteraction", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The properties are set after construction. Code inside the constructor therefore cannot yet
    /// see ExceptionCode or the resource names.
    /// </summary>
    [ExceptionDisplay("Client-Page-88723B12", "88723B12", "Client", "Page", "FailedToUpdateThePreview", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateThePreview(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateThePreview, exception);
        _result.ExceptionCode = "Client-Page-88723B12";
        _result.ResourceKey = "FailedToUpdateThePreview";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateThePreview", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The returned exception is built but not thrown here. Throwing it is the caller's job, for
    /// example as throw FailedToUpdateTheTitleUsingTheCurrentDashboard(ex).
    /// </summary>
    [ExceptionDisplay("Client-Page-E54A0F58", "E54A0F58", "Client", "Page", "FailedToUpdateTheTitleUsingTheCurrentDashboard", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateTheTitleUsingTheCurrentDashboard(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateTheTitleUsingTheCurrentDashboard, exception);
        _result.ExceptionCode = "Client-Page-E54A0F58";
        _result.ResourceKey = "FailedToUpdateTheTitleUsingTheCurrentDashboard";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateTheTitleUsingTheCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The key keeps the lowercase run "Currentscheduleviewinfo" exactly as it appears in the
    /// resource entry. Resource keys are matched as exact strings, so this spelling must not be
    /// normalised in only one place.
    /// </summary>
    [ExceptionDisplay("Client-Page-AC8BB80F", "AC8BB80F", "Client", "Page", "FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo", "PagePelneRexException")]
    public static PagePelneRexException FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo, exception);
        _result.ExceptionCode = "Client-Page-AC8BB80F";
        _result.ResourceKey = "FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The validation factories use the same construction order as the update factories: message,
    /// code, resource names, then the optional invariant copy.
    /// </summary>
    [ExceptionDisplay("Client-Page-5999931", "5999931", "Client", "Page", "FailedToValidatePageBeforeItIsClosed", "PagePelneRexException")]
    public static PagePelneRexException FailedToValidatePageBeforeItIsClosed(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToValidatePageBeforeItIsClosed, exception);
        _result.ExceptionCode = "Client-Page-5999931";
        _result.ResourceKey = "FailedToValidatePageBeforeItIsClosed";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        // The invariant lookup runs only when the culture check fails, so in an invariant-culture
        // setup no second resource read happens.
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToValidatePageBeforeItIsClosed", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// FailedToValidateReport and FailedToValidatePageBeforeItIsClosed share the resource file but
    /// have separate codes and keys.
    /// </summary>
    [ExceptionDisplay("Client-Page-5CBA9656", "5CBA9656", "Client", "Page", "FailedToValidateReport", "PagePelneRexException")]
    public static PagePelneRexException FailedToValidateReport(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToValidateReport, exception);
        _result.ExceptionCode = "Client-Page-5CBA9656";
        _result.ResourceKey = "FailedToValidateReport";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToValidateReport", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The three report-viewing factories (plain, in browser, selected) each have their own code.
    /// Handlers matching on one code will not catch the others.
    /// </summary>
    [ExceptionDisplay("Client-Page-18477EA7", "18477EA7", "Client", "Page", "FailedToViewReport", "PagePelneRexException")]
    public static PagePelneRexException FailedToViewReport(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToViewReport, exception);
        _result.ExceptionCode = "Client-Page-18477EA7";
        _result.ResourceKey = "FailedToViewReport";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToViewReport", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// The attribute's last argument names the containing type. It stays "PagePelneRexException"
    /// for every factory here.
    /// </summary>
    [ExceptionDisplay("Client-Page-AD478FBE", "AD478FBE", "Client", "Page", "FailedToViewReportInBrowser", "PagePelneRexException")]
    public static PagePelneRexException FailedToViewReportInBrowser(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToViewReportInBrowser, exception);
        _result.ExceptionCode = "Client-Page-AD478FBE";
        _result.ResourceKey = "FailedToViewReportInBrowser";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToViewReportInBrowser", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// Same sequence as the other report factories. Only the suffix 54E8CA00 and the key differ.
    /// </summary>
    [ExceptionDisplay("Client-Page-54E8CA00", "54E8CA00", "Client", "Page", "FailedToViewSelectedReport", "PagePelneRexException")]
    public static PagePelneRexException FailedToViewSelectedReport(System.Exception exception)
    {
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FailedToViewSelectedReport, exception);
        _result.ExceptionCode = "Client-Page-54E8CA00";
        _result.ResourceKey = "FailedToViewSelectedReport";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToViewSelectedReport", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// This factory takes no argument. It reports a condition found by the caller rather than a
    /// caught exception, so there is no inner failure to pass on.
    /// </summary>
    [ExceptionDisplay("Client-Page-78CADDC", "78CADDC", "Client", "Page", "FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject", "PagePelneRexException")]
    public static PagePelneRexException FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject()
    {
        // The message-only constructor is used here. Apart from that, the code, resource names and
        // invariant copy are filled exactly as in the wrapping factories.
        var _result = new PagePelneRexException(PelneRexExceptions.Page.FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject);
        _result.ExceptionCode = "Client-Page-78CADDC";
        _result.ResourceKey = "FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject", System.Globalization.CultureInfo.InvariantCulture);
		return _result.AddMetadata<PagePelneRexException>();
    }

    /// <summary>
    /// arg0 is typed as object and is inserted into the resource text as a format argument. This is
    /// the only factory in this file that builds its message from a template.
    /// </summary>
    [ExceptionDisplay("Client-Page-3C8708C6", "3C8708C6", "Client", "Page", "FileValidationFailed", "PagePelneRexException")]
    public static PagePelneRexException FileValidationFailed(object arg0)
    {
        // Suppose the template contains {0} and arg0 is "plan.xlsx": the message gets "plan.xlsx"
        // at that spot. A null arg0 is formatted as empty text. A template that refers to {1}
        // would throw FormatException here.
        var _result = new PagePelneRexException(string.Format(PelneRexExceptions.Page.FileValidationFailed, arg0));
        _result.ExceptionCode = "Client-Page-3C8708C6";
        _result.ResourceKey = "FileValidationFailed";
        _result.ResourceFileName = "Page";
        _result.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
			_result.InvariantMessage = string.Format(PelneRexExceptions.Page.ResourceManager.GetString("FileValidationFailed", System.Globalization.CultureInfo.InvariantCulture), arg0);
		// The formatted message is already fixed by this point, so AddMetadata receives a fully
		// built exception.
		return _result.AddMetadata<PagePelneRexException>();
    }

}
