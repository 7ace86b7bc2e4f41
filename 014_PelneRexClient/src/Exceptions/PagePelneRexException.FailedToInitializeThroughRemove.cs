/*
 * Builds the client's page-related failure exceptions. Each static factory wraps a caught cause, a
 * format argument, or both, in a PagePelneRexException whose message comes from the Page resource
 * class. Every factory follows the same path: read the localized text, set the exception code and
 * resource coordinates, add the invariant-culture text when Page.Culture is not invariant, then
 * pass the object to ExceptionExtensions.AddMetadata and return what comes back. The attribute on
 * each factory repeats the code, group, file and key that the body assigns, so the two copies must
 * be edited together. The factories keep no state of their own beyond what they read from the
 * static Page resource class, and they can be called in any order.
 */
namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRex.Shared.Exceptions.PelneRexException
    {
        /// <summary>
        /// The attribute takes, in order: the full code (group, file and identifier joined by
        /// hyphens), the identifier alone, the group, the resource file, the resource key and the
        /// exception type name. Each value must stay identical to the matching string set on the
        /// created object below, or the two descriptions of this failure will disagree.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-5FA19F3B", "5FA19F3B", "Client", "Page", "FailedToInitializePlanSchedulePageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializePlanSchedulePageAfterItHasBeenShown(global::System.Exception exception)
        {
            // The localized message is read through the typed Page resource property, while
            // ResourceKey holds the same name as a string literal. Renaming the resource entry
            // updates only the property reference, so the literal here, in the attribute and in
            // the invariant lookup must be changed by hand.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToInitializePlanSchedulePageAfterItHasBeenShown, exception) { ExceptionCode = "Client-Page-5FA19F3B", ResourceKey = "FailedToInitializePlanSchedulePageAfterItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // InvariantMessage is filled only when the shared check reports that Page.Culture is
            // not invariant. In the invariant case the message just read already is the invariant
            // text, so the second lookup is skipped and the property keeps the value the type
            // gives it by default.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // Calls the ResourceManager directly so that InvariantCulture can be named for
                // this one lookup. If the key literal has no entry, GetString returns null and
                // InvariantMessage becomes null rather than the call failing.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializePlanSchedulePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called with the concrete type as its generic argument, and its result
            // is what the factory returns. The method's declared return type guarantees callers a
            // PagePelneRexException they can throw or wrap directly.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This covers the same page as the factory above, but the stage before the page is shown.
        /// The two stages have different identifiers, so anything keyed on ExceptionCode can tell
        /// them apart.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-E7E7738", "E7E7738", "Client", "Page", "FailedToInitializePlanSchedulePageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializePlanSchedulePageBeforeItHasBeenShown(global::System.Exception exception)
        {
            // Only the resource property, code and key differ from the previous factory. All three
            // must name the same entry, because a copy-paste slip in one of them gives a message
            // that does not match its code.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToInitializePlanSchedulePageBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-E7E7738", ResourceKey = "FailedToInitializePlanSchedulePageBeforeItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The culture test runs on every call, so a change to Page.Culture between two calls
            // affects only exceptions built afterwards.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializePlanSchedulePageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result of AddMetadata is returned as is; nothing else is set on the object after
            // that call.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This code is filed under the same Client group and Page resource file as every other
        /// factory here, which is why they can all share one resource class.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-E2D0F580", "E2D0F580", "Client", "Page", "FailedToInitializeReportingPageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeReportingPageBeforeItHasBeenShown(global::System.Exception exception)
        {
            // The localized text is read while the factory runs and is passed to the constructor
            // as a finished string. A later change to Page.Culture does not alter an exception
            // that has already been built.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToInitializeReportingPageBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-E2D0F580", ResourceKey = "FailedToInitializeReportingPageBeforeItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // The key literal must match the property name on the line above exactly.
                // ResourceManager lookups are case-sensitive unless IgnoreCase is set on the
                // manager.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeReportingPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// One key covers every search combo box. No argument says which box failed, so that detail
        /// can only travel in the exception passed in.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-CF9C1B49", "CF9C1B49", "Client", "Page", "FailedToInitializeSearchComboboxes", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeSearchComboboxes(global::System.Exception exception)
        {
            // The cause is handed to the constructor along with the message; the factory itself
            // does not inspect or change it.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToInitializeSearchComboboxes, exception) { ExceptionCode = "Client-Page-CF9C1B49", ResourceKey = "FailedToInitializeSearchComboboxes", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // The invariant lookup uses a literal copy of the key rather than the typed
                // property, so a mismatch shows up only when Page.Culture is not invariant.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeSearchComboboxes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// As with every factory here, the identifier appears twice in the attribute: once alone
        /// and once as the end of the full code.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-C9800DB4", "C9800DB4", "Client", "Page", "FailedToInitializeTheDashboardViewerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeTheDashboardViewerPage(global::System.Exception exception)
        {
            // ResourceFileName and ResourceGroupName are the same constants across the whole
            // class. Only ExceptionCode and ResourceKey vary from one factory to the next.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToInitializeTheDashboardViewerPage, exception) { ExceptionCode = "Client-Page-C9800DB4", ResourceKey = "FailedToInitializeTheDashboardViewerPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // The invariant text stored here is the neutral-resource version of the same
                // entry, so both strings on the exception describe one failure in two cultures.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeTheDashboardViewerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The identifier in this code has one hex digit fewer than most of the others. It is used
        /// as written, both in the attribute and in ExceptionCode.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-1638CD1", "1638CD1", "Client", "Page", "FailedToInitializeTheDesignerToolbox", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeTheDesignerToolbox(global::System.Exception exception)
        {
            // The code string here must be byte-for-byte the same as the attribute's first
            // argument, including the shorter identifier.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToInitializeTheDesignerToolbox, exception) { ExceptionCode = "Client-Page-1638CD1", ResourceKey = "FailedToInitializeTheDesignerToolbox", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeTheDesignerToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This is the general page-initialization factory; the more specific page factories around
        /// it each have their own code and resource entry.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-F5663B88", "F5663B88", "Client", "Page", "FailedToInitializeThePage", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeThePage(global::System.Exception exception)
        {
            // Like the others, this factory only builds the exception; throwing it is left to the
            // caller.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToInitializeThePage, exception) { ExceptionCode = "Client-Page-F5663B88", ResourceKey = "FailedToInitializeThePage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeThePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// Each factory needs a unique identifier. A new factory copied from this one must get a
        /// fresh code in both the attribute and the initializer, or two failures would share one
        /// ExceptionCode.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-B7D1F76B", "B7D1F76B", "Client", "Page", "FailedToInitializeTheWikiDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeTheWikiDesignerPage(global::System.Exception exception)
        {
            // The key, the property name and the method name are all the same word. That shared
            // spelling is what ties the code, the resource entry and the attribute together.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToInitializeTheWikiDesignerPage, exception) { ExceptionCode = "Client-Page-B7D1F76B", ResourceKey = "FailedToInitializeTheWikiDesignerPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeTheWikiDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The key is spelled exactly as the method name. The resource entry must use this same
        /// spelling, or the typed property and the string lookup will not resolve to the same text.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-C79021C1", "C79021C1", "Client", "Page", "FailedToIntialisePageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToIntialisePageAfterItHasBeenShown(global::System.Exception exception)
        {
            // The same cause can be wrapped by this factory or its before-shown twin below; only
            // the chosen factory decides which code the caller sees.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToIntialisePageAfterItHasBeenShown, exception) { ExceptionCode = "Client-Page-C79021C1", ResourceKey = "FailedToIntialisePageAfterItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToIntialisePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This factory and the one above use separate resource entries, so the two messages can be
        /// translated independently.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-30696CAC", "30696CAC", "Client", "Page", "FailedToIntialisePageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToIntialisePageBeforeItHasBeenShown(global::System.Exception exception)
        {
            // Same spelling rule as the after-shown factory: the literal key here must match the
            // resource entry exactly.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToIntialisePageBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-30696CAC", ResourceKey = "FailedToIntialisePageBeforeItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToIntialisePageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The key uses the same spelling as the two factories above, and each must stay in step
        /// with its own resource entry.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-B8A7ACD2", "B8A7ACD2", "Client", "Page", "FailedToIntialisePageToTestAudience", "PagePelneRexException")]
        public static PagePelneRexException FailedToIntialisePageToTestAudience(global::System.Exception exception)
        {
            // The message comes from Page.FailedToIntialisePageToTestAudience, so a missing entry
            // would surface through the typed property rather than through this factory.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToIntialisePageToTestAudience, exception) { ExceptionCode = "Client-Page-B8A7ACD2", ResourceKey = "FailedToIntialisePageToTestAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToIntialisePageToTestAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This factory and the next both concern inner plans for a plan view model, but they have
        /// distinct codes and keys, so a caller must pick the one that matches the failing
        /// operation.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-89062AEE", "89062AEE", "Client", "Page", "FailedToLoadDependentInnerPlansForProvidedPlanViewModel", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadDependentInnerPlansForProvidedPlanViewModel(global::System.Exception exception)
        {
            // Only the caught exception is taken; which plan view model was involved is not part
            // of the message.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToLoadDependentInnerPlansForProvidedPlanViewModel, exception) { ExceptionCode = "Client-Page-89062AEE", ResourceKey = "FailedToLoadDependentInnerPlansForProvidedPlanViewModel", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadDependentInnerPlansForProvidedPlanViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This has a separate entry from the dependent-inner-plans factory above, even though both
        /// take only a cause.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-976C347C", "976C347C", "Client", "Page", "FailedToLoadInnerPlanForPlanViewModelProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadInnerPlanForPlanViewModelProvided(global::System.Exception exception)
        {
            // The construction pattern is unchanged; the code and key are the only per-factory
            // data.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToLoadInnerPlanForPlanViewModelProvided, exception) { ExceptionCode = "Client-Page-976C347C", ResourceKey = "FailedToLoadInnerPlanForPlanViewModelProvided", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadInnerPlanForPlanViewModelProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This factory and FailedToLoadWorkspaceProvided further down have separate codes, so the
        /// legacy and current loading paths can be distinguished by ExceptionCode.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-D472F55D", "D472F55D", "Client", "Page", "FailedToLoadLegacyWorkspaceProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadLegacyWorkspaceProvided(global::System.Exception exception)
        {
            // No workspace detail is passed in, so the message text is fixed per culture and
            // carries nothing about the particular workspace.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToLoadLegacyWorkspaceProvided, exception) { ExceptionCode = "Client-Page-D472F55D", ResourceKey = "FailedToLoadLegacyWorkspaceProvided", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadLegacyWorkspaceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This factory takes a format argument instead of a cause, so the created exception gets
        /// no inner exception from this call.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-3395412", "3395412", "Client", "Page", "FailedToLoadOfferDesignerPlugin", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadOfferDesignerPlugin(global::System.Object arg0)
        {
            // Here the constructor receives only the formatted message. For example, if the
            // resource text were "Plugin {0} failed" and arg0 were "Offers", the message would
            // read "Plugin Offers failed". A null arg0 formats as an empty string.
            var result = new PagePelneRexException(string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToLoadOfferDesignerPlugin, arg0)) { ExceptionCode = "Client-Page-3395412", ResourceKey = "FailedToLoadOfferDesignerPlugin", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // Both strings are formatted without a format provider, so arg0 is rendered with
                // the current culture even inside InvariantMessage. A resource text with no
                // placeholder simply drops arg0, while one referring to {1} or higher throws
                // FormatException.
                result.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadOfferDesignerPlugin", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// Unlike the offer designer factory, this one takes the caught exception rather than an
        /// argument, so which subscription group designer plugin failed is not part of the message.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-6546A3C8", "6546A3C8", "Client", "Page", "FailedToLoadOneOfSubscriptionGroupDesignerPlugins", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadOneOfSubscriptionGroupDesignerPlugins(global::System.Exception exception)
        {
            // The cause goes to the two-argument constructor, as in every factory here except the
            // offer designer one.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToLoadOneOfSubscriptionGroupDesignerPlugins, exception) { ExceptionCode = "Client-Page-6546A3C8", ResourceKey = "FailedToLoadOneOfSubscriptionGroupDesignerPlugins", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadOneOfSubscriptionGroupDesignerPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// Only a cause is taken; the message list involved is not named in the resulting text.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-281D1EFE", "281D1EFE", "Client", "Page", "FailedToLoadResultsForAttachedMessageList", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadResultsForAttachedMessageList(global::System.Exception exception)
        {
            // The code and key follow the same pattern, so this message changes only through the
            // Page resource entry of the same name.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToLoadResultsForAttachedMessageList, exception) { ExceptionCode = "Client-Page-281D1EFE", ResourceKey = "FailedToLoadResultsForAttachedMessageList", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadResultsForAttachedMessageList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This is the only factory that takes both a cause and a format argument. The cause comes
        /// first in the signature and arg0 second.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-20C8FDE9", "20C8FDE9", "Client", "Page", "FailedToLoadTheConfigurationPagePlugin", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadTheConfigurationPagePlugin(global::System.Exception exception, global::System.Object arg0)
        {
            // The localized text is formatted with arg0 before construction, so the constructor
            // receives the finished message together with the cause. If the localized entry has no
            // {0} placeholder, arg0 is dropped without error.
            var result = new PagePelneRexException(string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToLoadTheConfigurationPagePlugin, arg0), exception) { ExceptionCode = "Client-Page-20C8FDE9", ResourceKey = "FailedToLoadTheConfigurationPagePlugin", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // This formats the invariant resource string with the same arg0 as the localized
                // one. Any change to the placeholders in the invariant resource file must be made in every
                // culture's file, or String.Format throws here for non-invariant cultures only.
                result.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadTheConfigurationPagePlugin", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The cause reaches AddMetadata only as part of the exception object; arg0 is not
            // stored anywhere apart from the formatted message strings.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This is the current counterpart of the legacy workspace factory above. It has its own
        /// code and entry, and takes only a cause.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-207A2BFC", "207A2BFC", "Client", "Page", "FailedToLoadWorkspaceProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadWorkspaceProvided(global::System.Exception exception)
        {
            // The message is the fixed text for this key in Page.Culture; no value from the failed
            // load is inserted.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToLoadWorkspaceProvided, exception) { ExceptionCode = "Client-Page-207A2BFC", ResourceKey = "FailedToLoadWorkspaceProvided", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadWorkspaceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The administration node is not passed in, so the node being navigated to is not recorded
        /// in the message.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-77990535", "77990535", "Client", "Page", "FailedToNavigateToTheSpecifiedAdministrationNode", "PagePelneRexException")]
        public static PagePelneRexException FailedToNavigateToTheSpecifiedAdministrationNode(global::System.Exception exception)
        {
            // The same group and file constants place this code alongside the rest of the page
            // failures.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToNavigateToTheSpecifiedAdministrationNode, exception) { ExceptionCode = "Client-Page-77990535", ResourceKey = "FailedToNavigateToTheSpecifiedAdministrationNode", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToNavigateToTheSpecifiedAdministrationNode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The block involved is not an argument; only the caught exception is kept with the
        /// message.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-DA8DAA1B", "DA8DAA1B", "Client", "Page", "FailedToPasteTheBlockProvidedOntoTheAudienceCanvas", "PagePelneRexException")]
        public static PagePelneRexException FailedToPasteTheBlockProvidedOntoTheAudienceCanvas(global::System.Exception exception)
        {
            // The resource key literal must match the typed property name used for the localized
            // message on this line.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToPasteTheBlockProvidedOntoTheAudienceCanvas, exception) { ExceptionCode = "Client-Page-DA8DAA1B", ResourceKey = "FailedToPasteTheBlockProvidedOntoTheAudienceCanvas", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToPasteTheBlockProvidedOntoTheAudienceCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// No file name is passed, so the previewed file appears only if the cause's own message
        /// mentions it.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-856D8F04", "856D8F04", "Client", "Page", "FailedToPreviewFile", "PagePelneRexException")]
        public static PagePelneRexException FailedToPreviewFile(global::System.Exception exception)
        {
            // The construction and the culture check match every other single-cause factory here.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToPreviewFile, exception) { ExceptionCode = "Client-Page-856D8F04", ResourceKey = "FailedToPreviewFile", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToPreviewFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The factory name, key and code identify the failing step; the cause carries the
        /// technical detail.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-A43DCD6C", "A43DCD6C", "Client", "Page", "FailedToProcessEngagementWhiteboardBeforeItIsSaved", "PagePelneRexException")]
        public static PagePelneRexException FailedToProcessEngagementWhiteboardBeforeItIsSaved(global::System.Exception exception)
        {
            // As elsewhere, the localized text is taken from the typed property and the invariant
            // text from the same key by string.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToProcessEngagementWhiteboardBeforeItIsSaved, exception) { ExceptionCode = "Client-Page-A43DCD6C", ResourceKey = "FailedToProcessEngagementWhiteboardBeforeItIsSaved", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToProcessEngagementWhiteboardBeforeItIsSaved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The panel involved is not identified by any argument; only its code and the cause
        /// separate one failure from another.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-6530304F", "6530304F", "Client", "Page", "FailedToRefreshPanel", "PagePelneRexException")]
        public static PagePelneRexException FailedToRefreshPanel(global::System.Exception exception)
        {
            // The identifier in the code is unique among these factories, and a new factory needs
            // a fresh one.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToRefreshPanel, exception) { ExceptionCode = "Client-Page-6530304F", ResourceKey = "FailedToRefreshPanel", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRefreshPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The key is long, but it must be matched in full, and case-sensitively, in the resource
        /// file and in the invariant lookup.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-DF4CE25E", "DF4CE25E", "Client", "Page", "FailedToRefreshTheListOfStandardBackgroundImages", "PagePelneRexException")]
        public static PagePelneRexException FailedToRefreshTheListOfStandardBackgroundImages(global::System.Exception exception)
        {
            // A cause is required by the signature. Nothing here checks it, so whatever the caller
            // passes goes straight to the constructor.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToRefreshTheListOfStandardBackgroundImages, exception) { ExceptionCode = "Client-Page-DF4CE25E", ResourceKey = "FailedToRefreshTheListOfStandardBackgroundImages", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRefreshTheListOfStandardBackgroundImages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// The plan being removed is not an argument, so which plan failed to leave the chart is
        /// not part of the message.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-69BC799A", "69BC799A", "Client", "Page", "FailedToRemovePlanProvidedFromChart", "PagePelneRexException")]
        public static PagePelneRexException FailedToRemovePlanProvidedFromChart(global::System.Exception exception)
        {
            // The code prefix is the group and the resource file name, matching ResourceGroupName
            // and ResourceFileName set here.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToRemovePlanProvidedFromChart, exception) { ExceptionCode = "Client-Page-69BC799A", ResourceKey = "FailedToRemovePlanProvidedFromChart", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRemovePlanProvidedFromChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
        /// <summary>
        /// This is the last factory in the class; like the others it maps one failure to one code
        /// and one resource entry.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Client-Page-9D4ED402", "9D4ED402", "Client", "Page", "FailedToRemoveSelectedAttributes", "PagePelneRexException")]
        public static PagePelneRexException FailedToRemoveSelectedAttributes(global::System.Exception exception)
        {
            // The selected attributes are not passed in, so the message is the fixed text for this
            // key in Page.Culture.
            var result = new PagePelneRexException(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToRemoveSelectedAttributes, exception) { ExceptionCode = "Client-Page-9D4ED402", ResourceKey = "FailedToRemoveSelectedAttributes", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // When the culture is not invariant, this stores the neutral-resource text for the
                // same key next to the localized message.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The object returned here has already passed through AddMetadata, as it does in every
            // factory in this class.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePelneRexException>(result);
        }
    }
}
