/*
 * Builds the user-facing errors the client raises when a page operation fails, with one static
 * factory per failure. Each factory wraps the caught exception in a PageUserException and reads
 * its message from the Page resource class. It stamps the exception with a code and with the
 * group, file and key that locate that text. When Page.Culture is not the invariant culture, it
 * also stores the invariant-culture text in InvariantMessage. The finished object passes through
 * ExceptionExtensions.AddMetadata and is returned, so the caller decides when to throw it. The
 * ExceptionDisplay attribute on each factory repeats the code, group, file and key as plain data.
 */
namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : PelneRex.Shared.Exceptions.UserException
    {
        /// <summary>
        /// The attribute arguments mirror the values set in the body: the full code, its suffix
        /// after "Client-Page-", the group, the resource file, the resource key and the exception
        /// class name. They are attribute constants, so nothing checks them against the body.
        /// Changing a code or key in one place means changing it in the other too.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Client-Page-131547D2", "131547D2", "Client", "Page", "FailedToCreateNewEngagementGroup", "PageUserException")]
        public static PageUserException FailedToCreateNewEngagementGroup(System.Exception exception)
        {
            // The first constructor argument is the message read from the Page resource property
            // of the same name. The second keeps the caught exception as the inner cause, so its
            // type and stack stay reachable. The initializer records where that text lives: group
            // "Client", file "Page", key "FailedToCreateNewEngagementGroup". The code reads as
            // group, file and suffix joined by hyphens: "Client" + "Page" + "131547D2" gives
            // "Client-Page-131547D2".
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewEngagementGroup, exception) { ExceptionCode = "Client-Page-131547D2", ResourceKey = "FailedToCreateNewEngagementGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // An invariant copy is only needed when the message may have been read in another
            // culture. If Page.Culture already counts as invariant, the message in hand is that
            // text, and InvariantMessage is left as construction set it.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // Looks the same key up again by string, with CultureInfo.InvariantCulture, so an
                // exception raised under another UI culture still carries a culture-neutral copy
                // of its text. This lookup goes by a string name rather than the compile-checked
                // property, so a renamed resource that misses this literal is not caught at build
                // time.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last so that it sees the code, the resource identity and the
            // invariant message already set. Its type argument keeps the result typed as
            // PageUserException. The factory only returns the exception; the caller must throw it.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-6167EE10", "6167EE10", "Client", "Page", "FailedToCreateNewExportTemplate", "PageUserException")]
        public static PageUserException FailedToCreateNewExportTemplate(System.Exception exception)
        {
            // The code "Client-Page-6167EE10" and key "FailedToCreateNewExportTemplate" appear
            // both here and in the attribute. The key also names the resource property that
            // supplies the localized message, so all four spellings must stay identical.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewExportTemplate, exception) { ExceptionCode = "Client-Page-6167EE10", ResourceKey = "FailedToCreateNewExportTemplate", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-8036748", "8036748", "Client", "Page", "FailedToCreateNewInteraction", "PageUserException")]
        public static PageUserException FailedToCreateNewInteraction(System.Exception exception)
        {
            // The suffix "8036748" is copied exactly as the attribute's second argument gives it.
            // Any code comparison or lookup against the attribute works on these literal strings,
            // so the two must match character for character.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewInteraction, exception) { ExceptionCode = "Client-Page-8036748", ResourceKey = "FailedToCreateNewInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-4A367FD5", "4A367FD5", "Client", "Page", "FailedToCreateNewItem", "PageUserException")]
        public static PageUserException FailedToCreateNewItem(System.Exception exception)
        {
            // For a failed item creation, ResourceKey "FailedToCreateNewItem" lets the text be
            // looked up again later by file "Page" and group "Client". The inner exception passed
            // in is not checked here, so a null simply leaves the new exception without a cause.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewItem, exception) { ExceptionCode = "Client-Page-4A367FD5", ResourceKey = "FailedToCreateNewItem", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The metadata step sees the invariant message only when the culture branch above
            // assigned it. Under an invariant UI culture it sees whatever construction left in
            // that property.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-E5A0DAA4", "E5A0DAA4", "Client", "Page", "FailedToCreateNewLandingPage", "PageUserException")]
        public static PageUserException FailedToCreateNewLandingPage(System.Exception exception)
        {
            // The landing-page factory follows the pattern of the first factory. Its code is
            // "Client-Page-" plus "E5A0DAA4", and its key "FailedToCreateNewLandingPage" must name
            // an existing entry in the Page resources for both lookups.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewLandingPage, exception) { ExceptionCode = "Client-Page-E5A0DAA4", ResourceKey = "FailedToCreateNewLandingPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewLandingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-262481BA", "262481BA", "Client", "Page", "FailedToCreateNewModelProject", "PageUserException")]
        public static PageUserException FailedToCreateNewModelProject(System.Exception exception)
        {
            // Key "FailedToCreateNewModelProject" is used three ways here: as the typed resource
            // property for the message, as ResourceKey, and as the string passed to GetString
            // below. Renaming the resource means updating all three and the attribute.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewModelProject, exception) { ExceptionCode = "Client-Page-262481BA", ResourceKey = "FailedToCreateNewModelProject", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewModelProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-E0E9926A", "E0E9926A", "Client", "Page", "FailedToCreateNewOffer", "PageUserException")]
        public static PageUserException FailedToCreateNewOffer(System.Exception exception)
        {
            // Code "Client-Page-E0E9926A" identifies a failed offer creation. Keeping the code
            // distinct from those of the other factories is what lets a reported code lead back to
            // this one method and its resource text.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewOffer, exception) { ExceptionCode = "Client-Page-E0E9926A", ResourceKey = "FailedToCreateNewOffer", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned object is already fully populated. Any caller that adds more data
            // should do so after this call rather than before, because the properties set here
            // come first in the flow.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-134F0CD7", "134F0CD7", "Client", "Page", "FailedToCreateNewPlan", "PageUserException")]
        public static PageUserException FailedToCreateNewPlan(System.Exception exception)
        {
            // For a failed plan creation, the message comes from Page.FailedToCreateNewPlan. The
            // caught exception stays as the inner exception, so the user sees the resource text
            // while logs can still reach the original failure.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewPlan, exception) { ExceptionCode = "Client-Page-134F0CD7", ResourceKey = "FailedToCreateNewPlan", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        /// <summary>
        /// Group "Client", file "Page", key "FailedToCreateNewSubscriptionGroup" and suffix
        /// "603C29FC" listed in display order. The sixth argument names the class the factory
        /// returns, PageUserException.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Client-Page-603C29FC", "603C29FC", "Client", "Page", "FailedToCreateNewSubscriptionGroup", "PageUserException")]
        public static PageUserException FailedToCreateNewSubscriptionGroup(System.Exception exception)
        {
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewSubscriptionGroup, exception) { ExceptionCode = "Client-Page-603C29FC", ResourceKey = "FailedToCreateNewSubscriptionGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The invariant lookup for the subscription-group message reads the same key as
                // the typed property above. The localized and invariant texts therefore come from
                // one resource entry in two cultures.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewSubscriptionGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-5F5C6F9B", "5F5C6F9B", "Client", "Page", "FailedToCreateNewWikiPage", "PageUserException")]
        public static PageUserException FailedToCreateNewWikiPage(System.Exception exception)
        {
            // Code "Client-Page-5F5C6F9B" with key "FailedToCreateNewWikiPage". Another factory's
            // key begins with the same words, so lookups depend on the exact full key and never on
            // a prefix.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewWikiPage, exception) { ExceptionCode = "Client-Page-5F5C6F9B", ResourceKey = "FailedToCreateNewWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        /// <summary>
        /// The longest key in this group,
        /// "FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage", is spelled out in full
        /// in the attribute, the property access, ResourceKey and the GetString literal. A
        /// shortened form in any one place would point at different or missing text.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Client-Page-4288C23B", "4288C23B", "Client", "Page", "FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage", "PageUserException")]
        public static PageUserException FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage(System.Exception exception)
        {
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage, exception) { ExceptionCode = "Client-Page-4288C23B", ResourceKey = "FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The return goes through the same AddMetadata call as every factory here, so
            // exceptions from the linked-wiki-page case carry the same kind of metadata as the
            // simpler cases.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-B2C189F8", "B2C189F8", "Client", "Page", "FailedToDeactivateAllWorkflowTriggersInThisInteraction", "PageUserException")]
        public static PageUserException FailedToDeactivateAllWorkflowTriggersInThisInteraction(System.Exception exception)
        {
            // For deactivating all workflow triggers in an interaction, the code is
            // "Client-Page-B2C189F8". The object initializer runs right after the constructor, so
            // the code and resource identity are set before the culture check reads anything.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeactivateAllWorkflowTriggersInThisInteraction, exception) { ExceptionCode = "Client-Page-B2C189F8", ResourceKey = "FailedToDeactivateAllWorkflowTriggersInThisInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeactivateAllWorkflowTriggersInThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-1686BC77", "1686BC77", "Client", "Page", "FailedToDeactivateWorkflow", "PageUserException")]
        public static PageUserException FailedToDeactivateWorkflow(System.Exception exception)
        {
            // Key "FailedToDeactivateWorkflow" differs from the previous factory's key even though
            // both concern workflows. Each failure has its own message and code, which keeps the
            // two cases distinguishable in reports.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeactivateWorkflow, exception) { ExceptionCode = "Client-Page-1686BC77", ResourceKey = "FailedToDeactivateWorkflow", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeactivateWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        /// <summary>
        /// The key "FailedToDeleteCurrentPlaninteraction" and the method name share the same
        /// casing. The resource lookups are by this literal, so the resource entry must use exactly
        /// this spelling.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Client-Page-42C1909D", "42C1909D", "Client", "Page", "FailedToDeleteCurrentPlaninteraction", "PageUserException")]
        public static PageUserException FailedToDeleteCurrentPlaninteraction(System.Exception exception)
        {
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeleteCurrentPlaninteraction, exception) { ExceptionCode = "Client-Page-42C1909D", ResourceKey = "FailedToDeleteCurrentPlaninteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeleteCurrentPlaninteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-AA99977", "AA99977", "Client", "Page", "FailedToDeleteCurrentWikiPage", "PageUserException")]
        public static PageUserException FailedToDeleteCurrentWikiPage(System.Exception exception)
        {
            // Code "Client-Page-AA99977" takes its suffix verbatim from the attribute. The message
            // comes from Page.FailedToDeleteCurrentWikiPage, and ResourceFileName "Page" records
            // which resource class that property belongs to.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeleteCurrentWikiPage, exception) { ExceptionCode = "Client-Page-AA99977", ResourceKey = "FailedToDeleteCurrentWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeleteCurrentWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-45CC91C5", "45CC91C5", "Client", "Page", "FailedToDeleteSpecifiedFile", "PageUserException")]
        public static PageUserException FailedToDeleteSpecifiedFile(System.Exception exception)
        {
            // For a failed file deletion, the inner exception carries the underlying error, while
            // the resource text under key "FailedToDeleteSpecifiedFile" is what the user-facing
            // message shows.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeleteSpecifiedFile, exception) { ExceptionCode = "Client-Page-45CC91C5", ResourceKey = "FailedToDeleteSpecifiedFile", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeleteSpecifiedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returning rather than throwing lets a caller build this exception inside a catch
            // block and rethrow it with the caught exception kept as its cause.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-3F1634FE", "3F1634FE", "Client", "Page", "FailedToDetachSelectedPlaninteractionFromItsParentPlan", "PageUserException")]
        public static PageUserException FailedToDetachSelectedPlaninteractionFromItsParentPlan(System.Exception exception)
        {
            // Code "Client-Page-3F1634FE" marks a failure to detach a plan interaction from its
            // parent plan. The key string repeats the method name exactly, and so does the
            // attribute's fifth argument.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDetachSelectedPlaninteractionFromItsParentPlan, exception) { ExceptionCode = "Client-Page-3F1634FE", ResourceKey = "FailedToDetachSelectedPlaninteractionFromItsParentPlan", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDetachSelectedPlaninteractionFromItsParentPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-F6A935C9", "F6A935C9", "Client", "Page", "FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved", "PageUserException")]
        public static PageUserException FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved(System.Exception exception)
        {
            // This key, "FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved", is read
            // under the current Page.Culture for the message. When that culture is not invariant,
            // the next lines read it again under the invariant culture.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved, exception) { ExceptionCode = "Client-Page-F6A935C9", ResourceKey = "FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-63AFB59A", "63AFB59A", "Client", "Page", "FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage", "PageUserException")]
        public static PageUserException FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage(System.Exception exception)
        {
            // For a failed check of whether a storage item belongs to this page, the code is
            // "Client-Page-63AFB59A". The resource identity lets the message be found again from
            // group "Client", file "Page" and this key.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage, exception) { ExceptionCode = "Client-Page-63AFB59A", ResourceKey = "FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-E96D2284", "E96D2284", "Client", "Page", "FailedToDownloadErrorLogFile", "PageUserException")]
        public static PageUserException FailedToDownloadErrorLogFile(System.Exception exception)
        {
            // The error-log download factory sets the same four initializer properties as the
            // others, so code that inspects ExceptionCode, ResourceKey, ResourceFileName or
            // ResourceGroupName can treat every factory's result alike.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDownloadErrorLogFile, exception) { ExceptionCode = "Client-Page-E96D2284", ResourceKey = "FailedToDownloadErrorLogFile", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDownloadErrorLogFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-754CD67B", "754CD67B", "Client", "Page", "FailedToEditCurrentReport", "PageUserException")]
        public static PageUserException FailedToEditCurrentReport(System.Exception exception)
        {
            // Code "Client-Page-754CD67B" with key "FailedToEditCurrentReport". As in the
            // factories above, the suffix in the attribute's second argument is the part after the
            // second hyphen of the full code.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditCurrentReport, exception) { ExceptionCode = "Client-Page-754CD67B", ResourceKey = "FailedToEditCurrentReport", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditCurrentReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-D3A6B2C8", "D3A6B2C8", "Client", "Page", "FailedToEditCurrentWikiPage", "PageUserException")]
        public static PageUserException FailedToEditCurrentWikiPage(System.Exception exception)
        {
            // For editing the current wiki page, the key "FailedToEditCurrentWikiPage" must exist
            // in the Page resources in the active culture or a fallback for the typed property to
            // return text.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditCurrentWikiPage, exception) { ExceptionCode = "Client-Page-D3A6B2C8", ResourceKey = "FailedToEditCurrentWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditCurrentWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-7A1720E6", "7A1720E6", "Client", "Page", "FailedToEditLayoutColumn", "PageUserException")]
        public static PageUserException FailedToEditLayoutColumn(System.Exception exception)
        {
            // Layout-column edits get code "Client-Page-7A1720E6", distinct from the layout-row
            // code in the next factory. The two similar failures stay separable by code as well as
            // by key.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditLayoutColumn, exception) { ExceptionCode = "Client-Page-7A1720E6", ResourceKey = "FailedToEditLayoutColumn", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditLayoutColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-6EF148B0", "6EF148B0", "Client", "Page", "FailedToEditLayoutRow", "PageUserException")]
        public static PageUserException FailedToEditLayoutRow(System.Exception exception)
        {
            // Code "Client-Page-6EF148B0" and key "FailedToEditLayoutRow". If the code changes
            // here, the attribute's first and second arguments must change with it.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditLayoutRow, exception) { ExceptionCode = "Client-Page-6EF148B0", ResourceKey = "FailedToEditLayoutRow", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditLayoutRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-D18274CD", "D18274CD", "Client", "Page", "FailedToEditSelectedDimension", "PageUserException")]
        public static PageUserException FailedToEditSelectedDimension(System.Exception exception)
        {
            // For editing a selected dimension, the message and its invariant copy both come from
            // the key "FailedToEditSelectedDimension". Only the culture argument differs between
            // the typed property read and the GetString call.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditSelectedDimension, exception) { ExceptionCode = "Client-Page-D18274CD", ResourceKey = "FailedToEditSelectedDimension", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-EA65D2E4", "EA65D2E4", "Client", "Page", "FailedToEditSelectedPlan", "PageUserException")]
        public static PageUserException FailedToEditSelectedPlan(System.Exception exception)
        {
            // Code "Client-Page-EA65D2E4" covers a failed edit of the selected plan. The earlier
            // plan-creation factory uses its own key and code, so editing and creating report
            // differently.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditSelectedPlan, exception) { ExceptionCode = "Client-Page-EA65D2E4", ResourceKey = "FailedToEditSelectedPlan", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditSelectedPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-43B1F2D5", "43B1F2D5", "Client", "Page", "FailedToExportAuditLog", "PageUserException")]
        public static PageUserException FailedToExportAuditLog(System.Exception exception)
        {
            // For a failed audit-log export, ResourceKey "FailedToExportAuditLog" and the
            // GetString literal below must stay equal, or the localized and invariant messages
            // would describe different failures.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToExportAuditLog, exception) { ExceptionCode = "Client-Page-43B1F2D5", ResourceKey = "FailedToExportAuditLog", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToExportAuditLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-43ADEF19", "43ADEF19", "Client", "Page", "FailedToExportHousekeepingDetails", "PageUserException")]
        public static PageUserException FailedToExportHousekeepingDetails(System.Exception exception)
        {
            // Code "Client-Page-43ADEF19" with key "FailedToExportHousekeepingDetails". The
            // wrapped exception keeps the export error itself, while this object supplies the text
            // for the user.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToExportHousekeepingDetails, exception) { ExceptionCode = "Client-Page-43ADEF19", ResourceKey = "FailedToExportHousekeepingDetails", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToExportHousekeepingDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Page-49362E59", "49362E59", "Client", "Page", "FailedToExportServerLog", "PageUserException")]
        public static PageUserException FailedToExportServerLog(System.Exception exception)
        {
            // The server-log export factory follows the same order as every factory here:
            // construct with the localized text and cause, set the code and resource identity, add
            // the invariant text outside the invariant culture, then attach metadata.
            var userException = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToExportServerLog, exception) { ExceptionCode = "Client-Page-49362E59", ResourceKey = "FailedToExportServerLog", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToExportServerLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The call returns the metadata-bearing PageUserException unthrown, so the caller must
            // throw it to report the server-log export failure.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PageUserException>(userException);
        }

    }
}
