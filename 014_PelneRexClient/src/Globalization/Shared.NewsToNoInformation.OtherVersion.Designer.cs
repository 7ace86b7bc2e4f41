namespace PelneRex.Client.Globalization {
    public partial class Shared {
    
        /// <summary>
        ///   Looks up a localized string similar to News Headlines Only a Click Away.
        /// </summary>
        public static string NewsHeadlinesOnlyAClickAway {
            get {
                return ResourceManager.GetString("NewsHeadlinesOnlyAClickAway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for N_e_w__S_M_S__template..
        /// </summary>
        public static string NewSmsTemplate {
            get {
                return ResourceManager.GetString("NewSmsTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_S_Q_L__database_definition.
        /// </summary>
        public static string NewSQLDatabaseDefinition {
            get {
                return ResourceManager.GetString("NewSQLDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for News_Reader.
        /// </summary>
        public static string NewsReader {
            get {
                return ResourceManager.GetString("NewsReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for News_Reader__Widget.
        /// </summary>
        public static string NewsReaderWidget {
            get {
                return ResourceManager.GetString("NewsReaderWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_S_S_R_S__report.
        /// </summary>
        public static string NewSsrsReport {
            get {
                return ResourceManager.GetString("NewSsrsReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__state_criterion.
        /// </summary>
        public static string NewStateCriterion {
            get {
                return ResourceManager.GetString("NewStateCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__state_flow.
        /// </summary>
        public static string NewStateFlow {
            get {
                return ResourceManager.GetString("NewStateFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__string_value.
        /// </summary>
        public static string NewStringValue {
            get {
                return ResourceManager.GetString("NewStringValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__subscription_group_{0}.
        /// </summary>
        public static string NewSubscriptionGroupWithFormat {
            get {
                return ResourceManager.GetString("NewSubscriptionGroupWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for new_summary_group.
        /// </summary>
        public static string NewSummaryGroup {
            get {
                return ResourceManager.GetString("NewSummaryGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__suppression.
        /// </summary>
        public static string NewSuppression {
            get {
                return ResourceManager.GetString("NewSuppression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__switch.
        /// </summary>
        public static string NewSwitch {
            get {
                return ResourceManager.GetString("NewSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__table.
        /// </summary>
        public static string NewTable {
            get {
                return ResourceManager.GetString("NewTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__table__asset.
        /// </summary>
        public static string NewTableAsset {
            get {
                return ResourceManager.GetString("NewTableAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_{0}.
        /// </summary>
        public static string NewTag {
            get {
                return ResourceManager.GetString("NewTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__text__asset.
        /// </summary>
        public static string NewTextAsset {
            get {
                return ResourceManager.GetString("NewTextAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_Updates_To_Your_Client_Are_Available.
        /// </summary>
        public static string NewUpdatesToYourClientAreAvailable {
            get {
                return ResourceManager.GetString("NewUpdatesToYourClientAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__user.
        /// </summary>
        public static string NewUser {
            get {
                return ResourceManager.GetString("NewUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_user_created_successfully.
        /// </summary>
        public static string NewUserCreatedSuccessfully {
            get {
                return ResourceManager.GetString("NewUserCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_user_created_successfully_with_following_warnings:__{0}.
        /// </summary>
        public static string NewUserCreatedSuccessfullyWithFollowingWarningsWithFormat {
            get {
                return ResourceManager.GetString("NewUserCreatedSuccessfullyWithFollowingWarningsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__user__group.
        /// </summary>
        public static string NewUserGroup {
            get {
                return ResourceManager.GetString("NewUserGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_User_Group_Created_Successfully.
        /// </summary>
        public static string NewUserGroupCreatedSuccessfully {
            get {
                return ResourceManager.GetString("NewUserGroupCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__value.
        /// </summary>
        public static string NewValue {
            get {
                return ResourceManager.GetString("NewValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for new_value.
        /// </summary>
        public static string NewValueLowerCase {
            get {
                return ResourceManager.GetString("NewValueLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_web_form.
        /// </summary>
        public static string NewWebForm {
            get {
                return ResourceManager.GetString("NewWebForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__web_link.
        /// </summary>
        public static string NewWebLink {
            get {
                return ResourceManager.GetString("NewWebLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__web__publish__site.
        /// </summary>
        public static string NewWebPublishSite {
            get {
                return ResourceManager.GetString("NewWebPublishSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__web__template.
        /// </summary>
        public static string NewWebTemplate {
            get {
                return ResourceManager.GetString("NewWebTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__wiki__page.
        /// </summary>
        public static string NewWikiPage {
            get {
                return ResourceManager.GetString("NewWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__{0}..
        /// </summary>
        public static string NewWithFormat {
            get {
                return ResourceManager.GetString("NewWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New_workflow_instance_each_time_trigger_fires.
        /// </summary>
        public static string NewWorkflowInstanceEachTimeTriggerFires {
            get {
                return ResourceManager.GetString("NewWorkflowInstanceEachTimeTriggerFires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for New__workspace.
        /// </summary>
        public static string NewWorkspace {
            get {
                return ResourceManager.GetString("NewWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next.
        /// </summary>
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Check_Date.
        /// </summary>
        public static string NextCheckDate {
            get {
                return ResourceManager.GetString("NextCheckDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Due_To_Execute_At_{0}.
        /// </summary>
        public static string NextDueToExecuteAtFormat {
            get {
                return ResourceManager.GetString("NextDueToExecuteAtFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Error.
        /// </summary>
        public static string NextError {
            get {
                return ResourceManager.GetString("NextError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Evaluation:.
        /// </summary>
        public static string NextEvaluationWithColon {
            get {
                return ResourceManager.GetString("NextEvaluationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Fire.
        /// </summary>
        public static string NextFire {
            get {
                return ResourceManager.GetString("NextFire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Month.
        /// </summary>
        public static string NextMonth {
            get {
                return ResourceManager.GetString("NextMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Month_{0}.
        /// </summary>
        public static string NextMonthWithFormat {
            get {
                return ResourceManager.GetString("NextMonthWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_page.
        /// </summary>
        public static string NextPage {
            get {
                return ResourceManager.GetString("NextPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_planned_trigger_fire_times_up_to:.
        /// </summary>
        public static string NextPlannedTriggerFireTimesUpToWithColon {
            get {
                return ResourceManager.GetString("NextPlannedTriggerFireTimesUpToWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Quarter.
        /// </summary>
        public static string NextQuarter {
            get {
                return ResourceManager.GetString("NextQuarter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Quarter_Q{0}.
        /// </summary>
        public static string NextQuarterQWithFormat {
            get {
                return ResourceManager.GetString("NextQuarterQWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Scheduled_Check.
        /// </summary>
        public static string NextScheduledCheck {
            get {
                return ResourceManager.GetString("NextScheduledCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_time_trigger_is_scheduled_to_fire.
        /// </summary>
        public static string NextTimeTriggerIsScheduledToFire {
            get {
                return ResourceManager.GetString("NextTimeTriggerIsScheduledToFire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Year.
        /// </summary>
        public static string NextYear {
            get {
                return ResourceManager.GetString("NextYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Next_Year_{0}.
        /// </summary>
        public static string NextYearWithFormat {
            get {
                return ResourceManager.GetString("NextYearWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No.
        /// </summary>
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the formatted resource string for No_access.
        /// </summary>
        public static string NoAccess {
            get {
                return ResourceManager.GetString("NoAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_actions_can_be_undertaken_on_the_selected_items.
        /// </summary>
        public static string NoActionsCanBeUndertakenOnTheSelectedItems {
            get {
                return ResourceManager.GetString("NoActionsCanBeUndertakenOnTheSelectedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_activity.
        /// </summary>
        public static string NoActivity {
            get {
                return ResourceManager.GetString("NoActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_activity_channel_is_associated_with_this_option.
        /// </summary>
        public static string NoActivitychannelIsAssociatedWithThisOption {
            get {
                return ResourceManager.GetString("NoActivitychannelIsAssociatedWithThisOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_activity_selected.
        /// </summary>
        public static string NoActivitySelected {
            get {
                return ResourceManager.GetString("NoActivitySelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_adapters_are_currently_configured.
        /// </summary>
        public static string NoAdaptersAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoAdaptersAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_adapters_available.
        /// </summary>
        public static string NoAdaptersAvailable {
            get {
                return ResourceManager.GetString("NoAdaptersAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_adapters_that_support_web_tracking_are_available.
        /// </summary>
        public static string NoAdaptersThatSupportWebTrackingAreAvailable {
            get {
                return ResourceManager.GetString("NoAdaptersThatSupportWebTrackingAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_added_modified_dashboard_parts_were_saved_due_to_errors_..
        /// </summary>
        public static string NoAddedmodifiedDashboardPartsWereSavedDueToErrors {
            get {
                return ResourceManager.GetString("NoAddedmodifiedDashboardPartsWereSavedDueToErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_added_modified_working_items_were_saved_due_to_errors_..
        /// </summary>
        public static string NoAddedmodifiedWorkingItemsWereSavedDueToErrors {
            get {
                return ResourceManager.GetString("NoAddedmodifiedWorkingItemsWereSavedDueToErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_additional_data_warehouse_connections_have_been_defined..
        /// </summary>
        public static string NoAdditionalDataWarehouseConnectionsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoAdditionalDataWarehouseConnectionsHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_additional_goals_have_been_defined.
        /// </summary>
        public static string NoAdditionalGoalsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoAdditionalGoalsHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_additional_keywords_have_been_configured.
        /// </summary>
        public static string NoAdditionalKeywordsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoAdditionalKeywordsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_approval_has_been_requested.
        /// </summary>
        public static string NoApprovalHasBeenRequested {
            get {
                return ResourceManager.GetString("NoApprovalHasBeenRequested", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_approved_version_of_{0}_could_be_found.
        /// </summary>
        public static string NoApprovedVersionOfCouldBeFoundWithFormat {
            get {
                return ResourceManager.GetString("NoApprovedVersionOfCouldBeFoundWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_attachments.
        /// </summary>
        public static string NoAttachments {
            get {
                return ResourceManager.GetString("NoAttachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_attribute_configured.
        /// </summary>
        public static string NoAttributeConfigured {
            get {
                return ResourceManager.GetString("NoAttributeConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_attributes_available.
        /// </summary>
        public static string NoAttributesAvailable {
            get {
                return ResourceManager.GetString("NoAttributesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_attribute_selected.
        /// </summary>
        public static string NoAttributeSelected {
            get {
                return ResourceManager.GetString("NoAttributeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_attributes_have_been_added_to_this_export_template.
        /// </summary>
        public static string NoAttributesHaveBeenAddedToThisExportTemplate {
            get {
                return ResourceManager.GetString("NoAttributesHaveBeenAddedToThisExportTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_attribute_specified.
        /// </summary>
        public static string NoAttributeSpecified {
            get {
                return ResourceManager.GetString("NoAttributeSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_Audience_Data_Available.
        /// </summary>
        public static string NoAudienceDataAvailable {
            get {
                return ResourceManager.GetString("NoAudienceDataAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_audience_definitions_are_currently_configured..
        /// </summary>
        public static string NoAudienceDefinitionsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoAudienceDefinitionsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_audience_has_been_chosen..
        /// </summary>
        public static string NoAudienceHasBeenChosen {
            get {
                return ResourceManager.GetString("NoAudienceHasBeenChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_Audience_Instances_Available.
        /// </summary>
        public static string NoAudienceInstancesAvailable {
            get {
                return ResourceManager.GetString("NoAudienceInstancesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_audiences_have_been_chosen__drop_one_here_or_click_add_button.
        /// </summary>
        public static string NoAudiencesHaveBeenChosenDropOneHereOrClickAddButton {
            get {
                return ResourceManager.GetString("NoAudiencesHaveBeenChosenDropOneHereOrClickAddButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_audience_snapshots_are_currently_configured..
        /// </summary>
        public static string NoAudienceSnapshotsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoAudienceSnapshotsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_audit_log_messages_found.
        /// </summary>
        public static string NoAuditLogMessagesFound {
            get {
                return ResourceManager.GetString("NoAuditLogMessagesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_bands_have_been_configured.
        /// </summary>
        public static string NoBandsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoBandsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_cached_attribute_lists_are_currently_configured..
        /// </summary>
        public static string NoCachedAttributeListsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoCachedAttributeListsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_cascade_definitions_configured.
        /// </summary>
        public static string NoCascadeDefinitionsConfigured {
            get {
                return ResourceManager.GetString("NoCascadeDefinitionsConfigured", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the formatted resource string for No_cascade_rule_definitions_are_currently_configured..
        /// </summary>
        public static string NoCascadeRuleDefinitionsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoCascadeRuleDefinitionsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_cell_currently_selected.
        /// </summary>
        public static string NoCellCurrentlySelected {
            get {
                return ResourceManager.GetString("NoCellCurrentlySelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_cells_have_been_added_.
        /// </summary>
        public static string NoCellsHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoCellsHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_changes_have_been_made.
        /// </summary>
        public static string NoChangesHaveBeenMade {
            get {
                return ResourceManager.GetString("NoChangesHaveBeenMade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channel_chosen.
        /// </summary>
        public static string NoChannelChosen {
            get {
                return ResourceManager.GetString("NoChannelChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channel_has_been_configured.
        /// </summary>
        public static string NoChannelHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoChannelHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channel_has_been_specified.
        /// </summary>
        public static string NoChannelHasBeenSpecified {
            get {
                return ResourceManager.GetString("NoChannelHasBeenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channels_are_available_for_this_offer.
        /// </summary>
        public static string NoChannelsAreAvailableForThisOffer {
            get {
                return ResourceManager.GetString("NoChannelsAreAvailableForThisOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channels_are_configured.
        /// </summary>
        public static string NoChannelsAreConfigured {
            get {
                return ResourceManager.GetString("NoChannelsAreConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channels_are_currently_configured.
        /// </summary>
        public static string NoChannelsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoChannelsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channels_configured.
        /// </summary>
        public static string NoChannelsConfigured {
            get {
                return ResourceManager.GetString("NoChannelsConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channel_selected.
        /// </summary>
        public static string NoChannelSelected {
            get {
                return ResourceManager.GetString("NoChannelSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_channels_have_been_configured.
        /// </summary>
        public static string NoChannelsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoChannelsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_chart_results_are_available_for_the_selected_item.
        /// </summary>
        public static string NoChartResultsAreAvailableForTheSelectedItem {
            get {
                return ResourceManager.GetString("NoChartResultsAreAvailableForTheSelectedItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_clauses_with_parenthesis.
        /// </summary>
        public static string NoClausesWithParenthesis {
            get {
                return ResourceManager.GetString("NoClausesWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_columns_have_been_selected_to_add_as_attributes.
        /// </summary>
        public static string NoColumnsHaveBeenSelectedToAddAsAttributes {
            get {
                return ResourceManager.GetString("NoColumnsHaveBeenSelectedToAddAsAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_constraints_have_been_defined.
        /// </summary>
        public static string NoConstraintsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoConstraintsHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_contact_rule_has_been_selected.
        /// </summary>
        public static string NoContactRuleHasBeenSelected {
            get {
                return ResourceManager.GetString("NoContactRuleHasBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_contacts_were_pasted_from_clipboard.
        /// </summary>
        public static string NoContactsWerePastedFromClipboard {
            get {
                return ResourceManager.GetString("NoContactsWerePastedFromClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_content_has_been_published_on_web_server.
        /// </summary>
        public static string NoContentHasBeenPublishedOnWebServer {
            get {
                return ResourceManager.GetString("NoContentHasBeenPublishedOnWebServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_contexts_have_been_defined.
        /// </summary>
        public static string NoContextsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoContextsHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_context_specified.
        /// </summary>
        public static string NoContextSpecified {
            get {
                return ResourceManager.GetString("NoContextSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_count.
        /// </summary>
        public static string NoCount {
            get {
                return ResourceManager.GetString("NoCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_counts_have_been_generated.
        /// </summary>
        public static string NoCountsHaveBeenGenerated {
            get {
                return ResourceManager.GetString("NoCountsHaveBeenGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_customer_views_have_been_configured.
        /// </summary>
        public static string NoCustomerViewsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoCustomerViewsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_customer_views_have_been_configured..
        /// </summary>
        public static string NoCustomerViewsHaveBeenConfiguredSentenceCase {
            get {
                return ResourceManager.GetString("NoCustomerViewsHaveBeenConfiguredSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_custom_state_flow_is_currently_associated_with_this_channel.
        /// </summary>
        public static string NoCustomStateFlowIsCurrentlyAssociatedWithThisChannel {
            get {
                return ResourceManager.GetString("NoCustomStateFlowIsCurrentlyAssociatedWithThisChannel", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the formatted resource string for No_dashboard_configured__please_contact_your_system_configurer..
        /// </summary>
        public static string NoDashboardConfiguredPleaseContactYourSystemConfigurer {
            get {
                return ResourceManager.GetString("NoDashboardConfiguredPleaseContactYourSystemConfigurer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_available.
        /// </summary>
        public static string NoDataAvailable {
            get {
                return ResourceManager.GetString("NoDataAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for no_data_available.
        /// </summary>
        public static string NoDataAvailableProperCase {
            get {
                return ResourceManager.GetString("NoDataAvailableProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_available_to_copy_to_clipboard.
        /// </summary>
        public static string NoDataAvailableToCopyToClipboard {
            get {
                return ResourceManager.GetString("NoDataAvailableToCopyToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for (no_data_available).
        /// </summary>
        public static string noDataAvailableWithBrackets {
            get {
                return ResourceManager.GetString("noDataAvailableWithBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_database_definitions_have_been_configured.
        /// </summary>
        public static string NoDatabaseDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoDatabaseDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_database_keys_are_currently_configured.
        /// </summary>
        public static string NoDatabaseKeysAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoDatabaseKeysAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_extract_channel_chosen.
        /// </summary>
        public static string NoDataExtractChannelChosen {
            get {
                return ResourceManager.GetString("NoDataExtractChannelChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_input_.
        /// </summary>
        public static string NoDataInput {
            get {
                return ResourceManager.GetString("NoDataInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_process_projects_are_currently_configured.
        /// </summary>
        public static string NoDataProcessProjectsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoDataProcessProjectsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_process_projects_configured.
        /// </summary>
        public static string NoDataProcessProjectsConfigured {
            get {
                return ResourceManager.GetString("NoDataProcessProjectsConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_process_project_selected.
        /// </summary>
        public static string NoDataProcessProjectSelected {
            get {
                return ResourceManager.GetString("NoDataProcessProjectSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_process_projects_have_been_defined.
        /// </summary>
        public static string NoDataProcessProjectsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoDataProcessProjectsHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_to_display.
        /// </summary>
        public static string NoDataToDisplay {
            get {
                return ResourceManager.GetString("NoDataToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_to_export.
        /// </summary>
        public static string NoDataToExport {
            get {
                return ResourceManager.GetString("NoDataToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_date_range_has_been_specified.
        /// </summary>
        public static string NoDateRangeHasBeenSpecified {
            get {
                return ResourceManager.GetString("NoDateRangeHasBeenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Node.
        /// </summary>
        public static string Node {
            get {
                return ResourceManager.GetString("Node", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Node{0}_Serial_Number.
        /// </summary>
        public static string Node0SerialNumberWithFormat {
            get {
                return ResourceManager.GetString("Node0SerialNumberWithFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the formatted resource string for No_decision_criteria_have_been_added.
        /// </summary>
        public static string NoDecisionCriteriaHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoDecisionCriteriaHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_decision_rule_chosen.
        /// </summary>
        public static string NoDecisionRuleChosen {
            get {
                return ResourceManager.GetString("NoDecisionRuleChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_default_content_available_for_selected_asset.
        /// </summary>
        public static string NoDefaultContentAvailableForSelectedAsset {
            get {
                return ResourceManager.GetString("NoDefaultContentAvailableForSelectedAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_default_content_to_display.
        /// </summary>
        public static string NoDefaultContentToDisplay {
            get {
                return ResourceManager.GetString("NoDefaultContentToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_default_FTP_location_has_been_configured.
        /// </summary>
        public static string NoDefaultFtpLocationHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoDefaultFtpLocationHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_default_page_has_been_configured.
        /// </summary>
        public static string NoDefaultPageHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoDefaultPageHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_default_wiki_page_has_been_set.
        /// </summary>
        public static string NoDefaultWikiPageHasBeenSet {
            get {
                return ResourceManager.GetString("NoDefaultWikiPageHasBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Node_filters.
        /// </summary>
        public static string NodeFilters {
            get {
                return ResourceManager.GetString("NodeFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Node_filters:.
        /// </summary>
        public static string NodeFiltersWithColon {
            get {
                return ResourceManager.GetString("NodeFiltersWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_definition_chosen.
        /// </summary>
        public static string NoDefinitionChosen {
            get {
                return ResourceManager.GetString("NoDefinitionChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_definition_has_been_selected.
        /// </summary>
        public static string NoDefinitionHasBeenSelected {
            get {
                return ResourceManager.GetString("NoDefinitionHasBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_delivery_methods_have_been_chosen.
        /// </summary>
        public static string NoDeliveryMethodsHaveBeenChosen {
            get {
                return ResourceManager.GetString("NoDeliveryMethodsHaveBeenChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Node_manager_port_number:.
        /// </summary>
        public static string NodeManagerPortNumberWithColon {
            get {
                return ResourceManager.GetString("NodeManagerPortNumberWithColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the formatted resource string for Node_manager_port:.
        /// </summary>
        public static string NodeManagerPortWithColon {
            get {
                return ResourceManager.GetString("NodeManagerPortWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Node_manager_server:.
        /// </summary>
        public static string NodeManagerServerWithColon {
            get {
                return ResourceManager.GetString("NodeManagerServerWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for Node_parameters.
        /// </summary>
        public static string NodeParameters {
            get {
                return ResourceManager.GetString("NodeParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_description_has_been_provided.
        /// </summary>
        public static string NoDescriptionHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDescriptionHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_details_to_display.
        /// </summary>
        public static string NoDetailsToDisplay {
            get {
                return ResourceManager.GetString("NoDetailsToDisplay", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the formatted resource string for No_digital_assets_were_saved_due_to_errors..
        /// </summary>
        public static string NoDigitalAssetsWereSavedDueToErrors {
            get {
                return ResourceManager.GetString("NoDigitalAssetsWereSavedDueToErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_dimensions_have_been_added.
        /// </summary>
        public static string NoDimensionsHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoDimensionsHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_display_text_for_link_has_been_provided.
        /// </summary>
        public static string NoDisplayTextForLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDisplayTextForLinkHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_document_database_definitions_have_been_configured.
        /// </summary>
        public static string NoDocumentDatabaseDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoDocumentDatabaseDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_document_databases_are_available.
        /// </summary>
        public static string NoDocumentDatabasesAreAvailable {
            get {
                return ResourceManager.GetString("NoDocumentDatabasesAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_editor_is_available.
        /// </summary>
        public static string NoEditorIsAvailable {
            get {
                return ResourceManager.GetString("NoEditorIsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_element_selected.
        /// </summary>
        public static string NoElementSelected {
            get {
                return ResourceManager.GetString("NoElementSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_email_results_have_been_generated_for_this_offer.
        /// </summary>
        public static string NoEmailResultsHaveBeenGeneratedForThisOffer {
            get {
                return ResourceManager.GetString("NoEmailResultsHaveBeenGeneratedForThisOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_email_results_have_been_selected.
        /// </summary>
        public static string NoEmailResultsHaveBeenSelected {
            get {
                return ResourceManager.GetString("NoEmailResultsHaveBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_engagement_activities.
        /// </summary>
        public static string NoEngagementActivities {
            get {
                return ResourceManager.GetString("NoEngagementActivities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_engagement_group_is_being_shown.
        /// </summary>
        public static string NoEngagementGroupIsBeingShown {
            get {
                return ResourceManager.GetString("NoEngagementGroupIsBeingShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_engagement_groups_are_being_excluded.
        /// </summary>
        public static string NoEngagementGroupsAreBeingExcluded {
            get {
                return ResourceManager.GetString("NoEngagementGroupsAreBeingExcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_engagement_groups_have_been_chosen.
        /// </summary>
        public static string NoEngagementGroupsHaveBeenChosen {
            get {
                return ResourceManager.GetString("NoEngagementGroupsHaveBeenChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_engagement_whiteboard_is_being_shown.
        /// </summary>
        public static string NoEngagementWhiteboardIsBeingShown {
            get {
                return ResourceManager.GetString("NoEngagementWhiteboardIsBeingShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_error_details_were_supplied.
        /// </summary>
        public static string NoErrorDetailsWereSupplied {
            get {
                return ResourceManager.GetString("NoErrorDetailsWereSupplied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_events_to_show.
        /// </summary>
        public static string NoEventsToShow {
            get {
                return ResourceManager.GetString("NoEventsToShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_execution_services_were_found.
        /// </summary>
        public static string NoExecutionServicesWereFound {
            get {
                return ResourceManager.GetString("NoExecutionServicesWereFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_explicit_links_to_organization_have_been_specified.
        /// </summary>
        public static string NoExplicitLinksToOrganizationHaveBeenSpecified {
            get {
                return ResourceManager.GetString("NoExplicitLinksToOrganizationHaveBeenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_export_template_chosen.
        /// </summary>
        public static string NoExportTemplateChosen {
            get {
                return ResourceManager.GetString("NoExportTemplateChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_export_template_has_been_specified.
        /// </summary>
        public static string NoExportTemplateHasBeenSpecified {
            get {
                return ResourceManager.GetString("NoExportTemplateHasBeenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_file.
        /// </summary>
        public static string NoFile {
            get {
                return ResourceManager.GetString("NoFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_have_been_attached_to_this_message.
        /// </summary>
        public static string NoFilesHaveBeenAttachedToThisMessageSentenceCase {
            get {
                return ResourceManager.GetString("NoFilesHaveBeenAttachedToThisMessageSentenceCase", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the formatted resource string for No_files_match_current_search_options.
        /// </summary>
        public static string NoFilesMatchCurrentSearchOptions {
            get {
                return ResourceManager.GetString("NoFilesMatchCurrentSearchOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_or_folders_are_selected_so_nothing_was_copied_to_clipboard.
        /// </summary>
        public static string NoFilesOrFoldersAreSelectedSoNothingWasCopiedToClipboard {
            get {
                return ResourceManager.GetString("NoFilesOrFoldersAreSelectedSoNothingWasCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_or_folders_were_copied.
        /// </summary>
        public static string NoFilesOrFoldersWereCopied {
            get {
                return ResourceManager.GetString("NoFilesOrFoldersWereCopied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_or_folders_were_moved.
        /// </summary>
        public static string NoFilesOrFoldersWereMoved {
            get {
                return ResourceManager.GetString("NoFilesOrFoldersWereMoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_restored_as_they_are_all_no_longer_deleted.
        /// </summary>
        public static string NoFilesRestoredAsTheyAreAllNoLongerDeleted {
            get {
                return ResourceManager.GetString("NoFilesRestoredAsTheyAreAllNoLongerDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_to_display.
        /// </summary>
        public static string NoFilesToDisplay {
            get {
                return ResourceManager.GetString("NoFilesToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_were_copied.
        /// </summary>
        public static string NoFilesWereCopied {
            get {
                return ResourceManager.GetString("NoFilesWereCopied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_were_restored.
        /// </summary>
        public static string NoFilesWereRestored {
            get {
                return ResourceManager.GetString("NoFilesWereRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_files_were_restored__there_were_{0}_errors_and_{1}_file_s_are_no_longer_deleted.
        /// </summary>
        public static string NoFilesWereRestoredThereWere0ErrorSAnd1FileSAreNoLongerDeletedWithFormat {
            get {
                return ResourceManager.GetString("NoFilesWereRestoredThereWere0ErrorSAnd1FileSAreNoLongerDeletedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_filter_for_outbound_communication_defined.
        /// </summary>
        public static string NoFilterForOutboundCommunicationDefined {
            get {
                return ResourceManager.GetString("NoFilterForOutboundCommunicationDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_filters_have_been_added.
        /// </summary>
        public static string NoFiltersHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoFiltersHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_folder_has_been_chosen_to_display_security.
        /// </summary>
        public static string NoFolderHasBeenChosenToDisplaySecurity {
            get {
                return ResourceManager.GetString("NoFolderHasBeenChosenToDisplaySecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_forecast_is_currently_being_shown.
        /// </summary>
        public static string NoForecastIsCurrentlyBeingShown {
            get {
                return ResourceManager.GetString("NoForecastIsCurrentlyBeingShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_FTP_locations_are_currently_configured.
        /// </summary>
        public static string NoFtpLocationsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoFtpLocationsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_fulfillment_option_has_been_linked_to_this_channel.
        /// </summary>
        public static string NoFulfillmentOptionHasBeenLinkedToThisChannel {
            get {
                return ResourceManager.GetString("NoFulfillmentOptionHasBeenLinkedToThisChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_fulfillment_option_has_been_linked_to_this_channel, with message.
        /// </summary>
        public static string NoFulfillmentOptionHasBeenLinkedToThisChannelWithMessage {
            get {
                return ResourceManager.GetString("NoFulfillmentOptionHasBeenLinkedToThisChannelWithMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_fulfillment_options.
        /// </summary>
        public static string NoFulfillmentOptions {
            get {
                return ResourceManager.GetString("NoFulfillmentOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_fulfillment_options_available.
        /// </summary>
        public static string NoFulfillmentOptionsAvailable {
            get {
                return ResourceManager.GetString("NoFulfillmentOptionsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_global_widgets_dashboard_part_is_currently_linked_to_audience_definitions.
        /// </summary>
        public static string NoGlobalWidgetsDashboardPartIsCurrentlyLinkedToAudienceDefinitions {
            get {
                return ResourceManager.GetString("NoGlobalWidgetsDashboardPartIsCurrentlyLinkedToAudienceDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_global_widgets_dashboard_part_is_currently_linked_to_resolution_levels.
        /// </summary>
        public static string NoGlobalWidgetsDashboardPartIsCurrentlyLinkedToResolutionLevels {
            get {
                return ResourceManager.GetString("NoGlobalWidgetsDashboardPartIsCurrentlyLinkedToResolutionLevels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_group_level_contact_rules_defined.
        /// </summary>
        public static string NoGroupLevelContactRulesDefined {
            get {
                return ResourceManager.GetString("NoGroupLevelContactRulesDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_helper_text_was_generated_for_this_listener.
        /// </summary>
        public static string NoHelperTextWasGeneratedForThisListener {
            get {
                return ResourceManager.GetString("NoHelperTextWasGeneratedForThisListener", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_hierarchies_have_been_configured.
        /// </summary>
        public static string NoHierarchiesHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoHierarchiesHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_higher_limit.
        /// </summary>
        public static string NoHigherLimit {
            get {
                return ResourceManager.GetString("NoHigherLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_HTML_templates_are_available.
        /// </summary>
        public static string NoHTMLTemplatesAreAvailable {
            get {
                return ResourceManager.GetString("NoHTMLTemplatesAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_image.
        /// </summary>
        public static string NoImage {
            get {
                return ResourceManager.GetString("NoImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_information_to_display.
        /// </summary>
        public static string NoInformationToDisplay {
            get {
                return ResourceManager.GetString("NoInformationToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_information_to_display_as_no_results_available_to_make_a_decision.
        /// </summary>
        public static string NoInformationToDisplayAsNoResultsAvailableToMakeADecision {
            get {
                return ResourceManager.GetString("NoInformationToDisplayAsNoResultsAvailableToMakeADecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_information_to_display_as_run_in_test_mode.
        /// </summary>
        public static string NoInformationToDisplayAsRunInTestMode {
            get {
                return ResourceManager.GetString("NoInformationToDisplayAsRunInTestMode", resourceCulture);
            }
        }
    }
}
