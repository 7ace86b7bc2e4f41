/*
 * Provides static factories on the partial PageUserException that turn a caught exception into a
 * PageUserException with a localized message and fields that identify it. Each factory reads its
 * text from the UserExceptions.Page resource class and passes it, with the given exception, to the
 * constructor. It then sets the code, resource key, file "Page" and group "Client". When that
 * resource class's culture is not the invariant UI culture, it also stores the invariant-culture
 * text in InvariantMessage. The factories return what AddMetadata gives back and never throw it
 * themselves, so the caller must throw the result.
 */
namespace PelneRex.Client.Exceptions
{
	using PelneRex.Shared.Exceptions;
	using PelneRex.Client.Exceptions.Globalization;
	using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
	using PelneRex.Shared;
	
	public partial class PageUserException : UserException 
	{
		/// <summary>
		/// Worked case: a save failure passed here yields ExceptionCode "Client-Page-CEE24698".
		/// That is "Client-Page-" plus the attribute's second argument. The attribute's fifth
		/// argument, the ResourceKey and the resource property below all read
		/// FailedToSaveThisDashboardPart, so renaming one means renaming all.
		/// </summary>
		[ExceptionDisplay("Client-Page-CEE24698", "CEE24698", "Client", "Page", "FailedToSaveThisDashboardPart", "PageUserException")]
		public static PageUserException FailedToSaveThisDashboardPart(System.Exception exception)
		{
			// The generated property getter resolves the text through the resource class's own
			// Culture, so this is the user-facing, localized form of the message.
			string finalMessageSource = UserExceptions.Page.FailedToSaveThisDashboardPart;
			// The object initializer runs after the constructor, so these fields are already set
			// when AddMetadata sees the instance. ResourceFileName and ResourceGroupName mirror
			// the attribute's fourth and third arguments.
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-CEE24698", ResourceKey = "FailedToSaveThisDashboardPart", ResourceFileName = "Page", ResourceGroupName = "Client"};
			// When the culture is invariant, the lookup is skipped and InvariantMessage is left as
			// the constructor set it. A second read there would only fetch the same text again.
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				// This literal key is separate from the property read above. A rename must update
				// both, or this call fetches a different or missing entry.
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveThisDashboardPart", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			// AddMetadata is called last so it works on the fully tagged instance. Whatever it
			// returns is what the caller receives.
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Same steps for a failed embedded-item selection: code "Client-Page-A2D9690B", key
		/// FailedToSelectEmbeddedItem. The exception argument goes to the constructor as received.
		/// </summary>
		[ExceptionDisplay("Client-Page-A2D9690B", "A2D9690B", "Client", "Page", "FailedToSelectEmbeddedItem", "PageUserException")]
		public static PageUserException FailedToSelectEmbeddedItem(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToSelectEmbeddedItem;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-A2D9690B", ResourceKey = "FailedToSelectEmbeddedItem", ResourceFileName = "Page", ResourceGroupName = "Client"};
			// With a non-invariant UI culture on the resource class, Message stays localized while
			// InvariantMessage holds the invariant entry for FailedToSelectEmbeddedItem. Both
			// texts then travel on one instance.
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSelectEmbeddedItem", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Differs from the embedded-item factory above only in key (FailedToSelectEmbeddedObject)
		/// and code (99D6EEE3). The two codes must stay distinct from each other.
		/// </summary>
		[ExceptionDisplay("Client-Page-99D6EEE3", "99D6EEE3", "Client", "Page", "FailedToSelectEmbeddedObject", "PageUserException")]
		public static PageUserException FailedToSelectEmbeddedObject(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToSelectEmbeddedObject;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-99D6EEE3", ResourceKey = "FailedToSelectEmbeddedObject", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSelectEmbeddedObject", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Code "Client-Page-4166B6FE". Nothing here checks the exception argument, so a null is
		/// passed straight to the constructor and handled, or not, there.
		/// </summary>
		[ExceptionDisplay("Client-Page-4166B6FE", "4166B6FE", "Client", "Page", "FailedToSetSelectedPageAsDefaultWikiPage", "PageUserException")]
		public static PageUserException FailedToSetSelectedPageAsDefaultWikiPage(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToSetSelectedPageAsDefaultWikiPage;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-4166B6FE", ResourceKey = "FailedToSetSelectedPageAsDefaultWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client"};
			// The culture is read again on every call rather than cached, so a culture change on
			// the resource class affects only later calls.
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSetSelectedPageAsDefaultWikiPage", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Plural form of the next factory's key: FailedToSetSelectedSystemTasksToRunNow, code
		/// 8E9E51C2. The two names differ by one letter, so every literal in this method must keep
		/// the "s".
		/// </summary>
		[ExceptionDisplay("Client-Page-8E9E51C2", "8E9E51C2", "Client", "Page", "FailedToSetSelectedSystemTasksToRunNow", "PageUserException")]
		public static PageUserException FailedToSetSelectedSystemTasksToRunNow(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToSetSelectedSystemTasksToRunNow;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-8E9E51C2", ResourceKey = "FailedToSetSelectedSystemTasksToRunNow", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSetSelectedSystemTasksToRunNow", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Singular counterpart, code 83BBA4E7. The attribute, ResourceKey and GetString key all
		/// read FailedToSetSelectedSystemTaskToRunNow without the plural "s".
		/// </summary>
		[ExceptionDisplay("Client-Page-83BBA4E7", "83BBA4E7", "Client", "Page", "FailedToSetSelectedSystemTaskToRunNow", "PageUserException")]
		public static PageUserException FailedToSetSelectedSystemTaskToRunNow(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToSetSelectedSystemTaskToRunNow;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-83BBA4E7", ResourceKey = "FailedToSetSelectedSystemTaskToRunNow", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSetSelectedSystemTaskToRunNow", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Code "Client-Page-1942C6EE" for the health-monitor task. Each call builds a new
		/// instance, so no state is shared between calls except what the resource class holds.
		/// </summary>
		[ExceptionDisplay("Client-Page-1942C6EE", "1942C6EE", "Client", "Page", "FailedToSetSystemHealthMonitorTaskToRunNow", "PageUserException")]
		public static PageUserException FailedToSetSystemHealthMonitorTaskToRunNow(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToSetSystemHealthMonitorTaskToRunNow;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-1942C6EE", ResourceKey = "FailedToSetSystemHealthMonitorTaskToRunNow", ResourceFileName = "Page", ResourceGroupName = "Client"};
			// The extension method decides what counts as invariant. This factory only reacts to
			// its boolean result.
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSetSystemHealthMonitorTaskToRunNow", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToShowAudienceMetadata, code 9FE843B8. The attribute's last argument names the
		/// declaring class, the same for every factory in this file.
		/// </summary>
		[ExceptionDisplay("Client-Page-9FE843B8", "9FE843B8", "Client", "Page", "FailedToShowAudienceMetadata", "PageUserException")]
		public static PageUserException FailedToShowAudienceMetadata(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToShowAudienceMetadata;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-9FE843B8", ResourceKey = "FailedToShowAudienceMetadata", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToShowAudienceMetadata", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Code "Client-Page-2DDB7C17", key FailedToShowCreateControlCellsPopup. The same key
		/// appears four times in this method: attribute, property, ResourceKey and GetString.
		/// </summary>
		[ExceptionDisplay("Client-Page-2DDB7C17", "2DDB7C17", "Client", "Page", "FailedToShowCreateControlCellsPopup", "PageUserException")]
		public static PageUserException FailedToShowCreateControlCellsPopup(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToShowCreateControlCellsPopup;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-2DDB7C17", ResourceKey = "FailedToShowCreateControlCellsPopup", ResourceFileName = "Page", ResourceGroupName = "Client"};
			// Example: under a non-invariant UI culture both lookups run, the localized one
			// through the property and the invariant one through ResourceManager, for
			// FailedToShowCreateControlCellsPopup.
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToShowCreateControlCellsPopup", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToShowFieldAnalysis, code 1D6210EF. The return type is PageUserException, so
		/// AddMetadata's result must fit that type.
		/// </summary>
		[ExceptionDisplay("Client-Page-1D6210EF", "1D6210EF", "Client", "Page", "FailedToShowFieldAnalysis", "PageUserException")]
		public static PageUserException FailedToShowFieldAnalysis(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToShowFieldAnalysis;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-1D6210EF", ResourceKey = "FailedToShowFieldAnalysis", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToShowFieldAnalysis", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// The longest key here, FailedToShowValidationIssuesForCurrentEngagementGroup, with code
		/// 43CF9D62. The code has no link to the key's length; each factory has its own fixed code.
		/// </summary>
		[ExceptionDisplay("Client-Page-43CF9D62", "43CF9D62", "Client", "Page", "FailedToShowValidationIssuesForCurrentEngagementGroup", "PageUserException")]
		public static PageUserException FailedToShowValidationIssuesForCurrentEngagementGroup(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToShowValidationIssuesForCurrentEngagementGroup;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-43CF9D62", ResourceKey = "FailedToShowValidationIssuesForCurrentEngagementGroup", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToShowValidationIssuesForCurrentEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// First of three "show warnings" factories: key FailedToShowWarningsForCurrentItem, code
		/// F64AA595. The three share every step and differ only in key and code.
		/// </summary>
		[ExceptionDisplay("Client-Page-F64AA595", "F64AA595", "Client", "Page", "FailedToShowWarningsForCurrentItem", "PageUserException")]
		public static PageUserException FailedToShowWarningsForCurrentItem(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToShowWarningsForCurrentItem;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-F64AA595", ResourceKey = "FailedToShowWarningsForCurrentItem", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToShowWarningsForCurrentItem", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Metric variant of the warnings factories, code 35D34DAA. Its GetString key must stay
		/// FailedToShowWarningsForCurrentMetric, not the item or decision key.
		/// </summary>
		[ExceptionDisplay("Client-Page-35D34DAA", "35D34DAA", "Client", "Page", "FailedToShowWarningsForCurrentMetric", "PageUserException")]
		public static PageUserException FailedToShowWarningsForCurrentMetric(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToShowWarningsForCurrentMetric;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-35D34DAA", ResourceKey = "FailedToShowWarningsForCurrentMetric", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToShowWarningsForCurrentMetric", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Realtime-decision variant, code 2E1EA58B, key
		/// FailedToShowWarningsForCurrentRealtimeDecision.
		/// </summary>
		[ExceptionDisplay("Client-Page-2E1EA58B", "2E1EA58B", "Client", "Page", "FailedToShowWarningsForCurrentRealtimeDecision", "PageUserException")]
		public static PageUserException FailedToShowWarningsForCurrentRealtimeDecision(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToShowWarningsForCurrentRealtimeDecision;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-2E1EA58B", ResourceKey = "FailedToShowWarningsForCurrentRealtimeDecision", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToShowWarningsForCurrentRealtimeDecision", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToShowWorkflowBuilder, code 4E6C3B51. As in every factory, the returned
		/// instance is not thrown here.
		/// </summary>
		[ExceptionDisplay("Client-Page-4E6C3B51", "4E6C3B51", "Client", "Page", "FailedToShowWorkflowBuilder", "PageUserException")]
		public static PageUserException FailedToShowWorkflowBuilder(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToShowWorkflowBuilder;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-4E6C3B51", ResourceKey = "FailedToShowWorkflowBuilder", ResourceFileName = "Page", ResourceGroupName = "Client"};
			// The branch leaves InvariantMessage unset for an invariant culture. Code reading it
			// must allow for either state.
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToShowWorkflowBuilder", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Health-refresh start failure, code EE205081. The key FailedToStartASystemHealthRefresh
		/// keeps the capital "A" after "To".
		/// </summary>
		[ExceptionDisplay("Client-Page-EE205081", "EE205081", "Client", "Page", "FailedToStartASystemHealthRefresh", "PageUserException")]
		public static PageUserException FailedToStartASystemHealthRefresh(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartASystemHealthRefresh;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-EE205081", ResourceKey = "FailedToStartASystemHealthRefresh", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartASystemHealthRefresh", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Task-refresh counterpart, code 400A5458. Only the key's "Task" versus "Health" separates
		/// it from the factory above.
		/// </summary>
		[ExceptionDisplay("Client-Page-400A5458", "400A5458", "Client", "Page", "FailedToStartASystemTaskRefresh", "PageUserException")]
		public static PageUserException FailedToStartASystemTaskRefresh(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartASystemTaskRefresh;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-400A5458", ResourceKey = "FailedToStartASystemTaskRefresh", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartASystemTaskRefresh", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartAudienceInstancesSearch, code 2EC68BA4. ResourceFileName stays "Page"
		/// because the text comes from UserExceptions.Page.
		/// </summary>
		[ExceptionDisplay("Client-Page-2EC68BA4", "2EC68BA4", "Client", "Page", "FailedToStartAudienceInstancesSearch", "PageUserException")]
		public static PageUserException FailedToStartAudienceInstancesSearch(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartAudienceInstancesSearch;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-2EC68BA4", ResourceKey = "FailedToStartAudienceInstancesSearch", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartAudienceInstancesSearch", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartAuditLogSearch, code 55AF41A7. The message property and the GetString
		/// key name the same resource entry, read under two cultures.
		/// </summary>
		[ExceptionDisplay("Client-Page-55AF41A7", "55AF41A7", "Client", "Page", "FailedToStartAuditLogSearch", "PageUserException")]
		public static PageUserException FailedToStartAuditLogSearch(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartAuditLogSearch;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-55AF41A7", ResourceKey = "FailedToStartAuditLogSearch", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartAuditLogSearch", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartBackgroundInitializationOfDashboardViewerPage, code DA81D128.
		/// </summary>
		[ExceptionDisplay("Client-Page-DA81D128", "DA81D128", "Client", "Page", "FailedToStartBackgroundInitializationOfDashboardViewerPage", "PageUserException")]
		public static PageUserException FailedToStartBackgroundInitializationOfDashboardViewerPage(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartBackgroundInitializationOfDashboardViewerPage;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-DA81D128", ResourceKey = "FailedToStartBackgroundInitializationOfDashboardViewerPage", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartBackgroundInitializationOfDashboardViewerPage", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartBackgroundStatusUpdate, code 4BD4DDF3. The next factory's key extends
		/// this one, so the longer literal must not be shortened into this key.
		/// </summary>
		[ExceptionDisplay("Client-Page-4BD4DDF3", "4BD4DDF3", "Client", "Page", "FailedToStartBackgroundStatusUpdate", "PageUserException")]
		public static PageUserException FailedToStartBackgroundStatusUpdate(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartBackgroundStatusUpdate;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-4BD4DDF3", ResourceKey = "FailedToStartBackgroundStatusUpdate", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartBackgroundStatusUpdate", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartBackgroundStatusUpdatesForThisInteraction. The attribute's second
		/// argument is used as given, and ExceptionCode repeats it after "Client-Page-".
		/// </summary>
		[ExceptionDisplay("Client-Page-9DA01DF", "9DA01DF", "Client", "Page", "FailedToStartBackgroundStatusUpdatesForThisInteraction", "PageUserException")]
		public static PageUserException FailedToStartBackgroundStatusUpdatesForThisInteraction(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInteraction;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-9DA01DF", ResourceKey = "FailedToStartBackgroundStatusUpdatesForThisInteraction", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartBackgroundStatusUpdatesForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartBulkImport, code BAA3C295.
		/// </summary>
		[ExceptionDisplay("Client-Page-BAA3C295", "BAA3C295", "Client", "Page", "FailedToStartBulkImport", "PageUserException")]
		public static PageUserException FailedToStartBulkImport(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartBulkImport;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-BAA3C295", ResourceKey = "FailedToStartBulkImport", ResourceFileName = "Page", ResourceGroupName = "Client"};
			// Only the GetString call names InvariantCulture explicitly. The property read above
			// uses whatever culture the resource class carries.
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartBulkImport", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartDelayedSearchUsingWaitTimer, code 1AE2C632. Factories sit in
		/// alphabetical order of their keys; this file stops at
		/// FailedToStartLoadingCompanyInformation.
		/// </summary>
		[ExceptionDisplay("Client-Page-1AE2C632", "1AE2C632", "Client", "Page", "FailedToStartDelayedSearchUsingWaitTimer", "PageUserException")]
		public static PageUserException FailedToStartDelayedSearchUsingWaitTimer(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartDelayedSearchUsingWaitTimer;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-1AE2C632", ResourceKey = "FailedToStartDelayedSearchUsingWaitTimer", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartDelayedSearchUsingWaitTimer", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartDownloadAndExport, code EC01ABCF.
		/// </summary>
		[ExceptionDisplay("Client-Page-EC01ABCF", "EC01ABCF", "Client", "Page", "FailedToStartDownloadAndExport", "PageUserException")]
		public static PageUserException FailedToStartDownloadAndExport(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartDownloadAndExport;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-EC01ABCF", ResourceKey = "FailedToStartDownloadAndExport", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartDownloadAndExport", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartFileUploadProcess, code F1B858DE. The wrapped exception is handed to
		/// the constructor unchanged, so whatever the constructor keeps of it is what callers see.
		/// </summary>
		[ExceptionDisplay("Client-Page-F1B858DE", "F1B858DE", "Client", "Page", "FailedToStartFileUploadProcess", "PageUserException")]
		public static PageUserException FailedToStartFileUploadProcess(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartFileUploadProcess;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-F1B858DE", ResourceKey = "FailedToStartFileUploadProcess", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartFileUploadProcess", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Key FailedToStartHousekeepingLogRefresh, code EBE36FA4.
		/// </summary>
		[ExceptionDisplay("Client-Page-EBE36FA4", "EBE36FA4", "Client", "Page", "FailedToStartHousekeepingLogRefresh", "PageUserException")]
		public static PageUserException FailedToStartHousekeepingLogRefresh(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartHousekeepingLogRefresh;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-EBE36FA4", ResourceKey = "FailedToStartHousekeepingLogRefresh", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartHousekeepingLogRefresh", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return ex.AddMetadata();
		}
		
		/// <summary>
		/// Last factory here: key FailedToStartLoadingCompanyInformation, code 6149B0F5. A new
		/// factory must keep the attribute arguments, initializer values and both resource lookups
		/// in step, as this one does.
		/// </summary>
		[ExceptionDisplay("Client-Page-6149B0F5", "6149B0F5", "Client", "Page", "FailedToStartLoadingCompanyInformation", "PageUserException")]
		public static PageUserException FailedToStartLoadingCompanyInformation(System.Exception exception)
		{
			string finalMessageSource = UserExceptions.Page.FailedToStartLoadingCompanyInformation;
			var ex = new PageUserException(finalMessageSource, exception) {ExceptionCode = "Client-Page-6149B0F5", ResourceKey = "FailedToStartLoadingCompanyInformation", ResourceFileName = "Page", ResourceGroupName = "Client"};
			if (!UserExceptions.Page.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToStartLoadingCompanyInformation", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			// The caller gets the AddMetadata result and throws it, for example with throw
			// PageUserException.FailedToStartLoadingCompanyInformation(caught).
			return ex.AddMetadata();
		}
		
	}
}
