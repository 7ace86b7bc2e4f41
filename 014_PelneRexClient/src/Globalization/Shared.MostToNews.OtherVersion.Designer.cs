namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Most recent date and time at which execution of [ACTIVITY] occurred.
        /// </summary>
        public static string MostRecentDateAndTimeAtWhichExecutionOfActivityOccurred {
            get {
                return ResourceManager.GetString("MostRecentDateAndTimeAtWhichExecutionOfActivityOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Most recent date and time at which execution of an activity within this Workflow occurred.
        /// </summary>
        public static string MostRecentDateAndTimeAtWhichExecutionOfAnActivityWithinWorkflowOccurred {
            get {
                return ResourceManager.GetString("MostRecentDateAndTimeAtWhichExecutionOfAnActivityWithinWorkflowOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Most recent date and time at which execution of a Workflow Activity occurred.
        /// </summary>
        public static string MostRecentDateAndTimeAtWhichExecutionOfAWorkflowActivityOccurred {
            get {
                return ResourceManager.GetString("MostRecentDateAndTimeAtWhichExecutionOfAWorkflowActivityOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Most Recent.
        /// </summary>
        public static string MostRecentWithParenthesis {
            get {
                return ResourceManager.GetString("MostRecentWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move &amp; Resize.
        /// </summary>
        public static string MoveAndResize {
            get {
                return ResourceManager.GetString("MoveAndResize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move &amp; Resize Cell.
        /// </summary>
        public static string MoveAndResizeCell {
            get {
                return ResourceManager.GetString("MoveAndResizeCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Attribute Down.
        /// </summary>
        public static string MoveAttributeDown {
            get {
                return ResourceManager.GetString("MoveAttributeDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Attribute Up.
        /// </summary>
        public static string MoveAttributeUp {
            get {
                return ResourceManager.GetString("MoveAttributeUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Column Down.
        /// </summary>
        public static string MoveColumnDown {
            get {
                return ResourceManager.GetString("MoveColumnDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Column Up.
        /// </summary>
        public static string MoveColumnUp {
            get {
                return ResourceManager.GetString("MoveColumnUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Down.
        /// </summary>
        public static string MoveDown {
            get {
                return ResourceManager.GetString("MoveDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Hashtags To End Of URL:.
        /// </summary>
        public static string MoveHashtagsToEndOfUrlWithColon {
            get {
                return ResourceManager.GetString("MoveHashtagsToEndOfUrlWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Metadata Attribute Down.
        /// </summary>
        public static string MoveMetadataAttributeDown {
            get {
                return ResourceManager.GetString("MoveMetadataAttributeDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Metadata Attribute Up.
        /// </summary>
        public static string MoveMetadataAttributeUp {
            get {
                return ResourceManager.GetString("MoveMetadataAttributeUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Offer Channel Down.
        /// </summary>
        public static string MoveOfferChannelDown {
            get {
                return ResourceManager.GetString("MoveOfferChannelDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Offer Channel Up.
        /// </summary>
        public static string MoveOfferChannelUp {
            get {
                return ResourceManager.GetString("MoveOfferChannelUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Band Down(s).
        /// </summary>
        public static string MoveSelectedBandDown {
            get {
                return ResourceManager.GetString("MoveSelectedBandDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Band Up(s).
        /// </summary>
        public static string MoveSelectedBandUp {
            get {
                return ResourceManager.GetString("MoveSelectedBandUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Cell Down.
        /// </summary>
        public static string MoveSelectedCellDown {
            get {
                return ResourceManager.GetString("MoveSelectedCellDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Cell(s) Down.
        /// </summary>
        public static string MoveSelectedCellsDown {
            get {
                return ResourceManager.GetString("MoveSelectedCellsDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Cell(s) Up.
        /// </summary>
        public static string MoveSelectedCellsUp {
            get {
                return ResourceManager.GetString("MoveSelectedCellsUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Cell Up.
        /// </summary>
        public static string MoveSelectedCellUp {
            get {
                return ResourceManager.GetString("MoveSelectedCellUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Column Down.
        /// </summary>
        public static string MoveSelectedColumnDown {
            get {
                return ResourceManager.GetString("MoveSelectedColumnDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Column Up.
        /// </summary>
        public static string MoveSelectedColumnUp {
            get {
                return ResourceManager.GetString("MoveSelectedColumnUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Contact Rule Down.
        /// </summary>
        public static string MoveSelectedContactRuleDown {
            get {
                return ResourceManager.GetString("MoveSelectedContactRuleDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Contact Rule Up.
        /// </summary>
        public static string MoveSelectedContactRuleUp {
            get {
                return ResourceManager.GetString("MoveSelectedContactRuleUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Decision Attribute Down.
        /// </summary>
        public static string MoveSelectedDecisionAttributeDown {
            get {
                return ResourceManager.GetString("MoveSelectedDecisionAttributeDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Decision Attribute Up.
        /// </summary>
        public static string MoveSelectedDecisionAttributeUp {
            get {
                return ResourceManager.GetString("MoveSelectedDecisionAttributeUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Dimension Down.
        /// </summary>
        public static string MoveSelectedDimensionDown {
            get {
                return ResourceManager.GetString("MoveSelectedDimensionDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Dimension Up.
        /// </summary>
        public static string MoveSelectedDimensionUp {
            get {
                return ResourceManager.GetString("MoveSelectedDimensionUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Element Down.
        /// </summary>
        public static string MoveSelectedElementDown {
            get {
                return ResourceManager.GetString("MoveSelectedElementDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Element Up.
        /// </summary>
        public static string MoveSelectedElementUp {
            get {
                return ResourceManager.GetString("MoveSelectedElementUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Engagement Group Down.
        /// </summary>
        public static string MoveSelectedEngagementGroupDown {
            get {
                return ResourceManager.GetString("MoveSelectedEngagementGroupDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Engagement Group Up.
        /// </summary>
        public static string MoveSelectedEngagementGroupUp {
            get {
                return ResourceManager.GetString("MoveSelectedEngagementGroupUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Indicator Down.
        /// </summary>
        public static string MoveSelectedIndicatorDown {
            get {
                return ResourceManager.GetString("MoveSelectedIndicatorDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Indicator Up.
        /// </summary>
        public static string MoveSelectedIndicatorUp {
            get {
                return ResourceManager.GetString("MoveSelectedIndicatorUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Item Down.
        /// </summary>
        public static string MoveSelectedItemDown {
            get {
                return ResourceManager.GetString("MoveSelectedItemDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Item Up.
        /// </summary>
        public static string MoveSelectedItemUp {
            get {
                return ResourceManager.GetString("MoveSelectedItemUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected List Asset Down.
        /// </summary>
        public static string MoveSelectedListAssetDown {
            get {
                return ResourceManager.GetString("MoveSelectedListAssetDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected List Asset Up.
        /// </summary>
        public static string MoveSelectedListAssetUp {
            get {
                return ResourceManager.GetString("MoveSelectedListAssetUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected List Item Down.
        /// </summary>
        public static string MoveSelectedListItemDown {
            get {
                return ResourceManager.GetString("MoveSelectedListItemDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected List Item Up.
        /// </summary>
        public static string MoveSelectedListItemUp {
            get {
                return ResourceManager.GetString("MoveSelectedListItemUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Message Slot Down.
        /// </summary>
        public static string MoveSelectedMessageSlotDown {
            get {
                return ResourceManager.GetString("MoveSelectedMessageSlotDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Message Slot Up.
        /// </summary>
        public static string MoveSelectedMessageSlotUp {
            get {
                return ResourceManager.GetString("MoveSelectedMessageSlotUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Metric Down.
        /// </summary>
        public static string MoveSelectedMetricDown {
            get {
                return ResourceManager.GetString("MoveSelectedMetricDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Metric Up.
        /// </summary>
        public static string MoveSelectedMetricUp {
            get {
                return ResourceManager.GetString("MoveSelectedMetricUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Output Down.
        /// </summary>
        public static string MoveSelectedOutputDown {
            get {
                return ResourceManager.GetString("MoveSelectedOutputDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Output Up.
        /// </summary>
        public static string MoveSelectedOutputUp {
            get {
                return ResourceManager.GetString("MoveSelectedOutputUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Rule Down.
        /// </summary>
        public static string MoveSelectedRuleDown {
            get {
                return ResourceManager.GetString("MoveSelectedRuleDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Rule Up.
        /// </summary>
        public static string MoveSelectedRuleUp {
            get {
                return ResourceManager.GetString("MoveSelectedRuleUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Seed Attribute Down.
        /// </summary>
        public static string MoveSelectedSeedAttributeDown {
            get {
                return ResourceManager.GetString("MoveSelectedSeedAttributeDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Seed Attribute Up.
        /// </summary>
        public static string MoveSelectedSeedAttributeUp {
            get {
                return ResourceManager.GetString("MoveSelectedSeedAttributeUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Selection Rule Down.
        /// </summary>
        public static string MoveSelectedSelectionRuleDown {
            get {
                return ResourceManager.GetString("MoveSelectedSelectionRuleDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Selection Rule Up.
        /// </summary>
        public static string MoveSelectedSelectionRuleUp {
            get {
                return ResourceManager.GetString("MoveSelectedSelectionRuleUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Simple Join Down.
        /// </summary>
        public static string MoveSelectedSimpleJoinDown {
            get {
                return ResourceManager.GetString("MoveSelectedSimpleJoinDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Simple Join Up.
        /// </summary>
        public static string MoveSelectedSimpleJoinUp {
            get {
                return ResourceManager.GetString("MoveSelectedSimpleJoinUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Slot Down.
        /// </summary>
        public static string MoveSelectedSlotDown {
            get {
                return ResourceManager.GetString("MoveSelectedSlotDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Slot Message Down.
        /// </summary>
        public static string MoveSelectedSlotMessageDown {
            get {
                return ResourceManager.GetString("MoveSelectedSlotMessageDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Slot Message Up.
        /// </summary>
        public static string MoveSelectedSlotMessageUp {
            get {
                return ResourceManager.GetString("MoveSelectedSlotMessageUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Slot Up.
        /// </summary>
        public static string MoveSelectedSlotUp {
            get {
                return ResourceManager.GetString("MoveSelectedSlotUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Sorting Option Down.
        /// </summary>
        public static string MoveSelectedSortingOptionDown {
            get {
                return ResourceManager.GetString("MoveSelectedSortingOptionDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Sorting Option Up.
        /// </summary>
        public static string MoveSelectedSortingOptionUp {
            get {
                return ResourceManager.GetString("MoveSelectedSortingOptionUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Suppression Down.
        /// </summary>
        public static string MoveSelectedSuppressionDown {
            get {
                return ResourceManager.GetString("MoveSelectedSuppressionDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Suppression Up.
        /// </summary>
        public static string MoveSelectedSuppressionUp {
            get {
                return ResourceManager.GetString("MoveSelectedSuppressionUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Task Down.
        /// </summary>
        public static string MoveSelectedTaskDown {
            get {
                return ResourceManager.GetString("MoveSelectedTaskDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Task Up.
        /// </summary>
        public static string MoveSelectedTaskUp {
            get {
                return ResourceManager.GetString("MoveSelectedTaskUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Text Part Down.
        /// </summary>
        public static string MoveSelectedTextPartDown {
            get {
                return ResourceManager.GetString("MoveSelectedTextPartDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Text Part Up.
        /// </summary>
        public static string MoveSelectedTextPartUp {
            get {
                return ResourceManager.GetString("MoveSelectedTextPartUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Value Down.
        /// </summary>
        public static string MoveSelectedValueDown {
            get {
                return ResourceManager.GetString("MoveSelectedValueDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Value Up.
        /// </summary>
        public static string MoveSelectedValueUp {
            get {
                return ResourceManager.GetString("MoveSelectedValueUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Web Content Slot Down.
        /// </summary>
        public static string MoveSelectedWebContentSlotDown {
            get {
                return ResourceManager.GetString("MoveSelectedWebContentSlotDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Selected Web Content Slot Up.
        /// </summary>
        public static string MoveSelectedWebContentSlotUp {
            get {
                return ResourceManager.GetString("MoveSelectedWebContentSlotUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Up.
        /// </summary>
        public static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move....
        /// </summary>
        public static string MoveWithEllipsis {
            get {
                return ResourceManager.GetString("MoveWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi.
        /// </summary>
        public static string Multi {
            get {
                return ResourceManager.GetString("Multi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Filter.
        /// </summary>
        public static string MultiFilter {
            get {
                return ResourceManager.GetString("MultiFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Filter Block.
        /// </summary>
        public static string MultiFilterBlock {
            get {
                return ResourceManager.GetString("MultiFilterBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Line:.
        /// </summary>
        public static string MultiLineWithColon {
            get {
                return ResourceManager.GetString("MultiLineWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Part HTML &amp; Text.
        /// </summary>
        public static string MultiPartHtmlAndText {
            get {
                return ResourceManager.GetString("MultiPartHtmlAndText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple.
        /// </summary>
        public static string Multiple {
            get {
                return ResourceManager.GetString("Multiple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Items are Available.
        /// </summary>
        public static string MultipleItemsAreAvailable {
            get {
                return ResourceManager.GetString("MultipleItemsAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Joins.
        /// </summary>
        public static string MultipleJoins {
            get {
                return ResourceManager.GetString("MultipleJoins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Joins Only.
        /// </summary>
        public static string MultipleJoinsOnly {
            get {
                return ResourceManager.GetString("MultipleJoinsOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Joins {0}.
        /// </summary>
        public static string MultipleJoinsWithFormat {
            get {
                return ResourceManager.GetString("MultipleJoinsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Login Detected.
        /// </summary>
        public static string MultipleLoginDetected {
            get {
                return ResourceManager.GetString("MultipleLoginDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple times daily.
        /// </summary>
        public static string MultipleTimesDaily {
            get {
                return ResourceManager.GetString("MultipleTimesDaily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Workflows.
        /// </summary>
        public static string MultipleWorkflows {
            get {
                return ResourceManager.GetString("MultipleWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Jobs.
        /// </summary>
        public static string MyJobs {
            get {
                return ResourceManager.GetString("MyJobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Jobs For Past 28 Days.
        /// </summary>
        public static string MyJobsForPast28Days {
            get {
                return ResourceManager.GetString("MyJobsForPast28Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Jobs For Past 2 Days.
        /// </summary>
        public static string MyJobsForPast2Days {
            get {
                return ResourceManager.GetString("MyJobsForPast2Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Jobs For Past 7 Days.
        /// </summary>
        public static string MyJobsForPast7Days {
            get {
                return ResourceManager.GetString("MyJobsForPast7Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Jobs For Today.
        /// </summary>
        public static string MyJobsForToday {
            get {
                return ResourceManager.GetString("MyJobsForToday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Profile.
        /// </summary>
        public static string MyProfile {
            get {
                return ResourceManager.GetString("MyProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Widgets.
        /// </summary>
        public static string MyWidgets {
            get {
                return ResourceManager.GetString("MyWidgets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        public static string Na {
            get {
                return ResourceManager.GetString("Na", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of column in Audience Snapshot Database Table that contains Audience Segment.
        /// </summary>
        public static string NameOfColumnInAudienceSnapshotDatabaseTableThatContainsAudienceSegment {
            get {
                return ResourceManager.GetString("NameOfColumnInAudienceSnapshotDatabaseTableThatContainsAudienceSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of delivery method this channel supports.
        /// </summary>
        public static string NameOfDeliveryMethodThisChannelSupports {
            get {
                return ResourceManager.GetString("NameOfDeliveryMethodThisChannelSupports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of field in table created by EVBEBEX which stores field for creating splits.
        /// </summary>
        public static string NameOfFieldInTableCreatedByEvbebexWhichStoresFieldForCreatingSplits {
            get {
                return ResourceManager.GetString("NameOfFieldInTableCreatedByEvbebexWhichStoresFieldForCreatingSplits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of field in table created by EVBEBEX which stores resolution key for joining.
        /// </summary>
        public static string NameOfFieldInTableCreatedByEvbebexWhichStoresResolutionKeyForJoining {
            get {
                return ResourceManager.GetString("NameOfFieldInTableCreatedByEvbebexWhichStoresResolutionKeyForJoining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of folder being modified.
        /// </summary>
        public static string NameOfFolderBeingModified {
            get {
                return ResourceManager.GetString("NameOfFolderBeingModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of Goal used for tracking purposes.
        /// </summary>
        public static string NameOfGoalUsedForTrackingPurposes {
            get {
                return ResourceManager.GetString("NameOfGoalUsedForTrackingPurposes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of interaction that contains trigger.
        /// </summary>
        public static string NameOfInteractionThatContainsTrigger {
            get {
                return ResourceManager.GetString("NameOfInteractionThatContainsTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of message list.
        /// </summary>
        public static string NameOfMessageList {
            get {
                return ResourceManager.GetString("NameOfMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of parameter in report that represents Workflow ID.
        /// </summary>
        public static string NameOfParameterInReportThatRepresentsWorkflowId {
            get {
                return ResourceManager.GetString("NameOfParameterInReportThatRepresentsWorkflowId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of published content.
        /// </summary>
        public static string NameOfPublishedContent {
            get {
                return ResourceManager.GetString("NameOfPublishedContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of table in which Audience Snapshot data to be stored.
        /// </summary>
        public static string NameOfTableInWhichAudienceSnapshotDataToBeStored {
            get {
                return ResourceManager.GetString("NameOfTableInWhichAudienceSnapshotDataToBeStored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of Table to which data to be written when this Audience Definition used by a Queue Listener.
        /// </summary>
        public static string NameOfTabletoWhichDataToBeWrittenwhenThisAudienceDefinitionUsedByAQueueListener {
            get {
                return ResourceManager.GetString("NameOfTabletoWhichDataToBeWrittenwhenThisAudienceDefinitionUsedByAQueueListener", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of table where the import state data is stored.
        /// </summary>
        public static string NameOfTableWhereTheImportStateDataIsStored {
            get {
                return ResourceManager.GetString("NameOfTableWhereTheImportStateDataIsStored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the element used to uniquely identify document, used to qualify real-time decisions &amp; to join to other collections.
        /// </summary>
        public static string NameOfTheElementUsedToUniquelyIdentifyDocumentUsedToQualifyRealtimeDecisionsAndToJoinToOtherCollections {
            get {
                return ResourceManager.GetString("NameOfTheElementUsedToUniquelyIdentifyDocumentUsedToQualifyRealtimeDecisionsAndToJoinToOtherCollections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of trigger.
        /// </summary>
        public static string NameOfTrigger {
            get {
                return ResourceManager.GetString("NameOfTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name override.
        /// </summary>
        public static string NameOverride {
            get {
                return ResourceManager.GetString("NameOverride", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name uniquely identifying document database collection.
        /// </summary>
        public static string NameUniquelyIdentifyingDocumentDatabaseCollection {
            get {
                return ResourceManager.GetString("NameUniquelyIdentifyingDocumentDatabaseCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name used to identify goal in real-time tracker.
        /// </summary>
        public static string NameusedtoIdentifyGoalinRealtimeTracker {
            get {
                return ResourceManager.GetString("NameusedtoIdentifyGoalinRealtimeTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        public static string NameWithColon {
            get {
                return ResourceManager.GetString("NameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name: {0}.
        /// </summary>
        public static string NameWithFormat {
            get {
                return ResourceManager.GetString("NameWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name your engagement activity.
        /// </summary>
        public static string NameYourEngagementActivity {
            get {
                return ResourceManager.GetString("NameYourEngagementActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Native Reports.
        /// </summary>
        public static string NativeReports {
            get {
                return ResourceManager.GetString("NativeReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigate.
        /// </summary>
        public static string Navigate {
            get {
                return ResourceManager.GetString("Navigate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigate To Folder Path.
        /// </summary>
        public static string NavigateToFolderPath {
            get {
                return ResourceManager.GetString("NavigateToFolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigate to folder using direct folder path.
        /// </summary>
        public static string NavigateToFolderUsingDirectFolderPath {
            get {
                return ResourceManager.GetString("NavigateToFolderUsingDirectFolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigate to specified folder path.
        /// </summary>
        public static string NavigateToSpecifiedFolderPath {
            get {
                return ResourceManager.GetString("NavigateToSpecifiedFolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigate To:.
        /// </summary>
        public static string NavigateToWithColon {
            get {
                return ResourceManager.GetString("NavigateToWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigation.
        /// </summary>
        public static string Navigation {
            get {
                return ResourceManager.GetString("Navigation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Needs to be fired manually.
        /// </summary>
        public static string NeedsToBeFiredManually {
            get {
                return ResourceManager.GetString("NeedsToBeFiredManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative.
        /// </summary>
        public static string Negative {
            get {
                return ResourceManager.GetString("Negative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative State.
        /// </summary>
        public static string NegativeState {
            get {
                return ResourceManager.GetString("NegativeState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative State.
        /// </summary>
        public static string NegativeStateProperCase {
            get {
                return ResourceManager.GetString("NegativeStateProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nested Metric.
        /// </summary>
        public static string NestedMetric {
            get {
                return ResourceManager.GetString("NestedMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .NET Garbage Collection.
        /// </summary>
        public static string NetGarbageCollection {
            get {
                return ResourceManager.GetString("NetGarbageCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Copy.
        /// </summary>
        public static string NetworkCopy {
            get {
                return ResourceManager.GetString("NetworkCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Folder.
        /// </summary>
        public static string NetworkFolder {
            get {
                return ResourceManager.GetString("NetworkFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Path.
        /// </summary>
        public static string NetworkPath {
            get {
                return ResourceManager.GetString("NetworkPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never.
        /// </summary>
        public static string Never {
            get {
                return ResourceManager.GetString("Never", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never Changed.
        /// </summary>
        public static string NeverChanged {
            get {
                return ResourceManager.GetString("NeverChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never Enabled.
        /// </summary>
        public static string NeverEnabled {
            get {
                return ResourceManager.GetString("NeverEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never End.
        /// </summary>
        public static string NeverEnd {
            get {
                return ResourceManager.GetString("NeverEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has Never Been Contacted.
        /// </summary>
        public static string NeverHasNeverBeenContacted {
            get {
                return ResourceManager.GetString("NeverHasNeverBeenContacted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never Logged In.
        /// </summary>
        public static string NeverLoggedIn {
            get {
                return ResourceManager.GetString("NeverLoggedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never Run.
        /// </summary>
        public static string NeverRun {
            get {
                return ResourceManager.GetString("NeverRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New {0} Was Created Successfully.
        /// </summary>
        public static string New0WasCreatedSuccessfullyWithFormat {
            get {
                return ResourceManager.GetString("New0WasCreatedSuccessfullyWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Adapter {0}.
        /// </summary>
        public static string NewAdapterWithFormat {
            get {
                return ResourceManager.GetString("NewAdapterWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Attribute List.
        /// </summary>
        public static string NewAttributeList {
            get {
                return ResourceManager.GetString("NewAttributeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Audience.
        /// </summary>
        public static string NewAudience {
            get {
                return ResourceManager.GetString("NewAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Audience Snapshot.
        /// </summary>
        public static string NewAudienceSnapshot {
            get {
                return ResourceManager.GetString("NewAudienceSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Cached Attribute List.
        /// </summary>
        public static string NewCachedAttributeList {
            get {
                return ResourceManager.GetString("NewCachedAttributeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Campaign.
        /// </summary>
        public static string NewCampaign {
            get {
                return ResourceManager.GetString("NewCampaign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Cell List.
        /// </summary>
        public static string NewCellList {
            get {
                return ResourceManager.GetString("NewCellList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Channel.
        /// </summary>
        public static string NewChannel {
            get {
                return ResourceManager.GetString("NewChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Channel {0}.
        /// </summary>
        public static string NewChannelWithFormat {
            get {
                return ResourceManager.GetString("NewChannelWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Child State.
        /// </summary>
        public static string NewChildState {
            get {
                return ResourceManager.GetString("NewChildState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Control Channel.
        /// </summary>
        public static string NewControlChannel {
            get {
                return ResourceManager.GetString("NewControlChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Customer View.
        /// </summary>
        public static string NewCustomerView {
            get {
                return ResourceManager.GetString("NewCustomerView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Dashboard.
        /// </summary>
        public static string NewDashboard {
            get {
                return ResourceManager.GetString("NewDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Database List.
        /// </summary>
        public static string NewDatabaseList {
            get {
                return ResourceManager.GetString("NewDatabaseList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Data Extract Template.
        /// </summary>
        public static string NewDataExtractTemplate {
            get {
                return ResourceManager.GetString("NewDataExtractTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Data Project.
        /// </summary>
        public static string NewDataProject {
            get {
                return ResourceManager.GetString("NewDataProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Decision Rule.
        /// </summary>
        public static string NewDecisionRule {
            get {
                return ResourceManager.GetString("NewDecisionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Decision Rule {0}.
        /// </summary>
        public static string NewDecisionRuleWithFormat {
            get {
                return ResourceManager.GetString("NewDecisionRuleWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Decision {0}.
        /// </summary>
        public static string NewDecisionWithFormat {
            get {
                return ResourceManager.GetString("NewDecisionWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New DocDB Collection Definition.
        /// </summary>
        public static string NewDocDBCollectionDefinition {
            get {
                return ResourceManager.GetString("NewDocDBCollectionDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New DocDB Offer History Definition.
        /// </summary>
        public static string NewDocDBOfferHistoryDefinition {
            get {
                return ResourceManager.GetString("NewDocDBOfferHistoryDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Dynamic Asset.
        /// </summary>
        public static string NewDynamicAsset {
            get {
                return ResourceManager.GetString("NewDynamicAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Email Offer.
        /// </summary>
        public static string NewEmailOffer {
            get {
                return ResourceManager.GetString("NewEmailOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Email Offer has been created for you.
        /// </summary>
        public static string NewEmailOfferHasBeenCreatedForYou {
            get {
                return ResourceManager.GetString("NewEmailOfferHasBeenCreatedForYou", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Email Template.
        /// </summary>
        public static string NewEmailTemplate {
            get {
                return ResourceManager.GetString("NewEmailTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Engagement Activity.
        /// </summary>
        public static string NewEngagementActivity {
            get {
                return ResourceManager.GetString("NewEngagementActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New engagement activity has been created for you.
        /// </summary>
        public static string NewEngagementActivityHasBeenCreatedForYou {
            get {
                return ResourceManager.GetString("NewEngagementActivityHasBeenCreatedForYou", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Engagement Group.
        /// </summary>
        public static string NewEngagementGroup {
            get {
                return ResourceManager.GetString("NewEngagementGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New engagement group has been created for you.
        /// </summary>
        public static string NewEngagementGroupHasBeenCreatedForYou {
            get {
                return ResourceManager.GetString("NewEngagementGroupHasBeenCreatedForYou", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Engagement group.
        /// </summary>
        public static string NewEngagementGroupLowerCase {
            get {
                return ResourceManager.GetString("NewEngagementGroupLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Engagement Whiteboard.
        /// </summary>
        public static string NewEngagementWhiteboard {
            get {
                return ResourceManager.GetString("NewEngagementWhiteboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Export Template.
        /// </summary>
        public static string NewExportTemplate {
            get {
                return ResourceManager.GetString("NewExportTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Feed.
        /// </summary>
        public static string NewFeed {
            get {
                return ResourceManager.GetString("NewFeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New File Asset.
        /// </summary>
        public static string NewFileAsset {
            get {
                return ResourceManager.GetString("NewFileAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New File has been created successfully.
        /// </summary>
        public static string NewFileHasBeenCreatedSuccessfully {
            get {
                return ResourceManager.GetString("NewFileHasBeenCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Folder.
        /// </summary>
        public static string NewFolder {
            get {
                return ResourceManager.GetString("NewFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Format Real-time Decision.
        /// </summary>
        public static string NewFormatRealtimeDecision {
            get {
                return ResourceManager.GetString("NewFormatRealtimeDecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Goal-Driven Asset.
        /// </summary>
        public static string NewGoalDrivenAsset {
            get {
                return ResourceManager.GetString("NewGoalDrivenAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Group.
        /// </summary>
        public static string NewGroup {
            get {
                return ResourceManager.GetString("NewGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Hierarchy.
        /// </summary>
        public static string NewHierarchy {
            get {
                return ResourceManager.GetString("NewHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New HTML Asset.
        /// </summary>
        public static string NewHtmlAsset {
            get {
                return ResourceManager.GetString("NewHtmlAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Image Asset.
        /// </summary>
        public static string NewImageAsset {
            get {
                return ResourceManager.GetString("NewImageAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Inbound Message List.
        /// </summary>
        public static string NewInboundMessageList {
            get {
                return ResourceManager.GetString("NewInboundMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Initial State.
        /// </summary>
        public static string NewInitialState {
            get {
                return ResourceManager.GetString("NewInitialState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Interaction.
        /// </summary>
        public static string NewInteraction {
            get {
                return ResourceManager.GetString("NewInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Interaction Report.
        /// </summary>
        public static string NewInteractionReport {
            get {
                return ResourceManager.GetString("NewInteractionReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Interaction {0}.
        /// </summary>
        public static string NewInteractionWithFormat {
            get {
                return ResourceManager.GetString("NewInteractionWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Item.
        /// </summary>
        public static string NewItem {
            get {
                return ResourceManager.GetString("NewItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Landing Page.
        /// </summary>
        public static string NewLandingPage {
            get {
                return ResourceManager.GetString("NewLandingPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New List.
        /// </summary>
        public static string NewList {
            get {
                return ResourceManager.GetString("NewList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Localization Asset.
        /// </summary>
        public static string NewLocalizationAsset {
            get {
                return ResourceManager.GetString("NewLocalizationAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Local List.
        /// </summary>
        public static string NewLocalList {
            get {
                return ResourceManager.GetString("NewLocalList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Location.
        /// </summary>
        public static string NewLocation {
            get {
                return ResourceManager.GetString("NewLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Files.
        /// </summary>
        public static string NewlyCreatedFiles {
            get {
                return ResourceManager.GetString("NewlyCreatedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Metadata Attribute List.
        /// </summary>
        public static string NewMetadataAttributeList {
            get {
                return ResourceManager.GetString("NewMetadataAttributeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Metric List.
        /// </summary>
        public static string NewMetricList {
            get {
                return ResourceManager.GetString("NewMetricList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Model Project.
        /// </summary>
        public static string NewModelProject {
            get {
                return ResourceManager.GetString("NewModelProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Offer.
        /// </summary>
        public static string NewOffer {
            get {
                return ResourceManager.GetString("NewOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Outbound Message List.
        /// </summary>
        public static string NewOutboundMessageList {
            get {
                return ResourceManager.GetString("NewOutboundMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Output.
        /// </summary>
        public static string NewOutput {
            get {
                return ResourceManager.GetString("NewOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Parameter.
        /// </summary>
        public static string NewParameter {
            get {
                return ResourceManager.GetString("NewParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Password:.
        /// </summary>
        public static string NewPasswordWithColon {
            get {
                return ResourceManager.GetString("NewPasswordWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Plan {0}.
        /// </summary>
        public static string NewPlanWithFormat {
            get {
                return ResourceManager.GetString("NewPlanWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Project.
        /// </summary>
        public static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Provider {0}.
        /// </summary>
        public static string NewProviderWithFormat {
            get {
                return ResourceManager.GetString("NewProviderWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Push Notification Direct Template.
        /// </summary>
        public static string NewPushNotificationDirectTemplate {
            get {
                return ResourceManager.GetString("NewPushNotificationDirectTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Push Notification Template.
        /// </summary>
        public static string NewPushNotificationTemplate {
            get {
                return ResourceManager.GetString("NewPushNotificationTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Report.
        /// </summary>
        public static string NewReport {
            get {
                return ResourceManager.GetString("NewReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Root Tag.
        /// </summary>
        public static string NewRootTag {
            get {
                return ResourceManager.GetString("NewRootTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Seed.
        /// </summary>
        public static string NewSeed {
            get {
                return ResourceManager.GetString("NewSeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Seed Group.
        /// </summary>
        public static string NewSeedGroup {
            get {
                return ResourceManager.GetString("NewSeedGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Selection Rule.
        /// </summary>
        public static string NewSelectionRule {
            get {
                return ResourceManager.GetString("NewSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to News Feed:.
        /// </summary>
        public static string NewsFeedWithColon {
            get {
                return ResourceManager.GetString("NewsFeedWithColon", resourceCulture);
            }
        }
    }
}
