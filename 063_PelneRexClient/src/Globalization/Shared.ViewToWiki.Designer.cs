namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string ViewUserPreferencesAndProfile {
            get {
                return ResourceManager.GetString("ViewUserPreferencesAndProfile", resourceCulture);
            }
        }
        
        public static string ViewWikiOptions {
            get {
                return ResourceManager.GetString("ViewWikiOptions", resourceCulture);
            }
        }
        
        public static string ViewWithColon {
            get {
                return ResourceManager.GetString("ViewWithColon", resourceCulture);
            }
        }
        
        public static string ViewWithFormat {
            get {
                return ResourceManager.GetString("ViewWithFormat", resourceCulture);
            }
        }
        
        public static string ViewWorkflowInstance {
            get {
                return ResourceManager.GetString("ViewWorkflowInstance", resourceCulture);
            }
        }
        
        public static string Visible {
            get {
                return ResourceManager.GetString("Visible", resourceCulture);
            }
        }
        
        public static string Visited {
            get {
                return ResourceManager.GetString("Visited", resourceCulture);
            }
        }
        
        public static string VisitorParameterWithColon {
            get {
                return ResourceManager.GetString("VisitorParameterWithColon", resourceCulture);
            }
        }
        
        public static string Visualization {
            get {
                return ResourceManager.GetString("Visualization", resourceCulture);
            }
        }
        
        public static string VisualizationWidgets {
            get {
                return ResourceManager.GetString("VisualizationWidgets", resourceCulture);
            }
        }
        
        public static string Visualize {
            get {
                return ResourceManager.GetString("Visualize", resourceCulture);
            }
        }
        
        public static string VisualizeWithEllipsis {
            get {
                return ResourceManager.GetString("VisualizeWithEllipsis", resourceCulture);
            }
        }
        
        public static string Vol {
            get {
                return ResourceManager.GetString("Vol", resourceCulture);
            }
        }
        
        public static string VolumeWithColon {
            get {
                return ResourceManager.GetString("VolumeWithColon", resourceCulture);
            }
        }
        
        public static string W {
            get {
                return ResourceManager.GetString("W", resourceCulture);
            }
        }
        
        public static string WaitAtThisActivityFor {
            get {
                return ResourceManager.GetString("WaitAtThisActivityFor", resourceCulture);
            }
        }
        
        public static string WaitForEvent {
            get {
                return ResourceManager.GetString("WaitForEvent", resourceCulture);
            }
        }
        
        public static string Waiting {
            get {
                return ResourceManager.GetString("Waiting", resourceCulture);
            }
        }
        
        public static string WaitingExecution {
            get {
                return ResourceManager.GetString("WaitingExecution", resourceCulture);
            }
        }
        
        public static string WaitingForNextTrigger {
            get {
                return ResourceManager.GetString("WaitingForNextTrigger", resourceCulture);
            }
        }
        
        public static string WaitingWithFormat {
            get {
                return ResourceManager.GetString("WaitingWithFormat", resourceCulture);
            }
        }
        
        public static string WaitsForWithFormat {
            get {
                return ResourceManager.GetString("WaitsForWithFormat", resourceCulture);
            }
        }
        
        public static string WalkThroughWidgetsTutorialToUpgradeYourDashboard {
            get {
                return ResourceManager.GetString("WalkThroughWidgetsTutorialToUpgradeYourDashboard", resourceCulture);
            }
        }
        
        public static string Warm {
            get {
                return ResourceManager.GetString("Warm", resourceCulture);
            }
        }
        
        public static string WarmReverse {
            get {
                return ResourceManager.GetString("WarmReverse", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string WARNINGDoingSoWillCauseAllActivitiesIncludingThoseThatHavePreviouslyCompletedToBeExecutedAgainInAdditionAnyNewRecordsFoundWillBeTargeted {
            get {
                return ResourceManager.GetString("WARNINGDoingSoWillCauseAllActivitiesIncludingThoseThatHavePreviouslyCompletedToBeE" +
                        "xecutedAgainInAdditionAnyNewRecordsFoundWillBeTargeted", resourceCulture);
            }
        }
        
        public static string WarningLengthOfExampleValueIsLongerThanConfiguredAttributeLength {
            get {
                return ResourceManager.GetString("WarningLengthOfExampleValueIsLongerThanConfiguredAttributeLength", resourceCulture);
            }
        }
        
        public static string WarningPleaseCloseAllPagesExceptForHomePageBeforeClearingSessionObjects {
            get {
                return ResourceManager.GetString("WarningPleaseCloseAllPagesExceptForHomePageBeforeClearingSessionObjects", resourceCulture);
            }
        }
        
        public static string WarningPleaseCloseAllPagesExceptForHomePageBeforeClearingStorageObjects {
            get {
                return ResourceManager.GetString("WarningPleaseCloseAllPagesExceptForHomePageBeforeClearingStorageObjects", resourceCulture);
            }
        }
        
        public static string WarningsWithFormat {
            get {
                return ResourceManager.GetString("WarningsWithFormat", resourceCulture);
            }
        }
        
        public static string WarningThisComputerProgramIsProtectedByCopyrightLawAndInternationalTreaties {
            get {
                return ResourceManager.GetString("WarningThisComputerProgramIsProtectedByCopyrightLawAndInternationalTreaties", resourceCulture);
            }
        }
        
        public static string Was {
            get {
                return ResourceManager.GetString("Was", resourceCulture);
            }
        }
        
        public static string Waterfall {
            get {
                return ResourceManager.GetString("Waterfall", resourceCulture);
            }
        }
        
        public static string WaterfallCountsWithinCriteriaListsAndLinkedembeddedSelectionRulesAreCurrentlyHidden {
            get {
                return ResourceManager.GetString("WaterfallCountsWithinCriteriaListsAndLinkedembeddedSelectionRulesAreCurrentlyHidde" +
                        "n", resourceCulture);
            }
        }
        
        public static string WaterfallForSelectionRule {
            get {
                return ResourceManager.GetString("WaterfallForSelectionRule", resourceCulture);
            }
        }
        
        public static string WaterfallForSelectionRuleWithFormat {
            get {
                return ResourceManager.GetString("WaterfallForSelectionRuleWithFormat", resourceCulture);
            }
        }
        
        public static string WaterfallForWorkflowInstanceWithFormat {
            get {
                return ResourceManager.GetString("WaterfallForWorkflowInstanceWithFormat", resourceCulture);
            }
        }
        
        public static string WaterfallReport {
            get {
                return ResourceManager.GetString("WaterfallReport", resourceCulture);
            }
        }
        
        public static string WaterfallXlsxWithFormat {
            get {
                return ResourceManager.GetString("WaterfallXlsxWithFormat", resourceCulture);
            }
        }
        
        public static string Weather {
            get {
                return ResourceManager.GetString("Weather", resourceCulture);
            }
        }
        
        public static string WeatherWhereYouNeedIt {
            get {
                return ResourceManager.GetString("WeatherWhereYouNeedIt", resourceCulture);
            }
        }
        
        public static string WeatherWidget {
            get {
                return ResourceManager.GetString("WeatherWidget", resourceCulture);
            }
        }
        
        public static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        public static string WebAdapters {
            get {
                return ResourceManager.GetString("WebAdapters", resourceCulture);
            }
        }
        
        public static string WebAdaptersAdminPage {
            get {
                return ResourceManager.GetString("WebAdaptersAdminPage", resourceCulture);
            }
        }
        
        public static string WebAdaptersLowerCase {
            get {
                return ResourceManager.GetString("WebAdaptersLowerCase", resourceCulture);
            }
        }
        
        public static string WebAdaptersWithColon {
            get {
                return ResourceManager.GetString("WebAdaptersWithColon", resourceCulture);
            }
        }
        
        public static string WebAdapterUsedShortenURLsOfferContent {
            get {
                return ResourceManager.GetString("WebAdapterUsedShortenURLsOfferContent", resourceCulture);
            }
        }
        
        public static string WebAddress {
            get {
                return ResourceManager.GetString("WebAddress", resourceCulture);
            }
        }
        
        public static string WebBrowser {
            get {
                return ResourceManager.GetString("WebBrowser", resourceCulture);
            }
        }
        
        public static string WebBrowserCacheHasBeenCleared {
            get {
                return ResourceManager.GetString("WebBrowserCacheHasBeenCleared", resourceCulture);
            }
        }
        
        public static string WebCacheQueuePathWithColon {
            get {
                return ResourceManager.GetString("WebCacheQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string WebConfigSectionContainingMemcachedConfiguration {
            get {
                return ResourceManager.GetString("WebConfigSectionContainingMemcachedConfiguration", resourceCulture);
            }
        }
        
        public static string WebContentDefaultWithColon {
            get {
                return ResourceManager.GetString("WebContentDefaultWithColon", resourceCulture);
            }
        }
        
        public static string WebContentSlot {
            get {
                return ResourceManager.GetString("WebContentSlot", resourceCulture);
            }
        }
        
        public static string WebContentSlotKey {
            get {
                return ResourceManager.GetString("WebContentSlotKey", resourceCulture);
            }
        }
        
        public static string WebContentSlots {
            get {
                return ResourceManager.GetString("WebContentSlots", resourceCulture);
            }
        }
        
        public static string WebContentSlotsWithColon {
            get {
                return ResourceManager.GetString("WebContentSlotsWithColon", resourceCulture);
            }
        }
        
        public static string WebEvents {
            get {
                return ResourceManager.GetString("WebEvents", resourceCulture);
            }
        }
        
        public static string WebEventsAdapterThatDefinesSetOfEventsUponWhichDecisionCriteriaCanBeBased {
            get {
                return ResourceManager.GetString("WebEventsAdapterThatDefinesSetOfEventsUponWhichDecisionCriteriaCanBeBased", resourceCulture);
            }
        }
        
        public static string WebEventsAdapterUsedToSupplyGoal {
            get {
                return ResourceManager.GetString("WebEventsAdapterUsedToSupplyGoal", resourceCulture);
            }
        }
        
        public static string WebEventsQueuePathWithColon {
            get {
                return ResourceManager.GetString("WebEventsQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string WebForm {
            get {
                return ResourceManager.GetString("WebForm", resourceCulture);
            }
        }
        
        public static string WebFormAsset {
            get {
                return ResourceManager.GetString("WebFormAsset", resourceCulture);
            }
        }
        
        public static string WebFormDigitalAssetDesignerPage {
            get {
                return ResourceManager.GetString("WebFormDigitalAssetDesignerPage", resourceCulture);
            }
        }
        
        public static string WebFormHtml {
            get {
                return ResourceManager.GetString("WebFormHtml", resourceCulture);
            }
        }
        
        public static string WebFormLayout {
            get {
                return ResourceManager.GetString("WebFormLayout", resourceCulture);
            }
        }
        
        public static string WebFormOptions {
            get {
                return ResourceManager.GetString("WebFormOptions", resourceCulture);
            }
        }
        
        public static string WebFormQueuePathWithColon {
            get {
                return ResourceManager.GetString("WebFormQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string WebForms {
            get {
                return ResourceManager.GetString("WebForms", resourceCulture);
            }
        }
        
        public static string WebFormWithColon {
            get {
                return ResourceManager.GetString("WebFormWithColon", resourceCulture);
            }
        }
        
        public static string WebOfferWithColon {
            get {
                return ResourceManager.GetString("WebOfferWithColon", resourceCulture);
            }
        }
        
        public static string WebPageInWhichWebOfferToBeHosted {
            get {
                return ResourceManager.GetString("WebPageInWhichWebOfferToBeHosted", resourceCulture);
            }
        }
        
        public static string WebPageToTestPublishedContent {
            get {
                return ResourceManager.GetString("WebPageToTestPublishedContent", resourceCulture);
            }
        }
        
        public static string WebPageUrlWithColon {
            get {
                return ResourceManager.GetString("WebPageUrlWithColon", resourceCulture);
            }
        }
        
        public static string WebPublishSites {
            get {
                return ResourceManager.GetString("WebPublishSites", resourceCulture);
            }
        }
        
        public static string WebPublishSitesLowerCase {
            get {
                return ResourceManager.GetString("WebPublishSitesLowerCase", resourceCulture);
            }
        }
        
        public static string WebSiteMaps {
            get {
                return ResourceManager.GetString("WebSiteMaps", resourceCulture);
            }
        }
        
        public static string WebSiteUrlWithColon {
            get {
                return ResourceManager.GetString("WebSiteUrlWithColon", resourceCulture);
            }
        }
        
        public static string WebTemplate {
            get {
                return ResourceManager.GetString("WebTemplate", resourceCulture);
            }
        }
        
        public static string WebTracking {
            get {
                return ResourceManager.GetString("WebTracking", resourceCulture);
            }
        }
        
        public static string WebTrackingWithColon {
            get {
                return ResourceManager.GetString("WebTrackingWithColon", resourceCulture);
            }
        }
        
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        public static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        public static string Weekday {
            get {
                return ResourceManager.GetString("Weekday", resourceCulture);
            }
        }
        
        public static string WeekendDay {
            get {
                return ResourceManager.GetString("WeekendDay", resourceCulture);
            }
        }
        
        public static string Weekly {
            get {
                return ResourceManager.GetString("Weekly", resourceCulture);
            }
        }
        
        public static string Weeks {
            get {
                return ResourceManager.GetString("Weeks", resourceCulture);
            }
        }
        
        public static string WeeksWithFormat {
            get {
                return ResourceManager.GetString("WeeksWithFormat", resourceCulture);
            }
        }
        
        public static string WeeksWithParenthesis {
            get {
                return ResourceManager.GetString("WeeksWithParenthesis", resourceCulture);
            }
        }
        
        public static string WeGotEverythingWeNeedToPutTogetherYourNewHomePage {
            get {
                return ResourceManager.GetString("WeGotEverythingWeNeedToPutTogetherYourNewHomePage", resourceCulture);
            }
        }
        
        public static string WeightOverrideWithColon {
            get {
                return ResourceManager.GetString("WeightOverrideWithColon", resourceCulture);
            }
        }
        
        public static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        public static string WelcomeToEmailBuilder {
            get {
                return ResourceManager.GetString("WelcomeToEmailBuilder", resourceCulture);
            }
        }
        
        public static string WelcomeToEngagementActivityBuilder {
            get {
                return ResourceManager.GetString("WelcomeToEngagementActivityBuilder", resourceCulture);
            }
        }
        
        public static string WelcomeToEngagementGroupBuilder {
            get {
                return ResourceManager.GetString("WelcomeToEngagementGroupBuilder", resourceCulture);
            }
        }
        
        public static string WelcomeToTheAudienceBuilder {
            get {
                return ResourceManager.GetString("WelcomeToTheAudienceBuilder", resourceCulture);
            }
        }
        
        public static string WelcomeToYourNewHomePage {
            get {
                return ResourceManager.GetString("WelcomeToYourNewHomePage", resourceCulture);
            }
        }
        
        public static string WeThinkYouReMissingOutButThatSCool {
            get {
                return ResourceManager.GetString("WeThinkYouReMissingOutButThatSCool", resourceCulture);
            }
        }
        
        public static string WfInstanceGuid {
            get {
                return ResourceManager.GetString("WfInstanceGuid", resourceCulture);
            }
        }
        
        public static string WfInstanceId {
            get {
                return ResourceManager.GetString("WfInstanceId", resourceCulture);
            }
        }
        
        public static string WhatIsYourOldestCousinsFirstName {
            get {
                return ResourceManager.GetString("WhatIsYourOldestCousinsFirstName", resourceCulture);
            }
        }
        
        public static string WhatIsYourOldestNiecesnephewsFirstName {
            get {
                return ResourceManager.GetString("WhatIsYourOldestNiecesnephewsFirstName", resourceCulture);
            }
        }
        
        public static string WhatIsYourYoungestChildsFirstName {
            get {
                return ResourceManager.GetString("WhatIsYourYoungestChildsFirstName", resourceCulture);
            }
        }
        
        public static string WhatSNew {
            get {
                return ResourceManager.GetString("WhatSNew", resourceCulture);
            }
        }
        
        public static string WhatsYourFavoriteUnclesauntsFirstName {
            get {
                return ResourceManager.GetString("WhatsYourFavoriteUnclesauntsFirstName", resourceCulture);
            }
        }
        
        public static string WhatsYourLibraryCardNumber {
            get {
                return ResourceManager.GetString("WhatsYourLibraryCardNumber", resourceCulture);
            }
        }
        
        public static string WhatsYourPrimaryFrequentFlyerNumber {
            get {
                return ResourceManager.GetString("WhatsYourPrimaryFrequentFlyerNumber", resourceCulture);
            }
        }
        
        public static string WhatWasYourFirstPetsName {
            get {
                return ResourceManager.GetString("WhatWasYourFirstPetsName", resourceCulture);
            }
        }
        
        public static string WhatWasYourFirstPhoneNumber {
            get {
                return ResourceManager.GetString("WhatWasYourFirstPhoneNumber", resourceCulture);
            }
        }
        
        public static string WhatWasYourFirstTeachersName {
            get {
                return ResourceManager.GetString("WhatWasYourFirstTeachersName", resourceCulture);
            }
        }
        
        public static string WhatWasYourGrandfathersOccupation {
            get {
                return ResourceManager.GetString("WhatWasYourGrandfathersOccupation", resourceCulture);
            }
        }
        
        public static string WhatWasYourMothersPlaceOfBirth {
            get {
                return ResourceManager.GetString("WhatWasYourMothersPlaceOfBirth", resourceCulture);
            }
        }
        
        public static string When {
            get {
                return ResourceManager.GetString("When", resourceCulture);
            }
        }
        
        public static string WhenCheckedContactsTargetedByPreviousAudienceOutputsDisregardedByThisBlock {
            get {
                return ResourceManager.GetString("WhenCheckedContactsTargetedByPreviousAudienceOutputsDisregardedByThisBlock", resourceCulture);
            }
        }
        
        public static string WhenCheckedDefaultMetricListsBeingUsedForThisNodeCanBeOverriden {
            get {
                return ResourceManager.GetString("WhenCheckedDefaultMetricListsBeingUsedForThisNodeCanBeOverriden", resourceCulture);
            }
        }
        
        public static string WhenCheckedDetailsOfDropOffCountsAtEachSuppressionAvailableAtAudienceInstanceViewer {
            get {
                return ResourceManager.GetString("WhenCheckedDetailsOfDropOffCountsAtEachSuppressionAvailableAtAudienceInstanceViewer" +
                        "", resourceCulture);
            }
        }
        
        public static string WhenCheckedOutputsDeduplicatedAfterAnySelectionRuleFiltersApplied {
            get {
                return ResourceManager.GetString("WhenCheckedOutputsDeduplicatedAfterAnySelectionRuleFiltersApplied", resourceCulture);
            }
        }
        
        public static string WhenDoYouWantYourCampaignToRun {
            get {
                return ResourceManager.GetString("WhenDoYouWantYourCampaignToRun", resourceCulture);
            }
        }
        
        public static string WhenDoYouWantYourWorkflowToRun {
            get {
                return ResourceManager.GetString("WhenDoYouWantYourWorkflowToRun", resourceCulture);
            }
        }
        
        public static string WhenEnablingChooseWhetherToPublishRulesAndContentToCacheAllowingDynamicContentToBeServedOnRequestByaWebSiteOrWhetherToPublishRulesOnlyToCacheAndContentToaWebSite {
            get {
                return ResourceManager.GetString("WhenEnablingChooseWhetherToPublishRulesAndContentToCacheAllowingDynamicContentToBeS" +
                        "ervedOnRequestByaWebSiteOrWhetherToPublishRulesOnlyToCacheAndContentToaWebSite", resourceCulture);
            }
        }
        
        public static string Whenever {
            get {
                return ResourceManager.GetString("Whenever", resourceCulture);
            }
        }
        
        public static string WhenInteractionWorkflowContainingEmailOfferIsRunInProductionModeEmailsAreSentTotheSpecifiedaudience {
            get {
                return ResourceManager.GetString("WhenInteractionWorkflowContainingEmailOfferIsRunInProductionModeEmailsAreSentTotheS" +
                        "pecifiedaudience", resourceCulture);
            }
        }
        
        public static string WhenInteractionWorkflowContainingEmailOfferIsRunInTestModeEmailsAreNotSent {
            get {
                return ResourceManager.GetString("WhenInteractionWorkflowContainingEmailOfferIsRunInTestModeEmailsAreNotSent", resourceCulture);
            }
        }
        
        public static string WhenMostRecentWorkflowEventOccurred {
            get {
                return ResourceManager.GetString("WhenMostRecentWorkflowEventOccurred", resourceCulture);
            }
        }
        
        public static string WhenNewerOrBranchedFileAlreadyExistsWithColon {
            get {
                return ResourceManager.GetString("WhenNewerOrBranchedFileAlreadyExistsWithColon", resourceCulture);
            }
        }
        
        public static string WhenNodeManagerWillNextCheckIfTriggerNeedsToBeFired {
            get {
                return ResourceManager.GetString("WhenNodeManagerWillNextCheckIfTriggerNeedsToBeFired", resourceCulture);
            }
        }
        
        public static string WhenNoTypesAreSelectedAllTypesAreReturnedInSearchResults {
            get {
                return ResourceManager.GetString("WhenNoTypesAreSelectedAllTypesAreReturnedInSearchResults", resourceCulture);
            }
        }
        
        public static string WhenNoTypesAreSelectedAllTypesAreReturnedInTheResults {
            get {
                return ResourceManager.GetString("WhenNoTypesAreSelectedAllTypesAreReturnedInTheResults", resourceCulture);
            }
        }
        
        public static string WhenOlderFileAlreadyExistsWithColon {
            get {
                return ResourceManager.GetString("WhenOlderFileAlreadyExistsWithColon", resourceCulture);
            }
        }
        
        public static string WhenPlayedThisWorkflowWillTargetItsAudienceWithSpecifiedOffer {
            get {
                return ResourceManager.GetString("WhenPlayedThisWorkflowWillTargetItsAudienceWithSpecifiedOffer", resourceCulture);
            }
        }
        
        public static string WhenSetToTrueFacilitatesAccessToTheNORTALIARealtimeAPIHelpDocumentation {
            get {
                return ResourceManager.GetString("WhenSetToTrueFacilitatesAccessToTheNORTALIARealtimeAPIHelpDocumentation", resourceCulture);
            }
        }
        
        public static string WhenSetToTrueFacilitatesSpecificationOfAMinimumThreadPoolSizeDifferentToTheDefaultSetting {
            get {
                return ResourceManager.GetString("WhenSetToTrueFacilitatesSpecificationOfAMinimumThreadPoolSizeDifferentToTheDefaultSe" +
                        "tting", resourceCulture);
            }
        }
        
        public static string WhenTriggerWasFirstActivated {
            get {
                return ResourceManager.GetString("WhenTriggerWasFirstActivated", resourceCulture);
            }
        }
        
        public static string WhenWidthConstrainedWithColon {
            get {
                return ResourceManager.GetString("WhenWidthConstrainedWithColon", resourceCulture);
            }
        }
        
        public static string WhenYouClickFinishToCloseAudienceBuilderYouCan {
            get {
                return ResourceManager.GetString("WhenYouClickFinishToCloseAudienceBuilderYouCan", resourceCulture);
            }
        }
        
        public static string WhenYouSaveTheAudienceYouCanTestItAndIfTheResultsAreAsExpectedYouCanSendEmailsToAudienceItDefines {
            get {
                return ResourceManager.GetString("WhenYouSaveTheAudienceYouCanTestItAndIfTheResultsAreAsExpectedYouCanSendEmailsToAu" +
                        "dienceItDefines", resourceCulture);
            }
        }
        
        public static string WhereDidYouMeetYourSpouse {
            get {
                return ResourceManager.GetString("WhereDidYouMeetYourSpouse", resourceCulture);
            }
        }
        
        public static string WhereDidYouSpendYourHoneymoon {
            get {
                return ResourceManager.GetString("WhereDidYouSpendYourHoneymoon", resourceCulture);
            }
        }
        
        public static string WhereIAmMentioned {
            get {
                return ResourceManager.GetString("WhereIAmMentioned", resourceCulture);
            }
        }
        
        public static string WhereIsWithColon {
            get {
                return ResourceManager.GetString("WhereIsWithColon", resourceCulture);
            }
        }
        
        public static string WhereListAssetIndexWithColon {
            get {
                return ResourceManager.GetString("WhereListAssetIndexWithColon", resourceCulture);
            }
        }
        
        public static string WhereListAssetTextContentWithColon {
            get {
                return ResourceManager.GetString("WhereListAssetTextContentWithColon", resourceCulture);
            }
        }
        
        public static string WhereModelProjectBandIsWithColon {
            get {
                return ResourceManager.GetString("WhereModelProjectBandIsWithColon", resourceCulture);
            }
        }
        
        public static string WhereSegmentNameIsWithColon {
            get {
                return ResourceManager.GetString("WhereSegmentNameIsWithColon", resourceCulture);
            }
        }
        
        public static string WhereTheAudienceOutputNameIs {
            get {
                return ResourceManager.GetString("WhereTheAudienceOutputNameIs", resourceCulture);
            }
        }
        
        public static string WhereTheChannelNameIs {
            get {
                return ResourceManager.GetString("WhereTheChannelNameIs", resourceCulture);
            }
        }
        
        public static string WhereTheDeliveryMethodIs {
            get {
                return ResourceManager.GetString("WhereTheDeliveryMethodIs", resourceCulture);
            }
        }
        
        public static string WhereTheInteractionNameIs {
            get {
                return ResourceManager.GetString("WhereTheInteractionNameIs", resourceCulture);
            }
        }
        
        public static string WhereTheOfferActivityNameIs {
            get {
                return ResourceManager.GetString("WhereTheOfferActivityNameIs", resourceCulture);
            }
        }
        
        public static string WhereTheOfferNameIs {
            get {
                return ResourceManager.GetString("WhereTheOfferNameIs", resourceCulture);
            }
        }
        
        public static string WhereTheOfferNameIsWithProperCase {
            get {
                return ResourceManager.GetString("WhereTheOfferNameIsWithProperCase", resourceCulture);
            }
        }
        
        public static string WhetherBackfillFilesAreGeneratedInTestMode {
            get {
                return ResourceManager.GetString("WhetherBackfillFilesAreGeneratedInTestMode", resourceCulture);
            }
        }
        
        public static string WhetherCellListProducesDefaultCellForAllNonExplicitlyTargetedRecords {
            get {
                return ResourceManager.GetString("WhetherCellListProducesDefaultCellForAllNonExplicitlyTargetedRecords", resourceCulture);
            }
        }
        
        public static string WhetherFilesContainingAggregatedChannelMetricsWillBeProduced {
            get {
                return ResourceManager.GetString("WhetherFilesContainingAggregatedChannelMetricsWillBeProduced", resourceCulture);
            }
        }
        
        public static string WhetherFilesContainingOfferHistoryBackfillDataWillBeProducedForThisAudienceDefinition {
            get {
                return ResourceManager.GetString("WhetherFilesContainingOfferHistoryBackfillDataWillBeProducedForThisAudienceDefinitio" +
                        "n", resourceCulture);
            }
        }
        
        public static string WhetherFilesContainingValidationInformationWillBeProducedForThisAudienceDefinition {
            get {
                return ResourceManager.GetString("WhetherFilesContainingValidationInformationWillBeProducedForThisAudienceDefinition", resourceCulture);
            }
        }
        
        public static string WhetherHeadersDefinedForEachColumnWillBeShown {
            get {
                return ResourceManager.GetString("WhetherHeadersDefinedForEachColumnWillBeShown", resourceCulture);
            }
        }
        
        public static string WhetherSegmentsOfAudienceWillBeUsedAsADimension {
            get {
                return ResourceManager.GetString("WhetherSegmentsOfAudienceWillBeUsedAsADimension", resourceCulture);
            }
        }
        
        public static string WhetherThisProviderIsUsedForWebProcessing {
            get {
                return ResourceManager.GetString("WhetherThisProviderIsUsedForWebProcessing", resourceCulture);
            }
        }
        
        public static string WhetherThisTriggerHasAnyConstraints {
            get {
                return ResourceManager.GetString("WhetherThisTriggerHasAnyConstraints", resourceCulture);
            }
        }
        
        public static string WhetherToApplySpecificHtmlStylesToTableWhenItIsUsedInHtmlContent {
            get {
                return ResourceManager.GetString("WhetherToApplySpecificHtmlStylesToTableWhenItIsUsedInHtmlContent", resourceCulture);
            }
        }
        
        public static string WhetherTriggerWasActivatedInTestMode {
            get {
                return ResourceManager.GetString("WhetherTriggerWasActivatedInTestMode", resourceCulture);
            }
        }
        
        public static string WhiteboardCopiedToClipboard {
            get {
                return ResourceManager.GetString("WhiteboardCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string WhoIsYourFavoriteHistoricalPerson {
            get {
                return ResourceManager.GetString("WhoIsYourFavoriteHistoricalPerson", resourceCulture);
            }
        }
        
        public static string WhoWasYourBestChildhoodFriend {
            get {
                return ResourceManager.GetString("WhoWasYourBestChildhoodFriend", resourceCulture);
            }
        }
        
        public static string WhoWasYourFavoriteTeacher {
            get {
                return ResourceManager.GetString("WhoWasYourFavoriteTeacher", resourceCulture);
            }
        }
        
        public static string Wide {
            get {
                return ResourceManager.GetString("Wide", resourceCulture);
            }
        }
        
        public static string Widget {
            get {
                return ResourceManager.GetString("Widget", resourceCulture);
            }
        }
        
        public static string WidgetControl {
            get {
                return ResourceManager.GetString("WidgetControl", resourceCulture);
            }
        }
        
        public static string WidgetDataCopiedToClipboard {
            get {
                return ResourceManager.GetString("WidgetDataCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string WidgetDataCouldNotBeCopiedToClipboard {
            get {
                return ResourceManager.GetString("WidgetDataCouldNotBeCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string WidgetImageCopiedToClipboard {
            get {
                return ResourceManager.GetString("WidgetImageCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string WidgetPreview {
            get {
                return ResourceManager.GetString("WidgetPreview", resourceCulture);
            }
        }
        
        public static string Widgets {
            get {
                return ResourceManager.GetString("Widgets", resourceCulture);
            }
        }
        
        public static string WidgetsAreTheKeyToCustomizingYourHomePage {
            get {
                return ResourceManager.GetString("WidgetsAreTheKeyToCustomizingYourHomePage", resourceCulture);
            }
        }
        
        public static string WidgetSaved {
            get {
                return ResourceManager.GetString("WidgetSaved", resourceCulture);
            }
        }
        
        public static string WidgetsDashboardPart {
            get {
                return ResourceManager.GetString("WidgetsDashboardPart", resourceCulture);
            }
        }
        
        public static string WidgetsDashboardPartSaved {
            get {
                return ResourceManager.GetString("WidgetsDashboardPartSaved", resourceCulture);
            }
        }
        
        public static string WidgetsDashboardPartWithColon {
            get {
                return ResourceManager.GetString("WidgetsDashboardPartWithColon", resourceCulture);
            }
        }
        
        public static string WidgetSizeWithColon {
            get {
                return ResourceManager.GetString("WidgetSizeWithColon", resourceCulture);
            }
        }
        
        public static string WidthOfColumnMustBeAtLeast50px {
            get {
                return ResourceManager.GetString("WidthOfColumnMustBeAtLeast50px", resourceCulture);
            }
        }
        
        public static string WidthWithColon {
            get {
                return ResourceManager.GetString("WidthWithColon", resourceCulture);
            }
        }
        
        public static string Wiki {
            get {
                return ResourceManager.GetString("Wiki", resourceCulture);
            }
        }
        
        public static string WikiBrowser {
            get {
                return ResourceManager.GetString("WikiBrowser", resourceCulture);
            }
        }
        
        public static string WikiDesigner {
            get {
                return ResourceManager.GetString("WikiDesigner", resourceCulture);
            }
        }
        
        public static string WikiOptions {
            get {
                return ResourceManager.GetString("WikiOptions", resourceCulture);
            }
        }
    }
}
