namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Manage the list of suppression tables.
        /// </summary>
        public static string ManageTheListOfSuppressionTables {
            get {
                return ResourceManager.GetString("ManageTheListOfSuppressionTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage User.
        /// </summary>
        public static string ManageUser {
            get {
                return ResourceManager.GetString("ManageUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage User Group.
        /// </summary>
        public static string ManageUserGroup {
            get {
                return ResourceManager.GetString("ManageUserGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage User Profile.
        /// </summary>
        public static string ManageUserProfile {
            get {
                return ResourceManager.GetString("ManageUserProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage values.
        /// </summary>
        public static string ManageValuesWithEllipsis {
            get {
                return ResourceManager.GetString("ManageValuesWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage and view client and cluster execution rules.
        /// </summary>
        public static string ManageViewClientAndClusterExecutionRules {
            get {
                return ResourceManager.GetString("ManageViewClientAndClusterExecutionRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage and view cluster execution rules.
        /// </summary>
        public static string ManageViewClusterExecutionRules {
            get {
                return ResourceManager.GetString("ManageViewClusterExecutionRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage and view enabled status at client/cluster level..
        /// </summary>
        public static string ManageViewEnabledStatusAtClientCluster {
            get {
                return ResourceManager.GetString("ManageViewEnabledStatusAtClientCluster", resourceCulture);
            }
        }
        
        public static string ManageWiki {
            get {
                return ResourceManager.GetString("ManageWiki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual.
        /// </summary>
        public static string Manual {
            get {
                return ResourceManager.GetString("Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manually fix root folder that is accessible via this provider.
        /// </summary>
        public static string ManuallyFixRootFolderThatIsAccessibleViaThisProvider {
            get {
                return ResourceManager.GetString("ManuallyFixRootFolderThatIsAccessibleViaThisProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manually fix the root folder that is accessible via this provider and used for the NORTALIA file system. The provider cannot function otherwise.
        /// </summary>
        public static string ManuallyFixTheRootFolderThatIsAccessibleViaThisProviderAndUsedForTheNORTALIAFileSystem {
            get {
                return ResourceManager.GetString("ManuallyFixTheRootFolderThatIsAccessibleViaThisProviderAndUsedForTheNORTALIAFileSyst" +
                        "em", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manually initiates contact with outbound filter targets..
        /// </summary>
        public static string ManuallyInitiatesContactWithOutboundFilterTargets {
            get {
                return ResourceManager.GetString("ManuallyInitiatesContactWithOutboundFilterTargets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manually set root folder:.
        /// </summary>
        public static string ManuallySetRootFolderWithColon {
            get {
                return ResourceManager.GetString("ManuallySetRootFolderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map API key:.
        /// </summary>
        public static string MapAPIKeyWithColon {
            get {
                return ResourceManager.GetString("MapAPIKeyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map column.
        /// </summary>
        public static string MapColumn {
            get {
                return ResourceManager.GetString("MapColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map column:.
        /// </summary>
        public static string MapColumnWithColon {
            get {
                return ResourceManager.GetString("MapColumnWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map item.
        /// </summary>
        public static string MapItem {
            get {
                return ResourceManager.GetString("MapItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map item attribute.
        /// </summary>
        public static string MapItemAttribute {
            get {
                return ResourceManager.GetString("MapItemAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping of Visitor Profile data parameters to keys in the Data Warehouse.
        /// </summary>
        public static string MappingOfVisitorProfileDataParametersToKeysInTheDataWarehouse {
            get {
                return ResourceManager.GetString("MappingOfVisitorProfileDataParametersToKeysInTheDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maps to:.
        /// </summary>
        public static string MapsToWithColon {
            get {
                return ResourceManager.GetString("MapsToWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marine slice.
        /// </summary>
        public static string MarineSlice {
            get {
                return ResourceManager.GetString("MarineSlice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marketing emails will include opt-out information when delivered, Operational will not..
        /// </summary>
        public static string MarketingEmailsWillIncludeOptOutInformationWhenDeliveredOperationalWillNot {
            get {
                return ResourceManager.GetString("MarketingEmailsWillIncludeOptOutInformationWhenDeliveredOperationalWillNot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marketing SMS messages will include opt-out information when delivered, Operational will not..
        /// </summary>
        public static string MarketingSmsMessagesWillIncludeOptOutInformationWhenDeliveredOperationalWillNot {
            get {
                return ResourceManager.GetString("MarketingSmsMessagesWillIncludeOptOutInformationWhenDeliveredOperationalWillNot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Masked edit.
        /// </summary>
        public static string MaskedEdit {
            get {
                return ResourceManager.GetString("MaskedEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master key alternative names:.
        /// </summary>
        public static string MasterKeyAlternativeNamesWithColon {
            get {
                return ResourceManager.GetString("MasterKeyAlternativeNamesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master key:.
        /// </summary>
        public static string MasterKeyWithColon {
            get {
                return ResourceManager.GetString("MasterKeyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Node.
        /// </summary>
        public static string MasterNode {
            get {
                return ResourceManager.GetString("MasterNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Node is not registered..
        /// </summary>
        public static string MasterNodeNotRegistered {
            get {
                return ResourceManager.GetString("MasterNodeNotRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Node is registered..
        /// </summary>
        public static string MasterNodeRegistered {
            get {
                return ResourceManager.GetString("MasterNodeRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The master node role is disabled..
        /// </summary>
        public static string MasterNodeRoleDisabled {
            get {
                return ResourceManager.GetString("MasterNodeRoleDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master node:.
        /// </summary>
        public static string MasterNodeWithColon {
            get {
                return ResourceManager.GetString("MasterNodeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mathematical.
        /// </summary>
        public static string Mathematical {
            get {
                return ResourceManager.GetString("Mathematical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max batch import:.
        /// </summary>
        public static string MaxBatchImportWithColon {
            get {
                return ResourceManager.GetString("MaxBatchImportWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAXIMUM.
        /// </summary>
        public static string MAXIMUMAllCaps {
            get {
                return ResourceManager.GetString("MAXIMUMAllCaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum amount of allowed cells was reached ({0}).
        /// </summary>
        public static string MaximumAmountOfAllowedCellsWasReachedWithFormat {
            get {
                return ResourceManager.GetString("MaximumAmountOfAllowedCellsWasReachedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum amount of values reached.
        /// </summary>
        public static string MaximumAmountOfValuesReached {
            get {
                return ResourceManager.GetString("MaximumAmountOfValuesReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum batch size of records sent to realtime web service for importing into realtime cache..
        /// </summary>
        public static string MaximumBatchSizeOfRecordsSentToRealtimeWebServiceForImportingIntoRealtimeCache {
            get {
                return ResourceManager.GetString("MaximumBatchSizeOfRecordsSentToRealtimeWebServiceForImportingIntoRealtimeCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of execution services.
        /// </summary>
        public static string MaximumNumberOfExecutionServices {
            get {
                return ResourceManager.GetString("MaximumNumberOfExecutionServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of lines shown.
        /// </summary>
        public static string MaximumNumberOfLinesShown {
            get {
                return ResourceManager.GetString("MaximumNumberOfLinesShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of parallel threads to be used for importing data into realtime cache..
        /// </summary>
        public static string MaximumNumberOfParallelThreadsToBeUsedForImportingDataIntoRealtimeCache {
            get {
                return ResourceManager.GetString("MaximumNumberOfParallelThreadsToBeUsedForImportingDataIntoRealtimeCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of recipients sent at a time to Marigold..
        /// </summary>
        public static string MaximumNumberOfRecipientsSentAtATimeToMarigold {
            get {
                return ResourceManager.GetString("MaximumNumberOfRecipientsSentAtATimeToMarigold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of rows:.
        /// </summary>
        public static string MaximumNumberOfRowsWithColon {
            get {
                return ResourceManager.GetString("MaximumNumberOfRowsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Number of Tenants.
        /// </summary>
        public static string MaximumNumberOfTenants {
            get {
                return ResourceManager.GetString("MaximumNumberOfTenants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of users.
        /// </summary>
        public static string MaximumNumberOfUsers {
            get {
                return ResourceManager.GetString("MaximumNumberOfUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum of 3 switches can be compared at same time.
        /// </summary>
        public static string MaximumOfSwitchesCanBeComparedAtSameTime {
            get {
                return ResourceManager.GetString("MaximumOfSwitchesCanBeComparedAtSameTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum point value:.
        /// </summary>
        public static string MaximumPointValue {
            get {
                return ResourceManager.GetString("MaximumPointValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum size:.
        /// </summary>
        public static string MaximumSizeWithColon {
            get {
                return ResourceManager.GetString("MaximumSizeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum target limit:.
        /// </summary>
        public static string MaximumTargetLimitWithColon {
            get {
                return ResourceManager.GetString("MaximumTargetLimitWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum time in minutes between displaying content and registering goal..
        /// </summary>
        public static string MaximumTimeInMinutesBetweenDisplayingContentAndRegisteringGoal {
            get {
                return ResourceManager.GetString("MaximumTimeInMinutesBetweenDisplayingContentAndRegisteringGoal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum volume:.
        /// </summary>
        public static string MaximumVolumeWithColon {
            get {
                return ResourceManager.GetString("MaximumVolumeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum:.
        /// </summary>
        public static string MaximumWithColon {
            get {
                return ResourceManager.GetString("MaximumWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max length:.
        /// </summary>
        public static string MaxLengthWithColon {
            get {
                return ResourceManager.GetString("MaxLengthWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max sample (optional):.
        /// </summary>
        public static string MaxSampleOptionalWithColon {
            get {
                return ResourceManager.GetString("MaxSampleOptionalWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max workload.
        /// </summary>
        public static string MaxWorkload {
            get {
                return ResourceManager.GetString("MaxWorkload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement.
        /// </summary>
        public static string Measurement {
            get {
                return ResourceManager.GetString("Measurement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medium.
        /// </summary>
        public static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member of.
        /// </summary>
        public static string MemberOf {
            get {
                return ResourceManager.GetString("MemberOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member of groups.
        /// </summary>
        public static string MemberOfGroups {
            get {
                return ResourceManager.GetString("MemberOfGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory tools.
        /// </summary>
        public static string MemoryTools {
            get {
                return ResourceManager.GetString("MemoryTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge.
        /// </summary>
        public static string Merge {
            get {
                return ResourceManager.GetString("Merge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge cells.
        /// </summary>
        public static string MergeCells {
            get {
                return ResourceManager.GetString("MergeCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge the selected cells into one cell.
        /// </summary>
        public static string MergeTheSelectedCellsIntoOneCell {
            get {
                return ResourceManager.GetString("MergeTheSelectedCellsIntoOneCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message action:.
        /// </summary>
        public static string MessageActionWithColon {
            get {
                return ResourceManager.GetString("MessageActionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message allocation capping:.
        /// </summary>
        public static string MessageAllocationCappingWithColon {
            get {
                return ResourceManager.GetString("MessageAllocationCappingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message copied to clipboard.
        /// </summary>
        public static string MessageCopiedToClipboard {
            get {
                return ResourceManager.GetString("MessageCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message expiry (days):.
        /// </summary>
        public static string MessageExpiryDaysWithColon {
            get {
                return ResourceManager.GetString("MessageExpiryDaysWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message history.
        /// </summary>
        public static string MessageHistory {
            get {
                return ResourceManager.GetString("MessageHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message History decision criterion.
        /// </summary>
        public static string MessageHistoryDecisionCriterion {
            get {
                return ResourceManager.GetString("MessageHistoryDecisionCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message History refresh interval:.
        /// </summary>
        public static string MessageHistoryRefreshIntervalWithColon {
            get {
                return ResourceManager.GetString("MessageHistoryRefreshIntervalWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message History Rule.
        /// </summary>
        public static string MessageHistoryRule {
            get {
                return ResourceManager.GetString("MessageHistoryRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message impressions.
        /// </summary>
        public static string MessageImpressions {
            get {
                return ResourceManager.GetString("MessageImpressions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message impressions by message slot.
        /// </summary>
        public static string MessageImpressionsByMessageSlot {
            get {
                return ResourceManager.GetString("MessageImpressionsByMessageSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message impressions by message slot over time.
        /// </summary>
        public static string MessageImpressionsByMessageSlotOverTime {
            get {
                return ResourceManager.GetString("MessageImpressionsByMessageSlotOverTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message impressions over time.
        /// </summary>
        public static string MessageImpressionsOverTime {
            get {
                return ResourceManager.GetString("MessageImpressionsOverTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message list.
        /// </summary>
        public static string MessageList {
            get {
                return ResourceManager.GetString("MessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message list designer.
        /// </summary>
        public static string MessageListDesigner {
            get {
                return ResourceManager.GetString("MessageListDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List designer workspace.
        /// </summary>
        public static string MessageListDesignerWorkspace {
            get {
                return ResourceManager.GetString("MessageListDesignerWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List has issues that must be corrected before it can be enabled..
        /// </summary>
        public static string MessageListHasIssuesThatMustBeCorrectedBeforeItCanBeEnabled {
            get {
                return ResourceManager.GetString("MessageListHasIssuesThatMustBeCorrectedBeforeItCanBeEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message list has never been enabled.
        /// </summary>
        public static string MessageListHasNeverBeenEnabled {
            get {
                return ResourceManager.GetString("MessageListHasNeverBeenEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message list is currently.
        /// </summary>
        public static string MessageListIsCurrently {
            get {
                return ResourceManager.GetString("MessageListIsCurrently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message list.
        /// </summary>
        public static string MessageListLowercase {
            get {
                return ResourceManager.GetString("MessageListLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List must be approved.
        /// </summary>
        public static string MessageListMustBeApproved {
            get {
                return ResourceManager.GetString("MessageListMustBeApproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List results for workflow id: {0}.
        /// </summary>
        public static string MessageListResultsForWorkflowIdWithFormat {
            get {
                return ResourceManager.GetString("MessageListResultsForWorkflowIdWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Lists.
        /// </summary>
        public static string MessageLists {
            get {
                return ResourceManager.GetString("MessageLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Lists report.
        /// </summary>
        public static string MessageListsReport {
            get {
                return ResourceManager.GetString("MessageListsReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message list status.
        /// </summary>
        public static string MessageListStatus {
            get {
                return ResourceManager.GetString("MessageListStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message lists:.
        /// </summary>
        public static string MessageListsWithColon {
            get {
                return ResourceManager.GetString("MessageListsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message list tracker.
        /// </summary>
        public static string MessageListTracker {
            get {
                return ResourceManager.GetString("MessageListTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message list validation.
        /// </summary>
        public static string MessageListValidation {
            get {
                return ResourceManager.GetString("MessageListValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List validation issues.
        /// </summary>
        public static string MessageListValidationIssues {
            get {
                return ResourceManager.GetString("MessageListValidationIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List:.
        /// </summary>
        public static string MessageListWithColon {
            get {
                return ResourceManager.GetString("MessageListWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message [ ].
        /// </summary>
        public static string Messagerulebrackets {
            get {
                return ResourceManager.GetString("Messagerulebrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Interaction Activity.
        /// </summary>
        public static string Messageruleinteractionactivity {
            get {
                return ResourceManager.GetString("Messageruleinteractionactivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message History {}.
        /// </summary>
        public static string Messagerulemessagehistory {
            get {
                return ResourceManager.GetString("Messagerulemessagehistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Real time Decision &lt;&gt;.
        /// </summary>
        public static string Messagerulerealtimedecision {
            get {
                return ResourceManager.GetString("Messagerulerealtimedecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection Rule ().
        /// </summary>
        public static string Messageruleselectionrule {
            get {
                return ResourceManager.GetString("Messageruleselectionrule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Messages.
        /// </summary>
        public static string Messages {
            get {
                return ResourceManager.GetString("Messages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message(s) copied to clipboard.
        /// </summary>
        public static string MessagesCopiedToClipboard {
            get {
                return ResourceManager.GetString("MessagesCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message slot.
        /// </summary>
        public static string MessageSlot {
            get {
                return ResourceManager.GetString("MessageSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Slot Name.
        /// </summary>
        public static string MessageSlotName {
            get {
                return ResourceManager.GetString("MessageSlotName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message slots.
        /// </summary>
        public static string MessageSlots {
            get {
                return ResourceManager.GetString("MessageSlots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message slots:.
        /// </summary>
        public static string MessageSlotsWithColon {
            get {
                return ResourceManager.GetString("MessageSlotsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Slot title.
        /// </summary>
        public static string MessageSlotTitle {
            get {
                return ResourceManager.GetString("MessageSlotTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Messages not received.
        /// </summary>
        public static string MessagesNotReceived {
            get {
                return ResourceManager.GetString("MessagesNotReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Messages Received.
        /// </summary>
        public static string MessagesReceived {
            get {
                return ResourceManager.GetString("MessagesReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Messages selected in list below.
        /// </summary>
        public static string MessagesSelectedInListBelow {
            get {
                return ResourceManager.GetString("MessagesSelectedInListBelow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Messages (#).
        /// </summary>
        public static string MessagesWithParenthesis {
            get {
                return ResourceManager.GetString("MessagesWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message that you wish to send to Contact. Typically a piece of Email Creative..
        /// </summary>
        public static string MessageThatYouWishToSendToContactTypicallyPieceOfEmailCreative {
            get {
                return ResourceManager.GetString("MessageThatYouWishToSendToContactTypicallyPieceOfEmailCreative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message to show users during maintenance mode:.
        /// </summary>
        public static string MessageToShowUsersDuringMaintenanceModeWithColon {
            get {
                return ResourceManager.GetString("MessageToShowUsersDuringMaintenanceModeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message:.
        /// </summary>
        public static string MessageWithColon {
            get {
                return ResourceManager.GetString("MessageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata.
        /// </summary>
        public static string Metadata {
            get {
                return ResourceManager.GetString("Metadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata Attribute Lists.
        /// </summary>
        public static string MetadataAttributeLists {
            get {
                return ResourceManager.GetString("MetadataAttributeLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata Attribute Lists have been synchronized ({0}/{1} changes).
        /// </summary>
        public static string MetadataAttributeListsHaveBeenSynchronized {
            get {
                return ResourceManager.GetString("MetadataAttributeListsHaveBeenSynchronized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata Attribute List:.
        /// </summary>
        public static string MetadataAttributeListWithColon {
            get {
                return ResourceManager.GetString("MetadataAttributeListWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata Editor.
        /// </summary>
        public static string MetadataEditor {
            get {
                return ResourceManager.GetString("MetadataEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata filters:.
        /// </summary>
        public static string MetadataFiltersWithColon {
            get {
                return ResourceManager.GetString("MetadataFiltersWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata items.
        /// </summary>
        public static string MetadataItems {
            get {
                return ResourceManager.GetString("MetadataItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata Lists.
        /// </summary>
        public static string MetadataLists {
            get {
                return ResourceManager.GetString("MetadataLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata List:.
        /// </summary>
        public static string MetadataListwithColon {
            get {
                return ResourceManager.GetString("MetadataListwithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata overrides to apply when an individual is not covered by configured cells..
        /// </summary>
        public static string MetadataOverridesToApplyWhenAnIndividualIsNotCoveredByConfiguredCells {
            get {
                return ResourceManager.GetString("MetadataOverridesToApplyWhenAnIndividualIsNotCoveredByConfiguredCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meta Data.
        /// </summary>
        public static string MetaDataProperCase {
            get {
                return ResourceManager.GetString("MetaDataProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata switch.
        /// </summary>
        public static string MetadataSwitch {
            get {
                return ResourceManager.GetString("MetadataSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata value.
        /// </summary>
        public static string MetadataValue {
            get {
                return ResourceManager.GetString("MetadataValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata values can be overridden at activity and segment level..
        /// </summary>
        public static string MetadataValuesCanBeOverriddenAtActivityAndSegmentLevel {
            get {
                return ResourceManager.GetString("MetadataValuesCanBeOverriddenAtActivityAndSegmentLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Method.
        /// </summary>
        public static string Method {
            get {
                return ResourceManager.GetString("Method", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Method used to publish content..
        /// </summary>
        public static string MethodUsedToPublishContent {
            get {
                return ResourceManager.GetString("MethodUsedToPublishContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Method:.
        /// </summary>
        public static string MethodWithColon {
            get {
                return ResourceManager.GetString("MethodWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric.
        /// </summary>
        public static string Metric {
            get {
                return ResourceManager.GetString("Metric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric Chart Items.
        /// </summary>
        public static string MetricChartItems {
            get {
                return ResourceManager.GetString("MetricChartItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric designer.
        /// </summary>
        public static string MetricDesigner {
            get {
                return ResourceManager.GetString("MetricDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric list.
        /// </summary>
        public static string MetricList {
            get {
                return ResourceManager.GetString("MetricList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric Lists.
        /// </summary>
        public static string MetricLists {
            get {
                return ResourceManager.GetString("MetricLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric List:.
        /// </summary>
        public static string MetricListWithColon {
            get {
                return ResourceManager.GetString("MetricListWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric name.
        /// </summary>
        public static string MetricName {
            get {
                return ResourceManager.GetString("MetricName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric results.
        /// </summary>
        public static string MetricResults {
            get {
                return ResourceManager.GetString("MetricResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metrics.
        /// </summary>
        public static string Metrics {
            get {
                return ResourceManager.GetString("Metrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric &apos;{0}&apos; was saved successfully..
        /// </summary>
        public static string MetricSavedWithFormat {
            get {
                return ResourceManager.GetString("MetricSavedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Metric(s) have been exported to &apos;{1}&apos;..
        /// </summary>
        public static string MetricsHaveBeenExportedToWithFormat {
            get {
                return ResourceManager.GetString("MetricsHaveBeenExportedToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metrics to Chart.
        /// </summary>
        public static string MetricsToChart {
            get {
                return ResourceManager.GetString("MetricsToChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric switch.
        /// </summary>
        public static string MetricSwitch {
            get {
                return ResourceManager.GetString("MetricSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric switches.
        /// </summary>
        public static string MetricSwitches {
            get {
                return ResourceManager.GetString("MetricSwitches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric Validation.
        /// </summary>
        public static string MetricValidation {
            get {
                return ResourceManager.GetString("MetricValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric values.
        /// </summary>
        public static string MetricValues {
            get {
                return ResourceManager.GetString("MetricValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric ({0}).
        /// </summary>
        public static string MetricWithFormat {
            get {
                return ResourceManager.GetString("MetricWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metrics Workspace.
        /// </summary>
        public static string MetricWorkspace {
            get {
                return ResourceManager.GetString("MetricWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft Message Queueing.
        /// </summary>
        public static string MicrosoftMessageQueueing {
            get {
                return ResourceManager.GetString("MicrosoftMessageQueueing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft Message Queueing Queue Connector Admin.
        /// </summary>
        public static string MicrosoftMessageQueueingQueueConnectorAdmin {
            get {
                return ResourceManager.GetString("MicrosoftMessageQueueingQueueConnectorAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimize/restore this state.
        /// </summary>
        public static string MinimizerestoreThisState {
            get {
                return ResourceManager.GetString("MinimizerestoreThisState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum size:.
        /// </summary>
        public static string MinimumSizeWithColon {
            get {
                return ResourceManager.GetString("MinimumSizeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum thread pool size override:.
        /// </summary>
        public static string MinimumThreadPoolSizeOverrideWithColon {
            get {
                return ResourceManager.GetString("MinimumThreadPoolSizeOverrideWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum:.
        /// </summary>
        public static string MinimumWithColon {
            get {
                return ResourceManager.GetString("MinimumWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minute.
        /// </summary>
        public static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A minute ago.
        /// </summary>
        public static string MinuteAgo {
            get {
                return ResourceManager.GetString("MinuteAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a minute ago.
        /// </summary>
        public static string MinuteAgoLoverCase {
            get {
                return ResourceManager.GetString("MinuteAgoLoverCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minutes.
        /// </summary>
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minutes ago.
        /// </summary>
        public static string MinutesAgo {
            get {
                return ResourceManager.GetString("MinutesAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} minutes ago.
        /// </summary>
        public static string MinutesAgoWithFormat {
            get {
                return ResourceManager.GetString("MinutesAgoWithFormat", resourceCulture);
            }
        }
        
        public static string MinutesWithFormat {
            get {
                return ResourceManager.GetString("MinutesWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minutes (#).
        /// </summary>
        public static string MinutesWithParenthesis {
            get {
                return ResourceManager.GetString("MinutesWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} minute.
        /// </summary>
        public static string MinuteWithFormat {
            get {
                return ResourceManager.GetString("MinuteWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miscellaneous.
        /// </summary>
        public static string Miscellaneous {
            get {
                return ResourceManager.GetString("Miscellaneous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Offer designers.
        /// </summary>
        public static string MissingOfferDesigners {
            get {
                return ResourceManager.GetString("MissingOfferDesigners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed Mode.
        /// </summary>
        public static string MixedMode {
            get {
                return ResourceManager.GetString("MixedMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile.
        /// </summary>
        public static string Mobile {
            get {
                return ResourceManager.GetString("Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode.
        /// </summary>
        public static string Mode {
            get {
                return ResourceManager.GetString("Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model details.
        /// </summary>
        public static string ModelDetails {
            get {
                return ResourceManager.GetString("ModelDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model project.
        /// </summary>
        public static string ModelProject {
            get {
                return ResourceManager.GetString("ModelProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Project Desiger.
        /// </summary>
        public static string ModelProjectDesiger {
            get {
                return ResourceManager.GetString("ModelProjectDesiger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model project designer.
        /// </summary>
        public static string ModelProjectDesigner {
            get {
                return ResourceManager.GetString("ModelProjectDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Project Job Templates.
        /// </summary>
        public static string ModelProjectJobTemplates {
            get {
                return ResourceManager.GetString("ModelProjectJobTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model project:.
        /// </summary>
        public static string ModelProjectWithColon {
            get {
                return ResourceManager.GetString("ModelProjectWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Models.
        /// </summary>
        public static string Models {
            get {
                return ResourceManager.GetString("Models", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model score.
        /// </summary>
        public static string ModelScore {
            get {
                return ResourceManager.GetString("ModelScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Score Bands.
        /// </summary>
        public static string ModelScoreBands {
            get {
                return ResourceManager.GetString("ModelScoreBands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Scoring.
        /// </summary>
        public static string ModelScoring {
            get {
                return ResourceManager.GetString("ModelScoring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Type.
        /// </summary>
        public static string ModelType {
            get {
                return ResourceManager.GetString("ModelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Type:.
        /// </summary>
        public static string ModelTypeWithColon {
            get {
                return ResourceManager.GetString("ModelTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model version:.
        /// </summary>
        public static string ModelVersionWithColon {
            get {
                return ResourceManager.GetString("ModelVersionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model:.
        /// </summary>
        public static string ModelWithColon {
            get {
                return ResourceManager.GetString("ModelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode:.
        /// </summary>
        public static string ModeWithColon {
            get {
                return ResourceManager.GetString("ModeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modified.
        /// </summary>
        public static string Modified {
            get {
                return ResourceManager.GetString("Modified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modified by.
        /// </summary>
        public static string ModifiedBy {
            get {
                return ResourceManager.GetString("ModifiedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} by {1}..
        /// </summary>
        public static string ModifiedByAtdWithFormat {
            get {
                return ResourceManager.GetString("ModifiedByAtdWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} by {1}. The original item has been modified..
        /// </summary>
        public static string ModifiedByWithFormat {
            get {
                return ResourceManager.GetString("ModifiedByWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modified dependent files.
        /// </summary>
        public static string ModifiedDependentFiles {
            get {
                return ResourceManager.GetString("ModifiedDependentFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string ModifiedWithFormat {
            get {
                return ResourceManager.GetString("ModifiedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modify seed &apos;{0}&apos;.
        /// </summary>
        public static string ModifySeedGroupWithFormat {
            get {
                return ResourceManager.GetString("ModifySeedGroupWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moments Ago.
        /// </summary>
        public static string MomentsAgo {
            get {
                return ResourceManager.GetString("MomentsAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monday.
        /// </summary>
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monday 1.
        /// </summary>
        public static string MondayOne {
            get {
                return ResourceManager.GetString("MondayOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor channel performance.
        /// </summary>
        public static string MonitorChannelPerformance {
            get {
                return ResourceManager.GetString("MonitorChannelPerformance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring duration (days):.
        /// </summary>
        public static string MonitoringDurationDaysWithColon {
            get {
                return ResourceManager.GetString("MonitoringDurationDaysWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitors listener queue for arrival of data.
        /// </summary>
        public static string MonitorsListenerQueueForArrivalOfData {
            get {
                return ResourceManager.GetString("MonitorsListenerQueueForArrivalOfData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month day.
        /// </summary>
        public static string MonthDay {
            get {
                return ResourceManager.GetString("MonthDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly.
        /// </summary>
        public static string Monthly {
            get {
                return ResourceManager.GetString("Monthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Months.
        /// </summary>
        public static string Months {
            get {
                return ResourceManager.GetString("Months", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Months.
        /// </summary>
        public static string MonthsWithFormat {
            get {
                return ResourceManager.GetString("MonthsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Months (#).
        /// </summary>
        public static string MonthsWithParenthesis {
            get {
                return ResourceManager.GetString("MonthsWithParenthesis", resourceCulture);
            }
        }
        
        public static string MoreDefinitionsCannotSavedFollowingIssues {
            get {
                return ResourceManager.GetString("MoreDefinitionsCannotSavedFollowingIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More filters.
        /// </summary>
        public static string MoreFilters {
            get {
                return ResourceManager.GetString("MoreFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More Than.
        /// </summary>
        public static string MoreThan {
            get {
                return ResourceManager.GetString("MoreThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More that 50 characters are being used.
        /// </summary>
        public static string MoreThanCharactersAreBeingUsed {
            get {
                return ResourceManager.GetString("MoreThanCharactersAreBeingUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More than has been contacted more than a specific number of times in a channel.
        /// </summary>
        public static string MoreThanHasBeenContactedMoreThanASpecificNumberOfTimes {
            get {
                return ResourceManager.GetString("MoreThanHasBeenContactedMoreThanASpecificNumberOfTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More than.
        /// </summary>
        public static string MoreThanLowerCase {
            get {
                return ResourceManager.GetString("MoreThanLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More than or equal to.
        /// </summary>
        public static string MoreThanOrEqualTo {
            get {
                return ResourceManager.GetString("MoreThanOrEqualTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More than or equal to.
        /// </summary>
        public static string MoreThanOrEqualToLowerCase {
            get {
                return ResourceManager.GetString("MoreThanOrEqualToLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mostly Sunny.
        /// </summary>
        public static string MostlySunny {
            get {
                return ResourceManager.GetString("MostlySunny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Most recent activity.
        /// </summary>
        public static string MostRecentActivity {
            get {
                return ResourceManager.GetString("MostRecentActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Most recent activity from:.
        /// </summary>
        public static string MostRecentActivityFromWithColon {
            get {
                return ResourceManager.GetString("MostRecentActivityFromWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Most recent activity (newest on top).
        /// </summary>
        public static string MostRecentActivityNewestOnTop {
            get {
                return ResourceManager.GetString("MostRecentActivityNewestOnTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Most recent activity (oldest on top).
        /// </summary>
        public static string MostRecentActivityOldestOnTop {
            get {
                return ResourceManager.GetString("MostRecentActivityOldestOnTop", resourceCulture);
            }
        }
    }
}
