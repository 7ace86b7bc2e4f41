namespace PelneRex.Plugins.Globalization {
    public partial class Shared {
        
        public static string AllowFacebookToAutomaticallyServeYourAdsAtMostEfficientPrice {
            get {
                return ResourceManager.GetString("AllowFacebookToAutomaticallyServeYourAdsAtMostEfficientPrice", resourceCulture);
            }
        }
        
        public static string AllowFacebookToFindTheMinimumNumberOfAudienceMembersInAnotherCountry {
            get {
                return ResourceManager.GetString("AllowFacebookToFindTheMinimumNumberOfAudienceMembersInAnotherCountry", resourceCulture);
            }
        }
        
        public static string AllowPelneRexInteractionToQueryVertica {
            get {
                return ResourceManager.GetString("AllowPelneRexInteractionToQueryVertica", resourceCulture);
            }
        }
        
        public static string AllowSelfApprovalWithColon {
            get {
                return ResourceManager.GetString("AllowSelfApprovalWithColon", resourceCulture);
            }
        }
        
        public static string AllowsImageToBeDisplayedWhenAggregatorsPresentFeed {
            get {
                return ResourceManager.GetString("AllowsImageToBeDisplayedWhenAggregatorsPresentFeed", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAAmazonAuroraRDSDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAAmazonAuroraRDSDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAAzureDatabaseForMySQLDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAAzureDatabaseForMySQLDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryActianVectorH {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryActianVectorH", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAMariaDBDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAMariaDBDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAmazonAthena {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAmazonAthena", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAmazonRedshiftSpectrumDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAmazonRedshiftSpectrumDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAndUpdateCouchbase {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAndUpdateCouchbase", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAndUpdateGoogleDataStore {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAndUpdateGoogleDataStore", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAndUpdateMongoDB {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAndUpdateMongoDB", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAOracleDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAOracleDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryApacheCassandraPlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryApacheCassandraPlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryApacheSparkSQL {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryApacheSparkSQL", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAPostgreSQLDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAPostgreSQLDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryATeradataDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryATeradataDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryATeradataDatabaseV16Platform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryATeradataDatabaseV16Platform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAWSRedshiftDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAWSRedshiftDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelnerexInteractionToQueryAYellowbrickDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelnerexInteractionToQueryAYellowbrickDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAzureCosmosDBPlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAzureCosmosDBPlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAzurePostgreSQL {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAzurePostgreSQL", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAzureSQLDatabase {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAzureSQLDatabase", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryAzureSQLDWDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryAzureSQLDWDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelnerexInteractionToQueryAzureSynapseAnalyticsDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelnerexInteractionToQueryAzureSynapseAnalyticsDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryDatabricks {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryDatabricks", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryDB2 {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryDB2", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryGoogleSpanner {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryGoogleSpanner", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryGreenplumDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryGreenplumDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryHadoopPlatformViaHive {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryHadoopPlatformViaHive", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryMongoDB {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryMongoDB", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryMysqlDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryMysqlDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryNetezzaDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryNetezzaDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryPrestoPlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryPrestoPlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQuerySalesforceDB {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQuerySalesforceDB", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQuerySAPHANADatabase {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQuerySAPHANADatabase", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQuerySnowflakeDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQuerySnowflakeDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQuerySpliceMachine {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQuerySpliceMachine", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQuerySQLServerPDWDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQuerySQLServerPDWDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQuerySybaseDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQuerySybaseDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryTeradataDatabaseV15Platform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryTeradataDatabaseV15Platform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryTheGoogleBigQueryDatabase {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryTheGoogleBigQueryDatabase", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryTheGoogleBigTableDatabase {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryTheGoogleBigTableDatabase", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryWithApacheDrillDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryWithApacheDrillDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowsPelneRexInteractionToQueryWithMarkLogicDatabasePlatform {
            get {
                return ResourceManager.GetString("AllowsPelneRexInteractionToQueryWithMarkLogicDatabasePlatform", resourceCulture);
            }
        }
        
        public static string AllowSurveyResponsesWithColon {
            get {
                return ResourceManager.GetString("AllowSurveyResponsesWithColon", resourceCulture);
            }
        }
        
        public static string AllowUpdateWithColon {
            get {
                return ResourceManager.GetString("AllowUpdateWithColon", resourceCulture);
            }
        }
        
        public static string AlsoBroadcastToWithColon {
            get {
                return ResourceManager.GetString("AlsoBroadcastToWithColon", resourceCulture);
            }
        }
        
        public static string AlsoUseRegisteredTags {
            get {
                return ResourceManager.GetString("AlsoUseRegisteredTags", resourceCulture);
            }
        }
        
        public static string AlsoUseRegisteredTagsWithColon {
            get {
                return ResourceManager.GetString("AlsoUseRegisteredTagsWithColon", resourceCulture);
            }
        }
        
        public static string AlternativeService1S4 {
            get {
                return ResourceManager.GetString("AlternativeService1S4", resourceCulture);
            }
        }
        
        public static string AlternativeService2S6 {
            get {
                return ResourceManager.GetString("AlternativeService2S6", resourceCulture);
            }
        }
        
        public static string AlwaysFilter {
            get {
                return ResourceManager.GetString("AlwaysFilter", resourceCulture);
            }
        }
        
        public static string Amazon {
            get {
                return ResourceManager.GetString("Amazon", resourceCulture);
            }
        }
        
        public static string AmazonAthenaDataAdapter {
            get {
                return ResourceManager.GetString("AmazonAthenaDataAdapter", resourceCulture);
            }
        }
        
        public static string AmazonAuroraDataAdapter {
            get {
                return ResourceManager.GetString("AmazonAuroraDataAdapter", resourceCulture);
            }
        }
        
        public static string AmazonPinpointEmail {
            get {
                return ResourceManager.GetString("AmazonPinpointEmail", resourceCulture);
            }
        }
        
        public static string AmazonPinpointEmailChannelAdmin {
            get {
                return ResourceManager.GetString("AmazonPinpointEmailChannelAdmin", resourceCulture);
            }
        }
        
        public static string AmazonPinpointPushNotification {
            get {
                return ResourceManager.GetString("AmazonPinpointPushNotification", resourceCulture);
            }
        }
        
        public static string AmazonPinpointPushNotificationChannelAdmin {
            get {
                return ResourceManager.GetString("AmazonPinpointPushNotificationChannelAdmin", resourceCulture);
            }
        }
        
        public static string AmazonRedShiftSpectrumDataAdapter {
            get {
                return ResourceManager.GetString("AmazonRedShiftSpectrumDataAdapter", resourceCulture);
            }
        }
        
        public static string AmazonResourceNameUsedToAuthorizeAwsEndUserMessagingToAccessAmazonS3BucketFolder {
            get {
                return ResourceManager.GetString("AmazonResourceNameUsedToAuthorizeAwsEndUserMessagingToAccessAmazonS3BucketFolder", resourceCulture);
            }
        }
        
        public static string AmazonS3BucketFolderPathConfiguredAsSmsEventDestination {
            get {
                return ResourceManager.GetString("AmazonS3BucketFolderPathConfiguredAsSmsEventDestination", resourceCulture);
            }
        }
        
        public static string AmazonS3BucketFolderPathToWhichCsvFilesWillBeUploaded {
            get {
                return ResourceManager.GetString("AmazonS3BucketFolderPathToWhichCsvFilesWillBeUploaded", resourceCulture);
            }
        }
        
        public static string AmazonS3BucketFolderWithColon {
            get {
                return ResourceManager.GetString("AmazonS3BucketFolderWithColon", resourceCulture);
            }
        }
        
        public static string AmazonS3EvenBucketFolderWithColon {
            get {
                return ResourceManager.GetString("AmazonS3EvenBucketFolderWithColon", resourceCulture);
            }
        }
        
        public static string AmazonSESChannelAttemptToImportFile {
            get {
                return ResourceManager.GetString("AmazonSESChannelAttemptToImportFile", resourceCulture);
            }
        }
        
        public static string AmazonSESChannelFileWithName0WillBeMovedTo1Directory {
            get {
                return ResourceManager.GetString("AmazonSESChannelFileWithName0WillBeMovedTo1Directory", resourceCulture);
            }
        }
        
        public static string AmazonSESTrace {
            get {
                return ResourceManager.GetString("AmazonSESTrace", resourceCulture);
            }
        }
        
        public static string AmazonSESTraceChannelSynchronizationTasks {
            get {
                return ResourceManager.GetString("AmazonSESTraceChannelSynchronizationTasks", resourceCulture);
            }
        }
        
        public static string AmazonSimpleEmailServiceEmailChannelAdmin {
            get {
                return ResourceManager.GetString("AmazonSimpleEmailServiceEmailChannelAdmin", resourceCulture);
            }
        }
        
        public static string AmazonSimpleQueueService {
            get {
                return ResourceManager.GetString("AmazonSimpleQueueService", resourceCulture);
            }
        }
        
        public static string AmazonSimpleQueueServiceQueueConnectorAdmin {
            get {
                return ResourceManager.GetString("AmazonSimpleQueueServiceQueueConnectorAdmin", resourceCulture);
            }
        }
        
        public static string AmazonWebServiceRegionEndpointUsedToConnectAwsEndUserMessaging {
            get {
                return ResourceManager.GetString("AmazonWebServiceRegionEndpointUsedToConnectAwsEndUserMessaging", resourceCulture);
            }
        }
        
        public static string AmazonWebServicesRegionEndpointToUse {
            get {
                return ResourceManager.GetString("AmazonWebServicesRegionEndpointToUse", resourceCulture);
            }
        }
        
        public static string AmazonWebServicesS3 {
            get {
                return ResourceManager.GetString("AmazonWebServicesS3", resourceCulture);
            }
        }
        
        public static string Amount {
            get {
                return ResourceManager.GetString("Amount", resourceCulture);
            }
        }
        
        public static string AmountOff {
            get {
                return ResourceManager.GetString("AmountOff", resourceCulture);
            }
        }
        
        public static string AmountToRandomizeSpacingBetweenLinesProvidedAsMultiplier {
            get {
                return ResourceManager.GetString("AmountToRandomizeSpacingBetweenLinesProvidedAsMultiplier", resourceCulture);
            }
        }
        
        public static string AmountToRandomizeSpacingBetweenWordsProvidedAsMultiplier {
            get {
                return ResourceManager.GetString("AmountToRandomizeSpacingBetweenWordsProvidedAsMultiplier", resourceCulture);
            }
        }
        
        public static string AmpClick {
            get {
                return ResourceManager.GetString("AmpClick", resourceCulture);
            }
        }
        
        public static string AmpInitialOpen {
            get {
                return ResourceManager.GetString("AmpInitialOpen", resourceCulture);
            }
        }
        
        public static string AmpOpen {
            get {
                return ResourceManager.GetString("AmpOpen", resourceCulture);
            }
        }
        
        public static string Android {
            get {
                return ResourceManager.GetString("Android", resourceCulture);
            }
        }
        
        public static string AndroidOverride {
            get {
                return ResourceManager.GetString("AndroidOverride", resourceCulture);
            }
        }
        
        public static string AndroidSubscribers {
            get {
                return ResourceManager.GetString("AndroidSubscribers", resourceCulture);
            }
        }
        
        public static string AndWithSpaceBeforeAndAfter {
            get {
                return ResourceManager.GetString("AndWithSpaceBeforeAndAfter", resourceCulture);
            }
        }
        
        public static string AnErrorHasOccurredWhileExecutingHttpRequest0Error1RetryAttempt2Of3WithArgs {
            get {
                return ResourceManager.GetString("AnErrorHasOccurredWhileExecutingHttpRequest0Error1RetryAttempt2Of3WithArgs", resourceCulture);
            }
        }
        
        public static string AnErrorHasOccurredWhileExecutingHttpRequestErrorRetryAttemptWithArgs {
            get {
                return ResourceManager.GetString("AnErrorHasOccurredWhileExecutingHttpRequestErrorRetryAttemptWithArgs", resourceCulture);
            }
        }
        
        public static string AnErrorHasOccurredWhileExecutingHttpRequestRetryAttemptWithArgs {
            get {
                return ResourceManager.GetString("AnErrorHasOccurredWhileExecutingHttpRequestRetryAttemptWithArgs", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileAuthorizingFacebook {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileAuthorizingFacebook", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileAuthorizingFacebookCustomAudience {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileAuthorizingFacebookCustomAudience", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileAuthorizingFacebookMarketing {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileAuthorizingFacebookMarketing", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileAuthorizingFacebookOfflineEvent {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileAuthorizingFacebookOfflineEvent", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileAuthorizingLinkedIn {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileAuthorizingLinkedIn", resourceCulture);
            }
        }
        
        public static string AnExponentNumericalValueUsedToRaiseBase {
            get {
                return ResourceManager.GetString("AnExponentNumericalValueUsedToRaiseBase", resourceCulture);
            }
        }
        
        public static string Angrys {
            get {
                return ResourceManager.GetString("Angrys", resourceCulture);
            }
        }
        
        public static string AnIntegerIndicatingRepetitionOfText {
            get {
                return ResourceManager.GetString("AnIntegerIndicatingRepetitionOfText", resourceCulture);
            }
        }
        
        public static string AnIntegerIndicatingStartingPointOfSearching {
            get {
                return ResourceManager.GetString("AnIntegerIndicatingStartingPointOfSearching", resourceCulture);
            }
        }
        
        public static string AnIntegerThatDefinesTheIncrement {
            get {
                return ResourceManager.GetString("AnIntegerThatDefinesTheIncrement", resourceCulture);
            }
        }
        
        public static string AnIntervalToUse {
            get {
                return ResourceManager.GetString("AnIntervalToUse", resourceCulture);
            }
        }
        
        public static string AnIssueWasEncounteredCommunicating {
            get {
                return ResourceManager.GetString("AnIssueWasEncounteredCommunicating", resourceCulture);
            }
        }
        
        public static string AnIssueWasEncounteredCommunicatingWithTheSFTPService {
            get {
                return ResourceManager.GetString("AnIssueWasEncounteredCommunicatingWithTheSFTPService", resourceCulture);
            }
        }
        
        public static string Anniversary {
            get {
                return ResourceManager.GetString("Anniversary", resourceCulture);
            }
        }
        
        public static string AnonymousSpam {
            get {
                return ResourceManager.GetString("AnonymousSpam", resourceCulture);
            }
        }
        
        public static string ANumericalValue {
            get {
                return ResourceManager.GetString("ANumericalValue", resourceCulture);
            }
        }
        
        public static string ANumericExpression {
            get {
                return ResourceManager.GetString("ANumericExpression", resourceCulture);
            }
        }
        
        public static string AnUnexpectedErrorOccurredTheFileApproverConfiguredIsNotTheCorrectType {
            get {
                return ResourceManager.GetString("AnUnexpectedErrorOccurredTheFileApproverConfiguredIsNotTheCorrectType", resourceCulture);
            }
        }
        
        public static string AnyGivenString {
            get {
                return ResourceManager.GetString("AnyGivenString", resourceCulture);
            }
        }
        
        public static string AnySeparator {
            get {
                return ResourceManager.GetString("AnySeparator", resourceCulture);
            }
        }
        
        public static string AnyValidPositiveNumberThatSpecifiesLengthOfCharactersWillBeReturned {
            get {
                return ResourceManager.GetString("AnyValidPositiveNumberThatSpecifiesLengthOfCharactersWillBeReturned", resourceCulture);
            }
        }
        
        public static string AnyValueThatCanBeEvaluated {
            get {
                return ResourceManager.GetString("AnyValueThatCanBeEvaluated", resourceCulture);
            }
        }
        
        public static string ApacheActiveMQ {
            get {
                return ResourceManager.GetString("ApacheActiveMQ", resourceCulture);
            }
        }
        
        public static string ApacheCassandraDataAdapter {
            get {
                return ResourceManager.GetString("ApacheCassandraDataAdapter", resourceCulture);
            }
        }
        
        public static string ApacheDrillDataAdapter {
            get {
                return ResourceManager.GetString("ApacheDrillDataAdapter", resourceCulture);
            }
        }
        
        public static string ApacheSparkSQLDataAdapter {
            get {
                return ResourceManager.GetString("ApacheSparkSQLDataAdapter", resourceCulture);
            }
        }
        
        public static string ApiAccessKeyWithColon {
            get {
                return ResourceManager.GetString("ApiAccessKeyWithColon", resourceCulture);
            }
        }
        
        public static string ApiAccountNameWithColon {
            get {
                return ResourceManager.GetString("ApiAccountNameWithColon", resourceCulture);
            }
        }
        
        public static string ApiAccountSecurityKeyApiKeyFromMessentesWebPage {
            get {
                return ResourceManager.GetString("ApiAccountSecurityKeyApiKeyFromMessentesWebPage", resourceCulture);
            }
        }
        
        public static string ApiAccountUsernameFromMessentesWebPage {
            get {
                return ResourceManager.GetString("ApiAccountUsernameFromMessentesWebPage", resourceCulture);
            }
        }
        
        public static string APIBaseURLWithColon {
            get {
                return ResourceManager.GetString("APIBaseURLWithColon", resourceCulture);
            }
        }
        
        public static string APICallHasExceeded {
            get {
                return ResourceManager.GetString("APICallHasExceeded", resourceCulture);
            }
        }
        
        public static string APICallMaxRetryWithColon {
            get {
                return ResourceManager.GetString("APICallMaxRetryWithColon", resourceCulture);
            }
        }
        
        public static string APICallRequestTimeoutWithColon {
            get {
                return ResourceManager.GetString("APICallRequestTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string ApiCallRetryPeriodWithColon {
            get {
                return ResourceManager.GetString("ApiCallRetryPeriodWithColon", resourceCulture);
            }
        }
        
        public static string APIHostURLUsedToConnectToLuxSciService {
            get {
                return ResourceManager.GetString("APIHostURLUsedToConnectToLuxSciService", resourceCulture);
            }
        }
        
        public static string ApiIdentifierUsedToAuthenticateAgainstInstillerService {
            get {
                return ResourceManager.GetString("ApiIdentifierUsedToAuthenticateAgainstInstillerService", resourceCulture);
            }
        }
        
        public static string ApiIdentifierWithColon {
            get {
                return ResourceManager.GetString("ApiIdentifierWithColon", resourceCulture);
            }
        }
        
        public static string APIKeyAndUserNameDoNotMatch {
            get {
                return ResourceManager.GetString("APIKeyAndUserNameDoNotMatch", resourceCulture);
            }
        }
        
        public static string ApiKeyAssociatedWithBitlyAccount {
            get {
                return ResourceManager.GetString("ApiKeyAssociatedWithBitlyAccount", resourceCulture);
            }
        }
        
        public static string ApiKeyGeneratedByFeedpress {
            get {
                return ResourceManager.GetString("ApiKeyGeneratedByFeedpress", resourceCulture);
            }
        }
        
        public static string ApiKeyIdUsedToConnectToSendgridService {
            get {
                return ResourceManager.GetString("ApiKeyIdUsedToConnectToSendgridService", resourceCulture);
            }
        }
        
        public static string ApiKeyIdWithColon {
            get {
                return ResourceManager.GetString("ApiKeyIdWithColon", resourceCulture);
            }
        }
        
        public static string ApiKeyOfTheGoogleAdsProject {
            get {
                return ResourceManager.GetString("ApiKeyOfTheGoogleAdsProject", resourceCulture);
            }
        }
        
        public static string ApiKeyOfTheGoogleFirebaseProject {
            get {
                return ResourceManager.GetString("ApiKeyOfTheGoogleFirebaseProject", resourceCulture);
            }
        }
        
        public static string ApiKeyOfYoutubeApi {
            get {
                return ResourceManager.GetString("ApiKeyOfYoutubeApi", resourceCulture);
            }
        }
        
        public static string APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead {
            get {
                return ResourceManager.GetString("APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead", resourceCulture);
            }
        }
        
        public static string ApiKeyUsedToAuthenticateAgainstInstillerService {
            get {
                return ResourceManager.GetString("ApiKeyUsedToAuthenticateAgainstInstillerService", resourceCulture);
            }
        }
        
        public static string ApiKeyUsedToAuthenticateAgainstMailchimpService {
            get {
                return ResourceManager.GetString("ApiKeyUsedToAuthenticateAgainstMailchimpService", resourceCulture);
            }
        }
        
        public static string ApiKeyUsedToAuthenticateAgainstSparkpostService {
            get {
                return ResourceManager.GetString("ApiKeyUsedToAuthenticateAgainstSparkpostService", resourceCulture);
            }
        }
        
        public static string APIKeyUsedToConnectToCloudinaryService {
            get {
                return ResourceManager.GetString("APIKeyUsedToConnectToCloudinaryService", resourceCulture);
            }
        }
        
        public static string ApiKeyUsedToConnectToDynService {
            get {
                return ResourceManager.GetString("ApiKeyUsedToConnectToDynService", resourceCulture);
            }
        }
        
        public static string ApiKeyUsedToConnectToRazuna {
            get {
                return ResourceManager.GetString("ApiKeyUsedToConnectToRazuna", resourceCulture);
            }
        }
        
        public static string ApiKeyUsedToConnectToSendgridService {
            get {
                return ResourceManager.GetString("ApiKeyUsedToConnectToSendgridService", resourceCulture);
            }
        }
        
        public static string ApiKeyUsedToSignIntoAlchemerApi {
            get {
                return ResourceManager.GetString("ApiKeyUsedToSignIntoAlchemerApi", resourceCulture);
            }
        }
        
        public static string ApiKeyUsedToSignIntoSurveygizmoApi {
            get {
                return ResourceManager.GetString("ApiKeyUsedToSignIntoSurveygizmoApi", resourceCulture);
            }
        }
        
        public static string ApiKeyWithColon {
            get {
                return ResourceManager.GetString("ApiKeyWithColon", resourceCulture);
            }
        }
        
        public static string APIMaxRetriesWithColon {
            get {
                return ResourceManager.GetString("APIMaxRetriesWithColon", resourceCulture);
            }
        }
        
        public static string APIRateLimitMaxReTryWithColon {
            get {
                return ResourceManager.GetString("APIRateLimitMaxReTryWithColon", resourceCulture);
            }
        }
        
        public static string APIRateLimitWithColon {
            get {
                return ResourceManager.GetString("APIRateLimitWithColon", resourceCulture);
            }
        }
        
        public static string APIRequestLimit {
            get {
                return ResourceManager.GetString("APIRequestLimit", resourceCulture);
            }
        }
        
        public static string APIRequestLog {
            get {
                return ResourceManager.GetString("APIRequestLog", resourceCulture);
            }
        }
        
        public static string APIResultPageSizeWithColon {
            get {
                return ResourceManager.GetString("APIResultPageSizeWithColon", resourceCulture);
            }
        }
        
        public static string ApiSecretKeyUsedToSignIntoAlchemerApi {
            get {
                return ResourceManager.GetString("ApiSecretKeyUsedToSignIntoAlchemerApi", resourceCulture);
            }
        }
        
        public static string ApiSecretKeyUsedToSignIntoSurveygizmoApi {
            get {
                return ResourceManager.GetString("ApiSecretKeyUsedToSignIntoSurveygizmoApi", resourceCulture);
            }
        }
        
        public static string ApiSecretKeyWithColon {
            get {
                return ResourceManager.GetString("ApiSecretKeyWithColon", resourceCulture);
            }
        }
        
        public static string APISecretUsedToConnectToCloudinaryService {
            get {
                return ResourceManager.GetString("APISecretUsedToConnectToCloudinaryService", resourceCulture);
            }
        }
        
        public static string ApiSecretWithColon {
            get {
                return ResourceManager.GetString("ApiSecretWithColon", resourceCulture);
            }
        }
        
        public static string APIServiceURLUsedToConnectToAirshipService {
            get {
                return ResourceManager.GetString("APIServiceURLUsedToConnectToAirshipService", resourceCulture);
            }
        }
        
        public static string APIServiceURLUsedToConnectToAlchemer {
            get {
                return ResourceManager.GetString("APIServiceURLUsedToConnectToAlchemer", resourceCulture);
            }
        }
        
        public static string APIServiceURLUsedToConnectToCloudinaryService {
            get {
                return ResourceManager.GetString("APIServiceURLUsedToConnectToCloudinaryService", resourceCulture);
            }
        }
        
        public static string ApiServiceUrlUsedToConnectToInstillerService {
            get {
                return ResourceManager.GetString("ApiServiceUrlUsedToConnectToInstillerService", resourceCulture);
            }
        }
        
        public static string ApiServiceUrlUsedToConnectToListrakService {
            get {
                return ResourceManager.GetString("ApiServiceUrlUsedToConnectToListrakService", resourceCulture);
            }
        }
    }
}
