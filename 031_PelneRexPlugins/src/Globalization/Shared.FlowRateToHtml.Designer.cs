namespace PelneRex.Plugins.Globalization {
    #pragma warning disable 1591

    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to {0} slow, {1} fast.
        /// </summary>
        public static string FlowRate5000HSlow {
            get {
                return ResourceManager.GetString("FlowRate5000HSlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} fast, {1} parallel.
        /// </summary>
        public static string FlowRate600000HFast {
            get {
                return ResourceManager.GetString("FlowRate600000HFast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} fast, {1} parallel.
        /// </summary>
        public static string FlowRate700000HFast {
            get {
                return ResourceManager.GetString("FlowRate700000HFast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} medium, {1} fast.
        /// </summary>
        public static string FlowRate75000HMedium {
            get {
                return ResourceManager.GetString("FlowRate75000HMedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} fast, {1} parallel.
        /// </summary>
        public static string FlowRate800000HFast {
            get {
                return ResourceManager.GetString("FlowRate800000HFast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder.
        /// </summary>
        public static string Folder {
            get {
                return ResourceManager.GetString("Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder cannot be deleted because it does not exist.
        /// </summary>
        public static string FolderCannotBeDeleteBecauseItDoesNotExists {
            get {
                return ResourceManager.GetString("FolderCannotBeDeleteBecauseItDoesNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder cannot be deleted because it has contents. Please delete all the contents to delete the folder.
        /// </summary>
        public static string FolderCannotBeDeletedBecauseItHasContents {
            get {
                return ResourceManager.GetString("FolderCannotBeDeletedBecauseItHasContents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder location used to store Channel Execution&apos;s generated dynamic block contents from dynamic assets.
        /// </summary>
        public static string FolderLocationUsedToStoreChannelExecutionSGeneratedDynamicBlockContentsFromDynamicAssets {
            get {
                return ResourceManager.GetString("FolderLocationUsedToStoreChannelExecutionSGeneratedDynamicBlockContentsFromDynamicAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder location where audience selection rule will be created, not activated.
        /// </summary>
        public static string FolderLocationWhereActivatedAudienceSelectionRuleIsCreated {
            get {
                return ResourceManager.GetString("FolderLocationWhereActivatedAudienceSelectionRuleIsCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder name where images to be included in email content will be uploaded.
        /// </summary>
        public static string FolderNameWhereImagesToBeIncludedInEmailContentWillBeUploaded {
            get {
                return ResourceManager.GetString("FolderNameWhereImagesToBeIncludedInEmailContentWillBeUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder not found.
        /// </summary>
        public static string FolderNotFound {
            get {
                return ResourceManager.GetString("FolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder path to upload LiveRamp on-boarding file.
        /// </summary>
        public static string FolderPathToUploadLiveRampOnBoardingFile {
            get {
                return ResourceManager.GetString("FolderPathToUploadLiveRampOnBoardingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder path to which  LiveRamp on-boarding EUPII files are uploaded.
        /// </summary>
        public static string FolderPathToWhichLiveRampOnBoardingEUPIIFilesUploaded {
            get {
                return ResourceManager.GetString("FolderPathToWhichLiveRampOnBoardingEUPIIFilesUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder path to which LiveRamp on-boarding files are uploaded.
        /// </summary>
        public static string FolderPathToWhichLiveRampOnBoardingFilesUploaded {
            get {
                return ResourceManager.GetString("FolderPathToWhichLiveRampOnBoardingFilesUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder path to which LiveRamp on-boarding USPII files are uploaded.
        /// </summary>
        public static string FolderPathToWhichLiveRampOnBoardingUSPIIFilesUploaded {
            get {
                return ResourceManager.GetString("FolderPathToWhichLiveRampOnBoardingUSPIIFilesUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder&apos;s path.
        /// </summary>
        public static string FolderPathWithColon {
            get {
                return ResourceManager.GetString("FolderPathWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder with name specified already exists.
        /// </summary>
        public static string FolderWithNameAlreadyExists {
            get {
                return ResourceManager.GetString("FolderWithNameAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Follower.
        /// </summary>
        public static string Follower {
            get {
                return ResourceManager.GetString("Follower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Followers.
        /// </summary>
        public static string Followers {
            get {
                return ResourceManager.GetString("Followers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Following.
        /// </summary>
        public static string Following {
            get {
                return ResourceManager.GetString("Following", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Follow us on twitter.
        /// </summary>
        public static string FollowUsOnTwitter {
            get {
                return ResourceManager.GetString("FollowUsOnTwitter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format string.
        /// </summary>
        public static string FormatString {
            get {
                return ResourceManager.GetString("FormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format to use when generating filenames.
        /// </summary>
        public static string FormatToUseWhenGeneratingFilenames {
            get {
                return ResourceManager.GetString("FormatToUseWhenGeneratingFilenames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forwarded.
        /// </summary>
        public static string Forwarded {
            get {
                return ResourceManager.GetString("Forwarded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forwarding handler ID.
        /// </summary>
        public static string ForwardingHandlerIdWithColon {
            get {
                return ResourceManager.GetString("ForwardingHandlerIdWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forwarding Handlers.
        /// </summary>
        public static string ForwardingHandlers {
            get {
                return ResourceManager.GetString("ForwardingHandlers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forwarding handler.
        /// </summary>
        public static string ForwardingHandlerWithColon {
            get {
                return ResourceManager.GetString("ForwardingHandlerWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forward to social.
        /// </summary>
        public static string ForwardToSocial {
            get {
                return ResourceManager.GetString("ForwardToSocial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to France.
        /// </summary>
        public static string France {
            get {
                return ResourceManager.GetString("France", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free physical memory.
        /// </summary>
        public static string FreePhysicalMemory {
            get {
                return ResourceManager.GetString("FreePhysicalMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free Stuff.
        /// </summary>
        public static string FreeStuff {
            get {
                return ResourceManager.GetString("FreeStuff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency cap.
        /// </summary>
        public static string FrequencyCap {
            get {
                return ResourceManager.GetString("FrequencyCap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency in hours for complaints sync.
        /// </summary>
        public static string FrequencyInHoursForComplaintsToSync {
            get {
                return ResourceManager.GetString("FrequencyInHoursForComplaintsToSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency in hours for global opt-outs sync.
        /// </summary>
        public static string FrequencyInHoursForGlobalOptoutToSync {
            get {
                return ResourceManager.GetString("FrequencyInHoursForGlobalOptoutToSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency in hours for hard bounces sync.
        /// </summary>
        public static string FrequencyInHoursForHardbouncedToSync {
            get {
                return ResourceManager.GetString("FrequencyInHoursForHardbouncedToSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency in hours for post initial sync with new campaign for the least freqently synced high level metrics.
        /// </summary>
        public static string FrequencyInHoursForHighLevelCampaignMetricsToSyncAfterPostInitialSync {
            get {
                return ResourceManager.GetString("FrequencyInHoursForHighLevelCampaignMetricsToSyncAfterPostInitialSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration in hours for post initial campaign metrics to sync after initial sync.
        /// </summary>
        public static string FrequencyInHoursForPostInitialCampaignMetricsToSyncAfterInitialSync {
            get {
                return ResourceManager.GetString("FrequencyInHoursForPostInitialCampaignMetricsToSyncAfterInitialSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency in hours for soft bounces sync.
        /// </summary>
        public static string FrequencyInHoursForSoftbouncedToSync {
            get {
                return ResourceManager.GetString("FrequencyInHoursForSoftbouncedToSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency in minutes for initial sync with new campaign for the most frequently synced high level metrics.
        /// </summary>
        public static string FrequencyInMinutesForInitialSyncOfHighLevelCampaignMetrics {
            get {
                return ResourceManager.GetString("FrequencyInMinutesForInitialSyncOfHighLevelCampaignMetrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friend-Forward.
        /// </summary>
        public static string FriendForward {
            get {
                return ResourceManager.GetString("FriendForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friend-Forwards.
        /// </summary>
        public static string FriendForwards {
            get {
                return ResourceManager.GetString("FriendForwards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friend(s).
        /// </summary>
        public static string Friends {
            get {
                return ResourceManager.GetString("Friends", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friends of friends.
        /// </summary>
        public static string FriendsOfFriends {
            get {
                return ResourceManager.GetString("FriendsOfFriends", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From description.
        /// </summary>
        public static string FromDescriptionWithColon {
            get {
                return ResourceManager.GetString("FromDescriptionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From unix time.
        /// </summary>
        public static string FromUnixTime {
            get {
                return ResourceManager.GetString("FromUnixTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From address.
        /// </summary>
        public static string FromWithColon {
            get {
                return ResourceManager.GetString("FromWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP.
        /// </summary>
        public static string FTP {
            get {
                return ResourceManager.GetString("FTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP credentials.
        /// </summary>
        public static string FtpCredentials {
            get {
                return ResourceManager.GetString("FtpCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP event export location.
        /// </summary>
        public static string FTPEventExportLocationWithColon {
            get {
                return ResourceManager.GetString("FTPEventExportLocationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTPs.
        /// </summary>
        public static string FTPLocations {
            get {
                return ResourceManager.GetString("FTPLocations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP location to which exported files will be uploaded.
        /// </summary>
        public static string FTPLocationToWhichExportedFilesWillBeUploaded {
            get {
                return ResourceManager.GetString("FTPLocationToWhichExportedFilesWillBeUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ftp location.
        /// </summary>
        public static string FtpLocationWithColon {
            get {
                return ResourceManager.GetString("FtpLocationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ftp max retries.
        /// </summary>
        public static string FtpMaxRetriesWithColon {
            get {
                return ResourceManager.GetString("FtpMaxRetriesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ftp root folder path, when blank root-folder is used.
        /// </summary>
        public static string FtpRootFolderPathWhenBlankUsed {
            get {
                return ResourceManager.GetString("FtpRootFolderPathWhenBlankUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTPS.
        /// </summary>
        public static string FTPS {
            get {
                return ResourceManager.GetString("FTPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ftp server host address.
        /// </summary>
        public static string FtpServerHostAddressWithColon {
            get {
                return ResourceManager.GetString("FtpServerHostAddressWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ftp server port number.
        /// </summary>
        public static string FtpServerPortNumber {
            get {
                return ResourceManager.GetString("FtpServerPortNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ftp user&apos;s password.
        /// </summary>
        public static string FtpUsersPassword {
            get {
                return ResourceManager.GetString("FtpUsersPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full path of project in EVBEBEX repository.
        /// </summary>
        public static string FullPathOfProjectInEvbebexRepository {
            get {
                return ResourceManager.GetString("FullPathOfProjectInEvbebexRepository", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function attribute must belong to the same database as the specified document database definition.
        /// </summary>
        public static string FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefine" +
                        "tion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function attribute.
        /// </summary>
        public static string FunctionAttributeWithColon {
            get {
                return ResourceManager.GetString("FunctionAttributeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Further executions cannot be performed because this Glue instance running dbInstall.exe is unable to connect to the database.
        /// </summary>
        public static string FurtherExecutionsCannotBePerformed {
            get {
                return ResourceManager.GetString("FurtherExecutionsCannotBePerformed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gap.
        /// </summary>
        public static string Gap {
            get {
                return ResourceManager.GetString("Gap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to United Kingdom.
        /// </summary>
        public static string GBUnitedKingdom {
            get {
                return ResourceManager.GetString("GBUnitedKingdom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gender.
        /// </summary>
        public static string Gender {
            get {
                return ResourceManager.GetString("Gender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gender of Facebook user.
        /// </summary>
        public static string GenderOfFacebookUser {
            get {
                return ResourceManager.GetString("GenderOfFacebookUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gender.
        /// </summary>
        public static string GenderWithColon {
            get {
                return ResourceManager.GetString("GenderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a map based on USA Zip-code boundaries.
        /// </summary>
        public static string GenerateAMapBasedOnUSAZipcodeBoundaries {
            get {
                return ResourceManager.GetString("GenerateAMapBasedOnUSAZipcodeBoundaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a map based on world cities.
        /// </summary>
        public static string GenerateAMapBasedOnWorldCities {
            get {
                return ResourceManager.GetString("GenerateAMapBasedOnWorldCities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate &amp; copy scripts to clipboard.
        /// </summary>
        public static string GenerateAndCopyScriptsToClipboard {
            get {
                return ResourceManager.GetString("GenerateAndCopyScriptsToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate copy scripts that used developers integrating events functionality into an external page(s).
        /// </summary>
        public static string GenerateCopyScriptsThatUsedDevelopersIntegratingEventsFunctionalityIntoExternalPage {
            get {
                return ResourceManager.GetString("GenerateCopyScriptsThatUsedDevelopersIntegratingEventsFunctionalityIntoExternalPa" +
                        "ge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate export file.
        /// </summary>
        public static string GenerateExportFileWithColon {
            get {
                return ResourceManager.GetString("GenerateExportFileWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate logs when sending emails.
        /// </summary>
        public static string GenerateLogsWhenSendingEmails {
            get {
                return ResourceManager.GetString("GenerateLogsWhenSendingEmails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a map based on USA cities.
        /// </summary>
        public static string GenerateMapBasedOnUSACities {
            get {
                return ResourceManager.GetString("GenerateMapBasedOnUSACities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a map based on USA counties.
        /// </summary>
        public static string GenerateMapBasedOnUSACounties {
            get {
                return ResourceManager.GetString("GenerateMapBasedOnUSACounties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a map based on USA states.
        /// </summary>
        public static string GenerateMapBasedOnUSAStates {
            get {
                return ResourceManager.GetString("GenerateMapBasedOnUSAStates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a map based on world countries.
        /// </summary>
        public static string GenerateMapBasedOnWorldCountries {
            get {
                return ResourceManager.GetString("GenerateMapBasedOnWorldCountries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate preview.
        /// </summary>
        public static string GeneratePreview {
            get {
                return ResourceManager.GetString("GeneratePreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generates log for API calls.
        /// </summary>
        public static string GeneratesLogForApiCalls {
            get {
                return ResourceManager.GetString("GeneratesLogForApiCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generates word-cloud counts.
        /// </summary>
        public static string GeneratesWordCloudCounts {
            get {
                return ResourceManager.GetString("GeneratesWordCloudCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generating mailing custom data field(s) in model.
        /// </summary>
        public static string GeneratingMailingCustomDataFields {
            get {
                return ResourceManager.GetString("GeneratingMailingCustomDataFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generating new filename.
        /// </summary>
        public static string GeneratingNewFilename {
            get {
                return ResourceManager.GetString("GeneratingNewFilename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generation failure.
        /// </summary>
        public static string GenerationFailure {
            get {
                return ResourceManager.GetString("GenerationFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generation rejection.
        /// </summary>
        public static string GenerationRejection {
            get {
                return ResourceManager.GetString("GenerationRejection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic Web.
        /// </summary>
        public static string GenericWeb {
            get {
                return ResourceManager.GetString("GenericWeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic Web adapter.
        /// </summary>
        public static string GenericWebAdapterAdmin {
            get {
                return ResourceManager.GetString("GenericWebAdapterAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Germany.
        /// </summary>
        public static string Germany {
            get {
                return ResourceManager.GetString("Germany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get access token.
        /// </summary>
        public static string GetAccessToken {
            get {
                return ResourceManager.GetString("GetAccessToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting email contact list.
        /// </summary>
        public static string GettingEmailContactList {
            get {
                return ResourceManager.GetString("GettingEmailContactList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting records for inserting to the batch queue.
        /// </summary>
        public static string GettingRecordsForInsertingToTheBatchQueue {
            get {
                return ResourceManager.GetString("GettingRecordsForInsertingToTheBatchQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting SMS contact list.
        /// </summary>
        public static string GettingSMSContactList {
            get {
                return ResourceManager.GetString("GettingSMSContactList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get.
        /// </summary>
        public static string GetWithColon {
            get {
                return ResourceManager.GetString("GetWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global concurrent allocation limit.
        /// </summary>
        public static string GlobalAllocationLimit {
            get {
                return ResourceManager.GetString("GlobalAllocationLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global id.
        /// </summary>
        public static string GlobalIdWithColon {
            get {
                return ResourceManager.GetString("GlobalIdWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global opt-out sync frequency.
        /// </summary>
        public static string GlobalOptoutSyncFrequencyWithColon {
            get {
                return ResourceManager.GetString("GlobalOptoutSyncFrequencyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goals.
        /// </summary>
        public static string GoalsWithColon {
            get {
                return ResourceManager.GetString("GoalsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GoDaddy API web service base address.
        /// </summary>
        public static string GodaddyApiWebServiceBaseAddress {
            get {
                return ResourceManager.GetString("GodaddyApiWebServiceBaseAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GoDaddy Channel.
        /// </summary>
        public static string GodaddyChannelDeliveryType {
            get {
                return ResourceManager.GetString("GodaddyChannelDeliveryType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GoDaddy channel.
        /// </summary>
        public static string GodaddyChannelWithColon {
            get {
                return ResourceManager.GetString("GodaddyChannelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google.
        /// </summary>
        public static string Google {
            get {
                return ResourceManager.GetString("Google", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Ads customer match details.
        /// </summary>
        public static string GoogleAdsCustomerMatchDetails {
            get {
                return ResourceManager.GetString("GoogleAdsCustomerMatchDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Ads Project ID.
        /// </summary>
        public static string GoogleAdsProjectID {
            get {
                return ResourceManager.GetString("GoogleAdsProjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Ads returned the following issues with records:.
        /// </summary>
        public static string GoogleAdsReturnedTheFollowingIssuesWithRecordsWithColon {
            get {
                return ResourceManager.GetString("GoogleAdsReturnedTheFollowingIssuesWithRecordsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics.
        /// </summary>
        public static string GoogleAnalytics {
            get {
                return ResourceManager.GetString("GoogleAnalytics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics account profile id.
        /// </summary>
        public static string GoogleAnalyticsAccountProfileId {
            get {
                return ResourceManager.GetString("GoogleAnalyticsAccountProfileId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics Adapter.
        /// </summary>
        public static string GoogleAnalyticsAdaptorAdmin {
            get {
                return ResourceManager.GetString("GoogleAnalyticsAdaptorAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics Client ID.
        /// </summary>
        public static string GoogleAnalyticsClientId {
            get {
                return ResourceManager.GetString("GoogleAnalyticsClientId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google analytics Conversions - additional metrics providing additional metrics available at the metric designer results window and the realtime tracker.
        /// </summary>
        public static string GoogleAnalyticsConversionsProvidingAdditionalMetricsAvailableAtMetricDesignerResultsWindowAndRealtimeTracker {
            get {
                return ResourceManager.GetString("GoogleAnalyticsConversionsProvidingAdditionalMetricsAvailableAtMetricDesignerResu" +
                        "ltsWindowAndRealtimeTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google analytics Goals - additional metrics providing additional metrics available at the metric designer results window and the realtime tracker.
        /// </summary>
        public static string GoogleAnalyticsGoalsProvidingAdditionalMetricsAvailableAtMetricDesignerResultsWindowAndRealtimeTracker {
            get {
                return ResourceManager.GetString("GoogleAnalyticsGoalsProvidingAdditionalMetricsAvailableAtMetricDesignerResultsWin" +
                        "dowAndRealtimeTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics Key-Events - additional metrics providing additional metrics available at the metric designer results window and the realtime tracker.
        /// </summary>
        public static string GoogleAnalyticsKeyEventsProvidingAdditionalMetricsAvailableAtMetricDesignerResultsWindowAndRealtimeTracker {
            get {
                return ResourceManager.GetString("GoogleAnalyticsKeyEventsProvidingAdditionalMetricsAvailableAtMetricDesignerResult" +
                        "sWindowAndRealtimeTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics Metrics - metrics available at the metric designer results window and the realtime tracker.
        /// </summary>
        public static string GoogleAnalyticsMetricsAvailableAtMetricDesignerResultsWindowAndRealtimeTracker {
            get {
                return ResourceManager.GetString("GoogleAnalyticsMetricsAvailableAtMetricDesignerResultsWindowAndRealtimeTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics.
        /// </summary>
        public static string GoogleAnalyticsName {
            get {
                return ResourceManager.GetString("GoogleAnalyticsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics UTM parameters that provide a user defined value.
        /// </summary>
        public static string GoogleAnalyticsUtmParametersThatProvideUserDefinedValue {
            get {
                return ResourceManager.GetString("GoogleAnalyticsUtmParametersThatProvideUserDefinedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics UTM value.
        /// </summary>
        public static string GoogleAnalyticsUtmValue {
            get {
                return ResourceManager.GetString("GoogleAnalyticsUtmValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics Web - Property id.
        /// </summary>
        public static string GoogleAnalyticsWebPropertyID {
            get {
                return ResourceManager.GetString("GoogleAnalyticsWebPropertyID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Analytics Web Property ID.
        /// </summary>
        public static string GoogleAnalyticsWebPropertyIdE {
            get {
                return ResourceManager.GetString("GoogleAnalyticsWebPropertyIdE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google BigQuery data adapter.
        /// </summary>
        public static string GoogleBigQueryDataAdapter {
            get {
                return ResourceManager.GetString("GoogleBigQueryDataAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google BigTable data adapter.
        /// </summary>
        public static string GoogleBigTableDataAdapter {
            get {
                return ResourceManager.GetString("GoogleBigTableDataAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Cloud Storage.
        /// </summary>
        public static string GoogleCloudStorage {
            get {
                return ResourceManager.GetString("GoogleCloudStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Cloud Storage Project ID.
        /// </summary>
        public static string GoogleCloudStorageProjectID {
            get {
                return ResourceManager.GetString("GoogleCloudStorageProjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google DataStore Connector Factory.
        /// </summary>
        public static string GoogleDataStoreConnectorFactory {
            get {
                return ResourceManager.GetString("GoogleDataStoreConnectorFactory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Drive.
        /// </summary>
        public static string GoogleDrive {
            get {
                return ResourceManager.GetString("GoogleDrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Drive Content Connector Admin.
        /// </summary>
        public static string GoogleDriveContentConnectorAdmin {
            get {
                return ResourceManager.GetString("GoogleDriveContentConnectorAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Firebase.
        /// </summary>
        public static string GoogleFirebase {
            get {
                return ResourceManager.GetString("GoogleFirebase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Firebase - Broadcast.
        /// </summary>
        public static string GoogleFirebaseBroadcast {
            get {
                return ResourceManager.GetString("GoogleFirebaseBroadcast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Firebase - Broadcast Channel Admin.
        /// </summary>
        public static string GoogleFirebaseBroadcastChannelAdmin {
            get {
                return ResourceManager.GetString("GoogleFirebaseBroadcastChannelAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Firebase - Direct.
        /// </summary>
        public static string GoogleFirebaseDirect {
            get {
                return ResourceManager.GetString("GoogleFirebaseDirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Firebase - Direct Channel Admin.
        /// </summary>
        public static string GoogleFirebaseDirectChannelAdmin {
            get {
                return ResourceManager.GetString("GoogleFirebaseDirectChannelAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Firebase direct notification has been sent via channel as part of offer by activity in interaction.
        /// </summary>
        public static string GoogleFirebaseDirectNotificationHasBeenSentViaChannelAsPartOfOfferByActivityInInteraction {
            get {
                return ResourceManager.GetString("GoogleFirebaseDirectNotificationHasBeenSentViaChannelAsPartOfOfferByActivityInInt" +
                        "eraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Firebase Project ID.
        /// </summary>
        public static string GoogleFirebaseProjectID {
            get {
                return ResourceManager.GetString("GoogleFirebaseProjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google project id, used to connect to Google pub-sub.
        /// </summary>
        public static string GoogleProjectIdUsedToConnectToGooglePubSub {
            get {
                return ResourceManager.GetString("GoogleProjectIdUsedToConnectToGooglePubSub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google pub-sub.
        /// </summary>
        public static string GooglePubSub {
            get {
                return ResourceManager.GetString("GooglePubSub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Pub/Sub Queue Service.
        /// </summary>
        public static string GooglePubSubQueueService {
            get {
                return ResourceManager.GetString("GooglePubSubQueueService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google pub-sub topic&apos;s name.
        /// </summary>
        public static string GooglePubSubTopicName {
            get {
                return ResourceManager.GetString("GooglePubSubTopicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Spanner data adapter.
        /// </summary>
        public static string GoogleSpannerDataAdapter {
            get {
                return ResourceManager.GetString("GoogleSpannerDataAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google subscription id, used to connect to Google pub-sub.
        /// </summary>
        public static string GoogleSubscriptionIdUsedToConnectToGooglePubSub {
            get {
                return ResourceManager.GetString("GoogleSubscriptionIdUsedToConnectToGooglePubSub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Got error with code:.
        /// </summary>
        public static string GotErrorDuringCommit {
            get {
                return ResourceManager.GetString("GotErrorDuringCommit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grayscale.
        /// </summary>
        public static string Grayscale {
            get {
                return ResourceManager.GetString("Grayscale", resourceCulture);
            }
        }
        
        public static string Greece {
            get {
                return ResourceManager.GetString("Greece", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greenplum data adapter.
        /// </summary>
        public static string GreenplumDataAdapter {
            get {
                return ResourceManager.GetString("GreenplumDataAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greenscale.
        /// </summary>
        public static string Greenscale {
            get {
                return ResourceManager.GetString("Greenscale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group id.
        /// </summary>
        public static string GroupIdWithColon {
            get {
                return ResourceManager.GetString("GroupIdWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups used to source list of approvers.
        /// </summary>
        public static string GroupsUsedToSourceListOfApprovers {
            get {
                return ResourceManager.GetString("GroupsUsedToSourceListOfApprovers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hahas.
        /// </summary>
        public static string Hahas {
            get {
                return ResourceManager.GetString("Hahas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handle.
        /// </summary>
        public static string Handle {
            get {
                return ResourceManager.GetString("Handle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard bad email.
        /// </summary>
        public static string HardBadEmail {
            get {
                return ResourceManager.GetString("HardBadEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard bounce.
        /// </summary>
        public static string HardBounce {
            get {
                return ResourceManager.GetString("HardBounce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard bounced.
        /// </summary>
        public static string HardBounced {
            get {
                return ResourceManager.GetString("HardBounced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard bounces sync duration in minutes.
        /// </summary>
        public static string HardbouncedSyncDurationWithColon {
            get {
                return ResourceManager.GetString("HardbouncedSyncDurationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard bounces sync frequency.
        /// </summary>
        public static string HardbouncedSyncFrequencyWithColon {
            get {
                return ResourceManager.GetString("HardbouncedSyncFrequencyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard bounces.
        /// </summary>
        public static string HardBounces {
            get {
                return ResourceManager.GetString("HardBounces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard destination unreach.
        /// </summary>
        public static string HardDestinationUnreach {
            get {
                return ResourceManager.GetString("HardDestinationUnreach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard fail.
        /// </summary>
        public static string HardFail {
            get {
                return ResourceManager.GetString("HardFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard-message content.
        /// </summary>
        public static string HardMessageContent {
            get {
                return ResourceManager.GetString("HardMessageContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has a new share with.
        /// </summary>
        public static string HasANewShareWithDot {
            get {
                return ResourceManager.GetString("HasANewShareWithDot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has been posted via channel as part of offer by activity.
        /// </summary>
        public static string HasBeenPostedViaChannelAsPartOfOfferByActivity {
            get {
                return ResourceManager.GetString("HasBeenPostedViaChannelAsPartOfOfferByActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has been posted via channel as part of offer for business by activity.
        /// </summary>
        public static string HasBeenPostedViaChannelAsPartOfOfferForBusinessByActivity {
            get {
                return ResourceManager.GetString("HasBeenPostedViaChannelAsPartOfOfferForBusinessByActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has been sent to the subscription group via channel as part of offer by activity.
        /// </summary>
        public static string HasBeenSentToTheSubscriptionGroupViaChannelAsPartOfOfferByActivity {
            get {
                return ResourceManager.GetString("HasBeenSentToTheSubscriptionGroupViaChannelAsPartOfOfferByActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has denied approval of the file.
        /// </summary>
        public static string HasDeniedApprovalOfFile {
            get {
                return ResourceManager.GetString("HasDeniedApprovalOfFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has denied the approval of the file.
        /// </summary>
        public static string HasDeniedTheApprovalOfFile {
            get {
                return ResourceManager.GetString("HasDeniedTheApprovalOfFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has a new connection..
        /// </summary>
        public static string HasNewConnectionWithPeriod {
            get {
                return ResourceManager.GetString("HasNewConnectionWithPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has new likes.
        /// </summary>
        public static string HasNewLikesWithColon {
            get {
                return ResourceManager.GetString("HasNewLikesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header row value.
        /// </summary>
        public static string HeaderRowValue {
            get {
                return ResourceManager.GetString("HeaderRowValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heading that appears above the notification text.
        /// </summary>
        public static string HeadingThatAppearsAboveTheNotificationText {
            get {
                return ResourceManager.GetString("HeadingThatAppearsAboveTheNotificationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Headline.
        /// </summary>
        public static string Headline {
            get {
                return ResourceManager.GetString("Headline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heat-map.
        /// </summary>
        public static string HeatMapWithColon {
            get {
                return ResourceManager.GetString("HeatMapWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height of image. May be set to &quot;auto&quot; to determine height automatically based on text.
        /// </summary>
        public static string HeightOfImageMayBeSetToAutoToDetermineHeightAutomaticallyBasedOnText {
            get {
                return ResourceManager.GetString("HeightOfImageMayBeSetToAutoToDetermineHeightAutomaticallyBasedOnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height of plugin in pixels.
        /// </summary>
        public static string HeightOfPluginInPixels {
            get {
                return ResourceManager.GetString("HeightOfPluginInPixels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height.
        /// </summary>
        public static string HeightWithColon {
            get {
                return ResourceManager.GetString("HeightWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hidden attributes.
        /// </summary>
        public static string HiddenAttributes {
            get {
                return ResourceManager.GetString("HiddenAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide attribute.
        /// </summary>
        public static string HideAttribute {
            get {
                return ResourceManager.GetString("HideAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Cover Photo.
        /// </summary>
        public static string HideCoverPhotoWithColon {
            get {
                return ResourceManager.GetString("HideCoverPhotoWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Priority.
        /// </summary>
        public static string HighPriority {
            get {
                return ResourceManager.GetString("HighPriority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increased priority.
        /// </summary>
        public static string HighPriorityWithColon {
            get {
                return ResourceManager.GetString("HighPriorityWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hive data adapter.
        /// </summary>
        public static string HiveDataAdapter {
            get {
                return ResourceManager.GetString("HiveDataAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string HomePhoneNumber {
            get {
                return ResourceManager.GetString("HomePhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hong Kong.
        /// </summary>
        public static string HongKong {
            get {
                return ResourceManager.GetString("HongKong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host identified of tenant in Glue solution.
        /// </summary>
        public static string HostIdOfTenant {
            get {
                return ResourceManager.GetString("HostIdOfTenant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host id.
        /// </summary>
        public static string HostIdWithColon {
            get {
                return ResourceManager.GetString("HostIdWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;s host is blocked because of many connection errors, unblock it with:.
        /// </summary>
        public static string HostIsBlockedBecauseOfManyConnectionErrors {
            get {
                return ResourceManager.GetString("HostIsBlockedBecauseOfManyConnectionErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hostname of CDN profile endpoint to use.
        /// </summary>
        public static string HostnameOfCdnProfileEndpointToUse {
            get {
                return ResourceManager.GetString("HostnameOfCdnProfileEndpointToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hostname of RabbitMq Server.
        /// </summary>
        public static string HostNameOfRabbitmqServer {
            get {
                return ResourceManager.GetString("HostNameOfRabbitmqServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host name used to connect to the queue manager.
        /// </summary>
        public static string HostNameUsedToConnectToQueueManager {
            get {
                return ResourceManager.GetString("HostNameUsedToConnectToQueueManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hostname.
        /// </summary>
        public static string HostnameWithColon {
            get {
                return ResourceManager.GetString("HostnameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host server URL for hyper-link tracking.
        /// </summary>
        public static string HostServerUrlForHyperlinkTracking {
            get {
                return ResourceManager.GetString("HostServerUrlForHyperlinkTracking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host server URL.
        /// </summary>
        public static string HostServerUrlWithColon {
            get {
                return ResourceManager.GetString("HostServerUrlWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host URL used to connect to Vibes services.
        /// </summary>
        public static string HostURLUsedToConnectToVibesServices {
            get {
                return ResourceManager.GetString("HostURLUsedToConnectToVibesServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host URL.
        /// </summary>
        public static string HostURLWithColon {
            get {
                return ResourceManager.GetString("HostURLWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host.
        /// </summary>
        public static string HostWithColon {
            get {
                return ResourceManager.GetString("HostWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hour.
        /// </summary>
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hour ago.
        /// </summary>
        public static string HourAgo {
            get {
                return ResourceManager.GetString("HourAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hourly flow rate of mailing.
        /// </summary>
        public static string HourlyFlowRateOfMailing {
            get {
                return ResourceManager.GetString("HourlyFlowRateOfMailing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hours ago.
        /// </summary>
        public static string HoursAgo {
            get {
                return ResourceManager.GetString("HoursAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How long the text message is valid, for in seconds.
        /// </summary>
        public static string HowLongTheTextMessageIsValidForInSeconds {
            get {
                return ResourceManager.GetString("HowLongTheTextMessageIsValidForInSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Html.
        /// </summary>
        public static string Html {
            get {
                return ResourceManager.GetString("Html", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
