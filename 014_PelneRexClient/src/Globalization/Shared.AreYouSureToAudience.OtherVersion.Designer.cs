namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove metric list &quot;{0}&quot; from the system and all associated dashboards, workflows and other assets?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveMetricListWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveMetricListWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove metric summary group &quot;{0}&quot; from the system and all it&apos;s child groups, metrics:.
        /// </summary>
        public static string AreYouSureYouWantToRemoveMetricSummaryGroupWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveMetricSummaryGroupWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove metric &quot;{0}&quot; from the system and all dashboards, workflows and other assets where it may be in use?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveMetricSwitchWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveMetricSwitchWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove metric &quot;{0}&quot; from the system and all associated dashboards, workflows and other assets?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveMetricWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveMetricWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove node parameter &quot;{0}&quot;?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveNodeParameterWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveNodeParameterWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove permissions for selected group?.
        /// </summary>
        public static string AreYouSureYouWantToRemovePermissionsForSelectedGroup {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemovePermissionsForSelectedGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove selected cells?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveSelectedCells {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveSelectedCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove selected contact rule?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveSelectedContactRule {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveSelectedContactRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove selected dimension (and its key)?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveSelectedDimension {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveSelectedDimension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove selected item from its parent plan?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveSelectedItemFromItsParentPlan {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveSelectedItemFromItsParentPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove state &quot;{0}&quot; from the system and all dashboards, workflows and other assets where it may be in use?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveStateWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveStateWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove this hierarchy node?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveThisHierarchyNode {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveThisHierarchyNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove widget &quot;{0}&quot; from the system and it&apos;s dashboards?.
        /// </summary>
        public static string AreYouSureYouWantToRemoveWidgetWithWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveWidgetWithWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to roll back Engagement Activity &apos;{0}&apos;?.
        /// </summary>
        public static string AreYouSureYouWantToRollBackEngagementActivitywarningDoingSoWillRemoveAllOfferHistoryAndFileAssetsAssociatedWithThisWorkflowInstanceWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRollBackEngagementActivitywarningDoingSoWillRemoveAllOfferHistoryAndF" +
                        "ileAssetsAssociatedWithThisWorkflowInstanceWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to roll back instance of workflow &apos;{0}&apos;?.
        /// </summary>
        public static string AreYouSureYouWantToRollBackInstanceOfWorkflowwarningDoingSoWillRemoveAllOfferHistoryAndFileAssetsAssociatedWithThisWorkflowInstanceWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRollBackInstanceOfWorkflowwarningDoingSoWillRemoveAllOfferHistoryAndF" +
                        "ileAssetsAssociatedWithThisWorkflowInstanceWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to rollback the following workflows that were executed in production with the parameters defined below?.
        /// </summary>
        public static string AreYouSureYouWantToRollbackTheFollowingWorkflowsThatWereExecutedInProduction {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRollbackTheFollowingWorkflowsThatWereExecutedInProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to roll back workflow &apos;{0}&apos;?.
        /// </summary>
        public static string AreYouSureYouWantToRollBackWorkflowwarningDoingSoWillRemoveAllOfferHistoryAndFileAssetsAssociatedWithThisWorkflowInstanceWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRollBackWorkflowwarningDoingSoWillRemoveAllOfferHistoryAndFileAssetsAs" +
                        "sociatedWithThisWorkflowInstanceWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to roll forward version &apos;{0}&apos; of &apos;{1}&apos; to become the current version?.
        /// </summary>
        public static string AreYouSureYouWantToRollForwardVersionOfToBecomeCurrentVersionWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRollForwardVersionOfToBecomeCurrentVersionWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to schedule a job to re-synchronize catalog with selected database?{0}Note that when job is complete, you will need to refresh catalog&apos;s display manually..
        /// </summary>
        public static string AreYouSureYouWantToScheduleAJobToReSynchronizeCatalogWithSelectedDatabasenoteThatWhenJobIsCompleteYouWillNeedToRefreshCatalogsDisplayManually {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToScheduleAJobToReSynchronizeCatalogWithSelectedDatabasenoteThatWhenJobI" +
                        "sCompleteYouWillNeedToRefreshCatalogsDisplayManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to stop selected audience instance?.
        /// </summary>
        public static string AreYouSureYouWantToStopSelectedAudienceInstance {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToStopSelectedAudienceInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to stop selected workflow instance?.
        /// </summary>
        public static string AreYouSureYouWantToStopSelectedWorkflowInstance {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToStopSelectedWorkflowInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to terminate Workflow Foundation Instance {0}?{1}Note: Doing so, can stop this instance immediately and any currently executing activities may become unstable..
        /// </summary>
        public static string AreYouSureYouWantToTerminateWorkflowFoundationInstancenoteDoingSoCanStopThisInstanceImmediatelyAndAnyCurrentlyExecutingActivitiesMayBecomeUnstableWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToTerminateWorkflowFoundationInstancenoteDoingSoCanStopThisInstanceImmed" +
                        "iatelyAndAnyCurrentlyExecutingActivitiesMayBecomeUnstableWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to trigger audience snapshot &quot;{0}&quot; to run now?.
        /// </summary>
        public static string AreYouSureYouWantToTriggerAudienceSnapshotToRunNowWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToTriggerAudienceSnapshotToRunNowWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to unpublish selected instance?.
        /// </summary>
        public static string AreYouSureYouWantToUnpublishSelectedInstance {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToUnpublishSelectedInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to unpublish selected instance from cache?.
        /// </summary>
        public static string AreYouSureYouWantToUnpublishSelectedInstanceFromCache {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToUnpublishSelectedInstanceFromCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to unpublish selected instance from following URL: {0}.
        /// </summary>
        public static string AreYouSureYouWantToUnpublishSelectedInstanceFromFollowingUrlWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToUnpublishSelectedInstanceFromFollowingUrlWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to update inbound rules being used by published landing pages within realtime cache?.
        /// </summary>
        public static string AreYouSureYouWantToUpdateInboundRulesBeingUsedByPublishedLandingPagesWithinRealtimeCache {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToUpdateInboundRulesBeingUsedByPublishedLandingPagesWithinRealtimeCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to upload following file?.
        /// </summary>
        public static string AreYouSureYouWantToUploadFollowingFile {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToUploadFollowingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to upload &apos;{0}&apos;?.
        /// </summary>
        public static string AreYouSureYouWantToUploadWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToUploadWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Argument.
        /// </summary>
        public static string Argument {
            get {
                return ResourceManager.GetString("Argument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arguments.
        /// </summary>
        public static string Arguments {
            get {
                return ResourceManager.GetString("Arguments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrange.
        /// </summary>
        public static string Arrange {
            get {
                return ResourceManager.GetString("Arrange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrangement.
        /// </summary>
        public static string Arrangement {
            get {
                return ResourceManager.GetString("Arrangement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Array.
        /// </summary>
        public static string Array {
            get {
                return ResourceManager.GetString("Array", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrows.
        /// </summary>
        public static string Arrows {
            get {
                return ResourceManager.GetString("Arrows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ascending.
        /// </summary>
        public static string Ascending {
            get {
                return ResourceManager.GetString("Ascending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ascending Using Attribute.
        /// </summary>
        public static string AscendingUsingAttribute {
            get {
                return ResourceManager.GetString("AscendingUsingAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asia.
        /// </summary>
        public static string Asia {
            get {
                return ResourceManager.GetString("Asia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Asia).
        /// </summary>
        public static string AsiaRest {
            get {
                return ResourceManager.GetString("AsiaRest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly File Name.
        /// </summary>
        public static string AssemblyFilename {
            get {
                return ResourceManager.GetString("AssemblyFilename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly Name.
        /// </summary>
        public static string AssemblyName {
            get {
                return ResourceManager.GetString("AssemblyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset Applicability.
        /// </summary>
        public static string AssetApplicability {
            get {
                return ResourceManager.GetString("AssetApplicability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset cannot be added as it would cause circular reference.
        /// </summary>
        public static string AssetCannotBeAddedAsItWouldCauseCircularReference {
            get {
                return ResourceManager.GetString("AssetCannotBeAddedAsItWouldCauseCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset Name.
        /// </summary>
        public static string AssetName {
            get {
                return ResourceManager.GetString("AssetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset Preview.
        /// </summary>
        public static string AssetPreview {
            get {
                return ResourceManager.GetString("AssetPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset(s) could not be added as they are not images: {0}.
        /// </summary>
        public static string AssetsCouldNotBeAddedAsTheyAreNotImagesWithFormat {
            get {
                return ResourceManager.GetString("AssetsCouldNotBeAddedAsTheyAreNotImagesWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset Type.
        /// </summary>
        public static string AssetType {
            get {
                return ResourceManager.GetString("AssetType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned.
        /// </summary>
        public static string Assigned {
            get {
                return ResourceManager.GetString("Assigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned Seed Groups.
        /// </summary>
        public static string AssignedSeedGroups {
            get {
                return ResourceManager.GetString("AssignedSeedGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign fulfillment option to this activity&apos;s channel.
        /// </summary>
        public static string AssignFulfillmentOptionToThisActivitychannel {
            get {
                return ResourceManager.GetString("AssignFulfillmentOptionToThisActivitychannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign Seeds to Selected Seed Group.
        /// </summary>
        public static string AssignSeedsToSelectedSeedGroup {
            get {
                return ResourceManager.GetString("AssignSeedsToSelectedSeedGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign Selected Seed Groups to Seed.
        /// </summary>
        public static string AssignSelectedSeedGroupsToSeed {
            get {
                return ResourceManager.GetString("AssignSelectedSeedGroupsToSeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign Selected Seeds to Seed Group.
        /// </summary>
        public static string AssignSelectedSeedsToSeedGroup {
            get {
                return ResourceManager.GetString("AssignSelectedSeedsToSeedGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign to activity &apos;{0}&apos;.
        /// </summary>
        public static string AssignToActivityWithFormat {
            get {
                return ResourceManager.GetString("AssignToActivityWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign to parent plan....
        /// </summary>
        public static string AssignToParentPlanWithEllipsis {
            get {
                return ResourceManager.GetString("AssignToParentPlanWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associate a wiki page to give users some background on this audience definition.
        /// </summary>
        public static string AssociateAWikiPageToGiveUsersSomeBackgroundOnThisAudienceDefinition {
            get {
                return ResourceManager.GetString("AssociateAWikiPageToGiveUsersSomeBackgroundOnThisAudienceDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated Files.
        /// </summary>
        public static string AssociatedFiles {
            get {
                return ResourceManager.GetString("AssociatedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated Offer:.
        /// </summary>
        public static string AssociatedOfferWithColon {
            get {
                return ResourceManager.GetString("AssociatedOfferWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As this user will not be approved no email will be sent to their email address allowing them to set their password..
        /// </summary>
        public static string AsThisUserWillNotBeApprovedNoEmailWillBeSentToTheirEmailAddressAllowingThemToSetTheirPassword {
            get {
                return ResourceManager.GetString("AsThisUserWillNotBeApprovedNoEmailWillBeSentToTheirEmailAddressAllowingThemToSetTheirPass" +
                        "word", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At.
        /// </summary>
        public static string At {
            get {
                return ResourceManager.GetString("At", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At Any Time.
        /// </summary>
        public static string AtAnyTime {
            get {
                return ResourceManager.GetString("AtAnyTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one of decision criteria below must be met for this element to evaluate successful (TRUE). If it is not met, this element will evaluate unsuccessfully (FALSE)..
        /// </summary>
        public static string AtLeastOneOfDecisionCriteriaBelowMustBeMet {
            get {
                return ResourceManager.GetString("AtLeastOneOfDecisionCriteriaBelowMustBeMet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one of rules must be satisfied.
        /// </summary>
        public static string AtLeastOneOfRulesMustBeSatisfied {
            get {
                return ResourceManager.GetString("AtLeastOneOfRulesMustBeSatisfied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one of the selection rule criteria below must be satisfied for this element to evaluate successful (TRUE). If it is not met, this element will evaluate unsuccessfully (FALSE)..
        /// </summary>
        public static string AtLeastOneOfTheSelectionRuleCriteriaBelowMustBeSatisfied {
            get {
                return ResourceManager.GetString("AtLeastOneOfTheSelectionRuleCriteriaBelowMustBeSatisfied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A - Z.
        /// </summary>
        public static string AToZ {
            get {
                return ResourceManager.GetString("AToZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attach Files This Pulse.
        /// </summary>
        public static string AttachFilesThisPulse {
            get {
                return ResourceManager.GetString("AttachFilesThisPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attach Files to this Pulse.
        /// </summary>
        public static string AttachFilesToThisPulse {
            get {
                return ResourceManager.GetString("AttachFilesToThisPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attachment.
        /// </summary>
        public static string Attachment {
            get {
                return ResourceManager.GetString("Attachment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attachments.
        /// </summary>
        public static string Attachments {
            get {
                return ResourceManager.GetString("Attachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attachments.
        /// </summary>
        public static string AttachmentsLowercase {
            get {
                return ResourceManager.GetString("AttachmentsLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attachment.txt.
        /// </summary>
        public static string AttachmentTxt {
            get {
                return ResourceManager.GetString("AttachmentTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention is required.
        /// </summary>
        public static string AttentionIsRequired {
            get {
                return ResourceManager.GetString("AttentionIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute.
        /// </summary>
        public static string Attribute {
            get {
                return ResourceManager.GetString("Attribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &quot;{0}&quot; cannot be used as it does not expose any values..
        /// </summary>
        public static string AttributeCannotBeUsedAsItDoesNotExposeAnyValuesWithFormat {
            get {
                return ResourceManager.GetString("AttributeCannotBeUsedAsItDoesNotExposeAnyValuesWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Columns.
        /// </summary>
        public static string AttributeColumns {
            get {
                return ResourceManager.GetString("AttributeColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Column:.
        /// </summary>
        public static string AttributeColumnWithColon {
            get {
                return ResourceManager.GetString("AttributeColumnWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Comparison.
        /// </summary>
        public static string AttributeComparison {
            get {
                return ResourceManager.GetString("AttributeComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute could not be added as it is not a Parameter Attribute..
        /// </summary>
        public static string AttributeCouldNotBeAddedAsItIsNotAParameterAttribute {
            get {
                return ResourceManager.GetString("AttributeCouldNotBeAddedAsItIsNotAParameterAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute counts for current database have been cleared from server catalog..
        /// </summary>
        public static string AttributeCountsForCurrentDatabaseHaveBeenClearedFromServerCatalog {
            get {
                return ResourceManager.GetString("AttributeCountsForCurrentDatabaseHaveBeenClearedFromServerCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Description.
        /// </summary>
        public static string AttributeDescription {
            get {
                return ResourceManager.GetString("AttributeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Description:.
        /// </summary>
        public static string AttributeDescriptionWithColon {
            get {
                return ResourceManager.GetString("AttributeDescriptionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Folder:.
        /// </summary>
        public static string AttributeFolderWithColon {
            get {
                return ResourceManager.GetString("AttributeFolderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Groups.
        /// </summary>
        public static string AttributeGroups {
            get {
                return ResourceManager.GetString("AttributeGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &apos;{0}&apos; is not valid for following reason(s):.
        /// </summary>
        public static string AttributeIsNotValidforFollowingReasonsWithFormat {
            get {
                return ResourceManager.GetString("AttributeIsNotValidforFollowingReasonsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute List.
        /// </summary>
        public static string AttributeList {
            get {
                return ResourceManager.GetString("AttributeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute List Export File Saved.
        /// </summary>
        public static string AttributeListExportFileSaved {
            get {
                return ResourceManager.GetString("AttributeListExportFileSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute List is used to define placeholders for use within selection rules..
        /// </summary>
        public static string AttributeListIsUsedToDefinePlaceholdersForUseWithinSelectionRules {
            get {
                return ResourceManager.GetString("AttributeListIsUsedToDefinePlaceholdersForUseWithinSelectionRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Lists.
        /// </summary>
        public static string AttributeLists {
            get {
                return ResourceManager.GetString("AttributeLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Lists have been synchronized..
        /// </summary>
        public static string AttributeListsHaveBeenSynchronized {
            get {
                return ResourceManager.GetString("AttributeListsHaveBeenSynchronized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute List that defines data present in the realtime cache..
        /// </summary>
        public static string AttributeListThatDefinesDataPresentInTheRealtimeCache {
            get {
                return ResourceManager.GetString("AttributeListThatDefinesDataPresentInTheRealtimeCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Name.
        /// </summary>
        public static string AttributeName {
            get {
                return ResourceManager.GetString("AttributeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Name.
        /// </summary>
        public static string AttributeNameInCapital {
            get {
                return ResourceManager.GetString("AttributeNameInCapital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Name:.
        /// </summary>
        public static string AttributeNameWithColon {
            get {
                return ResourceManager.GetString("AttributeNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Parameters.
        /// </summary>
        public static string AttributeParameters {
            get {
                return ResourceManager.GetString("AttributeParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Placeholders.
        /// </summary>
        public static string AttributePlaceholders {
            get {
                return ResourceManager.GetString("AttributePlaceholders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute represents records in a target table that have at least one matching record in a linked table..
        /// </summary>
        public static string AttributeRepresentsRecordsInATargetTableThatHaveAtLeastOneMatchingRecordInALinkedTable {
            get {
                return ResourceManager.GetString("AttributeRepresentsRecordsInATargetTableThatHaveAtLeastOneMatchingRecordInALinkedTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes.
        /// </summary>
        public static string Attributes {
            get {
                return ResourceManager.GetString("Attributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes Already Exist.
        /// </summary>
        public static string AttributesAlreadyExist {
            get {
                return ResourceManager.GetString("AttributesAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &apos;{0}&apos; has been created and saved as &apos;{1}&apos; in &apos;{2}&apos;.
        /// </summary>
        public static string AttributeSavedWithFormat {
            get {
                return ResourceManager.GetString("AttributeSavedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute(s) could not be added as they are not parameter attributes: {0}.
        /// </summary>
        public static string AttributesCouldNotBeAddedAsTheyAreNotParameterAttributesWithFormat {
            get {
                return ResourceManager.GetString("AttributesCouldNotBeAddedAsTheyAreNotParameterAttributesWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes could not be created while saving to &apos;{0}&apos;..
        /// </summary>
        public static string AttributesCouldNotBeCreatedWhileSavingToWithFormat {
            get {
                return ResourceManager.GetString("AttributesCouldNotBeCreatedWhileSavingToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes Created Successfully.
        /// </summary>
        public static string AttributesCreatedSuccessfully {
            get {
                return ResourceManager.GetString("AttributesCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To output the attributes from the transactional resolution level table that you are writing to the offer history (transaction message) table, click here.
        /// </summary>
        public static string AttributesFromTransactionalResolutionLevelTableToWriteToOfferHistoryTable {
            get {
                return ResourceManager.GetString("AttributesFromTransactionalResolutionLevelTableToWriteToOfferHistoryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute(s) have been created and saved to chosen folder..
        /// </summary>
        public static string AttributesHaveBeenCreatedAndSavedToChosenFolder {
            get {
                return ResourceManager.GetString("AttributesHaveBeenCreatedAndSavedToChosenFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes&apos; Here (Dragging &amp; Dropping them from Toolbox).
        /// </summary>
        public static string AttributesHereDraggingDroppingThemFromToolbox {
            get {
                return ResourceManager.GetString("AttributesHereDraggingDroppingThemFromToolbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes List.
        /// </summary>
        public static string AttributesList {
            get {
                return ResourceManager.GetString("AttributesList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Sort Options.
        /// </summary>
        public static string AttributeSortOptions {
            get {
                return ResourceManager.GetString("AttributeSortOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes that are not directly related to SQL database.
        /// </summary>
        public static string AttributesThatAreNotDirectlyRelatedToSQLDatabase {
            get {
                return ResourceManager.GetString("AttributesThatAreNotDirectlyRelatedToSQLDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes to be outputted in file generated when fulfilling this offer will be defined by Export Template associated with data extract channel used..
        /// </summary>
        public static string AttributesToBeOutputInFileGeneratedWhenFulfillingThisOfferWillBeDefinedByExportTemplateAssociatedWithDataExtractChannelUsed {
            get {
                return ResourceManager.GetString("AttributesToBeOutputInFileGeneratedWhenFulfillingThisOfferWillBeDefinedByExportTemplateA" +
                        "ssociatedWithDataExtractChannelUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Summary.
        /// </summary>
        public static string AttributeSummary {
            get {
                return ResourceManager.GetString("AttributeSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes upon which database realtime decision logic can be executed.
        /// </summary>
        public static string AttributesUponWhichDatabaseRealtimeDecisionLogicCanBeExecuted {
            get {
                return ResourceManager.GetString("AttributesUponWhichDatabaseRealtimeDecisionLogicCanBeExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes were not added as they already exist or cannot be added: {0}.
        /// </summary>
        public static string AttributesWereNotAddedAsTheyAlreadyExistOrCannotBeAddedWithFormat {
            get {
                return ResourceManager.GetString("AttributesWereNotAddedAsTheyAlreadyExistOrCannotBeAddedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute(s) were not added as they already exist: {0}.
        /// </summary>
        public static string AttributesWereNotAddedAsTheyAlreadyExistWithFormat {
            get {
                return ResourceManager.GetString("AttributesWereNotAddedAsTheyAlreadyExistWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute(s) were not added as they do not expose any values: {0}.
        /// </summary>
        public static string AttributesWereNotAddedAsTheyDoNotExposeAnyValuesWithFormat {
            get {
                return ResourceManager.GetString("AttributesWereNotAddedAsTheyDoNotExposeAnyValuesWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute(s) were not added as they do not produce values: {0}.
        /// </summary>
        public static string AttributesWereNotAddedAsTheyDoNotProduceValuesWithFormat {
            get {
                return ResourceManager.GetString("AttributesWereNotAddedAsTheyDoNotProduceValuesWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes:.
        /// </summary>
        public static string AttributesWithColon {
            get {
                return ResourceManager.GetString("AttributesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Type.
        /// </summary>
        public static string AttributeType {
            get {
                return ResourceManager.GetString("AttributeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Usage Filter.
        /// </summary>
        public static string AttributeUsageFilter {
            get {
                return ResourceManager.GetString("AttributeUsageFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Usage Filter..
        /// </summary>
        public static string AttributeUsageFilterTooltip {
            get {
                return ResourceManager.GetString("AttributeUsageFilterTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Validation Report.
        /// </summary>
        public static string AttributeValidationReport {
            get {
                return ResourceManager.GetString("AttributeValidationReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Value (ascending).
        /// </summary>
        public static string AttributeValueAscending {
            get {
                return ResourceManager.GetString("AttributeValueAscending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Value (descending).
        /// </summary>
        public static string AttributeValueDescending {
            get {
                return ResourceManager.GetString("AttributeValueDescending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Values.
        /// </summary>
        public static string AttributeValues {
            get {
                return ResourceManager.GetString("AttributeValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Values in Proper Case.
        /// </summary>
        public static string AttributeValuesInProperCase {
            get {
                return ResourceManager.GetString("AttributeValuesInProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute was not added as it already exists..
        /// </summary>
        public static string AttributeWasNotAddedAsItAlreadyExists {
            get {
                return ResourceManager.GetString("AttributeWasNotAddedAsItAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute was not added as it does not expose any values..
        /// </summary>
        public static string AttributeWasNotAddedAsItDoesNotExposeAnyValues {
            get {
                return ResourceManager.GetString("AttributeWasNotAddedAsItDoesNotExposeAnyValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute was not added as it is does not produce a value..
        /// </summary>
        public static string AttributeWasNotAddedAsItIsDoesNotProduceAValue {
            get {
                return ResourceManager.GetString("AttributeWasNotAddedAsItIsDoesNotProduceAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute was not saved.
        /// </summary>
        public static string AttributeWasNotSaved {
            get {
                return ResourceManager.GetString("AttributeWasNotSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute:.
        /// </summary>
        public static string AttributeWithColon {
            get {
                return ResourceManager.GetString("AttributeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience.
        /// </summary>
        public static string Audience {
            get {
                return ResourceManager.GetString("Audience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Block.
        /// </summary>
        public static string AudienceBlock {
            get {
                return ResourceManager.GetString("AudienceBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Blocks.
        /// </summary>
        public static string AudienceBlocks {
            get {
                return ResourceManager.GetString("AudienceBlocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Block Summary.
        /// </summary>
        public static string AudienceBlockSummary {
            get {
                return ResourceManager.GetString("AudienceBlockSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As the audience changed, inputs may have reset. Please validate...
        /// </summary>
        public static string AudienceChangeInputsMayHaveResetPleaseValidate {
            get {
                return ResourceManager.GetString("AudienceChangeInputsMayHaveResetPleaseValidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Changed.
        /// </summary>
        public static string AudienceChanged {
            get {
                return ResourceManager.GetString("AudienceChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Created.
        /// </summary>
        public static string AudienceCreated {
            get {
                return ResourceManager.GetString("AudienceCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition defines your audience. You may either create a new audience definition or select one from list of audience definitions..
        /// </summary>
        public static string AudienceDefinesYourAudience {
            get {
                return ResourceManager.GetString("AudienceDefinesYourAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition.
        /// </summary>
        public static string AudienceDefinition {
            get {
                return ResourceManager.GetString("AudienceDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Administration.
        /// </summary>
        public static string AudienceDefinitionAdministration {
            get {
                return ResourceManager.GetString("AudienceDefinitionAdministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definitions.
        /// </summary>
        public static string AudienceDefinitions {
            get {
                return ResourceManager.GetString("AudienceDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to audience definitions.
        /// </summary>
        public static string AudienceDefinitionsLowerCase {
            get {
                return ResourceManager.GetString("AudienceDefinitionsLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience definition used by this SQL database definition.
        /// </summary>
        public static string AudienceDefinitionUsedByThisSQLDatabaseDefinition {
            get {
                return ResourceManager.GetString("AudienceDefinitionUsedByThisSQLDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Validation Results.
        /// </summary>
        public static string AudienceDefinitionValidationResults {
            get {
                return ResourceManager.GetString("AudienceDefinitionValidationResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition:.
        /// </summary>
        public static string AudienceDefinitionWithColon {
            get {
                return ResourceManager.GetString("AudienceDefinitionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AudienceDescription.
        /// </summary>
        public static string AudienceDescription {
            get {
                return ResourceManager.GetString("AudienceDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to audience&apos;s description.
        /// </summary>
        public static string AudienceDescriptionLowercase {
            get {
                return ResourceManager.GetString("AudienceDescriptionLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Description.
        /// </summary>
        public static string AudienceDescriptionProperCase {
            get {
                return ResourceManager.GetString("AudienceDescriptionProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Designer.
        /// </summary>
        public static string AudienceDesigner {
            get {
                return ResourceManager.GetString("AudienceDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Designer [Correction].
        /// </summary>
        public static string AudienceDesignerCorrection {
            get {
                return ResourceManager.GetString("AudienceDesignerCorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Failed.
        /// </summary>
        public static string AudienceFailed {
            get {
                return ResourceManager.GetString("AudienceFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience &apos;{0}&apos; has been assigned from parameters.
        /// </summary>
        public static string AudienceHasBeenAssignedWithFormat {
            get {
                return ResourceManager.GetString("AudienceHasBeenAssignedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Insights.
        /// </summary>
        public static string AudienceInsights {
            get {
                return ResourceManager.GetString("AudienceInsights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Instance.
        /// </summary>
        public static string AudienceInstance {
            get {
                return ResourceManager.GetString("AudienceInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Instance Execution Details.
        /// </summary>
        public static string AudienceInstanceExecutionDetails {
            get {
                return ResourceManager.GetString("AudienceInstanceExecutionDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Instance Metadata.
        /// </summary>
        public static string AudienceInstanceMetadata {
            get {
                return ResourceManager.GetString("AudienceInstanceMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Instances.
        /// </summary>
        public static string AudienceInstances {
            get {
                return ResourceManager.GetString("AudienceInstances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Instances Log Exported Successfully.
        /// </summary>
        public static string AudienceInstancesLogExportedSuccessfully {
            get {
                return ResourceManager.GetString("AudienceInstancesLogExportedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Instance Viewer.
        /// </summary>
        public static string AudienceInstanceViewer {
            get {
                return ResourceManager.GetString("AudienceInstanceViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition is not valid, please select an alternative..
        /// </summary>
        public static string AudienceIsNotValid {
            get {
                return ResourceManager.GetString("AudienceIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AudienceMetadata.
        /// </summary>
        public static string AudienceMetadata {
            get {
                return ResourceManager.GetString("AudienceMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AudienceName.
        /// </summary>
        public static string AudienceName {
            get {
                return ResourceManager.GetString("AudienceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to audience&apos;s name.
        /// </summary>
        public static string AudienceNameLowercase {
            get {
                return ResourceManager.GetString("AudienceNameLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Overview.
        /// </summary>
        public static string AudienceOverview {
            get {
                return ResourceManager.GetString("AudienceOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Properties.
        /// </summary>
        public static string AudienceProperties {
            get {
                return ResourceManager.GetString("AudienceProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audiences.
        /// </summary>
        public static string Audiences {
            get {
                return ResourceManager.GetString("Audiences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience &apos;{0}&apos; has been saved as &apos;{1}&apos; in &apos;{2}&apos;.
        /// </summary>
        public static string AudienceSavedWithFormat {
            get {
                return ResourceManager.GetString("AudienceSavedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact.
        /// </summary>
        public static string AudienceSegmentContact {
            get {
                return ResourceManager.GetString("AudienceSegmentContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Rule.
        /// </summary>
        public static string AudienceSegmentContactRule {
            get {
                return ResourceManager.GetString("AudienceSegmentContactRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Segment Names.
        /// </summary>
        public static string AudienceSegmentNames {
            get {
                return ResourceManager.GetString("AudienceSegmentNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Segment Names.
        /// </summary>
        public static string AudienceSegmentNamesTitle {
            get {
                return ResourceManager.GetString("AudienceSegmentNamesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Snapshot.
        /// </summary>
        public static string AudienceSnapshot {
            get {
                return ResourceManager.GetString("AudienceSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Snapshot &apos;{0}&apos; has been triggered to run..
        /// </summary>
        public static string AudienceSnapshotHasBeenTriggeredToRunWithFormat {
            get {
                return ResourceManager.GetString("AudienceSnapshotHasBeenTriggeredToRunWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Snapshots.
        /// </summary>
        public static string AudienceSnapshots {
            get {
                return ResourceManager.GetString("AudienceSnapshots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Snapshots Admin Page.
        /// </summary>
        public static string AudienceSnapshotsAdminPage {
            get {
                return ResourceManager.GetString("AudienceSnapshotsAdminPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience snapshots are in process of being saved..
        /// </summary>
        public static string AudienceSnapshotsAreInProcessOfBeingSaved {
            get {
                return ResourceManager.GetString("AudienceSnapshotsAreInProcessOfBeingSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience snapshot &apos;{0}&apos; has been saved as &apos;{1}&apos; in &apos;{2}&apos;.
        /// </summary>
        public static string AudienceSnapshotSavedWithFormat {
            get {
                return ResourceManager.GetString("AudienceSnapshotSavedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Snapshots Saved Successfully.
        /// </summary>
        public static string AudienceSnapshotsSavedSuccessfully {
            get {
                return ResourceManager.GetString("AudienceSnapshotsSavedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Snapshots Validation.
        /// </summary>
        public static string AudienceSnapshotsValidation {
            get {
                return ResourceManager.GetString("AudienceSnapshotsValidation", resourceCulture);
            }
        }
    }
}
