namespace PelneRex.Client.Globalization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Audit Log Search Options.
        /// </summary>
        public static string AuditLogSearchOptions {
            get {
                return ResourceManager.GetString("AuditLogSearchOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audits the joins to scan for missing tables, columns, data type mismatches and missing indexes.
        /// </summary>
        public static string AuditsTheJoinsToScanForMissingTablesColumnsDataTypeMismatchesAndMissingIndexes {
            get {
                return ResourceManager.GetString("AuditsTheJoinsToScanForMissingTablesColumnsDataTypeMismatchesAndMissingIndexes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subtype.
        /// </summary>
        public static string AuditSubType {
            get {
                return ResourceManager.GetString("AuditSubType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subtype.
        /// </summary>
        public static string AuditSubTypeSentenceCase {
            get {
                return ResourceManager.GetString("AuditSubTypeSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timestamp.
        /// </summary>
        public static string AuditTimestamp {
            get {
                return ResourceManager.GetString("AuditTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string AuditType {
            get {
                return ResourceManager.GetString("AuditType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string AuditTypeSentenceCase {
            get {
                return ResourceManager.GetString("AuditTypeSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Author.
        /// </summary>
        public static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authorization token used by NORTALIA Realtime API when connecting to the NORTALIA Realtime Agent.
        /// </summary>
        public static string AuthorizationTokenUsedByNORTALIARealtimeAPIWhenConnectingToTheNORTALIARealtimeAgent {
            get {
                return ResourceManager.GetString("AuthorizationTokenUsedByNORTALIARealtimeAPIWhenConnectingToTheNORTALIARealtimeAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authorization token used when connecting to the NORTALIA Realtime API.
        /// </summary>
        public static string AuthorizationTokenUsedWhenConnectingToTheNORTALIARealtimeAPI {
            get {
                return ResourceManager.GetString("AuthorizationTokenUsedWhenConnectingToTheNORTALIARealtimeAPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Author:.
        /// </summary>
        public static string AuthorWithColon {
            get {
                return ResourceManager.GetString("AuthorWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto.
        /// </summary>
        public static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto cache enabled.
        /// </summary>
        public static string AutoCacheEnabled {
            get {
                return ResourceManager.GetString("AutoCacheEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto cache values:.
        /// </summary>
        public static string AutoCacheValuesWithColon {
            get {
                return ResourceManager.GetString("AutoCacheValuesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-created during HTML asset import.
        /// </summary>
        public static string AutoCreatedDuringHTMLAssetImport {
            get {
                return ResourceManager.GetString("AutoCreatedDuringHTMLAssetImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autofit.
        /// </summary>
        public static string Autofit {
            get {
                return ResourceManager.GetString("Autofit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autofit standard.
        /// </summary>
        public static string AutoFitFixed {
            get {
                return ResourceManager.GetString("AutoFitFixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autofit window.
        /// </summary>
        public static string AutofitToWindow {
            get {
                return ResourceManager.GetString("AutofitToWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic.
        /// </summary>
        public static string Automatic {
            get {
                return ResourceManager.GetString("Automatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically create attribute columns:.
        /// </summary>
        public static string AutomaticallyCreateAttributeColumnsWithColon {
            get {
                return ResourceManager.GetString("AutomaticallyCreateAttributeColumnsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically generates textual email content from current HTML email content.
        /// </summary>
        public static string AutomaticallyGeneratesTextualEmailContentFromCurrentHtmlEmailContent {
            get {
                return ResourceManager.GetString("AutomaticallyGeneratesTextualEmailContentFromCurrentHtmlEmailContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically log in to last server using saved username and password.
        /// </summary>
        public static string AutomaticallyLogInToLastServerUsingSavedUsernameAndPassword {
            get {
                return ResourceManager.GetString("AutomaticallyLogInToLastServerUsingSavedUsernameAndPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically resize the column widths based on the size of the text in them or keep the widths with fixed size.
        /// </summary>
        public static string AutomaticallyResizeTheColumnWidthsBasedOnTheSizeOfTheTextInThemOrKeepTheWidthsWithFixedSize {
            get {
                return ResourceManager.GetString("AutomaticallyResizeTheColumnWidthsBasedOnTheSizeOfTheTextInThemOrKeepTheWidthsWithFixe" +
                        "dSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic refresh is disabled.
        /// </summary>
        public static string AutomaticRefreshIsDisabled {
            get {
                return ResourceManager.GetString("AutomaticRefreshIsDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic status updates are disabled.
        /// </summary>
        public static string AutomaticStatusUpdatesAreDisabled {
            get {
                return ResourceManager.GetString("AutomaticStatusUpdatesAreDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic system health task and snapshot updates are disabled.
        /// </summary>
        public static string AutomaticSystemHealthTaskAndSnapshotUpdatesAreDisabled {
            get {
                return ResourceManager.GetString("AutomaticSystemHealthTaskAndSnapshotUpdatesAreDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto refresh: .
        /// </summary>
        public static string AutoRefreshWithColon {
            get {
                return ResourceManager.GetString("AutoRefreshWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autumn.
        /// </summary>
        public static string Autumn {
            get {
                return ResourceManager.GetString("Autumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutumnReverse.
        /// </summary>
        public static string AutumnReverse {
            get {
                return ResourceManager.GetString("AutumnReverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliary databases:.
        /// </summary>
        public static string AuxiliaryDatabasesWithColon {
            get {
                return ResourceManager.GetString("AuxiliaryDatabasesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliary filter.
        /// </summary>
        public static string AuxiliaryFilter {
            get {
                return ResourceManager.GetString("AuxiliaryFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available results for published content.
        /// </summary>
        public static string AvailableResultsForPublishedContent {
            get {
                return ResourceManager.GetString("AvailableResultsForPublishedContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available values.
        /// </summary>
        public static string AvailableValues {
            get {
                return ResourceManager.GetString("AvailableValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average.
        /// </summary>
        public static string Average {
            get {
                return ResourceManager.GetString("Average", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Awaiting Approval.
        /// </summary>
        public static string AwaitingApproval {
            get {
                return ResourceManager.GetString("AwaitingApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Awaiting approval (Previous version approved).
        /// </summary>
        public static string AwaitingApprovalPreviousVersionApproved {
            get {
                return ResourceManager.GetString("AwaitingApprovalPreviousVersionApproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AwaitingTrigger.
        /// </summary>
        public static string AwaitingTrigger {
            get {
                return ResourceManager.GetString("AwaitingTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A week.
        /// </summary>
        public static string AWeek {
            get {
                return ResourceManager.GetString("AWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Azure AD.
        /// </summary>
        public static string AzureAd {
            get {
                return ResourceManager.GetString("AzureAd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Azure Redis Cache connection string.
        /// </summary>
        public static string AzureRedisCacheConnectionString {
            get {
                return ResourceManager.GetString("AzureRedisCacheConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B.
        /// </summary>
        public static string B {
            get {
                return ResourceManager.GetString("B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        public static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backfill export configuration.
        /// </summary>
        public static string BackfillExportConfiguration {
            get {
                return ResourceManager.GetString("BackfillExportConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backfill export template:.
        /// </summary>
        public static string BackfillExportTemplateWithColon {
            get {
                return ResourceManager.GetString("BackfillExportTemplateWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backfill external content provider:.
        /// </summary>
        public static string BackfillExternalContentProviderWithColon {
            get {
                return ResourceManager.GetString("BackfillExternalContentProviderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backfill extract location:.
        /// </summary>
        public static string BackfillExtractLocationWithColon {
            get {
                return ResourceManager.GetString("BackfillExtractLocationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backfill FTP location:.
        /// </summary>
        public static string BackfillFTPLocationWithColon {
            get {
                return ResourceManager.GetString("BackfillFTPLocationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Background:.
        /// </summary>
        public static string BackgroundWithColon {
            get {
                return ResourceManager.GetString("BackgroundWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Band attribute.
        /// </summary>
        public static string BandAttribute {
            get {
                return ResourceManager.GetString("BandAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banding.
        /// </summary>
        public static string Banding {
            get {
                return ResourceManager.GetString("Banding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banding attribute.
        /// </summary>
        public static string BandingAttribute {
            get {
                return ResourceManager.GetString("BandingAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banding attribute:.
        /// </summary>
        public static string BandingAttributeWithColon {
            get {
                return ResourceManager.GetString("BandingAttributeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Band name.
        /// </summary>
        public static string BandName {
            get {
                return ResourceManager.GetString("BandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bands.
        /// </summary>
        public static string Bands {
            get {
                return ResourceManager.GetString("Bands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banking.
        /// </summary>
        public static string Banking {
            get {
                return ResourceManager.GetString("Banking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on an aggregation.
        /// </summary>
        public static string BasedOnAnAggregation {
            get {
                return ResourceManager.GetString("BasedOnAnAggregation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on an attribute.
        /// </summary>
        public static string BasedOnAnAttribute {
            get {
                return ResourceManager.GetString("BasedOnAnAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on channel &apos;{0}&apos;.
        /// </summary>
        public static string BasedOnChannelWithFormat {
            get {
                return ResourceManager.GetString("BasedOnChannelWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on message list &apos;{0}&apos;.
        /// </summary>
        public static string BasedOnMessageListWithFormat {
            get {
                return ResourceManager.GetString("BasedOnMessageListWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on offer &apos;{0}&apos;.
        /// </summary>
        public static string BasedOnOfferWithFormat {
            get {
                return ResourceManager.GetString("BasedOnOfferWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on the &apos;{0}&apos; message list.
        /// </summary>
        public static string BasedOnThe0MessageList {
            get {
                return ResourceManager.GetString("BasedOnThe0MessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base sender email and name on existing attributes.
        /// </summary>
        public static string BaseSenderEmailAndNameOnExistingAttributes {
            get {
                return ResourceManager.GetString("BaseSenderEmailAndNameOnExistingAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic.
        /// </summary>
        public static string Basic {
            get {
                return ResourceManager.GetString("Basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic export output format.
        /// </summary>
        public static string BasicExportOutputFormat {
            get {
                return ResourceManager.GetString("BasicExportOutputFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic - on event, activity will be created.
        /// </summary>
        public static string BasicOnEventActivityWillBeCreated {
            get {
                return ResourceManager.GetString("BasicOnEventActivityWillBeCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic shapes.
        /// </summary>
        public static string BasicShapes {
            get {
                return ResourceManager.GetString("BasicShapes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Batch.
        /// </summary>
        public static string Batch {
            get {
                return ResourceManager.GetString("Batch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Batch audience.
        /// </summary>
        public static string BatchAudience {
            get {
                return ResourceManager.GetString("BatchAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BCC email address:.
        /// </summary>
        public static string BccEmailAddressWithColon {
            get {
                return ResourceManager.GetString("BccEmailAddressWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before.
        /// </summary>
        public static string Before {
            get {
                return ResourceManager.GetString("Before", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to before now.
        /// </summary>
        public static string BeforeNow {
            get {
                return ResourceManager.GetString("BeforeNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before Now.
        /// </summary>
        public static string BeforeNowInSentenceCase {
            get {
                return ResourceManager.GetString("BeforeNowInSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to before now (e.g. &apos;{0}&apos;).
        /// </summary>
        public static string BeforeNowWithWithFormat {
            get {
                return ResourceManager.GetString("BeforeNowWithWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before.
        /// </summary>
        public static string BeforeProperCase {
            get {
                return ResourceManager.GetString("BeforeProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before your audience is created, you must give it a name..
        /// </summary>
        public static string BeforeYourAudienceIsCreatedYouMustGiveItName {
            get {
                return ResourceManager.GetString("BeforeYourAudienceIsCreatedYouMustGiveItName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before your email offer is created, you must give it a name..
        /// </summary>
        public static string BeforeYourEmailOfferIsCreatedYouMustGiveItName {
            get {
                return ResourceManager.GetString("BeforeYourEmailOfferIsCreatedYouMustGiveItName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before your engagement activity is created, you must give it a name.
        /// </summary>
        public static string BeforeYourEngagementActivityIsCreatedYouMustGiveItAName {
            get {
                return ResourceManager.GetString("BeforeYourEngagementActivityIsCreatedYouMustGiveItAName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before your engagement group is created, you must give it a name..
        /// </summary>
        public static string BeforeYourEngagementGroupIsCreatedYouMustGiveItName {
            get {
                return ResourceManager.GetString("BeforeYourEngagementGroupIsCreatedYouMustGiveItName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before your interaction is created, you must give it a name.
        /// </summary>
        public static string BeforeYourinteractionisCreatedYouMustGiveItAName {
            get {
                return ResourceManager.GetString("BeforeYourinteractionisCreatedYouMustGiveItAName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before your selection rule is created, you must give it a name..
        /// </summary>
        public static string BeforeYourSelectionRuleIsCreatedYouMustGiveItName {
            get {
                return ResourceManager.GetString("BeforeYourSelectionRuleIsCreatedYouMustGiveItName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Being enabled.
        /// </summary>
        public static string BeingEnabled {
            get {
                return ResourceManager.GetString("BeingEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Below are the bands applied to this output:.
        /// </summary>
        public static string BelowAreTheBandsAppliedToThisOutputWithColon {
            get {
                return ResourceManager.GetString("BelowAreTheBandsAppliedToThisOutputWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Best fit score.
        /// </summary>
        public static string BestFitScore {
            get {
                return ResourceManager.GetString("BestFitScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Best fit score:.
        /// </summary>
        public static string BestFitScorePropercaseWithColon {
            get {
                return ResourceManager.GetString("BestFitScorePropercaseWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Best fit score: .
        /// </summary>
        public static string BestFitScoreWithColon {
            get {
                return ResourceManager.GetString("BestFitScoreWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Between.
        /// </summary>
        public static string Between {
            get {
                return ResourceManager.GetString("Between", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Between.
        /// </summary>
        public static string BetweenLowerCase {
            get {
                return ResourceManager.GetString("BetweenLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BigEndianUnicode.
        /// </summary>
        public static string BigEndianUnicode {
            get {
                return ResourceManager.GetString("BigEndianUnicode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bigint.
        /// </summary>
        public static string Bigint {
            get {
                return ResourceManager.GetString("Bigint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Bing Maps API key (preferably enterprise level) is required to use geolocation decisions..
        /// </summary>
        public static string BingMapsAPIKeyRequiredToUseGeolocationDecisions {
            get {
                return ResourceManager.GetString("BingMapsAPIKeyRequiredToUseGeolocationDecisions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank.
        /// </summary>
        public static string Blank {
            get {
                return ResourceManager.GetString("Blank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank.
        /// </summary>
        public static string BlankLabel {
            get {
                return ResourceManager.GetString("BlankLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to blank.
        /// </summary>
        public static string BlankLowerCase {
            get {
                return ResourceManager.GetString("BlankLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank value.
        /// </summary>
        public static string BlankValue {
            get {
                return ResourceManager.GetString("BlankValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;blank value&gt;.
        /// </summary>
        public static string BlankValueWithParenthesis {
            get {
                return ResourceManager.GetString("BlankValueWithParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block input.
        /// </summary>
        public static string BlockInput {
            get {
                return ResourceManager.GetString("BlockInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block name.
        /// </summary>
        public static string BlockName {
            get {
                return ResourceManager.GetString("BlockName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block type.
        /// </summary>
        public static string BlockType {
            get {
                return ResourceManager.GetString("BlockType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block - within an audience, which allows you to exclude contacts targeted by one or more selection rules.
        /// </summary>
        public static string BlockWithinAudienceWhichAllowsYouToExcludeContactsTargetedByOneOrMoreSelectionRules {
            get {
                return ResourceManager.GetString("BlockWithinAudienceWhichAllowsYouToExcludeContactsTargetedByOneOrMoreSelectionRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block - within an audience, which allows you to limit your audience to only those contacts that match criteria defined within a selection rule, then split those contacts between one or more randomly sized outputs. This is often used in A/B or A/B/x testing scenarios..
        /// </summary>
        public static string BlockWithinAudienceWhichAllowsYouToLimitYourAudienceToOnlyThoseContactsThatMatchCriteriaDefinedWithinSelectionRule {
            get {
                return ResourceManager.GetString("BlockWithinAudienceWhichAllowsYouToLimitYourAudienceToOnlyThoseContactsThatMatchCriteri" +
                        "aDefinedWithinSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block - within an audience, which allows you to split audience that it defines into more than one output..
        /// </summary>
        public static string BlockWithinAudienceWhichAllowsYouToSplitAudienceThatItDefinesIntoMoreThanOneOutput {
            get {
                return ResourceManager.GetString("BlockWithinAudienceWhichAllowsYouToSplitAudienceThatItDefinesIntoMoreThanOneOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blue.
        /// </summary>
        public static string Blue {
            get {
                return ResourceManager.GetString("Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blue.
        /// </summary>
        public static string BlueSlice {
            get {
                return ResourceManager.GetString("BlueSlice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body:.
        /// </summary>
        public static string BodyWithColon {
            get {
                return ResourceManager.GetString("BodyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bold.
        /// </summary>
        public static string Bold {
            get {
                return ResourceManager.GetString("Bold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BooleanDecisionCriterion.
        /// </summary>
        public static string BooleanDecisionCriterion {
            get {
                return ResourceManager.GetString("BooleanDecisionCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Border:.
        /// </summary>
        public static string BorderWithColon {
            get {
                return ResourceManager.GetString("BorderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boston.
        /// </summary>
        public static string Boston {
            get {
                return ResourceManager.GetString("Boston", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Both client and server messages.
        /// </summary>
        public static string BothClientAndServerMessages {
            get {
                return ResourceManager.GetString("BothClientAndServerMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bring forward.
        /// </summary>
        public static string BringForward {
            get {
                return ResourceManager.GetString("BringForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brings the selected item to back.
        /// </summary>
        public static string BringsTheSelectedItemToBack {
            get {
                return ResourceManager.GetString("BringsTheSelectedItemToBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brings the selected item to front.
        /// </summary>
        public static string BringsTheSelectedItemToFront {
            get {
                return ResourceManager.GetString("BringsTheSelectedItemToFront", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bring to front.
        /// </summary>
        public static string BringToFront {
            get {
                return ResourceManager.GetString("BringToFront", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Broadcast.
        /// </summary>
        public static string Broadcast {
            get {
                return ResourceManager.GetString("Broadcast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Broadcast results.
        /// </summary>
        public static string BroadcastResults {
            get {
                return ResourceManager.GetString("BroadcastResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Broadcasts messages on configured channels.
        /// </summary>
        public static string BroadcastsMessagesOnConfiguredChannels {
            get {
                return ResourceManager.GetString("BroadcastsMessagesOnConfiguredChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Broadcast summary.
        /// </summary>
        public static string BroadcastSummary {
            get {
                return ResourceManager.GetString("BroadcastSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse.
        /// </summary>
        public static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse and create links to pre-existing reports.
        /// </summary>
        public static string BrowseAndCreateLinksToPreExistingReports {
            get {
                return ResourceManager.GetString("BrowseAndCreateLinksToPreExistingReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse and edit knowledge wiki.
        /// </summary>
        public static string BrowseAndEditKnowledgeWiki {
            get {
                return ResourceManager.GetString("BrowseAndEditKnowledgeWiki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse file system.
        /// </summary>
        public static string BrowseFileSystem {
            get {
                return ResourceManager.GetString("BrowseFileSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse file system to choose file.
        /// </summary>
        public static string BrowseFileSystemToChooseFile {
            get {
                return ResourceManager.GetString("BrowseFileSystemToChooseFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse file system....
        /// </summary>
        public static string BrowseFileSystemWithEllipsis {
            get {
                return ResourceManager.GetString("BrowseFileSystemWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse for HTML template to use.
        /// </summary>
        public static string BrowseForHtmlTemplateToUse {
            get {
                return ResourceManager.GetString("BrowseForHtmlTemplateToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse internal reports and dashboards and view and create links to external reporting systems.
        /// </summary>
        public static string BrowseInternalReportsAndDashboardsAndViewAndCreateLinksToExternalReportingSystems {
            get {
                return ResourceManager.GetString("BrowseInternalReportsAndDashboardsAndViewAndCreateLinksToExternalReportingSystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse, manage and open files from file system.
        /// </summary>
        public static string BrowseManageAndOpenFilesFromFileSystem {
            get {
                return ResourceManager.GetString("BrowseManageAndOpenFilesFromFileSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse, manage and open files from the file system (Ctrl+M).
        /// </summary>
        public static string BrowseManageAndOpenFilesFromTheFileSystemCtrlM {
            get {
                return ResourceManager.GetString("BrowseManageAndOpenFilesFromTheFileSystemCtrlM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browser.
        /// </summary>
        public static string Browser {
            get {
                return ResourceManager.GetString("Browser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse reports.
        /// </summary>
        public static string BrowseReports {
            get {
                return ResourceManager.GetString("BrowseReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse selected wiki page.
        /// </summary>
        public static string BrowseSelectedWikiPage {
            get {
                return ResourceManager.GetString("BrowseSelectedWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse to linked page.
        /// </summary>
        public static string BrowseToLinkedPage {
            get {
                return ResourceManager.GetString("BrowseToLinkedPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse to linked wiki page.
        /// </summary>
        public static string BrowseToLinkedWikiPage {
            get {
                return ResourceManager.GetString("BrowseToLinkedWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse wiki.
        /// </summary>
        public static string BrowseWiki {
            get {
                return ResourceManager.GetString("BrowseWiki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse....
        /// </summary>
        public static string BrowseWithEllipsis {
            get {
                return ResourceManager.GetString("BrowseWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build.
        /// </summary>
        public static string Build {
            get {
                return ResourceManager.GetString("Build", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build a dynamic asset as follows:.
        /// </summary>
        public static string BuildADynamicAssetAsFollowsWithColon {
            get {
                return ResourceManager.GetString("BuildADynamicAssetAsFollowsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build an audience.
        /// </summary>
        public static string BuildAnAudience {
            get {
                return ResourceManager.GetString("BuildAnAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build an email.
        /// </summary>
        public static string BuildAnEmail {
            get {
                return ResourceManager.GetString("BuildAnEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build an email interaction using the send emails training aid.
        /// </summary>
        public static string BuildAnEmailInteractionUsingTheSendEmailsTrainingAid {
            get {
                return ResourceManager.GetString("BuildAnEmailInteractionUsingTheSendEmailsTrainingAid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build a new engagement activity.
        /// </summary>
        public static string BuildANewEngagementActivity {
            get {
                return ResourceManager.GetString("BuildANewEngagementActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build audience.
        /// </summary>
        public static string BuildAudience {
            get {
                return ResourceManager.GetString("BuildAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build a web form as follows:.
        /// </summary>
        public static string BuildAWebFormAsFollowsWithColon {
            get {
                return ResourceManager.GetString("BuildAWebFormAsFollowsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build a web offer as follows:.
        /// </summary>
        public static string BuildAWebOfferAsFollowsWithColon {
            get {
                return ResourceManager.GetString("BuildAWebOfferAsFollowsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build a workflow in a new interaction using workflow builder.
        /// </summary>
        public static string BuildAWorkflowInANewInteractionUsingWorkflowBuilder {
            get {
                return ResourceManager.GetString("BuildAWorkflowInANewInteractionUsingWorkflowBuilder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build campaign.
        /// </summary>
        public static string BuildCampaign {
            get {
                return ResourceManager.GetString("BuildCampaign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build dashboards customized to specific users requirements.
        /// </summary>
        public static string BuildDashboardsCustomizedToSpecificUsersRequirements {
            get {
                return ResourceManager.GetString("BuildDashboardsCustomizedToSpecificUsersRequirements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build date-time.
        /// </summary>
        public static string BuildDatetime {
            get {
                return ResourceManager.GetString("BuildDatetime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build email.
        /// </summary>
        public static string BuildEmail {
            get {
                return ResourceManager.GetString("BuildEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Builder.
        /// </summary>
        public static string Builder {
            get {
                return ResourceManager.GetString("Builder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Building copy of catalog for viewing/editing.
        /// </summary>
        public static string BuildingCopyOfCatalogForViewingediting {
            get {
                return ResourceManager.GetString("BuildingCopyOfCatalogForViewingediting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build new email interaction.
        /// </summary>
        public static string BuildNewEmailInteraction {
            get {
                return ResourceManager.GetString("BuildNewEmailInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build new engagement group.
        /// </summary>
        public static string BuildNewEngagementGroup {
            get {
                return ResourceManager.GetString("BuildNewEngagementGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build new interaction workflow.
        /// </summary>
        public static string BuildNewInteractionWorkflow {
            get {
                return ResourceManager.GetString("BuildNewInteractionWorkflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build schema by pasting an example JSON document below.
        /// </summary>
        public static string BuildSchemaByPastingAnExampleJsonDocumentBelow {
            get {
                return ResourceManager.GetString("BuildSchemaByPastingAnExampleJsonDocumentBelow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build this content using HTML.
        /// </summary>
        public static string BuildThisContentUsingHtml {
            get {
                return ResourceManager.GetString("BuildThisContentUsingHtml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build this content using page layout and rich text editor.
        /// </summary>
        public static string BuildThisContentUsingPageLayoutAndRichTextEditor {
            get {
                return ResourceManager.GetString("BuildThisContentUsingPageLayoutAndRichTextEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build this selection rule by:.
        /// </summary>
        public static string BuildThisSelectionRuleByWithColon {
            get {
                return ResourceManager.GetString("BuildThisSelectionRuleByWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build up, view and compare results based on rule counts over time.
        /// </summary>
        public static string BuildUpViewAndCompareResultsBasedOnRuleCountsOverTime {
            get {
                return ResourceManager.GetString("BuildUpViewAndCompareResultsBasedOnRuleCountsOverTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build workflow.
        /// </summary>
        public static string BuildWorkflow {
            get {
                return ResourceManager.GetString("BuildWorkflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build your own widget!.
        /// </summary>
        public static string BuildYourOwnWidget {
            get {
                return ResourceManager.GetString("BuildYourOwnWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bullets.
        /// </summary>
        public static string Bullets {
            get {
                return ResourceManager.GetString("Bullets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Business exception policy.
        /// </summary>
        public static string BusinessExceptionPolicy {
            get {
                return ResourceManager.GetString("BusinessExceptionPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button display:.
        /// </summary>
        public static string ButtonDisplayWithColon {
            get {
                return ResourceManager.GetString("ButtonDisplayWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button tooltip:.
        /// </summary>
        public static string ButtonTooltipWithColon {
            get {
                return ResourceManager.GetString("ButtonTooltipWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By following named fulfillment activities:.
        /// </summary>
        public static string ByFollowingNamedFulfillmentActivitiesWithColon {
            get {
                return ResourceManager.GetString("ByFollowingNamedFulfillmentActivitiesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By grouping values into discrete and/or value-range bands.
        /// </summary>
        public static string ByGroupingValuesIntoDiscreteAndorValueRangeBands {
            get {
                return ResourceManager.GetString("ByGroupingValuesIntoDiscreteAndorValueRangeBands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By item.
        /// </summary>
        public static string ByItem {
            get {
                return ResourceManager.GetString("ByItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By logging into this application, you are accepting the end user license agreement below:.
        /// </summary>
        public static string ByLoggingIntoThisApplicationYouAreAcceptingTheEndUserLicenseAgreementBelowWithColon {
            get {
                return ResourceManager.GetString("ByLoggingIntoThisApplicationYouAreAcceptingTheEndUserLicenseAgreementBelowWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By metric.
        /// </summary>
        public static string ByMetric {
            get {
                return ResourceManager.GetString("ByMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} bytes out of {1} bytes.
        /// </summary>
        public static string BytesOutOf {
            get {
                return ResourceManager.GetString("BytesOutOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache.
        /// </summary>
        public static string Cache {
            get {
                return ResourceManager.GetString("Cache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache attribute values:.
        /// </summary>
        public static string CacheAttributeValues {
            get {
                return ResourceManager.GetString("CacheAttributeValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cached attribute list.
        /// </summary>
        public static string CachedAttributeList {
            get {
                return ResourceManager.GetString("CachedAttributeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cached attribute lists.
        /// </summary>
        public static string CachedAttributeLists {
            get {
                return ResourceManager.GetString("CachedAttributeLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cached attribute lists.
        /// </summary>
        public static string CachedAttributeListsLowerCase {
            get {
                return ResourceManager.GetString("CachedAttributeListsLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cached attribute list that defines database data to be loaded to realtime cache.
        /// </summary>
        public static string CachedAttributeListThatDefinesDatabaseDataToBeLoadedToRealtimeCache {
            get {
                return ResourceManager.GetString("CachedAttributeListThatDefinesDatabaseDataToBeLoadedToRealtimeCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cached attribute load timeout:.
        /// </summary>
        public static string CachedAttributeLoadTimeoutWithColon {
            get {
                return ResourceManager.GetString("CachedAttributeLoadTimeoutWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cached attributes list.
        /// </summary>
        public static string CachedAttributesList {
            get {
                return ResourceManager.GetString("CachedAttributesList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache name:.
        /// </summary>
        public static string CacheNameWithColon {
            get {
                return ResourceManager.GetString("CacheNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache provider:.
        /// </summary>
        public static string CacheProviderWithColon {
            get {
                return ResourceManager.GetString("CacheProviderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache type:.
        /// </summary>
        public static string CacheTypeWithColon {
            get {
                return ResourceManager.GetString("CacheTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache web form data:.
        /// </summary>
        public static string CacheWebFormDataWithColon {
            get {
                return ResourceManager.GetString("CacheWebFormDataWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculates count of each Venn diagram segment.
        /// </summary>
        public static string CalculatesCountOfEachVennDiagramSegment {
            get {
                return ResourceManager.GetString("CalculatesCountOfEachVennDiagramSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculate the:.
        /// </summary>
        public static string CalculateTheWithColon {
            get {
                return ResourceManager.GetString("CalculateTheWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar mode.
        /// </summary>
        public static string CalendarMode {
            get {
                return ResourceManager.GetString("CalendarMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call a service URL once channel execution has completed.
        /// </summary>
        public static string CallAServiceUrlOnceChannelExecutionHasCompleted {
            get {
                return ResourceManager.GetString("CallAServiceUrlOnceChannelExecutionHasCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign builder.
        /// </summary>
        public static string CampaignBuilder {
            get {
                return ResourceManager.GetString("CampaignBuilder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign complete.
        /// </summary>
        public static string CampaignComplete {
            get {
                return ResourceManager.GetString("CampaignComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign execution.
        /// </summary>
        public static string CampaignExecution {
            get {
                return ResourceManager.GetString("CampaignExecution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canada.
        /// </summary>
        public static string Canada {
            get {
                return ResourceManager.GetString("Canada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel adding a new task.
        /// </summary>
        public static string CancelAddingANewTask {
            get {
                return ResourceManager.GetString("CancelAddingANewTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel building a new workflow.
        /// </summary>
        public static string CancelBuildingANewWorkflow {
            get {
                return ResourceManager.GetString("CancelBuildingANewWorkflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel changes.
        /// </summary>
        public static string CancelChanges {
            get {
                return ResourceManager.GetString("CancelChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel changes and close.
        /// </summary>
        public static string CancelChangesAndClose {
            get {
                return ResourceManager.GetString("CancelChangesAndClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel denying approval for this file.
        /// </summary>
        public static string CancelDenyingApprovalForThisFile {
            get {
                return ResourceManager.GetString("CancelDenyingApprovalForThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel download.
        /// </summary>
        public static string CancelDownload {
            get {
                return ResourceManager.GetString("CancelDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel file approval.
        /// </summary>
        public static string CancelFileApproval {
            get {
                return ResourceManager.GetString("CancelFileApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel file approval request.
        /// </summary>
        public static string CancelFileApprovalRequest {
            get {
                return ResourceManager.GetString("CancelFileApprovalRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel import.
        /// </summary>
        public static string CancelImport {
            get {
                return ResourceManager.GetString("CancelImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelled choosing client.
        /// </summary>
        public static string CancelledChoosingClient {
            get {
                return ResourceManager.GetString("CancelledChoosingClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelling last search.
        /// </summary>
        public static string CancellingLastSearch {
            get {
                return ResourceManager.GetString("CancellingLastSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelling last status update.
        /// </summary>
        public static string CancellingLastStatusUpdate {
            get {
                return ResourceManager.GetString("CancellingLastStatusUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelling login....
        /// </summary>
        public static string CancellingLoginWithEllipsis {
            get {
                return ResourceManager.GetString("CancellingLoginWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelling....
        /// </summary>
        public static string CancellingWithEllipsis {
            get {
                return ResourceManager.GetString("CancellingWithEllipsis", resourceCulture);
            }
        }
    }
}
