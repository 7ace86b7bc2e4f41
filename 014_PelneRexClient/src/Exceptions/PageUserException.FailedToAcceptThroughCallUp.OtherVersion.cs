/*
 * Builds the page-level user exceptions the client raises, with one static factory per failure,
 * all added to the partial PageUserException. Each factory creates the exception from a message in
 * the Page resource class, forwards a caught cause when one is given, and sets the code, resource
 * key, resource file and group that identify it. When the resource class's Culture is not the
 * invariant one, the factory also looks up the same key in the invariant culture and stores it as
 * InvariantMessage, so a neutral text travels with the localized one. AddMetadata is the last call
 * in every factory, and its result is what the caller gets back.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using System;
using _ = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute repeats the identity that the initializer below sets: full code, code
        /// suffix, group, file, key and class name. The two copies are separate literals, so
        /// renaming or recoding a message means editing both.
        /// </summary>
        [ExceptionDisplay("Client-Page-19580340", "19580340", "Client", "Page", "FailedStartAnAudienceSnapshotsRefresh", "PageUserException")]
        public static PageUserException FailedStartAnAudienceSnapshotsRefresh(Exception exception)
        {
            // ExceptionCode joins the group, the file and the attribute's second argument with
            // hyphens: "Client" + "-" + "Page" + "-" + "19580340" gives "Client-Page-19580340".
            // The resource key equals the method name, which keeps the message property, the key
            // string and the factory aligned.
            var ex = new PageUserException(_.FailedStartAnAudienceSnapshotsRefresh, exception) { ExceptionCode = "Client-Page-19580340", ResourceKey = "FailedStartAnAudienceSnapshotsRefresh", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The check reads Culture from the resource class, not from the thread, so the result
            // depends on what that class holds. When it is invariant, the message is already the
            // neutral text and a second lookup would only duplicate it.
            if (!_.Culture.IsInvariantUICulture())
            {
                // The full namespace path names the same class as the alias. Passing
                // CultureInfo.InvariantCulture makes the ResourceManager use the neutral
                // resources, and GetString returns null if the key is absent there.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedStartAnAudienceSnapshotsRefresh", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after the code, resource fields and InvariantMessage are all
            // assigned. Its return value, not the local variable, is what leaves the method.
            return ex.AddMetadata();
        }
        /// <summary>
        /// The identity here is "Client-Page-700FFD95" with key "FailedToAcceptSystemTaskChanges".
        /// A factory copied from this one needs its own code, because the file itself does nothing
        /// to keep codes unique.
        /// </summary>
        [ExceptionDisplay("Client-Page-700FFD95", "700FFD95", "Client", "Page", "FailedToAcceptSystemTaskChanges", "PageUserException")]
        public static PageUserException FailedToAcceptSystemTaskChanges(Exception exception)
        {
            // The caught exception is passed to the constructor next to the localized text, so the
            // returned object carries both the user-facing message and the cause that was passed
            // in.
            var ex = new PageUserException(_.FailedToAcceptSystemTaskChanges, exception) { ExceptionCode = "Client-Page-700FFD95", ResourceKey = "FailedToAcceptSystemTaskChanges", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                // This key literal must match the ResourceKey set above. If only one of them
                // changed, the localized and invariant messages would come from different resource
                // entries.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAcceptSystemTaskChanges", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The attribute's first argument is the same string that the initializer assigns to
        /// ExceptionCode, "Client-Page-8C2C90F0".
        /// </summary>
        [ExceptionDisplay("Client-Page-8C2C90F0", "8C2C90F0", "Client", "Page", "FailedToAcceptTheChosenModel", "PageUserException")]
        public static PageUserException FailedToAcceptTheChosenModel(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAcceptTheChosenModel, exception) { ExceptionCode = "Client-Page-8C2C90F0", ResourceKey = "FailedToAcceptTheChosenModel", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // With Culture set to a non-invariant culture such as fr-FR, the constructor message
            // is the localized text and InvariantMessage receives the neutral entry. With the
            // invariant culture, this block is skipped.
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAcceptTheChosenModel", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The long resource key is used verbatim as the attribute argument, the ResourceKey value
        /// and the lookup key. All three must stay identical to the property name on the resource
        /// class.
        /// </summary>
        [ExceptionDisplay("Client-Page-ABD1A73B", "ABD1A73B", "Client", "Page", "FailedToActivateAllWorkflowTriggersInThisInteraction", "PageUserException")]
        public static PageUserException FailedToActivateAllWorkflowTriggersInThisInteraction(Exception exception)
        {
            // ExceptionCode here is "Client" + "-" + "Page" + "-" + "ABD1A73B", the same joining
            // rule that produces every code in the file.
            var ex = new PageUserException(_.FailedToActivateAllWorkflowTriggersInThisInteraction, exception) { ExceptionCode = "Client-Page-ABD1A73B", ResourceKey = "FailedToActivateAllWorkflowTriggersInThisInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToActivateAllWorkflowTriggersInThisInteraction", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The attribute still lists the full identity even though this factory has no cause
        /// parameter. The display data does not depend on which constructor is used.
        /// </summary>
        [ExceptionDisplay("Client-Page-AF47CD10", "AF47CD10", "Client", "Page", "FailedToActivateAudienceForTesting", "PageUserException")]
        public static PageUserException FailedToActivateAudienceForTesting()
        {
            // This is the only factory in the file without an Exception parameter. It uses the
            // single-argument constructor, so the exception it returns carries no cause.
            var ex = new PageUserException(_.FailedToActivateAudienceForTesting) { ExceptionCode = "Client-Page-AF47CD10", ResourceKey = "FailedToActivateAudienceForTesting", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                // The invariant lookup happens even without a cause, because InvariantMessage
                // concerns only the message text, not the exception chain.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToActivateAudienceForTesting", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This is the longest key in the file, and it is repeated in four places. A typo in any
        /// copy would break the match with the resource class or between the two lookups.
        /// </summary>
        [ExceptionDisplay("Client-Page-FB07628D", "FB07628D", "Client", "Page", "FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed", "PageUserException")]
        public static PageUserException FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed(Exception exception)
        {
            // ResourceFileName "Page" matches the alias target UserExceptions.Page, and
            // ResourceGroupName "Client" matches the first segment of the code. Both are fixed for
            // every factory here.
            var ex = new PageUserException(_.FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed, exception) { ExceptionCode = "Client-Page-FB07628D", ResourceKey = "FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The suffix "249562B2" appears as the attribute's second argument and at the end of
        /// ExceptionCode. Any change must go to both places.
        /// </summary>
        [ExceptionDisplay("Client-Page-249562B2", "249562B2", "Client", "Page", "FailedToActivateWorkflowTrigger", "PageUserException")]
        public static PageUserException FailedToActivateWorkflowTrigger(Exception exception)
        {
            var ex = new PageUserException(_.FailedToActivateWorkflowTrigger, exception) { ExceptionCode = "Client-Page-249562B2", ResourceKey = "FailedToActivateWorkflowTrigger", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The IsInvariantUICulture result is negated, so the lookup runs only for a culture
            // other than the invariant one.
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToActivateWorkflowTrigger", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Keys are plain identifiers built from the message wording, so the key and the method
        /// name always match character for character.
        /// </summary>
        [ExceptionDisplay("Client-Page-FA285041", "FA285041", "Client", "Page", "FailedToAddCellsUsingCurrentDimensionAndSelectedValues", "PageUserException")]
        public static PageUserException FailedToAddCellsUsingCurrentDimensionAndSelectedValues(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddCellsUsingCurrentDimensionAndSelectedValues, exception) { ExceptionCode = "Client-Page-FA285041", ResourceKey = "FailedToAddCellsUsingCurrentDimensionAndSelectedValues", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                // If the invariant resources lack this key, GetString yields null and
                // InvariantMessage is set to null rather than left at its earlier value.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddCellsUsingCurrentDimensionAndSelectedValues", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The factory pattern is identical to the others: build, conditionally add the invariant
        /// text, then AddMetadata. Only the key and code differ.
        /// </summary>
        [ExceptionDisplay("Client-Page-51AD8147", "51AD8147", "Client", "Page", "FailedToAddChosenEngagementGroup", "PageUserException")]
        public static PageUserException FailedToAddChosenEngagementGroup(Exception exception)
        {
            // Object-initializer assignments run right after the constructor and before the
            // culture check, so the resource fields are already present when InvariantMessage is
            // set.
            var ex = new PageUserException(_.FailedToAddChosenEngagementGroup, exception) { ExceptionCode = "Client-Page-51AD8147", ResourceKey = "FailedToAddChosenEngagementGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddChosenEngagementGroup", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Short keys such as "FailedToAddFiller" follow the same rules as long ones: key, method
        /// name and resource property are the same word.
        /// </summary>
        [ExceptionDisplay("Client-Page-3F3DC2F1", "3F3DC2F1", "Client", "Page", "FailedToAddFiller", "PageUserException")]
        public static PageUserException FailedToAddFiller(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddFiller, exception) { ExceptionCode = "Client-Page-3F3DC2F1", ResourceKey = "FailedToAddFiller", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddFiller", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result of AddMetadata is returned as PageUserException, so whatever that call
            // returns must be of this type.
            return ex.AddMetadata();
        }
        /// <summary>
        /// The code "Client-Page-4D062923" is built as group "Client", file "Page" and suffix
        /// "4D062923" joined with hyphens.
        /// </summary>
        [ExceptionDisplay("Client-Page-4D062923", "4D062923", "Client", "Page", "FailedToAddMetricToDesigner", "PageUserException")]
        public static PageUserException FailedToAddMetricToDesigner(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddMetricToDesigner, exception) { ExceptionCode = "Client-Page-4D062923", ResourceKey = "FailedToAddMetricToDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddMetricToDesigner", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This factory keeps the identity for "FailedToAddNewActivityToCurrentInteraction". Its
        /// code differs from every other code in the file, and any new entry has to keep that true
        /// by hand.
        /// </summary>
        [ExceptionDisplay("Client-Page-DC9906B6", "DC9906B6", "Client", "Page", "FailedToAddNewActivityToCurrentInteraction", "PageUserException")]
        public static PageUserException FailedToAddNewActivityToCurrentInteraction(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddNewActivityToCurrentInteraction, exception) { ExceptionCode = "Client-Page-DC9906B6", ResourceKey = "FailedToAddNewActivityToCurrentInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewActivityToCurrentInteraction", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The attribute's last argument names the declaring class, "PageUserException", the same
        /// value in every attribute here.
        /// </summary>
        [ExceptionDisplay("Client-Page-59F43942", "59F43942", "Client", "Page", "FailedToAddNewAdditionalGoalToThisLandingPage", "PageUserException")]
        public static PageUserException FailedToAddNewAdditionalGoalToThisLandingPage(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddNewAdditionalGoalToThisLandingPage, exception) { ExceptionCode = "Client-Page-59F43942", ResourceKey = "FailedToAddNewAdditionalGoalToThisLandingPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                // The lookup names the class through its full path rather than the alias, but both
                // refer to the same resource class and the same ResourceManager.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewAdditionalGoalToThisLandingPage", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This factory is for "FailedToAddNewBlockToAudience", and its code suffix is "85CCC4C3".
        /// </summary>
        [ExceptionDisplay("Client-Page-85CCC4C3", "85CCC4C3", "Client", "Page", "FailedToAddNewBlockToAudience", "PageUserException")]
        public static PageUserException FailedToAddNewBlockToAudience(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddNewBlockToAudience, exception) { ExceptionCode = "Client-Page-85CCC4C3", ResourceKey = "FailedToAddNewBlockToAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                // The invariant text is fetched by the same key as the localized message, so both
                // texts come from one resource entry in two cultures.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewBlockToAudience", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The pattern holds for "FailedToAddNewBlockToEngagementWhiteboard": the key appears in
        /// the attribute, the initializer and the invariant lookup.
        /// </summary>
        [ExceptionDisplay("Client-Page-63631DAB", "63631DAB", "Client", "Page", "FailedToAddNewBlockToEngagementWhiteboard", "PageUserException")]
        public static PageUserException FailedToAddNewBlockToEngagementWhiteboard(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddNewBlockToEngagementWhiteboard, exception) { ExceptionCode = "Client-Page-63631DAB", ResourceKey = "FailedToAddNewBlockToEngagementWhiteboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewBlockToEngagementWhiteboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The code for "FailedToAddNewCell" is "Client-Page-F84F6D47", derived by the same
        /// group-file-suffix joining.
        /// </summary>
        [ExceptionDisplay("Client-Page-F84F6D47", "F84F6D47", "Client", "Page", "FailedToAddNewCell", "PageUserException")]
        public static PageUserException FailedToAddNewCell(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddNewCell, exception) { ExceptionCode = "Client-Page-F84F6D47", ResourceKey = "FailedToAddNewCell", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewCell", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The suffix "36B88C1" is copied character for character into "Client-Page-36B88C1".
        /// Building the code is plain string joining, so the suffix is neither padded nor
        /// normalized.
        /// </summary>
        [ExceptionDisplay("Client-Page-36B88C1", "36B88C1", "Client", "Page", "FailedToAddNewDimension", "PageUserException")]
        public static PageUserException FailedToAddNewDimension(Exception exception)
        {
            // ExceptionCode and the attribute's first argument must stay identical here, as they
            // do elsewhere, because both hold the same seven-character suffix.
            var ex = new PageUserException(_.FailedToAddNewDimension, exception) { ExceptionCode = "Client-Page-36B88C1", ResourceKey = "FailedToAddNewDimension", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewDimension", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The factory for "FailedToAddNewPanelToDesigner" repeats the identity in the attribute
        /// and in the initializer, as every factory here does.
        /// </summary>
        [ExceptionDisplay("Client-Page-16A75B5D", "16A75B5D", "Client", "Page", "FailedToAddNewPanelToDesigner", "PageUserException")]
        public static PageUserException FailedToAddNewPanelToDesigner(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddNewPanelToDesigner, exception) { ExceptionCode = "Client-Page-16A75B5D", ResourceKey = "FailedToAddNewPanelToDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewPanelToDesigner", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The key "FailedToAddSelectedFilesToListOfFilesToImport" is used unchanged for the
        /// message property, ResourceKey and the invariant lookup.
        /// </summary>
        [ExceptionDisplay("Client-Page-2F8A0366", "2F8A0366", "Client", "Page", "FailedToAddSelectedFilesToListOfFilesToImport", "PageUserException")]
        public static PageUserException FailedToAddSelectedFilesToListOfFilesToImport(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddSelectedFilesToListOfFilesToImport, exception) { ExceptionCode = "Client-Page-2F8A0366", ResourceKey = "FailedToAddSelectedFilesToListOfFilesToImport", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddSelectedFilesToListOfFilesToImport", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This factory's code is "Client-Page-F38BADC4". The suffix is the attribute's second
        /// argument.
        /// </summary>
        [ExceptionDisplay("Client-Page-F38BADC4", "F38BADC4", "Client", "Page", "FailedToAddSelectedOrganizationNodeAsFilterToCurrentView", "PageUserException")]
        public static PageUserException FailedToAddSelectedOrganizationNodeAsFilterToCurrentView(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAddSelectedOrganizationNodeAsFilterToCurrentView, exception) { ExceptionCode = "Client-Page-F38BADC4", ResourceKey = "FailedToAddSelectedOrganizationNodeAsFilterToCurrentView", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddSelectedOrganizationNodeAsFilterToCurrentView", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The factory builds the exception for "FailedToApplyChangesToUserOptions" and forwards
        /// the given cause.
        /// </summary>
        [ExceptionDisplay("Client-Page-8C6FED83", "8C6FED83", "Client", "Page", "FailedToApplyChangesToUserOptions", "PageUserException")]
        public static PageUserException FailedToApplyChangesToUserOptions(Exception exception)
        {
            var ex = new PageUserException(_.FailedToApplyChangesToUserOptions, exception) { ExceptionCode = "Client-Page-8C6FED83", ResourceKey = "FailedToApplyChangesToUserOptions", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                // When Culture is a specific culture such as de-DE, this line stores the neutral
                // text alongside the German message.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToApplyChangesToUserOptions", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Key, method name and the resource property
        /// "FailedToApplyConfigurationFromPagepartToContainer" share the same spelling, including
        /// the lower-case "part".
        /// </summary>
        [ExceptionDisplay("Client-Page-151EFCC2", "151EFCC2", "Client", "Page", "FailedToApplyConfigurationFromPagepartToContainer", "PageUserException")]
        public static PageUserException FailedToApplyConfigurationFromPagepartToContainer(Exception exception)
        {
            var ex = new PageUserException(_.FailedToApplyConfigurationFromPagepartToContainer, exception) { ExceptionCode = "Client-Page-151EFCC2", ResourceKey = "FailedToApplyConfigurationFromPagepartToContainer", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToApplyConfigurationFromPagepartToContainer", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The key "FailedToAttachSelectedPlaninteractionToChosenParentPlan" keeps
        /// "Planinteraction" as one word in every copy. Changing its case in only one copy would
        /// break the lookup.
        /// </summary>
        [ExceptionDisplay("Client-Page-8AB0EBD7", "8AB0EBD7", "Client", "Page", "FailedToAttachSelectedPlaninteractionToChosenParentPlan", "PageUserException")]
        public static PageUserException FailedToAttachSelectedPlaninteractionToChosenParentPlan(Exception exception)
        {
            var ex = new PageUserException(_.FailedToAttachSelectedPlaninteractionToChosenParentPlan, exception) { ExceptionCode = "Client-Page-8AB0EBD7", ResourceKey = "FailedToAttachSelectedPlaninteractionToChosenParentPlan", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAttachSelectedPlaninteractionToChosenParentPlan", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The code here is "Client-Page-F1BF63DA", made of group "Client", file "Page" and suffix
        /// "F1BF63DA".
        /// </summary>
        [ExceptionDisplay("Client-Page-F1BF63DA", "F1BF63DA", "Client", "Page", "FailedToBrowseToSpecifiedWikiPage", "PageUserException")]
        public static PageUserException FailedToBrowseToSpecifiedWikiPage(Exception exception)
        {
            var ex = new PageUserException(_.FailedToBrowseToSpecifiedWikiPage, exception) { ExceptionCode = "Client-Page-F1BF63DA", ResourceKey = "FailedToBrowseToSpecifiedWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToBrowseToSpecifiedWikiPage", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The factory for "FailedToCallUpImportDialog" follows the same order: construct,
        /// initialize, optionally add the invariant text, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Page-CE0F86D2", "CE0F86D2", "Client", "Page", "FailedToCallUpImportDialog", "PageUserException")]
        public static PageUserException FailedToCallUpImportDialog(Exception exception)
        {
            var ex = new PageUserException(_.FailedToCallUpImportDialog, exception) { ExceptionCode = "Client-Page-CE0F86D2", ResourceKey = "FailedToCallUpImportDialog", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpImportDialog", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The keys "FailedToCallUpMetadataEditor" and "FailedToCallUpMetadataEditorForDefaultCell"
        /// are separate entries with separate codes. Resource lookup matches the whole key, not a
        /// prefix.
        /// </summary>
        [ExceptionDisplay("Client-Page-27F1CE83", "27F1CE83", "Client", "Page", "FailedToCallUpMetadataEditor", "PageUserException")]
        public static PageUserException FailedToCallUpMetadataEditor(Exception exception)
        {
            var ex = new PageUserException(_.FailedToCallUpMetadataEditor, exception) { ExceptionCode = "Client-Page-27F1CE83", ResourceKey = "FailedToCallUpMetadataEditor", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpMetadataEditor", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The code "Client-Page-A4F7D589" belongs only to the default-cell variant and differs
        /// from the plain metadata-editor code.
        /// </summary>
        [ExceptionDisplay("Client-Page-A4F7D589", "A4F7D589", "Client", "Page", "FailedToCallUpMetadataEditorForDefaultCell", "PageUserException")]
        public static PageUserException FailedToCallUpMetadataEditorForDefaultCell(Exception exception)
        {
            var ex = new PageUserException(_.FailedToCallUpMetadataEditorForDefaultCell, exception) { ExceptionCode = "Client-Page-A4F7D589", ResourceKey = "FailedToCallUpMetadataEditorForDefaultCell", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpMetadataEditorForDefaultCell", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The last factory, for "FailedToCallUpPopupToEditSelectedAudienceSnapshot", uses the code
        /// "Client-Page-608C3ED3".
        /// </summary>
        [ExceptionDisplay("Client-Page-608C3ED3", "608C3ED3", "Client", "Page", "FailedToCallUpPopupToEditSelectedAudienceSnapshot", "PageUserException")]
        public static PageUserException FailedToCallUpPopupToEditSelectedAudienceSnapshot(Exception exception)
        {
            var ex = new PageUserException(_.FailedToCallUpPopupToEditSelectedAudienceSnapshot, exception) { ExceptionCode = "Client-Page-608C3ED3", ResourceKey = "FailedToCallUpPopupToEditSelectedAudienceSnapshot", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!_.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpPopupToEditSelectedAudienceSnapshot", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, the object returned is the one produced by AddMetadata after
            // all fields are set.
            return ex.AddMetadata();
        }
    }
}
