namespace PelneRex.Plugins.Globalization {
    using System;
    
    
    public partial class Shared {
        
        public static string SMSTemplate {
            get {
                return ResourceManager.GetString("SMSTemplate", resourceCulture);
            }
        }
        
        public static string SmsTriggeredSendDefinitionKeyNameToBeUsedForBatchSend {
            get {
                return ResourceManager.GetString("SmsTriggeredSendDefinitionKeyNameToBeUsedForBatchSend", resourceCulture);
            }
        }
        
        public static string SmsTriggeredSendDefinitionKeyNameToBeUsedForSerialSend {
            get {
                return ResourceManager.GetString("SmsTriggeredSendDefinitionKeyNameToBeUsedForSerialSend", resourceCulture);
            }
        }
        
        public static string SmsTriggeredSendOptions {
            get {
                return ResourceManager.GetString("SmsTriggeredSendOptions", resourceCulture);
            }
        }
        
        public static string SmsTriggeredSendPhoneNumberToBeUsed {
            get {
                return ResourceManager.GetString("SmsTriggeredSendPhoneNumberToBeUsed", resourceCulture);
            }
        }
        
        public static string SmsUnsubscribeFileNameToBeUsed {
            get {
                return ResourceManager.GetString("SmsUnsubscribeFileNameToBeUsed", resourceCulture);
            }
        }
        
        public static string SmsUnsubscribersProgramExtractKeyToBeUsed {
            get {
                return ResourceManager.GetString("SmsUnsubscribersProgramExtractKeyToBeUsed", resourceCulture);
            }
        }
        
        public static string SmtpAuthenticationWithColon {
            get {
                return ResourceManager.GetString("SmtpAuthenticationWithColon", resourceCulture);
            }
        }
        
        public static string SmtpDetails {
            get {
                return ResourceManager.GetString("SmtpDetails", resourceCulture);
            }
        }
        
        public static string SmtpPasswordWithColon {
            get {
                return ResourceManager.GetString("SmtpPasswordWithColon", resourceCulture);
            }
        }
        
        public static string SmtpPortNumber {
            get {
                return ResourceManager.GetString("SmtpPortNumber", resourceCulture);
            }
        }
        
        public static string SmtpPortWithColon {
            get {
                return ResourceManager.GetString("SmtpPortWithColon", resourceCulture);
            }
        }
        
        public static string SmtpSendCallTimeoutInMilliseconds {
            get {
                return ResourceManager.GetString("SmtpSendCallTimeoutInMilliseconds", resourceCulture);
            }
        }
        
        public static string SmtpServerAddress {
            get {
                return ResourceManager.GetString("SmtpServerAddress", resourceCulture);
            }
        }
        
        public static string SmtpServerWithColon {
            get {
                return ResourceManager.GetString("SmtpServerWithColon", resourceCulture);
            }
        }
        
        public static string SmtpServiceCredentials {
            get {
                return ResourceManager.GetString("SmtpServiceCredentials", resourceCulture);
            }
        }
        
        public static string SmtpTimeoutWithColon {
            get {
                return ResourceManager.GetString("SmtpTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string SmtpUsernameWithColon {
            get {
                return ResourceManager.GetString("SmtpUsernameWithColon", resourceCulture);
            }
        }
        
        public static string SnowflakeDataAdapter {
            get {
                return ResourceManager.GetString("SnowflakeDataAdapter", resourceCulture);
            }
        }
        
        public static string SOAPAPIAccessTokenUsedToConnectToBrontoService {
            get {
                return ResourceManager.GetString("SOAPAPIAccessTokenUsedToConnectToBrontoService", resourceCulture);
            }
        }
        
        public static string SOAPAPIServiceURLDescription {
            get {
                return ResourceManager.GetString("SOAPAPIServiceURLDescription", resourceCulture);
            }
        }
        
        public static string SOAPAPIServiceURLWithColon {
            get {
                return ResourceManager.GetString("SOAPAPIServiceURLWithColon", resourceCulture);
            }
        }
        
        public static string Social {
            get {
                return ResourceManager.GetString("Social", resourceCulture);
            }
        }
        
        public static string SocialClicks {
            get {
                return ResourceManager.GetString("SocialClicks", resourceCulture);
            }
        }
        
        public static string SocialID {
            get {
                return ResourceManager.GetString("SocialID", resourceCulture);
            }
        }
        
        public static string SocialImpressions {
            get {
                return ResourceManager.GetString("SocialImpressions", resourceCulture);
            }
        }
        
        public static string SocialPluginTypeWithColon {
            get {
                return ResourceManager.GetString("SocialPluginTypeWithColon", resourceCulture);
            }
        }
        
        public static string SocialReach {
            get {
                return ResourceManager.GetString("SocialReach", resourceCulture);
            }
        }
        
        public static string SocialShares {
            get {
                return ResourceManager.GetString("SocialShares", resourceCulture);
            }
        }
        
        public static string SocialSpent {
            get {
                return ResourceManager.GetString("SocialSpent", resourceCulture);
            }
        }
        
        public static string SocialUniqueClicks {
            get {
                return ResourceManager.GetString("SocialUniqueClicks", resourceCulture);
            }
        }
        
        public static string SocialViews {
            get {
                return ResourceManager.GetString("SocialViews", resourceCulture);
            }
        }
        
        public static string SoftBadEmail {
            get {
                return ResourceManager.GetString("SoftBadEmail", resourceCulture);
            }
        }
        
        public static string SoftBounce {
            get {
                return ResourceManager.GetString("SoftBounce", resourceCulture);
            }
        }
        
        public static string SoftBounced {
            get {
                return ResourceManager.GetString("SoftBounced", resourceCulture);
            }
        }
        
        public static string SoftbouncedSyncDurationWithColon {
            get {
                return ResourceManager.GetString("SoftbouncedSyncDurationWithColon", resourceCulture);
            }
        }
        
        public static string SoftbouncedSyncFrequencyWithColon {
            get {
                return ResourceManager.GetString("SoftbouncedSyncFrequencyWithColon", resourceCulture);
            }
        }
        
        public static string SoftBounces {
            get {
                return ResourceManager.GetString("SoftBounces", resourceCulture);
            }
        }
        
        public static string SoftDestinationUnreach {
            get {
                return ResourceManager.GetString("SoftDestinationUnreach", resourceCulture);
            }
        }
        
        public static string SoftMessageContent {
            get {
                return ResourceManager.GetString("SoftMessageContent", resourceCulture);
            }
        }
        
        public static string SomeRequiredDataFieldsWereNotMappedToAnAttributeFurtherExecutionsCannotBePerformed {
            get {
                return ResourceManager.GetString("SomeRequiredDataFieldsWereNotMappedToAnAttributeFurtherExecutionsCannotBePerformed", resourceCulture);
            }
        }
        
        public static string SortBy {
            get {
                return ResourceManager.GetString("SortBy", resourceCulture);
            }
        }
        
        public static string Soundex {
            get {
                return ResourceManager.GetString("Soundex", resourceCulture);
            }
        }
        
        public static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }
        
        public static string SourceContentBlockFromAttribute {
            get {
                return ResourceManager.GetString("SourceContentBlockFromAttribute", resourceCulture);
            }
        }
        
        public static string SourceContentBlockFromDigitalAsset {
            get {
                return ResourceManager.GetString("SourceContentBlockFromDigitalAsset", resourceCulture);
            }
        }
        
        public static string SourceInputNumericValue {
            get {
                return ResourceManager.GetString("SourceInputNumericValue", resourceCulture);
            }
        }
        
        public static string SourceInputText {
            get {
                return ResourceManager.GetString("SourceInputText", resourceCulture);
            }
        }
        
        public static string SourceString {
            get {
                return ResourceManager.GetString("SourceString", resourceCulture);
            }
        }
        
        public static string SourceTextInputToBeExtracted {
            get {
                return ResourceManager.GetString("SourceTextInputToBeExtracted", resourceCulture);
            }
        }
        
        public static string SourceTextInputToBeSearched {
            get {
                return ResourceManager.GetString("SourceTextInputToBeSearched", resourceCulture);
            }
        }
        
        public static string SourceTextInputToGetTheLength {
            get {
                return ResourceManager.GetString("SourceTextInputToGetTheLength", resourceCulture);
            }
        }
        
        public static string SourceTextInputToMakeLowercaseFormat {
            get {
                return ResourceManager.GetString("SourceTextInputToMakeLowercaseFormat", resourceCulture);
            }
        }
        
        public static string SourceTextInputToMakeUppercaseFormat {
            get {
                return ResourceManager.GetString("SourceTextInputToMakeUppercaseFormat", resourceCulture);
            }
        }
        
        public static string SourceTextInputToRemoveTrailingBlankSpaces {
            get {
                return ResourceManager.GetString("SourceTextInputToRemoveTrailingBlankSpaces", resourceCulture);
            }
        }
        
        public static string SourceTimestamp {
            get {
                return ResourceManager.GetString("SourceTimestamp", resourceCulture);
            }
        }
        
        public static string SouthAfrica {
            get {
                return ResourceManager.GetString("SouthAfrica", resourceCulture);
            }
        }
        
        public static string Space {
            get {
                return ResourceManager.GetString("Space", resourceCulture);
            }
        }
        
        public static string SpaceIdWithColon {
            get {
                return ResourceManager.GetString("SpaceIdWithColon", resourceCulture);
            }
        }
        
        public static string Spain {
            get {
                return ResourceManager.GetString("Spain", resourceCulture);
            }
        }
        
        public static string Spam {
            get {
                return ResourceManager.GetString("Spam", resourceCulture);
            }
        }
        
        public static string SpamComplaints {
            get {
                return ResourceManager.GetString("SpamComplaints", resourceCulture);
            }
        }
        
        public static string SpannerFormatCodeToBeApplied {
            get {
                return ResourceManager.GetString("SpannerFormatCodeToBeApplied", resourceCulture);
            }
        }
        
        public static string SparkPost {
            get {
                return ResourceManager.GetString("SparkPost", resourceCulture);
            }
        }
        
        public static string SparkpostEmailChannelAdmin {
            get {
                return ResourceManager.GetString("SparkpostEmailChannelAdmin", resourceCulture);
            }
        }
        
        public static string SparkPostSaveEventFilesDescription {
            get {
                return ResourceManager.GetString("SparkPostSaveEventFilesDescription", resourceCulture);
            }
        }
        
        public static string SparkPostTraceCampaignJSonPayloadWithColon {
            get {
                return ResourceManager.GetString("SparkPostTraceCampaignJSonPayloadWithColon", resourceCulture);
            }
        }
        
        public static string SparkPostTraceTemplateHTMLContent {
            get {
                return ResourceManager.GetString("SparkPostTraceTemplateHTMLContent", resourceCulture);
            }
        }
        
        public static string SparkPostTraceTemplateSubjectLineContent {
            get {
                return ResourceManager.GetString("SparkPostTraceTemplateSubjectLineContent", resourceCulture);
            }
        }
        
        public static string SparkPostTraceTemplateTextContent {
            get {
                return ResourceManager.GetString("SparkPostTraceTemplateTextContent", resourceCulture);
            }
        }
        
        public static string SpecialAdCategoryWithColon {
            get {
                return ResourceManager.GetString("SpecialAdCategoryWithColon", resourceCulture);
            }
        }
        
        public static string SpecificColorWithColon {
            get {
                return ResourceManager.GetString("SpecificColorWithColon", resourceCulture);
            }
        }
        
        public static string SpecificLinkClicks {
            get {
                return ResourceManager.GetString("SpecificLinkClicks", resourceCulture);
            }
        }
        
        public static string SpecificSizeWithColon {
            get {
                return ResourceManager.GetString("SpecificSizeWithColon", resourceCulture);
            }
        }
        
        public static string SpecifiesFormatOfExportPath {
            get {
                return ResourceManager.GetString("SpecifiesFormatOfExportPath", resourceCulture);
            }
        }
        
        public static string SpecifiesTheFacebookOfferToUseDuringOfferActivityExecution {
            get {
                return ResourceManager.GetString("SpecifiesTheFacebookOfferToUseDuringOfferActivityExecution", resourceCulture);
            }
        }
        
        public static string SpecifiesTheFileTypeToOutputForTheExportedData {
            get {
                return ResourceManager.GetString("SpecifiesTheFileTypeToOutputForTheExportedData", resourceCulture);
            }
        }
        
        public static string SpecifiesTheSelectionRuleToUseToTargetAudienceForTheExportedData {
            get {
                return ResourceManager.GetString("SpecifiesTheSelectionRuleToUseToTargetAudienceForTheExportedData", resourceCulture);
            }
        }
        
        public static string SpecifiesTheTypeOfFacebookActionToBeTakenDuringOfferActivityExecution {
            get {
                return ResourceManager.GetString("SpecifiesTheTypeOfFacebookActionToBeTakenDuringOfferActivityExecution", resourceCulture);
            }
        }
        
        public static string SpecifiesTypeOfFileExportLocationToUse {
            get {
                return ResourceManager.GetString("SpecifiesTypeOfFileExportLocationToUse", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherTheSegmentIsDistributedToDestinationAccountS {
            get {
                return ResourceManager.GetString("SpecifiesWhetherTheSegmentIsDistributedToDestinationAccountS", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisChannelIsUsedToExportEUPIIFileType {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisChannelIsUsedToExportEUPIIFileType", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisChannelIsUsedToExportUSPIIFileType {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisChannelIsUsedToExportUSPIIFileType", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherToIncludeLinkToAllowOnlineApprovalsforThisFileType {
            get {
                return ResourceManager.GetString("SpecifiesWhetherToIncludeLinkToAllowOnlineApprovalsforThisFileType", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherToUseUnsecuredConnection {
            get {
                return ResourceManager.GetString("SpecifiesWhetherToUseUnsecuredConnection", resourceCulture);
            }
        }
        
        public static string SpecifyPinManually {
            get {
                return ResourceManager.GetString("SpecifyPinManually", resourceCulture);
            }
        }
        
        public static string Spent {
            get {
                return ResourceManager.GetString("Spent", resourceCulture);
            }
        }
        
        public static string SpliceMachineDataAdapter {
            get {
                return ResourceManager.GetString("SpliceMachineDataAdapter", resourceCulture);
            }
        }
        
        public static string Split {
            get {
                return ResourceManager.GetString("Split", resourceCulture);
            }
        }
        
        public static string SplitsAStringAndReturnsALocationOfTheBeginningOfTheField {
            get {
                return ResourceManager.GetString("SplitsAStringAndReturnsALocationOfTheBeginningOfTheField", resourceCulture);
            }
        }
        
        public static string SQLServerFormatCodeToBeApplied {
            get {
                return ResourceManager.GetString("SQLServerFormatCodeToBeApplied", resourceCulture);
            }
        }
        
        public static string SQLServerPDWDataAdapter {
            get {
                return ResourceManager.GetString("SQLServerPDWDataAdapter", resourceCulture);
            }
        }
        
        public static string SquareRoot {
            get {
                return ResourceManager.GetString("SquareRoot", resourceCulture);
            }
        }
        
        public static string Ssh2KeyWithColon {
            get {
                return ResourceManager.GetString("Ssh2KeyWithColon", resourceCulture);
            }
        }
        
        public static string StandardAd {
            get {
                return ResourceManager.GetString("StandardAd", resourceCulture);
            }
        }
        
        public static string StandardPostDetails {
            get {
                return ResourceManager.GetString("StandardPostDetails", resourceCulture);
            }
        }
        
        public static string StandardPostPostUpdateOnYourFacebookFeed {
            get {
                return ResourceManager.GetString("StandardPostPostUpdateOnYourFacebookFeed", resourceCulture);
            }
        }
        
        public static string StandardService {
            get {
                return ResourceManager.GetString("StandardService", resourceCulture);
            }
        }
        
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        public static string StartDateTitle {
            get {
                return ResourceManager.GetString("StartDateTitle", resourceCulture);
            }
        }
        
        public static string StartDateWithColon {
            get {
                return ResourceManager.GetString("StartDateWithColon", resourceCulture);
            }
        }
        
        public static string StartDelimiterTagToUseInContent {
            get {
                return ResourceManager.GetString("StartDelimiterTagToUseInContent", resourceCulture);
            }
        }
        
        public static string Starting {
            get {
                return ResourceManager.GetString("Starting", resourceCulture);
            }
        }
        
        public static string StartingDataImportJob {
            get {
                return ResourceManager.GetString("StartingDataImportJob", resourceCulture);
            }
        }
        
        public static string StartingFileTransferToSMSServer {
            get {
                return ResourceManager.GetString("StartingFileTransferToSMSServer", resourceCulture);
            }
        }
        
        public static string StartingPointToWhichTheStringIsToBeExtracted {
            get {
                return ResourceManager.GetString("StartingPointToWhichTheStringIsToBeExtracted", resourceCulture);
            }
        }
        
        public static string StartingPointToWhichTheStringIsToBeSearched {
            get {
                return ResourceManager.GetString("StartingPointToWhichTheStringIsToBeSearched", resourceCulture);
            }
        }
        
        public static string StartingPosition {
            get {
                return ResourceManager.GetString("StartingPosition", resourceCulture);
            }
        }
        
        public static string StartingPositionExtraction {
            get {
                return ResourceManager.GetString("StartingPositionExtraction", resourceCulture);
            }
        }
        
        public static string StartingPositionOfExtraction {
            get {
                return ResourceManager.GetString("StartingPositionOfExtraction", resourceCulture);
            }
        }
        
        public static string StartingPositionOfInsertion {
            get {
                return ResourceManager.GetString("StartingPositionOfInsertion", resourceCulture);
            }
        }
        
        public static string StartingPositionOfSearching {
            get {
                return ResourceManager.GetString("StartingPositionOfSearching", resourceCulture);
            }
        }
        
        public static string StartingPositionOfTheReturnedCharacter {
            get {
                return ResourceManager.GetString("StartingPositionOfTheReturnedCharacter", resourceCulture);
            }
        }
        
        public static string StartingPositionOfTheSearch {
            get {
                return ResourceManager.GetString("StartingPositionOfTheSearch", resourceCulture);
            }
        }
        
        public static string StartingPositionOfTheTextToBeExtracted {
            get {
                return ResourceManager.GetString("StartingPositionOfTheTextToBeExtracted", resourceCulture);
            }
        }
        
        public static string StartingToInsertRecordsTo {
            get {
                return ResourceManager.GetString("StartingToInsertRecordsTo", resourceCulture);
            }
        }
        
        public static string StartOfDate {
            get {
                return ResourceManager.GetString("StartOfDate", resourceCulture);
            }
        }
        
        public static string StartOfDateAndTime {
            get {
                return ResourceManager.GetString("StartOfDateAndTime", resourceCulture);
            }
        }
        
        public static string StartOfTime {
            get {
                return ResourceManager.GetString("StartOfTime", resourceCulture);
            }
        }
        
        public static string StartPosition {
            get {
                return ResourceManager.GetString("StartPosition", resourceCulture);
            }
        }
        
        public static string StartPositionForTheDeletionAndInsertion {
            get {
                return ResourceManager.GetString("StartPositionForTheDeletionAndInsertion", resourceCulture);
            }
        }
        
        public static string StartPositionWithinString {
            get {
                return ResourceManager.GetString("StartPositionWithinString", resourceCulture);
            }
        }
        
        public static string StartRatioWithColon {
            get {
                return ResourceManager.GetString("StartRatioWithColon", resourceCulture);
            }
        }
        
        public static string StartSelectionMode {
            get {
                return ResourceManager.GetString("StartSelectionMode", resourceCulture);
            }
        }
        
        public static string StartTagWithColon {
            get {
                return ResourceManager.GetString("StartTagWithColon", resourceCulture);
            }
        }
        
        public static string StartTrial {
            get {
                return ResourceManager.GetString("StartTrial", resourceCulture);
            }
        }
        
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        public static string StateImportTableWithColon {
            get {
                return ResourceManager.GetString("StateImportTableWithColon", resourceCulture);
            }
        }
        
        public static string StateResultsFolderPathWithColon {
            get {
                return ResourceManager.GetString("StateResultsFolderPathWithColon", resourceCulture);
            }
        }
        
        public static string StatesWithColon {
            get {
                return ResourceManager.GetString("StatesWithColon", resourceCulture);
            }
        }
        
        public static string StatesWithFormat {
            get {
                return ResourceManager.GetString("StatesWithFormat", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string StatusCode {
            get {
                return ResourceManager.GetString("StatusCode", resourceCulture);
            }
        }
        
        public static string StatusCodeWithColon {
            get {
                return ResourceManager.GetString("StatusCodeWithColon", resourceCulture);
            }
        }
        
        public static string StatusDescriptionWithColon {
            get {
                return ResourceManager.GetString("StatusDescriptionWithColon", resourceCulture);
            }
        }
        
        public static string StatusMessage {
            get {
                return ResourceManager.GetString("StatusMessage", resourceCulture);
            }
        }
        
        public static string StatusReceivedAttemptingToLocate {
            get {
                return ResourceManager.GetString("StatusReceivedAttemptingToLocate", resourceCulture);
            }
        }
        
        public static string StatusWithColon {
            get {
                return ResourceManager.GetString("StatusWithColon", resourceCulture);
            }
        }
        
        public static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        public static string StopAll {
            get {
                return ResourceManager.GetString("StopAll", resourceCulture);
            }
        }
        
        public static string StopLoadingResultsDataWhenCurrentPageCompletesLoading {
            get {
                return ResourceManager.GetString("StopLoadingResultsDataWhenCurrentPageCompletesLoading", resourceCulture);
            }
        }
        
        public static string StoppingRefreshWithEllipsis {
            get {
                return ResourceManager.GetString("StoppingRefreshWithEllipsis", resourceCulture);
            }
        }
        
        public static string StorageAccountPrimaryBlobServiceEndpoint {
            get {
                return ResourceManager.GetString("StorageAccountPrimaryBlobServiceEndpoint", resourceCulture);
            }
        }
        
        public static string StorageAccountWithColon {
            get {
                return ResourceManager.GetString("StorageAccountWithColon", resourceCulture);
            }
        }
        
        public static string StorageConnectionStringWithColon {
            get {
                return ResourceManager.GetString("StorageConnectionStringWithColon", resourceCulture);
            }
        }
        
        public static string StorageContainerNameWithColon {
            get {
                return ResourceManager.GetString("StorageContainerNameWithColon", resourceCulture);
            }
        }
        
        public static string StoryPostedWithID {
            get {
                return ResourceManager.GetString("StoryPostedWithID", resourceCulture);
            }
        }
        
        public static string StreetLine1 {
            get {
                return ResourceManager.GetString("StreetLine1", resourceCulture);
            }
        }
        
        public static string StreetLine2 {
            get {
                return ResourceManager.GetString("StreetLine2", resourceCulture);
            }
        }
        
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string String2 {
            get {
                return ResourceManager.GetString("String2", resourceCulture);
            }
        }
        
        public static string String3 {
            get {
                return ResourceManager.GetString("String3", resourceCulture);
            }
        }
        
        public static string String4 {
            get {
                return ResourceManager.GetString("String4", resourceCulture);
            }
        }
        
        public static string String5 {
            get {
                return ResourceManager.GetString("String5", resourceCulture);
            }
        }
        
        public static string StringConcatenation2Strings {
            get {
                return ResourceManager.GetString("StringConcatenation2Strings", resourceCulture);
            }
        }
        
        public static string StringConcatenation3Strings {
            get {
                return ResourceManager.GetString("StringConcatenation3Strings", resourceCulture);
            }
        }
        
        public static string StringConcatenation4Strings {
            get {
                return ResourceManager.GetString("StringConcatenation4Strings", resourceCulture);
            }
        }
        
        public static string StringConcatenation5Strings {
            get {
                return ResourceManager.GetString("StringConcatenation5Strings", resourceCulture);
            }
        }
        
        public static string StringDelimiter {
            get {
                return ResourceManager.GetString("StringDelimiter", resourceCulture);
            }
        }
        
        public static string StringExpression {
            get {
                return ResourceManager.GetString("StringExpression", resourceCulture);
            }
        }
        
        public static string StringExpressionToBeEvaluated {
            get {
                return ResourceManager.GetString("StringExpressionToBeEvaluated", resourceCulture);
            }
        }
        
        public static string StringExpressionToBeReversed {
            get {
                return ResourceManager.GetString("StringExpressionToBeReversed", resourceCulture);
            }
        }
        
        public static string StringExpressionToFill {
            get {
                return ResourceManager.GetString("StringExpressionToFill", resourceCulture);
            }
        }
        
        public static string StringExpressionToPerformReplacement {
            get {
                return ResourceManager.GetString("StringExpressionToPerformReplacement", resourceCulture);
            }
        }
        
        public static string StringExpressionToReturn {
            get {
                return ResourceManager.GetString("StringExpressionToReturn", resourceCulture);
            }
        }
        
        public static string StringExpressionToSearch {
            get {
                return ResourceManager.GetString("StringExpressionToSearch", resourceCulture);
            }
        }
        
        public static string StringPosition {
            get {
                return ResourceManager.GetString("StringPosition", resourceCulture);
            }
        }
        
        public static string StringPositionDescription {
            get {
                return ResourceManager.GetString("StringPositionDescription", resourceCulture);
            }
        }
        
        public static string StringReplacement {
            get {
                return ResourceManager.GetString("StringReplacement", resourceCulture);
            }
        }
        
        public static string StringReverserDescription {
            get {
                return ResourceManager.GetString("StringReverserDescription", resourceCulture);
            }
        }
        
        public static string StringTheRepresentTheDatePart {
            get {
                return ResourceManager.GetString("StringTheRepresentTheDatePart", resourceCulture);
            }
        }
        
        public static string StringToBeCapitalized {
            get {
                return ResourceManager.GetString("StringToBeCapitalized", resourceCulture);
            }
        }
        
        public static string StringToBeConvertedLowercase {
            get {
                return ResourceManager.GetString("StringToBeConvertedLowercase", resourceCulture);
            }
        }
        
        public static string StringToBeConvertedToUppercase {
            get {
                return ResourceManager.GetString("StringToBeConvertedToUppercase", resourceCulture);
            }
        }
        
        public static string StringToBeEvaluated {
            get {
                return ResourceManager.GetString("StringToBeEvaluated", resourceCulture);
            }
        }
        
        public static string StringToBeInserted {
            get {
                return ResourceManager.GetString("StringToBeInserted", resourceCulture);
            }
        }
        
        public static string StringToBeLowerCased {
            get {
                return ResourceManager.GetString("StringToBeLowerCased", resourceCulture);
            }
        }
        
        public static string StringToBeRemoved {
            get {
                return ResourceManager.GetString("StringToBeRemoved", resourceCulture);
            }
        }
        
        public static string StringToBeRepeated {
            get {
                return ResourceManager.GetString("StringToBeRepeated", resourceCulture);
            }
        }
        
        public static string StringToBeReplaced {
            get {
                return ResourceManager.GetString("StringToBeReplaced", resourceCulture);
            }
        }
        
        public static string StringToBeReversed {
            get {
                return ResourceManager.GetString("StringToBeReversed", resourceCulture);
            }
        }
        
        public static string StringToBeSearched {
            get {
                return ResourceManager.GetString("StringToBeSearched", resourceCulture);
            }
        }
        
        public static string StringToBeTrimmed {
            get {
                return ResourceManager.GetString("StringToBeTrimmed", resourceCulture);
            }
        }
        
        public static string StringToBeUpperCased {
            get {
                return ResourceManager.GetString("StringToBeUpperCased", resourceCulture);
            }
        }
        
        public static string StringToInsert {
            get {
                return ResourceManager.GetString("StringToInsert", resourceCulture);
            }
        }
        
        public static string StringToMeasure {
            get {
                return ResourceManager.GetString("StringToMeasure", resourceCulture);
            }
        }
        
        public static string StringToPad {
            get {
                return ResourceManager.GetString("StringToPad", resourceCulture);
            }
        }
        
        public static string StringToReplace {
            get {
                return ResourceManager.GetString("StringToReplace", resourceCulture);
            }
        }
        
        public static string StringToReplacePartOf {
            get {
                return ResourceManager.GetString("StringToReplacePartOf", resourceCulture);
            }
        }
        
        public static string StringToReturnPartOf {
            get {
                return ResourceManager.GetString("StringToReturnPartOf", resourceCulture);
            }
        }
        
        public static string StringToSearch {
            get {
                return ResourceManager.GetString("StringToSearch", resourceCulture);
            }
        }
        
        public static string StringToTrim {
            get {
                return ResourceManager.GetString("StringToTrim", resourceCulture);
            }
        }
        
        public static string StringToTruncate {
            get {
                return ResourceManager.GetString("StringToTruncate", resourceCulture);
            }
        }
        
        public static string StringUseForReplacement {
            get {
                return ResourceManager.GetString("StringUseForReplacement", resourceCulture);
            }
        }
        
        public static string StringUseForSearching {
            get {
                return ResourceManager.GetString("StringUseForSearching", resourceCulture);
            }
        }
        
        public static string StringValueToReplace {
            get {
                return ResourceManager.GetString("StringValueToReplace", resourceCulture);
            }
        }
        
        public static string StringWithOriginalValue {
            get {
                return ResourceManager.GetString("StringWithOriginalValue", resourceCulture);
            }
        }
        
        public static string StringWithWhichToReplaceTheTarget {
            get {
                return ResourceManager.GetString("StringWithWhichToReplaceTheTarget", resourceCulture);
            }
        }
        
        public static string SubaccountWithColon {
            get {
                return ResourceManager.GetString("SubaccountWithColon", resourceCulture);
            }
        }
        
        public static string SubdomainWithColon {
            get {
                return ResourceManager.GetString("SubdomainWithColon", resourceCulture);
            }
        }
        
        public static string SubjectCode {
            get {
                return ResourceManager.GetString("SubjectCode", resourceCulture);
            }
        }
        
        public static string SubjectContentTemplate {
            get {
                return ResourceManager.GetString("SubjectContentTemplate", resourceCulture);
            }
        }
        
        public static string SubjectOptInWithColon {
            get {
                return ResourceManager.GetString("SubjectOptInWithColon", resourceCulture);
            }
        }
        
        public static string SubjectWithColon {
            get {
                return ResourceManager.GetString("SubjectWithColon", resourceCulture);
            }
        }
        
        public static string SubmitApplication {
            get {
                return ResourceManager.GetString("SubmitApplication", resourceCulture);
            }
        }
        
        public static string SubmitCode {
            get {
                return ResourceManager.GetString("SubmitCode", resourceCulture);
            }
        }
        
        public static string SubmitPin {
            get {
                return ResourceManager.GetString("SubmitPin", resourceCulture);
            }
        }
        
        public static string SubmitPINCode {
            get {
                return ResourceManager.GetString("SubmitPINCode", resourceCulture);
            }
        }
        
        public static string SubmittingFileAssetToTheList {
            get {
                return ResourceManager.GetString("SubmittingFileAssetToTheList", resourceCulture);
            }
        }
        
        public static string SubredditWithColon {
            get {
                return ResourceManager.GetString("SubredditWithColon", resourceCulture);
            }
        }
        
        public static string Subscribe {
            get {
                return ResourceManager.GetString("Subscribe", resourceCulture);
            }
        }
        
        public static string SubscriberAccountWithColon {
            get {
                return ResourceManager.GetString("SubscriberAccountWithColon", resourceCulture);
            }
        }
        
        public static string SubscriberKeyDataExtensionFieldNameWithColon {
            get {
                return ResourceManager.GetString("SubscriberKeyDataExtensionFieldNameWithColon", resourceCulture);
            }
        }
        
        public static string SubscriberKeyWithColon {
            get {
                return ResourceManager.GetString("SubscriberKeyWithColon", resourceCulture);
            }
        }
    }
}
