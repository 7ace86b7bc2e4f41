namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to No workflows.
        /// </summary>
        public static string NoWorkflows {
            get {
                return ResourceManager.GetString("NoWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No workflows available.
        /// </summary>
        public static string NoWorkflowsAvailable {
            get {
                return ResourceManager.GetString("NoWorkflowsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No workflows match search criteria.
        /// </summary>
        public static string NoWorkflowsMatchSearchCriteria {
            get {
                return ResourceManager.GetString("NoWorkflowsMatchSearchCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no working items.
        /// </summary>
        public static string NoWorkingItems {
            get {
                return ResourceManager.GetString("NoWorkingItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no working items that have been modified and need to be saved..
        /// </summary>
        public static string NoWorkingItemsNeedToBeSaved {
            get {
                return ResourceManager.GetString("NoWorkingItemsNeedToBeSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Now running, started at {0:MMM d h:mmtt}.
        /// </summary>
        public static string NowRunningStartedAtWithFormat {
            get {
                return ResourceManager.GetString("NowRunningStartedAtWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Now you need to provide both HTML and text content for the email.
        /// </summary>
        public static string NowYouNeedToProvideBothHTMLAndTextContentForTheEmail {
            get {
                return ResourceManager.GetString("NowYouNeedToProvideBothHTMLAndTextContentForTheEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No XML to show.
        /// </summary>
        public static string NoXmlToShow {
            get {
                return ResourceManager.GetString("NoXmlToShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (nothing).
        /// </summary>
        public static string NthingOnAttributeOrder {
            get {
                return ResourceManager.GetString("NthingOnAttributeOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (nothing).
        /// </summary>
        public static string NthingOnResultFieldOrder {
            get {
                return ResourceManager.GetString("NthingOnResultFieldOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ~NULL~.
        /// </summary>
        public static string Null {
            get {
                return ResourceManager.GetString("Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Null value.
        /// </summary>
        public static string NullValue {
            get {
                return ResourceManager.GetString("NullValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (null value).
        /// </summary>
        public static string NullValueWithParenthesis {
            get {
                return ResourceManager.GetString("NullValueWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (null).
        /// </summary>
        public static string NullWithParenthesis {
            get {
                return ResourceManager.GetString("NullWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number formatting:.
        /// </summary>
        public static string NumberFormattingWithColon {
            get {
                return ResourceManager.GetString("NumberFormattingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numbering.
        /// </summary>
        public static string Numbering {
            get {
                return ResourceManager.GetString("Numbering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of columns:.
        /// </summary>
        public static string NumberOfColumnsWithColon {
            get {
                return ResourceManager.GetString("NumberOfColumnsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of days Goal Driven Asset will be monitored and evaluated by Goal Driven Asset Monitor Task:.
        /// </summary>
        public static string NumberOfDaysGoalDrivenAssetWillBeMonitoredAndEvaluatedByGoalDrivenAssetMonitorTask {
            get {
                return ResourceManager.GetString("NumberOfDaysGoalDrivenAssetWillBeMonitoredAndEvaluatedByGoalDrivenAssetMonitorTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of days to persist web events:.
        /// </summary>
        public static string NumberOfDaysToPersistWebEventsWithColon {
            get {
                return ResourceManager.GetString("NumberOfDaysToPersistWebEventsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of decimals:.
        /// </summary>
        public static string NumberOfDecimalsWithColon {
            get {
                return ResourceManager.GetString("NumberOfDecimalsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value for number of events to evaluate is not valid and previous value has been used.
        /// </summary>
        public static string NumberOfEventsEnteredIsNotValidAndPreviousValueHasBeenUsed {
            get {
                return ResourceManager.GetString("NumberOfEventsEnteredIsNotValidAndPreviousValueHasBeenUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of import threads:.
        /// </summary>
        public static string NumberOfImportThreadsWithColon {
            get {
                return ResourceManager.GetString("NumberOfImportThreadsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of minutes to cache entrants populated by selection rules:.
        /// </summary>
        public static string NumberOfMinutesToCacheSelectionRuleResultsWithColon {
            get {
                return ResourceManager.GetString("NumberOfMinutesToCacheSelectionRuleResultsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of nodes.
        /// </summary>
        public static string NumberOfNodes {
            get {
                return ResourceManager.GetString("NumberOfNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of pieces of content to insert before completing a row:.
        /// </summary>
        public static string NumberOfPiecesOfContentToInsertBeforeCompletingARow {
            get {
                return ResourceManager.GetString("NumberOfPiecesOfContentToInsertBeforeCompletingARow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number or Number - Zip Code.
        /// </summary>
        public static string NumberOrNumberZipCode {
            get {
                return ResourceManager.GetString("NumberOrNumberZipCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric criterion.
        /// </summary>
        public static string NumericDecisionCriterion {
            get {
                return ResourceManager.GetString("NumericDecisionCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object folder.
        /// </summary>
        public static string ObjectFolder {
            get {
                return ResourceManager.GetString("ObjectFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object ID.
        /// </summary>
        public static string ObjectId {
            get {
                return ResourceManager.GetString("ObjectId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object list.
        /// </summary>
        public static string ObjectList {
            get {
                return ResourceManager.GetString("ObjectList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object name.
        /// </summary>
        public static string ObjectName {
            get {
                return ResourceManager.GetString("ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Name.
        /// </summary>
        public static string ObjectNameSentenceCase {
            get {
                return ResourceManager.GetString("ObjectNameSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object path &amp; name:.
        /// </summary>
        public static string ObjectPathNameWithColon {
            get {
                return ResourceManager.GetString("ObjectPathNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object version.
        /// </summary>
        public static string ObjectVersion {
            get {
                return ResourceManager.GetString("ObjectVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (occasion).
        /// </summary>
        public static string OccasionWithParenthesis {
            get {
                return ResourceManager.GetString("OccasionWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Octagon.
        /// </summary>
        public static string Octagon {
            get {
                return ResourceManager.GetString("Octagon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to of.
        /// </summary>
        public static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to of every.
        /// </summary>
        public static string OfEvery {
            get {
                return ResourceManager.GetString("OfEvery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        public static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer.
        /// </summary>
        public static string Offer {
            get {
                return ResourceManager.GetString("Offer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer activity channel configuration.
        /// </summary>
        public static string OfferActivityChannelConfiguration {
            get {
                return ResourceManager.GetString("OfferActivityChannelConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer channel name.
        /// </summary>
        public static string OfferChannelName {
            get {
                return ResourceManager.GetString("OfferChannelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer channels:.
        /// </summary>
        public static string OfferChannelsWithColon {
            get {
                return ResourceManager.GetString("OfferChannelsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer channel:.
        /// </summary>
        public static string OfferChannelWithColon {
            get {
                return ResourceManager.GetString("OfferChannelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer contact.
        /// </summary>
        public static string OfferContact {
            get {
                return ResourceManager.GetString("OfferContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer contact rule.
        /// </summary>
        public static string OfferContactRule {
            get {
                return ResourceManager.GetString("OfferContactRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer description:.
        /// </summary>
        public static string OfferDescriptionWithColon {
            get {
                return ResourceManager.GetString("OfferDescriptionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer designer.
        /// </summary>
        public static string OfferDesigner {
            get {
                return ResourceManager.GetString("OfferDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select which designer version you want to use for the temporary files created..
        /// </summary>
        public static string OfferDesignerWithTwoFormats {
            get {
                return ResourceManager.GetString("OfferDesignerWithTwoFormats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current offer does not support email as there are no email channels configured and added to this offer..
        /// </summary>
        public static string OfferDoesNotSupportEmail {
            get {
                return ResourceManager.GetString("OfferDoesNotSupportEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer execution ID: {0}.
        /// </summary>
        public static string OfferExecutionIDWithFormat {
            get {
                return ResourceManager.GetString("OfferExecutionIDWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history.
        /// </summary>
        public static string OfferHistory {
            get {
                return ResourceManager.GetString("OfferHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offerhistoryactivity.
        /// </summary>
        public static string Offerhistoryactivity {
            get {
                return ResourceManager.GetString("Offerhistoryactivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history attributes:.
        /// </summary>
        public static string OfferHistoryAttributesWithColon {
            get {
                return ResourceManager.GetString("OfferHistoryAttributesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history collection name:.
        /// </summary>
        public static string OfferHistoryCollectionNameWithColon {
            get {
                return ResourceManager.GetString("OfferHistoryCollectionNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offerhistorycount.
        /// </summary>
        public static string Offerhistorycount {
            get {
                return ResourceManager.GetString("Offerhistorycount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offerhistorydataflow.
        /// </summary>
        public static string Offerhistorydataflow {
            get {
                return ResourceManager.GetString("Offerhistorydataflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history definition.
        /// </summary>
        public static string OfferHistoryDefinition {
            get {
                return ResourceManager.GetString("OfferHistoryDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history definition:.
        /// </summary>
        public static string OfferHistoryDefinitionWithColon {
            get {
                return ResourceManager.GetString("OfferHistoryDefinitionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history generation.
        /// </summary>
        public static string OfferHistoryGeneration {
            get {
                return ResourceManager.GetString("OfferHistoryGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offerhistoryinteraction.
        /// </summary>
        public static string Offerhistoryinteraction {
            get {
                return ResourceManager.GetString("Offerhistoryinteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history meta name:.
        /// </summary>
        public static string OfferHistoryMetaName {
            get {
                return ResourceManager.GetString("OfferHistoryMetaName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history meta table name:.
        /// </summary>
        public static string OfferHistoryMetaTableNameWithColon {
            get {
                return ResourceManager.GetString("OfferHistoryMetaTableNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer History name for contact in channel: ${CHANNEL.NAME}
        ///Execution ID: ${EXECUTION.ID}.
        /// </summary>
        public static string OfferHistoryNameContact {
            get {
                return ResourceManager.GetString("OfferHistoryNameContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offerhistoryoffer.
        /// </summary>
        public static string Offerhistoryoffer {
            get {
                return ResourceManager.GetString("Offerhistoryoffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer history table name:.
        /// </summary>
        public static string OfferHistoryTableNameWithColon {
            get {
                return ResourceManager.GetString("OfferHistoryTableNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer is not valid.
        /// </summary>
        public static string OfferIsNotValid {
            get {
                return ResourceManager.GetString("OfferIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer must be valid before it can be staged for review.
        /// </summary>
        public static string OfferMustBeValidBeforeItCanBeStagedForReview {
            get {
                return ResourceManager.GetString("OfferMustBeValidBeforeItCanBeStagedForReview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer names.
        /// </summary>
        public static string OfferNames {
            get {
                return ResourceManager.GetString("OfferNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer name:.
        /// </summary>
        public static string OfferNameWithColon {
            get {
                return ResourceManager.GetString("OfferNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer preview.
        /// </summary>
        public static string OfferPreview {
            get {
                return ResourceManager.GetString("OfferPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer results for workflow ID: {0}.
        /// </summary>
        public static string OfferResultsForWorkflowIdWithFormat {
            get {
                return ResourceManager.GetString("OfferResultsForWorkflowIdWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offers.
        /// </summary>
        public static string Offers {
            get {
                return ResourceManager.GetString("Offers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer saved at {0}.
        /// </summary>
        public static string OfferSavedWithFormat {
            get {
                return ResourceManager.GetString("OfferSavedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer summary.
        /// </summary>
        public static string OfferSummary {
            get {
                return ResourceManager.GetString("OfferSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer:.
        /// </summary>
        public static string OfferWithColon {
            get {
                return ResourceManager.GetString("OfferWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset by:.
        /// </summary>
        public static string OffsetByWithColon {
            get {
                return ResourceManager.GetString("OffsetByWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One of rules dropped cannot be added as it would cause circular reference with {0}.
        /// </summary>
        public static string OfRulesDroppedCannotBeAddedAsItWouldCauseCircularReferenceWithFormat {
            get {
                return ResourceManager.GetString("OfRulesDroppedCannotBeAddedAsItWouldCauseCircularReferenceWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} of unspecified.
        /// </summary>
        public static string OfunspecifiedWithFormat {
            get {
                return ResourceManager.GetString("OfunspecifiedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Of:.
        /// </summary>
        public static string OfWithColon {
            get {
                return ResourceManager.GetString("OfWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On {0,2} of every {1,2}.
        /// </summary>
        public static string On01OfEvery23WithFormat {
            get {
                return ResourceManager.GetString("On01OfEvery23WithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to on {0,2} channel{0:S}.
        /// </summary>
        public static string On0ChannelSWithFormat {
            get {
                return ResourceManager.GetString("On0ChannelSWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On a certain day of the month.
        /// </summary>
        public static string OnACertainDayOfTheMonth {
            get {
                return ResourceManager.GetString("OnACertainDayOfTheMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Once every.
        /// </summary>
        public static string OnceEvery {
            get {
                return ResourceManager.GetString("OnceEvery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On certain days of the week.
        /// </summary>
        public static string OnCertainDaysOfTheWeek {
            get {
                return ResourceManager.GetString("OnCertainDaysOfTheWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Once you have converted a basic selection rule to a standard selection rule, it cannot be converted back.\n\nAre you sure you want to convert this rule?.
        /// </summary>
        public static string OnceYouHaveConvertedABasicSelectionRuleToAStandardSelectionRuleItCannotBeConvertedBackNNAreYouSureYouWantToConvertThisRule {
            get {
                return ResourceManager.GetString("OnceYouHaveConvertedABasicSelectionRuleToAStandardSelectionRuleItCannotBeConvertedBackN" +
                        "NAreYouSureYouWantToConvertThisRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On day {0} of every {1} at {2}:00 - {3}:00.
        /// </summary>
        public static string OnDay0OfEvery1At200300WithFormat {
            get {
                return ResourceManager.GetString("OnDay0OfEvery1At200300WithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On demand.
        /// </summary>
        public static string OnDemand {
            get {
                return ResourceManager.GetString("OnDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On demand and scheduled engagement activities only.
        /// </summary>
        public static string OnDemandAndScheduledEngagementActivitiesOnly {
            get {
                return ResourceManager.GetString("OnDemandAndScheduledEngagementActivitiesOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On demand, scheduled, and on event engagement activities.
        /// </summary>
        public static string OnDemandScheduledAndOnEventEngagementActivities {
            get {
                return ResourceManager.GetString("OnDemandScheduledAndOnEventEngagementActivities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 attachment.
        /// </summary>
        public static string OneAttachment {
            get {
                return ResourceManager.GetString("OneAttachment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One attribute could not be created, while saving to &lt;b&gt;{0}&lt;/b&gt;..
        /// </summary>
        public static string OneAttributeCouldNotBeCreatedWhileSavingToWithFormat {
            get {
                return ResourceManager.GetString("OneAttributeCouldNotBeCreatedWhileSavingToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Attribute was not added as it already exists..
        /// </summary>
        public static string OneAttributeWasNotAddedAsItAlreadyExists {
            get {
                return ResourceManager.GetString("OneAttributeWasNotAddedAsItAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 attribute was not added as it already exists or cannot be added..
        /// </summary>
        public static string OneAttributeWasNotAddedAsItAlreadyExistsOrCannotBeAdded {
            get {
                return ResourceManager.GetString("OneAttributeWasNotAddedAsItAlreadyExistsOrCannotBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One cell.
        /// </summary>
        public static string OneCell {
            get {
                return ResourceManager.GetString("OneCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One column from table {0} will be created as an attribute.
        /// </summary>
        public static string OneColumnFromTableWillBeCreatedAsAnAttributeWithFormat {
            get {
                return ResourceManager.GetString("OneColumnFromTableWillBeCreatedAsAnAttributeWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One of plugin objects could not be loaded.
        /// </summary>
        public static string OneOfPluginObjectsCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("OneOfPluginObjectsCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One of rules dropped cannot be added as it would cause circular reference.
        /// </summary>
        public static string OneOfRulesDroppedCannotBeAddedAsItWouldCauseCircularReference {
            get {
                return ResourceManager.GetString("OneOfRulesDroppedCannotBeAddedAsItWouldCauseCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One of scorecards dropped cannot be added as it would cause circular reference.
        /// </summary>
        public static string OneOfScorecardsDroppedCannotBeAddedAsItWouldCauseCircularReference {
            get {
                return ResourceManager.GetString("OneOfScorecardsDroppedCannotBeAddedAsItWouldCauseCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more counts are currently refreshing....
        /// </summary>
        public static string OneOrMoreCountsAreCurrentlyRefreshingWithEllipsis {
            get {
                return ResourceManager.GetString("OneOrMoreCountsAreCurrentlyRefreshingWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more dependent files have been modified since approval of this file version was requested..
        /// </summary>
        public static string OneOrMoreDependentFilesHaveBeenModifiedSinceApprovalOfThisFileVersionWasRequested {
            get {
                return ResourceManager.GetString("OneOrMoreDependentFilesHaveBeenModifiedSinceApprovalOfThisFileVersionWasRequested", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more errors occurred while importing chosen files:.
        /// </summary>
        public static string OneOrMoreErrorsOccurredWhileImportingChosenFilesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreErrorsOccurredWhileImportingChosenFilesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more errors occurred while looking for file IDs in the pasted content: {0}.
        /// </summary>
        public static string OneOrMoreErrorsOccurredWhileLookingForFileIDsInThePastedContent0 {
            get {
                return ResourceManager.GetString("OneOrMoreErrorsOccurredWhileLookingForFileIDsInThePastedContent0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more Items above are invalid.
        /// </summary>
        public static string OneOrMoreItemsAboveAreInvalid {
            get {
                return ResourceManager.GetString("OneOrMoreItemsAboveAreInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more items could not be pasted as they are either not tab delimited Name/Value pairs or Value doesn&apos;t match expected Data Type.
        /// </summary>
        public static string OneOrMoreItemsCouldNotBePastedAsTheyAreEitherNotTabDelimitedNamevaluePairsOrValueDoesntMatchExpectedDataType {
            get {
                return ResourceManager.GetString("OneOrMoreItemsCouldNotBePastedAsTheyAreEitherNotTabDelimitedNamevaluePairsOrValueDoesntM" +
                        "atchExpectedDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more items have already been loaded in the workspace.
        /// </summary>
        public static string OneOrMoreItemsHaveAlreadyBeenLoadedIntoWorkspace {
            get {
                return ResourceManager.GetString("OneOrMoreItemsHaveAlreadyBeenLoadedIntoWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more loaded assemblies are incompatible with this version of NORTALIA Client.
        /// </summary>
        public static string OneOrMoreLoadedAssembliesAreIncompatibleWithThisVersionOfNORTALIAClient {
            get {
                return ResourceManager.GetString("OneOrMoreLoadedAssembliesAreIncompatibleWithThisVersionOfNORTALIAClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more nodes are currently upgrading, please click Refresh to get the latest status..
        /// </summary>
        public static string OneOrMoreNodesAreCurrentlyUpgradingPleaseClickRefreshToGetTheLatestStatus {
            get {
                return ResourceManager.GetString("OneOrMoreNodesAreCurrentlyUpgradingPleaseClickRefreshToGetTheLatestStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of {0} cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfAdaptersCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfAdaptersCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of {0} attribute list(s) cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfAttributeListsCannotBeSavedDueToFollowingIssues {
            get {
                return ResourceManager.GetString("OneOrMoreOfAttributeListsCannotBeSavedDueToFollowingIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of audience definitions cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfAudienceDefinitionsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfAudienceDefinitionsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of audience snapshots cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfAudienceSnapshotsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfAudienceSnapshotsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of cached attribute lists cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfCachedAttributeListsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfCachedAttributeListsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of cascade rule definitions cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfCascadeRuleDefinitionsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfCascadeRuleDefinitionsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of channels cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfChannelsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfChannelsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of configuration values cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfConfigurationValuesCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfConfigurationValuesCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of customer view cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfCustomerViewsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfCustomerViewsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of database keys cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfDatabaseKeysCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfDatabaseKeysCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of database tables or columns cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfDatabaseTablesOrColumnsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfDatabaseTablesOrColumnsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of data process projects cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfDataProcessProjectsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfDataProcessProjectsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of files chosen has already been added to list.
        /// </summary>
        public static string OneOrMoreOfFilesChosenHasAlreadyBeenAddedToList {
            get {
                return ResourceManager.GetString("OneOrMoreOfFilesChosenHasAlreadyBeenAddedToList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of files dropped has already been added to list.
        /// </summary>
        public static string OneOrMoreOfFilesDroppedHasAlreadyBeenAddedToList {
            get {
                return ResourceManager.GetString("OneOrMoreOfFilesDroppedHasAlreadyBeenAddedToList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of ftp locations cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfFtpLocationsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfFtpLocationsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of joins cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfJoinsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfJoinsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of managed lists cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfManagedListsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfManagedListsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of providers cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfProvidersCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfProvidersCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of resolution levels cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfResolutionLevelsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfResolutionLevelsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of state flows cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfStateFlowsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfStateFlowsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the files chosen has either already been added to the list or is not supported.
        /// </summary>
        public static string OneOrMoreOfTheFilesChosenHasEitherAlreadyBeenAddedToTheListOrIsNotSupported {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheFilesChosenHasEitherAlreadyBeenAddedToTheListOrIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the files dropped has either already been added to the list or is not supported.
        /// </summary>
        public static string OneOrMoreOfTheFilesDroppedHasEitherAlreadyBeenAddedToTheListOrIsNotSupported {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheFilesDroppedHasEitherAlreadyBeenAddedToTheListOrIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the metadata attribute lists cannot be saved due to the following issue(s).
        /// </summary>
        public static string OneOrMoreOfTheMetadataAttributeListsCannotBeSavedDueToTheFollowingIssues {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheMetadataAttributeListsCannotBeSavedDueToTheFollowingIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the value lists cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfTheValueListsCannotBeSavedDueToTheFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheValueListsCannotBeSavedDueToTheFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of user roles cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfUserRolesCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfUserRolesCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of value lists cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfValueListsCannotBeSavedDueToFollowingIssues {
            get {
                return ResourceManager.GetString("OneOrMoreOfValueListsCannotBeSavedDueToFollowingIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of web and email publish sites cannot be saved due to following issue(s):.
        /// </summary>
        public static string OneOrMoreOfWebPublishSitesCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("OneOrMoreOfWebPublishSitesCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more system tasks have been modified and changes will be saved as part of forcing System Health Monitor task to run now..
        /// </summary>
        public static string OneOrMoreSystemTasksHaveBeenModifiedAndChangesWillBeSavedAsPartOfForcingSystemHealthMonitorTaskToRunNow {
            get {
                return ResourceManager.GetString("OneOrMoreSystemTasksHaveBeenModifiedAndChangesWillBeSavedAsPartOfForcingSystemHealthMonit" +
                        "orTaskToRunNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 override.
        /// </summary>
        public static string OneOverride {
            get {
                return ResourceManager.GetString("OneOverride", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One result has been imported from chosen excel file.
        /// </summary>
        public static string OneResultHasBeenImportedFromChosenExcelFile {
            get {
                return ResourceManager.GetString("OneResultHasBeenImportedFromChosenExcelFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One rule is already open in another designer. {0}.
        /// </summary>
        public static string OneRuleIsAlreadyOpenInAnotherDesigner {
            get {
                return ResourceManager.GetString("OneRuleIsAlreadyOpenInAnotherDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 slot message is configured.
        /// </summary>
        public static string OneSlotMessageConfigured {
            get {
                return ResourceManager.GetString("OneSlotMessageConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 switch.
        /// </summary>
        public static string OneSwitch {
            get {
                return ResourceManager.GetString("OneSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One value selected.
        /// </summary>
        public static string OneValueSelected {
            get {
                return ResourceManager.GetString("OneValueSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On event.
        /// </summary>
        public static string OnEvent {
            get {
                return ResourceManager.GetString("OnEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 working item.
        /// </summary>
        public static string OneWorkingItem {
            get {
                return ResourceManager.GetString("OneWorkingItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to on first occurrence of delivery time.
        /// </summary>
        public static string OnFirstOccurrenceOfDeliveryTime {
            get {
                return ResourceManager.GetString("OnFirstOccurrenceOfDeliveryTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        public static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only absolute URLs can be navigated to.
        /// </summary>
        public static string OnlyAbsoluteUrlsCanBeNavigatedTo {
            get {
                return ResourceManager.GetString("OnlyAbsoluteUrlsCanBeNavigatedTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only allow this audience to be made available for execution when it is embedded in another audience.
        /// </summary>
        public static string OnlyAllowThisAudienceToBeMadeAvailableForExecutionWhenItIsEmbeddedInAnotherAudience {
            get {
                return ResourceManager.GetString("OnlyAllowThisAudienceToBeMadeAvailableForExecutionWhenItIsEmbeddedInAnotherAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only available as embedded.
        /// </summary>
        public static string OnlyAvailableAsEmbedded {
            get {
                return ResourceManager.GetString("OnlyAvailableAsEmbedded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only channels selected below:.
        /// </summary>
        public static string OnlyChannelsSelectedBelowWithColon {
            get {
                return ResourceManager.GetString("OnlyChannelsSelectedBelowWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only contact when this rule is satisfied.
        /// </summary>
        public static string OnlyContactWhenThisRuleIsSatisfied {
            get {
                return ResourceManager.GetString("OnlyContactWhenThisRuleIsSatisfied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only criteria lists can be converted to selection rules.
        /// </summary>
        public static string OnlyCriteriaListsCanBeConvertedToSelectionRules {
            get {
                return ResourceManager.GetString("OnlyCriteriaListsCanBeConvertedToSelectionRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After selecting a row, you can only display certain buttons when the mouse is hovering over the row. If you turn this checkbox off, the buttons will always be shown but will be disabled and non-clickable if a row is not selected..
        /// </summary>
        public static string OnlyDisplayCertainButtonsOnHover {
            get {
                return ResourceManager.GetString("OnlyDisplayCertainButtonsOnHover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only display files relevant to current context.
        /// </summary>
        public static string OnlyDisplayFilesRelevantToCurrentContext {
            get {
                return ResourceManager.GetString("OnlyDisplayFilesRelevantToCurrentContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only executed interactions.
        /// </summary>
        public static string OnlyExecutedInteractions {
            get {
                return ResourceManager.GetString("OnlyExecutedInteractions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only first {0} values have been retrieved.
        /// </summary>
        public static string OnlyFirstxValuesHaveBeenRetrieved {
            get {
                return ResourceManager.GetString("OnlyFirstxValuesHaveBeenRetrieved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only image assets can be added.
        /// </summary>
        public static string OnlyImageAssetsCanBeAdded {
            get {
                return ResourceManager.GetString("OnlyImageAssetsCanBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only links with an address starting with http or https can be opened from here.
        /// </summary>
        public static string OnlyLinksWithAnAddressStartingWithHttpOrHttpsCanBeOpenedFromHere {
            get {
                return ResourceManager.GetString("OnlyLinksWithAnAddressStartingWithHttpOrHttpsCanBeOpenedFromHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only perform updates.
        /// </summary>
        public static string OnlyPerformUpdates {
            get {
                return ResourceManager.GetString("OnlyPerformUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only records with one or more matching transactions will be retrieved.
        /// </summary>
        public static string OnlyRecordsWithOneOrMoreMatchingTransactionsWillBeRetrieved {
            get {
                return ResourceManager.GetString("OnlyRecordsWithOneOrMoreMatchingTransactionsWillBeRetrieved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only show pulses with:.
        /// </summary>
        public static string OnlyShowPulsesWithColon {
            get {
                return ResourceManager.GetString("OnlyShowPulsesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only SQL selection rules can be used in this training aid.
        /// </summary>
        public static string OnlySQLSelectionRulesCanBeUsedInThisTrainingAid {
            get {
                return ResourceManager.GetString("OnlySQLSelectionRulesCanBeUsedInThisTrainingAid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (only top {0} values have been retrieved).
        /// </summary>
        public static string OnlyTop0ValuesHaveBeenRetrievedWithFormat {
            get {
                return ResourceManager.GetString("OnlyTop0ValuesHaveBeenRetrievedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (only top value has been retrieved).
        /// </summary>
        public static string OnlyTopValueHasBeenRetrieved {
            get {
                return ResourceManager.GetString("OnlyTopValueHasBeenRetrieved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only widget dashboard parts can be assigned to role.
        /// </summary>
        public static string OnlyWidgetDashboardPartsCanBeAssignedToRole {
            get {
                return ResourceManager.GetString("OnlyWidgetDashboardPartsCanBeAssignedToRole", resourceCulture);
            }
        }
    }
}
