#pragma warning disable 1591

namespace PelneRex.Plugins.Globalization {
    public partial class Shared {
        
        public static string SubscriberListIdWithColon {
            get {
                return ResourceManager.GetString("SubscriberListIdWithColon", resourceCulture);
            }
        }
        
        public static string Subscribers {
            get {
                return ResourceManager.GetString("Subscribers", resourceCulture);
            }
        }
        
        public static string SubscribersCSVFileUploadedWithUploadReferenceCode {
            get {
                return ResourceManager.GetString("SubscribersCSVFileUploadedWithUploadReferenceCode", resourceCulture);
            }
        }
        
        public static string SubscribersLimitWithColon {
            get {
                return ResourceManager.GetString("SubscribersLimitWithColon", resourceCulture);
            }
        }
        
        public static string SubscriberSWeReConfiguredThisAccount {
            get {
                return ResourceManager.GetString("SubscriberSWeReConfiguredThisAccount", resourceCulture);
            }
        }
        
        public static string SubscriberTableFieldName {
            get {
                return ResourceManager.GetString("SubscriberTableFieldName", resourceCulture);
            }
        }
        
        public static string SubscriberTableNameWithColon {
            get {
                return ResourceManager.GetString("SubscriberTableNameWithColon", resourceCulture);
            }
        }
        
        public static string SubscriptionGroup {
            get {
                return ResourceManager.GetString("SubscriptionGroup", resourceCulture);
            }
        }
        
        public static string SubscriptionGroupActivatedNoMoreLogMessagesWillBeAppended {
            get {
                return ResourceManager.GetString("SubscriptionGroupActivatedNoMoreLogMessagesWillBeAppended", resourceCulture);
            }
        }
        
        public static string SubscriptionGroupWithColon {
            get {
                return ResourceManager.GetString("SubscriptionGroupWithColon", resourceCulture);
            }
        }
        
        public static string SubscriptionIdWithColon {
            get {
                return ResourceManager.GetString("SubscriptionIdWithColon", resourceCulture);
            }
        }
        
        public static string Substring {
            get {
                return ResourceManager.GetString("Substring", resourceCulture);
            }
        }
        
        public static string Substring2 {
            get {
                return ResourceManager.GetString("Substring2", resourceCulture);
            }
        }
        
        public static string Substring3rdParameterDescription {
            get {
                return ResourceManager.GetString("Substring3rdParameterDescription", resourceCulture);
            }
        }
        
        public static string SubstringDescription {
            get {
                return ResourceManager.GetString("SubstringDescription", resourceCulture);
            }
        }
        
        public static string SubStringPositionAndLength {
            get {
                return ResourceManager.GetString("SubStringPositionAndLength", resourceCulture);
            }
        }
        
        public static string SubstringToSearchFor {
            get {
                return ResourceManager.GetString("SubstringToSearchFor", resourceCulture);
            }
        }
        
        public static string SubstringWithLength {
            get {
                return ResourceManager.GetString("SubstringWithLength", resourceCulture);
            }
        }
        
        public static string SubtractNumberOfDaysToStartDate {
            get {
                return ResourceManager.GetString("SubtractNumberOfDaysToStartDate", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string Successes {
            get {
                return ResourceManager.GetString("Successes", resourceCulture);
            }
        }
        
        public static string SuccessfullyRetrievedFromQueueWithRequestId {
            get {
                return ResourceManager.GetString("SuccessfullyRetrievedFromQueueWithRequestId", resourceCulture);
            }
        }
        
        public static string SuccessfullyWriteRecordsInBatches {
            get {
                return ResourceManager.GetString("SuccessfullyWriteRecordsInBatches", resourceCulture);
            }
        }
        
        public static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }
        
        public static string SummaryWithColon {
            get {
                return ResourceManager.GetString("SummaryWithColon", resourceCulture);
            }
        }
        
        public static string SumOfPresentValuesOfASeriesOfCashFlows {
            get {
                return ResourceManager.GetString("SumOfPresentValuesOfASeriesOfCashFlows", resourceCulture);
            }
        }
        
        public static string SupplementalCategories {
            get {
                return ResourceManager.GetString("SupplementalCategories", resourceCulture);
            }
        }
        
        public static string SupplementalLineOfTextToYourPushNotification {
            get {
                return ResourceManager.GetString("SupplementalLineOfTextToYourPushNotification", resourceCulture);
            }
        }
        
        public static string SupplementalTableMembersUploaded {
            get {
                return ResourceManager.GetString("SupplementalTableMembersUploaded", resourceCulture);
            }
        }
        
        public static string SupplementalTableWithNameCreated {
            get {
                return ResourceManager.GetString("SupplementalTableWithNameCreated", resourceCulture);
            }
        }
        
        public static string Suppressed {
            get {
                return ResourceManager.GetString("Suppressed", resourceCulture);
            }
        }
        
        public static string Suppressions {
            get {
                return ResourceManager.GetString("Suppressions", resourceCulture);
            }
        }
        
        public static string SuppressionTableNameWithColon {
            get {
                return ResourceManager.GetString("SuppressionTableNameWithColon", resourceCulture);
            }
        }
        
        public static string SuppressMarketingEmailsOnlyWithColon {
            get {
                return ResourceManager.GetString("SuppressMarketingEmailsOnlyWithColon", resourceCulture);
            }
        }
        
        public static string SuppressSampleFileWithColon {
            get {
                return ResourceManager.GetString("SuppressSampleFileWithColon", resourceCulture);
            }
        }
        
        public static string SuppressSummaryFileWithColon {
            get {
                return ResourceManager.GetString("SuppressSummaryFileWithColon", resourceCulture);
            }
        }
        
        public static string Surname {
            get {
                return ResourceManager.GetString("Surname", resourceCulture);
            }
        }
        
        public static string SurveyGizmo {
            get {
                return ResourceManager.GetString("SurveyGizmo", resourceCulture);
            }
        }
        
        public static string SurveyGizmoButton {
            get {
                return ResourceManager.GetString("SurveyGizmoButton", resourceCulture);
            }
        }
        
        public static string SurveyGizmoButtonDesigner {
            get {
                return ResourceManager.GetString("SurveyGizmoButtonDesigner", resourceCulture);
            }
        }
        
        public static string SurveyGizmoChannelAdmin {
            get {
                return ResourceManager.GetString("SurveyGizmoChannelAdmin", resourceCulture);
            }
        }
        
        public static string SurveygizmoDataImport {
            get {
                return ResourceManager.GetString("SurveygizmoDataImport", resourceCulture);
            }
        }
        
        public static string SurveyGizmoPage {
            get {
                return ResourceManager.GetString("SurveyGizmoPage", resourceCulture);
            }
        }
        
        public static string SurveyGizmoRespondentDataImportError {
            get {
                return ResourceManager.GetString("SurveyGizmoRespondentDataImportError", resourceCulture);
            }
        }
        
        public static string SurveyGizmoSubscriptionGroupDesigner {
            get {
                return ResourceManager.GetString("SurveyGizmoSubscriptionGroupDesigner", resourceCulture);
            }
        }
        
        public static string SurveyGizmoSurveyDataImportError {
            get {
                return ResourceManager.GetString("SurveyGizmoSurveyDataImportError", resourceCulture);
            }
        }
        
        public static string SurveyLinksWithColon {
            get {
                return ResourceManager.GetString("SurveyLinksWithColon", resourceCulture);
            }
        }
        
        public static string SurveyMonkey {
            get {
                return ResourceManager.GetString("SurveyMonkey", resourceCulture);
            }
        }
        
        public static string SurveyMonkeyButton {
            get {
                return ResourceManager.GetString("SurveyMonkeyButton", resourceCulture);
            }
        }
        
        public static string SurveyMonkeyButtonDesigner {
            get {
                return ResourceManager.GetString("SurveyMonkeyButtonDesigner", resourceCulture);
            }
        }
        
        public static string SurveyMonkeyChannelAdmin {
            get {
                return ResourceManager.GetString("SurveyMonkeyChannelAdmin", resourceCulture);
            }
        }
        
        public static string SurveymonkeyDataImport {
            get {
                return ResourceManager.GetString("SurveymonkeyDataImport", resourceCulture);
            }
        }
        
        public static string SurveyMonkeyPage {
            get {
                return ResourceManager.GetString("SurveyMonkeyPage", resourceCulture);
            }
        }
        
        public static string SurveyMonkeySubscriptionGroupDesigner {
            get {
                return ResourceManager.GetString("SurveyMonkeySubscriptionGroupDesigner", resourceCulture);
            }
        }
        
        public static string SurveyResponses {
            get {
                return ResourceManager.GetString("SurveyResponses", resourceCulture);
            }
        }
        
        public static string SurveysWithColon {
            get {
                return ResourceManager.GetString("SurveysWithColon", resourceCulture);
            }
        }
        
        public static string SurveyTableNameWithColon {
            get {
                return ResourceManager.GetString("SurveyTableNameWithColon", resourceCulture);
            }
        }
        
        public static string SurveyWithColon {
            get {
                return ResourceManager.GetString("SurveyWithColon", resourceCulture);
            }
        }
        
        public static string SurveyWithIdHasFailedToImportErrorDetails {
            get {
                return ResourceManager.GetString("SurveyWithIdHasFailedToImportErrorDetails", resourceCulture);
            }
        }
        
        public static string Sweden {
            get {
                return ResourceManager.GetString("Sweden", resourceCulture);
            }
        }
        
        public static string Switzerland {
            get {
                return ResourceManager.GetString("Switzerland", resourceCulture);
            }
        }
        
        public static string SybaseIQDataAdapter {
            get {
                return ResourceManager.GetString("SybaseIQDataAdapter", resourceCulture);
            }
        }
        
        public static string SyncCampaigns {
            get {
                return ResourceManager.GetString("SyncCampaigns", resourceCulture);
            }
        }
        
        public static string SyncCustomAudiences {
            get {
                return ResourceManager.GetString("SyncCustomAudiences", resourceCulture);
            }
        }
        
        public static string SyncDeliveryGroups {
            get {
                return ResourceManager.GetString("SyncDeliveryGroups", resourceCulture);
            }
        }
        
        public static string SyncDestinationAccounts {
            get {
                return ResourceManager.GetString("SyncDestinationAccounts", resourceCulture);
            }
        }
        
        public static string SyncFrequencyWithColon {
            get {
                return ResourceManager.GetString("SyncFrequencyWithColon", resourceCulture);
            }
        }
        
        public static string SyncFromNORTALIADataWarehouseToSalesforce {
            get {
                return ResourceManager.GetString("SyncFromNORTALIADataWarehouseToSalesforce", resourceCulture);
            }
        }
        
        public static string SyncFromSalesforceToNORTALIADataWarehouse {
            get {
                return ResourceManager.GetString("SyncFromSalesforceToNORTALIADataWarehouse", resourceCulture);
            }
        }
        
        public static string Synchronization {
            get {
                return ResourceManager.GetString("Synchronization", resourceCulture);
            }
        }
        
        public static string SynchronizeWithGoogleAds {
            get {
                return ResourceManager.GetString("SynchronizeWithGoogleAds", resourceCulture);
            }
        }
        
        public static string SynchronizeWithMicrosoftDynamicsCrm {
            get {
                return ResourceManager.GetString("SynchronizeWithMicrosoftDynamicsCrm", resourceCulture);
            }
        }
        
        public static string SynchronizeWithSalesforceCom {
            get {
                return ResourceManager.GetString("SynchronizeWithSalesforceCom", resourceCulture);
            }
        }
        
        public static string SynchronizingEmailResultsFrom {
            get {
                return ResourceManager.GetString("SynchronizingEmailResultsFrom", resourceCulture);
            }
        }
        
        public static string SyncPages {
            get {
                return ResourceManager.GetString("SyncPages", resourceCulture);
            }
        }
        
        public static string SyncSubreddits {
            get {
                return ResourceManager.GetString("SyncSubreddits", resourceCulture);
            }
        }
        
        public static string SyncSurveys {
            get {
                return ResourceManager.GetString("SyncSurveys", resourceCulture);
            }
        }
        
        public static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        public static string TableAssetDynamicAssetAreNotSupportedInEmailBodyContent {
            get {
                return ResourceManager.GetString("TableAssetDynamicAssetAreNotSupportedInEmailBodyContent", resourceCulture);
            }
        }
        
        public static string TableAssetDynamicAssetAreNotSupportedInEmailSubjectLine {
            get {
                return ResourceManager.GetString("TableAssetDynamicAssetAreNotSupportedInEmailSubjectLine", resourceCulture);
            }
        }
        
        public static string TableLock {
            get {
                return ResourceManager.GetString("TableLock", resourceCulture);
            }
        }
        
        public static string TableNameWithColon {
            get {
                return ResourceManager.GetString("TableNameWithColon", resourceCulture);
            }
        }
        
        public static string TableWasNotAddedToCatalogAsNameContainsQuoteCharacter {
            get {
                return ResourceManager.GetString("TableWasNotAddedToCatalogAsNameContainsQuoteCharacter", resourceCulture);
            }
        }
        
        public static string TagsAssociatedWithNotification {
            get {
                return ResourceManager.GetString("TagsAssociatedWithNotification", resourceCulture);
            }
        }
        
        public static string TagsOptionalWithColon {
            get {
                return ResourceManager.GetString("TagsOptionalWithColon", resourceCulture);
            }
        }
        
        public static string TagsWithColon {
            get {
                return ResourceManager.GetString("TagsWithColon", resourceCulture);
            }
        }
        
        public static string TagUsedToTrackEventUploads {
            get {
                return ResourceManager.GetString("TagUsedToTrackEventUploads", resourceCulture);
            }
        }
        
        public static string TailoredAudienceCreationFailed {
            get {
                return ResourceManager.GetString("TailoredAudienceCreationFailed", resourceCulture);
            }
        }
        
        public static string TailoredAudienceCustomNameWithColon {
            get {
                return ResourceManager.GetString("TailoredAudienceCustomNameWithColon", resourceCulture);
            }
        }
        
        public static string TailoredAudienceListCreationSuccess {
            get {
                return ResourceManager.GetString("TailoredAudienceListCreationSuccess", resourceCulture);
            }
        }
        
        public static string TailoredAudienceListLimitWithColon {
            get {
                return ResourceManager.GetString("TailoredAudienceListLimitWithColon", resourceCulture);
            }
        }
        
        public static string TailoredAudienceNotExistsWithArgs {
            get {
                return ResourceManager.GetString("TailoredAudienceNotExistsWithArgs", resourceCulture);
            }
        }
        
        public static string TailoredAudienceRetrievedSuccessfullyWithArgs {
            get {
                return ResourceManager.GetString("TailoredAudienceRetrievedSuccessfullyWithArgs", resourceCulture);
            }
        }
        
        public static string TailoredAudienceSuccessfullyWithArgs {
            get {
                return ResourceManager.GetString("TailoredAudienceSuccessfullyWithArgs", resourceCulture);
            }
        }
        
        public static string TailoredAudienceUsersHaveBeenUploadedSuccessfullyWithArgs {
            get {
                return ResourceManager.GetString("TailoredAudienceUsersHaveBeenUploadedSuccessfullyWithArgs", resourceCulture);
            }
        }
        
        public static string TakeOurSurveyOnAlchemer {
            get {
                return ResourceManager.GetString("TakeOurSurveyOnAlchemer", resourceCulture);
            }
        }
        
        public static string TakeOurSurveyOnSurveyGizmo {
            get {
                return ResourceManager.GetString("TakeOurSurveyOnSurveyGizmo", resourceCulture);
            }
        }
        
        public static string TakeOurSurveyOnSurveyMonkey {
            get {
                return ResourceManager.GetString("TakeOurSurveyOnSurveyMonkey", resourceCulture);
            }
        }
        
        public static string TakesDateTimeDatetimeOrSmalldatetimeValueAsItsSecondArgument {
            get {
                return ResourceManager.GetString("TakesDateTimeDatetimeOrSmalldatetimeValueAsItsSecondArgument", resourceCulture);
            }
        }
        
        public static string TargetAudienceWithColon {
            get {
                return ResourceManager.GetString("TargetAudienceWithColon", resourceCulture);
            }
        }
        
        public static string TargetedCountriesToFindLookalikeAudienceMembersWithColon {
            get {
                return ResourceManager.GetString("TargetedCountriesToFindLookalikeAudienceMembersWithColon", resourceCulture);
            }
        }
        
        public static string TargetedDevicesWithColon {
            get {
                return ResourceManager.GetString("TargetedDevicesWithColon", resourceCulture);
            }
        }
        
        public static string TargetmaxBidValueWithColon {
            get {
                return ResourceManager.GetString("TargetmaxBidValueWithColon", resourceCulture);
            }
        }
        
        public static string TaskToRetrieve0SurveysResponsesCompletedAt1FS {
            get {
                return ResourceManager.GetString("TaskToRetrieve0SurveysResponsesCompletedAt1FS", resourceCulture);
            }
        }
        
        public static string Temp {
            get {
                return ResourceManager.GetString("Temp", resourceCulture);
            }
        }
        
        public static string Tempfail {
            get {
                return ResourceManager.GetString("Tempfail", resourceCulture);
            }
        }
        
        public static string TempFilter {
            get {
                return ResourceManager.GetString("TempFilter", resourceCulture);
            }
        }
        
        public static string TemplateCreatedWithColon {
            get {
                return ResourceManager.GetString("TemplateCreatedWithColon", resourceCulture);
            }
        }
        
        public static string TemplateDataSourceFile {
            get {
                return ResourceManager.GetString("TemplateDataSourceFile", resourceCulture);
            }
        }
        
        public static string TemplateDeleted {
            get {
                return ResourceManager.GetString("TemplateDeleted", resourceCulture);
            }
        }
        
        public static string TemplateDeletedColon {
            get {
                return ResourceManager.GetString("TemplateDeletedColon", resourceCulture);
            }
        }
        
        public static string TemplateFile {
            get {
                return ResourceManager.GetString("TemplateFile", resourceCulture);
            }
        }
        
        public static string TemplateIDIsMissing {
            get {
                return ResourceManager.GetString("TemplateIDIsMissing", resourceCulture);
            }
        }
        
        public static string TeradataDataAdapter {
            get {
                return ResourceManager.GetString("TeradataDataAdapter", resourceCulture);
            }
        }
        
        public static string TermsWithColon {
            get {
                return ResourceManager.GetString("TermsWithColon", resourceCulture);
            }
        }
        
        public static string TestIndicator {
            get {
                return ResourceManager.GetString("TestIndicator", resourceCulture);
            }
        }
        
        public static string TestOk {
            get {
                return ResourceManager.GetString("TestOk", resourceCulture);
            }
        }
        
        public static string TestThisMapProfile {
            get {
                return ResourceManager.GetString("TestThisMapProfile", resourceCulture);
            }
        }
        
        public static string TestWebService {
            get {
                return ResourceManager.GetString("TestWebService", resourceCulture);
            }
        }
        
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        public static string TextAppendedToMarketingMessagesToProvideHelpAndOptOutGuidance {
            get {
                return ResourceManager.GetString("TextAppendedToMarketingMessagesToProvideHelpAndOptOutGuidance", resourceCulture);
            }
        }
        
        public static string TextContentTemplate {
            get {
                return ResourceManager.GetString("TextContentTemplate", resourceCulture);
            }
        }
        
        public static string TextExpressionToBeReversed {
            get {
                return ResourceManager.GetString("TextExpressionToBeReversed", resourceCulture);
            }
        }
        
        public static string TextFiles {
            get {
                return ResourceManager.GetString("TextFiles", resourceCulture);
            }
        }
        
        public static string TextMessageWithColon {
            get {
                return ResourceManager.GetString("TextMessageWithColon", resourceCulture);
            }
        }
        
        public static string TextToBeReplaced {
            get {
                return ResourceManager.GetString("TextToBeReplaced", resourceCulture);
            }
        }
        
        public static string TextToBeSearchedItsPositionWithinTextInput {
            get {
                return ResourceManager.GetString("TextToBeSearchedItsPositionWithinTextInput", resourceCulture);
            }
        }
        
        public static string TextToBeTrimmed {
            get {
                return ResourceManager.GetString("TextToBeTrimmed", resourceCulture);
            }
        }
        
        public static string TextUseForReplacement {
            get {
                return ResourceManager.GetString("TextUseForReplacement", resourceCulture);
            }
        }
        
        public static string TextWithColon {
            get {
                return ResourceManager.GetString("TextWithColon", resourceCulture);
            }
        }
        
        public static string TextXXXHELPForHelpXXXSTOPToOptOutMsgAndDataRatesMayApply {
            get {
                return ResourceManager.GetString("TextXXXHELPForHelpXXXSTOPToOptOutMsgAndDataRatesMayApply", resourceCulture);
            }
        }
        
        public static string TextXXXHELPForHelpXXXSTOPToOptOutMsgDataRatesMayApply {
            get {
                return ResourceManager.GetString("TextXXXHELPForHelpXXXSTOPToOptOutMsgDataRatesMayApply", resourceCulture);
            }
        }
        
        public static string TheAccountName0DoesNotMatchTheAuthenticatedFacebookAccountName {
            get {
                return ResourceManager.GetString("TheAccountName0DoesNotMatchTheAuthenticatedFacebookAccountName", resourceCulture);
            }
        }
        
        public static string TheAccountName0DoesNotMatchTheAuthenticatedFacebookOfflineEventAccountName {
            get {
                return ResourceManager.GetString("TheAccountName0DoesNotMatchTheAuthenticatedFacebookOfflineEventAccountName", resourceCulture);
            }
        }
        
        public static string TheAccountNameDoesNotMatchTheAuthenticatedFacebookMarketingAccountName {
            get {
                return ResourceManager.GetString("TheAccountNameDoesNotMatchTheAuthenticatedFacebookMarketingAccountName", resourceCulture);
            }
        }
        
        public static string TheAdAccountUsedToCreateOfflineEvents {
            get {
                return ResourceManager.GetString("TheAdAccountUsedToCreateOfflineEvents", resourceCulture);
            }
        }
        
        public static string TheAPIKeyUsedToConnectToLiveRampDistributionAPI {
            get {
                return ResourceManager.GetString("TheAPIKeyUsedToConnectToLiveRampDistributionAPI", resourceCulture);
            }
        }
        
        public static string TheAppIDAndAppSecretForTheFacebookAccountDoNotMatch {
            get {
                return ResourceManager.GetString("TheAppIDAndAppSecretForTheFacebookAccountDoNotMatch", resourceCulture);
            }
        }
        
        public static string TheAppKeyUsedToConnectToTheAirshipService {
            get {
                return ResourceManager.GetString("TheAppKeyUsedToConnectToTheAirshipService", resourceCulture);
            }
        }
        
        public static string TheAppKeyUsedToConnectToTheUrbanAirshipService {
            get {
                return ResourceManager.GetString("TheAppKeyUsedToConnectToTheUrbanAirshipService", resourceCulture);
            }
        }
        
        public static string TheAppMasterSecretUsedToConnectToTheAirshipService {
            get {
                return ResourceManager.GetString("TheAppMasterSecretUsedToConnectToTheAirshipService", resourceCulture);
            }
        }
        
        public static string TheAppMasterSecretUsedToConnectToTheUrbanAirshipService {
            get {
                return ResourceManager.GetString("TheAppMasterSecretUsedToConnectToTheUrbanAirshipService", resourceCulture);
            }
        }
        
        public static string TheApprovalOfFile0HasBeenDenied {
            get {
                return ResourceManager.GetString("TheApprovalOfFile0HasBeenDenied", resourceCulture);
            }
        }
        
        public static string TheAuthorizedAccountIsNotAYoutubeChannel {
            get {
                return ResourceManager.GetString("TheAuthorizedAccountIsNotAYoutubeChannel", resourceCulture);
            }
        }
        
        public static string TheAutomatedMessageResponseWhenSubscriberOptedOut {
            get {
                return ResourceManager.GetString("TheAutomatedMessageResponseWhenSubscriberOptedOut", resourceCulture);
            }
        }
        
        public static string TheAutomatedMessageResponseWhenSubscribersOptOut {
            get {
                return ResourceManager.GetString("TheAutomatedMessageResponseWhenSubscribersOptOut", resourceCulture);
            }
        }
        
        public static string TheAutoReplyHandlerUsedToSubmitAnAutomatedReplyMessageBackToTheRecipient {
            get {
                return ResourceManager.GetString("TheAutoReplyHandlerUsedToSubmitAnAutomatedReplyMessageBackToTheRecipient", resourceCulture);
            }
        }
        
        public static string TheBaseURLUsedToConnectToLiveRampDistributionAPI {
            get {
                return ResourceManager.GetString("TheBaseURLUsedToConnectToLiveRampDistributionAPI", resourceCulture);
            }
        }
        
        public static string TheBrontoCampaignToAssociateWithEmailDeliveries {
            get {
                return ResourceManager.GetString("TheBrontoCampaignToAssociateWithEmailDeliveries", resourceCulture);
            }
        }
        
        public static string TheCallbackURLToTheMagentoWebService {
            get {
                return ResourceManager.GetString("TheCallbackURLToTheMagentoWebService", resourceCulture);
            }
        }
        
        public static string TheCharacterExpression {
            get {
                return ResourceManager.GetString("TheCharacterExpression", resourceCulture);
            }
        }
        
        public static string TheClientIDAndClientSecretForTheFacebookAccount0DoNotMatch {
            get {
                return ResourceManager.GetString("TheClientIDAndClientSecretForTheFacebookAccount0DoNotMatch", resourceCulture);
            }
        }
        
        public static string TheClientIdAndClientSecretForTheFacebookMarketingAccountDoNotMatch {
            get {
                return ResourceManager.GetString("TheClientIdAndClientSecretForTheFacebookMarketingAccountDoNotMatch", resourceCulture);
            }
        }
        
        public static string TheClientIDAndClientSecretForTheFacebookOfflineEventAccount0DoNotMatch {
            get {
                return ResourceManager.GetString("TheClientIDAndClientSecretForTheFacebookOfflineEventAccount0DoNotMatch", resourceCulture);
            }
        }
        
        public static string TheColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("TheColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        public static string TheConnectionToBitlyHasBeenAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToBitlyHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToBitlyIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToBitlyIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToBoxIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToBoxIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToFacebookIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToFacebookIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToFacebookMarketingIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToFacebookMarketingIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToFeedPressIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToFeedPressIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToGoogleIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToGoogleIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToLinkedInIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToLinkedInIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToMagentoHasBeenAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToMagentoHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToMagentoIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToMagentoIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToOneDriveIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToOneDriveIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToRedditIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToRedditIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToSurveyMonkeyIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToSurveyMonkeyIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToTwitterAdsServiceHasBeenAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToTwitterAdsServiceHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string TheConnectionToYouTubeIsNotAuthorized {
            get {
                return ResourceManager.GetString("TheConnectionToYouTubeIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string TheCredentialsProvidedAreNotEnabledForV2ApiAccess {
            get {
                return ResourceManager.GetString("TheCredentialsProvidedAreNotEnabledForV2ApiAccess", resourceCulture);
            }
        }
        
        public static string TheDatePart {
            get {
                return ResourceManager.GetString("TheDatePart", resourceCulture);
            }
        }
        
        public static string TheDatetimeExpression {
            get {
                return ResourceManager.GetString("TheDatetimeExpression", resourceCulture);
            }
        }
        
        public static string TheDatetimeString {
            get {
                return ResourceManager.GetString("TheDatetimeString", resourceCulture);
            }
        }
        
        public static string TheDatetimeStringThatSpecifiesTheDate {
            get {
                return ResourceManager.GetString("TheDatetimeStringThatSpecifiesTheDate", resourceCulture);
            }
        }
        
        public static string TheDestinationAccountsToDistributeSegment {
            get {
                return ResourceManager.GetString("TheDestinationAccountsToDistributeSegment", resourceCulture);
            }
        }
        
        public static string TheExpressionToRepeat {
            get {
                return ResourceManager.GetString("TheExpressionToRepeat", resourceCulture);
            }
        }
        
        public static string TheFacebookActionToUndertakeDuringOfferActivityExecution {
            get {
                return ResourceManager.GetString("TheFacebookActionToUndertakeDuringOfferActivityExecution", resourceCulture);
            }
        }
        
        public static string TheFacebookApiVersionOfTheApp {
            get {
                return ResourceManager.GetString("TheFacebookApiVersionOfTheApp", resourceCulture);
            }
        }
        
        public static string TheFacebookPageToPostInBehalfOf {
            get {
                return ResourceManager.GetString("TheFacebookPageToPostInBehalfOf", resourceCulture);
            }
        }
        
        public static string TheFile0HasBeenApproved {
            get {
                return ResourceManager.GetString("TheFile0HasBeenApproved", resourceCulture);
            }
        }
        
        public static string TheFileHasDownloaded {
            get {
                return ResourceManager.GetString("TheFileHasDownloaded", resourceCulture);
            }
        }
        
        public static string TheFilesJsonWillBeMovedTo {
            get {
                return ResourceManager.GetString("TheFilesJsonWillBeMovedTo", resourceCulture);
            }
        }
        
        public static string TheFirstStringToCompare {
            get {
                return ResourceManager.GetString("TheFirstStringToCompare", resourceCulture);
            }
        }
        
        public static string TheFloatExpression {
            get {
                return ResourceManager.GetString("TheFloatExpression", resourceCulture);
            }
        }
        
        public static string TheFolderLocationUsedToStoreChannelExecutionSGeneratedBatchFiles {
            get {
                return ResourceManager.GetString("TheFolderLocationUsedToStoreChannelExecutionSGeneratedBatchFiles", resourceCulture);
            }
        }
        
        public static string TheFolderNameToWhichEmbeddedImagesWillUploaded {
            get {
                return ResourceManager.GetString("TheFolderNameToWhichEmbeddedImagesWillUploaded", resourceCulture);
            }
        }
    }
}
