namespace PelneRex.Plugins.Globalization {
    public partial class Shared {
        
        public static string ErrorInCheckingAudienceListsNowRetryingAttempt {
            get {
                return ResourceManager.GetString("ErrorInCheckingAudienceListsNowRetryingAttempt", resourceCulture);
            }
        }
        
        public static string ErrorInCreatingNewAudienceListNowRetryingAttempt {
            get {
                return ResourceManager.GetString("ErrorInCreatingNewAudienceListNowRetryingAttempt", resourceCulture);
            }
        }
        
        public static string ErrorInUploadingCustomerMatchDataNowRetryingAttempt {
            get {
                return ResourceManager.GetString("ErrorInUploadingCustomerMatchDataNowRetryingAttempt", resourceCulture);
            }
        }
        
        public static string ErrorLoadingRegisteredTags {
            get {
                return ResourceManager.GetString("ErrorLoadingRegisteredTags", resourceCulture);
            }
        }
        
        public static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        public static string ErrorMovingFile0FromToPath {
            get {
                return ResourceManager.GetString("ErrorMovingFile0FromToPath", resourceCulture);
            }
        }
        
        public static string ErrorPerformingCreateOnExactTargetAttemptWillRetryIn60Seconds1 {
            get {
                return ResourceManager.GetString("ErrorPerformingCreateOnExactTargetAttemptWillRetryIn60Seconds1", resourceCulture);
            }
        }
        
        public static string ErrorPerformingExtractFromExactTargetAttempt0WillRetryIn1Second1 {
            get {
                return ResourceManager.GetString("ErrorPerformingExtractFromExactTargetAttempt0WillRetryIn1Second1", resourceCulture);
            }
        }
        
        public static string ErrorPerformingExtractFromExactTargetAttempt0WillRetryIn20Seconds1 {
            get {
                return ResourceManager.GetString("ErrorPerformingExtractFromExactTargetAttempt0WillRetryIn20Seconds1", resourceCulture);
            }
        }
        
        public static string ErrorPerformingExtractFromExactTargetAttempt0WillRetryIn5Seconds1 {
            get {
                return ResourceManager.GetString("ErrorPerformingExtractFromExactTargetAttempt0WillRetryIn5Seconds1", resourceCulture);
            }
        }
        
        public static string ErrorPerformingRetrieveFromExactTargetAttemptWillRetryIn20Seconds {
            get {
                return ResourceManager.GetString("ErrorPerformingRetrieveFromExactTargetAttemptWillRetryIn20Seconds", resourceCulture);
            }
        }
        
        public static string ErrorPerformingRetrieveFromExactTargetAttemptWillRetryIn5Seconds {
            get {
                return ResourceManager.GetString("ErrorPerformingRetrieveFromExactTargetAttemptWillRetryIn5Seconds", resourceCulture);
            }
        }
        
        public static string ErrorPerformingRetrieveFromExactTargetAttemptWillRetryIn60Seconds1 {
            get {
                return ResourceManager.GetString("ErrorPerformingRetrieveFromExactTargetAttemptWillRetryIn60Seconds1", resourceCulture);
            }
        }
        
        public static string ErrorPerformingRetrieveFromExactTargetAttemptWillRetryInSecond {
            get {
                return ResourceManager.GetString("ErrorPerformingRetrieveFromExactTargetAttemptWillRetryInSecond", resourceCulture);
            }
        }
        
        public static string ErrorPerformingRetrieveFromSalesforceMarketingCloudAttempt0WillRetryInSecond {
            get {
                return ResourceManager.GetString("ErrorPerformingRetrieveFromSalesforceMarketingCloudAttempt0WillRetryInSecond", resourceCulture);
            }
        }
        
        public static string ErrorPerformingTaskStartAtExactTargetAttemptWillRetryIn60Seconds {
            get {
                return ResourceManager.GetString("ErrorPerformingTaskStartAtExactTargetAttemptWillRetryIn60Seconds", resourceCulture);
            }
        }
        
        public static string ErrorPerformingUpdateAtExactTargetAttemptWillRetryIn60Seconds {
            get {
                return ResourceManager.GetString("ErrorPerformingUpdateAtExactTargetAttemptWillRetryIn60Seconds", resourceCulture);
            }
        }
        
        public static string ErrorPerformingWebRequestFromMessenteAttemptWillRetryIn60Seconds {
            get {
                return ResourceManager.GetString("ErrorPerformingWebRequestFromMessenteAttemptWillRetryIn60Seconds", resourceCulture);
            }
        }
        
        public static string ErrorProcessingAmazonSESEventFileDueToTheFollowingReasons {
            get {
                return ResourceManager.GetString("ErrorProcessingAmazonSESEventFileDueToTheFollowingReasons", resourceCulture);
            }
        }
        
        public static string ErrorProcessingBatchContainingSendEventsFilesDueToTheFollowingError {
            get {
                return ResourceManager.GetString("ErrorProcessingBatchContainingSendEventsFilesDueToTheFollowingError", resourceCulture);
            }
        }
        
        public static string ErrorProcessingSendGridEventFileDueToTheFollowingReasons {
            get {
                return ResourceManager.GetString("ErrorProcessingSendGridEventFileDueToTheFollowingReasons", resourceCulture);
            }
        }
        
        public static string ErrorReadingRowOfDatareaderAttempt {
            get {
                return ResourceManager.GetString("ErrorReadingRowOfDatareaderAttempt", resourceCulture);
            }
        }
        
        public static string ErrorReceivedAttemptingToCreateFTPDirectory0ExecutionWillAttemptToContinue {
            get {
                return ResourceManager.GetString("ErrorReceivedAttemptingToCreateFTPDirectory0ExecutionWillAttemptToContinue", resourceCulture);
            }
        }
        
        public static string ErrorReceivedFromAzureNotification {
            get {
                return ResourceManager.GetString("ErrorReceivedFromAzureNotification", resourceCulture);
            }
        }
        
        public static string ErrorReceivedFromCheetahMailReSubscribing {
            get {
                return ResourceManager.GetString("ErrorReceivedFromCheetahMailReSubscribing", resourceCulture);
            }
        }
        
        public static string ErrorReceivedFromExactTargetReSubscribing {
            get {
                return ResourceManager.GetString("ErrorReceivedFromExactTargetReSubscribing", resourceCulture);
            }
        }
        
        public static string ErrorReceivedFromFacebook {
            get {
                return ResourceManager.GetString("ErrorReceivedFromFacebook", resourceCulture);
            }
        }
        
        public static string ErrorRequestingWorkflowCommandAttempt {
            get {
                return ResourceManager.GetString("ErrorRequestingWorkflowCommandAttempt", resourceCulture);
            }
        }
        
        public static string ErrorRequestingWorkflowCommandAttemptWillRetryInSeconds {
            get {
                return ResourceManager.GetString("ErrorRequestingWorkflowCommandAttemptWillRetryInSeconds", resourceCulture);
            }
        }
        
        public static string ErrorRetrievingExactTargetSendMetricsSendID0ID1Error2 {
            get {
                return ResourceManager.GetString("ErrorRetrievingExactTargetSendMetricsSendID0ID1Error2", resourceCulture);
            }
        }
        
        public static string ErrorRunningCouchbaseQuery {
            get {
                return ResourceManager.GetString("ErrorRunningCouchbaseQuery", resourceCulture);
            }
        }
        
        public static string Errors {
            get {
                return ResourceManager.GetString("Errors", resourceCulture);
            }
        }
        
        public static string ErrorSendingCampaignCannotFindSendExecutionPath {
            get {
                return ResourceManager.GetString("ErrorSendingCampaignCannotFindSendExecutionPath", resourceCulture);
            }
        }
        
        public static string ErrorSendingFTPNotificationError {
            get {
                return ResourceManager.GetString("ErrorSendingFTPNotificationError", resourceCulture);
            }
        }
        
        public static string ErrorSendingTo {
            get {
                return ResourceManager.GetString("ErrorSendingTo", resourceCulture);
            }
        }
        
        public static string ErrorSendingToPhone0Message1Error2 {
            get {
                return ResourceManager.GetString("ErrorSendingToPhone0Message1Error2", resourceCulture);
            }
        }
        
        public static string ErrorsWereEncounteredWhileSendingBatchOfEmails {
            get {
                return ResourceManager.GetString("ErrorsWereEncounteredWhileSendingBatchOfEmails", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingAmazonSESReportDatabaseDataIDError {
            get {
                return ResourceManager.GetString("ErrorUpdatingAmazonSESReportDatabaseDataIDError", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingDotMailerReportDatabaseDataExecutionID {
            get {
                return ResourceManager.GetString("ErrorUpdatingDotMailerReportDatabaseDataExecutionID", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingDotMailerReportDataExecutionID {
            get {
                return ResourceManager.GetString("ErrorUpdatingDotMailerReportDataExecutionID", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingExactTargetReportDatabaseDataID {
            get {
                return ResourceManager.GetString("ErrorUpdatingExactTargetReportDatabaseDataID", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingExactTargetReportDatabaseDataID0Error1 {
            get {
                return ResourceManager.GetString("ErrorUpdatingExactTargetReportDatabaseDataID0Error1", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingExactTargetReportDataID {
            get {
                return ResourceManager.GetString("ErrorUpdatingExactTargetReportDataID", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingFacebookOfflineEventReportDatabaseDataID0Error1 {
            get {
                return ResourceManager.GetString("ErrorUpdatingFacebookOfflineEventReportDatabaseDataID0Error1", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingInstillerReportData0Error {
            get {
                return ResourceManager.GetString("ErrorUpdatingInstillerReportData0Error", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingInstillerReportDatabaseData0Error {
            get {
                return ResourceManager.GetString("ErrorUpdatingInstillerReportDatabaseData0Error", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingMailChimpReportDatabaseDataExecutionID {
            get {
                return ResourceManager.GetString("ErrorUpdatingMailChimpReportDatabaseDataExecutionID", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingMarigoldReportDatabaseDataExecutionID {
            get {
                return ResourceManager.GetString("ErrorUpdatingMarigoldReportDatabaseDataExecutionID", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingResponsysReportDatabaseData {
            get {
                return ResourceManager.GetString("ErrorUpdatingResponsysReportDatabaseData", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingVibesReportDatabaseDataIDError {
            get {
                return ResourceManager.GetString("ErrorUpdatingVibesReportDatabaseDataIDError", resourceCulture);
            }
        }
        
        public static string ErrorUploadingContacts {
            get {
                return ResourceManager.GetString("ErrorUploadingContacts", resourceCulture);
            }
        }
        
        public static string ErrorUploadingLeadActivityHistory {
            get {
                return ResourceManager.GetString("ErrorUploadingLeadActivityHistory", resourceCulture);
            }
        }
        
        public static string ErrorWithColon {
            get {
                return ResourceManager.GetString("ErrorWithColon", resourceCulture);
            }
        }
        
        public static string Estonia {
            get {
                return ResourceManager.GetString("Estonia", resourceCulture);
            }
        }
        
        public static string EUPIIFolderPathWithColon {
            get {
                return ResourceManager.GetString("EUPIIFolderPathWithColon", resourceCulture);
            }
        }
        
        public static string EUPIIWithColon {
            get {
                return ResourceManager.GetString("EUPIIWithColon", resourceCulture);
            }
        }
        
        public static string EventFiredWhenSurveyResponded {
            get {
                return ResourceManager.GetString("EventFiredWhenSurveyResponded", resourceCulture);
            }
        }
        
        public static string EventHasBeenSent {
            get {
                return ResourceManager.GetString("EventHasBeenSent", resourceCulture);
            }
        }
        
        public static string EventHubsNameWithColon {
            get {
                return ResourceManager.GetString("EventHubsNameWithColon", resourceCulture);
            }
        }
        
        public static string EventImportBatchSize {
            get {
                return ResourceManager.GetString("EventImportBatchSize", resourceCulture);
            }
        }
        
        public static string EventName {
            get {
                return ResourceManager.GetString("EventName", resourceCulture);
            }
        }
        
        public static string EventNameUsedToSendMPulseSMSMessages {
            get {
                return ResourceManager.GetString("EventNameUsedToSendMPulseSMSMessages", resourceCulture);
            }
        }
        
        public static string EventNameWithColon {
            get {
                return ResourceManager.GetString("EventNameWithColon", resourceCulture);
            }
        }
        
        public static string EventsExternalFolder {
            get {
                return ResourceManager.GetString("EventsExternalFolder", resourceCulture);
            }
        }
        
        public static string EventsExternalFolderJSONConfigurationCopiedToClipboard {
            get {
                return ResourceManager.GetString("EventsExternalFolderJSONConfigurationCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string EventsExternalFolderWithColon {
            get {
                return ResourceManager.GetString("EventsExternalFolderWithColon", resourceCulture);
            }
        }
        
        public static string EventSImportedAcrossFulfillmentActivities {
            get {
                return ResourceManager.GetString("EventSImportedAcrossFulfillmentActivities", resourceCulture);
            }
        }
        
        public static string EventsRequestCount {
            get {
                return ResourceManager.GetString("EventsRequestCount", resourceCulture);
            }
        }
        
        public static string EventTime {
            get {
                return ResourceManager.GetString("EventTime", resourceCulture);
            }
        }
        
        public static string EventUploadConfirmationTimeoutWithColon {
            get {
                return ResourceManager.GetString("EventUploadConfirmationTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string EventUploadStatusTimeoutWithColon {
            get {
                return ResourceManager.GetString("EventUploadStatusTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string EventWithColon {
            get {
                return ResourceManager.GetString("EventWithColon", resourceCulture);
            }
        }
        
        public static string Everyone {
            get {
                return ResourceManager.GetString("Everyone", resourceCulture);
            }
        }
        
        public static string EveryoneInUserGroupSMustApprove {
            get {
                return ResourceManager.GetString("EveryoneInUserGroupSMustApprove", resourceCulture);
            }
        }
        
        public static string ExactTargetDataTransfer {
            get {
                return ResourceManager.GetString("ExactTargetDataTransfer", resourceCulture);
            }
        }
        
        public static string ExactTargetErrorWasEncounteredDuring0Status1ErrorCode2StatusMessage3StatusCode4 {
            get {
                return ResourceManager.GetString("ExactTargetErrorWasEncounteredDuring0Status1ErrorCode2StatusMessage3StatusCode4", resourceCulture);
            }
        }
        
        public static string ExactTargetErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned {
            get {
                return ResourceManager.GetString("ExactTargetErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned", resourceCulture);
            }
        }
        
        public static string ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode {
            get {
                return ResourceManager.GetString("ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode", resourceCulture);
            }
        }
        
        public static string ExactTargetTrackingExportFinishedWithAnErrorState2ErrorCode0StatusMessage1 {
            get {
                return ResourceManager.GetString("ExactTargetTrackingExportFinishedWithAnErrorState2ErrorCode0StatusMessage1", resourceCulture);
            }
        }
        
        public static string ExactTargetTrackingExportFinishedWithAnErrorStateNoFurtherDetailsReceived {
            get {
                return ResourceManager.GetString("ExactTargetTrackingExportFinishedWithAnErrorStateNoFurtherDetailsReceived", resourceCulture);
            }
        }
        
        public static string ExecutedQueryToInsertReponsesInTableCompletedAt0FS {
            get {
                return ResourceManager.GetString("ExecutedQueryToInsertReponsesInTableCompletedAt0FS", resourceCulture);
            }
        }
        
        public static string ExecutionCancellingOnUserRequest {
            get {
                return ResourceManager.GetString("ExecutionCancellingOnUserRequest", resourceCulture);
            }
        }
        
        public static string ExecutionID {
            get {
                return ResourceManager.GetString("ExecutionID", resourceCulture);
            }
        }
        
        public static string ExistingRecordCount {
            get {
                return ResourceManager.GetString("ExistingRecordCount", resourceCulture);
            }
        }
        
        public static string Exp {
            get {
                return ResourceManager.GetString("Exp", resourceCulture);
            }
        }
        
        public static string ExpirationDateWithColon {
            get {
                return ResourceManager.GetString("ExpirationDateWithColon", resourceCulture);
            }
        }
        
        public static string ExpiresAtWithColon {
            get {
                return ResourceManager.GetString("ExpiresAtWithColon", resourceCulture);
            }
        }
        
        public static string EXPNumericalValue {
            get {
                return ResourceManager.GetString("EXPNumericalValue", resourceCulture);
            }
        }
        
        public static string Exponent {
            get {
                return ResourceManager.GetString("Exponent", resourceCulture);
            }
        }
        
        public static string Exponential {
            get {
                return ResourceManager.GetString("Exponential", resourceCulture);
            }
        }
        
        public static string ExponentialFunction {
            get {
                return ResourceManager.GetString("ExponentialFunction", resourceCulture);
            }
        }
        
        public static string ExportCompleteExported0Records {
            get {
                return ResourceManager.GetString("ExportCompleteExported0Records", resourceCulture);
            }
        }
        
        public static string ExportContactList {
            get {
                return ResourceManager.GetString("ExportContactList", resourceCulture);
            }
        }
        
        public static string Exported0Records {
            get {
                return ResourceManager.GetString("Exported0Records", resourceCulture);
            }
        }
        
        public static string Exported0RecordSIntoCSVFile {
            get {
                return ResourceManager.GetString("Exported0RecordSIntoCSVFile", resourceCulture);
            }
        }
        
        public static string Exported0RecordsOf1 {
            get {
                return ResourceManager.GetString("Exported0RecordsOf1", resourceCulture);
            }
        }
        
        public static string Exported0Seeds {
            get {
                return ResourceManager.GetString("Exported0Seeds", resourceCulture);
            }
        }
        
        public static string ExportedEventPathWithColon {
            get {
                return ResourceManager.GetString("ExportedEventPathWithColon", resourceCulture);
            }
        }
        
        public static string ExportedRows {
            get {
                return ResourceManager.GetString("ExportedRows", resourceCulture);
            }
        }
        
        public static string ExportFailed {
            get {
                return ResourceManager.GetString("ExportFailed", resourceCulture);
            }
        }
        
        public static string ExportFTPLocation {
            get {
                return ResourceManager.GetString("ExportFTPLocation", resourceCulture);
            }
        }
        
        public static string Exporting0RecordsIntoCSVFiles {
            get {
                return ResourceManager.GetString("Exporting0RecordsIntoCSVFiles", resourceCulture);
            }
        }
        
        public static string ExportingDataUsingEUPIITemplate {
            get {
                return ResourceManager.GetString("ExportingDataUsingEUPIITemplate", resourceCulture);
            }
        }
        
        public static string ExportingDataUsingUSPIITemplate {
            get {
                return ResourceManager.GetString("ExportingDataUsingUSPIITemplate", resourceCulture);
            }
        }
        
        public static string ExportingOutboundDeliveryServiceContentFailed {
            get {
                return ResourceManager.GetString("ExportingOutboundDeliveryServiceContentFailed", resourceCulture);
            }
        }
        
        public static string ExportingUnsubscribes {
            get {
                return ResourceManager.GetString("ExportingUnsubscribes", resourceCulture);
            }
        }
        
        public static string ExportMessage0 {
            get {
                return ResourceManager.GetString("ExportMessage0", resourceCulture);
            }
        }
        
        public static string ExportOutboundDeliveryContactList {
            get {
                return ResourceManager.GetString("ExportOutboundDeliveryContactList", resourceCulture);
            }
        }
        
        public static string ExportPathFormatWithColon {
            get {
                return ResourceManager.GetString("ExportPathFormatWithColon", resourceCulture);
            }
        }
        
        public static string ExportResults {
            get {
                return ResourceManager.GetString("ExportResults", resourceCulture);
            }
        }
        
        public static string ExportSettings {
            get {
                return ResourceManager.GetString("ExportSettings", resourceCulture);
            }
        }
        
        public static string ExportTemplate {
            get {
                return ResourceManager.GetString("ExportTemplate", resourceCulture);
            }
        }
        
        public static string ExportTemplateWithColon {
            get {
                return ResourceManager.GetString("ExportTemplateWithColon", resourceCulture);
            }
        }
        
        public static string ExportTimeoutWithColon {
            get {
                return ResourceManager.GetString("ExportTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string ExpressionOfAnIndeterminateNumericDataTypeExceptForTheBitDataType {
            get {
                return ResourceManager.GetString("ExpressionOfAnIndeterminateNumericDataTypeExceptForTheBitDataType", resourceCulture);
            }
        }
        
        public static string ExpressionOfNumericDataType {
            get {
                return ResourceManager.GetString("ExpressionOfNumericDataType", resourceCulture);
            }
        }
        
        public static string ExtendedFacebookPermissionsToObtainOnLogin {
            get {
                return ResourceManager.GetString("ExtendedFacebookPermissionsToObtainOnLogin", resourceCulture);
            }
        }
        
        public static string ExtendedLoginPermissions {
            get {
                return ResourceManager.GetString("ExtendedLoginPermissions", resourceCulture);
            }
        }
        
        public static string ExternalContentProviderToWhichImagesAreImported {
            get {
                return ResourceManager.GetString("ExternalContentProviderToWhichImagesAreImported", resourceCulture);
            }
        }
        
        public static string ExternalContentProviderToWhichMMSImagesAreImported {
            get {
                return ResourceManager.GetString("ExternalContentProviderToWhichMMSImagesAreImported", resourceCulture);
            }
        }
        
        public static string ExternalContentProviderToWhichSendGridEmailEventsAreImported {
            get {
                return ResourceManager.GetString("ExternalContentProviderToWhichSendGridEmailEventsAreImported", resourceCulture);
            }
        }
        
        public static string ExternalContentProviderWithColon {
            get {
                return ResourceManager.GetString("ExternalContentProviderWithColon", resourceCulture);
            }
        }
        
        public static string ExternalDynamicContentSharedFolder {
            get {
                return ResourceManager.GetString("ExternalDynamicContentSharedFolder", resourceCulture);
            }
        }
        
        public static string ExternalDynamicContentURL {
            get {
                return ResourceManager.GetString("ExternalDynamicContentURL", resourceCulture);
            }
        }
        
        public static string ExternalFolders {
            get {
                return ResourceManager.GetString("ExternalFolders", resourceCulture);
            }
        }
        
        public static string ExternalFolderToWhichEmbeddedImagesWillBeUploaded {
            get {
                return ResourceManager.GetString("ExternalFolderToWhichEmbeddedImagesWillBeUploaded", resourceCulture);
            }
        }
        
        public static string ExternalFolderWithColon {
            get {
                return ResourceManager.GetString("ExternalFolderWithColon", resourceCulture);
            }
        }
        
        public static string Extract {
            get {
                return ResourceManager.GetString("Extract", resourceCulture);
            }
        }
        
        public static string ExtractComplete {
            get {
                return ResourceManager.GetString("ExtractComplete", resourceCulture);
            }
        }
        
        public static string ExtractFilename {
            get {
                return ResourceManager.GetString("ExtractFilename", resourceCulture);
            }
        }
        
        public static string ExtractFileNameFormatWithColon {
            get {
                return ResourceManager.GetString("ExtractFileNameFormatWithColon", resourceCulture);
            }
        }
        
        public static string ExtractLocation {
            get {
                return ResourceManager.GetString("ExtractLocation", resourceCulture);
            }
        }
        
        public static string ExtractsAndReturnsAPortionOfCharacterString {
            get {
                return ResourceManager.GetString("ExtractsAndReturnsAPortionOfCharacterString", resourceCulture);
            }
        }
        
        public static string ExtractsAndReturnsTheLeftPortionOfACharacterString {
            get {
                return ResourceManager.GetString("ExtractsAndReturnsTheLeftPortionOfACharacterString", resourceCulture);
            }
        }
        
        public static string ExtractsAndReturnsTheRightPortionOfACharacterString {
            get {
                return ResourceManager.GetString("ExtractsAndReturnsTheRightPortionOfACharacterString", resourceCulture);
            }
        }
        
        public static string ExtractSettings {
            get {
                return ResourceManager.GetString("ExtractSettings", resourceCulture);
            }
        }
        
        public static string ExtraLarge {
            get {
                return ResourceManager.GetString("ExtraLarge", resourceCulture);
            }
        }
        
        public static string Facebook {
            get {
                return ResourceManager.GetString("Facebook", resourceCulture);
            }
        }
        
        public static string FacebookActionWithColon {
            get {
                return ResourceManager.GetString("FacebookActionWithColon", resourceCulture);
            }
        }
        
        public static string FacebookAdObjective {
            get {
                return ResourceManager.GetString("FacebookAdObjective", resourceCulture);
            }
        }
        
        public static string FacebookAdSet {
            get {
                return ResourceManager.GetString("FacebookAdSet", resourceCulture);
            }
        }
        
        public static string FacebookAppIdAssociatedWithLoginScope {
            get {
                return ResourceManager.GetString("FacebookAppIdAssociatedWithLoginScope", resourceCulture);
            }
        }
        
        public static string FacebookAppIdWithColon {
            get {
                return ResourceManager.GetString("FacebookAppIdWithColon", resourceCulture);
            }
        }
        
        public static string FacebookApplicationUserID {
            get {
                return ResourceManager.GetString("FacebookApplicationUserID", resourceCulture);
            }
        }
        
        public static string FacebookAPPUserID {
            get {
                return ResourceManager.GetString("FacebookAPPUserID", resourceCulture);
            }
        }
        
        public static string FacebookAudience {
            get {
                return ResourceManager.GetString("FacebookAudience", resourceCulture);
            }
        }
        
        public static string FacebookAudienceChannelAdmin {
            get {
                return ResourceManager.GetString("FacebookAudienceChannelAdmin", resourceCulture);
            }
        }
        
        public static string FacebookAudienceDetails {
            get {
                return ResourceManager.GetString("FacebookAudienceDetails", resourceCulture);
            }
        }
        
        public static string FacebookAudienceName {
            get {
                return ResourceManager.GetString("FacebookAudienceName", resourceCulture);
            }
        }
        
        public static string FacebookAudienceOfferDesigner {
            get {
                return ResourceManager.GetString("FacebookAudienceOfferDesigner", resourceCulture);
            }
        }
        
        public static string FacebookAuthentication {
            get {
                return ResourceManager.GetString("FacebookAuthentication", resourceCulture);
            }
        }
        
        public static string FacebookBroadcastChannel {
            get {
                return ResourceManager.GetString("FacebookBroadcastChannel", resourceCulture);
            }
        }
        
        public static string FacebookBroadcastChannelAdmin {
            get {
                return ResourceManager.GetString("FacebookBroadcastChannelAdmin", resourceCulture);
            }
        }
        
        public static string FacebookBroadcastOfferDesigner {
            get {
                return ResourceManager.GetString("FacebookBroadcastOfferDesigner", resourceCulture);
            }
        }
        
        public static string FacebookCampaign {
            get {
                return ResourceManager.GetString("FacebookCampaign", resourceCulture);
            }
        }
        
        public static string FacebookChannelWithColon {
            get {
                return ResourceManager.GetString("FacebookChannelWithColon", resourceCulture);
            }
        }
        
        public static string FacebookComProfileUrlOfUserToFollow {
            get {
                return ResourceManager.GetString("FacebookComProfileUrlOfUserToFollow", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudience {
            get {
                return ResourceManager.GetString("FacebookCustomAudience", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceAuthentication {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceAuthentication", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceChannelAdmin {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceChannelAdmin", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceContent {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceContent", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceDescription {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceDescription", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceNameDescription {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceNameDescription", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceNameWithColon {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceNameWithColon", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceOfferDesigner {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceOfferDesigner", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceSynchronizeButton {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceSynchronizeButton", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceUsedAsOriginToCreateTheLookalikeAudience {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceUsedAsOriginToCreateTheLookalikeAudience", resourceCulture);
            }
        }
        
        public static string FacebookCustomAudienceWithColon {
            get {
                return ResourceManager.GetString("FacebookCustomAudienceWithColon", resourceCulture);
            }
        }
        
        public static string FacebookCustomerDataWithColon {
            get {
                return ResourceManager.GetString("FacebookCustomerDataWithColon", resourceCulture);
            }
        }
        
        public static string FacebookDashboardPart {
            get {
                return ResourceManager.GetString("FacebookDashboardPart", resourceCulture);
            }
        }
        
        public static string FacebookDetails {
            get {
                return ResourceManager.GetString("FacebookDetails", resourceCulture);
            }
        }
        
        public static string FacebookEventsWithWhichTheUserAssociated {
            get {
                return ResourceManager.GetString("FacebookEventsWithWhichTheUserAssociated", resourceCulture);
            }
        }
        
        public static string FacebookLike {
            get {
                return ResourceManager.GetString("FacebookLike", resourceCulture);
            }
        }
        
        public static string FacebookLikeButton {
            get {
                return ResourceManager.GetString("FacebookLikeButton", resourceCulture);
            }
        }
        
        public static string FacebookLikeButtonDesigner {
            get {
                return ResourceManager.GetString("FacebookLikeButtonDesigner", resourceCulture);
            }
        }
        
        public static string FacebookLogin {
            get {
                return ResourceManager.GetString("FacebookLogin", resourceCulture);
            }
        }
        
        public static string FacebookLoginButton {
            get {
                return ResourceManager.GetString("FacebookLoginButton", resourceCulture);
            }
        }
        
        public static string FacebookLoginButtonDesigner {
            get {
                return ResourceManager.GetString("FacebookLoginButtonDesigner", resourceCulture);
            }
        }
        
        public static string FacebookLookalikeAudienceCreatedWithID {
            get {
                return ResourceManager.GetString("FacebookLookalikeAudienceCreatedWithID", resourceCulture);
            }
        }
        
        public static string FacebookLookalikeContent {
            get {
                return ResourceManager.GetString("FacebookLookalikeContent", resourceCulture);
            }
        }
        
        public static string FacebookMarketing {
            get {
                return ResourceManager.GetString("FacebookMarketing", resourceCulture);
            }
        }
        
        public static string FacebookMarketingAuthentication {
            get {
                return ResourceManager.GetString("FacebookMarketingAuthentication", resourceCulture);
            }
        }
    }
}
