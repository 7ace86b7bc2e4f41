namespace PelneRex.Plugins.Globalization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to LiveRamp Distribution API.
        /// </summary>
        public static string ConnectToLiveRampDistributionAPI {
            get {
                return ResourceManager.GetString("ConnectToLiveRampDistributionAPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to LiveRamp Distribution Service.
        /// </summary>
        public static string ConnectToLiveRampDistributionService {
            get {
                return ResourceManager.GetString("ConnectToLiveRampDistributionService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to LuxSci Service.
        /// </summary>
        public static string ConnectToLuxSciService {
            get {
                return ResourceManager.GetString("ConnectToLuxSciService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Mailchimp Service.
        /// </summary>
        public static string ConnectToMailchimpService {
            get {
                return ResourceManager.GetString("ConnectToMailchimpService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Marigold Service.
        /// </summary>
        public static string ConnectToMarigoldService {
            get {
                return ResourceManager.GetString("ConnectToMarigoldService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Messente.
        /// </summary>
        public static string ConnectToMessente {
            get {
                return ResourceManager.GetString("ConnectToMessente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Microsoft Dynamics CRM.
        /// </summary>
        public static string ConnectToMicrosoftDynamicsCRM {
            get {
                return ResourceManager.GetString("ConnectToMicrosoftDynamicsCRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to MPulse Service.
        /// </summary>
        public static string ConnectToMPulseService {
            get {
                return ResourceManager.GetString("ConnectToMPulseService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Paubox Service.
        /// </summary>
        public static string ConnectToPauboxService {
            get {
                return ResourceManager.GetString("ConnectToPauboxService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to queue manager.
        /// </summary>
        public static string ConnectToQueueManager {
            get {
                return ResourceManager.GetString("ConnectToQueueManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Reddit.
        /// </summary>
        public static string ConnectToReddit {
            get {
                return ResourceManager.GetString("ConnectToReddit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Responsys Service.
        /// </summary>
        public static string ConnectToResponsysService {
            get {
                return ResourceManager.GetString("ConnectToResponsysService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Salesforce.
        /// </summary>
        public static string ConnectToSalesforce {
            get {
                return ResourceManager.GetString("ConnectToSalesforce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Salesforce Marketing Cloud FTP Service.
        /// </summary>
        public static string ConnectToSalesforceMarketingCloudFTPService {
            get {
                return ResourceManager.GetString("ConnectToSalesforceMarketingCloudFTPService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Salesforce Marketing Cloud Mobile Connect.
        /// </summary>
        public static string ConnectToSalesforceMarketingCloudMobileConnect {
            get {
                return ResourceManager.GetString("ConnectToSalesforceMarketingCloudMobileConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Salesforce Marketing Cloud Web Service.
        /// </summary>
        public static string ConnectToSalesforceMarketingCloudWebService {
            get {
                return ResourceManager.GetString("ConnectToSalesforceMarketingCloudWebService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to SendGrid SMTP Server.
        /// </summary>
        public static string ConnectToSendGridSMTPServer {
            get {
                return ResourceManager.GetString("ConnectToSendGridSMTPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to SendGrid Web Service.
        /// </summary>
        public static string ConnectToSendGridWebService {
            get {
                return ResourceManager.GetString("ConnectToSendGridWebService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to SFTP FTP Service.
        /// </summary>
        public static string ConnectToSFTPFTPService {
            get {
                return ResourceManager.GetString("ConnectToSFTPFTPService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to SparkPost Service.
        /// </summary>
        public static string ConnectToSparkPostService {
            get {
                return ResourceManager.GetString("ConnectToSparkPostService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to SurveyGizmo.
        /// </summary>
        public static string ConnectToSurveyGizmo {
            get {
                return ResourceManager.GetString("ConnectToSurveyGizmo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect To SurveyMonkey.
        /// </summary>
        public static string ConnectToSurveyMonkey {
            get {
                return ResourceManager.GetString("ConnectToSurveyMonkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect To Twilio.
        /// </summary>
        public static string ConnectToTwilio {
            get {
                return ResourceManager.GetString("ConnectToTwilio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Twitter Audiences.
        /// </summary>
        public static string ConnectToTwitter {
            get {
                return ResourceManager.GetString("ConnectToTwitter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Twitter Ads Service.
        /// </summary>
        public static string ConnectToTwitterAdsService {
            get {
                return ResourceManager.GetString("ConnectToTwitterAdsService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Twitter Direct.
        /// </summary>
        public static string ConnectToTwitterDirect {
            get {
                return ResourceManager.GetString("ConnectToTwitterDirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Urban Airship Service.
        /// </summary>
        public static string ConnectToUrbanAirshipService {
            get {
                return ResourceManager.GetString("ConnectToUrbanAirshipService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Vibes.
        /// </summary>
        public static string ConnectToVibesService {
            get {
                return ResourceManager.GetString("ConnectToVibesService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Windows Azure Notification Hub Service.
        /// </summary>
        public static string ConnectToWindowsAzureNotificationHubService {
            get {
                return ResourceManager.GetString("ConnectToWindowsAzureNotificationHubService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to YouTube.
        /// </summary>
        public static string ConnectToYouTube {
            get {
                return ResourceManager.GetString("ConnectToYouTube", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect To Twilio inbound webhook.
        /// </summary>
        public static string ConnectTwilioInbound {
            get {
                return ResourceManager.GetString("ConnectTwilioInbound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Twilio Notify Service.
        /// </summary>
        public static string ConnectTwilioNotify {
            get {
                return ResourceManager.GetString("ConnectTwilioNotify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Twilio Notify Direct.
        /// </summary>
        public static string ConnectTwilioNotifyDirect {
            get {
                return ResourceManager.GetString("ConnectTwilioNotifyDirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer key of LinkedIn app:.
        /// </summary>
        public static string ConsumerKeyOfLinkedinApp {
            get {
                return ResourceManager.GetString("ConsumerKeyOfLinkedinApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer key of the Twitter app.
        /// </summary>
        public static string ConsumerKeyOfTheTwitterApp {
            get {
                return ResourceManager.GetString("ConsumerKeyOfTheTwitterApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer key used to authenticate against Twitter service.
        /// </summary>
        public static string ConsumerKeyUsedToAuthenticateAgainstTwitterService {
            get {
                return ResourceManager.GetString("ConsumerKeyUsedToAuthenticateAgainstTwitterService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer key used to connect to the Magento Web Service.
        /// </summary>
        public static string ConsumerKeyUsedToConnectToTheMagentoWebService {
            get {
                return ResourceManager.GetString("ConsumerKeyUsedToConnectToTheMagentoWebService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer key used to connect to Twitter Ads Service.
        /// </summary>
        public static string ConsumerKeyUsedToConnectToTwitterAdsService {
            get {
                return ResourceManager.GetString("ConsumerKeyUsedToConnectToTwitterAdsService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer Key:.
        /// </summary>
        public static string ConsumerKeyWithColon {
            get {
                return ResourceManager.GetString("ConsumerKeyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer secret of LinkedIn app:.
        /// </summary>
        public static string ConsumerSecretOfLinkedinApp {
            get {
                return ResourceManager.GetString("ConsumerSecretOfLinkedinApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer secret of the Twitter app.
        /// </summary>
        public static string ConsumerSecretOfTheTwitterApp {
            get {
                return ResourceManager.GetString("ConsumerSecretOfTheTwitterApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer secret used to authenticate against Twitter service.
        /// </summary>
        public static string ConsumerSecretUsedToAuthenticateAgainstTwitterService {
            get {
                return ResourceManager.GetString("ConsumerSecretUsedToAuthenticateAgainstTwitterService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer secret used to authorize access to the Magento Web Service.
        /// </summary>
        public static string ConsumerSecretUsedToAuthorizeAccessToTheMagentoWebService {
            get {
                return ResourceManager.GetString("ConsumerSecretUsedToAuthorizeAccessToTheMagentoWebService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer secret used to connect to Twitter Ads Service.
        /// </summary>
        public static string ConsumerSecretUsedToConnectToTwitterAdsService {
            get {
                return ResourceManager.GetString("ConsumerSecretUsedToConnectToTwitterAdsService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consumer Secret:.
        /// </summary>
        public static string ConsumerSecretWithColon {
            get {
                return ResourceManager.GetString("ConsumerSecretWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact.
        /// </summary>
        public static string Contact {
            get {
                return ResourceManager.GetString("Contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact files imported successfully.
        /// </summary>
        public static string ContactFilesImportedSuccessfully {
            get {
                return ResourceManager.GetString("ContactFilesImportedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact List.
        /// </summary>
        public static string ContactList {
            get {
                return ResourceManager.GetString("ContactList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact list is empty.
        /// </summary>
        public static string ContactListEmpty {
            get {
                return ResourceManager.GetString("ContactListEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact list is empty..
        /// </summary>
        public static string ContactListIsEmpty {
            get {
                return ResourceManager.GetString("ContactListIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Loss.
        /// </summary>
        public static string ContactLoss {
            get {
                return ResourceManager.GetString("ContactLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Loss - Bounces.
        /// </summary>
        public static string ContactLossBounces {
            get {
                return ResourceManager.GetString("ContactLossBounces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Loss Rate (%).
        /// </summary>
        public static string ContactLossRate {
            get {
                return ResourceManager.GetString("ContactLossRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact property mapping:.
        /// </summary>
        public static string ContactPropertyMappingWithColon {
            get {
                return ResourceManager.GetString("ContactPropertyMappingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts have been exported successfully.
        /// </summary>
        public static string ContactsHaveBeenExportedSuccessfully {
            get {
                return ResourceManager.GetString("ContactsHaveBeenExportedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts have been uploaded successfully.
        /// </summary>
        public static string ContactsHaveBeenUploadedSuccessfully {
            get {
                return ResourceManager.GetString("ContactsHaveBeenUploadedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Skip.
        /// </summary>
        public static string ContactSkip {
            get {
                return ResourceManager.GetString("ContactSkip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts uploaded.
        /// </summary>
        public static string ContactsUploaded {
            get {
                return ResourceManager.GetString("ContactsUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts uploaded successfully.
        /// </summary>
        public static string ContactSUploadedSuccess {
            get {
                return ResourceManager.GetString("ContactSUploadedSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} contacts were uploaded with file name: {1}.
        /// </summary>
        public static string ContactsUploadedWithCSVFileSSuccess {
            get {
                return ResourceManager.GetString("ContactsUploadedWithCSVFileSSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts was not exported successfully due to the following error:.
        /// </summary>
        public static string ContactsWasNotExportedSuccessfullyDueToTheFollowingError {
            get {
                return ResourceManager.GetString("ContactsWasNotExportedSuccessfullyDueToTheFollowingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Updates.
        /// </summary>
        public static string ContactUpdates {
            get {
                return ResourceManager.GetString("ContactUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content.
        /// </summary>
        public static string Content {
            get {
                return ResourceManager.GetString("Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Attribute:.
        /// </summary>
        public static string ContentAttributeWithColon {
            get {
                return ResourceManager.GetString("ContentAttributeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content block created.
        /// </summary>
        public static string ContentBlockCreated {
            get {
                return ResourceManager.GetString("ContentBlockCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content character set:.
        /// </summary>
        public static string ContentCharacterSetWithColon {
            get {
                return ResourceManager.GetString("ContentCharacterSetWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content does not have any embedded images.
        /// </summary>
        public static string ContentDoesNotHaveAnyEmbeddedImages {
            get {
                return ResourceManager.GetString("ContentDoesNotHaveAnyEmbeddedImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contentful.
        /// </summary>
        public static string Contentful {
            get {
                return ResourceManager.GetString("Contentful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contentful Content Connector Admin.
        /// </summary>
        public static string ContentfulContentConnectorAdmin {
            get {
                return ResourceManager.GetString("ContentfulContentConnectorAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content in cell:.
        /// </summary>
        public static string ContentInCellWithColon {
            get {
                return ResourceManager.GetString("ContentInCellWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Preview.
        /// </summary>
        public static string ContentPreview {
            get {
                return ResourceManager.GetString("ContentPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview Parameters (Do not modify the front channel snippet unless you need to change an endpoint):.
        /// </summary>
        public static string ContentPreviewParameters {
            get {
                return ResourceManager.GetString("ContentPreviewParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Settings.
        /// </summary>
        public static string ContentSettings {
            get {
                return ResourceManager.GetString("ContentSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content:.
        /// </summary>
        public static string ContentWithColon {
            get {
                return ResourceManager.GetString("ContentWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue Loading Results.
        /// </summary>
        public static string ContinueLoadingResults {
            get {
                return ResourceManager.GetString("ContinueLoadingResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue Reading.
        /// </summary>
        public static string ContinueReading {
            get {
                return ResourceManager.GetString("ContinueReading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue to load pages of results data until all data is loaded.
        /// </summary>
        public static string ContinueToLoadPagesOfResultsDataUntilAllDataLoaded {
            get {
                return ResourceManager.GetString("ContinueToLoadPagesOfResultsDataUntilAllDataLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue to update or create data extension if the name already exists.
        /// </summary>
        public static string ContinueToUpdateOrCreateDataExtension {
            get {
                return ResourceManager.GetString("ContinueToUpdateOrCreateDataExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls if button becomes &quot;Log out&quot; button once logged in.
        /// </summary>
        public static string ControlsIfButtonBecomesLogOutButtonOnceLoggedIn {
            get {
                return ResourceManager.GetString("ControlsIfButtonBecomesLogOutButtonOnceLoggedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls if page is reloaded after login.
        /// </summary>
        public static string ControlsIfPageIsReloadedAfterLogin {
            get {
                return ResourceManager.GetString("ControlsIfPageIsReloadedAfterLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls whether profile photos replace login button when logged in.
        /// </summary>
        public static string ControlsWhetherProfilePhotosreplaceLoginButtonWhenLoggedIn {
            get {
                return ResourceManager.GetString("ControlsWhetherProfilePhotosreplaceLoginButtonWhenLoggedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control with dedupe.
        /// </summary>
        public static string ControlWithDedupe {
            get {
                return ResourceManager.GetString("ControlWithDedupe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversation:.
        /// </summary>
        public static string ConversationWithColon {
            get {
                return ResourceManager.GetString("ConversationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversion.
        /// </summary>
        public static string Conversion {
            get {
                return ResourceManager.GetString("Conversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversion Rate.
        /// </summary>
        public static string ConversionRate {
            get {
                return ResourceManager.GetString("ConversionRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversions:.
        /// </summary>
        public static string ConversionsWithColon {
            get {
                return ResourceManager.GetString("ConversionsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts all characters in string to lowercase.
        /// </summary>
        public static string ConvertsAllCharactersInStringToLowercase {
            get {
                return ResourceManager.GetString("ConvertsAllCharactersInStringToLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts all characters in string to uppercase.
        /// </summary>
        public static string ConvertsAllCharactersInStringToUppercase {
            get {
                return ResourceManager.GetString("ConvertsAllCharactersInStringToUppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts all initial characters into upper case format.
        /// </summary>
        public static string ConvertsAllInitialCharactersIntoUpperCaseFormat {
            get {
                return ResourceManager.GetString("ConvertsAllInitialCharactersIntoUpperCaseFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts an attribute value into date type.
        /// </summary>
        public static string ConvertsAnAttributeValueIntoDateType {
            get {
                return ResourceManager.GetString("ConvertsAnAttributeValueIntoDateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts an attribute value into double type.
        /// </summary>
        public static string ConvertsAnAttributeValueIntoDoubleType {
            get {
                return ResourceManager.GetString("ConvertsAnAttributeValueIntoDoubleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts an attribute value into string type.
        /// </summary>
        public static string ConvertsAnAttributeValueIntoStringType {
            get {
                return ResourceManager.GetString("ConvertsAnAttributeValueIntoStringType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts an attribute value into timestamp type.
        /// </summary>
        public static string ConvertsAnAttributeValueIntoTimestampType {
            get {
                return ResourceManager.GetString("ConvertsAnAttributeValueIntoTimestampType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts an attribute value into time type.
        /// </summary>
        public static string ConvertsAnAttributeValueIntoTimeType {
            get {
                return ResourceManager.GetString("ConvertsAnAttributeValueIntoTimeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts an attribute value into numeric type.
        /// </summary>
        public static string ConvertsAtributeValueIntoNumericType {
            get {
                return ResourceManager.GetString("ConvertsAtributeValueIntoNumericType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts attribute value into a interval type.
        /// </summary>
        public static string ConvertsAttributeValueIntoAIntervalType {
            get {
                return ResourceManager.GetString("ConvertsAttributeValueIntoAIntervalType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts attribute value into boolean type.
        /// </summary>
        public static string ConvertsAttributeValueIntoBooleanType {
            get {
                return ResourceManager.GetString("ConvertsAttributeValueIntoBooleanType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts attribute value into integer type.
        /// </summary>
        public static string ConvertsAttributeValueIntoIntegerType {
            get {
                return ResourceManager.GetString("ConvertsAttributeValueIntoIntegerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts attribute value into real type.
        /// </summary>
        public static string ConvertsAttributeValueIntoRealType {
            get {
                return ResourceManager.GetString("ConvertsAttributeValueIntoRealType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts date or datetime value into a string in accordance with specified format.
        /// </summary>
        public static string ConvertsDateOrDatetimeValueIntoAStringInAccordanceWithSpecifiedFormat {
            get {
                return ResourceManager.GetString("ConvertsDateOrDatetimeValueIntoAStringInAccordanceWithSpecifiedFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts date to unix timestamp.
        /// </summary>
        public static string ConvertsDateToUnixTimestamp {
            get {
                return ResourceManager.GetString("ConvertsDateToUnixTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts string n to uppercase.
        /// </summary>
        public static string ConvertsStringNToUppercase {
            get {
                return ResourceManager.GetString("ConvertsStringNToUppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts string to lowercase.
        /// </summary>
        public static string ConvertsStringToLowercase {
            get {
                return ResourceManager.GetString("ConvertsStringToLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts string to uppercase.
        /// </summary>
        public static string ConvertsStringToUppercase {
            get {
                return ResourceManager.GetString("ConvertsStringToUppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converts the first letter of each word in a string to uppercase and converts any remaining characters in each word to lowercase.
        /// </summary>
        public static string ConvertsTheFirstLetterOfEachWordInAStringToUppercaseAndConvertsAnyRemainingCharactersInEachWordToLowercase {
            get {
                return ResourceManager.GetString("ConvertsTheFirstLetterOfEachWordInAStringToUppercaseAndConvertsAnyRemainingCharactersInEach" +
                        "WordToLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Convert to String.
        /// </summary>
        public static string ConvertToString {
            get {
                return ResourceManager.GetString("ConvertToString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cookie domain:.
        /// </summary>
        public static string CookieDomainWithColon {
            get {
                return ResourceManager.GetString("CookieDomainWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Authorization URL to clipboard.
        /// </summary>
        public static string CopyAuthorizationURLToClipboard {
            get {
                return ResourceManager.GetString("CopyAuthorizationURLToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying files to the external content location: .
        /// </summary>
        public static string CopyingFilesToTheExternalContentLocation {
            get {
                return ResourceManager.GetString("CopyingFilesToTheExternalContentLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying files to the SFTP server: .
        /// </summary>
        public static string CopyingFilesToTheSFTPServer {
            get {
                return ResourceManager.GetString("CopyingFilesToTheSFTPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copyright status.
        /// </summary>
        public static string CopyrightStatus {
            get {
                return ResourceManager.GetString("CopyrightStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Selected Data to Clipboard.
        /// </summary>
        public static string CopySelectedDataToClipboard {
            get {
                return ResourceManager.GetString("CopySelectedDataToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couchbase Connector Factory.
        /// </summary>
        public static string CouchbaseConnectorFactory {
            get {
                return ResourceManager.GetString("CouchbaseConnectorFactory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not establish connection.
        /// </summary>
        public static string CouldNotEstablishConnection {
            get {
                return ResourceManager.GetString("CouldNotEstablishConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find message with SMS &apos;unique id&apos;.
        /// </summary>
        public static string CouldNotFindMessageWithSmsUniqueId {
            get {
                return ResourceManager.GetString("CouldNotFindMessageWithSmsUniqueId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get collector list due to the following reasons.
        /// </summary>
        public static string CouldNotGetCollectorListDueToTheFollowingReasons {
            get {
                return ResourceManager.GetString("CouldNotGetCollectorListDueToTheFollowingReasons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get survey details due to the following reasons.
        /// </summary>
        public static string CouldNotGetSurveyDetailsDueToTheFollowingReasons {
            get {
                return ResourceManager.GetString("CouldNotGetSurveyDetailsDueToTheFollowingReasons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get survey respondents due to the following reasons:.
        /// </summary>
        public static string CouldNotGetSurveyRespondentsDueToTheFollowingReasons {
            get {
                return ResourceManager.GetString("CouldNotGetSurveyRespondentsDueToTheFollowingReasons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get survey responses due to the following reasons:.
        /// </summary>
        public static string CouldNotGetSurveyResponsesDueToTheFollowingReasons {
            get {
                return ResourceManager.GetString("CouldNotGetSurveyResponsesDueToTheFollowingReasons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get surveys due to the following reasons.
        /// </summary>
        public static string CouldNotGetSurveysDueToTheFollowingReasons {
            get {
                return ResourceManager.GetString("CouldNotGetSurveysDueToTheFollowingReasons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        public static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count before deduplication.
        /// </summary>
        public static string CountBeforeDeduplication {
            get {
                return ResourceManager.GetString("CountBeforeDeduplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to count_lower_case.
        /// </summary>
        public static string CountLowerCase {
            get {
                return ResourceManager.GetString("CountLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count/Name.
        /// </summary>
        public static string CountName {
            get {
                return ResourceManager.GetString("CountName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to "Count of custom fields may not be enough to store customer data. Please create at least {0} custom fields.".
        /// </summary>
        public static string CountOfCustomFieldsMayNotBeEnoughToStoreCustomerDataPleaseCreateAtLeast15CustomFields {
            get {
                return ResourceManager.GetString("CountOfCustomFieldsMayNotBeEnoughToStoreCustomerDataPleaseCreateAtLeast15CustomFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count of mobile number already sent is {0}.
        /// </summary>
        public static string CountOfMobileNumberAlreadySent {
            get {
                return ResourceManager.GetString("CountOfMobileNumberAlreadySent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Countries.
        /// </summary>
        public static string Countries {
            get {
                return ResourceManager.GetString("Countries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country.
        /// </summary>
        public static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country Code.
        /// </summary>
        public static string CountryCode {
            get {
                return ResourceManager.GetString("CountryCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country code associated with short code.
        /// </summary>
        public static string CountryCodeAssociatedWithShortCode {
            get {
                return ResourceManager.GetString("CountryCodeAssociatedWithShortCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country code.
        /// </summary>
        public static string CountryCodeInCamelCase {
            get {
                return ResourceManager.GetString("CountryCodeInCamelCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country code:.
        /// </summary>
        public static string CountryCodeWithColon {
            get {
                return ResourceManager.GetString("CountryCodeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is not supported.
        /// </summary>
        public static string CountryIsNotSupported {
            get {
                return ResourceManager.GetString("CountryIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country was not found.
        /// </summary>
        public static string CountryWasNotFound {
            get {
                return ResourceManager.GetString("CountryWasNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to County/Region.
        /// </summary>
        public static string CountyRegion {
            get {
                return ResourceManager.GetString("CountyRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coupon type:.
        /// </summary>
        public static string CouponTypeWithColon {
            get {
                return ResourceManager.GetString("CouponTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new interaction or open an existing interaction.
        /// </summary>
        public static string CreateANewInteractionOrOpenAnExistingInteraction {
            get {
                return ResourceManager.GetString("CreateANewInteractionOrOpenAnExistingInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created copy of mail merge files at location: .
        /// </summary>
        public static string CreatePrintCampaignRequiresDataflowTemplate {
            get {
                return ResourceManager.GetString("CreatePrintCampaignRequiresDataflowTemplate", resourceCulture);
            }
        }
        
        public static string CreatedCopyOfMailMergeFilesAtLocation {
            get {
                return ResourceManager.GetString("CreatedCopyOfMailMergeFilesAtLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created copy of mail merge send descriptor files at location: .
        /// </summary>
        public static string CreatedCopyOfMailMergeSendDescriptorFilesAtLocation {
            get {
                return ResourceManager.GetString("CreatedCopyOfMailMergeSendDescriptorFilesAtLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created Email:.
        /// </summary>
        public static string CreatedEmail {
            get {
                return ResourceManager.GetString("CreatedEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created Email Data Extension: .
        /// </summary>
        public static string CreatedEmailDataExtension {
            get {
                return ResourceManager.GetString("CreatedEmailDataExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created Email Send Definition: .
        /// </summary>
        public static string CreatedEmailSendDefinition {
            get {
                return ResourceManager.GetString("CreatedEmailSendDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created Import Definition: .
        /// </summary>
        public static string CreatedImportDefinition {
            get {
                return ResourceManager.GetString("CreatedImportDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created lowercased.
        /// </summary>
        public static string CreatedLowercased {
            get {
                return ResourceManager.GetString("CreatedLowercased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created marketing list: .
        /// </summary>
        public static string CreatedMarketingList {
            get {
                return ResourceManager.GetString("CreatedMarketingList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created PersonalizeContent InsertAttribute for Offer: .
        /// </summary>
        public static string CreatedPersonalizeContentInsertAttributeForOffer {
            get {
                return ResourceManager.GetString("CreatedPersonalizeContentInsertAttributeForOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created SMSSend: .
        /// </summary>
        public static string CreatedSMSSend {
            get {
                return ResourceManager.GetString("CreatedSMSSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created Triggered Send Definition: .
        /// </summary>
        public static string CreatedTriggeredSendDefinition {
            get {
                return ResourceManager.GetString("CreatedTriggeredSendDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created using an asynchronous call and placed in the queue with ID:.
        /// </summary>
        public static string CreatedUsingAnAsynchronousCallAndPlacedInTheQueueWithId {
            get {
                return ResourceManager.GetString("CreatedUsingAnAsynchronousCallAndPlacedInTheQueueWithId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created XML for attribute: .
        /// </summary>
        public static string CreatedXMLForAttribute {
            get {
                return ResourceManager.GetString("CreatedXMLForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create files in test mode:.
        /// </summary>
        public static string CreateFilesInTestModeWithColon {
            get {
                return ResourceManager.GetString("CreateFilesInTestModeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Ad Set.
        /// </summary>
        public static string CreateNewAdSet {
            get {
                return ResourceManager.GetString("CreateNewAdSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new campaign.
        /// </summary>
        public static string CreateNewCampaign {
            get {
                return ResourceManager.GetString("CreateNewCampaign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Campaign.
        /// </summary>
        public static string CreateNewCampaignTitle {
            get {
                return ResourceManager.GetString("CreateNewCampaignTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Data Field.
        /// </summary>
        public static string CreateNewDataField {
            get {
                return ResourceManager.GetString("CreateNewDataField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New List.
        /// </summary>
        public static string CreateNewList {
            get {
                return ResourceManager.GetString("CreateNewList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new map profile.
        /// </summary>
        public static string CreateNewMapProfile {
            get {
                return ResourceManager.GetString("CreateNewMapProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Pin (End).
        /// </summary>
        public static string CreatePinEnd {
            get {
                return ResourceManager.GetString("CreatePinEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Pin (Start).
        /// </summary>
        public static string CreatePinStart {
            get {
                return ResourceManager.GetString("CreatePinStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create request has failed.
        /// </summary>
        public static string CreateRequestHasFailed {
            get {
                return ResourceManager.GetString("CreateRequestHasFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Selection Rule From Chart Selection.
        /// </summary>
        public static string CreateSelectionRuleFromChartSelection {
            get {
                return ResourceManager.GetString("CreateSelectionRuleFromChartSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Triggered Send Definition.
        /// </summary>
        public static string CreateTriggeredSendDefinition {
            get {
                return ResourceManager.GetString("CreateTriggeredSendDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Campaign.
        /// </summary>
        public static string CreatingCampaign {
            get {
                return ResourceManager.GetString("CreatingCampaign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating campaign list.
        /// </summary>
        public static string CreatingCampaignList {
            get {
                return ResourceManager.GetString("CreatingCampaignList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating campaign {0}.
        /// </summary>
        public static string CreatingCampaignWithArg {
            get {
                return ResourceManager.GetString("CreatingCampaignWithArg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating custom audience list request:.
        /// </summary>
        public static string CreatingCustomAudienceWithColon {
            get {
                return ResourceManager.GetString("CreatingCustomAudienceWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating custom fields: Campaign Id, CampaignChannel Execution Id.
        /// </summary>
        public static string CreatingCustomFieldsCampaignChannelExecutionId {
            get {
                return ResourceManager.GetString("CreatingCustomFieldsCampaignChannelExecutionId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating custom fields: RPContact Id and Channel Execution ID.
        /// </summary>
        public static string CreatingCustomFieldsRPContactIdAndChannelExecutionID {
            get {
                return ResourceManager.GetString("CreatingCustomFieldsRPContactIdAndChannelExecutionID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create data onboarding order.
        /// </summary>
        public static string CreatingDataOnboardingOrder {
            get {
                return ResourceManager.GetString("CreatingDataOnboardingOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Email Campaign.
        /// </summary>
        public static string CreatingEmailCampaign {
            get {
                return ResourceManager.GetString("CreatingEmailCampaign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Email Content.
        /// </summary>
        public static string CreatingEmailContent {
            get {
                return ResourceManager.GetString("CreatingEmailContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Email Data Extension.
        /// </summary>
        public static string CreatingEmailDataExtension {
            get {
                return ResourceManager.GetString("CreatingEmailDataExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating email Profile.
        /// </summary>
        public static string CreatingEmailProfile {
            get {
                return ResourceManager.GetString("CreatingEmailProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Email Send Definition.
        /// </summary>
        public static string CreatingEmailSendDefinition {
            get {
                return ResourceManager.GetString("CreatingEmailSendDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating email template.
        /// </summary>
        public static string CreatingEmailTemplate {
            get {
                return ResourceManager.GetString("CreatingEmailTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Facebook lookalike audience:.
        /// </summary>
        public static string CreatingFacebookLookalikeAudience {
            get {
                return ResourceManager.GetString("CreatingFacebookLookalikeAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Import Definition.
        /// </summary>
        public static string CreatingImportDefinition {
            get {
                return ResourceManager.GetString("CreatingImportDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating lead source.
        /// </summary>
        public static string CreatingLeadSource {
            get {
                return ResourceManager.GetString("CreatingLeadSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Lead Status... (if superseded).
        /// </summary>
        public static string CreatingLeadStatus {
            get {
                return ResourceManager.GetString("CreatingLeadStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Lookup Tabl with Format.
        /// </summary>
        public static string CreatingLookupTablWithFormat {
            get {
                return ResourceManager.GetString("CreatingLookupTablWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating data extension.
        /// </summary>
        public static string CreatingNewDataExtension {
            get {
                return ResourceManager.GetString("CreatingNewDataExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating new topic.
        /// </summary>
        public static string CreatingNewTopic {
            get {
                return ResourceManager.GetString("CreatingNewTopic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Creating PersonalizeContent InsertAttribute for Offer:.
        /// </summary>
        public static string CreatingPersonalizeContentInsertAttributeForOffer {
            get {
                return ResourceManager.GetString("CreatingPersonalizeContentInsertAttributeForOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating portfolio object.
        /// </summary>
        public static string CreatingPortfolioObject {
            get {
                return ResourceManager.GetString("CreatingPortfolioObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating profile extension table [{0}].
        /// </summary>
        public static string CreatingProfileExtensionTable {
            get {
                return ResourceManager.GetString("CreatingProfileExtensionTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating required custom data fields.
        /// </summary>
        public static string CreatingRequiredCustomDataFields {
            get {
                return ResourceManager.GetString("CreatingRequiredCustomDataFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating salesforce.com definition.
        /// </summary>
        public static string CreatingSalesforceComDefinition {
            get {
                return ResourceManager.GetString("CreatingSalesforceComDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating segmentation for campaign, channel, execution {0}.
        /// </summary>
        public static string CreatingSegmentationForChannelExecutionWithFormat {
            get {
                return ResourceManager.GetString("CreatingSegmentationForChannelExecutionWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating SMSSend definition.
        /// </summary>
        public static string CreatingSMSSendDefinition {
            get {
                return ResourceManager.GetString("CreatingSMSSendDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating supplemental Table with name.
        /// </summary>
        public static string CreatingSupplementalTableWithName {
            get {
                return ResourceManager.GetString("CreatingSupplementalTableWithName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating tailored audience list: .
        /// </summary>
        public static string CreatingTailoredAudienceList {
            get {
                return ResourceManager.GetString("CreatingTailoredAudienceList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating template with name:.
        /// </summary>
        public static string CreatingTemplateWithNameColon {
            get {
                return ResourceManager.GetString("CreatingTemplateWithNameColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating XML for attribute: .
        /// </summary>
        public static string CreatingXMLForAttribute {
            get {
                return ResourceManager.GetString("CreatingXMLForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creative.
        /// </summary>
        public static string Creative {
            get {
                return ResourceManager.GetString("Creative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creator.
        /// </summary>
        public static string Creator {
            get {
                return ResourceManager.GetString("Creator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit.
        /// </summary>
        public static string Credit {
            get {
                return ResourceManager.GetString("Credit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CRM.
        /// </summary>
        public static string CRM {
            get {
                return ResourceManager.GetString("CRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Croatia.
        /// </summary>
        public static string Croatia {
            get {
                return ResourceManager.GetString("Croatia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstab.
        /// </summary>
        public static string Crosstab {
            get {
                return ResourceManager.GetString("Crosstab", resourceCulture);
            }
        }
    }
}
