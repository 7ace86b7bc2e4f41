namespace PelneRex.Plugins.Globalization {
    public partial class Shared {
        
        public static string UnsubscribesByPrefs {
            get {
                return ResourceManager.GetString("UnsubscribesByPrefs", resourceCulture);
            }
        }
        
        public static string UnsubscribeServiceIsUnavailable {
            get {
                return ResourceManager.GetString("UnsubscribeServiceIsUnavailable", resourceCulture);
            }
        }
        
        public static string UnsubscribeServiceIsUnavailableDueToTheFollowingReasons {
            get {
                return ResourceManager.GetString("UnsubscribeServiceIsUnavailableDueToTheFollowingReasons", resourceCulture);
            }
        }
        
        public static string UnsubscribeServiceIsUnavailablePleaseTryAgainLater {
            get {
                return ResourceManager.GetString("UnsubscribeServiceIsUnavailablePleaseTryAgainLater", resourceCulture);
            }
        }
        
        public static string UnsubscribeUrlWithColon {
            get {
                return ResourceManager.GetString("UnsubscribeUrlWithColon", resourceCulture);
            }
        }
        
        public static string Untitled {
            get {
                return ResourceManager.GetString("Untitled", resourceCulture);
            }
        }
        
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string UpdateAutomatically {
            get {
                return ResourceManager.GetString("UpdateAutomatically", resourceCulture);
            }
        }
        
        public static string UpdateBehaviorForEverySyncOfLeadContactRecords {
            get {
                return ResourceManager.GetString("UpdateBehaviorForEverySyncOfLeadContactRecords", resourceCulture);
            }
        }
        
        public static string UpdateBehaviorForInitialSyncOfLeadcontactRecords {
            get {
                return ResourceManager.GetString("UpdateBehaviorForInitialSyncOfLeadcontactRecords", resourceCulture);
            }
        }
        
        public static string UpdateBehaviorWithColon {
            get {
                return ResourceManager.GetString("UpdateBehaviorWithColon", resourceCulture);
            }
        }
        
        public static string UpdatedEmailDataExtension {
            get {
                return ResourceManager.GetString("UpdatedEmailDataExtension", resourceCulture);
            }
        }
        
        public static string UpdateOnly {
            get {
                return ResourceManager.GetString("UpdateOnly", resourceCulture);
            }
        }
        
        public static string UpdateOrDeleteQueryIsCurrentlyRestricted {
            get {
                return ResourceManager.GetString("UpdateOrDeleteQueryIsCurrentlyRestricted", resourceCulture);
            }
        }
        
        public static string UpdateOrDeleteQueryIsCurrentlyRestrictedAsRowsThatWereWrittenToTableRecentlyViaStreaming {
            get {
                return ResourceManager.GetString("UpdateOrDeleteQueryIsCurrentlyRestrictedAsRowsThatWereWrittenToTableRecentlyViaStreaming", resourceCulture);
            }
        }
        
        public static string UpdateTypeWithColon {
            get {
                return ResourceManager.GetString("UpdateTypeWithColon", resourceCulture);
            }
        }
        
        public static string UpdatingEmailDataExtension {
            get {
                return ResourceManager.GetString("UpdatingEmailDataExtension", resourceCulture);
            }
        }
        
        public static string UpdatingSMSDataExtension {
            get {
                return ResourceManager.GetString("UpdatingSMSDataExtension", resourceCulture);
            }
        }
        
        public static string UpdatingTwitterFeed {
            get {
                return ResourceManager.GetString("UpdatingTwitterFeed", resourceCulture);
            }
        }
        
        public static string UploadComplete {
            get {
                return ResourceManager.GetString("UploadComplete", resourceCulture);
            }
        }
        
        public static string Uploaded {
            get {
                return ResourceManager.GetString("Uploaded", resourceCulture);
            }
        }
        
        public static string UploadedViaChannelAsPartOfOfferByActivityInInteraction {
            get {
                return ResourceManager.GetString("UploadedViaChannelAsPartOfOfferByActivityInInteraction", resourceCulture);
            }
        }
        
        public static string UploadingCampaignMembers {
            get {
                return ResourceManager.GetString("UploadingCampaignMembers", resourceCulture);
            }
        }
        
        public static string UploadingCSVFileHasFailedImportIdAndImportStatusFile {
            get {
                return ResourceManager.GetString("UploadingCSVFileHasFailedImportIdAndImportStatusFile", resourceCulture);
            }
        }
        
        public static string UploadingEmbeddedImageContent {
            get {
                return ResourceManager.GetString("UploadingEmbeddedImageContent", resourceCulture);
            }
        }
        
        public static string UploadingFile {
            get {
                return ResourceManager.GetString("UploadingFile", resourceCulture);
            }
        }
        
        public static string UploadingFileToTONRepository {
            get {
                return ResourceManager.GetString("UploadingFileToTONRepository", resourceCulture);
            }
        }
        
        public static string UploadingFirstBatchOfTailoredAudienceFilesWithArgs {
            get {
                return ResourceManager.GetString("UploadingFirstBatchOfTailoredAudienceFilesWithArgs", resourceCulture);
            }
        }
        
        public static string UploadingImage {
            get {
                return ResourceManager.GetString("UploadingImage", resourceCulture);
            }
        }
        
        public static string UploadingImages {
            get {
                return ResourceManager.GetString("UploadingImages", resourceCulture);
            }
        }
        
        public static string UploadingNextBatchOfTailoredAudienceFilesWithArgs {
            get {
                return ResourceManager.GetString("UploadingNextBatchOfTailoredAudienceFilesWithArgs", resourceCulture);
            }
        }
        
        public static string UploadingOnboardingFile {
            get {
                return ResourceManager.GetString("UploadingOnboardingFile", resourceCulture);
            }
        }
        
        public static string UploadingRecordsToTheDataExtension {
            get {
                return ResourceManager.GetString("UploadingRecordsToTheDataExtension", resourceCulture);
            }
        }
        
        public static string UploadingSeeds {
            get {
                return ResourceManager.GetString("UploadingSeeds", resourceCulture);
            }
        }
        
        public static string UploadingSeedsComplete {
            get {
                return ResourceManager.GetString("UploadingSeedsComplete", resourceCulture);
            }
        }
        
        public static string UploadingSeedsFailed {
            get {
                return ResourceManager.GetString("UploadingSeedsFailed", resourceCulture);
            }
        }
        
        public static string UploadingSeedToTheDataExtension {
            get {
                return ResourceManager.GetString("UploadingSeedToTheDataExtension", resourceCulture);
            }
        }
        
        public static string UploadingSubscribersCSVFileToAList {
            get {
                return ResourceManager.GetString("UploadingSubscribersCSVFileToAList", resourceCulture);
            }
        }
        
        public static string UploadingToCustomAudienceWithIDWithColon {
            get {
                return ResourceManager.GetString("UploadingToCustomAudienceWithIDWithColon", resourceCulture);
            }
        }
        
        public static string UploadingToOfflineEventWithID {
            get {
                return ResourceManager.GetString("UploadingToOfflineEventWithID", resourceCulture);
            }
        }
        
        public static string UploadReportEmailWithColon {
            get {
                return ResourceManager.GetString("UploadReportEmailWithColon", resourceCulture);
            }
        }
        
        public static string UploadResultForFileInvalidEntriesNumberReceived {
            get {
                return ResourceManager.GetString("UploadResultForFileInvalidEntriesNumberReceived", resourceCulture);
            }
        }
        
        public static string UploadTagWithColon {
            get {
                return ResourceManager.GetString("UploadTagWithColon", resourceCulture);
            }
        }
        
        public static string UploadUsersMaxRetriesWithColon {
            get {
                return ResourceManager.GetString("UploadUsersMaxRetriesWithColon", resourceCulture);
            }
        }
        
        public static string Upper {
            get {
                return ResourceManager.GetString("Upper", resourceCulture);
            }
        }
        
        public static string UpperCase {
            get {
                return ResourceManager.GetString("UpperCase", resourceCulture);
            }
        }
        
        public static string UpperCaseDescription {
            get {
                return ResourceManager.GetString("UpperCaseDescription", resourceCulture);
            }
        }
        
        public static string UpTo2000ResultsCanBeRetrievedFromMappingProvider {
            get {
                return ResourceManager.GetString("UpTo2000ResultsCanBeRetrievedFromMappingProvider", resourceCulture);
            }
        }
        
        public static string UrbanAirship {
            get {
                return ResourceManager.GetString("UrbanAirship", resourceCulture);
            }
        }
        
        public static string UrbanAirshipNotificationHasBeenSent {
            get {
                return ResourceManager.GetString("UrbanAirshipNotificationHasBeenSent", resourceCulture);
            }
        }
        
        public static string UrbanAirshipNotificationsHaveBeenSent {
            get {
                return ResourceManager.GetString("UrbanAirshipNotificationsHaveBeenSent", resourceCulture);
            }
        }
        
        public static string UrbanAirshipPushDirect {
            get {
                return ResourceManager.GetString("UrbanAirshipPushDirect", resourceCulture);
            }
        }
        
        public static string UrbanAirshipPushDirectChannelAdmin {
            get {
                return ResourceManager.GetString("UrbanAirshipPushDirectChannelAdmin", resourceCulture);
            }
        }
        
        public static string UrbanAirshipPushDirectContent {
            get {
                return ResourceManager.GetString("UrbanAirshipPushDirectContent", resourceCulture);
            }
        }
        
        public static string UrbanAirshipPushDirectOfferDesigner {
            get {
                return ResourceManager.GetString("UrbanAirshipPushDirectOfferDesigner", resourceCulture);
            }
        }
        
        public static string Urgency {
            get {
                return ResourceManager.GetString("Urgency", resourceCulture);
            }
        }
        
        public static string Url {
            get {
                return ResourceManager.GetString("Url", resourceCulture);
            }
        }
        
        public static string UrlAndPathOfMatomoTrackingAdapter {
            get {
                return ResourceManager.GetString("UrlAndPathOfMatomoTrackingAdapter", resourceCulture);
            }
        }
        
        public static string UrlLinkClicks {
            get {
                return ResourceManager.GetString("UrlLinkClicks", resourceCulture);
            }
        }
        
        public static string UrlOfFacebookPage {
            get {
                return ResourceManager.GetString("UrlOfFacebookPage", resourceCulture);
            }
        }
        
        public static string UrlOfPostToEmbedWithColon {
            get {
                return ResourceManager.GetString("UrlOfPostToEmbedWithColon", resourceCulture);
            }
        }
        
        public static string UrlParametersWithColon {
            get {
                return ResourceManager.GetString("UrlParametersWithColon", resourceCulture);
            }
        }
        
        public static string UrlShortenedToShortenedUrlInRebrandly {
            get {
                return ResourceManager.GetString("UrlShortenedToShortenedUrlInRebrandly", resourceCulture);
            }
        }
        
        public static string UrlShortenerWithColon {
            get {
                return ResourceManager.GetString("UrlShortenerWithColon", resourceCulture);
            }
        }
        
        public static string UrlShorteningIsRequired {
            get {
                return ResourceManager.GetString("UrlShorteningIsRequired", resourceCulture);
            }
        }
        
        public static string UrlToBeUsedDuringAuthorizationProcess {
            get {
                return ResourceManager.GetString("UrlToBeUsedDuringAuthorizationProcess", resourceCulture);
            }
        }
        
        public static string UrlToBeUsedToProcessUnsubscriptions {
            get {
                return ResourceManager.GetString("UrlToBeUsedToProcessUnsubscriptions", resourceCulture);
            }
        }
        
        public static string UrlToCommentOnWithColon {
            get {
                return ResourceManager.GetString("UrlToCommentOnWithColon", resourceCulture);
            }
        }
        
        public static string UrlToLikeWithColon {
            get {
                return ResourceManager.GetString("UrlToLikeWithColon", resourceCulture);
            }
        }
        
        public static string UrlToRedirectUnsubscribeRecipients {
            get {
                return ResourceManager.GetString("UrlToRedirectUnsubscribeRecipients", resourceCulture);
            }
        }
        
        public static string UrlToSendWithColon {
            get {
                return ResourceManager.GetString("UrlToSendWithColon", resourceCulture);
            }
        }
        
        public static string UrlToShareWithColon {
            get {
                return ResourceManager.GetString("UrlToShareWithColon", resourceCulture);
            }
        }
        
        public static string URLUsedToConnectToFeedPressAPI {
            get {
                return ResourceManager.GetString("URLUsedToConnectToFeedPressAPI", resourceCulture);
            }
        }
        
        public static string UrlUsedToConnectToKissmetricsApi {
            get {
                return ResourceManager.GetString("UrlUsedToConnectToKissmetricsApi", resourceCulture);
            }
        }
        
        public static string UrlUsedToConnectToSalesforceMarketingCloudMobileconnectService {
            get {
                return ResourceManager.GetString("UrlUsedToConnectToSalesforceMarketingCloudMobileconnectService", resourceCulture);
            }
        }
        
        public static string UrlUsedToConnectToWebdamServer {
            get {
                return ResourceManager.GetString("UrlUsedToConnectToWebdamServer", resourceCulture);
            }
        }
        
        public static string UrlWithColon {
            get {
                return ResourceManager.GetString("UrlWithColon", resourceCulture);
            }
        }
        
        public static string USACities {
            get {
                return ResourceManager.GetString("USACities", resourceCulture);
            }
        }
        
        public static string USACounties {
            get {
                return ResourceManager.GetString("USACounties", resourceCulture);
            }
        }
        
        public static string UsageTerms {
            get {
                return ResourceManager.GetString("UsageTerms", resourceCulture);
            }
        }
        
        public static string USAStates {
            get {
                return ResourceManager.GetString("USAStates", resourceCulture);
            }
        }
        
        public static string USAZipCodeBoundaries {
            get {
                return ResourceManager.GetString("USAZipCodeBoundaries", resourceCulture);
            }
        }
        
        public static string UseADifferentTwitterAppToPostAndSendMessagesInsteadOfInteractionSOwnTwitterApp {
            get {
                return ResourceManager.GetString("UseADifferentTwitterAppToPostAndSendMessagesInsteadOfInteractionSOwnTwitterApp", resourceCulture);
            }
        }
        
        public static string UseADifferentTwitterAppToPostMessagesInsteadOfInteractionSOwnTwitterApp {
            get {
                return ResourceManager.GetString("UseADifferentTwitterAppToPostMessagesInsteadOfInteractionSOwnTwitterApp", resourceCulture);
            }
        }
        
        public static string UseADifferentTwitterAppToSendMessagesInsteadOfInteractionsOwnTwitterApp {
            get {
                return ResourceManager.GetString("UseADifferentTwitterAppToSendMessagesInsteadOfInteractionsOwnTwitterApp", resourceCulture);
            }
        }
        
        public static string UseApiKeyToIdentifyProjectWhenDoNotNeedToAccessUserData {
            get {
                return ResourceManager.GetString("UseApiKeyToIdentifyProjectWhenDoNotNeedToAccessUserData", resourceCulture);
            }
        }
        
        public static string UseBasicFtpUnsecuredWithColon {
            get {
                return ResourceManager.GetString("UseBasicFtpUnsecuredWithColon", resourceCulture);
            }
        }
        
        public static string UseBuiltInMapProfileWithColon {
            get {
                return ResourceManager.GetString("UseBuiltInMapProfileWithColon", resourceCulture);
            }
        }
        
        public static string UseCampaignCategory {
            get {
                return ResourceManager.GetString("UseCampaignCategory", resourceCulture);
            }
        }
        
        public static string UseCampaignsWithStatusWithColon {
            get {
                return ResourceManager.GetString("UseCampaignsWithStatusWithColon", resourceCulture);
            }
        }
        
        public static string UseClientIdWhenMakingAccessTokenRequest {
            get {
                return ResourceManager.GetString("UseClientIdWhenMakingAccessTokenRequest", resourceCulture);
            }
        }
        
        public static string UseClientIdWhenMakingOauth2 {
            get {
                return ResourceManager.GetString("UseClientIdWhenMakingOauth2", resourceCulture);
            }
        }
        
        public static string UseClientSecretWhenMakingAccessTokenRequest {
            get {
                return ResourceManager.GetString("UseClientSecretWhenMakingAccessTokenRequest", resourceCulture);
            }
        }
        
        public static string UseClientSecretWhenMakingOauth2 {
            get {
                return ResourceManager.GetString("UseClientSecretWhenMakingOauth2", resourceCulture);
            }
        }
        
        public static string UseContentWithColon {
            get {
                return ResourceManager.GetString("UseContentWithColon", resourceCulture);
            }
        }
        
        public static string UseCredentialsWithColon {
            get {
                return ResourceManager.GetString("UseCredentialsWithColon", resourceCulture);
            }
        }
        
        public static string UseCustomAppCredentialsWithColon {
            get {
                return ResourceManager.GetString("UseCustomAppCredentialsWithColon", resourceCulture);
            }
        }
        
        public static string UseCustomAppWithColon {
            get {
                return ResourceManager.GetString("UseCustomAppWithColon", resourceCulture);
            }
        }
        
        public static string UseCustomFormatWithColon {
            get {
                return ResourceManager.GetString("UseCustomFormatWithColon", resourceCulture);
            }
        }
        
        public static string UseCustomNameFormatWithColon {
            get {
                return ResourceManager.GetString("UseCustomNameFormatWithColon", resourceCulture);
            }
        }
        
        public static string UseDigitalImageAsset {
            get {
                return ResourceManager.GetString("UseDigitalImageAsset", resourceCulture);
            }
        }
        
        public static string UseDigitalImageAssetWithColon {
            get {
                return ResourceManager.GetString("UseDigitalImageAssetWithColon", resourceCulture);
            }
        }
        
        public static string UsedToAuthorizeAccessToMagentoWebService {
            get {
                return ResourceManager.GetString("UsedToAuthorizeAccessToMagentoWebService", resourceCulture);
            }
        }
        
        public static string UsedToLoginToMagentoWebService {
            get {
                return ResourceManager.GetString("UsedToLoginToMagentoWebService", resourceCulture);
            }
        }
        
        public static string UsedToSearchForAString {
            get {
                return ResourceManager.GetString("UsedToSearchForAString", resourceCulture);
            }
        }
        
        public static string UseExistingAdSet {
            get {
                return ResourceManager.GetString("UseExistingAdSet", resourceCulture);
            }
        }
        
        public static string UseExistingBoard {
            get {
                return ResourceManager.GetString("UseExistingBoard", resourceCulture);
            }
        }
        
        public static string UseExistingBoardWithColon {
            get {
                return ResourceManager.GetString("UseExistingBoardWithColon", resourceCulture);
            }
        }
        
        public static string UseExistingCampaign {
            get {
                return ResourceManager.GetString("UseExistingCampaign", resourceCulture);
            }
        }
        
        public static string UseExistingOfflineEventToAddUsers {
            get {
                return ResourceManager.GetString("UseExistingOfflineEventToAddUsers", resourceCulture);
            }
        }
        
        public static string UseFollowingPostAction {
            get {
                return ResourceManager.GetString("UseFollowingPostAction", resourceCulture);
            }
        }
        
        public static string UseImages {
            get {
                return ResourceManager.GetString("UseImages", resourceCulture);
            }
        }
        
        public static string UseKMSEncryption {
            get {
                return ResourceManager.GetString("UseKMSEncryption", resourceCulture);
            }
        }
        
        public static string UseLandingPage {
            get {
                return ResourceManager.GetString("UseLandingPage", resourceCulture);
            }
        }
        
        public static string UseLandingPageWithColon {
            get {
                return ResourceManager.GetString("UseLandingPageWithColon", resourceCulture);
            }
        }
        
        public static string UseNumbersPoolWithColon {
            get {
                return ResourceManager.GetString("UseNumbersPoolWithColon", resourceCulture);
            }
        }
        
        public static string UseOpenTrackPixelWithColon {
            get {
                return ResourceManager.GetString("UseOpenTrackPixelWithColon", resourceCulture);
            }
        }
        
        public static string UsePinsFromChannel {
            get {
                return ResourceManager.GetString("UsePinsFromChannel", resourceCulture);
            }
        }
        
        public static string UserAPITokenUsedToConnectToLuxSciService {
            get {
                return ResourceManager.GetString("UserAPITokenUsedToConnectToLuxSciService", resourceCulture);
            }
        }
        
        public static string UserApproval {
            get {
                return ResourceManager.GetString("UserApproval", resourceCulture);
            }
        }
        
        public static string UseRefreshTokenWhenMakingAccessTokenRequest {
            get {
                return ResourceManager.GetString("UseRefreshTokenWhenMakingAccessTokenRequest", resourceCulture);
            }
        }
        
        public static string UserGroupsWithColon {
            get {
                return ResourceManager.GetString("UserGroupsWithColon", resourceCulture);
            }
        }
        
        public static string UserIDDescription {
            get {
                return ResourceManager.GetString("UserIDDescription", resourceCulture);
            }
        }
        
        public static string UserIDWithColon {
            get {
                return ResourceManager.GetString("UserIDWithColon", resourceCulture);
            }
        }
        
        public static string UserIsAuthenticatedButNoSMTPServicePermissionToSendEmail {
            get {
                return ResourceManager.GetString("UserIsAuthenticatedButNoSMTPServicePermissionToSendEmail", resourceCulture);
            }
        }
        
        public static string UsernameForLoginToWebdamStorage {
            get {
                return ResourceManager.GetString("UsernameForLoginToWebdamStorage", resourceCulture);
            }
        }
        
        public static string UsernameUsedAuthenticateAgainstMarigoldService {
            get {
                return ResourceManager.GetString("UsernameUsedAuthenticateAgainstMarigoldService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToAuthenticateAgainstMailChimpService {
            get {
                return ResourceManager.GetString("UsernameUsedToAuthenticateAgainstMailChimpService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToAcousticFtpServer {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToAcousticFtpServer", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToAcousticService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToAcousticService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToBitly {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToBitly", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToCheetahmailFtpServerHostAddress {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToCheetahmailFtpServerHostAddress", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToCheetahmailService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToCheetahmailService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToConcrete5 {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToConcrete5", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToDotMailerService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToDotMailerService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToDynService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToDynService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToEdialogFtpServer {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToEdialogFtpServer", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToEdialogService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToEdialogService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToIbmMarketingCloudFtpServer {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToIbmMarketingCloudFtpServer", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToIbmMarketingCloudService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToIbmMarketingCloudService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToInstillerService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToInstillerService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToLiverampSftpServer {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToLiverampSftpServer", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToLuxSciService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToLuxSciService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToMPulseService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToMPulseService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToQueueManager {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToQueueManager", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToResponsysFtpServer {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToResponsysFtpServer", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToResponsysService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToResponsysService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToSalesforce {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToSalesforce", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToSalesforceMarketingCloudFtpServer {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToSalesforceMarketingCloudFtpServer", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToSalesforceMarketingCloudService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToSalesforceMarketingCloudService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToSendgridService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToSendgridService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToSharepoint {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToSharepoint", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToSharePointOnline {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToSharePointOnline", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToSmtpRelayService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToSmtpRelayService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToSmtpService {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToSmtpService", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToVibesServices {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToVibesServices", resourceCulture);
            }
        }
        
        public static string UsernameUsedToConnectToWebdav {
            get {
                return ResourceManager.GetString("UsernameUsedToConnectToWebdav", resourceCulture);
            }
        }
        
        public static string UsernameUsedToIdentifyValidAccountInDrupal {
            get {
                return ResourceManager.GetString("UsernameUsedToIdentifyValidAccountInDrupal", resourceCulture);
            }
        }
        
        public static string UsernameUsedToIdentifyValidUserFromUmbracoServer {
            get {
                return ResourceManager.GetString("UsernameUsedToIdentifyValidUserFromUmbracoServer", resourceCulture);
            }
        }
        
        public static string UsernameWithColon {
            get {
                return ResourceManager.GetString("UsernameWithColon", resourceCulture);
            }
        }
        
        public static string UserProfileClicks {
            get {
                return ResourceManager.GetString("UserProfileClicks", resourceCulture);
            }
        }
        
        public static string UserProvidedOnly {
            get {
                return ResourceManager.GetString("UserProvidedOnly", resourceCulture);
            }
        }
        
        public static string UserS {
            get {
                return ResourceManager.GetString("UserS", resourceCulture);
            }
        }
        
        public static string UserSecretKeyUsedToConnectToLuxSciService {
            get {
                return ResourceManager.GetString("UserSecretKeyUsedToConnectToLuxSciService", resourceCulture);
            }
        }
        
        public static string UsersIdentity {
            get {
                return ResourceManager.GetString("UsersIdentity", resourceCulture);
            }
        }
        
        public static string UserSIdentityWithColon {
            get {
                return ResourceManager.GetString("UserSIdentityWithColon", resourceCulture);
            }
        }
        
        public static string UsersTag {
            get {
                return ResourceManager.GetString("UsersTag", resourceCulture);
            }
        }
        
        public static string UserSTagWithColon {
            get {
                return ResourceManager.GetString("UserSTagWithColon", resourceCulture);
            }
        }
        
        public static string UseSavedMapProfileWithColon {
            get {
                return ResourceManager.GetString("UseSavedMapProfileWithColon", resourceCulture);
            }
        }
        
        public static string UseSecondaryPasswordWithColon {
            get {
                return ResourceManager.GetString("UseSecondaryPasswordWithColon", resourceCulture);
            }
        }
        
        public static string UseShortCodeWithColon {
            get {
                return ResourceManager.GetString("UseShortCodeWithColon", resourceCulture);
            }
        }
        
        public static string UseSmtpRelayWithColon {
            get {
                return ResourceManager.GetString("UseSmtpRelayWithColon", resourceCulture);
            }
        }
        
        public static string UseSmtpServiceWithColon {
            get {
                return ResourceManager.GetString("UseSmtpServiceWithColon", resourceCulture);
            }
        }
        
        public static string UseTwiliosCoPilotFeatureInsteadOfASingleNumber {
            get {
                return ResourceManager.GetString("UseTwiliosCoPilotFeatureInsteadOfASingleNumber", resourceCulture);
            }
        }
        
        public static string UseVideos {
            get {
                return ResourceManager.GetString("UseVideos", resourceCulture);
            }
        }
        
        public static string UsingAllRecords {
            get {
                return ResourceManager.GetString("UsingAllRecords", resourceCulture);
            }
        }
        
        public static string UsingWithColon {
            get {
                return ResourceManager.GetString("UsingWithColon", resourceCulture);
            }
        }
        
        public static string USPIIFolderPathWithColon {
            get {
                return ResourceManager.GetString("USPIIFolderPathWithColon", resourceCulture);
            }
        }
        
        public static string USPIIWithColon {
            get {
                return ResourceManager.GetString("USPIIWithColon", resourceCulture);
            }
        }
        
        public static string USState {
            get {
                return ResourceManager.GetString("USState", resourceCulture);
            }
        }
        
        public static string USStates {
            get {
                return ResourceManager.GetString("USStates", resourceCulture);
            }
        }
        
        public static string USStatesToAssociateWithTheLimitedDataUseFeatureUseThe2CharacterANSIAbbreviationCode {
            get {
                return ResourceManager.GetString("USStatesToAssociateWithTheLimitedDataUseFeatureUseThe2CharacterANSIAbbreviationCode", resourceCulture);
            }
        }
        
        public static string USUnitedStates {
            get {
                return ResourceManager.GetString("USUnitedStates", resourceCulture);
            }
        }
        
        public static string ValidateEventTable {
            get {
                return ResourceManager.GetString("ValidateEventTable", resourceCulture);
            }
        }
        
        public static string ValidateFieldMapsIdentifier {
            get {
                return ResourceManager.GetString("ValidateFieldMapsIdentifier", resourceCulture);
            }
        }
        
        public static string ValidateMetrics {
            get {
                return ResourceManager.GetString("ValidateMetrics", resourceCulture);
            }
        }
        
        public static string ValidateOptOutMessageID {
            get {
                return ResourceManager.GetString("ValidateOptOutMessageID", resourceCulture);
            }
        }
        
        public static string ValidateSalesforceMarketingCloudSMSAccountSetUp {
            get {
                return ResourceManager.GetString("ValidateSalesforceMarketingCloudSMSAccountSetUp", resourceCulture);
            }
        }
        
        public static string ValidateSparkPostSendingDomain {
            get {
                return ResourceManager.GetString("ValidateSparkPostSendingDomain", resourceCulture);
            }
        }
        
        public static string ValidatingSMSMessageLength {
            get {
                return ResourceManager.GetString("ValidatingSMSMessageLength", resourceCulture);
            }
        }
        
        public static string ValidationIssues {
            get {
                return ResourceManager.GetString("ValidationIssues", resourceCulture);
            }
        }
        
        public static string ValidDateExpression {
            get {
                return ResourceManager.GetString("ValidDateExpression", resourceCulture);
            }
        }
    }
}
