/*
 * Builds PageUserException instances, one static factory per message in the Page resource group.
 * Each factory reads the localized text from the Page resource class and creates the exception
 * with a fixed code and the resource group, file and key that locate that text. Only when that
 * class's culture is not invariant, it also looks up the invariant-culture text under the same key
 * into InvariantMessage. The instance then passes through AddMetadata, whose return value goes to
 * the caller. Twenty-three factories wrap a caught exception as the inner exception, three take no
 * arguments, and one formats its text with a caller-supplied value.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException
    { 
        /// <summary>
        /// The first argument must equal the ExceptionCode set below and the second is that code
        /// without its "Client-Page-" prefix. The third, fourth and fifth arguments mirror
        /// ResourceGroupName, ResourceFileName and ResourceKey, and the last names this class, so
        /// edit the attribute and the initializer together.
        /// </summary>
        [ExceptionDisplay("Client-Page-169C1BC9", "169C1BC9", "Client", "Page", "FailedToRemoveBlockFromAudience", "PageUserException")]
        public static PageUserException FailedToRemoveBlockFromAudience(Exception exception)
        {
            // The property is read before the instance is built because the constructor takes the
            // text as its first argument. It yields the text for the resource class's current
            // culture, not the invariant one.
            var exceptionMessage = UserExceptions.Page.FailedToRemoveBlockFromAudience;
            // The caught exception becomes the inner exception, so its type and stack trace stay
            // reachable from the user-facing one. The initializer properties are assigned only
            // after the constructor returns, so the constructor itself never sees the code or
            // resource coordinates.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-169C1BC9", ResourceKey = "FailedToRemoveBlockFromAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // When the culture is already invariant, both lookups would return the same text, so
            // the second lookup is skipped and InvariantMessage keeps whatever value the type
            // gives it by default.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture makes ResourceManager return the neutral
                // resource text for the key, giving a language-independent copy beside the
                // localized one. A key missing from the resources yields null here rather than an
                // exception.
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveBlockFromAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every property above is set, and its return value, not
            // exceptionInstance itself, is what the caller receives.
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// The key string FailedToRemoveBlockFromDesigner appears four times in this factory: in
        /// the attribute, the property access, ResourceKey and the GetString argument. A rename has
        /// to touch all four.
        /// </summary>
        [ExceptionDisplay("Client-Page-84417256", "84417256", "Client", "Page", "FailedToRemoveBlockFromDesigner", "PageUserException")]
        public static PageUserException FailedToRemoveBlockFromDesigner(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveBlockFromDesigner;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-84417256", ResourceKey = "FailedToRemoveBlockFromDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The same invariant check as in the first factory; with a non-invariant culture the
            // instance ends up carrying two texts for one key.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveBlockFromDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Like every code in this file, this one puts "Client" and "Page" ahead of a suffix, and
        /// no two factories in this file share a suffix.
        /// </summary>
        [ExceptionDisplay("Client-Page-5381E95F", "5381E95F", "Client", "Page", "FailedToRemoveEngagementGroupFromDesigner", "PageUserException")]
        public static PageUserException FailedToRemoveEngagementGroupFromDesigner(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveEngagementGroupFromDesigner;
            // ResourceFileName "Page" and ResourceGroupName "Client" are identical in every
            // factory here, since all texts come from the one Page resource class.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-5381E95F", ResourceKey = "FailedToRemoveEngagementGroupFromDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant text is stored separately and does not replace the localized
                // message passed to the constructor.
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveEngagementGroupFromDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-1590BC77", "1590BC77", "Client", "Page", "FailedToRemoveGroupFromListOfExcludedEngagementGroups", "PageUserException")]
        public static PageUserException FailedToRemoveGroupFromListOfExcludedEngagementGroups(Exception exception)
        {
            // Only the property name changes from the factories above; the property name and the
            // resource key have to stay the same string for the invariant lookup to find the
            // matching entry.
            var exceptionMessage = UserExceptions.Page.FailedToRemoveGroupFromListOfExcludedEngagementGroups;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-1590BC77", ResourceKey = "FailedToRemoveGroupFromListOfExcludedEngagementGroups", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // If the resources lack this key under the neutral culture, InvariantMessage
                // becomes null, while the localized read above does not go through this call.
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveGroupFromListOfExcludedEngagementGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-A13DFC84", "A13DFC84", "Client", "Page", "FailedToRemoveLinkedOrganizationNode", "PageUserException")]
        public static PageUserException FailedToRemoveLinkedOrganizationNode(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveLinkedOrganizationNode;
            // The inner exception is stored as passed; this factory does not inspect or wrap it
            // further.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-A13DFC84", ResourceKey = "FailedToRemoveLinkedOrganizationNode", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The culture is read on every call rather than cached, so changing the resource
            // class's Culture between calls changes whether the invariant lookup happens.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveLinkedOrganizationNode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-C54A8073", "C54A8073", "Client", "Page", "FailedToRemoveSelectedAdditionalGoalFromThisLandingPage", "PageUserException")]
        public static PageUserException FailedToRemoveSelectedAdditionalGoalFromThisLandingPage(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveSelectedAdditionalGoalFromThisLandingPage;
            // ResourceKey must equal the string given to GetString below; otherwise the stored key
            // and the invariant text would refer to different resources.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-C54A8073", ResourceKey = "FailedToRemoveSelectedAdditionalGoalFromThisLandingPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedAdditionalGoalFromThisLandingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As elsewhere, the result of AddMetadata is returned directly, so any change that
            // method makes is what the caller sees.
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// The fifth attribute argument, FailedToRemoveSelectedBlocksAndConnections, is the
        /// resource key and must match ResourceKey in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Page-CF0D1613", "CF0D1613", "Client", "Page", "FailedToRemoveSelectedBlocksAndConnections", "PageUserException")]
        public static PageUserException FailedToRemoveSelectedBlocksAndConnections(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveSelectedBlocksAndConnections;
            // The code string here, "Client-Page-CF0D1613", must also match the attribute's first
            // argument.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-CF0D1613", ResourceKey = "FailedToRemoveSelectedBlocksAndConnections", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedBlocksAndConnections", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// The attribute's second argument F68C5C8D is the code suffix alone, taken from
        /// "Client-Page-F68C5C8D".
        /// </summary>
        [ExceptionDisplay("Client-Page-F68C5C8D", "F68C5C8D", "Client", "Page", "FailedToRemoveSelectedCell", "PageUserException")]
        public static PageUserException FailedToRemoveSelectedCell(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveSelectedCell;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-F68C5C8D", ResourceKey = "FailedToRemoveSelectedCell", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Under the invariant culture this branch is skipped, leaving only the localized
                // text on the instance.
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedCell", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Same pattern as its neighbours: the attribute, the initializer and both lookups share
        /// the key FailedToRemoveSelectedConnection.
        /// </summary>
        [ExceptionDisplay("Client-Page-D13B8535", "D13B8535", "Client", "Page", "FailedToRemoveSelectedConnection", "PageUserException")]
        public static PageUserException FailedToRemoveSelectedConnection(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveSelectedConnection;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-D13B8535", ResourceKey = "FailedToRemoveSelectedConnection", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Keep this code distinct from the others in the class when adding factories, since every
        /// factory in this file uses its own suffix.
        /// </summary>
        [ExceptionDisplay("Client-Page-FA038C87", "FA038C87", "Client", "Page", "FailedToRemoveSelectedDimension", "PageUserException")]
        public static PageUserException FailedToRemoveSelectedDimension(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveSelectedDimension;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-FA038C87", ResourceKey = "FailedToRemoveSelectedDimension", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key passed here matches ResourceKey set two lines earlier, so the stored key
                // and the invariant text point at the same resource entry.
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-84349B5E", "84349B5E", "Client", "Page", "FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard", "PageUserException")]
        public static PageUserException FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard;
            // An exception argument of any subtype is accepted, since the parameter is typed as
            // the base Exception.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-84349B5E", ResourceKey = "FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant copy sits beside the localized one, so both texts can be read from
                // the same instance.
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedItemsFromCurrentEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-B875337A", "B875337A", "Client", "Page", "FailedToRemoveSelectedItemsFromCurrentInteraction", "PageUserException")]
        public static PageUserException FailedToRemoveSelectedItemsFromCurrentInteraction(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRemoveSelectedItemsFromCurrentInteraction;
            // Group, file and key in the initializer together locate the text that the property
            // access above read.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-B875337A", ResourceKey = "FailedToRemoveSelectedItemsFromCurrentInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedItemsFromCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Although the name speaks of no error being returned, this factory still requires an
        /// exception argument and stores it as the inner exception, just like its neighbours.
        /// </summary>
        [ExceptionDisplay("Client-Page-7357DAC5", "7357DAC5", "Client", "Page", "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", "PageUserException")]
        public static PageUserException FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned;
            // The initializer follows the shared order: code, key, file name, group name.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-7357DAC5", ResourceKey = "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-B707FAF", "B707FAF", "Client", "Page", "FailedToRetrieveLatestHealthAndWorkflowServicesInformation", "PageUserException")]
        public static PageUserException FailedToRetrieveLatestHealthAndWorkflowServicesInformation(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRetrieveLatestHealthAndWorkflowServicesInformation;
            // The code "Client-Page-B707FAF" is stored exactly as written, and its suffix appears
            // unchanged as the attribute's second argument.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-B707FAF", ResourceKey = "FailedToRetrieveLatestHealthAndWorkflowServicesInformation", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestHealthAndWorkflowServicesInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-5039A304", "5039A304", "Client", "Page", "FailedToRetrieveLatestSystemHealthInformation", "PageUserException")]
        public static PageUserException FailedToRetrieveLatestSystemHealthInformation(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRetrieveLatestSystemHealthInformation;
            // This instance carries the caught exception and the four identifying properties
            // before any invariant text is added.
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-5039A304", ResourceKey = "FailedToRetrieveLatestSystemHealthInformation", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestSystemHealthInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Long keys like this one still have to match character for character across the
        /// attribute, the property access, ResourceKey and GetString.
        /// </summary>
        [ExceptionDisplay("Client-Page-B36ED82C", "B36ED82C", "Client", "Page", "FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots", "PageUserException")]
        public static PageUserException FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-B36ED82C", ResourceKey = "FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // As in every factory, the invariant lookup uses the literal key rather than the
                // property, so a resource rename that updates only the property would leave this
                // string stale.
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestSystemHealthSystemTasksPerformanceMonitorsAndAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// This is the only factory here that takes a value to format instead of a caught
        /// exception, and it creates no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-268D2DF6", "268D2DF6", "Client", "Page", "FailedToRetrieveTheLatest", "PageUserException")]
        public static PageUserException FailedToRetrieveTheLatest(object arg0)
        {
            // String.Format substitutes arg0 into the localized template; a null arg0 is rendered
            // as an empty string. For a template containing {0} and arg0 = 5, the 5 replaces the
            // placeholder.
            var exceptionMessage = String.Format(UserExceptions.Page.FailedToRetrieveTheLatest, arg0);
            // The one-argument constructor is used, so this exception has no inner exception; the
            // text already carries the caller's detail through arg0.
            var exceptionInstance = new PageUserException(exceptionMessage) { ExceptionCode = "Client-Page-268D2DF6", ResourceKey = "FailedToRetrieveTheLatest", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so the two texts differ
                // only in their wording. If GetString returns null here, String.Format throws
                // ArgumentNullException instead of this factory returning.
                exceptionInstance.InvariantMessage = String.Format(UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveTheLatest", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// A parameterless factory: the resource text has no placeholder to fill and there is no
        /// caught exception to attach.
        /// </summary>
        [ExceptionDisplay("Client-Page-58B956F1", "58B956F1", "Client", "Page", "FailedToRetrieveValuesForDimensionAttribute", "PageUserException")]
        public static PageUserException FailedToRetrieveValuesForDimensionAttribute()
        {
            var exceptionMessage = UserExceptions.Page.FailedToRetrieveValuesForDimensionAttribute;
            // Built with the message-only constructor, so the resulting exception has no inner
            // exception.
            var exceptionInstance = new PageUserException(exceptionMessage) { ExceptionCode = "Client-Page-58B956F1", ResourceKey = "FailedToRetrieveValuesForDimensionAttribute", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRetrieveValuesForDimensionAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The call order matches the other factories even without an inner exception: the
            // instance is fully initialized before AddMetadata.
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// This one returns to the usual shape: a caught exception is wrapped as inner, and the
        /// text is a fixed resource string.
        /// </summary>
        [ExceptionDisplay("Client-Page-CBD89611", "CBD89611", "Client", "Page", "FailedToRollbackWorkflow", "PageUserException")]
        public static PageUserException FailedToRollbackWorkflow(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToRollbackWorkflow;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-CBD89611", ResourceKey = "FailedToRollbackWorkflow", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToRollbackWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// This code and the three codes of the dashboard-save factories that follow are all
        /// distinct, even though their keys share the FailedToSaveAllDashboardParts prefix.
        /// </summary>
        [ExceptionDisplay("Client-Page-5E7FC25C", "5E7FC25C", "Client", "Page", "FailedToSaveAllDashboardParts", "PageUserException")]
        public static PageUserException FailedToSaveAllDashboardParts(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToSaveAllDashboardParts;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-5E7FC25C", ResourceKey = "FailedToSaveAllDashboardParts", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllDashboardParts", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Each variant of the dashboard-save message has its own key and code, so callers choose
        /// the exact text by choosing the factory.
        /// </summary>
        [ExceptionDisplay("Client-Page-FF172B4E", "FF172B4E", "Client", "Page", "FailedToSaveAllDashboardPartsBeforeClosingThisDashboard", "PageUserException")]
        public static PageUserException FailedToSaveAllDashboardPartsBeforeClosingThisDashboard(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToSaveAllDashboardPartsBeforeClosingThisDashboard;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-FF172B4E", ResourceKey = "FailedToSaveAllDashboardPartsBeforeClosingThisDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllDashboardPartsBeforeClosingThisDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// The key here extends the plain dashboard-save key with a suffix; it is a separate
        /// resource entry, not a formatted variant.
        /// </summary>
        [ExceptionDisplay("Client-Page-A0CE1D90", "A0CE1D90", "Client", "Page", "FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard", "PageUserException")]
        public static PageUserException FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-A0CE1D90", ResourceKey = "FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllDashboardPartsBeforeOpeningExistingDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Same shared pattern; only the key and code distinguish this factory from the two before
        /// it.
        /// </summary>
        [ExceptionDisplay("Client-Page-E5F21FEF", "E5F21FEF", "Client", "Page", "FailedToSaveAllDashboardPartsBeforeSavingThisDashboard", "PageUserException")]
        public static PageUserException FailedToSaveAllDashboardPartsBeforeSavingThisDashboard(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToSaveAllDashboardPartsBeforeSavingThisDashboard;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-E5F21FEF", ResourceKey = "FailedToSaveAllDashboardPartsBeforeSavingThisDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllDashboardPartsBeforeSavingThisDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// A caught exception is required here and stored as inner, as in the other save factories
        /// that take one.
        /// </summary>
        [ExceptionDisplay("Client-Page-629ECE43", "629ECE43", "Client", "Page", "FailedToSaveAllWorkingItems", "PageUserException")]
        public static PageUserException FailedToSaveAllWorkingItems(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToSaveAllWorkingItems;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-629ECE43", ResourceKey = "FailedToSaveAllWorkingItems", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAllWorkingItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// One of the three factories here without parameters; the exception it returns has no
        /// inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-25231857", "25231857", "Client", "Page", "FailedToSaveAudienceSnapshotsChanges", "PageUserException")]
        public static PageUserException FailedToSaveAudienceSnapshotsChanges()
        {
            var exceptionMessage = UserExceptions.Page.FailedToSaveAudienceSnapshotsChanges;
            var exceptionInstance = new PageUserException(exceptionMessage) { ExceptionCode = "Client-Page-25231857", ResourceKey = "FailedToSaveAudienceSnapshotsChanges", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveAudienceSnapshotsChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Also parameterless: no inner exception, and the text comes straight from the resource
        /// with no formatting.
        /// </summary>
        [ExceptionDisplay("Client-Page-51F60251", "51F60251", "Client", "Page", "FailedToSaveChangesMadeToSystemTasks", "PageUserException")]
        public static PageUserException FailedToSaveChangesMadeToSystemTasks()
        {
            var exceptionMessage = UserExceptions.Page.FailedToSaveChangesMadeToSystemTasks;
            var exceptionInstance = new PageUserException(exceptionMessage) { ExceptionCode = "Client-Page-51F60251", ResourceKey = "FailedToSaveChangesMadeToSystemTasks", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveChangesMadeToSystemTasks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// The last factory keeps the common pattern: localized text, inner exception, the four
        /// identifying properties, an optional invariant copy, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Page-86CF89AA", "86CF89AA", "Client", "Page", "FailedToSaveCurrentScheduleViewInformation", "PageUserException")]
        public static PageUserException FailedToSaveCurrentScheduleViewInformation(Exception exception)
        {
            var exceptionMessage = UserExceptions.Page.FailedToSaveCurrentScheduleViewInformation;
            var exceptionInstance = new PageUserException(exceptionMessage, exception) { ExceptionCode = "Client-Page-86CF89AA", ResourceKey = "FailedToSaveCurrentScheduleViewInformation", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToSaveCurrentScheduleViewInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The value returned is whatever AddMetadata produces, with all initializer properties
            // already set.
            return exceptionInstance.AddMetadata();
        }
    }
}
