/*
 * Creates localized PageUserException objects for client page actions that fail, with one static
 * factory per kind of failure. Each factory takes the caught exception and builds a
 * PageUserException whose message is read from the Page resource class in its current culture. It
 * then stamps the exception with a code and with the resource group, file and key that produced
 * the text. When that culture is not the invariant UI culture, the neutral text for the same key
 * is also fetched. Every factory then passes the object through ExceptionExtensions.AddMetadata
 * and returns the result, leaving the throw to the caller.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;

public partial class PageUserException : UserException
{
    /// <summary>
    /// The attribute arguments mirror the body. The first equals ExceptionCode, and the second is
    /// that code without the "Client-Page-" prefix. The third and fourth match ResourceGroupName
    /// and ResourceFileName, the fifth is the resource key and method name, and the sixth is the
    /// class name. Changing a code or key in one place but not the other leaves the attribute
    /// describing a different exception from the one built.
    /// </summary>
    [ExceptionDisplay("Client-Page-199385F3", "199385F3", "Client", "Page", "FailedToStartSavingSystemTasks", "PageUserException")]
    public static PageUserException FailedToStartSavingSystemTasks(Exception exception)
    {
    	// The message argument is read from the UserExceptions.Page property at call time, so it
    	// reflects the resource culture in effect then. The object initializer runs after the
    	// constructor, so these four properties are set on the finished instance. The exception
    	// argument is handed to the constructor as given, with no null check here.
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStartSavingSystemTasks, exception){
    		ExceptionCode = "Client-Page-199385F3",
    		ResourceKey = "FailedToStartSavingSystemTasks",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	// When the check reports the invariant UI culture, the extra lookup is skipped and
    	// InvariantMessage is left as the constructor set it, since the message was then already
    	// read for that culture.
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		// The same key as ResourceKey is looked up with CultureInfo.InvariantCulture, which
    		// makes ResourceManager use the neutral resources. GetString returns null if the key
    		// is absent, and that null is stored as is.
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartSavingSystemTasks", CultureInfo.InvariantCulture);
    	}
    	// AddMetadata runs last, so it receives the exception with the code, resource names and
    	// invariant message already assigned. Its return value, not the local variable, is what
    	// callers get.
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToStartSearching traces the same way. ExceptionCode is Client-Page-4604044E and the
    /// attribute suffix is 4604044E. The key FailedToStartSearching serves as the method name, the
    /// resource property, ResourceKey and the GetString argument.
    /// </summary>
    [ExceptionDisplay("Client-Page-4604044E", "4604044E", "Client", "Page", "FailedToStartSearching", "PageUserException")]
    public static PageUserException FailedToStartSearching(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStartSearching, exception){
    		ExceptionCode = "Client-Page-4604044E",
    		ResourceKey = "FailedToStartSearching",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		// The compiler does not check this string literal the way it checks the
    		// UserExceptions.Page property. A misspelled key here still compiles, the lookup
    		// returns null, and InvariantMessage ends up null while the constructor's message
    		// looks correct.
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartSearching", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// Each call builds a fresh instance. The only state shared between calls is the static
    /// UserExceptions.Page culture and resource manager, which every factory in this file reads.
    /// </summary>
    [ExceptionDisplay("Client-Page-8A17BB8B", "8A17BB8B", "Client", "Page", "FailedToStartServerLogSearch", "PageUserException")]
    public static PageUserException FailedToStartServerLogSearch(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStartServerLogSearch, exception){
    		ExceptionCode = "Client-Page-8A17BB8B",
    		ResourceKey = "FailedToStartServerLogSearch",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	// The culture tested is UserExceptions.Page.Culture, the resource class's own setting. The
    	// decision therefore follows whatever that property holds at the moment of the call.
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartServerLogSearch", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// Every ExceptionCode in this file is distinct, so a code alone identifies which factory
    /// produced an exception. A new factory needs a code not already listed here.
    /// </summary>
    [ExceptionDisplay("Client-Page-5CCBE5FD", "5CCBE5FD", "Client", "Page", "FailedToStartSqlTraceLogSearch", "PageUserException")]
    public static PageUserException FailedToStartSqlTraceLogSearch(Exception exception)
    {
    	// The passed exception is only forwarded as the second constructor argument; nothing in
    	// this factory reads any of its members.
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStartSqlTraceLogSearch, exception){
    		ExceptionCode = "Client-Page-5CCBE5FD",
    		ResourceKey = "FailedToStartSqlTraceLogSearch",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartSqlTraceLogSearch", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// For FailedToStartValidationOfCurrentDataProject the group and file stay Client and Page.
    /// Only the code 2E9C19A6 and the key vary, as in every factory of this class.
    /// </summary>
    [ExceptionDisplay("Client-Page-2E9C19A6", "2E9C19A6", "Client", "Page", "FailedToStartValidationOfCurrentDataProject", "PageUserException")]
    public static PageUserException FailedToStartValidationOfCurrentDataProject(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStartValidationOfCurrentDataProject, exception){
    		ExceptionCode = "Client-Page-2E9C19A6",
    		ResourceKey = "FailedToStartValidationOfCurrentDataProject",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	// GetString can throw MissingManifestResourceException when no neutral resources are
    	// found. Nothing here catches it, so the caller would receive that error instead of the
    	// page exception.
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartValidationOfCurrentDataProject", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// The sixth attribute argument names the class, PageUserException, and is the same literal in
    /// every factory here. Moving a factory to another class means changing it too.
    /// </summary>
    [ExceptionDisplay("Client-Page-5A04BA53", "5A04BA53", "Client", "Page", "FailedToStartWorkflowInstancesSearch", "PageUserException")]
    public static PageUserException FailedToStartWorkflowInstancesSearch(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStartWorkflowInstancesSearch, exception){
    		ExceptionCode = "Client-Page-5A04BA53",
    		ResourceKey = "FailedToStartWorkflowInstancesSearch",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	// For FailedToStartWorkflowInstancesSearch under a non-invariant culture, the exception
    	// ends up carrying two texts from the same resource entry: the translated one from the
    	// constructor and the neutral one in InvariantMessage.
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartWorkflowInstancesSearch", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToStopAudienceInstance maps to code Client-Page-B21DB5A1. Searching for the
    /// attribute's first argument leads from a logged code straight to this factory.
    /// </summary>
    [ExceptionDisplay("Client-Page-B21DB5A1", "B21DB5A1", "Client", "Page", "FailedToStopAudienceInstance", "PageUserException")]
    public static PageUserException FailedToStopAudienceInstance(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStopAudienceInstance, exception){
    		ExceptionCode = "Client-Page-B21DB5A1",
    		ResourceKey = "FailedToStopAudienceInstance",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStopAudienceInstance", CultureInfo.InvariantCulture);
    	}
    	// Returning rather than throwing means the stack trace starts where the caller throws the
    	// result, not inside this factory.
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// The key FailedToStopBackgroundStatusUpdatesForThisInteraction appears three times as a
    /// literal, in the attribute, ResourceKey and GetString. It also serves as both the property
    /// and the method name, and all of these must match the resource entry.
    /// </summary>
    [ExceptionDisplay("Client-Page-1E2FD03B", "1E2FD03B", "Client", "Page", "FailedToStopBackgroundStatusUpdatesForThisInteraction", "PageUserException")]
    public static PageUserException FailedToStopBackgroundStatusUpdatesForThisInteraction(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInteraction, exception){
    		ExceptionCode = "Client-Page-1E2FD03B",
    		ResourceKey = "FailedToStopBackgroundStatusUpdatesForThisInteraction",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStopBackgroundStatusUpdatesForThisInteraction", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToStopWorkflow and FailedToStopWorkflowInstance below are separate keys with separate
    /// codes, B75EEFE3 and 7252660. Picking the wrong factory puts the wrong code and text on the
    /// error.
    /// </summary>
    [ExceptionDisplay("Client-Page-B75EEFE3", "B75EEFE3", "Client", "Page", "FailedToStopWorkflow", "PageUserException")]
    public static PageUserException FailedToStopWorkflow(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStopWorkflow, exception){
    		ExceptionCode = "Client-Page-B75EEFE3",
    		ResourceKey = "FailedToStopWorkflow",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStopWorkflow", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// The hex part of this code, 7252660, has seven characters where most here have eight.
    /// Anything that parses or pads these codes cannot assume a fixed width.
    /// </summary>
    [ExceptionDisplay("Client-Page-7252660", "7252660", "Client", "Page", "FailedToStopWorkflowInstance", "PageUserException")]
    public static PageUserException FailedToStopWorkflowInstance(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToStopWorkflowInstance, exception){
    		ExceptionCode = "Client-Page-7252660",
    		ResourceKey = "FailedToStopWorkflowInstance",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStopWorkflowInstance", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// For FailedToTestCurrentAudience, the attribute's fifth argument, ResourceKey and the
    /// GetString key are all FailedToTestCurrentAudience. The ResourceFileName Page matches the
    /// UserExceptions.Page class the texts are read from.
    /// </summary>
    [ExceptionDisplay("Client-Page-F152C183", "F152C183", "Client", "Page", "FailedToTestCurrentAudience", "PageUserException")]
    public static PageUserException FailedToTestCurrentAudience(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToTestCurrentAudience, exception){
    		ExceptionCode = "Client-Page-F152C183",
    		ResourceKey = "FailedToTestCurrentAudience",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToTestCurrentAudience", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// The compiler resolves the message property FailedToTriggerSelectedAudienceSnapshotToRunNow.
    /// Removing that property from UserExceptions.Page therefore breaks the build here rather than
    /// failing at run time.
    /// </summary>
    [ExceptionDisplay("Client-Page-BB244B55", "BB244B55", "Client", "Page", "FailedToTriggerSelectedAudienceSnapshotToRunNow", "PageUserException")]
    public static PageUserException FailedToTriggerSelectedAudienceSnapshotToRunNow(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToTriggerSelectedAudienceSnapshotToRunNow, exception){
    		ExceptionCode = "Client-Page-BB244B55",
    		ResourceKey = "FailedToTriggerSelectedAudienceSnapshotToRunNow",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToTriggerSelectedAudienceSnapshotToRunNow", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// A new factory copied from FailedToUpdateListOfValidationFailures must change the code in two
    /// attribute arguments and in ExceptionCode. It must also change the key in the attribute, the
    /// property, ResourceKey and the GetString call.
    /// </summary>
    [ExceptionDisplay("Client-Page-1880711A", "1880711A", "Client", "Page", "FailedToUpdateListOfValidationFailures", "PageUserException")]
    public static PageUserException FailedToUpdateListOfValidationFailures(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToUpdateListOfValidationFailures, exception){
    		ExceptionCode = "Client-Page-1880711A",
    		ResourceKey = "FailedToUpdateListOfValidationFailures",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateListOfValidationFailures", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToUpdateStatusesOfAllWorkflows, with plural Statuses, is a different key from the
    /// three FailedToUpdateStatusOf factories below, and each has its own code.
    /// </summary>
    [ExceptionDisplay("Client-Page-8AD170AB", "8AD170AB", "Client", "Page", "FailedToUpdateStatusesOfAllWorkflows", "PageUserException")]
    public static PageUserException FailedToUpdateStatusesOfAllWorkflows(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToUpdateStatusesOfAllWorkflows, exception){
    		ExceptionCode = "Client-Page-8AD170AB",
    		ResourceKey = "FailedToUpdateStatusesOfAllWorkflows",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusesOfAllWorkflows", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// The engagement-group key is the longest here. Its code DF91C367 is distinct from the
    /// workflow-status codes C33C02FD and E86A8E8B that follow.
    /// </summary>
    [ExceptionDisplay("Client-Page-DF91C367", "DF91C367", "Client", "Page", "FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup", "PageUserException")]
    public static PageUserException FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup, exception){
    		ExceptionCode = "Client-Page-DF91C367",
    		ResourceKey = "FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusOfAllEngagementActivitiesForCurrentEngagementGroup", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction differs from the next factory only
    /// by For versus Within. Each has its own resource entry and code, so the two are not
    /// interchangeable.
    /// </summary>
    [ExceptionDisplay("Client-Page-C33C02FD", "C33C02FD", "Client", "Page", "FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction", "PageUserException")]
    public static PageUserException FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction, exception){
    		ExceptionCode = "Client-Page-C33C02FD",
    		ResourceKey = "FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// Code Client-Page-E86A8E8B belongs to the Within variant, so logs reporting it point here and
    /// not to the For variant above.
    /// </summary>
    [ExceptionDisplay("Client-Page-E86A8E8B", "E86A8E8B", "Client", "Page", "FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction", "PageUserException")]
    public static PageUserException FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction, exception){
    		ExceptionCode = "Client-Page-E86A8E8B",
    		ResourceKey = "FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusOfAllWorkflowsWithinCurrentInteraction", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToUpdateTheListOfModels keeps the article in its key. The string literals must match
    /// it exactly, because ResourceManager compares names case-sensitively by default.
    /// </summary>
    [ExceptionDisplay("Client-Page-64613A9F", "64613A9F", "Client", "Page", "FailedToUpdateTheListOfModels", "PageUserException")]
    public static PageUserException FailedToUpdateTheListOfModels(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToUpdateTheListOfModels, exception){
    		ExceptionCode = "Client-Page-64613A9F",
    		ResourceKey = "FailedToUpdateTheListOfModels",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateTheListOfModels", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    [ExceptionDisplay("Client-Page-59CC0922", "59CC0922", "Client", "Page", "FailedToUpdateTitleUsingCurrentDashboard", "PageUserException")]
    public static PageUserException FailedToUpdateTitleUsingCurrentDashboard(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToUpdateTitleUsingCurrentDashboard, exception){
    		ExceptionCode = "Client-Page-59CC0922",
    		ResourceKey = "FailedToUpdateTitleUsingCurrentDashboard",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateTitleUsingCurrentDashboard", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// ResourceGroupName and ResourceFileName hold the same Client and Page literals in every
    /// factory. Together with ResourceKey they name the exact entry, FailedToUpdateToolbarButtons,
    /// whose text became the message.
    /// </summary>
    [ExceptionDisplay("Client-Page-7D681E75", "7D681E75", "Client", "Page", "FailedToUpdateToolbarButtons", "PageUserException")]
    public static PageUserException FailedToUpdateToolbarButtons(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToUpdateToolbarButtons, exception){
    		ExceptionCode = "Client-Page-7D681E75",
    		ResourceKey = "FailedToUpdateToolbarButtons",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToUpdateToolbarButtons", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToValidateCurrentAudience is distinct from FailedToTestCurrentAudience above, with
    /// code 782ADF3F versus F152C183, although both concern the current audience.
    /// </summary>
    [ExceptionDisplay("Client-Page-782ADF3F", "782ADF3F", "Client", "Page", "FailedToValidateCurrentAudience", "PageUserException")]
    public static PageUserException FailedToValidateCurrentAudience(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToValidateCurrentAudience, exception){
    		ExceptionCode = "Client-Page-782ADF3F",
    		ResourceKey = "FailedToValidateCurrentAudience",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToValidateCurrentAudience", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// The code 5999931 is another seven-character suffix. The attribute's first and second
    /// arguments and ExceptionCode all use that same short form.
    /// </summary>
    [ExceptionDisplay("Client-Page-5999931", "5999931", "Client", "Page", "FailedToValidatePageBeforeItIsClosed", "PageUserException")]
    public static PageUserException FailedToValidatePageBeforeItIsClosed(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToValidatePageBeforeItIsClosed, exception){
    		ExceptionCode = "Client-Page-5999931",
    		ResourceKey = "FailedToValidatePageBeforeItIsClosed",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToValidatePageBeforeItIsClosed", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToViewAudienceSnapshotOptions still goes through AddMetadata when the invariant lookup
    /// was skipped, so callers get the same final step regardless of culture.
    /// </summary>
    [ExceptionDisplay("Client-Page-358573FD", "358573FD", "Client", "Page", "FailedToViewAudienceSnapshotOptions", "PageUserException")]
    public static PageUserException FailedToViewAudienceSnapshotOptions(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToViewAudienceSnapshotOptions, exception){
    		ExceptionCode = "Client-Page-358573FD",
    		ResourceKey = "FailedToViewAudienceSnapshotOptions",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewAudienceSnapshotOptions", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// For FailedToViewBlockInstanceDetailsForBlock, the passed exception is the only
    /// caller-specific input. The text is fixed per key, and no format arguments are filled in.
    /// </summary>
    [ExceptionDisplay("Client-Page-65221BB9", "65221BB9", "Client", "Page", "FailedToViewBlockInstanceDetailsForBlock", "PageUserException")]
    public static PageUserException FailedToViewBlockInstanceDetailsForBlock(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToViewBlockInstanceDetailsForBlock, exception){
    		ExceptionCode = "Client-Page-65221BB9",
    		ResourceKey = "FailedToViewBlockInstanceDetailsForBlock",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewBlockInstanceDetailsForBlock", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToViewDynamicPreviewsForCurrentLandingPage uses code 31D94E07, whose hex part has
    /// eight characters, the common width here.
    /// </summary>
    [ExceptionDisplay("Client-Page-31D94E07", "31D94E07", "Client", "Page", "FailedToViewDynamicPreviewsForCurrentLandingPage", "PageUserException")]
    public static PageUserException FailedToViewDynamicPreviewsForCurrentLandingPage(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToViewDynamicPreviewsForCurrentLandingPage, exception){
    		ExceptionCode = "Client-Page-31D94E07",
    		ResourceKey = "FailedToViewDynamicPreviewsForCurrentLandingPage",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewDynamicPreviewsForCurrentLandingPage", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// A9BC464 is the third seven-character code in this file, after 7252660 and 5999931.
    /// ExceptionCode and the attribute carry it unchanged.
    /// </summary>
    [ExceptionDisplay("Client-Page-A9BC464", "A9BC464", "Client", "Page", "FailedToViewFileProvidedOnPage", "PageUserException")]
    public static PageUserException FailedToViewFileProvidedOnPage(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToViewFileProvidedOnPage, exception){
    		ExceptionCode = "Client-Page-A9BC464",
    		ResourceKey = "FailedToViewFileProvidedOnPage",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewFileProvidedOnPage", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToViewInstanceLog reads its message and invariant text from the same key. Editing that
    /// entry in only one culture's resources makes the two texts differ for that culture only.
    /// </summary>
    [ExceptionDisplay("Client-Page-379AD2AA", "379AD2AA", "Client", "Page", "FailedToViewInstanceLog", "PageUserException")]
    public static PageUserException FailedToViewInstanceLog(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToViewInstanceLog, exception){
    		ExceptionCode = "Client-Page-379AD2AA",
    		ResourceKey = "FailedToViewInstanceLog",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewInstanceLog", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// Client-Page-29D2CE34 splits into group, file and suffix exactly as the attribute's third,
    /// fourth and second arguments give them. Every code in this file keeps that layout.
    /// </summary>
    [ExceptionDisplay("Client-Page-29D2CE34", "29D2CE34", "Client", "Page", "FailedToViewPublishedDetailsForSelectedItem", "PageUserException")]
    public static PageUserException FailedToViewPublishedDetailsForSelectedItem(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToViewPublishedDetailsForSelectedItem, exception){
    		ExceptionCode = "Client-Page-29D2CE34",
    		ResourceKey = "FailedToViewPublishedDetailsForSelectedItem",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewPublishedDetailsForSelectedItem", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }

    /// <summary>
    /// FailedToViewResultsForCurrentInteraction ends like the rest. Whatever AddMetadata returns
    /// goes straight to the caller to throw or inspect.
    /// </summary>
    [ExceptionDisplay("Client-Page-1C15BC53", "1C15BC53", "Client", "Page", "FailedToViewResultsForCurrentInteraction", "PageUserException")]
    public static PageUserException FailedToViewResultsForCurrentInteraction(Exception exception)
    {
    	PageUserException userException = new PageUserException(UserExceptions.Page.FailedToViewResultsForCurrentInteraction, exception){
    		ExceptionCode = "Client-Page-1C15BC53",
    		ResourceKey = "FailedToViewResultsForCurrentInteraction",
    		ResourceFileName = "Page",
    		ResourceGroupName = "Client",
    	};
    	if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
    	{
    		userException.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToViewResultsForCurrentInteraction", CultureInfo.InvariantCulture);
    	}
    	return ExceptionExtensions.AddMetadata(userException);
    }
}
