namespace PelneRex.Client.Globalization
{
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword.
        /// </summary>
        public static string Keyword {
            get {
                return ResourceManager.GetString("Keyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knowledge Wiki.
        /// </summary>
        public static string KnowledgeWiki {
            get {
                return ResourceManager.GetString("KnowledgeWiki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        public static string Label {
            get {
                return ResourceManager.GetString("Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label above field:.
        /// </summary>
        public static string LabelAboveFieldWithColon {
            get {
                return ResourceManager.GetString("LabelAboveFieldWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label column:.
        /// </summary>
        public static string LabelColumnWithColon {
            get {
                return ResourceManager.GetString("LabelColumnWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label:.
        /// </summary>
        public static string LabelWithColon {
            get {
                return ResourceManager.GetString("LabelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page.
        /// </summary>
        public static string LandingPage {
            get {
                return ResourceManager.GetString("LandingPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page couldn&apos;t be opened. {0}.
        /// </summary>
        public static string LandingPageCouldntBeOpened {
            get {
                return ResourceManager.GetString("LandingPageCouldntBeOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default landing page content.
        /// </summary>
        public static string LandingPageDefaultContent {
            get {
                return ResourceManager.GetString("LandingPageDefaultContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page designer.
        /// </summary>
        public static string LandingPageDesigner {
            get {
                return ResourceManager.GetString("LandingPageDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page details.
        /// </summary>
        public static string LandingPageDetails {
            get {
                return ResourceManager.GetString("LandingPageDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page goals.
        /// </summary>
        public static string LandingPageGoals {
            get {
                return ResourceManager.GetString("LandingPageGoals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page overview.
        /// </summary>
        public static string LandingPageOverview {
            get {
                return ResourceManager.GetString("LandingPageOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page preview parameters.
        /// </summary>
        public static string LandingPagePreviewParameters {
            get {
                return ResourceManager.GetString("LandingPagePreviewParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page properties.
        /// </summary>
        public static string LandingPageProperties {
            get {
                return ResourceManager.GetString("LandingPageProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page publish history.
        /// </summary>
        public static string LandingPagePublishHistory {
            get {
                return ResourceManager.GetString("LandingPagePublishHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing pages.
        /// </summary>
        public static string LandingPages {
            get {
                return ResourceManager.GetString("LandingPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing Pages.
        /// </summary>
        public static string LandingPagesTitle {
            get {
                return ResourceManager.GetString("LandingPagesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page thumbnails generated.
        /// </summary>
        public static string LandingPageThumbnailsGenerated {
            get {
                return ResourceManager.GetString("LandingPageThumbnailsGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page to redirect to after form submission:.
        /// </summary>
        public static string LandingPageToRedirectToAfterFormSubmission {
            get {
                return ResourceManager.GetString("LandingPageToRedirectToAfterFormSubmission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page utilization.
        /// </summary>
        public static string LandingPageUtilization {
            get {
                return ResourceManager.GetString("LandingPageUtilization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page utilization over time.
        /// </summary>
        public static string LandingPageUtilizationOverTime {
            get {
                return ResourceManager.GetString("LandingPageUtilizationOverTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page version overview.
        /// </summary>
        public static string LandingPageVersionOverview {
            get {
                return ResourceManager.GetString("LandingPageVersionOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitors will be served content accordant with the inboundFilter.realtimeDecision.
        /// </summary>
        public static string LandingPageVisitorsWillBeServedContentAccordantWiththeInboundFilterrealtimeDecision {
            get {
                return ResourceManager.GetString("LandingPageVisitorsWillBeServedContentAccordantWiththeInboundFilterrealtimeDecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitors will be served content accordant with this realtimeDecision.
        /// </summary>
        public static string LandingPageVisitorsWillBeServedContentAccordantWithThisRealtimeDecision {
            get {
                return ResourceManager.GetString("LandingPageVisitorsWillBeServedContentAccordantWithThisRealtimeDecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing page:.
        /// </summary>
        public static string LandingPageWithColon {
            get {
                return ResourceManager.GetString("LandingPageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Large.
        /// </summary>
        public static string Large {
            get {
                return ResourceManager.GetString("Large", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last.
        /// </summary>
        public static string Last {
            get {
                return ResourceManager.GetString("Last", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last activity.
        /// </summary>
        public static string LastActivity {
            get {
                return ResourceManager.GetString("LastActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last activity event date.
        /// </summary>
        public static string LastActivityEventDate {
            get {
                return ResourceManager.GetString("LastActivityEventDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last activity:.
        /// </summary>
        public static string LastActivityWithColon {
            get {
                return ResourceManager.GetString("LastActivityWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last activity: .
        /// </summary>
        public static string LastActivityWithColonAndSpace {
            get {
                return ResourceManager.GetString("LastActivityWithColonAndSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed at {0}&lt;br /&gt;Ran for {1}.
        /// </summary>
        public static string LastCompletedAtAndRanForWithFormat {
            get {
                return ResourceManager.GetString("LastCompletedAtAndRanForWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last enabled.
        /// </summary>
        public static string LastEnabled {
            get {
                return ResourceManager.GetString("LastEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last evaluation:.
        /// </summary>
        public static string LastEvaluationWithColon {
            get {
                return ResourceManager.GetString("LastEvaluationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last event.
        /// </summary>
        public static string LastEvent {
            get {
                return ResourceManager.GetString("LastEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last event date.
        /// </summary>
        public static string LastEventDate {
            get {
                return ResourceManager.GetString("LastEventDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last event date from.
        /// </summary>
        public static string LastEventDateFrom {
            get {
                return ResourceManager.GetString("LastEventDateFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last event from.
        /// </summary>
        public static string LastEventFrom {
            get {
                return ResourceManager.GetString("LastEventFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last event status internalStatus initiatedBy hasResults hasAssets resultsCount activeBlock currentActivity audience hostId initialized activityId interactionId.
        /// </summary>
        public static string LastEventstatusinternalStatusinitiatedByhasResultshasAssetsresultsCountactiveBlockcurrentActivityaudiencehostIdinitializedactivityIdinteractionId {
            get {
                return ResourceManager.GetString("LastEventstatusinternalStatusinitiatedByhasResultshasAssetsresultsCountactiveBlockcurrentActivityaudiencehostIdinitializedactivityIdinteractionId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last executed at {0}.
        /// </summary>
        public static string LastExecutedAtFormat {
            get {
                return ResourceManager.GetString("LastExecutedAtFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last fired.
        /// </summary>
        public static string LastFired {
            get {
                return ResourceManager.GetString("LastFired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last login:.
        /// </summary>
        public static string LastLoginWithColon {
            get {
                return ResourceManager.GetString("LastLoginWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last modified by {0}, {1} at {2}.
        /// </summary>
        public static string LastModifiedBy1At2WithFormat {
            get {
                return ResourceManager.GetString("LastModifiedBy1At2WithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last modified:.
        /// </summary>
        public static string LastModifiedWithColon {
            get {
                return ResourceManager.GetString("LastModifiedWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last month.
        /// </summary>
        public static string LastMonth {
            get {
                return ResourceManager.GetString("LastMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last month ({0}).
        /// </summary>
        public static string LastMonthWithFormat {
            get {
                return ResourceManager.GetString("LastMonthWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last password change:.
        /// </summary>
        public static string LastPasswordChangeWithColon {
            get {
                return ResourceManager.GetString("LastPasswordChangeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last price.
        /// </summary>
        public static string LastPrice {
            get {
                return ResourceManager.GetString("LastPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last published.
        /// </summary>
        public static string LastPublished {
            get {
                return ResourceManager.GetString("LastPublished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last published: {0}.
        /// </summary>
        public static string LastPublishedWithColonAndFormat {
            get {
                return ResourceManager.GetString("LastPublishedWithColonAndFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last quarter.
        /// </summary>
        public static string LastQuarter {
            get {
                return ResourceManager.GetString("LastQuarter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last quarter (Q{0} {1}).
        /// </summary>
        public static string LastQuarterQWithFormat {
            get {
                return ResourceManager.GetString("LastQuarterQWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last refreshed.
        /// </summary>
        public static string LastRefreshedg {
            get {
                return ResourceManager.GetString("LastRefreshedg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last refreshed:.
        /// </summary>
        public static string LastRefreshedWithColon {
            get {
                return ResourceManager.GetString("LastRefreshedWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last refreshed: {0}.
        /// </summary>
        public static string LastRefreshedWithFormat {
            get {
                return ResourceManager.GetString("LastRefreshedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last refreshed: - .
        /// </summary>
        public static string LastRefreshedWithHypen {
            get {
                return ResourceManager.GetString("LastRefreshedWithHypen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last run failed.
        /// </summary>
        public static string LastRunFailed {
            get {
                return ResourceManager.GetString("LastRunFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last run instance ID.
        /// </summary>
        public static string LastRunInstanceId {
            get {
                return ResourceManager.GetString("LastRunInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last run succeeded.
        /// </summary>
        public static string LastRunSucceeded {
            get {
                return ResourceManager.GetString("LastRunSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last status.
        /// </summary>
        public static string LastStatus {
            get {
                return ResourceManager.GetString("LastStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last status message.
        /// </summary>
        public static string LastStatusMessage {
            get {
                return ResourceManager.GetString("LastStatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last status update.
        /// </summary>
        public static string LastStatusUpdate {
            get {
                return ResourceManager.GetString("LastStatusUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last status update from.
        /// </summary>
        public static string LastStatusUpdateFrom {
            get {
                return ResourceManager.GetString("LastStatusUpdateFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last time the master node manager updated its status.
        /// </summary>
        public static string LastTimeTheMasterNodeManagerUpdatedItsStatus {
            get {
                return ResourceManager.GetString("LastTimeTheMasterNodeManagerUpdatedItsStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last updated: {0:hh\:mm\:ss}.
        /// </summary>
        public static string LastUpdated0hhmmss {
            get {
                return ResourceManager.GetString("LastUpdated0hhmmss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last updated status:.
        /// </summary>
        public static string LastUpdatedStatusWithColon {
            get {
                return ResourceManager.GetString("LastUpdatedStatusWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last updated {0}.
        /// </summary>
        public static string LastUpdatedWithFormat {
            get {
                return ResourceManager.GetString("LastUpdatedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last work completed.
        /// </summary>
        public static string LastWorkCompleted {
            get {
                return ResourceManager.GetString("LastWorkCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last workflow event.
        /// </summary>
        public static string LastWorkflowEvent {
            get {
                return ResourceManager.GetString("LastWorkflowEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last work started.
        /// </summary>
        public static string LastWorkStarted {
            get {
                return ResourceManager.GetString("LastWorkStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last year.
        /// </summary>
        public static string LastYear {
            get {
                return ResourceManager.GetString("LastYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last year ({0}).
        /// </summary>
        public static string LastYearWithFormat {
            get {
                return ResourceManager.GetString("LastYearWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Later.
        /// </summary>
        public static string Later {
            get {
                return ResourceManager.GetString("Later", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest.
        /// </summary>
        public static string Latest {
            get {
                return ResourceManager.GetString("Latest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest Related Pulses.
        /// </summary>
        public static string LatestRelatedPulses {
            get {
                return ResourceManager.GetString("LatestRelatedPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest Related Wiki Pages.
        /// </summary>
        public static string LatestRelatedWikiPages {
            get {
                return ResourceManager.GetString("LatestRelatedWikiPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest status of message list.
        /// </summary>
        public static string LatestStatusOfMessageList {
            get {
                return ResourceManager.GetString("LatestStatusOfMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest value and chart.
        /// </summary>
        public static string LatestValueAndChart {
            get {
                return ResourceManager.GetString("LatestValueAndChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest value only.
        /// </summary>
        public static string LatestValueOnly {
            get {
                return ResourceManager.GetString("LatestValueOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest version of message list.
        /// </summary>
        public static string LatestVersionOfMessageList {
            get {
                return ResourceManager.GetString("LatestVersionOfMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        public static string Layout {
            get {
                return ResourceManager.GetString("Layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left-aligned label:.
        /// </summary>
        public static string LeftAlignedLabelWithColon {
            get {
                return ResourceManager.GetString("LeftAlignedLabelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left arrow.
        /// </summary>
        public static string LeftArrow {
            get {
                return ResourceManager.GetString("LeftArrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left hand side designers.
        /// </summary>
        public static string LeftHandSideDesigners {
            get {
                return ResourceManager.GetString("LeftHandSideDesigners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left-right arrow.
        /// </summary>
        public static string LeftrightArrow {
            get {
                return ResourceManager.GetString("LeftrightArrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The legend will only be show when there are 10 or fewer data points, and will always be shown alongside pie charts with no more than 7 data points..
        /// </summary>
        public static string LegendWillOnlyBeShownWhenThereAre10PointsOrFewer {
            get {
                return ResourceManager.GetString("LegendWillOnlyBeShownWhenThereAre10PointsOrFewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The legend will only be shown when there are 10 or less data points..
        /// </summary>
        public static string LegendWillOnlyBeShownWhenThereAre10PointsOrLess {
            get {
                return ResourceManager.GetString("LegendWillOnlyBeShownWhenThereAre10PointsOrLess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The legend will only be show when there are 7 or fewer data points, and will always be shown alongside pie charts..
        /// </summary>
        public static string LegendWillOnlyBeShownWhenThereAre7PointsOrFewerAndWillAlwaysBeShownAlongsidePieCharts {
            get {
                return ResourceManager.GetString("LegendWillOnlyBeShownWhenThereAre7PointsOrFewerAndWillAlwaysBeShownAlongsidePieCharts" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length.
        /// </summary>
        public static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of time after channel execution within which state can be assumed..
        /// </summary>
        public static string LengthOfTimeAfterChannelExecutionWithinWhichStateCanBeAssumed {
            get {
                return ResourceManager.GetString("LengthOfTimeAfterChannelExecutionWithinWhichStateCanBeAssumed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of time published content is available.
        /// </summary>
        public static string LengthOfTimePublishedContentAvailable {
            get {
                return ResourceManager.GetString("LengthOfTimePublishedContentAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length of tweet text and link URL is more than maximum of 140 characters..
        /// </summary>
        public static string LengthOfTweetTextAndLinkUrlIsMoreThanMaximumOf140Characters {
            get {
                return ResourceManager.GetString("LengthOfTweetTextAndLinkUrlIsMoreThanMaximumOf140Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length:.
        /// </summary>
        public static string LengthWithColon {
            get {
                return ResourceManager.GetString("LengthWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less than.
        /// </summary>
        public static string LessThan {
            get {
                return ResourceManager.GetString("LessThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to has been contacted less than a specific number of times.
        /// </summary>
        public static string LessThanHasBeenContactedLessThanASpecificNumberOfTimes {
            get {
                return ResourceManager.GetString("LessThanHasBeenContactedLessThanASpecificNumberOfTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to less than.
        /// </summary>
        public static string LessThanLowerCase {
            get {
                return ResourceManager.GetString("LessThanLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less than or equal to.
        /// </summary>
        public static string LessThanOrEqualTo {
            get {
                return ResourceManager.GetString("LessThanOrEqualTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to less than or equal to.
        /// </summary>
        public static string LessThanOrEqualToLowerCase {
            get {
                return ResourceManager.GetString("LessThanOrEqualToLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to less than {0} second(s).
        /// </summary>
        public static string LessThanSecondWithParenthesis {
            get {
                return ResourceManager.GetString("LessThanSecondWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level at which results deemed as of significance..
        /// </summary>
        public static string LevelAtWhichResultsDeemedAsOfSignificance {
            get {
                return ResourceManager.GetString("LevelAtWhichResultsDeemedAsOfSignificance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level:.
        /// </summary>
        public static string LevelWithColon {
            get {
                return ResourceManager.GetString("LevelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License.
        /// </summary>
        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licensed.
        /// </summary>
        public static string Licensed {
            get {
                return ResourceManager.GetString("Licensed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your organization&apos;s {0} license file is about to expire on {1}, please contact your Account Manager as soon as possible..
        /// </summary>
        public static string LicenseExpirationWarning {
            get {
                return ResourceManager.GetString("LicenseExpirationWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your organization&apos;s {0} license file is expired. It expired on {1}, please contact your Account Manager as soon as possible..
        /// </summary>
        public static string LicenseExpired {
            get {
                return ResourceManager.GetString("LicenseExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License file:.
        /// </summary>
        public static string LicenseFileWithColon {
            get {
                return ResourceManager.GetString("LicenseFileWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License ID.
        /// </summary>
        public static string LicenseId {
            get {
                return ResourceManager.GetString("LicenseId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License machine code:.
        /// </summary>
        public static string LicenseMachineCodeWithColon {
            get {
                return ResourceManager.GetString("LicenseMachineCodeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License type.
        /// </summary>
        public static string LicenseType {
            get {
                return ResourceManager.GetString("LicenseType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License validation mode.
        /// </summary>
        public static string LicenseValidationMode {
            get {
                return ResourceManager.GetString("LicenseValidationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Life.
        /// </summary>
        public static string Life {
            get {
                return ResourceManager.GetString("Life", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lifetime — days.
        /// </summary>
        public static string LifetimeDays {
            get {
                return ResourceManager.GetString("LifetimeDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Light.
        /// </summary>
        public static string Light {
            get {
                return ResourceManager.GetString("Light", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit to file:.
        /// </summary>
        public static string LimitToFileWithColon {
            get {
                return ResourceManager.GetString("LimitToFileWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linear.
        /// </summary>
        public static string Linear {
            get {
                return ResourceManager.GetString("Linear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lines to show:.
        /// </summary>
        public static string LinesToShowWithColon {
            get {
                return ResourceManager.GetString("LinesToShowWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link.
        /// </summary>
        public static string Link {
            get {
                return ResourceManager.GetString("Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link clicks over time.
        /// </summary>
        public static string LinkClicksOverTime {
            get {
                return ResourceManager.GetString("LinkClicksOverTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link clicks:.
        /// </summary>
        public static string LinkClicksWithColon {
            get {
                return ResourceManager.GetString("LinkClicksWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked files.
        /// </summary>
        public static string LinkedFiles {
            get {
                return ResourceManager.GetString("LinkedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked files are not displayed for external web pages..
        /// </summary>
        public static string LinkedFilesAreNotDisplayedForExternalWebPages {
            get {
                return ResourceManager.GetString("LinkedFilesAreNotDisplayedForExternalWebPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked nodes.
        /// </summary>
        public static string LinkedNodes {
            get {
                return ResourceManager.GetString("LinkedNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked nodes:.
        /// </summary>
        public static string LinkedNodesWithColon {
            get {
                return ResourceManager.GetString("LinkedNodesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked page has been cleared for the Operations page..
        /// </summary>
        public static string LinkedPageHasBeenClearedForTheOperationsPage {
            get {
                return ResourceManager.GetString("LinkedPageHasBeenClearedForTheOperationsPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked page has been cleared for the {0} {1} page..
        /// </summary>
        public static string LinkedPageHasBeenClearedFoWithFormat {
            get {
                return ResourceManager.GetString("LinkedPageHasBeenClearedFoWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked page options for {{0}}.
        /// </summary>
        public static string LinkedPageOptionsForWithFormat {
            get {
                return ResourceManager.GetString("LinkedPageOptionsForWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked rule always linked to most up-to-date version.
        /// </summary>
        public static string LinkedRuleAlwaysLinkedToMostUpToDateVersion {
            get {
                return ResourceManager.GetString("LinkedRuleAlwaysLinkedToMostUpToDateVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked table.
        /// </summary>
        public static string LinkedTable {
            get {
                return ResourceManager.GetString("LinkedTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked table:.
        /// </summary>
        public static string LinkedTableWithColon {
            get {
                return ResourceManager.GetString("LinkedTableWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked to a wiki or external web page.
        /// </summary>
        public static string LinkedToAWikiOrExternalWebPage {
            get {
                return ResourceManager.GetString("LinkedToAWikiOrExternalWebPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked to a wiki page.
        /// </summary>
        public static string LinkedToAWikiPage {
            get {
                return ResourceManager.GetString("LinkedToAWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked to fulfillment option &apos;{0}&apos;, currently {1}..
        /// </summary>
        public static string LinkedToFulfillmentOptionWithFormat {
            get {
                return ResourceManager.GetString("LinkedToFulfillmentOptionWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked to fulfillment option &apos;{0}&apos;, currently {1} ({2}).
        /// </summary>
        public static string LinkedToFulfillmentOptionWithFormatAndMessage {
            get {
                return ResourceManager.GetString("LinkedToFulfillmentOptionWithFormatAndMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked to:.
        /// </summary>
        public static string LinkedToWithColon {
            get {
                return ResourceManager.GetString("LinkedToWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link file to this wiki page.
        /// </summary>
        public static string LinkFileToThisWikiPage {
            get {
                return ResourceManager.GetString("LinkFileToThisWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link fulfillment option.
        /// </summary>
        public static string LinkFulfillmentOption {
            get {
                return ResourceManager.GetString("LinkFulfillmentOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link hierarchy nodes.
        /// </summary>
        public static string LinkHierarchyNodes {
            get {
                return ResourceManager.GetString("LinkHierarchyNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link hierarchy nodes to this interaction.
        /// </summary>
        public static string LinkHierarchyNodesToThisInteraction {
            get {
                return ResourceManager.GetString("LinkHierarchyNodesToThisInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link nodes to:.
        /// </summary>
        public static string LinkNodesToWithColon {
            get {
                return ResourceManager.GetString("LinkNodesToWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link or Embed an Existing Selection Rule.
        /// </summary>
        public static string LinkOrEmbedAnExistingSelectionRule {
            get {
                return ResourceManager.GetString("LinkOrEmbedAnExistingSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link organization nodes.
        /// </summary>
        public static string LinkOrganizationNodes {
            get {
                return ResourceManager.GetString("LinkOrganizationNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link page to this file.
        /// </summary>
        public static string LinkPageToThisFile {
            get {
                return ResourceManager.GetString("LinkPageToThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links.
        /// </summary>
        public static string Links {
            get {
                return ResourceManager.GetString("Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links cannot be navigated to directly from the editor.
        /// </summary>
        public static string LinksCannotBeNavigatedToDirectlyFromEditor {
            get {
                return ResourceManager.GetString("LinksCannotBeNavigatedToDirectlyFromEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links to {0}.
        /// </summary>
        public static string LinksToWithFormat {
            get {
                return ResourceManager.GetString("LinksToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Test has completed with following results: *{0}* (note that these links have been tested from client machine running Pelnerex Interaction ({1})),running on host:&lt;br /&gt;{2}.
        /// </summary>
        public static string LinkTestHasCompletedWithFollowingResults0noteThatTheseLinksHaveBeenTestedFromClientMachineRunningPelnerexInteractionWithFormat {
            get {
                return ResourceManager.GetString("LinkTestHasCompletedWithFollowingResults0noteThatTheseLinksHaveBeenTestedFromClientMachineRunningPelnerexInteractionWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link test results.
        /// </summary>
        public static string LinkTestResults {
            get {
                return ResourceManager.GetString("LinkTestResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link this interaction to an organization node.
        /// </summary>
        public static string LinkThisInteractionToAnOrganizationNode {
            get {
                return ResourceManager.GetString("LinkThisInteractionToAnOrganizationNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link this plan to one or more nodes.
        /// </summary>
        public static string LinkThisPlanToOneOrMoreNodes {
            get {
                return ResourceManager.GetString("LinkThisPlanToOneOrMoreNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to another web page.
        /// </summary>
        public static string LinkToAnotherWebPage {
            get {
                return ResourceManager.GetString("LinkToAnotherWebPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to another wiki page.
        /// </summary>
        public static string LinkToAnotherWikiPage {
            get {
                return ResourceManager.GetString("LinkToAnotherWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to a wiki page: {0}.
        /// </summary>
        public static string LinkToAWikiPageWithFormat {
            get {
                return ResourceManager.GetString("LinkToAWikiPageWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to existing wiki page.
        /// </summary>
        public static string LinkToExistingWikiPage {
            get {
                return ResourceManager.GetString("LinkToExistingWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to fulfillment option.
        /// </summary>
        public static string LinkToFulfillmentOption {
            get {
                return ResourceManager.GetString("LinkToFulfillmentOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to page.
        /// </summary>
        public static string LinkToPage {
            get {
                return ResourceManager.GetString("LinkToPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to page: {0}....
        /// </summary>
        public static string LinkToPageWithEllipsisWithFormat {
            get {
                return ResourceManager.GetString("LinkToPageWithEllipsisWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to web page.
        /// </summary>
        public static string LinkToWebPage {
            get {
                return ResourceManager.GetString("LinkToWebPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to wiki page.
        /// </summary>
        public static string LinkToWikiPage {
            get {
                return ResourceManager.GetString("LinkToWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link URL:.
        /// </summary>
        public static string LinkUrlWithColon {
            get {
                return ResourceManager.GetString("LinkUrlWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link wiki page to this file.
        /// </summary>
        public static string LinkWikiPageToThisFile {
            get {
                return ResourceManager.GetString("LinkWikiPageToThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List.
        /// </summary>
        public static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List asset.
        /// </summary>
        public static string ListAsset {
            get {
                return ResourceManager.GetString("ListAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List asset: {0}.
        /// </summary>
        public static string ListAssetFormat {
            get {
                return ResourceManager.GetString("ListAssetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List asset index.
        /// </summary>
        public static string ListAssetIndex {
            get {
                return ResourceManager.GetString("ListAssetIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List assets.
        /// </summary>
        public static string ListAssets {
            get {
                return ResourceManager.GetString("ListAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List asset text.
        /// </summary>
        public static string ListAssetText {
            get {
                return ResourceManager.GetString("ListAssetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List comparison.
        /// </summary>
        public static string ListComparison {
            get {
                return ResourceManager.GetString("ListComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listener.
        /// </summary>
        public static string Listener {
            get {
                return ResourceManager.GetString("Listener", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listener collection name:.
        /// </summary>
        public static string ListenerCollectionNameWithColon {
            get {
                return ResourceManager.GetString("ListenerCollectionNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listener key:.
        /// </summary>
        public static string ListenerKeyWithColon {
            get {
                return ResourceManager.GetString("ListenerKeyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listener parameter.
        /// </summary>
        public static string ListenerParameterAttribute {
            get {
                return ResourceManager.GetString("ListenerParameterAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listener queue path:.
        /// </summary>
        public static string ListenerQueuePathWithColon {
            get {
                return ResourceManager.GetString("ListenerQueuePathWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List items.
        /// </summary>
        public static string ListItems {
            get {
                return ResourceManager.GetString("ListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List items copied to clipboard.
        /// </summary>
        public static string ListItemsCopiedToClipboard {
            get {
                return ResourceManager.GetString("ListItemsCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List items:.
        /// </summary>
        public static string ListItemsWithColon {
            get {
                return ResourceManager.GetString("ListItemsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of email addresses to notify after form submission:.
        /// </summary>
        public static string ListOfEmailAddressesToNotifyAfterFormSubmission {
            get {
                return ResourceManager.GetString("ListOfEmailAddressesToNotifyAfterFormSubmission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of latest values.
        /// </summary>
        public static string ListOfLatestValues {
            get {
                return ResourceManager.GetString("ListOfLatestValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of style or script HTML elements to be included in published web form:.
        /// </summary>
        public static string ListOfStyleOrScriptHtmlElementsToBeIncludedInPublishedWebFormWithColon {
            get {
                return ResourceManager.GetString("ListOfStyleOrScriptHtmlElementsToBeIncludedInPublishedWebFormWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Values.
        /// </summary>
        public static string ListOfValues {
            get {
                return ResourceManager.GetString("ListOfValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List or map contains criterion.
        /// </summary>
        public static string ListOrMapContainsCriterion {
            get {
                return ResourceManager.GetString("ListOrMapContainsCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List values.
        /// </summary>
        public static string ListValues {
            get {
                return ResourceManager.GetString("ListValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List values copied to clipboard.
        /// </summary>
        public static string ListValuesCopiedToClipboard {
            get {
                return ResourceManager.GetString("ListValuesCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load.
        /// </summary>
        public static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load and View Selected Report.
        /// </summary>
        public static string LoadAndViewSelectedReport {
            get {
                return ResourceManager.GetString("LoadAndViewSelectedReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load as:.
        /// </summary>
        public static string LoadAsWithColon {
            get {
                return ResourceManager.GetString("LoadAsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load content.
        /// </summary>
        public static string LoadContent {
            get {
                return ResourceManager.GetString("LoadContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load content from existing file.
        /// </summary>
        public static string LoadContentFromExistingFile {
            get {
                return ResourceManager.GetString("LoadContentFromExistingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load content from file.
        /// </summary>
        public static string LoadContentFromFile {
            get {
                return ResourceManager.GetString("LoadContentFromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load content into DIV elements.
        /// </summary>
        public static string LoadContentIntoDivElements {
            get {
                return ResourceManager.GetString("LoadContentIntoDivElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load content into iframe elements.
        /// </summary>
        public static string LoadContentIntoIframeElements {
            get {
                return ResourceManager.GetString("LoadContentIntoIframeElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load dashboard part into this cell.
        /// </summary>
        public static string LoadDashboardPartIntoThisCell {
            get {
                return ResourceManager.GetString("LoadDashboardPartIntoThisCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load data.
        /// </summary>
        public static string LoadData {
            get {
                return ResourceManager.GetString("LoadData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load document.
        /// </summary>
        public static string LoadDocument {
            get {
                return ResourceManager.GetString("LoadDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loaded.
        /// </summary>
        public static string Loaded {
            get {
                return ResourceManager.GetString("Loaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loaded data sample.
        /// </summary>
        public static string LoadedDataSample {
            get {
                return ResourceManager.GetString("LoadedDataSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load failed.
        /// </summary>
        public static string LoadFailed {
            get {
                return ResourceManager.GetString("LoadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load from channel:.
        /// </summary>
        public static string LoadFromChannelWithColon {
            get {
                return ResourceManager.GetString("LoadFromChannelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load from file.
        /// </summary>
        public static string LoadFromFile {
            get {
                return ResourceManager.GetString("LoadFromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load from NORTALIA file system.
        /// </summary>
        public static string LoadFromNORTALIAFileSystemDialog {
            get {
                return ResourceManager.GetString("LoadFromNORTALIAFileSystemDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load from Windows file system.
        /// </summary>
        public static string LoadFromWindowsFileSystemDialog {
            get {
                return ResourceManager.GetString("LoadFromWindowsFileSystemDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load image.
        /// </summary>
        public static string LoadImage {
            get {
                return ResourceManager.GetString("LoadImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading.
        /// </summary>
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading content....
        /// </summary>
        public static string LoadingContentWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingContentWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading data....
        /// </summary>
        public static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading details....
        /// </summary>
        public static string LoadingDetailsWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingDetailsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading engagement group....
        /// </summary>
        public static string LoadingEngagementGroup {
            get {
                return ResourceManager.GetString("LoadingEngagementGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading file preview....
        /// </summary>
        public static string LoadingFilePreviewWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingFilePreviewWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading interaction.
        /// </summary>
        public static string LoadingInteraction {
            get {
                return ResourceManager.GetString("LoadingInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading linked files....
        /// </summary>
        public static string LoadingLinkedFilesWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingLinkedFilesWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading list values....
        /// </summary>
        public static string LoadingListValuesWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingListValuesWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading page....
        /// </summary>
        public static string LoadingPageWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingPageWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading preview....
        /// </summary>
        public static string LoadingPreviewWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingPreviewWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading response details.
        /// </summary>
        public static string LoadingResponseDetails {
            get {
                return ResourceManager.GetString("LoadingResponseDetails", resourceCulture);
            }
        }
    }
}
